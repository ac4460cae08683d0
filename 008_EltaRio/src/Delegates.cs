/*
 * Declares callback signatures only, with no bodies, so each one fixes just the parameter and
 * return types a handler must match. Several return FSharpResult values, where Ok carries the
 * success payload and Error carries a string, so callers branch on the outcome rather than
 * catching exceptions.
 */
using System;
using System.Collections.Generic;
using TelleNex;
using QuavaLin;
using System.Windows;
using Newtonsoft.Json;
using M = Microsoft.FSharp.Core;
using Microsoft.FSharp.Core;

namespace EltaRio;

/// <summary>
/// We define delegates here. These delegates are used to define callback handlers our our client ant other F# code might want to invoke.
/// </summary>

public delegate void UpdateAvailableDelegate(
  Version currentVersion,
  ManifestRelease bestCandidate,
  bool canAutoUpdate,
  bool hasHotFix);

/// <summary>
/// Progress is reported only as message text, not as a numeric fraction.
/// </summary>
public delegate void UpdateProgressDelegate(
  string progressMessage);

public delegate void ExternalToastDelegate(Notifications.Toast t);
public delegate string DLSetRecoveryKeysDelegate(string userUID, string[] recoveryNames, string errorTitle);
public delegate string DLUnenrollDelegate(string sso, string userUID, string method, string errorTitle);

// DL Delegates
// (sso, password, userUID, method, errorTitle) => 
public delegate string DLEnrollDelegate(string sso, string password, string userUID, string method, string errorTitle);

/// <summary>
/// Has the same parameter list and order as DLEnrollDelegate, but C# treats the two delegate types
/// as distinct, so one cannot be assigned to the other without wrapping.
/// </summary>
public delegate string ModernWDLEnrollDelegate(
  string sso,
  string password,
  string userUID,
  string method,
  string errorTitle);

public delegate M.FSharpResult<Basic.RetirementResponse, string> UpdateAllCredentialInfoDelegate();
public delegate ICredential[] UpdateCredentialsDelegate();

public delegate M.FSharpResult<string, string> SelectCredentialDelegate(CredentialV0[] credentials);

public delegate bool IsCredentialEnrolledDelegate(string uid);

public delegate void ExportCredentialDelegate(string uid);
/// <summary>
/// The result nests an option: Ok(None) and Ok(Some s) are both successes that differ only in
/// whether a string comes back, while Error holds a string.
/// </summary>
public delegate M.FSharpResult<M.FSharpOption<string>, string> ExportCredentialV3Delegate(string uid, string message);
public delegate void FlushBreadcrumbsToAuth();

/// <summary>
/// On success, Ok carries a pair of the imported CredentialV1 and an optional string.
/// </summary>
public delegate M.FSharpResult<Tuple<CredentialV1, M.FSharpOption<string>>, string> ImportV3Delegate();
/// <summary>
/// This and the next three cancel signatures take no arguments and return nothing, so a handler
/// gets no context and reports no outcome.
/// </summary>
public delegate void CancelDesktopLoginDelegate();
public delegate void CancelExportDelegate();
public delegate void CancelExportV3Delegate();
public delegate void CancelImportV3Delegate();

public delegate void CredentialStateChangedDelegate();
public delegate void GenerateLogsDelegate();
public delegate void GenerateLogsWithInfoDelegate(Dictionary<string, object> info);
public delegate void LogExceptionDelegate(Exception exception);

public delegate void SecureFleetInitDelegate();
public delegate void ContinuousAuthDelegate();
public delegate void HandleRetirement(Basic.RetirementResponse retirementResponse);

/// <summary>
/// Returns a four-item Tuple whose values are read by position (Item1 to Item4), not by name.
/// </summary>
public delegate Tuple<BindCredentialType, CredentialV0, string, string> BindCredentialDelegate(string sso);

// complicated ones >_>'
public delegate bool AuthenticationPromptDelegate(
  string credential,
  string sso,
  Basic.PromptDetails[] promptDetails
);
/// <summary>
/// delegate definition for handling auth URL.
/// </summary>
public delegate void HandleURLDelegate(
  Basic.WebServerRequest request,
  Basic.FlowType flowType,
  Basic.TrustedSource trustedSource
);

public delegate bool AutoProxySupportDelegate();

/// <summary>
/// Same shape as SelectCredentialDelegate, but over CredentialV1 arrays instead of CredentialV0.
/// </summary>
public delegate M.FSharpResult<string, string> SelectCredentialV1Delegate(CredentialV1[] credentials);

public delegate Window MainWindowDelegate();
/// <summary>
/// Yields the native window handle as an IntPtr, whereas MainWindowDelegate yields the WPF Window
/// object.
/// </summary>
public delegate IntPtr MainWindowHandleDelegate();
public delegate Dictionary<string, GPGKey[]> GetPgpKeysDelegate();
public delegate bool GetSentryVerboseFlagDelegate();

public delegate void SetCoreAppInstanceIdDelegate(string appInstanceId);

/* OPTIMIZELY */
public delegate Dictionary<OptimizelyFlag, bool> GetOptimizelyFlagsDelegate();
