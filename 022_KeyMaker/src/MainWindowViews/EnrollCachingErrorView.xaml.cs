/*
 * A WPF view whose one action is its button, which sends an EnrollmentComplete enrollment action
 * through DesktopLoginIStore.Send.
 */
using System.Windows;
using JalriTro;
using static JalriTro.NetMap;

namespace KeyMaker.MainWindowViews;

/// <summary>
/// Interaction logic for EnrollCachingErrorView.xaml
/// </summary>
public partial class EnrollCachingErrorView : ALLATIA.MainWindowView
{
    public EnrollCachingErrorView(MainWindow parent) : base(parent)
    {
        InitializeComponent();
        // Making the view its own DataContext lets bindings in its XAML resolve against this
        // control's own members.
        DataContext = this;
    }

    private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
    {
    }

    private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
    {
    }

    private void IconTextButton_Click(object sender, RoutedEventArgs e)
    {
        DesktopLoginIStore.Send(DLAction.NewEnrollAction(DLEnrollmentAction.EnrollmentComplete));
    }
}
