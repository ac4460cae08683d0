namespace KeyMaker.MainWindowViews;

/// <summary>
/// Provides a mechanism by which modal popup content may have a reference
/// to the parent modal popup.
/// </summary>
public interface IModalPopupContent
{
    /// <summary>
    /// Set by the hosting popup so the content can reach its parent, for example to close it.
    /// </summary>
    IModalPopup? ModalParent { get; set; }
}
