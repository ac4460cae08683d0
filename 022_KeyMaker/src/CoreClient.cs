/*
 * Connects the desktop UI to the core credential library. Each public method wraps one Dispatchers
 * call with logging, a performance span and error handling, then turns the outcome into something
 * the UI can use: null or an error text, an Exception, a tuple, or an FSharpResult. Most calls go
 * through the shared DispatcherQueue and block the caller until they finish. Cancel, listen and a
 * few background calls invoke Dispatchers directly instead. Core responses in HostMsg form are
 * down-converted into app models and delivered either as return values or as actions sent to the
 * NetMap stores and App.CurrentApplication. Exceptions whose message equals PanicExceptionMessage
 * are rethrown wherever they are checked; other exceptions are logged through LogException, which
 * drops those carrying the Aborted message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Windows;

using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

using Newtonsoft.Json;

using KmClient;
using JalriTro;
using JalriTro.Config;
using JalriTro.Credential;
using JalriTro.DesktopLogin;
using JalriTro.Entitlement;
using JalriTro.ImportCredentials;
using JalriTro.KeyEvent;
using JalriTro.Layered;
using CoreClient;

using EltaRio;
using static EltaRio.Basic;

using QuavaLin;

using DorraFen.EndPointVars;
using DorraFen.Version;

using BILogging;
using KmLocalization;
using QuavaLin.Execution;

using HostMsg = CoreClient.HostMsg;
using CoreMsg = CoreClient.CoreMsg;
using KmEnvironment;

namespace KeyMaker
{
    // Swift Equivalent: CoreHandler.swift
    public sealed partial class CoreClient
    {
        // MARK: - Constants

        private static QuavaLin.Execution.SequentialExecutor DispatcherQueue => KmEnvironment.Queues.Core;

        /// <summary>
        /// Config is read from KmEnvironment.Environment.CoreConfig.Value on every access rather
        /// than cached here. Each Dispatchers call therefore receives whatever configuration the
        /// environment holds at the moment the call is made.
        /// </summary>
        private static EltaRio.Basic.CoreConfig Config => KmEnvironment.Environment.CoreConfig.Value;

        /// <summary>
        /// Profile image handed to the core when a credential is created. Both CreateCredential and
        /// CreateCredentialV2 pass this same constant because neither method takes an image from
        /// its caller.
        /// </summary>
        private const string FallbackProfileImage = "https://public-assets.example/logos/icon_256.png";

        /// <summary>
        /// Path fragments that mark a URL as a registration URL in IsRegistrationURL. They are
        /// matched as plain substrings of the absolute path. For example, a path like
        /// "/v1/pa-bind/start" counts as registration because it contains "pa-bind".
        /// </summary>
        private readonly string[] RegistrationUrlKeywords = {
            "register",
            "pa-bind"
        };

        /// <summary>
        /// Exception message that LogException treats as an ordinary abort. A message equal to this
        /// text exactly is not written to the exception log.
        /// </summary>
        private const string AbortedExceptionMessage = "Aborted";
        /// <summary>
        /// Catch blocks that check this message rethrow a matching exception instead of converting
        /// it into a return value. It therefore escapes to the caller, or faults the background
        /// task when the throw happens inside Task.Run.
        /// </summary>
        private const string PanicExceptionMessage = "External component has thrown an exception.";

        /// <summary>
        /// ErrorType values of FlattenedException that DeletePasskeyAsync maps to the localized
        /// network and clock-drift failure texts. Any other ErrorType keeps the generic
        /// delete-failure message.
        /// </summary>
        private const string NetworkErrorType = "NetworkError";
        private const string ClockDriftErrorType = "ClockDrift";

        /// <summary>
        /// Set by HandleURL from the request URL just before the core call, and returned by
        /// LastURLRequest. Unlike the static URL cache it belongs to one instance and holds only
        /// the most recent value.
        /// </summary>
        private string LastUrl;

        /// <summary>
        /// The last task started by SecureFleetInit. Because the field is static, the
        /// skip-while-running check applies across all CoreClient instances. It is null until the
        /// first call.
        /// </summary>
        private static Task taskSecureFleetInit = null;

        /// <summary>
        /// Capacity passed to the LimitedQueue constructor for the duplicate-URL cache below.
        /// </summary>
        private const int _URL_CACHE_SIZE = 20;
        /// <summary>
        /// Static, so HandleURL's duplicate check spans every instance. A URL is pushed before the
        /// core runs, so a request that fails still stays in the queue. A later request with the
        /// identical URL string is then skipped for as long as it remains there.
        /// </summary>
        private static LimitedQueue<string> urlCache = new LimitedQueue<string>(_URL_CACHE_SIZE);

        //---------------------------------------------------------------------------------
        // General Client functions
        //---------------------------------------------------------------------------------
        #region General Client functions

        public void CrashCore()

        {
            // Queues the core's crash test on the dispatcher under the label "CrashCore". This
            // method catches nothing, so whatever Execute does with a failure is what the caller
            // sees.
            DispatcherQueue.Execute(() => Dispatchers.crashTest(), "CrashCore");
        }

        #endregion General Client functions

        //---------------------------------------------------------------------------------
        // Credential functions
        //---------------------------------------------------------------------------------
        #region Credential functions

        // Swift Equivalent: createCredential
        public string CreateCredential(string name)
        {
            // A new Random is created on each call and used only to build the random tail of the
            // profile handle below.
            var rng = new Random();

            // extraLen sets the length of the random part. With 20 characters, every handle is 23
            // characters long: "pr:" followed by the 20-character tail.
            long extraLen = 20;
            var charSequence = "abcdefghijklmnopqrstuvwxyz0123456789";
            // Enumerable.Repeat yields the 36-character alphabet 20 times, and each copy
            // contributes one character picked by rng.Next(36). Characters are drawn
            // independently, so the same letter or digit can appear more than once.
            char[] chars = (from s in Enumerable.Repeat(charSequence, (int)extraLen) select s[rng.Next(s.Length)]).ToArray();
            string handle = $"pr:{new string(chars)}";

            string retMessage = string.Empty;

            try
            {
                // createProfile runs synchronously on the core queue with the generated handle,
                // the caller's display name, the fallback image and App.LogMessage as the logging
                // callback.
                DispatcherQueue.Execute(() => {
                    HostMsg.Profile profile = Dispatchers.createProfile(Config, handle, name, FallbackProfileImage, App.LogMessage);
                }, nameof(CreateCredential));
                // Null tells the caller the profile was created. On failure the exception message
                // is returned instead, so callers test for null rather than for an empty string.
                retMessage = null;
            }
            catch (Exception ex)
            {
                // A panic-message exception propagates unchanged. Every other exception is logged
                // (unless it is an abort) and its message becomes the return value.
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException("CoreClient:CreateCredential Exception", ex);
                retMessage = ex.Message;
            }

            return retMessage;
        }

        /// <summary>
        /// Creates a credential of the given type from tenant, realm, user and device identifiers.
        /// Returns null on success or the exception message on failure, and closes the performance
        /// span on both paths.
        /// </summary>
        public string CreateCredentialV2(string tenantId, string realmID, string upn, string userDisplayName, string userId, string deviceId, CoreMsg.CredentialType type)
        {
            string retMessage = string.Empty;

            var performanceEvent = PerformanceAuth.startAuthSpan(nameof(CreateCredentialV2));
            try
            {
                // tenantId and realmID are passed as the two leading identity fields.
                CoreMsg.CreateCredentialV2 cred = new(type, tenantId, realmID, FallbackProfileImage, upn, userDisplayName, userId, deviceId, null, null, null, null, null, null);
                Log.Write($"{nameof(CoreClient)}:{nameof(CreateCredentialV2)} Started");

                // Uses the same blocking pattern as DeleteAllProfiles: ExecuteAsync is started
                // inside Task.Run and the caller waits with GetResult.
                // VerifyUser.VerifySecurityKeyPin and App.LogMessage are passed to the core as
                // callbacks.
                Task.Run(async () => await DispatcherQueue.ExecuteAsync(() => Dispatchers.createCredentialV2(Config, cred, VerifyUser.VerifySecurityKeyPin, App.LogMessage), nameof(CreateCredentialV2))).GetAwaiter().GetResult();

                Log.Write($"{nameof(CoreClient)}:{nameof(CreateCredentialV2)} Finished");
                retMessage = null;
                PerformanceAuth.finishAuthSpan(performanceEvent);
            }
            catch (Exception ex)
            {
                // The span is finished with the exception before the panic check. A panic that is
                // about to be rethrown is therefore still recorded.
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(CreateCredentialV2)} Exception", ex);
                retMessage = ex.Message;
            }

            return retMessage;
        }

        /// <summary>
        /// Removes every profile of the given credential type in the core. Returns null on success
        /// or the exception message on failure. The caller blocks until the queued operation
        /// completes.
        /// </summary>
        public string DeleteAllProfiles(CoreMsg.CredentialType credType)
        {
            var retMessage = string.Empty;

            // The span name matches the method name, so performance data for this call can be
            // found under "DeleteAllProfiles".
            var performanceEvent = PerformanceAuth.startAuthSpan(nameof(DeleteAllProfiles));
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(DeleteAllProfiles)} Started");

                // Run on new thread with SynchronizationContext to avoid deadlock with DeleteCredential functions on UI thread
                Task.Run(async () => await DispatcherQueue.ExecuteAsync(() => Dispatchers.deleteAllProfiles(Config, credType, App.LogMessage), nameof(DeleteAllProfiles))).GetAwaiter().GetResult();

                Log.Write($"{nameof(CoreClient)}:{nameof(DeleteAllProfiles)} Finished");
                // Null marks success. It is assigned only after the blocking call returns without
                // throwing.
                retMessage = null;
                PerformanceAuth.finishAuthSpan(performanceEvent);
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                // A panic-message exception is rethrown after the span has been closed. Anything
                // else is logged and its message returned.
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(DeleteAllProfiles)} Exception", ex);
                retMessage = ex.Message;
            }

            return retMessage;
        }

        // Swift Equivalent: allCredentials
        public ICredential[] GetAllCredentials()
        {
            // Stays null unless both listings succeed and together yield at least one credential.
            // Callers therefore cannot tell "no credentials" apart from a failure by the return
            // value alone.
            ICredential[] credentials = null;

            // This span is named "AllCredentialsV2" rather than after the method.
            var performanceEvent = PerformanceAuth.startAuthSpan("AllCredentialsV2");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(GetAllCredentials)} Started");

                // Run on new thread with SynchronizationContext to avoid deadlock with DeleteCredential functions on UI thread
                Task<FSharpResult<HostMsg.CoreCredentialV0[], string>> task1 = Task.Run(() => Dispatchers.allCredentialsV0(Config, App.LogMessage));
                // The V1 listing goes through DispatcherQueue, while the V0 listing started just
                // above runs on a plain thread-pool task. The two can run at the same time.
                Task<FSharpResult<HostMsg.CoreCredentialV1[], string>> task2 = Task.Run(async () => await DispatcherQueue.ExecuteAsync(() => Dispatchers.allCredentialsV1(Config, App.LogMessage), nameof(GetAllCredentials)));

                // Waits for both listings. If either task faults, GetResult rethrows its
                // exception, and that exception is handled by the catch below.
                Task.WhenAll(task1, task2).GetAwaiter().GetResult();

                var resultV0 = task1.Result;
                var resultV1 = task2.Result;

                Log.Write($"{nameof(CoreClient)}:{nameof(GetAllCredentials)} Finished");

                // Either side failing discards both lists. For example, if V0 returns Ok with
                // three credentials and V1 returns Error "x", the method returns null and the span
                // error text is "x".
                if (resultV0.IsError || resultV1.IsError)
                {
                    var errors = new[] { resultV0.ErrorValue, resultV1.ErrorValue };

                    // On the Ok side of an FSharpResult, ErrorValue is null. The filter therefore
                    // joins only the error texts that actually exist, separated by "; ".
                    var errorMessage = string.Join("; ", errors.Where(x => x != null));

                    PerformanceAuth.finishAuthSpanWithError(errorMessage, performanceEvent);
                    Log.Write($"{nameof(CoreClient)}:{nameof(GetAllCredentials)} Error: {errorMessage}");
                    return null;
                }

                // Each core credential is down-converted and cast to ICredential so the V0 and V1
                // sequences can be concatenated into one array.
                var credentialsV0 = resultV0.ResultValue.Select(cred => DownConvertCredentialV0(cred)).Cast<ICredential>();
                var credentialsV1 = resultV1.ResultValue.Select(cred => DownConvertCredentialV1(cred)).Cast<ICredential>();

                // V0 credentials come first in the merged array, followed by V1 credentials.
                var result = credentialsV0.Concat(credentialsV1).ToArray();

                PerformanceAuth.finishAuthSpan(performanceEvent);

                // An empty merge becomes null. For example, Ok with zero V0 credentials and Ok
                // with zero V1 credentials returns null, not an empty array.
                credentials = (result.Length == 0) ? null : result;
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(GetAllCredentials)} Exception", ex);
                credentials = null;
            }

            return credentials;
        }

        // Swift Equivalent: deleteCredential
        public Exception DeleteCredentialV0(string id)
        {
            // Deletes a V0 credential through the core's profile delete. Returns null on success
            // or the caught exception itself, which lets DeletePasskeyAsync inspect
            // FlattenedException.ErrorType.
            var performanceEvent = PerformanceAuth.startAuthSpan("DeleteProfileV2");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(DeleteCredentialV0)} Started");
                // V0 credentials are removed with deleteProfile. V1 credentials use
                // deleteCredentialV1 in the method below.
                DispatcherQueue.Execute(() => {
                    Dispatchers.deleteProfile(Config, id, App.LogMessage);
                }, nameof(DeleteCredentialV0));
                Log.Write($"{nameof(CoreClient)}:{nameof(DeleteCredentialV0)} Finished");

                PerformanceAuth.finishAuthSpan(performanceEvent);

                return null;
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(DeleteCredentialV0)} Exception", ex);
                // The exception is returned rather than its message, so the caller keeps the full
                // type information.
                return ex;
            }
        }

        /// <summary>
        /// Same contract as DeleteCredentialV0 for V1 credentials: null on success, or the
        /// exception object on failure after the panic check.
        /// </summary>
        public Exception DeleteCredentialV1(string id)
        {
            var performanceEvent = PerformanceAuth.startAuthSpan("DeleteCredentialV1");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(DeleteCredentialV1)} Started");
                DispatcherQueue.Execute(() => {
                    Dispatchers.deleteCredentialV1(Config, id, App.LogMessage);
                }, nameof(DeleteCredentialV1));
                Log.Write($"{nameof(CoreClient)}:{nameof(DeleteCredentialV1)} Finished");

                // The span is closed only after Execute returns without throwing. A failure closes
                // it in the catch block instead.
                PerformanceAuth.finishAuthSpan(performanceEvent);

                return null;
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(DeleteCredentialV1)} Exception", ex);
                return ex;
            }
        }

        /// <summary>
        /// Confirms with the user, shows a progress popup, rolls back desktop-login enrollment
        /// where needed, and deletes the credential by its version. It then reports any failure and
        /// asks for the credential list to be refreshed.
        /// </summary>
        public async Task DeletePasskeyAsync(ICredential credential, EnrollmentStatus enrollmentStatus)
        {
            var confirmation = string.Empty;

            // Tags are compared through ?., so a null enrollmentStatus counts as not enrolled and
            // the extra enrollment paragraph is left out of the prompt.
            if (enrollmentStatus?.Tag == EnrollmentStatus.AlreadyEnrolled.Tag)
            {
                confirmation = KmLocalization.Localization.promptDLRemoveDeviceWindows + "\n\n";
            }

            confirmation += KmLocalization.Localization.deleteAlertBody;

            // The main window owns both the confirmation box and any later failure box.
            var owner = MainWindow.Current;
            var result = App.ShowMessageBox(owner, confirmation, MessageBoxButton.YesNo, MessageBoxImage.Question);
            // Any answer other than Yes returns before the progress popup opens. Nothing then
            // needs to be closed.
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            try
            {
                // The progress popup opened here is always closed by the finally block, even when
                // a later step throws.
                JalriTro.NetMap.mainWindowIStore.Send(JalriTro.MainWindowAction.NewShowModalPopup(JalriTro.ModalPopup.NewProgress(KmLocalization.Localization.deletePasskeyProgress)));

                // Do Rollback From Desktop Login if Credential is still enrolled
                var id = credential.ID;
                // Rollback is sent only for V0 credentials that are still enrolled, and it is sent
                // before the core delete runs. V1 credentials never trigger a rollback, whatever
                // their status.
                if (credential is QuavaLin.CredentialV0 && enrollmentStatus?.Tag == EnrollmentStatus.AlreadyEnrolled.Tag)
                {
                    Log.Write(BILogging.LogMode.Verbose, $"DeleteCredential: Enrolled, Rolling back. ID: {id}");
                    JalriTro.NetMap.DesktopLoginIStore.Send(JalriTro.DLAction.NewRollback(id));
                }
                else
                {
                    Log.Write(BILogging.LogMode.Verbose, $"DeleteCredential. Not Enrolled. EnrollmentStatus: {enrollmentStatus?.Tag}");
                }

                Log.Write(BILogging.LogMode.Verbose, $"DeleteCredential: Credential ID: {id}");

                Exception ex = null;
                // Each delete runs on a thread-pool thread and is awaited, so the blocking
                // DispatcherQueue call does not hold the thread that invoked this method.
                if (credential is QuavaLin.CredentialV0)
                {
                    ex = await Task.Run(() => this.DeleteCredentialV0(id));
                }
                else if (credential is QuavaLin.CredentialV1)
                {
                    ex = await Task.Run(() => this.DeleteCredentialV1(id));
                }
                else
                {
                    // Any other ICredential implementation is reported as a failure without
                    // calling the core.
                    ex = new Exception($"Unsupported Credential type {credential?.GetType().Name}");
                }

                // A non-null result means the delete failed. The user then sees a message box, but
                // the list refresh below still happens.
                if (ex != null)
                {
                    Log.Write(BILogging.LogMode.Error, $"DeleteCredential: Error: {ex.Message}");
                    var failureMessage = KmLocalization.Localization.deleteCredentialFailure;

                    // Only FlattenedException carries an ErrorType. For example, ErrorType
                    // "ClockDrift" shows the clock-drift text, while any other type or any other
                    // exception keeps deleteCredentialFailure.
                    if (ex is global::CoreClient.Exceptions.FlattenedException flattenedException)
                    {
                        if (flattenedException.ErrorType.Equals(NetworkErrorType))
                        {
                            failureMessage = KmLocalization.Localization.coreFailureResultNetworkError;
                        }
                        else if (flattenedException.ErrorType.Equals(ClockDriftErrorType))
                        {
                            failureMessage = KmLocalization.Localization.coreFailureResultClockDrift;
                        }
                    }

                    App.ShowMessageBox(owner, failureMessage, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    Log.Write(BILogging.LogMode.Verbose, $"DeleteCredential: Success");
                }

                Log.Write(BILogging.LogMode.Verbose, $"DeleteCredential: Updating credentials.");
                // The credential list refresh is requested after both success and failure, so the
                // UI shows whatever the core now holds.
                JalriTro.NetMap.credentialsIStore.Send(JalriTro.CredentialsAction.UpdateCredentials);
            }
            finally
            {
                // Runs even if a send, a delete or the message box throws. This keeps the progress
                // popup from staying open.
                JalriTro.NetMap.mainWindowIStore.Send(JalriTro.MainWindowAction.CloseModalPopup);
            }
        }

        /// <summary>
        /// Binds a credential from a short code. Returns a tuple of bind type, V0 credential or
        /// null, user-facing message or null, and error text or null. Only Import and Registration
        /// responses carry a credential.
        /// </summary>
        public Tuple<BindCredentialType, CredentialV0, string, string> BindCredential(string shortCode)
        {
            // Recorded as a Performance transaction of type Import, not as an auth span like most
            // other methods here.
            var performanceEvent = Performance.startTransaction(nameof(BindCredential), Performance.EventType.Import);
            try
            {
                // Clears VerifyUser's last error before the core can call back into VerifyUser
                // during this bind.
                VerifyUser.ResetLastError();
                Log.Write($"{nameof(CoreClient)}:{nameof(BindCredential)} Started");
                var result = DispatcherQueue.Execute(() => 
                    Dispatchers.bindCredential(
                        Config,
                        shortCode,
                        VerifyUser.AskHostMsg,
                        VerifyUser.VerifyUserHostMsg,
                        VerifyUser.VerifySecurityKeyPin,
                        LayeredAuth.HandleHostMsg,
                        App.LogMessage)
                    , nameof(BindCredential));
                Log.Write($"{nameof(CoreClient)}:BindCredentials Finished");

                // A core Error result returns Unknown with a null credential and message, and puts
                // the error text in the fourth slot.
                if (result.IsError)
                {
                    Performance.finishEventWithError(result.ErrorValue, performanceEvent);
                    return Tuple.Create(BindCredentialType.Unknown, (CredentialV0)null, (string)null, result.ErrorValue);
                }

                CredentialV0 credential = null;
                string customMatchCodeShown = null;
                BindCredentialType bindCredentialType = BindCredentialType.Unknown;

                // Maps each response case to a bind type. Import and Registration take the
                // down-converted credential and the custom match message. Device, Delegate and
                // ExportV3 carry no credential.
                switch(result.ResultValue)
                {
                    case HostMsg.CredentialBindResponse.ImportDeviceResponse ir:
                        Log.Write($"{nameof(CoreClient)}:{nameof(BindCredential)} Imported credential.");
                        credential = DownConvertCredentialV0(ir.Item.credential);
                        customMatchCodeShown = ir.Item.custom_match_msg;
                        bindCredentialType = BindCredentialType.Import;
                        break;
                    case HostMsg.CredentialBindResponse.RegistrationDeviceResponse rr:
                        Log.Write($"{nameof(CoreClient)}:{nameof(BindCredential)} Registered credential.");
                        credential = DownConvertCredentialV0(rr.Item.credential);
                        customMatchCodeShown = rr.Item.custom_match_msg;
                        bindCredentialType = BindCredentialType.Registration;
                        break;
                    // The device-bind case is recognised through IsDeviceBindResponse rather than
                    // a subtype pattern. It yields Device with both credential and message null.
                    case HostMsg.CredentialBindResponse deviceBind when deviceBind.IsDeviceBindResponse:
                        {
                            Log.Write($"{nameof(CoreClient)}:{nameof(BindCredential)} Imported device credential.");
                            credential = null;
                            customMatchCodeShown = null;
                            bindCredentialType = BindCredentialType.Device;
                        }
                        break;
                    case HostMsg.CredentialBindResponse.DelegateBindResponse db:
                        {
                            Log.Write($"{nameof(CoreClient)}:{nameof(BindCredential)} Performed Layered Auth as 2nd device");
                            credential = null;
                            customMatchCodeShown = null;

                            // Win check if deny outcome
                            if (db.Item.URL.policy_outcome.decision.IsDeny)
                            {
                                // On Deny, the message slot holds the localized text for the
                                // policy reason and the error slot holds "DelegateError". The
                                // transaction is finished normally here, not as an error.
                                customMatchCodeShown = VerifyUser.GetErrorMessage(db.Item.URL.policy_outcome.reason);
                                Performance.finishEvent(performanceEvent);
                                return Tuple.Create(BindCredentialType.Unknown, (CredentialV0)null, customMatchCodeShown, "DelegateError");
                            }

                            bindCredentialType = BindCredentialType.Delegate;
                        }
                        break;
                    case HostMsg.CredentialBindResponse.ExportV3BindResponse v3:
                        credential = null;
                        // A missing custom match message becomes an empty string rather than null.
                        customMatchCodeShown = v3.Item.custom_match_msg?.Value ?? string.Empty;
                        bindCredentialType = BindCredentialType.ExportV3;
                        break;
                    default:
                        // A response case not listed above throws here. The general catch below
                        // then returns Unknown with the exception's message as the error text.
                        throw new NotImplementedException();
                }

                Performance.finishEvent(performanceEvent);

                return Tuple.Create(bindCredentialType, credential, customMatchCodeShown, (string)null);
            }
            // Handle Flattened Exceptions for "DelegateError" reasons
            catch (global::CoreClient.Exceptions.FlattenedException ex)
            {
                // FlattenedException is caught before the general handler. Its custom message and
                // error type are returned in slots three and four, with no panic check.
                Performance.finishEventWithException(ex, performanceEvent);
                LogException($"{nameof(CoreClient)}:{nameof(BindCredential)} Flattened Error", ex);
                return Tuple.Create(BindCredentialType.Unknown, (CredentialV0)null, ex.CustomMessage, ex.ErrorType);
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                // Any other exception returns Unknown with its message as the error text, unless
                // it carries the panic message.
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(BindCredential)} Exception", ex);
                return Tuple.Create(BindCredentialType.Unknown, (CredentialV0)null, (string)null, ex.Message);
            }
        }

        /// <summary>
        /// Runs the core export with the app's callbacks for export start, token timeout and
        /// request received. The outcome is reported through ExportDone rather than a return value.
        /// </summary>
        public void ExportCredential(string id)
        {
            var performanceEvent = PerformanceAuth.startAuthSpan("ExportV2");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(ExportCredential)} Started");
                DispatcherQueue.Execute(() => {
                    Dispatchers.export(Config, id, VerifyUser.AskHostMsg, VerifyUser.VerifyUserHostMsg, VerifyUser.VerifySecurityKeyPin, LayeredAuth.HandleHostMsg, App.CurrentApplication.ExportStarted, App.CurrentApplication.ExportTokenTimeout, App.CurrentApplication.ExportRequestReceived, App.LogMessage);
                }, nameof(ExportCredential));
                Log.Write($"{nameof(CoreClient)}:{nameof(ExportCredential)} Finished");

                // Success reports the credential id with no error text. The catch block reports a
                // null id with the exception message.
                App.CurrentApplication.ExportDone(id, null);
                PerformanceAuth.finishAuthSpan(performanceEvent);
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                LogException($"{nameof(CoreClient)}:{nameof(ExportCredential)} Exception", ex);
                // Every exception is passed to ExportDone here; none is rethrown from this method.
                App.CurrentApplication.ExportDone(null, ex.Message);
            }
        }

        /// <summary>
        /// Cancels the running core operation by calling Dispatchers.cancel on the calling thread,
        /// not through DispatcherQueue. CancelImportV3 and CancelExportCredentialV3 make the same
        /// call.
        /// </summary>
        public void CancelExportCredential()
        {
            var performanceEvent = PerformanceAuth.startAuthSpan("CancelExportCredentials");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(CancelExportCredential)} Started");
                // Only the call itself is timed. The method returns once cancel returns, without
                // waiting for the cancelled operation to finish.
                Dispatchers.cancel();
                Log.Write($"{nameof(CoreClient)}:{nameof(CancelExportCredential)} Finished");
                PerformanceAuth.finishAuthSpan(performanceEvent);
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(CancelExportCredential)} Exception", ex);
            }
        }

        #endregion Credential functions

        //---------------------------------------------------------------------------------
        // Pgp key functions
        //---------------------------------------------------------------------------------
        #region Pgp key functions

        // Swift Equivalent: allPgpKeysV2
        public Dictionary<string, GPGKey[]> GetAllPgpKeys()
        {
            // Stays null on a core Error or an exception. On success it holds one entry per core
            // map key that has at least one key.
            Dictionary<string, GPGKey[]> retKeys = null;

            var performanceEvent = PerformanceAuth.startAuthSpan("AllPgpKeysV2");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(GetAllPgpKeys)} Started");
                // The core returns an FSharpMap from a string key to arrays of PGP keys. It is
                // converted to a plain Dictionary for the UI.
                var result = DispatcherQueue.Execute(() => Dispatchers.allPgpKeys(Config, App.LogMessage), nameof(GetAllPgpKeys));
                Log.Write($"{nameof(CoreClient)}:{nameof(GetAllPgpKeys)} Finished");

                if (result.IsError)
                {
                    PerformanceAuth.finishAuthSpanWithError(result.ErrorValue, performanceEvent);
                    Log.Write($"{nameof(CoreClient)}:{nameof(GetAllPgpKeys)} Error: {result.ErrorValue}");
                    retKeys = null;
                }
                else
                {
                    FSharpMap<string, HostMsg.PgpKey[]> coreResult = result.ResultValue;
                    Dictionary<string, GPGKey[]> resultValue = new Dictionary<string, GPGKey[]>();
                    foreach (var coreEntry in coreResult)
                    {
                        // Entries with no keys are left out. For example, {"a":[k1,k2], "b":[]}
                        // becomes {"a":[g1,g2]}, so a missing dictionary key means no PGP keys
                        // under it.
                        if (coreEntry.Value.Length > 0)
                        {
                            // The result array is sized to the core array, and i fills it in the
                            // same order the core returned.
                            GPGKey[] resultEntry = new GPGKey[coreEntry.Value.Length];
                            int i = 0;
                            foreach (var key in coreEntry.Value)
                            {
                                resultEntry[i++] = DownConvertPgpKey(key);
                            }

                            // Add cannot hit a duplicate key here because FSharpMap keys are
                            // unique.
                            resultValue.Add(coreEntry.Key, resultEntry);
                        }
                    }

                    PerformanceAuth.finishAuthSpan(performanceEvent);

                    retKeys = resultValue;
                }
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(GetAllPgpKeys)} Exception", ex);
                retKeys = null;
            }

            return retKeys;
        }

        // Swift Equivalent: createPgpKey
        public string CreatePgpKey(string profileId, string name, string email, string comment, int? lifespanDays)
        {
            // Asks the core to create a PGP key under the given profile. The nullable lifespanDays
            // is passed through unchanged. Returns null on success or the exception message on
            // failure.
            var performanceEvent = PerformanceAuth.startAuthSpan("CreatePgpKeyV2");
            string retMessage = string.Empty;
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(CreatePgpKey)} Started");
                DispatcherQueue.Execute(() => {
                    Dispatchers.createPgpKey(Config, profileId, name, email, comment, lifespanDays, App.LogMessage);

                }, nameof(CreatePgpKey));
                Log.Write($"{nameof(CoreClient)}:{nameof(CreatePgpKey)} Finished");

                PerformanceAuth.finishAuthSpan(performanceEvent);
                // Null is returned only after the queued call and the span finish both complete
                // without throwing.
                return null;
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(CreatePgpKey)} Exception", ex);
                return ex.Message;
            }
        }

        // Swift Equivalent: deletePGPKey
        public string DeletePgpKey(string keyHandle)
        {
            // Deletes the PGP key with the given handle through the core. Returns null on success
            // or the exception message on failure, rethrowing only the panic message.
            var performanceEvent = PerformanceAuth.startAuthSpan("DeletePgpKey");
            string retMessage = string.Empty;
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(DeletePgpKey)} Started");

                DispatcherQueue.Execute(() => {
                    Dispatchers.deletePgpKey(Config, keyHandle, App.LogMessage);
                }, nameof(DeletePgpKey));

                Log.Write($"{nameof(CoreClient)}:{nameof(DeletePgpKey)} Finished");

                PerformanceAuth.finishAuthSpan(performanceEvent);
                return null;
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(DeletePgpKey)} Exception", ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Forwards a repository path, key fingerprint, git executable path and three flags to the
        /// core's git configuration. Returns null on success or the exception message on failure.
        /// </summary>
        public string ConfigureGit(string repo_path, string key_fingerprint, string git_cli_path, bool always_sign, bool set_email, bool set_name)
        {
            var performanceEvent = PerformanceAuth.startAuthSpan("ConfigureGit");
            string retMessage = string.Empty;

            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(ConfigureGit)} Started");
                DispatcherQueue.Execute(() => {
                    // The three boolean flags are passed in the same order the method receives
                    // them.
                    Dispatchers.configureGit(Config, repo_path, key_fingerprint, git_cli_path, always_sign, set_email, set_name, App.LogMessage);
                }, nameof(ConfigureGit));

                Log.Write($"{nameof(CoreClient)}:{nameof(ConfigureGit)} Finished");

                PerformanceAuth.finishAuthSpan(performanceEvent);
                retMessage = null;
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(ConfigureGit)} Exception", ex);
                retMessage = ex.Message;
            }

            return retMessage;
        }

        #endregion Pgp key functions

        // Swift Equivalent: listenStateMachine
        public string Listen(CoreMsg.ListenAction command)
        {
            // Sends a listen command to the core directly on the calling thread rather than
            // through DispatcherQueue. Status updates are delivered to KeyEventListener.OnStatus.
            var performanceEvent = PerformanceAuth.startAuthSpan("Listen");
            string retMessage = string.Empty;
            try
            {
                // No result value is read. A failure is known only through an exception, and its
                // message becomes the return value.
                Dispatchers.listen(Config, command, KeyEventListener.OnStatus, App.LogMessage);
                retMessage = null;
                PerformanceAuth.finishAuthSpan(performanceEvent);
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(Listen)} Exception", ex);
                retMessage = ex.Message;
            }

            return retMessage;
        }

        /// <summary>
        /// Starts the core's secure fleet initialization on a background task and returns at once.
        /// A call made while the previous task is still running is skipped.
        /// </summary>
        public void SecureFleetInit()
        {
            // A completed task allows a new run, whether it ended normally or faulted. Only a task
            // that is still in progress turns this call into a no-op.
            if (taskSecureFleetInit != null && !taskSecureFleetInit.IsCompleted)
            {
                Log.Write($"SecureFleet Init called, but task is still runnning. Skipping.");
                return;
            }

            taskSecureFleetInit = Task.Run(() => {
                var performanceEvent = PerformanceAuth.startAuthSpan("SecureFleetInit");

                try
                {
                    Log.Write($"{nameof(CoreClient)}:{nameof(SecureFleetInit)} Started");

                    // Runs directly on the thread-pool thread, not through DispatcherQueue. A core
                    // Error result is only logged.
                    var result = Dispatchers.secureFleetInit(Config, App.LogMessage);

                    Log.Write($"{nameof(CoreClient)}:{nameof(SecureFleetInit)} Finished");

                    if (result.IsError)
                    {
                        Log.Write("SecureFleetInit finished with Error: " + result.ErrorValue);
                    }
                    else
                    {
                        Log.Write("SecureFleetInit finished successfully");
                    }

                    // The span is closed as a success for both Ok and Error results. Only an
                    // exception marks it as failed.
                    PerformanceAuth.finishAuthSpan(performanceEvent);
                }
                catch (Exception ex)
                {
                    PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                    // A panic rethrown here faults taskSecureFleetInit instead of reaching the
                    // caller, because this method never awaits the task.
                    if (ex.Message.Equals(PanicExceptionMessage)) throw;
                    LogException($"{nameof(CoreClient)}:{nameof(SecureFleetInit)} Exception", ex);
                }
            });
        }

        //---------------------------------------------------------------------------------
        // General API functions
        //---------------------------------------------------------------------------------
        #region General API functions

        // Swift Equivalent: getAllEntitlementsV2
        public CoreEntitlements GetAllEntitlements(string credentialId)
        {
            // Stays null only on a core Error or an exception. An empty core map still produces an
            // empty CoreEntitlements object.
            CoreEntitlements coreEntitlements = null;

            var performanceEvent = PerformanceAuth.startAuthSpan("GetAllEntitlements");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(GetAllEntitlements)} Started");

                // Entitlements are requested for a single credential id, and the core returns them
                // as a string-to-string map.
                var result = DispatcherQueue.Execute(() => Dispatchers.allEntitlementsV2(Config, credentialId, App.LogMessage), nameof(GetAllEntitlements));
                Log.Write($"{nameof(CoreClient)}:{nameof(GetAllEntitlements)} Finished");

                if (result.IsError)
                {
                    PerformanceAuth.finishAuthSpanWithError(result.ErrorValue, performanceEvent);
                    Log.Write($"{nameof(GetAllEntitlements)} Error: {result.ErrorValue}");
                    coreEntitlements = null;
                }
                else
                {
                    FSharpMap<string, string> resultValue = result.ResultValue;

                    var entitlements = new CoreEntitlements();
                    // A null map is treated like an empty one and leaves the new entitlements
                    // object without entries.
                    if (resultValue != null)
                    {
                        foreach (KeyValuePair<string, string> pairs in resultValue)
                        {
                            entitlements.Add(pairs.Key, pairs.Value);
                        }
                    }

                    PerformanceAuth.finishAuthSpan(performanceEvent);

                    coreEntitlements = entitlements;
                }
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(GetAllEntitlements)} Exception", ex);
                coreEntitlements = null;
            }

            return coreEntitlements;
        }

        /// <summary>
        /// Refreshes credential information in the core against the app's supported entitlements.
        /// Always returns Ok; a failure is only logged, except that a retirement error sets
        /// IsRetired and InfoURL on the response.
        /// </summary>
        public FSharpResult<RetirementResponse, string> UpdateAllCredentialInfo()
        {
            var performanceEvent = PerformanceAuth.startAuthSpan("UpdateAllCredentialInfo");

            // The response starts with its default values and keeps them unless the core reports a
            // retired version.
            var retResponse = new RetirementResponse();

            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(UpdateAllCredentialInfo)} Started");

                var entitlements = CoreEntitlements.SupportedEntitlements;

                // Called directly on the calling thread rather than through DispatcherQueue.
                // Status updates go to KeyEventListener.OnStatus.
                Dispatchers.updateAllCredentialInfo(
                    Config,
                    entitlements,
                    KeyEventListener.OnStatus,
                    App.LogMessage);

                Log.Write($"{nameof(CoreClient)}:{nameof(UpdateAllCredentialInfo)} Finished");

                PerformanceAuth.finishAuthSpan(performanceEvent);
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;

                // This is a hack to later set IsRetired. In the Main Thread, we will then set the value again. 
                if (ex is global::CoreClient.Exceptions.FlattenedException fl && fl.ErrorType == "VersionRetired")
                {
                    // Example: a FlattenedException with ErrorType "VersionRetired" and
                    // CustomMessage "u" yields Ok with IsRetired true and InfoURL "u". Any other
                    // failure yields Ok with the default response.
                    retResponse.IsRetired = true;
                    retResponse.InfoURL = fl.CustomMessage;
                }

                LogException($"{nameof(CoreClient)}:{nameof(UpdateAllCredentialInfo)} Exception", ex);
            }

            // Both the success path and every non-panic failure reach this return, so callers
            // never receive an Error result from this method.
            return FSharpResult<RetirementResponse, string>.NewOk(retResponse);
        }

        #endregion General API functions

        //---------------------------------------------------------------------------------
        // Export V3 Functionality
        //---------------------------------------------------------------------------------
        #region Export V3

        public FSharpResult<Tuple<CredentialV1, FSharpOption<string>>, string> ImportV3()
        {
            // Runs the V3 import on the core queue, with progress pushed through OnImportV3State.
            // Ok becomes a tuple of the down-converted V1 profile and the optional custom match
            // message.
            var performanceEvent = PerformanceAuth.startAuthSpan("ImportV3");

            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(ImportV3)} Started");
                var result = DispatcherQueue.Execute(() => Dispatchers.importV3(
                    Config, VerifyUser.VerifyUserHostMsg, VerifyUser.VerifySecurityKeyPin, OnImportV3State, App.LogMessage), nameof(ImportV3));
                Log.Write($"{nameof(CoreClient)}:{nameof(ImportV3)} Finished");

                // The span is closed as a success before IsOk is checked, so a core Error result
                // is still recorded as a successful span.
                PerformanceAuth.finishAuthSpan(performanceEvent);

                if (result.IsOk)
                {
                    return FSharpResult<Tuple<CredentialV1, FSharpOption<string>>, string>.NewOk(
                        Tuple.Create(
                            DownConvertCredentialV1(result.ResultValue.profile),
                            result.ResultValue.custom_match_msg));
                }
                else
                {
                    // A core error text passes through unchanged as the Error result. An exception
                    // becomes an Error result with its message in the catch below.
                    return FSharpResult<Tuple<CredentialV1, FSharpOption<string>>, string>.NewError(result.ErrorValue);
                }
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(ImportV3)}", ex);
                return FSharpResult<Tuple<CredentialV1, FSharpOption<string>>, string>.NewError(ex.Message);
            }
        }

        /// <summary>
        /// Forwards import progress to the import-credentials store. url, token, timeoutSec and
        /// state go into the ImportV3Status action.
        /// </summary>
        public void OnImportV3State(string url, string token, int timeoutSec, int timeoutTotal, HostMsg.EnumState state)
        {
            JalriTro.NetMap.importCredentialsIStore.Send(JalriTro.ImportCredentialsAction.NewImportV3Status(url, token, timeoutSec, state));
        }

        /// <summary>
        /// Cancels the V3 import with the shared Dispatchers.cancel call on the calling thread, not
        /// through DispatcherQueue.
        /// </summary>
        public void CancelImportV3()
        {
            var performanceEvent = PerformanceAuth.startAuthSpan("CancelImportV3");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(CancelImportV3)} Started");
                Dispatchers.cancel();
                Log.Write($"{nameof(CoreClient)}:{nameof(CancelImportV3)} Finished");

                PerformanceAuth.finishAuthSpan(performanceEvent);
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(CancelImportV3)}", ex);
            }
        }

        // Don't throw the Cancel Exception
        public FSharpResult<FSharpOption<string>, string> ExportCredentialV3(string credentialId, string code)
        {
            // Exports a credential through the V3 flow using the given code, with progress pushed
            // through OnExportV3State. Every exception except the panic message becomes an Error
            // result, including a cancellation.
            var performanceEvent = PerformanceAuth.startAuthSpan("ExportCredentialV3");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(ExportCredentialV3)} Started");
                var result = DispatcherQueue.Execute(() => Dispatchers.exportV3(
                    Config, credentialId, code, OnExportV3State, VerifyUser.AskHostMsg, VerifyUser.VerifyUserHostMsg,
                    VerifyUser.VerifySecurityKeyPin, LayeredAuth.HandleHostMsg, App.LogMessage), nameof(ExportCredentialV3));
                Log.Write($"{nameof(CoreClient)}:{nameof(ExportCredentialV3)} Finished");

                // As in ImportV3, the span is closed as a success before the core result is
                // checked.
                PerformanceAuth.finishAuthSpan(performanceEvent);

                if (result.IsOk)
                {
                    // On Ok, only the optional custom match message is passed on to the caller.
                    return FSharpResult<FSharpOption<string>, string>.NewOk(result.ResultValue.custom_match_msg);
                }
                else
                {
                    return FSharpResult<FSharpOption<string>, string>.NewError(result.ErrorValue);
                }
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}.{nameof(ExportCredentialV3)} Exception", ex);
                return FSharpResult<FSharpOption<string>, string>.NewError(ex.Message);
            }
        }

        /// <summary>
        /// Forwards export progress for one credential to the export-credential store as an
        /// ExportV3Status action.
        /// </summary>
        public void OnExportV3State(string credentialId, HostMsg.EnumState state)
        {
            JalriTro.NetMap.exportCredentialIStore.Send(JalriTro.ExportCredentialAction.NewExportV3Status(credentialId, state));
        }

        /// <summary>
        /// Cancels the V3 export with the same Dispatchers.cancel call used by the other cancel
        /// methods.
        /// </summary>
        public void CancelExportCredentialV3()
        {
            var performanceEvent = PerformanceAuth.startAuthSpan("CancelExportCredentialV3");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(CancelExportCredentialV3)} Started");
                Dispatchers.cancel();
                Log.Write($"{nameof(CoreClient)}:{nameof(CancelExportCredentialV3)} Finished");

                PerformanceAuth.finishAuthSpan(performanceEvent);
            }
            catch (Exception ex)
            {
                // The message is written to the log before the span is closed and before
                // LogException runs. An aborted cancel is therefore still visible in the log.
                Log.Write($"{nameof(CoreClient)}:{nameof(CancelExportCredentialV3)} Exception: {ex.Message}");
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(CancelExportCredentialV3)}", ex);
            }
        }

        #endregion Export V3

        //---------------------------------------------------------------------------------
        // HandleURL
        //---------------------------------------------------------------------------------
        #region HandleURL functions

        public string LastURLRequest()
        {
            // Null until HandleURL handles a request that gets past the open, deep-link and
            // duplicate checks.
            return LastUrl;
        }

        /// <summary>
        /// True only when the URL parses as absolute and its path contains one of
        /// RegistrationUrlKeywords. A null, relative or unparsable URL fails TryCreate and returns
        /// false.
        /// </summary>
        public bool IsRegistrationURL(string url)
        {
            var isValidURL = Uri.TryCreate(url, UriKind.Absolute, out Uri uri);
            // Contains is an ordinal, case-sensitive match, so a path containing "Register" with a
            // capital R does not match.
            return isValidURL && RegistrationUrlKeywords.Any(uri.AbsolutePath.Contains);
        }

        /// <summary>
        /// Extracts the command name from a custom-scheme URI. It returns "unknown" when the URI
        /// does not begin with the app's scheme.
        /// </summary>
        private static string GetUriPath(Uri requestUri)
        {
            var baseScheme = EndPointVars.KeyMakerURIScheme;

            // The URI is lowercased before the prefix checks. The scheme constant is used as it
            // stands.
            var uriString = requestUri.AbsoluteUri.ToLowerInvariant();
            // With three slashes the authority is empty and the name sits in the path. For
            // example, "<scheme>:///Open" gives LocalPath "/Open", which becomes "open".
            if (uriString.StartsWith($"{baseScheme}:///"))
            {
                var path = requestUri.LocalPath.TrimStart('/');
                return path.ToLowerInvariant();
            }
            else if (uriString.StartsWith($"{baseScheme}://"))
            {
                // With two slashes the name is the authority. For example,
                // "<scheme>://deep-link?screen=input" gives "deep-link".
                var path = requestUri.Authority;
                return path.ToLowerInvariant();
            }

            return "unknown";
        }

        /// <summary>
        /// Reads the correlation_id query parameter. For example, "?correlation_id=abc" gives
        /// "abc", while a missing query, missing parameter or empty value gives "unknown".
        /// </summary>
        private static string GetUriCorrelationId(Uri requestUri)
        {
            var correlationId = "unknown";
            if (!string.IsNullOrEmpty(requestUri.Query))
            {
                var queryParams = HttpUtility.ParseQueryString(requestUri.Query);
                var queryCorrelationId = queryParams.Get("correlation_id");
                correlationId = string.IsNullOrEmpty(queryCorrelationId) ? "unknown" : queryCorrelationId;
            }

            return correlationId;
        }

        /// <summary>
        /// Returns at once and does the work on a discarded background task. Outcomes reach the app
        /// through App.CurrentApplication.HandleURLResult, so exceptions from that task are never
        /// seen by the caller.
        /// </summary>
        public void HandleURL(WebServerRequest webServerRequest, FlowType flowType, TrustedSource trustedSource)
        {
            // Layered auth state is reset synchronously before the task starts. It is cleared even
            // for requests that are later skipped as open, deep-link or duplicate.
            LayeredAuth.Reset();

            _ = Task.Run(async () => {
                // A null request or an unparsable URL gives "unknown" for both the path and the
                // correlation id, and the request goes on to the duplicate check.
                var isValidURL = Uri.TryCreate(webServerRequest?.url, UriKind.Absolute, out Uri uri);
                var path = isValidURL ? GetUriPath(uri) : "unknown";
                var correlationId = isValidURL ? GetUriCorrelationId(uri) : "unknown";

                // NOTE. Main app when opening via scheme launches with no URL. If we were to continue we would get a Core Exception
                if (path == "open")
                {
                    Log.Write($"CoreClient::HandleURL Authenticator opened from \"{uri}\" scheme.");
                    return;
                }

                // Deep links are handled entirely by HandleDeepLink and never reach the core, the
                // URL cache or the performance span.
                if (path == "deep-link")
                {
                    var screen = HandleDeepLink(uri);
                    Log.Write(string.IsNullOrEmpty(screen) ? $"CoreClient::HandleDeepLink - Invalid or missing screen from URI: \"{uri}\"" : $"CoreClient::HandleDeepLink - Opening screen \"{screen}\" from URI: \"{uri}\"");
                    return;
                }

                var url = webServerRequest?.url;
                // Open and deep-link requests return before this point, so they never enter the
                // cache. The check compares the whole URL string.
                if (urlCache.Contains(url))
                {
                    Log.Write("CoreClient::HandleURL Duplicate request: " + url + ". Skipping Handling URL.");
                    return;
                }
                // The URL is cached before the core runs. A request that fails therefore still
                // blocks an identical retry while the URL remains cached.
                urlCache.Push(url);

                Log.Write(BILogging.LogMode.Verbose, $"CoreClient::HandleURL FlowType: {flowType} TrustedSource: {trustedSource} correlationID: {correlationId}");

                // The auth run and its span start only after the filters. Skipped requests record
                // no performance data.
                PerformanceAuth.startAuth();
                var performanceEvent = PerformanceAuth.startAuthSpan("auth-core");
                PerformanceAuth.addAuthData("correlationId", correlationId);
                PerformanceAuth.addAuthData("flowType", flowType.ToString());
                PerformanceAuth.addAuthData("trustedSource", trustedSource.ToString());
                PerformanceAuth.addAuthData("path", path);

                try
                {
                    // LastUrl is updated before the core call, so it shows this request even if
                    // the core then fails.
                    LastUrl = webServerRequest.url;

                    // Clears VerifyUser's last error before the core can call back into VerifyUser
                    // for this URL.
                    VerifyUser.ResetLastError();
                    HostMsg.PolicyOutcome policyOutcome = null;

                    Log.Write("CoreClient:HandleURL Started");
                    // The core validates the request against EndPointVars.KeyMakerAllowedDomains
                    // and may call back into VerifyUser and LayeredAuth while this task awaits the
                    // queue.
                    var result = await DispatcherQueue.ExecuteAsync(() => Dispatchers.handleUrl(
                        Config,
                        webServerRequest,
                        EndPointVars.KeyMakerAllowedDomains,
                        flowType,
                        trustedSource,
                        VerifyUser.AskHostMsg,
                        VerifyUser.VerifyUserHostMsg,
                        VerifyUser.VerifySecurityKeyPin,
                        LayeredAuth.HandleHostMsg,
                        App.LogMessage)
                    , nameof(HandleURL));

                    if (result.IsOk)
                    {
                        Log.Write(BILogging.LogMode.Verbose, "CoreClient::HandleURL Dispatch to Core finished.");

                        var handleURLType = QuavaLin.HandleURLType.Unknown;
                        var entitlement = QuavaLin.TenantType.Unknown;
                        ICredentialInfo credentialInfo;
                        string redirect, operation, message;
                        // HostMsg to Native Model conversion
                        switch (result.ResultValue)
                        {
                            // Registration and SelfIssue are V0 flows with no policy check.
                            // Registration is the only case with no redirect URL.
                            case HostMsg.UrlResponse.RegistrationResponse rr1:
                                handleURLType = QuavaLin.HandleURLType.Register;
                                entitlement = QuavaLin.TenantType.V0;
                                credentialInfo = CoreClient.DownConvertCredentialV0(rr1.Item.profile);
                                redirect = null;
                                operation = rr1.Item.operation;
                                message = rr1.Item.custom_match_msg;
                                policyOutcome = null; // Implied Allow.
                                break;
                            case HostMsg.UrlResponse.SelfIssueUrlResponse si1:
                                handleURLType = QuavaLin.HandleURLType.SelfIssue;
                                entitlement = QuavaLin.TenantType.V0;
                                credentialInfo = CoreClient.DownConvertCredentialV0(si1.Item.profile);
                                redirect = si1.Item.redirect_url;
                                operation = si1.Item.operation;
                                message = si1.Item.custom_match_msg;
                                policyOutcome = null; // Implied Allow.
                                break;
                            // BiAuthenticate and Delegate responses both map to Authenticate as V1
                            // flows and carry a policy outcome, which is evaluated below.
                            case HostMsg.UrlResponse.BiAuthenticateResponse aa1:
                                handleURLType = QuavaLin.HandleURLType.Authenticate;
                                entitlement = QuavaLin.TenantType.V1;
                                credentialInfo = CoreClient.DownConvertCredentialContext(aa1.Item.credential_context);
                                redirect = aa1.Item.redirect_url;
                                operation = aa1.Item.operation;
                                message = aa1.Item.message;
                                policyOutcome = aa1.Item.policy_outcome;
                                break;
                            case HostMsg.UrlResponse.CredentialBindV1Response bv1:
                                handleURLType = QuavaLin.HandleURLType.Bind;
                                entitlement = QuavaLin.TenantType.V1;
                                credentialInfo = CoreClient.DownConvertCredentialV1(bv1.Item.credential);
                                redirect = bv1.Item.post_binding_redirect_url;
                                operation = null;
                                // The Bind case ignores any core message and builds a fixed
                                // localized success text, with the title wrapped in double
                                // asterisks.
                                message = "**" + KmLocalization.Localization.passkeySuccessfullyCreated + "**  \n" + KmLocalization.Localization.passkeySuccessfullyCreatedDetail;
                                policyOutcome = null; // Implied Allow.
                                break;
                            case HostMsg.UrlResponse.DelegateResponse dr1:
                                handleURLType = QuavaLin.HandleURLType.Authenticate;
                                entitlement = QuavaLin.TenantType.V1;
                                credentialInfo = CoreClient.DownConvertCredentialContext(dr1.Item.URL.credential_context);
                                redirect = dr1.Item.URL.redirect_url;
                                operation = dr1.Item.URL.operation;
                                message = dr1.Item.URL.message;
                                policyOutcome = dr1.Item.URL.policy_outcome;
                                break;
                            // DL enrollment is handed to ModernDL, and the task returns without
                            // sending a HandleURLResult or finishing the span.
                            case HostMsg.UrlResponse.DLEnrollResponse dl:
                                Log.Write("CoreClient: HandleURL Received DLEnrollResponse. Calling ModernDL:HandleSchemeRequest");
                                ModernDL.HandleSchemeRequest(dl.Item.request);
                                return;
                            // NOTE. Default for compiler. We will add any new messages above
                            default:
                                // A response case not listed above throws. The general catch then
                                // reports it to the app as an error result.
                                throw new NotImplementedException();
                        }

                        // Convert to core model which is an index shared by AccessPoints
                        var handleURLResult = QuavaLin.HandleURLResult.CreateSuccess(
                            handleURLType,
                            entitlement,
                            credentialInfo,
                            operation,
                            redirect,
                            message);

                        // PolicyDecision Deny is a failure. Allow, Report and Failopen are successes.
                        // NOTE. The implied assumption here is that cloud authn will return a deny policy outcome. No other nodes can do this.
                        // If that changes, this will need to be updated.
                        bool isPolicyResultDenied = false;
                        // The policy is evaluated only for V1 responses with a non-null outcome.
                        // V0 responses and a missing outcome always keep the success result.
                        if (entitlement == QuavaLin.TenantType.V1 && policyOutcome != null)
                        {
                            HostMsg.PolicyDenialReason denialReason = null;
                            string reasonString = "None";
                            // An F# None option is represented as null, so both the null check and
                            // IsSome are needed. Without a reason, the log shows "None" and
                            // denialReason stays null.
                            if (policyOutcome.reason != null && Microsoft.FSharp.Core.FSharpOption<HostMsg.PolicyDenialReason>.get_IsSome(policyOutcome.reason))
                            {
                                denialReason = policyOutcome.reason.Value;
                                reasonString = denialReason.ToString();
                            }

                            Log.Write($"CoreClient:HandleURL Policy Outcome decision: {policyOutcome.decision} reason: {reasonString}");
                            // Allow, Report and Failopen keep the success result. Every other
                            // decision replaces it with an error; only Deny and Canceled also set
                            // a toast, and Error keeps the tag "UnknownError".
                            if (!(policyOutcome.decision.IsAllow || policyOutcome.decision.IsReport || policyOutcome.decision.IsFailopen))
                            {
                                // Log this as an error
                                string errorTag = "UnknownError";
                                // Example: Deny yields the tag from GetErrorTag with a toast.
                                // Canceled yields "BiometricsCanceled" with a toast. Any other
                                // non-success decision yields "UnknownError" with no toast.
                                bool shouldSendToast = false;
                                if (policyOutcome.decision.IsDeny)
                                {
                                    shouldSendToast = true;
                                    errorTag = VerifyUser.GetErrorTag(denialReason);
                                }
                                else if (policyOutcome.decision.IsCanceled)
                                {
                                    errorTag = "BiometricsCanceled";
                                    shouldSendToast = true;
                                }

                                // This is redundant since we send the customMessage which has the language enum. It's helpful for log string though.
                                string errorMessage = $"Received {errorTag} from core/authlib for V1 authentication";

                                // The error result keeps the core's message as its custom message,
                                // while errorMessage carries the tag text.
                                handleURLResult = QuavaLin.HandleURLResult.CreateError(entitlement, errorMessage, message);

                                if (shouldSendToast)
                                {
                                    // Example: Canceled after
                                    // VerifyUser.ExceededMaxFailedFingerprints is set leaves
                                    // ShouldSendToast false. The app receives the error result
                                    // without a toast.
                                    if (!(
                                        errorTag.StartsWith("BiometricsCanceled") && VerifyUser.ExceededMaxFailedFingerprints))
                                    {
                                        handleURLResult.ShouldSendToast = true;
                                    }
                                }

                                PerformanceAuth.finishAuthSpanWithError(errorMessage, performanceEvent);

                                // Send to ViewModel
                                App.CurrentApplication.HandleURLResult(handleURLResult);

                                // Exit before freeform behavior.
                                isPolicyResultDenied = true;
                            }
                        }

                        // The success result is sent only when no denial result was sent above, so
                        // each request reports to the app exactly once.
                        if (!isPolicyResultDenied)
                        {
                            PerformanceAuth.finishAuthSpan(performanceEvent);

                            // Send to ViewModel
                            App.CurrentApplication.HandleURLResult(handleURLResult);
                        }
                    }
                    else
                    {
                        // NOTE. We use an error type of unknown. None of the AccessPointURLs expect specific kinds of errors.
                        var handleURLResult = QuavaLin.HandleURLResult.CreateError(
                            QuavaLin.TenantType.Unknown,
                            result.ErrorValue,
                            string.Empty);

                        PerformanceAuth.finishAuthSpanWithError(handleURLResult.ErrorMessage, performanceEvent);

                        App.CurrentApplication.HandleURLResult(handleURLResult);
                    }

                }
                catch (global::CoreClient.Exceptions.FlattenedException ex)
                {
                    // A FlattenedException becomes an error result with its ErrorType as the error
                    // message and its CustomMessage as the custom message. There is no panic check
                    // on this path.
                    PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                    LogException($"CoreClient:HandleURL Flattened Error", ex);
                    var handleURLResult = QuavaLin.HandleURLResult.CreateError(
                        QuavaLin.TenantType.Unknown,
                        ex.ErrorType,
                        ex.CustomMessage);
                    App.CurrentApplication.HandleURLResult(handleURLResult);
                }
                catch (Exception ex)
                {
                    PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);

                    // The base exception's message is tested. When it matches, nothing is sent to
                    // the app and the panic check is skipped, so the request ends silently apart
                    // from the log line.
                    if (!Is500ErrorFromLayeredAuth(ex.GetBaseException().Message))
                    {
                        // A panic rethrown here faults the discarded task and is not reported to
                        // the app.
                        if (ex.Message.Equals(PanicExceptionMessage)) throw;
                        LogException($"CoreClient:HandleURL Exception", ex);
                        var handleURLResult = QuavaLin.HandleURLResult.CreateError(
                            QuavaLin.TenantType.Unknown,
                            ex.GetBaseException().Message,
                            string.Empty);
                        App.CurrentApplication.HandleURLResult(handleURLResult);
                    }
                    else
                    {
                        Log.Write("CoreClient:HandleURL: Ignoring 500 error from user hitting cancel during layered auth.");
                    }
                }
            });
        }

        /// <summary>
        /// Runs on the application's UI dispatcher through Invoke, which blocks the calling
        /// background task until it finishes. Returns the screen value it acted on, or null.
        /// </summary>
        private string HandleDeepLink(Uri requestUri)
        {
            return App.Current.Dispatcher.Invoke(() =>
            {
                // A missing screen parameter gives null, which matches neither branch and falls
                // through to the final log and null result.
                var screen = HttpUtility.ParseQueryString(requestUri.Query).Get("screen");

                // Navigate to Import Page
                if (screen == "input")
                {
                    // screen=input navigates the main window to the import-code page.
                    JalriTro.NetMap.mainWindowIStore.Send(JalriTro.MainWindowAction.NewNavigate(JalriTro.MainWindowPage.ImportCode));
                    return screen;
                }

                // Start Export V3 Flow
                if (screen == "generate")
                {
                    // screen=generate starts the V3 import flow through the import-credentials
                    // store.
                    JalriTro.NetMap.importCredentialsIStore.Send(JalriTro.ImportCredentialsAction.StartImportV3);
                    return screen;
                }

                Log.Write($"CoreClient::HandleURL Authenticator opened from \"{requestUri}\" scheme.");
                return null;
            });
        }

        /// <summary>
        /// True only when the message starts with the layered-auth wrapper prefix and also contains
        /// the JSON fragment with code 500 and reason TokenError. Both conditions must hold.
        /// </summary>
        public bool Is500ErrorFromLayeredAuth(string exception)
        {
            return exception.StartsWith("HandleUrl(BiAuthenticate(UaAuthenticate(AnyhowWrapper") &&
                exception.Contains("\"code\":500,\"reason\":\"TokenError");
        }

        #endregion HandleURL functions

        //---------------------------------------------------------------------------------
        // DL functions
        //---------------------------------------------------------------------------------
        #region DL functions

        public string DlEnroll(string publicKey, string credentialId, string upn, string domain, string dlBaseUrl)
        {
            // Stays null on success. It is set to the exception message only if the enroll call
            // throws a non-panic exception.
            string result = null;
            var performanceEvent = PerformanceAuth.startAuthSpan("DlEnroll");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(DlEnroll)} Started");
                // Enrollment runs on the core queue with the full set of verification and
                // layered-auth callbacks, because the core may need user verification during this
                // call.
                DispatcherQueue.Execute(() => {
                    Dispatchers.dlEnroll(Config, publicKey, credentialId, upn, domain, dlBaseUrl, VerifyUser.AskHostMsg, VerifyUser.VerifyUserHostMsg, VerifyUser.VerifySecurityKeyPin, LayeredAuth.HandleHostMsg, App.LogMessage);
                }, nameof(DlEnroll));
                Log.Write($"{nameof(CoreClient)}:{nameof(DlEnroll)} Finished");
                PerformanceAuth.finishAuthSpan(performanceEvent);
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(DlEnroll)} Exception", ex);
                result = ex.Message;
            }

            return result;
        }

        public string DlUnenroll(string credentialId, string upn, string domain, string dlBaseUrl)
        {
            // Same contract as DlEnroll: null on success, or the exception message on a non-panic
            // failure.
            string result = null;
            var performanceEvent = PerformanceAuth.startAuthSpan("DlUnenroll");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(DlUnenroll)} Started");
                DispatcherQueue.Execute(() =>
                {
                    Dispatchers.dlUnenroll(Config, credentialId, upn, domain, dlBaseUrl, VerifyUser.AskHostMsg, VerifyUser.VerifyUserHostMsg, VerifyUser.VerifySecurityKeyPin, LayeredAuth.HandleHostMsg, App.LogMessage);
                }, nameof(DlUnenroll));
                Log.Write($"{nameof(CoreClient)}:{nameof(DlUnenroll)} Finished");
                PerformanceAuth.finishAuthSpan(performanceEvent);
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(DlUnenroll)} Exception", ex);
                result = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Sends the recovery keys for one credential to the core. Unlike the neighbouring DL
        /// methods, it records no performance span. Returns null or the exception message.
        /// </summary>
        public string DlSetRecoveryKeys(string credentialId, string[] keys, string dlBaseUrl)
        {
            string result = null;
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(DlSetRecoveryKeys)} Started");
                DispatcherQueue.Execute(() => {
                    Dispatchers.dlSetRecoveryKeys(Config, credentialId, keys, dlBaseUrl, VerifyUser.AskHostMsg, VerifyUser.VerifyUserHostMsg, VerifyUser.VerifySecurityKeyPin, LayeredAuth.HandleHostMsg, App.LogMessage);
                }, nameof(DlSetRecoveryKeys));
                Log.Write($"{nameof(CoreClient)}:{nameof(DlSetRecoveryKeys)} Finished");
            }
            catch (Exception ex)
            {
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(DlSetRecoveryKeys)}", ex);
                result = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Enrolls a device through the core with the given identity, PIN and on-behalf flag.
        /// Returns null on success, CustomMessage for a FlattenedException, or Message for any
        /// other non-panic exception.
        /// </summary>
        public string ModernWDLEnroll(string deviceType, string deviceId, string subjectId, string initiatorId, string tenantId, string realmId, string displayName, string upn, string pin, bool on_behalf)
        {
            string retMessage = null;
            var performanceEvent = PerformanceAuth.startAuthSpan("ModernWDLEnroll");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(ModernWDLEnroll)} Started");
                DispatcherQueue.Execute(() => {
                    Dispatchers.modernWDLEnroll(Config, deviceType, deviceId, subjectId, initiatorId, tenantId, realmId, displayName, upn, pin, on_behalf, VerifyUser.AskHostMsg, VerifyUser.VerifyUserHostMsg, VerifyUser.VerifySecurityKeyPin, LayeredAuth.HandleHostMsg, App.LogMessage);
                }, nameof(ModernWDLEnroll));
                Log.Write($"{nameof(CoreClient)}:{nameof(ModernWDLEnroll)} Finished");
                PerformanceAuth.finishAuthSpan(performanceEvent);
            }
            // Handle FlattenedException for default ErrorTag and CustomMessages
            catch (global::CoreClient.Exceptions.FlattenedException ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                LogException($"CoreClient:ModernWLDEnroll Flattened Error", ex);
                // A FlattenedException returns its CustomMessage rather than its ErrorType, and
                // skips the panic check.
                retMessage = ex.CustomMessage;
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(ModernWDLEnroll)} Exception", ex);
                retMessage = ex.Message;
            }

            return retMessage;
        }

        public string ModernWDLUpdatePIN(string deviceId, string currentPin, string newPin)
        {
            // Null on success, or the exception message when the PIN update throws a non-panic
            // exception.
            string retMessage = null;
            var performanceEvent = PerformanceAuth.startAuthSpan("ModernWDLUpdatePIN");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(ModernWDLUpdatePIN)} Started");
                DispatcherQueue.Execute(() => {
                    Dispatchers.modernWDLUpdatePIN(Config, deviceId, currentPin, newPin, VerifyUser.AskHostMsg, VerifyUser.VerifyUserHostMsg, VerifyUser.VerifySecurityKeyPin, LayeredAuth.HandleHostMsg, App.LogMessage);
                }, nameof(ModernWDLUpdatePIN));
                Log.Write($"{nameof(CoreClient)}:ModernWDLPIN Finished");
                PerformanceAuth.finishAuthSpan(performanceEvent);
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(ModernWDLUpdatePIN)}", ex);
                retMessage = ex.Message;
            }

            return retMessage;
        }

        public string ModernWDLFactoryReset(string deviceId)
        {
            // Null on success, or the exception message when the factory reset throws a non-panic
            // exception.
            string retMessage = null;
            var performanceEvent = PerformanceAuth.startAuthSpan("ModernWDLFactoryReset");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(ModernWDLFactoryReset)} Started");
                DispatcherQueue.Execute(() => {
                    Dispatchers.modernWDLFactoryReset(Config, deviceId, VerifyUser.AskHostMsg, VerifyUser.VerifyUserHostMsg, VerifyUser.VerifySecurityKeyPin, LayeredAuth.HandleHostMsg, App.LogMessage);
                }, nameof(ModernWDLFactoryReset));
                Log.Write($"{nameof(CoreClient)}:{nameof(ModernWDLFactoryReset)} Finished");
                PerformanceAuth.finishAuthSpan(performanceEvent);
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(ModernWDLFactoryReset)} Exception", ex);
                retMessage = ex.Message;
            }

            return retMessage;
        }

        #endregion DL functions

        //---------------------------------------------------------------------------------
        // KME-classic functions
        //---------------------------------------------------------------------------------
        #region KME-classic functions

        public string ContinuousAuth()
        {
            // Skip during Authentication
            if (PerformanceAuth.isAuthRunning())
            {
                // While an authentication is running this returns null, the same value as a
                // successful run. The core is not called and no span is opened.
                Log.Write("Skipping ContinuousAuth. Authentication is running.");
                return null;
            }

            var performanceEvent = PerformanceAuth.startAuthSpan("ContinuousAuth");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(ContinuousAuth)} Started");
                // Called directly on the calling thread rather than through DispatcherQueue.
                Dispatchers.continuousAuth(Config, App.LogMessage);
                Log.Write($"{nameof(CoreClient)}:{nameof(ContinuousAuth)} Finished");
                PerformanceAuth.finishAuthSpan(performanceEvent);
                return null;
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(ContinuousAuth)} Exception", ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Clears continuous authentication through the queued core call. Returns null on success
        /// or the exception message on a non-panic failure.
        /// </summary>
        public string ClearContinuousAuth()
        {
            var performanceEvent = PerformanceAuth.startAuthSpan("ClearContinuousAuth");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(ClearContinuousAuth)} Started");

                DispatcherQueue.Execute(() => {
                    Dispatchers.clearContinuousAuth(Config, App.LogMessage);
                }, nameof(ClearContinuousAuth));
                Log.Write($"CoreClinet:{nameof(ClearContinuousAuth)} Finished");
                PerformanceAuth.finishAuthSpan(performanceEvent);
                return null;
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(ClearContinuousAuth)} Exception", ex);
                return ex.Message;
            }
        }

        #endregion KME-classic functions

        //---------------------------------------------------------------------------------
        // Windows only functions
        //---------------------------------------------------------------------------------
        #region Windows only functions

        public string TestLayeredAuth(HostMsg.HostDelegateStatus status)
        {
            // Drives a layered-auth test with the given delegate status through the queued core
            // call. Returns null on success or the exception message on a non-panic failure.
            var performanceEvent = PerformanceAuth.startAuthSpan("TestLayeredAuth");
            try
            {
                Log.Write($"{nameof(CoreClient)}:{nameof(TestLayeredAuth)} Started");
                var result = DispatcherQueue.Execute(() => Dispatchers.testLayeredAuth(Config, status, VerifyUser.AskHostMsg, VerifyUser.VerifyUserHostMsg, VerifyUser.VerifySecurityKeyPin, LayeredAuth.HandleHostMsg, App.LogMessage), nameof(TestLayeredAuth));
                Log.Write($"{nameof(CoreClient)}:{nameof(TestLayeredAuth)} Finished");
                PerformanceAuth.finishAuthSpan(performanceEvent);
                return null;
            }
            catch (Exception ex)
            {
                PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                if (ex.Message.Equals(PanicExceptionMessage)) throw;
                LogException($"{nameof(CoreClient)}:{nameof(TestLayeredAuth)} Exception", ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Sends the user's layered-auth reply to the core on a discarded background task and
        /// returns immediately. The outcome is only logged.
        /// </summary>
        public void LayeredAuthReply(CoreMsg.ReplyStatus replyStatus, string authState)
        {
            // Not awaited
            _ = Task.Run(() =>
            {
                var performanceEvent = PerformanceAuth.startAuthSpan("LayeredAuthReply");
                try
                {
                    Log.Write($"{nameof(CoreClient)}:{nameof(LayeredAuthReply)} Started");
                    // Called directly on the thread-pool thread, not through DispatcherQueue. A
                    // core Error result is logged, and the span is still closed as a success.
                    var result = Dispatchers.layeredAuthReply(Config, replyStatus, authState, App.LogMessage);
                    if (result.IsError)
                    {
                        Log.Write($"{nameof(CoreClient)}:{nameof(LayeredAuthReply)} Finished with Error: {result.ErrorValue}");
                    }
                    else
                    {
                        Log.Write($"{nameof(CoreClient)}:{nameof(LayeredAuthReply)} Finished successfully");
                    }
                    PerformanceAuth.finishAuthSpan(performanceEvent);
                }
                catch (Exception ex)
                {
                    PerformanceAuth.finishAuthSpanWithException(ex, performanceEvent);
                    // A panic rethrown here faults the discarded task and does not reach the
                    // caller.
                    if (ex.Message.Equals(PanicExceptionMessage)) throw;
                    LogException($"{nameof(CoreClient)}:{nameof(LayeredAuthReply)} Exception", ex);
                }
            });
        }

        #endregion Windows only functions

        //---------------------------------------------------------------------------------
        // Utility functions
        //---------------------------------------------------------------------------------
        #region Utility functions

        private static CredentialV0 DownConvertCredentialV0(HostMsg.CoreCredentialV0 coreCredential)
        {
            // The global:: prefix is needed because, inside KeyMaker.CoreClient, the bare name
            // CoreClient resolves to this class rather than to the library namespace.
            return global::CoreClient.CoreClient.downConvertCredentialV0(coreCredential);
        }

        private static CredentialContext DownConvertCredentialContext(HostMsg.CoreCredentialContext coreCredentialContext)
        {
            // Converts the credential context used by Authenticate and Delegate URL responses,
            // using the same library helper as the other down-converts.
            return global::CoreClient.CoreClient.downConvertCredentialContext(coreCredentialContext);
        }

        private static CredentialV1 DownConvertCredentialV1(HostMsg.CoreCredentialV1 coreCredential)
        {
            // Used for the V1 listing, ImportV3 and Bind URL responses.
            return global::CoreClient.CoreClient.downConvertCredentialV1(coreCredential);
        }

        private static GPGKey DownConvertPgpKey(HostMsg.PgpKey key)
        {
            // Used for each key in GetAllPgpKeys.
            return global::CoreClient.CoreClient.downConvertPgpKey(key);
        }

        /// <summary>
        /// Central exception logger for every catch block here. It forwards to App.LogException
        /// with the given label.
        /// </summary>
        private static void LogException(string label, Exception ex)
        {
            // The comparison is exact and case-sensitive. Only a message of exactly "Aborted" is
            // skipped, so "aborted" or "Aborted." is still logged.
            if (ex.Message != AbortedExceptionMessage)
            {
                App.LogException(label, ex);
            }
        }
        #endregion Utility functions
    }
}
