/*
 * Describes the outcome of handling a URL and, for failures, maps a raw error text to a localized
 * user message, an error category and a toast flag. The two static factories fill in the fields
 * and then call Init. Init sets the toast default from the tenant type and runs the classifier
 * only for error results. The classifier is an ordered chain of substring and exact-match tests
 * against either the raw error text or its already-localized form. The first matching branch wins,
 * so order decides the outcome whenever one text matches several tests.
 */
using System;
using QuavaLin;
using BILogging;
using KmLocalization;
using BIDB;

#nullable enable

namespace QuavaLin
{
    public class HandleURLResult
    {
        public ResultType ResultType { get; set; }
        public HandleURLType URLType { get; init; }
        public string? Operation { get; init; }
        public ICredentialInfo? CredentialInfo { get; init; }
        public string? Redirect { get; init; }
        public string? CustomMessage { get; set; }

        public TenantType TenantType { get; init; }
        public string? ErrorMessage { get; init; }
        public bool ShouldSendToast { get; set; }
        public string? LocalizedMessage { get; set; }
        public RegistrationErrorType RegistrationErrorType { get; set; }

        public static HandleURLResult CreateError(TenantType tenantType, string? errorMessage, string? customMessage)
        {
            // Sets only the error-side fields, leaving URLType, Operation, CredentialInfo and
            // Redirect at their defaults.
            var result = new HandleURLResult
            {
                ResultType = ResultType.Error,
                TenantType = tenantType,
                CustomMessage = customMessage,
                ErrorMessage = errorMessage,
            };
            // Init runs after the initializer, so the classifier sees the supplied ErrorMessage
            // and CustomMessage; ErrorMessage is dereferenced there, so callers pass a non-null
            // one.
            result.Init();
            return result;
        }

        public static HandleURLResult CreateSuccess(
            HandleURLType urlType,
            TenantType tenantType,
            ICredentialInfo? credInfo,
            string? operation,
            string? redirect,
            string? customMessage)
        {
            // ErrorMessage stays null, and because Init classifies only errors, a success result
            // gets no LocalizedMessage and keeps the default RegistrationErrorType.
            var result = new HandleURLResult
            {
                ResultType = ResultType.Success,
                URLType = urlType,
                TenantType = tenantType,
                CredentialInfo = credInfo,
                Operation = operation,
                Redirect = redirect,
                CustomMessage = customMessage,
            };
            result.Init();
            return result;
        }

        public void Init()
        {
            // Each call resets the flag from TenantType before classifying, so calling Init again
            // yields the same result rather than keeping an earlier override. V1 tenants default
            // to no toast, and every other tenant type defaults to a toast.
            ShouldSendToast = TenantType != TenantType.V1;
            SetLocalizedMessageAndRegistrationType();
        }


