/*
 * Runs user verification before sensitive operations and turns the outcomes into Result values and
 * user-facing messages. ValidateUser either shows an in-app biometric-only window or sends an OS
 * verification request through NetMap's application store. A success is wrapped by
 * CreateSuccessResponse, which adds a biometric hash computed from a timestamp read from the
 * client database. The class keeps static state shared across calls: WaitingForUser is raised
 * around each modal wait, and LastError is recorded by CreateErrorResponse and cleared at the
 * start of ValidateUser. GetErrorMessage and GetErrorTag check a policy denial reason first and
 * then fall back to LastError. Helpers also show credential-selection dialogs and convert a
 * security-key PIN result.
 */
using static EltaRio.Basic;
using BIDB;
using System;
using ALLATIA;
using CaltaBex;
using VelraNix;
using JalriTro;
using KmLocalization;
using Microsoft.FSharp.Core;
using QuavaLin;
using Microsoft.FSharp.Reflection;
using CoreClient;
using static CoreClient.CoreMsg;
using static CoreClient.HostMsg;
using System.Security.Claims;
using System.Security.Principal;

namespace KeyMaker
{
    public static partial class VerifyUser
    {
        /// <summary>
        /// Mapped by CreateSuccessResponse onto the fingerprint, face or unknown flag of
        /// UsedFactor.
        /// </summary>
        public enum FactorUsed
        {
            Face,
            Fingerprint,
            Unknown
        };

        public static bool ShowingWindowsBioSetup { get; set; } = false;

        /// <summary>
        /// Set only by CreateErrorResponse and cleared by ResetLastError and by ValidateUser;
        /// GetErrorMessage and GetErrorTag use it when the denial reason does not settle the
        /// answer.
        /// </summary>
        private static VerifyUserError LastError { get; set; }

        /// <summary>
        /// ValidateUser resets this to false at the start of each call.
        /// </summary>
        public static bool ExceededMaxFailedFingerprints { get; set; } = false;
        /// <summary>
        /// True only while a modal dialog or an OS verification request is outstanding; each caller
        /// clears it after its wait.
        /// </summary>
        public static bool WaitingForUser { get; set; } = false;

        public static void ResetLastError()
        {
            LastError = null;
        }

        public static Result<VerifyUserResponse, VerifyUserError> ValidateUser(string reason, ProofMethod proofMethod)
        {
            // Windows must be created on the UI thread, so calls from other threads re-run
            // synchronously through the dispatcher and return its result; with no current
            // application, the call continues on the current thread.
            if (App.CurrentApplication != null && !App.CurrentApplication.Dispatcher.CheckAccess())
            {
                return App.CurrentApplication.Dispatcher.Invoke(() => ValidateUser(reason, proofMethod));
            }

            BILogging.Log.Write($"KeyMaker:ValidateUser called with reason: {reason} proofMethod: {proofMethod}");

            // Both branches finish this span right before they return.
            var perfEvent = PerformanceAuth.startAuthSpan("wait-for-user:biometrics");
            string appName = Localization.appName;
            string messageText = GetMessageText(reason);
            // Password fallback is turned off only for "export" and "import"; for example,
            // "self_sign" from VerifyUserHostMsg allows it.
            var passwordFallbackAllowed = (reason != "export") && (reason != "import");

            // Clears state left by an earlier call so a stale LastError cannot change a later
            // GetErrorMessage result.
            ExceededMaxFailedFingerprints = false;
            LastError = null;

            if (proofMethod == ProofMethod.BiometricOnly)
            {
                BILogging.Log.Write($"KeyMaker:ValidateUser Showing Biometric-Only dialog");
                var win = MainWindow.Current;
                BiometricOnlyVerificationWindow bioWindow = new BiometricOnlyVerificationWindow(messageText, passwordFallbackAllowed)
                {
                    Owner = win
                };

                // When the window reports it should not be shown, no dialog appears, and whatever
                // VerifyUserResponse it already holds is returned.
                if (bioWindow.ShouldShowDialog)
                {
                    WaitingForUser = true;
                    bioWindow.ShowDialog();
                    WaitingForUser = false;
                }

                var bioResponse = bioWindow.VerifyUserResponse;
                var stringResponse = GetResponseAsString(bioResponse);
                
                BILogging.Log.Write($"KeyMaker:ValidateUser: Biometric-only dialog returned '{stringResponse}'");

                PerformanceAuth.finishAuthSpan(perfEvent);
                return bioResponse;
            }
            else
            {
                BILogging.Log.Write($"KeyMaker:ValidateUser Showing OS Verification dialog");
                var verified = false;
                WaitingForUser = true;

                // The result arrives only through this callback's closure over verified; verified
                // stays false unless the callback set it to true before it is read below.
                NetMap.applicationIStore.Send(
                    ApplicationAction.NewVerifyUser(
                        new UserVerificationRequest(appName, messageText, passwordFallbackAllowed),
                        r =>
                        {
                            if (r.IsSuccess)
                            {
                                verified = r.Success;
                            }
                            else
                            {
                                // Workaround for app+sdk UX: Show "PIN expired" toast.
                                if (r.Error == UserConsent.PinExpiredMessage)
                                {
                                    // After the expired-PIN toast, verified stays false, so the
                                    // call still ends as canceled.
                                    var error = EltaRio.Notifications.Toast.NewError(Localization.helloPinHasExpired);
                                    var action = ToastAction.NewShowToast(error);
                                    NetMap.toastIStore.Send(action);
                                }
                                else
                                {
                                    BILogging.Log.Write("KeyMaker:ValidateUser OS verification returned error: " + r.Error);
                                }
                            }
                        }));

                WaitingForUser = false;

                // Every outcome that is not a success becomes VerificationCanceled, including OS
                // errors, and CreateErrorResponse records that in LastError.
                Result<VerifyUserResponse, VerifyUserError> response;
                if (verified)
                {
                    BILogging.Log.Write($"KeyMaker:ValidateUser OS Verification dialog returned success");
                    response = CreateSuccessResponse(FactorUsed.Unknown); // We will not find out what factor they used for now
                }
                else
                {
                    BILogging.Log.Write($"KeyMaker:ValidateUser OS Verification dialog returned canceled or timed out.");
                    response = CreateErrorResponse(VerifyUserError.VerificationCanceled);
                }

                PerformanceAuth.finishAuthSpan(perfEvent);
                return response;
            }
        }


