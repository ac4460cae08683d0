namespace KeyMaker.MainWindowViews;

/// <summary>
/// The state of the UpdateSecurityKeyPin XAML content.
/// </summary>
public enum UpdateSecurityKeyPinState
{
    /// <summary>
    /// Content prompt users for updating their pin.
    /// </summary>
    Update,

    /// <summary>
    /// Content while the async Task is in progress.
    /// </summary>
    Loading,

    /// <summary>
    /// Content after successfully updating the pin.
    /// </summary>
    Success,

    /// <summary>
    /// Content after failure to update the pin.
    /// </summary>
    Failure,
}
