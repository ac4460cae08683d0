using System.ComponentModel;
using System.Windows;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for TextLinkButton.xaml
    /// </summary>
    public partial class TextLinkButton : GalreTo.ThemedUserControl
    {
        [Category("Behavior")]
        public new event RoutedEventHandler Click
        {
            // Forwards subscriptions to the inner button.
            add { ControlButton.Click += value; }
            remove { ControlButton.Click -= value; }
        }
        [Category("Common")]
        public string Label { get; set; }

        /// <summary>
        /// Initializes a new instance of the TextLinkButton class.
        /// </summary>
        public TextLinkButton()
        {
            InitializeComponent();
            // Self data context so the XAML binds Label; Label raises no change, so only its value
            // at binding time shows.
            this.DataContext = this;
        }
    }
}
