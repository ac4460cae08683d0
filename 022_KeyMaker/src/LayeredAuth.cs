/*
 * Drives the QR-code login window for layered authentication from host messages, keeping one
 * window, the last auth state and a cancel flag in static fields. HandleHostMsg moves each call
 * onto the UI thread and records the auth state. It then acts on the status: Display opens the
 * window, Pending reopens it unless the user canceled, Started marks it busy, and anything else
 * closes it. A user close goes through CloseQRCodeWindow(true), which replies Canceled and sets
 * the flag. Reset clears everything.
 */
using System.Windows.Threading;
using TelroRel.Alert;
using CoreClient;
using static CoreClient.HostMsg;
using static CoreClient.CoreMsg;
using TelroRel;

namespace KeyMaker
{
    internal static class LayeredAuth
    {
        private static QRCodeLoginWindow? _qrCodeWindow = null;
        private static string _lastAuthState = string.Empty;
        /// <summary>
        /// Set when the user closes the window and kept until Reset, so every later Pending message
        /// re-sends the Canceled reply.
        /// </summary>
        private static bool _userCanceled = false;

        public static void Reset()
        {
            if (_qrCodeWindow != null)
            {
                _qrCodeWindow.Close();
                _qrCodeWindow = null;
            }
            _lastAuthState = string.Empty;
            _userCanceled = false;
        }

        public static void Test(HostDelegateStatus status)
        {
            if (App.CurrentApplication.CoreClient != null)
            {
                BILogging.Log.Write($"LayeredAuth:Test Calling TestLayeredAuth in Core with Status: {status}");
                App.CurrentApplication.CoreClient.TestLayeredAuth(status);
            }
        }

        public static void HandleHostMsg(string url, string shortCode, HostDelegateStatus status, string authState)
        {
            // Calls may arrive off the UI thread; re-dispatch them onto it.
            if (!App.CurrentApplication.Dispatcher.CheckAccess())
            {
                // InvokeAsync queues the call and returns at once; the re-entered call then passes
                // the CheckAccess test.
                App.CurrentApplication.Dispatcher.InvokeAsync(() =>
                {
                    HandleHostMsg(url, shortCode, status, authState);
                });
                return;
            }

            BILogging.Log.Write($"LayeredAuth:HandleHostMsg Received hostMsg with url: '{url}' short_code: '{shortCode}', status: {status}, auth_state: {authState}");

            // Stored before branching so that any Canceled reply carries the most recent state.
            _lastAuthState = authState;

            if (VerifyUser.ShowingWindowsBioSetup)
            {
                // Cancel Layered Auth if local auth is in progress.
                if (!string.IsNullOrEmpty(authState))
                    App.CurrentApplication.CoreClient.LayeredAuthReply(ReplyStatus.Canceled, authState);
                // Returns without touching the QR window; no reply is sent when authState is
                // empty.
                return;
            }

            if (status.IsDisplay)
            {
                OpenQRCodeWindow(url, shortCode);
            }
            else if (status.IsPending)
            {
                if (_userCanceled)
                {
                    BILogging.Log.Write("LayeredAuth:HandleHostMsg Resending LayeredAuthReply");
                    App.CurrentApplication.CoreClient.LayeredAuthReply(ReplyStatus.Canceled, _lastAuthState);
                }
                else if (_qrCodeWindow == null)
                {
                    OpenQRCodeWindow(url, shortCode);
                }
            }
            else if (status.IsStarted)
            {
                SetQRCodeWindowBusy();
            }
            else
            {
                // Done
                CloseQRCodeWindow(false);
            }
        }

        private static void OpenQRCodeWindow(string url, string shortCode)
        {
            // Does nothing if a window is already open, so repeated Display messages never stack
            // windows.
            if (_qrCodeWindow == null)
            {
                BILogging.Log.Write($"LayeredAuth:OpenQRCodeWindow displaying window");

                _qrCodeWindow = new QRCodeLoginWindow(url, shortCode)
                {
                    Owner = MainWindow.Current
                };
                _qrCodeWindow.Show();
            }
        }

        /// <summary>
        /// Returns whether a window was open; the Done path passes false, so no Canceled reply is
        /// sent.
        /// </summary>
        public static bool CloseQRCodeWindow(bool closedByUser)
        {
            if (_qrCodeWindow != null)
            {
                BILogging.Log.Write($"LayeredAuth:CloseQRCodeWindow closing window. closedByUser: {closedByUser}");
                _qrCodeWindow.Close();
                _qrCodeWindow = null;
                if (closedByUser)
                {
                    BILogging.Log.Write("LayeredAuth:CloseQRCodeWindow Calling LayeredAuthReply");
                    App.CurrentApplication.CoreClient.LayeredAuthReply(ReplyStatus.Canceled, _lastAuthState);
                    _userCanceled = true;
                }
                return true;
            }
            return false;
        }

        private static void SetQRCodeWindowBusy()
        {
            if (_qrCodeWindow != null)
            {
                BILogging.Log.Write("LayeredAuth:SetQRCodeWindowBusy Setting window state to busy.");
                _qrCodeWindow.LayeredAuthBusy = true;
            }
            else
            {
                BILogging.Log.Write("LayeredAuth:SetQRCodeWindowBusy Error: QR code dialog not open. Can't change state.");
            }
        }

    }
}
