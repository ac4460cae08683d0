using System.ComponentModel;
using System.Windows;
using GalreTo;
using JalriTro;

namespace KeyMaker.MainWindowViews;

/// <summary>
/// Shows modal content in a dialog window of its own; MainWindow sets Owner and calls ShowDialog.
/// Closing, Closed and ShowDialog are the Window's own.
/// </summary>
public class ModalWindow : ThemedWindow, IModalPopup
{
    private IModalPopupContent? _content;
    private bool _closeRequested;
    private bool _closed;

    public static ModalWindow Create(IModalPopupContent content) => new ModalWindow { ModalContent = content };

    public ModalWindow()
    {
        SizeToContent = SizeToContent.WidthAndHeight;
        ResizeMode = ResizeMode.NoResize;
        ShowInTaskbar = false;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
    }

    public IModalPopupContent? ModalContent
    {
        get => _content;
        set
        {
            _content = value;
            if (value != null)
            {
                value.ModalParent = this;
            }
            Content = value;
        }
    }

    public bool IsDialog => true;

    /// <summary>Closes the window once; the store closes the popup through this.</summary>
    public new void Close()
    {
        _closeRequested = true;
        if (!_closed)
        {
            base.Close();
        }
    }

    /// <summary>
    /// A window the user closed is still the store's popup: tell the store, so the popup can be
    /// opened again.
    /// </summary>
    protected override void OnClosed(EventArgs e)
    {
        _closed = true;
        base.OnClosed(e);
        if (!_closeRequested)
        {
            NetMap.mainWindowIStore.Send(MainWindowAction.CloseModalPopup);
        }
    }
}
