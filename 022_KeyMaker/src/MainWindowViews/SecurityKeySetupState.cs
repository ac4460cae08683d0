namespace KeyMaker.MainWindowViews;

/// <summary>
/// The state of the SecurityKeySetup XAML content.
/// </summary>
public enum SecurityKeySetupState
{
    /// <summary>
    /// Content prompt users for security key setup.
    /// </summary>
    Setup,

    /// <summary>
    /// Content while the async Task is in progress.
    /// </summary>
    Loading,

    /// <summary>
    /// Content after successfully completing the setup.
    /// </summary>
    Success,

    /// <summary>
    /// Content after failure to complete the setup.
    /// </summary>
    Failure,
}
