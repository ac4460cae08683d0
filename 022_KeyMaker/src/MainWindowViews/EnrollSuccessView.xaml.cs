/*
 * Shows the enrollment-success screen and, when the enrolled credential was cached, offers to sign
 * the user out before the flow ends. A subscription opened on Loaded and disposed on Unloaded
 * copies the cached flag from the desktop-login store into _Cached. Both the finish button and the
 * pre-close hook read that flag.
 */
using System.Windows;

namespace KeyMaker.MainWindowViews
{
    public partial class EnrollSuccessView : ALLATIA.MainWindowView
    {
        private IDisposable? _Subscription;
        /// <summary>
        /// Last CredentialCached value seen from the store; it stays false until the first state
        /// arrives, so an early click skips the sign-out prompt.
        /// </summary>
        private bool _Cached;

        public EnrollSuccessView(MainWindow parent) : base(parent)
        {
            InitializeComponent();
            DataContext = this;
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            _Subscription = JalriTro.NetMap.DesktopLoginIStore
                .Subscribe( (JalriTro.DLState state) => {
                    _Cached = state.EnrollState.CredentialCached;
                    // Only the not-cached case swaps the message text; a cached credential leaves
                    // whatever text the XAML already shows.
                    if (!_Cached)
                    {
                        SuccessMessage.Text = KmLocalization.Localization.enrollmentSuccessMessageNotCached;
                    }
                });
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            _Subscription?.Dispose();
        }

        private void IconTextButton_Click(object sender, RoutedEventArgs e)
        {
            // The sign-out prompt appears only for a cached credential, because && short-circuits
            // and no box is shown otherwise.
            if (_Cached &&
                App.ShowMessageBox(
                    KmLocalization.Localization.enrollmentRDPMessage,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question,
                    false)
                == MessageBoxResult.Yes)
            {
                BILogging.Log.Write($"Logging out after DL Enrollment for RDP support.");
                // A nonzero result is logged as an eight-digit hex code, such as 0x80070005, and
                // the flow continues anyway.
                uint hr = BINativeOps.NativeWin32.Logout();
                if (hr != 0)
                {
                    BILogging.Log.Write($"Failed to Logout: 0x{hr:X8}");
                }
            }
            // Sent whether the user signed out or declined, so the enrollment flow in the store
            // always ends on this click.
            JalriTro.NetMap.DesktopLoginIStore.Send(JalriTro.DLAction.Cancel);
        }

        public override bool OnPreCloseDialog(ALLATIA.MainWindowView window)
        {
            // Same prompt and sign-out steps as the finish button; whatever the answer, the method
            // returns true.
            if (_Cached &&
                App.ShowMessageBox(
                    KmLocalization.Localization.enrollmentRDPMessage,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question,
                    false)
                == MessageBoxResult.Yes)
            {
                BILogging.Log.Write($"Logging out after DL Enrollment for RDP support.");
                uint hr = BINativeOps.NativeWin32.Logout();
                if (hr != 0)
                {
                    BILogging.Log.Write($"Failed to Logout: 0x{hr:X8}");
                }
            }
            return true;
        }
    }
}