        /// <summary>
        /// Wraps the SecureString result of VerifySecurityKeyPinSecure into a plain-string result
        /// through ConvertSecurityPinResponse.
        /// </summary>
        public static Result<string, VerifyUserError> VerifySecurityKeyPin(string deviceId, string tenantId)
        {
            return ConvertSecurityPinResponse(VerifySecurityKeyPinSecure(deviceId, tenantId));
        }

        public static Result<string, VerifyUserError> ConvertSecurityPinResponse(Result<System.Security.SecureString, VerifyUserError> response)
        {
            // The NetworkCredential with an empty user name serves only to read the SecureString
            // back as plain text through its Password property.
            if (response.IsSuccess)
            {
                // Since we are at the core sdk boundaries, conversion to insecure string is required. 
                return Result<string, VerifyUserError>.NewResult(new System.Net.NetworkCredential(string.Empty, response.Success).Password);
            }
            else
            {
                // Errors pass through unchanged; only the success type changes.
                return Result<string, VerifyUserError>.NewError(response.Error);
            }
        }

        /// <summary>
        /// Returns the error "timed out" only when the window reports a timeout. Otherwise it
        /// returns Ok with the selected credential's ID, which is null when nothing was selected.
        /// </summary>
        public static FSharpResult<string, string> ShowSelectCredentialV0(CredentialV0[] credentials)
        {
            var perfEvent = PerformanceAuth.startAuthSpan("wait-for-user:mis");
            SelectCredentialWindow selectCredentialWindow = new SelectCredentialWindow(credentials)
            {
                Topmost = true
            };

            WaitingForUser = true;
            selectCredentialWindow.ShowDialog();
            WaitingForUser = false;

            PerformanceAuth.finishAuthSpan(perfEvent);

            if (selectCredentialWindow.IsTimeOut)
            {
                return FSharpResult<string, string>.NewError("timed out");
            }
            else
            {
                return FSharpResult<string, string>.NewOk(selectCredentialWindow.SelectedCredential?.ID);
            }
        }

