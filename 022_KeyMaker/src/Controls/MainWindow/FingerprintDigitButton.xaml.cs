/*
 * Wraps the inner ControlButton as a reusable digit button, exposing its Click event and tooltip
 * as members of the control itself and binding its markup to its own instance.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for FingerprintDigitButton.xaml
    /// </summary>
    public partial class FingerprintDigitButton : GalreTo.ThemedUserControl, INotifyPropertyChanged
    {
        public FingerprintDigitButton()
        {
            InitializeComponent();

            DataContext = this;
        }

        [System.ComponentModel.Category("Behavior")]
        public event RoutedEventHandler Click
        {
            add { ControlButton.Click += value; }
            remove { ControlButton.Click -= value; }
        }

        [System.ComponentModel.Category("Appearance")]
        public object ButtonTip
        {
            // No backing field: reads and writes go directly to the inner button's ToolTip.
            get { return ControlButton.ToolTip; }
            set { ControlButton.ToolTip = value; }
        }
    }
}
