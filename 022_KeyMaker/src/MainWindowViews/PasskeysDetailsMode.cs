namespace KeyMaker.MainWindowViews;

/// <summary>
/// The state of the passkeys details XAML content.
/// </summary>
public enum PasskeysDetailsMode
{
    /// <summary>
    /// Shows passkeys details AND onboarding content
    /// </summary>
    Details,

    /// <summary>
    /// Shows passkeys about links and version footer content
    /// </summary>
    About,
}
