/*
 * Holds one process-wide, publicly settable delegate for each callback that this library calls out
 * through, with every property starting as a fallback so it can be invoked before anything is
 * assigned. Void fallbacks do nothing, and the rest return an error result, an empty collection,
 * false, zero or null. Because the properties are static, assigning one replaces that behavior for
 * every caller in the process until it is set again.
 */
using System;
using System.Collections.Generic;
using EltaRio;
using QuavaLin;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static EltaRio.Notifications;

namespace EltaRio
{
    public static class ApplicationDelegates
    {
        public static HandleURLDelegate handleURL { get; set; } = delegate { };

        public static LogExceptionDelegate logException { get; set; } =
            delegate { };

        /// <summary>
        /// The fallback returns an Unknown binding type with a null credential and null strings, so
        /// callers must handle a null credential in that case.
        /// </summary>
        public static BindCredentialDelegate bindCredential { get; set; } =
            delegate { return new Tuple<BindCredentialType, CredentialV0, string, string>(BindCredentialType.Unknown, null, null, null); };

        public static ExportCredentialDelegate exportCredential { get; set; } =
            delegate { };

        public static CancelExportDelegate cancelExport { get; set; } =
            delegate { };

        public static CancelDesktopLoginDelegate cancelDesktopLogin { get; set; } =
            delegate { };

        /// <summary>
        /// Returns the shared empty array, so callers get a non-null result with no credentials.
        /// </summary>
        public static UpdateCredentialsDelegate updateCredentials { get; set; } =
            delegate { return Array.Empty<ICredential>(); };

        /// <summary>
        /// Reports failure as an Error result carrying "invalid operation" rather than throwing,
        /// which lets callers branch on the result.
        /// </summary>
        public static UpdateAllCredentialInfoDelegate updateAllCredentialInfo { get; set; } =
           delegate { return FSharpResult<Basic.RetirementResponse, string>.NewError("invalid operation"); };

        public static CredentialStateChangedDelegate credentialStateChanged { get; set; } =
            delegate { };

        public static HandleRetirement handleRetirement { get; set; } =
            delegate { };

        public static DLEnrollDelegate dlEnroll { get; set; } =
            delegate { return "invalid operation"; };

        public static DLUnenrollDelegate dlUnenroll { get; set; } =
            delegate { return "invalid operation"; };

        public static ModernWDLEnrollDelegate modernWdlEnroll { get; set; } =
            delegate { return "invalid operation"; };

        /// <summary>
        /// Until assigned, the window handle is IntPtr.Zero and the window delegate below returns
        /// null.
        /// </summary>
        public static MainWindowHandleDelegate mainWindowHandle { get; set; } =
            delegate { return IntPtr.Zero; };

        public static MainWindowDelegate mainWindow {  get; set; } =
            delegate { return null; };

        public static AuthenticationPromptDelegate authenticationPrompt { get; set; } =
            delegate { return false; };

        public static ContinuousAuthDelegate continuousAuth { get; set; } =
            delegate { };

        /// <summary>
        /// The fallback reports a "timed out" error at once without waiting, and the V1 variant
        /// below does the same.
        /// </summary>
        public static SelectCredentialDelegate selectCredential { get; set; } =
            delegate { return FSharpResult<string, string>.NewError("timed out"); };

        public static SelectCredentialV1Delegate selectCredentialV1 { get; set; } =
                delegate { return FSharpResult<string, string>.NewError("timed out"); };

        /// <summary>
        /// Each call builds a new empty dictionary, so one caller's changes to it are not seen by
        /// any other caller.
        /// </summary>
        public static GetPgpKeysDelegate getPgpKeys { get; set; } =
            delegate { return new Dictionary<string, GPGKey[]>(); };

        public static GetOptimizelyFlagsDelegate getOptimizelyFlags { get; set; } =
            delegate { return new Dictionary<OptimizelyFlag, bool>(); };

        public static GetSentryVerboseFlagDelegate getSentryVerboseFlag { get; set; } =
            delegate { return false; };

        public static FlushBreadcrumbsToAuth flushBreadcrumbsToAuth {get; set;} =
            delegate { };

        /// <summary>
        /// Returns null, not an error string like the enroll delegates above, so callers must test
        /// for null.
        /// </summary>
        public static DLSetRecoveryKeysDelegate dlSetRecoveryKeys { get; set; } =
            delegate { return null; };

        public static ExternalToastDelegate externalToast { get; set; } =
            delegate { };

        public static IsCredentialEnrolledDelegate isCredentialEnrolled { get; set; } =
            delegate { return false; };

        public static SecureFleetInitDelegate secureFleetInit { get; set; } =
            delegate { };

        public static UpdateProgressDelegate updateProgress { get; set; } =
            delegate { };

        public static UpdateAvailableDelegate updateAvailable { get; set; } =
            delegate { };

        /// <summary>
        /// The lambda ignores the id it receives, which leaves the same no-op behavior as the
        /// anonymous delegates.
        /// </summary>
        public static SetCoreAppInstanceIdDelegate setCoreAppInstanceId { get; set; } =
            id => { };

        public static GenerateLogsDelegate generateLogs { get; set; } =
            delegate { };

        public static GenerateLogsWithInfoDelegate generateLogsWithInfo { get; set; } =
            delegate { };

        public static AutoProxySupportDelegate getAutoProxySupport { get; set; } =
            delegate { return false; };
        
        /// <summary>
        /// Its error text starts with a capital letter, so code that compares these messages must
        /// match that exactly.
        /// </summary>
        public static ImportV3Delegate importV3 {get; set;} =
            delegate { return FSharpResult<Tuple<CredentialV1, FSharpOption<string>>, string>.NewError("Invalid operation"); };

        public static CancelImportV3Delegate cancelImportV3 {get; set;} =
            delegate { };

        /// <summary>
        /// Until assigned, V3 export reports an Error result, and cancelling it further down does
        /// nothing.
        /// </summary>
        public static ExportCredentialV3Delegate exportCredentialV3 {get; set;} =
            delegate { return FSharpResult<FSharpOption<string>, string>.NewError("invalid operation"); };
           
        public static CancelExportV3Delegate cancelExportV3 {get; set;} =
            delegate { };
    }
}
