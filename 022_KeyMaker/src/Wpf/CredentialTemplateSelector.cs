/*
 * Chooses the WPF data template for a credential item. CredentialV0 items get the user or no-user
 * template depending on HasIdentity, CredentialV1 items get their own template, and any other item
 * gets null.
 */
using System.Windows;
using System.Windows.Controls;
using QuavaLin;

namespace KeyMaker.Wpf;

public class CredentialTemplateSelector : DataTemplateSelector
{
    /// <summary>
    /// These templates start out null despite the non-null type, so a template that is never
    /// assigned makes SelectTemplate return null for its items.
    /// </summary>
    public DataTemplate CredentialV0UserTemplate { get; set; } = null!;
    public DataTemplate CredentialV0NoUserTemplate { get; set; } = null!;
    public DataTemplate CredentialV1Template { get; set; } = null!;
    public override DataTemplate? SelectTemplate(object item, DependencyObject container)
    {
        return item switch
        {
            CredentialV0 cred => cred.HasIdentity
                ? CredentialV0UserTemplate
                : CredentialV0NoUserTemplate,
            CredentialV1 => CredentialV1Template,
            _ => null
        };
    }
}
