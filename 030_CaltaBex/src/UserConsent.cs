/*
 * Gets Windows Hello user consent and turns the outcome into a Result of bool or an error message.
 * Verification runs through the WinRT interop verifier for a given window, either awaited with an
 * optional callback or run synchronously through AsyncHelpers. A second path calls a
 * caller-supplied dialog delegate on a task and races it against a 90-second delay. When time runs
 * out, both synchronous paths close every open window whose class name starts with the credential
 * dialog class. A cancelled or exhausted attempt becomes false, and other failures become error
 * text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using BILogging;
using Windows.Foundation;
using Windows.Security.Credentials.UI;
using Windows.UI.Popups;
using WinRT;

namespace CaltaBex
{
    public delegate void RequestVerificationCallback(UserConsentVerificationResult result);

    public static class UserConsent
    {
        /// <summary>
        /// Standard Win32 message code sent to close the credential dialog window.
        /// </summary>
        private const int WM_CLOSE = 0x0010;

        static private readonly String _credentialClassName = "Credential Dialog Xaml Host";
        static private readonly int _credentialWindowTimeoutMsec = 90000;
        public static string PinExpiredMessage = "Windows Hello PIN Expired";

        static public Result<bool, string> CheckAvailability()
        {
            try
            {
                // Availability maps to true only for Available; any other status is false, and an
                // exception becomes an error holding its message.
                var availability = AsyncHelpers.RunSync(() => UserConsentVerifier.CheckAvailabilityAsync().AsTask(), UserConsentVerifierAvailability.Available, 0);
                return Result<bool, string>.NewResult(availability == UserConsentVerifierAvailability.Available);
            }
            catch (Exception ex)
            {
                return Result<bool, string>.NewError(ex.Message);
            }
        }

        /// <summary>
        /// Awaits the interop request, passes the result to the callback if one was given, then
        /// returns the same result.
        /// </summary>
        public static async Task<UserConsentVerificationResult> RequestVerificationForWindowAsync(nint hWnd, string message, RequestVerificationCallback callback)
        {
            var result = await UserConsentVerifierInterop.RequestVerificationForWindowAsync(hWnd, message);
            callback?.Invoke(result);
            return result;
        }

        public static Result<bool, string> RequestVerificationForWindowAsync(nint hWnd, string message, bool closeDialogIfTimeout)
        {
            try
            {
                // Writes the window handle in hexadecimal, e.g. 0x1A2B.
                Log.Write($"Displaying Biometric dialog. hWnd=0x{hWnd.ToInt64():X}");

                // Probe the availability of the windows hello service so we can log
                // exactly why the request might otherwise time out without a dialog.
                try
                {
                    var availability = AsyncHelpers.RunSync(() => UserConsentVerifier.CheckAvailabilityAsync().AsTask(), UserConsentVerifierAvailability.Available, 0);
                    Log.Write($"UserConsentVerifier availability at request time: {availability}");
                }
                catch (Exception ex)
                {
                    Log.Write("UserConsentVerifier CheckAvailability threw: " + ex.Message);
                }

                // Only a caller that asked for the dialog to be closed gets the 90-second timeout;
                // otherwise 0 is passed.
                int timeoutMs = closeDialogIfTimeout ? _credentialWindowTimeoutMsec : 0;

                // Canceled is passed as the fallback result, and it is also the value that
                // triggers CloseCredentialDialog below.
                UserConsentVerificationResult result = AsyncHelpers.RunSync(() =>
                {
                    IAsyncOperation<UserConsentVerificationResult> operation = UserConsentVerifierInterop.RequestVerificationForWindowAsync(hWnd, message);
                    if (operation != null)
                    {
                        return operation.AsTask();
                    }
                    // The interop call can return null; log it so the failure can be diagnosed.
                    Log.Write("UserConsentVerifierInterop.RequestVerificationForWindowAsync returned a null request object.");
                    return null;
                }, UserConsentVerificationResult.Canceled, timeoutMs);

                // If the request timed out, close the credential dialog that may still be showing.
                if (closeDialogIfTimeout && result == UserConsentVerificationResult.Canceled)
                {
                    CloseCredentialDialog();
                }

                Log.Write($"Biometrics dialog result {result}");
                // An expired PIN reported by AsyncHelpers overrides any result and returns the
                // shared PinExpiredMessage error.
                if (AsyncHelpers.IsPINExpired)
                {
                    return Result<bool, string>.NewError(PinExpiredMessage);
                }
                switch (result)
                {
                    // Verified maps to true, RetriesExhausted and Canceled map to false, and every
                    // other status becomes an error.
                    case UserConsentVerificationResult.Verified:
                        return Result<bool, string>.NewResult(true);
                    case UserConsentVerificationResult.RetriesExhausted:
                        return Result<bool, string>.NewResult(false);
                    default:
                        if (result == UserConsentVerificationResult.Canceled)
                            return Result<bool, string>.NewResult(false);

                        return Result<bool, string>.NewError($"Failed to display user consent: {result}");
                }
            }
            catch (Exception ex)
            {
                // Log the innermost exception and its HRESULT.
                var baseEx = (ex as AggregateException)?.InnerException ?? ex;
                // The HRESULT is cast to uint so negative codes print as eight hex digits, e.g. -1
                // becomes 0xFFFFFFFF.
                string hr = string.Format("0x{0:X8}", (uint)baseEx.HResult);
                Log.Write($"Failed to display user consent: {baseEx.GetType().Name}: {baseEx.Message} (HRESULT {hr})");
                return Result<bool, string>.NewError("Failed to display user consent: " + baseEx.Message);
            }
        }

        /// <summary>
        /// Runs the delegate on its own task and races it against the 90-second timer.
        /// </summary>
        public static bool RequestVerificationForWDLAsync(Func<nint, string, string, bool> credentialDialogDelegate, nint parent, string caption, string message)
        {
            Log.Write("Displaying Biometric WDL dialog");

            // The delay starts before the dialog task, so the time taken to start that task counts
            // toward the 90 seconds.
            Task taskTimer = Task.Delay(_credentialWindowTimeoutMsec);
            Task<bool> taskGetConsent = new Task<bool>(() =>
            {
                bool value = credentialDialogDelegate(parent, caption, message);
                return value;
            });
            taskGetConsent.Start();

            int index = Task.WaitAny(taskGetConsent, taskTimer);
            // Index 1 means the timer finished first: the dialog is closed and false is returned,
            // while the dialog task is not cancelled and its eventual result is ignored.
            if (index == 1)
            {
                // Timeout occurred
                Log.Write("Timer elapsed for Biometric WDL dialog. Closing dialog.");
                CloseCredentialDialog();
                return false;
            }

            Log.Write($"Biometrics WDL dialog result {taskGetConsent.Result}");
            // Reading Result does not block here because WaitAny reported that the dialog task
            // finished.
            return taskGetConsent.Result;
        }

        /// <summary>
        /// Reads each window's class name into a 256-character buffer and sends WM_CLOSE to every
        /// window whose class starts with the credential class name, not only the window tied to
        /// the current request.
        /// </summary>
        private static void CloseCredentialDialog()
        {
            Dictionary<IntPtr, string> itemsList = Win32.GetOpenWindows();

            foreach (KeyValuePair<IntPtr, string> kvp in itemsList)
            {
                var hWnd = kvp.Key;
                StringBuilder lpClassName = new StringBuilder(256);

                if (Win32.GetClassName(hWnd, lpClassName, 256) != 0 && lpClassName.ToString().StartsWith(_credentialClassName))
                {
                    Win32.SendMessage(hWnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                }
            }
        }


    }
}