        /// <summary>
        /// Same flow as ShowSelectCredentialV0 for CredentialV1 items, under its own performance
        /// span name.
        /// </summary>
        public static FSharpResult<string, string> ShowSelectCredentialV1(CredentialV1[] credentials)
        {
            var perfEvent = PerformanceAuth.startAuthSpan("wait-for-user:mis-v1");
            SelectCredentialWindow selectCredentialWindow = new SelectCredentialWindow(credentials)
            {
                Topmost = true
            };

            WaitingForUser = true;
            selectCredentialWindow.ShowDialog();
            WaitingForUser = false;

            PerformanceAuth.finishAuthSpan(perfEvent);

            if (selectCredentialWindow.IsTimeOut)
            {
                return FSharpResult<string, string>.NewError("timed out");
            }
            else
            {
                return FSharpResult<string, string>.NewOk(selectCredentialWindow.SelectedCredential?.ID);
            }
        }

        /// <summary>
        /// Order of precedence: "export" always gets the export prompt, then configured verify text
        /// when not null, then the generic prompt. For example, "import" with no verify text gets
        /// the generic prompt.
        /// </summary>
        public static string GetMessageText(string reason)
        {
            string verifyText = App.Globals.GetVerifyText();

            string messageText = string.Empty;
            if (reason == "export")
            {
                messageText = Localization.biometricPromptExport;
            }
            else if (verifyText != null)
            {
                messageText = verifyText;
            }
            else
            {
                messageText = Localization.biometricPromptGeneric;
            }

            return messageText;
        }

        /// <summary>
        /// Reduces ValidateUser to a yes/no answer: success gives true, VerificationCanceled gives
        /// false as a normal result, and any other error is passed on as an error.
        /// </summary>
        public static Result<bool, VerifyUserError> AskHostMsg(string reason, ProofMethod proofMethod)
        {
            BILogging.Log.Write($"VerifyUser:Ask HostMsg called with reason: {reason} proofMethod: {proofMethod}");
            Result<VerifyUserResponse, VerifyUserError> r = ValidateUser(reason, proofMethod);

            if (r.IsSuccess)
            {
                BILogging.Log.Write($"VerifyUser:Ask Returning success.");
                return Result<bool, VerifyUserError>.NewResult(true);
            }
            else
            {
                if (r.Error == VerifyUserError.VerificationCanceled)
                {
                    BILogging.Log.Write($"VerifyUserError:Ask Returning false. User canceled");
                    return Result<bool, VerifyUserError>.NewResult(false);
                }
                else
                {
                    BILogging.Log.Write($"VerifyUserError:Ask Returning {r.Error}");
                    return Result<bool, VerifyUserError>.NewError(r.Error);
                }
            }
        }

        /// <summary>
        /// Always uses the reason "self_sign", so password fallback is allowed when the OS dialog
        /// path is taken.
        /// </summary>
        public static Result<VerifyUserResponse, VerifyUserError> VerifyUserHostMsg(bool biometric_only)
        {
            BILogging.Log.Write($"KeyMaker:VerifyUser HostMsg called with biometric_only: {biometric_only}");

            ProofMethod proofMethod = biometric_only ? ProofMethod.BiometricOnly : ProofMethod.BiometricOrPassword;
            Result<VerifyUserResponse, VerifyUserError> result = ValidateUser("self_sign", proofMethod);

            string resultString = GetResponseAsString(result);
            BILogging.Log.Write($"VerifyUser: Returning {resultString}");
            return result;
        }

