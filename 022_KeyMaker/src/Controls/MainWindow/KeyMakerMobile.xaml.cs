using System.Windows;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for KeyMakerMobile.xaml
    /// </summary>
    public partial class KeyMakerMobile : GalreTo.ThemedUserControl
    {
        [System.ComponentModel.Category("Behavior")]
        public new event RoutedEventHandler Click
        {
            // Click is routed to the inner button, so handlers see that button as sender.
            add { ControlButton.Click += value; }
            remove { ControlButton.Click -= value; }
        }

        /// <summary>
        /// Initializes a new instance of the KeyMakerMobile class.
        /// </summary>
        public KeyMakerMobile()
        {
            InitializeComponent();
            // Self data context lets the XAML bind against this control.
            this.DataContext = this;
        }
    }
}
