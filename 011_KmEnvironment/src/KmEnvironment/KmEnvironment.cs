/*
 * Routes the program's shared configuration and environment values to static state, and defines a
 * record that bundles 26 operations as function and Effect values. Environment is a static class
 * whose CoreConfig and Current properties store nothing themselves: each read and write goes
 * straight to AuthPerformance.AppState, so both routes always see the same value. KMCEnvironment
 * is an F# record. It is filled through one constructor, and callers outside the assembly read it
 * only through getter-only properties. Each member is either a ready Effect value or a curried
 * FSharpFunc that produces one once all its arguments are supplied. PollConnection returns a
 * deferred F# async that yields a Result of bool or an error string.
 */
using System;
using System.Collections.Generic;
namespace KmEnvironment {
public static partial class Environment
{
/// <summary>
/// Optional core configuration shared through AuthPerformance.AppState. With FSharpOption, None is
/// represented as null, so a reader must test with IsSome or the option helpers rather than
/// dereference the value directly.
/// </summary>
public static Microsoft.FSharp.Core.FSharpOption<EltaRio.Basic.CoreConfig> CoreConfig
{
  // No caching here: every read fetches the current AppState value, so a later write elsewhere is
  // seen on the next read.
  get { return global::AuthPerformance.AppState.OptionalConfig; }
  // Writing through this setter replaces the AppState value for every other reader as well,
  // including code that reads AppState directly.
  set { global::AuthPerformance.AppState.OptionalConfig = value; }
}

[Serializable]
[Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
public sealed partial class KMCEnvironment
{
  /// <summary>
  /// Backing storage for the record's members. These fields are internal and not readonly, so code
  /// in the same assembly can swap an operation after construction. Code outside the assembly sees
  /// only the getters and cannot change a built instance.
  /// </summary>
  internal Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Tuple<EltaRio.BindCredentialType, Microsoft.FSharp.Core.FSharpOption<QuavaLin.CredentialV0>, Microsoft.FSharp.Core.FSharpOption<string>>, Tuple<Microsoft.FSharp.Core.FSharpOption<string>, string>>>> bindCredentialBacking;
  internal Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.Unit>> exportCredentialBacking;
  internal DaldaBex.Effect.Effect<Nothing> cancelExportBacking;
  internal DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.ICredential[]>> updateCredentialsBacking;
  internal DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<EltaRio.Basic.RetirementResponse, string>> updateAllCredentialInfoBacking;
  internal DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpOption<Dictionary<string, global::QuavaLin.GPGKey[]>>> getPgpKeysBacking;
  internal Microsoft.FSharp.Core.FSharpFunc<EltaRio.Basic.WebServerRequest, Microsoft.FSharp.Core.FSharpFunc<EltaRio.Basic.FlowType, Microsoft.FSharp.Core.FSharpFunc<EltaRio.Basic.TrustedSource, DaldaBex.Effect.Effect<Nothing>>>> handleUrlBacking;
  internal Microsoft.FSharp.Core.FSharpFunc<EltaRio.Basic.RetirementResponse, DaldaBex.Effect.Effect<Nothing>> handleRetirementBacking;
  internal DaldaBex.Effect.Effect<Nothing> continuousAuthBacking;
  internal DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> secureFleetInitBacking;
  internal DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<CoreClient.HostMsg.SecureFleetCredential[], string>> secureFleetAllCredentialsBacking;
  internal Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>> secureFleetDeleteCredentialBacking;
  internal Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string[], DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>>>> publishRecoveryKeysBacking;
  internal Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<CoreClient.CoreMsg.AuthLibConfiguration, Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<string, string>>>>> migrateDatabaseBacking;
  internal Microsoft.FSharp.Core.FSharpFunc<EltaRio.Notifications.Toast, DaldaBex.Effect.Effect<Nothing>> externalToastBacking;
  internal DaldaBex.Effect.Effect<Nothing> mockPasswordChangedBacking;
  internal Microsoft.FSharp.Core.FSharpFunc<Tuple<string, DalriLio.ForceUpdateErrorType>, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>> startUpdateBacking;
  internal DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> cancelUpdateBacking;
  internal Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> updateProgressBacking;
  internal Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> setCoreAppInstanceIdBacking;
  internal DaldaBex.Effect.Effect<Nothing> generateLogsBacking;
  internal Microsoft.FSharp.Core.FSharpFunc<Dictionary<string, object>, DaldaBex.Effect.Effect<Nothing>> generateLogsWithInfoBacking;
  internal DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Tuple<QuavaLin.CredentialV1, Microsoft.FSharp.Core.FSharpOption<string>>, string>> importV3Backing;
  internal DaldaBex.Effect.Effect<Nothing> cancelImportV3Backing;
  internal Microsoft.FSharp.Core.FSharpFunc<Tuple<string, string>, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.FSharpOption<string>, string>>> exportCredentialV3Backing;
  internal DaldaBex.Effect.Effect<Nothing> cancelExportV3Backing;

  /// <summary>
  /// The index in CompilationMapping fixes each member's position in the F# record, from 0 to 25,
  /// and F# reflection orders record fields by it. Adding a member needs four matching pieces: a
  /// backing field, a property with the next index, a constructor parameter in the same position,
  /// and its assignment. bindCredential takes a string and yields an Effect of a Result. Ok carries
  /// a three-part tuple of bind type, optional CredentialV0 and optional string. Error carries an
  /// optional string paired with a string.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
  public Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Tuple<EltaRio.BindCredentialType, Microsoft.FSharp.Core.FSharpOption<QuavaLin.CredentialV0>, Microsoft.FSharp.Core.FSharpOption<string>>, Tuple<Microsoft.FSharp.Core.FSharpOption<string>, string>>>> bindCredential => bindCredentialBacking;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
  public Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.Unit>> exportCredential => exportCredentialBacking;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
  public DaldaBex.Effect.Effect<Nothing> cancelExport => cancelExportBacking;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
  public DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.ICredential[]>> updateCredentials => updateCredentialsBacking;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
  public DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<EltaRio.Basic.RetirementResponse, string>> updateAllCredentialInfo => updateAllCredentialInfoBacking;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 5)]
  public DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpOption<Dictionary<string, global::QuavaLin.GPGKey[]>>> getPgpKeys => getPgpKeysBacking;