        /// <summary>
        /// Builds the success result; the factor sets a flag, and the biometric hash is looked up
        /// even when earlier steps fail.
        /// </summary>
        public static Result<VerifyUserResponse, VerifyUserError> CreateSuccessResponse(FactorUsed factor)
        {
            bool fingerprint = factor == FactorUsed.Fingerprint;
            bool face = factor == FactorUsed.Face;
            bool unknown = factor == FactorUsed.Unknown;

            // Of the ten flags, only the second, third and tenth depend on the factor; the rest
            // are always false.
            UsedFactor used_factor = new UsedFactor(false, fingerprint, face, false, false, false, false, false,
                false, unknown);
            string biometricHash = null;

            // Fetch timestamp for last biometric verification
            ulong? biometricTimestamp = 0;
            // The timestamp stays 0 when any config is missing, the database cannot be opened, the
            // read fails or no timestamp is stored.
            if (KmEnvironment.Environment.CoreConfig != null)
            {
                var config = KmEnvironment.Environment.CoreConfig.Value;
                if (config != null)
                {
                    ClientDatabase clientDatabase = new ClientDatabase();
                    // Opened read-only; only the timestamp is read here.
                    if (clientDatabase.Open(config.ClientStoreDbPath, QuaveVanOpen.ReadOnly).IsSuccess)
                    {
                        var result = clientDatabase.ReadBiometricTimestamp();
                        if (result.IsSuccess)
                        {
                            // A successful read with a null value means no timestamp is stored, so
                            // 0 is kept.
                            if(result.Success != null)
                            {
                                biometricTimestamp = (ulong) result.Success;
                                BILogging.Log.Write($"CreateVerifyUserResponse Biometric Timestamp: {biometricTimestamp}");
                            }
                            else
                            {
                                BILogging.Log.Write($"CreateVerifyUserResponse Biometric Timestamp not found in database.");
                            }
                        }
                        else
                        {
                            BILogging.Log.Write($"CreateVerifyUserResponse Error reading Biometric timestamp: {result.Error}");
                        }
                        
                    }
                    else
                    {
                        BILogging.Log.Write($"CreateVerifyUserResponse Unable to open database. Biometric hash will be empty.");
                    }
                }
                else
                {
                    BILogging.Log.Write($"CreateVerifyUserResponse KmEnvironment CoreConfig is null. Biometric hash will be empty.");
                }
            }
            else
            {
                BILogging.Log.Write($"CreateVerifyUserResponse CoreConfig is null. Biometric hash will be empty.");
            }
            
            // Fetch biometric hash
            var hashResult = Biometric.GetBiometricHash((UInt64) (biometricTimestamp));
            if (hashResult.IsSuccess)
            {
                biometricHash = hashResult.Success;
            }
            else
            {
                BILogging.Log.Write($"CreateVerifyUserResponse Database returned false when getting Biometric Hash. Biometric hash will be empty.");
            }

            VerifyUserResponse response = new VerifyUserResponse(new VerifiedQualification(new Qualification(biometricHash, used_factor)));

            return Result<VerifyUserResponse, VerifyUserError>.NewResult(response);
        }

        /// <summary>
        /// Recording the error here lets a later GetErrorMessage or GetErrorTag pick a more
        /// specific message than the denial reason alone gives.
        /// </summary>
        public static Result<VerifyUserResponse, VerifyUserError> CreateErrorResponse(VerifyUserError error)
        {
            LastError = error;

            return Result<VerifyUserResponse, VerifyUserError>.NewError(error);
        }

        public static string GetResponseAsString(Result<VerifyUserResponse, VerifyUserError> response)
        {
            if (response.IsSuccess)
            {
                return GetSuccessResponseAsString(response.Success);
            }
            else
            {
                return "Verification Error: " + response.Error.ToString();
            }
        }

        private static string GetSuccessResponseAsString(VerifyUserResponse response)
        {
            // A null value prints as "Empty". Face is checked before fingerprint, and if neither
            // flag is set the factor prints as "Unknown".
            string biometricHash = response.Verification.qualification.enrollment_state == null ? "Empty" : response.Verification.qualification.enrollment_state;
            string usedFactor = "Unknown";
            if (response.Verification.qualification.used_factor.face)
            {
                usedFactor = "Face";
            }
            else if (response.Verification.qualification.used_factor.fingerprint)
            {
                usedFactor = "Fingerprint";
            }

            return "Verification Success: Used Factor: " + usedFactor + ", Biometric Hash: " + biometricHash;
        }

