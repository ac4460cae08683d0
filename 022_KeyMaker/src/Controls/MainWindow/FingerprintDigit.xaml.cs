/*
 * Shows one fingerprint digit as a clickable button whose look follows a state value. Setting
 * FingerprintState makes at most one of three overlay elements (Selected, Available or InUse)
 * visible and hides the others. Click subscriptions and the tooltip go straight to the inner
 * ControlButton, so the control keeps no event or tooltip state of its own.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for FingerprintDigit.xaml
    /// </summary>
    public partial class FingerprintDigit : GalreTo.ThemedUserControl, INotifyPropertyChanged
    {
        public FingerprintDigit ()
        {
            InitializeComponent ( );

            DataContext = this;
        }

        /// <summary>
        /// Starts at the enum's default value, so assigning that same value first changes nothing
        /// and the overlays keep the visibility set in markup.
        /// </summary>
        FingerprintDigitStatus _State;

        public FingerprintDigitStatus FingerprintState
        {
            get
            {
                return _State;
            }
            set
            {
                // Assigning the current value again does nothing; a value outside the four handled
                // cases is stored but leaves all three overlays as they were.
                if (_State != value)
                {
                    _State = value;

                    switch (_State)
                    {
                        case FingerprintDigitStatus.None:
                            Selected.Visibility = Visibility.Hidden;
                            Available.Visibility = Visibility.Hidden;
                            InUse.Visibility = Visibility.Hidden;
                            break;
                        case FingerprintDigitStatus.Available:
                            Selected.Visibility = Visibility.Hidden;
                            Available.Visibility = Visibility.Visible;
                            InUse.Visibility = Visibility.Hidden;
                            break;
                        case FingerprintDigitStatus.Selected:
                            Selected.Visibility = Visibility.Visible;
                            Available.Visibility = Visibility.Hidden;
                            InUse.Visibility = Visibility.Hidden;
                            break;
                        case FingerprintDigitStatus.InUse:
                            Selected.Visibility = Visibility.Hidden;
                            Available.Visibility = Visibility.Hidden;
                            InUse.Visibility = Visibility.Visible;
                            break;
                    }
                }
            }
        }

        [System.ComponentModel.Category("Behavior")]
        public event RoutedEventHandler Click
        {
            // Handlers attach to the inner button, so the sender they receive is ControlButton
            // rather than this control.
            add { ControlButton.Click += value; }
            remove { ControlButton.Click -= value; }
        }     

        /// <summary>
        /// No backing field: the tooltip is read from and written to the inner button directly.
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        public object ButtonTip
        {
            get { return ControlButton.ToolTip; }
            set { ControlButton.ToolTip = value; }
        }
    }
}
