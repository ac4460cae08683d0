using System.ComponentModel;

namespace KeyMaker.MainWindowViews;

/// <summary>
/// Describes the behaviors of a modal popup.
/// </summary>
public interface IModalPopup
{
    /// <summary>
    /// The underlying window or user control responsible for actual XAML being hosted.
    /// </summary>
    IModalPopupContent? ModalContent { get; set; }

    /// <summary>
    /// Returns true if the modal popup is displayed as a dialog, or false if the popup
    /// is displayed as a popup window.
    /// </summary>
    bool IsDialog { get; }

    /// <summary>
    /// Similar to Window.Closing event.
    /// </summary>
    event CancelEventHandler Closing;

    /// <summary>
    /// Similar to Window.Closed event.
    /// </summary>
    event EventHandler Closed;

    /// <summary>
    /// Similar to Window.Close() method.
    /// </summary>
    void Close();
}