        private void SetLocalizedMessageAndRegistrationType()
        {
            if (ResultType == ResultType.Error)
            {
                // The raw text is logged to the console before any mapping.
                Log.Write(LogMode.Console, "KeyMaker::HandleURLResultSilent result: error " + ErrorMessage);
                // Each test accepts either a raw code substring or the exact localized string, so
                // an error that was already localized upstream maps back to itself. Contains here
                // is ordinal and case-sensitive.
                if (ErrorMessage!.Contains("profileExists") || ErrorMessage!.Equals(Localization.registrationFailureAlreadyRegistered))
                {
                    LocalizedMessage = Localization.registrationFailureAlreadyRegistered;
                    RegistrationErrorType = RegistrationErrorType.LinkInvalid;
                }
                else if (ErrorMessage!.Contains("regServiceUnavailable") || ErrorMessage!.Equals(Localization.registrationFailureServiceUnavailable))
                {
                    // Case-sensitive matching keeps this apart from the later serviceUnavailable
                    // test: "regServiceUnavailable" contains "ServiceUnavailable" with a capital
                    // S, not "serviceUnavailable".
                    LocalizedMessage = Localization.registrationFailureServiceUnavailable;
                    RegistrationErrorType = RegistrationErrorType.LinkInvalid;
                }
                else if (ErrorMessage!.Contains("connectionTimeout") || ErrorMessage!.Equals(Localization.networkErrorConnectionTimeout))
                {
                    LocalizedMessage = Localization.networkErrorConnectionTimeout;
                    // Network timeouts and outages are classed General rather than LinkInvalid.
                    RegistrationErrorType = RegistrationErrorType.General;
                }
                else if (ErrorMessage!.Contains("serviceUnavailable") || ErrorMessage!.Equals(Localization.networkErrorServiceUnavailable))
                {
                    LocalizedMessage = Localization.networkErrorServiceUnavailable;
                    RegistrationErrorType = RegistrationErrorType.General;
                }
                else if (ErrorMessage.Contains("invalidCertificates") || ErrorMessage.Equals(Localization.registrationAndSigningInvalidClientCertificates))
                {
                    LocalizedMessage = Localization.registrationAndSigningInvalidClientCertificates;
                    RegistrationErrorType = RegistrationErrorType.General;
                }
                else if (ErrorMessage.Contains("missingToken") || ErrorMessage.Equals(Localization.registrationAndSigningMissingToken))
                {
                    LocalizedMessage = Localization.registrationAndSigningMissingToken;
                    RegistrationErrorType = RegistrationErrorType.LinkInvalid;
                }
                else if (ErrorMessage.Contains("tokenExpired") || ErrorMessage.Equals(Localization.registrationAndSigningTokenExpired))
                {
                    LocalizedMessage = Localization.registrationAndSigningTokenExpired;
                    RegistrationErrorType = RegistrationErrorType.LinkInvalid;
                }
                else if (ErrorMessage.Contains("invalidToken") || ErrorMessage.Equals(Localization.registrationAndSigningInvalidToken))
                {
                    LocalizedMessage = Localization.registrationAndSigningInvalidToken;
                    RegistrationErrorType = RegistrationErrorType.LinkInvalid;
                }
                else if (ErrorMessage.Contains("CredentialNotFound") || ErrorMessage == Localization.coreFailureResultCredentialNotFound)
                {
                    // "CredentialNotFound" contains "NotFound" with a capital N, which the later
                    // lowercase notFound test would not match, so it gets its own branch.
                    LocalizedMessage = Localization.coreFailureResultCredentialNotFound;
                    RegistrationErrorType = RegistrationErrorType.LinkInvalid;
                }
                else if (ErrorMessage == "Passkey deleted")
                {
                    // Only the exact text "Passkey deleted" matches; any variation falls through
                    // to later tests.
                    LocalizedMessage = Localization.coreFailureResultDeviceDeleted;
                    RegistrationErrorType = RegistrationErrorType.LinkInvalid;
                }
                else if (ErrorMessage.Contains("notFound") || ErrorMessage.Equals(Localization.registrationAndSigningNotFound))
                {
                    LocalizedMessage = Localization.registrationAndSigningNotFound;
                    RegistrationErrorType = RegistrationErrorType.LinkInvalid;
                }
                else if (ErrorMessage.Contains("ChannelClosed") || ErrorMessage == Localization.coreFailureResultChannelClosed)
                {
                    LocalizedMessage = Localization.coreFailureResultChannelClosed;
                    RegistrationErrorType = RegistrationErrorType.General;
                }
                else if (ErrorMessage.Contains("BiometricsCanceledOrTimedOut") || ErrorMessage == Localization.coreFailureResultBiometricsCanceledOrTimedOut)
                {
                    // This test must stay ahead of the BiometricsCanceled one, because
                    // "BiometricsCanceledOrTimedOut" also contains "BiometricsCanceled"; swapping
                    // them would report a plain cancel.
                    LocalizedMessage = Localization.coreFailureResultBiometricsCanceledOrTimedOut;
                    RegistrationErrorType = RegistrationErrorType.General;
                }
                else if (ErrorMessage.Contains("BiometricsCanceled") || ErrorMessage == Localization.coreFailureResultBiometricsCanceled)
                {
                    LocalizedMessage = Localization.coreFailureResultBiometricsCanceled;
                    RegistrationErrorType = RegistrationErrorType.General;
                }
                else if (ErrorMessage.Contains("BiometricsTimedOut") || ErrorMessage == Localization.coreFailureResultBiometricsTimedOut)
                {
                    LocalizedMessage = Localization.coreFailureResultBiometricsTimedOut;
                    RegistrationErrorType = RegistrationErrorType.General;
                    // From this branch onward, most branches force the toast on and override the
                    // V1 default set in Init.
                    ShouldSendToast = true;
                }
                else if (ErrorMessage.Contains("BiometricsLidClosed") || ErrorMessage == Localization.coreFailureResultBiometricsLidClosed)
                {
                    LocalizedMessage = Localization.coreFailureResultBiometricsLidClosed;
                    RegistrationErrorType = RegistrationErrorType.General;
                    ShouldSendToast = true;
                }
                else if (ErrorMessage.Contains("BiometricsNotAvailable") || ErrorMessage == Localization.coreFailureResultBiometricsNotAvailable)
                {
                    LocalizedMessage = Localization.coreFailureResultBiometricsNotAvailable;
                    RegistrationErrorType = RegistrationErrorType.General;
                    ShouldSendToast = true;
                }
                else if (ErrorMessage.Contains("BiometricsNotEnrolled") || ErrorMessage == Localization.coreFailureResultBiometricsNotEnrolled)
                {
                    LocalizedMessage = Localization.coreFailureResultBiometricsNotEnrolled;
                    RegistrationErrorType = RegistrationErrorType.General;
                    ShouldSendToast = true;
                }
                else if (ErrorMessage.Contains("BiometricsNotSupported") || ErrorMessage == Localization.coreFailureResultBiometricsNotAvailable)
                {
                    // Not-supported reuses the not-available message text.
                    LocalizedMessage = Localization.coreFailureResultBiometricsNotAvailable;
                    RegistrationErrorType = RegistrationErrorType.General;
                    ShouldSendToast = true;
                }
                else if (ErrorMessage.Contains("SelectCredentialCanceled") || ErrorMessage == Localization.coreFailureResultSelectPasskeyCanceled)
                {
                    LocalizedMessage = Localization.coreFailureResultSelectPasskeyCanceled;
                    RegistrationErrorType = RegistrationErrorType.General;
                    ShouldSendToast = true;
                }
                else if (ErrorMessage.Contains("SelectCredentialTimedOut") ||
                        ErrorMessage == Localization.coreFailureResultSelectPasskeyTimedOut ||
                        (ErrorMessage.Contains("SelectCredential") && ErrorMessage.Contains("timed out")))
                {
                    // Three routes lead here, the last catching texts that mention
                    // SelectCredential and "timed out" separately. This branch must precede the
                    // generic "timed out" branch below, which would otherwise show the biometrics
                    // timeout message.
                    LocalizedMessage = Localization.coreFailureResultSelectPasskeyTimedOut;
                    RegistrationErrorType = RegistrationErrorType.General;
                    ShouldSendToast = true;
                }
                else if (ErrorMessage.Contains("alreadyRegistered") || ErrorMessage.Equals(Localization.registrationFailureAlreadyRegistered))
                {
                    // Reached only by texts containing alreadyRegistered, since an exact match on
                    // this localized string is taken by the first branch.
                    LocalizedMessage = Localization.registrationFailureAlreadyRegistered;
                    RegistrationErrorType = RegistrationErrorType.LinkInvalid;
                }
                else if (ErrorMessage.Contains("DuplicateCredential") || ErrorMessage.Equals(Localization.importDuplicateCredentialError))
                {
                    LocalizedMessage = Localization.importDuplicateCredentialError;
                    // The only branch that yields DuplicateCredential.
                    RegistrationErrorType = RegistrationErrorType.DuplicateCredential;
                }
                else if (ErrorMessage.Contains("PolicyDenied") || ErrorMessage.StartsWith(Localization.coreFailureResultPolicyDenied))
                {
                    // The localized test uses StartsWith, so a policy message followed by extra
                    // detail still lands here. A non-empty CustomMessage is placed into the
                    // with-message template instead of the plain one.
                    LocalizedMessage = string.IsNullOrEmpty(CustomMessage) ?
                        Localization.coreFailureResultPolicyDenied :
                        string.Format(Localization.coreFailureResultPolicyDeniedWithMessage, CustomMessage);
                    RegistrationErrorType = RegistrationErrorType.General;
                    ShouldSendToast = true;
                }
                else if (ErrorMessage.Contains("Failed to verify PIN") || ErrorMessage.Equals(Localization.coreFailureResultInvalidPIN))
                {
                    LocalizedMessage = Localization.coreFailureResultInvalidPIN;
                    RegistrationErrorType = RegistrationErrorType.General;
                    ShouldSendToast = true;
                }
                else if (ErrorMessage.Contains("Verification has been canceled") || ErrorMessage.Equals(Localization.coreFailureResultVerificationCanceled))
                {
                    LocalizedMessage = Localization.coreFailureResultVerificationCanceled;
                    RegistrationErrorType = RegistrationErrorType.General;
                    ShouldSendToast = true;
                }
                else if (ErrorMessage.Contains("Verification timed out") || ErrorMessage.Equals(Localization.coreFailureResultVerificationTimedOut))
                {
                    LocalizedMessage = Localization.coreFailureResultVerificationTimedOut;
                    RegistrationErrorType = RegistrationErrorType.General;
                    ShouldSendToast = true;
                }
                else if (ErrorMessage.Contains("No PIV device could be found") || ErrorMessage.Equals(Localization.coreFailureResultSecurityKeyNotFound))
                {
                    LocalizedMessage = Localization.coreFailureResultSecurityKeyNotFound;
                    RegistrationErrorType = RegistrationErrorType.General;
                    ShouldSendToast = true;
                }
                else if (ErrorMessage.Contains("timed out"))
                {
                    // Any remaining text containing "timed out", e.g. "Operation timed out", shows
                    // the biometrics timeout message; the more specific timeout branches above win
                    // because they are tested first.
                    LocalizedMessage = Localization.coreFailureResultBiometricsTimedOut;
                    RegistrationErrorType = RegistrationErrorType.General;
                    ShouldSendToast = true;
                }
                else
                {
                    // Keeps the raw text visible: the generic failure label, then ":\n", then
                    // ErrorMessage, e.g. label + ":\nboom". The toast flag is not touched here, so
                    // the Init default stands.
                    LocalizedMessage = Localization.registrationAndSigningGenericFailure + ":\n" + ErrorMessage;
                    RegistrationErrorType = RegistrationErrorType.General;
                }
            }
        }
    }
}
