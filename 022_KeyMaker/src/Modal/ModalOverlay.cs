using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace KeyMaker.MainWindowViews;

/// <summary>
/// Shows modal content over the main window: an adorner on the window's root element holds a
/// dimmed backdrop with the content centred on it, so the page below takes no mouse input.
/// </summary>
public class ModalOverlay : Adorner, IModalPopup
{
    private readonly Border _backdrop;
    private AdornerLayer? _layer;
    private IModalPopupContent? _content;

    public static ModalOverlay Create(IModalPopupContent content) => new ModalOverlay(content, (UIElement)MainWindow.Current!.Content);

    public ModalOverlay(IModalPopupContent content, UIElement adornedElement) : base(adornedElement)
    {
        _backdrop = new Border { Background = new SolidColorBrush(Color.FromArgb(0x80, 0, 0, 0)) };
        AddVisualChild(_backdrop);
        ModalContent = content;
        _layer = AdornerLayer.GetAdornerLayer(adornedElement);
        _layer?.Add(this);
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
            _backdrop.Child = value as UIElement;
            if (_backdrop.Child is FrameworkElement element)
            {
                element.HorizontalAlignment = HorizontalAlignment.Center;
                element.VerticalAlignment = VerticalAlignment.Center;
            }
        }
    }

    /// <summary>Drawn inside the main window, not as a window of its own.</summary>
    public bool IsDialog => false;

    public event CancelEventHandler? Closing;
    public event EventHandler? Closed;

    public void Close()
    {
        if (_layer == null)
        {
            return;
        }
        var args = new CancelEventArgs();
        Closing?.Invoke(this, args);
        if (args.Cancel)
        {
            return;
        }
        _layer.Remove(this);
        _layer = null;
        Closed?.Invoke(this, EventArgs.Empty);
    }

    protected override int VisualChildrenCount => 1;

    protected override Visual GetVisualChild(int index) => _backdrop;

    protected override Size MeasureOverride(Size constraint)
    {
        _backdrop.Measure(AdornedElement.RenderSize);
        return AdornedElement.RenderSize;
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        _backdrop.Arrange(new Rect(finalSize));
        return finalSize;
    }
}
