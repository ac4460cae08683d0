using System.Windows;
using CaltaBex;
using static CoreClient.CoreMsg;

namespace KeyMaker
{
    public static partial class VerifyUser
    {
        /// <summary>
        /// Asks for the security key's PIN in VerifySecurityKeyPinWindow, on the UI thread. A window
        /// closed without submitting gives VerificationCanceled; one left open gives VerificationTimedOut.
        /// </summary>
        private static Result<System.Security.SecureString, VerifyUserError> VerifySecurityKeyPinSecure(string deviceId, string tenantId)
        {
            BILogging.Log.Write($"KeyMaker:VerifySecurityKeyPin device '{deviceId}' tenant '{tenantId}'");
            return Application.Current.Dispatcher.Invoke(() =>
            {
                var window = new VerifySecurityKeyPinWindow(true) { Topmost = true };
                WaitingForUser = true;
                window.ShowDialog();
                WaitingForUser = false;
                return window.VerifyUserResponse;
            });
        }
    }
}