        /// <summary>
        /// Checks the denial reason first; a matched specific reason returns at once. Unverified
        /// only sets the canceled-or-timed-out text and lets LastError override it. For example,
        /// Unverified with LastError VerificationTimedOut gives the timed-out text. If nothing
        /// matches, the policy-denied default is returned.
        /// </summary>
        public static string GetErrorMessage(FSharpOption<PolicyDenialReason> reasonOption)
        {
            string message = Localization.coreFailureResultPolicyDenied;

            // Try to get the message from the PolicyDenialReason
            PolicyDenialReason reason = null;
            // The option is checked for null as well as for IsSome, so a missing reason goes
            // straight to the LastError checks.
            if (reasonOption != null && FSharpOption<PolicyDenialReason>.get_IsSome(reasonOption))
            {
                reason = reasonOption.Value;
                BILogging.Log.Write($"VerifyUser:GetErrorMessage Reason={reason}");

                // This is overridden by a VerifyUserError if available.
                if (reason.IsUnverified)
                {
                    message = Localization.coreFailureResultBiometricsCanceledOrTimedOut;
                }
                else if (reason.IsCanceled)
                {
                    message = Localization.coreFailureResultBiometricsCanceled;
                    return message;
                }
                else if (reason.IsExpired)
                {
                    message = Localization.coreFailureResultBiometricsTimedOut;
                    return message;
                }
                else if (reason.IsBiometricNotAvailable)
                {
                    message = Localization.coreFailureResultBiometricsLidClosed;
                    return message;
                }
                else if (reason.IsBiometricNotEnrolled)
                {
                    message = Localization.coreFailureResultBiometricsNotEnrolled;
                    return message;
                }
                else if (reason.IsBiometricNotSupported)
                {
                    message = Localization.coreFailureResultBiometricsNotAvailable;
                    return message;
                }
            }

            // Reached when there is no reason, when the reason is Unverified, or when no reason
            // case matched; LastError changes the message only in the five cases below.
            if (LastError != null)
            {
                BILogging.Log.Write($"VerifyUser:GetErrorMessage LastVerifyError={LastError}");

                if (LastError.IsBiometricNotEnrolled)
                {
                    message = Localization.coreFailureResultBiometricsNotEnrolled;
                    return message;
                }
                else if (LastError.IsBiometricNotAvailable)
                {
                    message = Localization.coreFailureResultBiometricsLidClosed;
                    return message;
                }
                else if (LastError.IsBiometricNotSupported)
                {
                    message = Localization.coreFailureResultBiometricsNotAvailable;
                    return message;
                }
                else if (LastError.IsVerificationCanceled)
                {
                    message = Localization.coreFailureResultBiometricsCanceled;
                    return message;
                }
                else if (LastError.IsVerificationTimedOut)
                {
                    message = Localization.coreFailureResultBiometricsTimedOut;
                    return message;
                }
            }

            BILogging.Log.Write($"VerifyUser:GetErrorMessage Defaulting to {message}");
            return message;
        }

        /// <summary>
        /// Same precedence as GetErrorMessage, but it returns fixed tags and takes the reason
        /// directly, with null meaning no reason. For example, BiometricNotAvailable maps to
        /// "BiometricsLidClosed" from either source.
        /// </summary>
        public static string GetErrorTag(PolicyDenialReason reason)
        {
            string tag = "PolicyDenied";

            // Try to get the message from the PolicyDenialReason
            if (reason != null)
            {
                BILogging.Log.Write($"VerifyUser:GetErrorTag reason={reason}");

                // This is overridden by a VerifyUserError if available.
                if (reason.IsUnverified)
                {
                    tag = "BiometricsCanceledOrTimedOut";
                }
                else if (reason.IsCanceled)
                {
                    tag = "BiometricsCanceled";
                    return tag;
                }
                else if (reason.IsExpired)
                {
                    tag = "BiometricsTimedOut";
                    return tag;
                }
                else if (reason.IsBiometricNotAvailable)
                {
                    tag = "BiometricsLidClosed";
                    return tag;
                }
                else if (reason.IsBiometricNotEnrolled)
                {
                    tag = "BiometricsNotEnrolled";
                    return tag;
                }
                else if (reason.IsBiometricNotSupported)
                {
                    tag = "BiometricsNotSupported";
                    return tag;
                }
            }

            // As in GetErrorMessage, a LastError outside these five cases leaves the tag chosen
            // above, which is "PolicyDenied" or "BiometricsCanceledOrTimedOut".
            if (LastError != null)
            {
                BILogging.Log.Write($"VerifyUser:GetErrorTag LastError={LastError}");

                if (LastError.IsBiometricNotEnrolled)
                {
                    tag = "BiometricsNotEnrolled";
                    return tag;
                }
                else if (LastError.IsBiometricNotAvailable)
                {
                    tag = "BiometricsLidClosed";
                    return tag;
                }
                else if (LastError.IsBiometricNotSupported)
                {
                    tag = "BiometricsNotSupported";
                    return tag;
                }
                else if (LastError.IsVerificationCanceled)
                {
                    tag = "BiometricsCanceled";
                    return tag;
                }
                else if (LastError.IsVerificationTimedOut)
                {
                    tag = "BiometricsTimedOut";
                    return tag;
                }
            }

            // Logged so the chosen tag can be traced when no specific case returned earlier.
            BILogging.Log.Write($"VerifyUser:GetErrorTag Defaulting to {tag}");
            return tag;
        }
    }
}
