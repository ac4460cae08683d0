/*
 * A modal PIN dialog for a security key that hands its outcome back through VerifyUserResponse and
 * keeps the PIN as a SecureString. The result starts as a VerificationCanceled error. Submit
 * replaces it with the PIN and closes with a true DialogResult. Cancel closes with false and
 * leaves the cancel error in place. When the window is built with closeDialogIfTimeout, Loaded
 * starts a 90-second timer that sets a timed-out error and closes. Closing cancels that timer
 * through a shared token, and OnClosed disposes the token.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using CaltaBex;
using static EltaRio.Basic;
using CoreClient;
using static CoreClient.CoreMsg;

namespace KeyMaker
{
    public partial class VerifySecurityKeyPinWindow : GalreTo.ThemedWindow
    {
        /// <summary>
        /// Applied only when the constructor's flag is true; the timer starts in
        /// ThemedWindow_Loaded, not when the window is constructed.
        /// </summary>
        private static readonly TimeSpan AutoCloseTimeout = TimeSpan.FromSeconds(90);

        /// <summary>
        /// Cancelled in OnClosing so a pending auto-close never fires on a closing window, and
        /// disposed in OnClosed after that.
        /// </summary>
        private readonly CancellationTokenSource _autoCloseCancellationTokenSource;
        private readonly bool _closeAfterTimeout;
        /// <summary>
        /// These two flags stop DialogResult from being set, or a close from being repeated, once
        /// closing has begun.
        /// </summary>
        private bool _isClosing;
        private bool _isClosed;
        private Result<System.Security.SecureString, VerifyUserError> _verifyUserResponse;

        public VerifySecurityKeyPinWindow(
            bool closeDialogIfTimeout)
        {
            LogMessage($"Opening dialog with closeDialogIfTimeout: {closeDialogIfTimeout}");
            _closeAfterTimeout = closeDialogIfTimeout;

            _autoCloseCancellationTokenSource = new CancellationTokenSource();
            // Closing by the window frame or by Cancel leaves this value, so callers see
            // VerificationCanceled unless Submit or the timer overwrote it.
            _verifyUserResponse = Result<System.Security.SecureString, VerifyUserError>.NewError(VerifyUserError.VerificationCanceled);

            InitializeComponent();

            // Use this window as our DataContext so we can reference properties directly from XAML.
            DataContext = this;
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            LogMessage("Closing dialog.");

            // A close request that arrives while the window is already closing or closed is vetoed
            // and returns before the base handler runs.
            if (_isClosing || _isClosed)
            {
                // The window is already closing/closed; don't attempt to hide it.
                e.Cancel = true;
                return;
            }

            base.OnClosing(e);

            _isClosing = true;
            // Cancels the auto-close delay; ExecuteAfter swallows the TaskCanceledException, so
            // its action does not run.
            _autoCloseCancellationTokenSource.Cancel();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            _isClosed = true;
            _autoCloseCancellationTokenSource.Dispose();
        }

        /// <summary>
        /// Fire-and-forget: callers do not wait. A cancel before the delay ends throws
        /// TaskCanceledException, which is swallowed, so the action is skipped.
        /// </summary>
        private static async void ExecuteAfter(TimeSpan delay, Action action,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                await Task.Delay(delay, cancellationToken);
                action();
            }
            catch (TaskCanceledException)
            {
            }
        }

        private void LogMessage(string message)
        {
            BILogging.Log.Write($"VerifySecurityKeyPINWindow: {message}");
        }

        private void CloseDialog(bool isSuccessful)
        {
            // DialogResult must be set on the UI thread, so calls from other threads re-enter here
            // through a synchronous Dispatcher.Invoke.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(() => { CloseDialog(isSuccessful); });
                return;
            }

            if (!_isClosing && !_isClosed)
            {
                // Setting DialogResult on a modal window closes it, which runs OnClosing.
                DialogResult = isSuccessful;
            }
        }

        private void ThemedWindow_Loaded(object sender, RoutedEventArgs e)
        {
            LogMessage("Displaying Security PIN verify dialog");
            pinControl.Focus();

            if (_closeAfterTimeout)
            {
                ExecuteAfter(AutoCloseTimeout, () =>
                {
                    if (!_isClosing && !_isClosed)
                    {
                        // The timed-out error replaces the default cancel error so callers can
                        // tell a timeout apart from a user cancel.
                        _verifyUserResponse = Result<System.Security.SecureString, VerifyUserError>.NewError(VerifyUserError.VerificationTimedOut);
                        LogMessage("Timer elapsed. Closing dialog.");
                        CloseDialog(false);
                    }
                }, _autoCloseCancellationTokenSource.Token);
            }
        }

        public System.Security.SecureString PIN => pinControl.SecurePassword;
        public Result<System.Security.SecureString, VerifyUserError> VerifyUserResponse => _verifyUserResponse;

        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            CloseDialog(false);
        }

        private void Submit_Clicked(object sender, RoutedEventArgs e)
        {
            // The result holds the control's SecureString.
            this._verifyUserResponse = Result<System.Security.SecureString, VerifyUserError>.NewResult(this.PIN);
            this.CloseDialog(true);
        }
    }
}
