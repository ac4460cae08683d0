/*
 * Displays a fingerprint digit's status with no button of its own. FingerprintState picks which of
 * the Selected, Available and InUse overlays is visible, and None hides all three. The control's
 * DataContext is itself, so its markup can bind to its own members.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for FingerprintDigitState.xaml
    /// </summary>
    public partial class FingerprintDigitState : GalreTo.ThemedUserControl, INotifyPropertyChanged
    {
        public FingerprintDigitState()
        {
            InitializeComponent();

            DataContext = this;
        }

        /// <summary>
        /// Holds the enum's default value until first set, and the overlays are only touched when a
        /// different value arrives, so until then they show whatever the markup declares.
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
                if (_State != value)
                {
                    _State = value;

                    // Each case sets all three overlays explicitly, so the previous state's
                    // overlay never stays visible; for example, moving from InUse to Selected
                    // hides InUse and shows Selected.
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
    }
}