  /// <summary>
  /// Curried over three arguments, so it is applied one step at a time, as
  /// handleURL.Invoke(request).Invoke(flowType).Invoke(source). Only the last call returns the
  /// Effect, and stopping after one or two calls leaves a partially applied function.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6)]
  public Microsoft.FSharp.Core.FSharpFunc<EltaRio.Basic.WebServerRequest, Microsoft.FSharp.Core.FSharpFunc<EltaRio.Basic.FlowType, Microsoft.FSharp.Core.FSharpFunc<EltaRio.Basic.TrustedSource, DaldaBex.Effect.Effect<Nothing>>>> handleURL => handleUrlBacking;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 7)]
  public Microsoft.FSharp.Core.FSharpFunc<EltaRio.Basic.RetirementResponse, DaldaBex.Effect.Effect<Nothing>> handleRetirement => handleRetirementBacking;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 8)]
  public DaldaBex.Effect.Effect<Nothing> continuousAuth => continuousAuthBacking;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 9)]
  public DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> secureFleetInit => secureFleetInitBacking;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 10)]
  public DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<CoreClient.HostMsg.SecureFleetCredential[], string>> secureFleetAllCredentials => secureFleetAllCredentialsBacking;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 11)]
  public Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>> secureFleetDeleteCredential => secureFleetDeleteCredentialBacking;

  /// <summary>
  /// Also curried: two strings and then a string array, applied in that order. For example,
  /// publishRecoveryKeys.Invoke(a).Invoke(b).Invoke(keys) gives an Effect whose Result is Ok with
  /// unit or Error with a message string.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 12)]
  public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string[], DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>>>> publishRecoveryKeys => publishRecoveryKeysBacking;

  /// <summary>
  /// Applied as a string, then an AuthLibConfiguration, then a string. Unlike most members here, Ok
  /// carries a string value rather than unit, so callers must read the Ok payload as well as check
  /// for Error.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 13)]
  public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<CoreClient.CoreMsg.AuthLibConfiguration, Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<string, string>>>>> migrateDatabase => migrateDatabaseBacking;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 14)]
  public Microsoft.FSharp.Core.FSharpFunc<EltaRio.Notifications.Toast, DaldaBex.Effect.Effect<Nothing>> externalToast => externalToastBacking;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 15)]
  public DaldaBex.Effect.Effect<Nothing> mockPasswordChanged => mockPasswordChangedBacking;

  /// <summary>
  /// Not curried: it takes a single Tuple of a string and a DalriLio.ForceUpdateErrorType, so both
  /// parts must be packed into one Tuple before the call.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 16)]
  public Microsoft.FSharp.Core.FSharpFunc<Tuple<string, DalriLio.ForceUpdateErrorType>, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>> startUpdate => startUpdateBacking;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 17)]
  public DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> cancelUpdate => cancelUpdateBacking;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 18)]
  public Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> updateProgress => updateProgressBacking;
  
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 19)]
  public Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> setCoreAppInstanceId => setCoreAppInstanceIdBacking;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 20)]
  public DaldaBex.Effect.Effect<Nothing> generateLogs => generateLogsBacking;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 21)]
  public Microsoft.FSharp.Core.FSharpFunc<Dictionary<string, object>, DaldaBex.Effect.Effect<Nothing>> generateLogsWithInfo => generateLogsWithInfoBacking;
  
  /// <summary>
  /// Already an Effect rather than a function, so the same value is reused on every access. Ok
  /// pairs a CredentialV1 with an optional string, and Error carries a message.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 22)]
  public DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Tuple<QuavaLin.CredentialV1, Microsoft.FSharp.Core.FSharpOption<string>>, string>> importV3 => importV3Backing;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 23)]
  public DaldaBex.Effect.Effect<Nothing> cancelImportV3 => cancelImportV3Backing;
  
  /// <summary>
  /// Takes one Tuple of two strings. Ok may still hold None, so an Ok result alone does not mean a
  /// string came back.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 24)]
  public Microsoft.FSharp.Core.FSharpFunc<Tuple<string, string>, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.FSharpOption<string>, string>>> exportCredentialV3 => exportCredentialV3Backing;

  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 25)]
  public DaldaBex.Effect.Effect<Nothing> cancelExportV3 => cancelExportV3Backing;

  /// <summary>
  /// Tells the .NET trimmer to keep all public and non-public fields and properties of
  /// KMCEnvironment whenever this constructor is kept. Reflection-based readers, such as the %A
  /// formatting in ToString, depend on those members existing at run time.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(KMCEnvironment))]
  public KMCEnvironment(Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Tuple<EltaRio.BindCredentialType, Microsoft.FSharp.Core.FSharpOption<QuavaLin.CredentialV0>, Microsoft.FSharp.Core.FSharpOption<string>>, Tuple<Microsoft.FSharp.Core.FSharpOption<string>, string>>>> bindCredential, Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.Unit>> exportCredential, DaldaBex.Effect.Effect<Nothing> cancelExport, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.ICredential[]>> updateCredentials, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<EltaRio.Basic.RetirementResponse, string>> updateAllCredentialInfo, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpOption<Dictionary<string, global::QuavaLin.GPGKey[]>>> getPgpKeys, Microsoft.FSharp.Core.FSharpFunc<EltaRio.Basic.WebServerRequest, Microsoft.FSharp.Core.FSharpFunc<EltaRio.Basic.FlowType, Microsoft.FSharp.Core.FSharpFunc<EltaRio.Basic.TrustedSource, DaldaBex.Effect.Effect<Nothing>>>> handleURL, Microsoft.FSharp.Core.FSharpFunc<EltaRio.Basic.RetirementResponse, DaldaBex.Effect.Effect<Nothing>> handleRetirement, DaldaBex.Effect.Effect<Nothing> continuousAuth,  DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> secureFleetInit, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<CoreClient.HostMsg.SecureFleetCredential[], string>> secureFleetAllCredentials, Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>> secureFleetDeleteCredential, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string[], DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>>>> publishRecoveryKeys, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<CoreClient.CoreMsg.AuthLibConfiguration, Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<string, string>>>>> migrateDatabase, Microsoft.FSharp.Core.FSharpFunc<EltaRio.Notifications.Toast, DaldaBex.Effect.Effect<Nothing>> externalToast, DaldaBex.Effect.Effect<Nothing> mockPasswordChanged, Microsoft.FSharp.Core.FSharpFunc<Tuple<string, DalriLio.ForceUpdateErrorType>, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>> startUpdate, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>> cancelUpdate, Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> updateProgress, Microsoft.FSharp.Core.FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> setCoreAppInstanceId, DaldaBex.Effect.Effect<Nothing> generateLogs, Microsoft.FSharp.Core.FSharpFunc<Dictionary<string, object>, DaldaBex.Effect.Effect<Nothing>> generateLogsWithInfo, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Tuple<QuavaLin.CredentialV1, Microsoft.FSharp.Core.FSharpOption<string>>, string>> importV3, DaldaBex.Effect.Effect<Nothing> cancelImportV3, Microsoft.FSharp.Core.FSharpFunc<Tuple<string, string>, DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.FSharpOption<string>, string>>> exportCredentialV3, DaldaBex.Effect.Effect<Nothing> cancelExportV3) {
    // Each argument is stored exactly as passed, with no null check, so a null surfaces only when
    // that member is later invoked. The handleURL parameter lands in handleUrlBacking despite the
    // different capitalisation.
    this.bindCredentialBacking = bindCredential;
    this.exportCredentialBacking = exportCredential;
    this.cancelExportBacking = cancelExport;
    this.updateCredentialsBacking = updateCredentials;
    this.updateAllCredentialInfoBacking = updateAllCredentialInfo;
    this.getPgpKeysBacking = getPgpKeys;
    this.handleUrlBacking = handleURL;
    this.handleRetirementBacking = handleRetirement;
    this.continuousAuthBacking = continuousAuth;
    this.secureFleetInitBacking = secureFleetInit;
    this.secureFleetAllCredentialsBacking = secureFleetAllCredentials;
    this.secureFleetDeleteCredentialBacking = secureFleetDeleteCredential;
    this.publishRecoveryKeysBacking = publishRecoveryKeys;
    this.migrateDatabaseBacking = migrateDatabase;
    this.externalToastBacking = externalToast;
    this.mockPasswordChangedBacking = mockPasswordChanged;
    this.startUpdateBacking = startUpdate;
    this.cancelUpdateBacking = cancelUpdate;
    this.updateProgressBacking = updateProgress;
    this.setCoreAppInstanceIdBacking = setCoreAppInstanceId;
    this.generateLogsBacking = generateLogs;
    this.generateLogsWithInfoBacking = generateLogsWithInfo;
    this.importV3Backing = importV3;
    this.cancelImportV3Backing = cancelImportV3;
    this.exportCredentialV3Backing = exportCredentialV3;
    this.cancelExportV3Backing = cancelExportV3;}

  /// <summary>
  /// Formats the whole record with F# structured printing. The format string's type arguments make
  /// the printer a function from KMCEnvironment to string, which is then invoked on this instance.
  /// The output lists each member, but because the members are functions and Effect values, their
  /// text depends on how those types print.
  /// </summary>
  public override string ToString() { return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<KmEnvironment.Environment.KMCEnvironment, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<KmEnvironment.Environment.KMCEnvironment, string>, Microsoft.FSharp.Core.Unit, string, string, KmEnvironment.Environment.KMCEnvironment>("%+A")).Invoke(this); }
}

/// <summary>
/// Builds the async but does not run it. The work starts only when the returned FSharpAsync is
/// started or awaited, and a fresh run occurs each time it is started.
/// </summary>
internal static Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.FSharpResult<bool, string>> PollConnection(bool isConnected, int interval, Microsoft.FSharp.Core.Unit unitVar0)
{
  // Delay defers constructing the inner computation until the async runs, so isConnected and
  // interval are captured now and handed to ConnectionPollDelay at run time.
  return Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Microsoft.FSharp.Core.FSharpResult<bool, string>>(new global::KmEnvironment.Environment.ConnectionPollDelay(isConnected, interval));
}

/// <summary>
/// The active AppEnvironment, stored in AuthPerformance.AppState rather than in this class, so
/// assignments here and in AppState replace the same single value.
/// </summary>
public static AppEnvironment Current
{
  // Reads through to AppState on every access, so a value cached by a caller can go stale after
  // another write.
  get { return global::AuthPerformance.AppState.ActiveEnvironment; }
  set { global::AuthPerformance.AppState.ActiveEnvironment = value; }
}
}
}
