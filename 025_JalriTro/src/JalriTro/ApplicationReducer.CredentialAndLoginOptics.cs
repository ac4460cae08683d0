/*
 * Function objects for an immutable application state and a single ApplicationAction union, usable
 * wherever F# code expects an FSharpFunc. Each area (service connection, credentials, import,
 * export, recovery keys, Azure refresh, desktop login 2, user verification) gets some of three
 * pieces. A ToAction function wraps that area's action in its ApplicationAction case. A Splitter
 * function does the reverse: Right with the inner payload when the case matches, otherwise Left
 * with the original action. Getter/Setter pairs read one ApplicationState field and build a copy
 * with only that field replaced. Every class is stateless and exposes one shared static instance,
 * so callers can reuse it freely.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;

using static Prelude;

namespace JalriTro
{
public static partial class ApplicationReducer
{
  /// <summary>
  /// Wraps a ServiceConnectionAction as an ApplicationAction. Paired with
  /// ServiceConnectionSplitter, which takes the same case back apart.
  /// </summary>
  [Serializable]
  internal sealed class ServiceConnectionToAction :
    FSharpFunc<ServiceConnectionAction, ApplicationAction>
  {
    [DebuggerNonUserCode()]
    internal ServiceConnectionToAction() {
    }
    /// <summary>
    /// Builds a new ServiceConnection case around Item and adds nothing else, so splitting the
    /// result returns Right(Item) again.
    /// </summary>
    public override ApplicationAction Invoke(ServiceConnectionAction Item) {
      return ApplicationAction.NewServiceConnection(Item);
    }
    /// <summary>
    /// There are no fields, so one instance can be shared by all callers and threads instead of
    /// allocating a new closure each time.
    /// </summary>
    internal static readonly ServiceConnectionToAction ServiceConnectionToActionInstance = new ServiceConnectionToAction();
  }
  /// <summary>
  /// Sorts any ApplicationAction by whether it is the ServiceConnection case, so service-connection
  /// handling only sees its own payloads.
  /// </summary>
  [Serializable]
  internal sealed class ServiceConnectionSplitter :
    FSharpFunc<ApplicationAction,
               Either<ApplicationAction, ServiceConnectionAction>>
  {
    [DebuggerNonUserCode()]
    internal ServiceConnectionSplitter() {
    }
    public override Either<ApplicationAction, ServiceConnectionAction> Invoke(
      ApplicationAction action) {
      // The Tag comparison comes first so the downcast below can only run on a ServiceConnection
      // instance and cannot throw InvalidCastException.
      if (action.Tag == ApplicationAction.Tags.ServiceConnection) {
        ApplicationAction.ServiceConnection serviceConnection =
          (ApplicationAction.ServiceConnection)action;
        // Only the inner item is returned, not the wrapper. For example, ServiceConnection(x)
        // gives Right(x), while a Credentials action comes back unchanged as Left so another
        // splitter can still handle it.
        return Either<ApplicationAction, ServiceConnectionAction>.NewRight(
                 serviceConnection.item);
      }
      else
        return Either<ApplicationAction, ServiceConnectionAction>.NewLeft(action);
    }
    internal static readonly ServiceConnectionSplitter ServiceConnectionSplitterInstance = new ServiceConnectionSplitter();
  }
  /// <summary>
  /// Returns its argument unchanged. It fits any slot that needs an FSharpFunc&lt;T, T&gt;, and
  /// there is one shared instance per closed type T.
  /// </summary>
  [Serializable]
  internal sealed class IdentityFunction2<T> : FSharpFunc<T, T> {
    [DebuggerNonUserCode()]
    internal IdentityFunction2() {
    }
    public override T Invoke(T value) { return value; }
    internal static readonly IdentityFunction2<T> IdentityFunctionInstance = new IdentityFunction2<T>();
  }
  /// <summary>
  /// A two-argument function that ignores its first argument and returns the second. Through
  /// OptimizedClosures it can be called with both arguments at once, with no partial application in
  /// between.
  /// </summary>
  [Serializable]
  internal sealed class SecondArgumentSelector<TFirst, TSecond> : OptimizedClosures.FSharpFunc<TFirst, TSecond, TSecond> {
    [DebuggerNonUserCode()]
    internal SecondArgumentSelector() {
    }
    /// <summary>
    /// The first argument is never read, so its value (including null) does not affect the result.
    /// </summary>
    public override TSecond Invoke(TFirst first, TSecond second) { return second; }
    internal static readonly SecondArgumentSelector<TFirst, TSecond> SecondArgumentSelectorInstance = new SecondArgumentSelector<TFirst, TSecond>();
  }
  /// <summary>
  /// Lifts a CredentialsAction into the Credentials case of ApplicationAction. It is the inverse of
  /// CredentialsSplitter's Right branch.
  /// </summary>
  [Serializable]
  internal sealed class
    CredentialsToAction : FSharpFunc<CredentialsAction, ApplicationAction> {
    [DebuggerNonUserCode()]
    internal CredentialsToAction() {
    }
    public override ApplicationAction Invoke(CredentialsAction Item) {
      return ApplicationAction.NewCredentials(Item);
    }
    internal static readonly CredentialsToAction CredentialsToActionInstance = new CredentialsToAction();
  }
  /// <summary>
  /// Right holds the CredentialsAction when the action is the Credentials case; any other case
  /// passes through untouched as Left.
  /// </summary>
  [Serializable]
  internal sealed class CredentialsSplitter :
    FSharpFunc<ApplicationAction, Either<ApplicationAction, CredentialsAction>> {
    [DebuggerNonUserCode()]
    internal CredentialsSplitter() {
    }
    public override Either<ApplicationAction, CredentialsAction> Invoke(
      ApplicationAction action) {
      // Checking the tag keeps the cast on the next line from failing. A new Credentials subclass
      // would still need its own tag to be routed here.
      if (action.Tag == ApplicationAction.Tags.Credentials) {
        ApplicationAction.Credentials credentials = (ApplicationAction.Credentials)action;
        return Either<ApplicationAction, CredentialsAction>.NewRight(credentials.item);
      }
      else
        return Either<ApplicationAction, CredentialsAction>.NewLeft(action);
    }
    internal static readonly CredentialsSplitter CredentialsSplitterInstance = new CredentialsSplitter();
  }
  /// <summary>
  /// Reads alj, which is optional: when alj is None, F# represents it as null at runtime, so
  /// callers must test the option and not read .Value directly.
  /// </summary>
  [Serializable]
  internal sealed class
    CredentialsStateGetter : FSharpFunc<ApplicationState, FSharpOption<CredentialsState>> {
    [DebuggerNonUserCode()]
    internal CredentialsStateGetter() {
    }
    public override FSharpOption<CredentialsState> Invoke(
      ApplicationState state) {
      return state.alj;
    }
    internal static readonly CredentialsStateGetter CredentialsStateGetterInstance = new CredentialsStateGetter();
  }
  /// <summary>
  /// The write half for alj. Passing None (null) as value clears that slot in the new state.
  /// </summary>
  [Serializable]
  internal sealed class CredentialsStateSetter :
    OptimizedClosures.FSharpFunc<ApplicationState, FSharpOption<CredentialsState>,
                                 ApplicationState> {
    [DebuggerNonUserCode()]
    internal CredentialsStateSetter() {
    }
    public override ApplicationState Invoke(ApplicationState state,
                                            FSharpOption<CredentialsState> value) {
      // Produces a new ApplicationState and leaves the input untouched. value is the sixth of the
      // twenty-one constructor arguments, the slot where alj is otherwise passed, and every other
      // field is copied. This positional order must match the constructor exactly; adding or
      // reordering a field means updating every setter in this file.
      return new ApplicationState(state.ale, state.alf, state.alg, state.alh, state.ali, value, state.alk,
                                  state.all, state.alm, state.aln, state.alo, state.alp, state.alq,
                                  state.alr, state.als, state.alt, state.alu, state.alv, state.alw,
                                  state.alx, state.aly);
    }
    internal static readonly CredentialsStateSetter CredentialsStateSetterInstance = new CredentialsStateSetter();
  }
  /// <summary>
  /// Wraps an ImportCredentialsAction in the ImportCredentials case, matching what
  /// ImportCredentialsSplitter recognises.
  /// </summary>
  [Serializable]
  internal sealed class
    ImportCredentialsToAction : FSharpFunc<ImportCredentialsAction, ApplicationAction> {
    [DebuggerNonUserCode()]
    internal ImportCredentialsToAction() {
    }
    public override ApplicationAction Invoke(ImportCredentialsAction Item) {
      return ApplicationAction.NewImportCredentials(Item);
    }
    internal static readonly ImportCredentialsToAction ImportCredentialsToActionInstance = new ImportCredentialsToAction();
  }
  /// <summary>
  /// Separates ImportCredentials actions from all others, giving the inner payload as Right and any
  /// non-matching action as Left.
  /// </summary>
  [Serializable]
  internal sealed class ImportCredentialsSplitter :
    FSharpFunc<ApplicationAction,
               Either<ApplicationAction, ImportCredentialsAction>> {
    [DebuggerNonUserCode()]
    internal ImportCredentialsSplitter() {
    }
    public override Either<ApplicationAction, ImportCredentialsAction> Invoke(
      ApplicationAction action) {
      // The tag check guards the downcast, so a mismatched case never reaches the cast.
      if (action.Tag == ApplicationAction.Tags.ImportCredentials) {
        ApplicationAction.ImportCredentials importCredentials =
          (ApplicationAction.ImportCredentials)action;
        return
          Either<ApplicationAction, ImportCredentialsAction>.NewRight(importCredentials.item);
      }
      else
        return
          Either<ApplicationAction, ImportCredentialsAction>.NewLeft(action);
    }
    internal static readonly ImportCredentialsSplitter ImportCredentialsSplitterInstance = new ImportCredentialsSplitter();
  }
  /// <summary>
  /// Reads alt directly. Unlike the credentials getter, the field type here is not wrapped in
  /// FSharpOption.
  /// </summary>
  [Serializable]
  internal sealed class
    ImportCredentialsStateGetter : FSharpFunc<ApplicationState,
                    ImportCredentialsState> {
    [DebuggerNonUserCode()]
    internal ImportCredentialsStateGetter() {
    }
    public override ImportCredentialsState Invoke(ApplicationState state) {
      return state.alt;
    }
    internal static readonly ImportCredentialsStateGetter ImportCredentialsStateGetterInstance = new ImportCredentialsStateGetter();
  }
  /// <summary>
  /// The write half for alt, built the same copy-with-one-change way as the other setters.
  /// </summary>
  [Serializable]
  internal sealed class ImportCredentialsStateSetter :
    OptimizedClosures.FSharpFunc<ApplicationState, ImportCredentialsState,
                                 ApplicationState> {
    [DebuggerNonUserCode()]
    internal ImportCredentialsStateSetter() {
    }
    public override ApplicationState Invoke(ApplicationState state,
                                            ImportCredentialsState value) {
      // value goes in the sixteenth position, where alt is otherwise passed. For example, the
      // state's als still fills slot fifteen and alu slot seventeen, so only the
      // import-credentials field differs from the input state.
      return new ApplicationState(state.ale, state.alf, state.alg, state.alh, state.ali, state.alj,
                                  state.alk, state.all, state.alm, state.aln, state.alo, state.alp,
                                  state.alq, state.alr, state.als, value, state.alu, state.alv, state.alw,
                                  state.alx, state.aly);
    }
    internal static readonly ImportCredentialsStateSetter ImportCredentialsStateSetterInstance = new ImportCredentialsStateSetter();
  }
  /// <summary>
  /// Wraps an ExportCredentialAction in the ExportCredential case of ApplicationAction.
  /// </summary>
  [Serializable]
  internal sealed class
    ExportCredentialToAction : FSharpFunc<ExportCredentialAction, ApplicationAction> {
    [DebuggerNonUserCode()]
    internal ExportCredentialToAction() {
    }
    public override ApplicationAction Invoke(ExportCredentialAction Item) {
      return ApplicationAction.NewExportCredential(Item);
    }
    internal static readonly ExportCredentialToAction ExportCredentialToActionInstance = new ExportCredentialToAction();
  }
  /// <summary>
  /// Pulls the ExportCredentialAction back out of an ExportCredential case, and leaves every other
  /// case as Left.
  /// </summary>
  [Serializable]
  internal sealed class ExportCredentialSplitter :
    FSharpFunc<ApplicationAction,
               Either<ApplicationAction, ExportCredentialAction>> {
    [DebuggerNonUserCode()]
    internal ExportCredentialSplitter() {
    }
    public override Either<ApplicationAction, ExportCredentialAction> Invoke(
      ApplicationAction action) {
      // The Tag test makes the following cast to ExportCredential always valid.
      if (action.Tag == ApplicationAction.Tags.ExportCredential) {
        ApplicationAction.ExportCredential exportCredential =
          (ApplicationAction.ExportCredential)action;
        return
          Either<ApplicationAction, ExportCredentialAction>.NewRight(exportCredential.item);
      }
      else
        return
          Either<ApplicationAction, ExportCredentialAction>.NewLeft(action);
    }
    internal static readonly ExportCredentialSplitter ExportCredentialSplitterInstance = new ExportCredentialSplitter();
  }
  /// <summary>
  /// Reads alu, the field that ExportCredentialStateSetter replaces.
  /// </summary>
  [Serializable]
  internal sealed class
    ExportCredentialStateGetter : FSharpFunc<ApplicationState, ExportCredentialState> {
    [DebuggerNonUserCode()]
    internal ExportCredentialStateGetter() {
    }
    public override ExportCredentialState Invoke(ApplicationState state) {
      return state.alu;
    }
    internal static readonly ExportCredentialStateGetter ExportCredentialStateGetterInstance = new ExportCredentialStateGetter();
  }
  /// <summary>
  /// Returns a copy of the state in which only the export-credential field has changed.
  /// </summary>
  [Serializable]
  internal sealed class ExportCredentialStateSetter :
    OptimizedClosures.FSharpFunc<ApplicationState, ExportCredentialState,
                                 ApplicationState> {
    [DebuggerNonUserCode()]
    internal ExportCredentialStateSetter() {
    }
    public override ApplicationState Invoke(ApplicationState state,
                                            ExportCredentialState value) {
      // value sits in the seventeenth slot, between the copied alt and alv, which is the position
      // that ExportCredentialStateGetter reads back as alu.
      return new ApplicationState(state.ale, state.alf, state.alg, state.alh, state.ali, state.alj,
                                  state.alk, state.all, state.alm, state.aln, state.alo, state.alp,
                                  state.alq, state.alr, state.als, state.alt, value, state.alv, state.alw,
                                  state.alx, state.aly);
    }
    internal static readonly ExportCredentialStateSetter ExportCredentialStateSetterInstance = new ExportCredentialStateSetter();
  }
  /// <summary>
  /// Reads alw. For this area the getter and setter come before the ToAction and Splitter pair, but
  /// they are used the same way.
  /// </summary>
  [Serializable]
  internal sealed class
    DLRecoveryKeysStateGetter : FSharpFunc<ApplicationState, DLRecoveryKeysState> {
    [DebuggerNonUserCode()]
    internal DLRecoveryKeysStateGetter() {
    }
    public override DLRecoveryKeysState Invoke(ApplicationState state) {
      return state.alw;
    }
    internal static readonly DLRecoveryKeysStateGetter DLRecoveryKeysStateGetterInstance = new DLRecoveryKeysStateGetter();
  }
  /// <summary>
  /// The write half for alw. Like every setter here, it never mutates the state it is given.
  /// </summary>
  [Serializable]
  internal sealed class DLRecoveryKeysStateSetter :
    OptimizedClosures.FSharpFunc<ApplicationState, DLRecoveryKeysState,
                                 ApplicationState> {
    [DebuggerNonUserCode()]
    internal DLRecoveryKeysStateSetter() {
    }
    public override ApplicationState Invoke(ApplicationState state,
                                            DLRecoveryKeysState value) {
      // value is passed nineteenth, after alv and before alx, so the field read by
      // DLRecoveryKeysStateGetter is the only one replaced.
      return new ApplicationState(state.ale, state.alf, state.alg, state.alh, state.ali, state.alj,
                                  state.alk, state.all, state.alm, state.aln, state.alo, state.alp,
                                  state.alq, state.alr, state.als, state.alt, state.alu, state.alv, value,
                                  state.alx, state.aly);
    }
    internal static readonly DLRecoveryKeysStateSetter DLRecoveryKeysStateSetterInstance = new DLRecoveryKeysStateSetter();
  }
  /// <summary>
  /// Wraps a DLRecoveryKeysAction in the DLRecoveryKeys case.
  /// </summary>
  [Serializable]
  internal sealed class
    DLRecoveryKeysToAction : FSharpFunc<DLRecoveryKeysAction, ApplicationAction> {
    [DebuggerNonUserCode()]
    internal DLRecoveryKeysToAction() {
    }
    public override ApplicationAction Invoke(DLRecoveryKeysAction Item) {
      return ApplicationAction.NewDLRecoveryKeys(Item);
    }
    internal static readonly DLRecoveryKeysToAction DLRecoveryKeysToActionInstance = new DLRecoveryKeysToAction();
  }
  /// <summary>
  /// Routes DLRecoveryKeys actions to Right with their payload and sends every other action out as
  /// Left.
  /// </summary>
  [Serializable]
  internal sealed class DLRecoveryKeysSplitter :
    FSharpFunc<ApplicationAction,
               Either<ApplicationAction, DLRecoveryKeysAction>> {
    [DebuggerNonUserCode()]
    internal DLRecoveryKeysSplitter() {
    }
    public override Either<ApplicationAction, DLRecoveryKeysAction> Invoke(
      ApplicationAction action) {
      // The cast on the next line is reached only after the tag has matched, so it cannot fail.
      if (action.Tag == ApplicationAction.Tags.DLRecoveryKeys) {
        ApplicationAction.DLRecoveryKeys recoveryKeys =
          (ApplicationAction.DLRecoveryKeys)action;
        return
          Either<ApplicationAction, DLRecoveryKeysAction>.NewRight(recoveryKeys.item);
      }
      else
        return
          Either<ApplicationAction, DLRecoveryKeysAction>.NewLeft(action);
    }
    internal static readonly DLRecoveryKeysSplitter DLRecoveryKeysSplitterInstance = new DLRecoveryKeysSplitter();
  }
  /// <summary>
  /// Returns the optional alx; a None result shows up as null at runtime.
  /// </summary>
  [Serializable]
  internal sealed class
    DLRefreshAzureStateGetter : FSharpFunc<ApplicationState,
                    FSharpOption<DLRefreshAzureState>> {
    [DebuggerNonUserCode()]
    internal DLRefreshAzureStateGetter() {
    }
    public override FSharpOption<DLRefreshAzureState> Invoke(
      ApplicationState state) {
      return state.alx;
    }
    internal static readonly DLRefreshAzureStateGetter DLRefreshAzureStateGetterInstance = new DLRefreshAzureStateGetter();
  }
  /// <summary>
  /// Replaces alx. Passing None produces a state whose alx is empty.
  /// </summary>
  [Serializable]
  internal sealed class DLRefreshAzureStateSetter :
    OptimizedClosures.FSharpFunc<ApplicationState,
                                 FSharpOption<DLRefreshAzureState>,
                                 ApplicationState> {
    [DebuggerNonUserCode()]
    internal DLRefreshAzureStateSetter() {
    }
    public override ApplicationState Invoke(ApplicationState state,
                                            FSharpOption<DLRefreshAzureState>
                                              value) {
      // value fills the twentieth slot, just before aly, which matches what
      // DLRefreshAzureStateGetter reads.
      return new ApplicationState(state.ale, state.alf, state.alg, state.alh, state.ali, state.alj,
                                  state.alk, state.all, state.alm, state.aln, state.alo, state.alp,
                                  state.alq, state.alr, state.als, state.alt, state.alu, state.alv,
                                  state.alw, value, state.aly);
    }
    internal static readonly DLRefreshAzureStateSetter DLRefreshAzureStateSetterInstance = new DLRefreshAzureStateSetter();
  }
  /// <summary>
  /// The case constructed here is RefreshAzureEnrollment, not a DLRefreshAzure-named case, so
  /// RefreshAzureSplitter must check that same tag.
  /// </summary>
  [Serializable]
  internal sealed class
    RefreshAzureToAction : FSharpFunc<DLRefreshAzureAction, ApplicationAction> {
    [DebuggerNonUserCode()]
    internal RefreshAzureToAction() {
    }
    public override ApplicationAction Invoke(DLRefreshAzureAction Item) {
      // Wraps Item as RefreshAzureEnrollment. Splitting it with RefreshAzureSplitter gives back
      // Right(Item).
      return ApplicationAction.NewRefreshAzureEnrollment(Item);
    }
    internal static readonly RefreshAzureToAction RefreshAzureToActionInstance = new RefreshAzureToAction();
  }
  /// <summary>
  /// Recognises the RefreshAzureEnrollment case and exposes its DLRefreshAzureAction as Right.
  /// </summary>
  [Serializable]
  internal sealed class RefreshAzureSplitter :
    FSharpFunc<ApplicationAction,
               Either<ApplicationAction, DLRefreshAzureAction>> {
    [DebuggerNonUserCode()]
    internal RefreshAzureSplitter() {
    }
    public override Either<ApplicationAction, DLRefreshAzureAction> Invoke(
      ApplicationAction action) {
      // The tag guard keeps the downcast to RefreshAzureEnrollment from ever throwing.
      if (action.Tag == ApplicationAction.Tags.RefreshAzureEnrollment) {
        ApplicationAction.RefreshAzureEnrollment refreshAzure =
          (ApplicationAction.RefreshAzureEnrollment)action;
        return
          Either<ApplicationAction, DLRefreshAzureAction>.NewRight(refreshAzure.item);
      }
      else
        return
          Either<ApplicationAction, DLRefreshAzureAction>.NewLeft(action);
    }
    internal static readonly RefreshAzureSplitter RefreshAzureSplitterInstance = new RefreshAzureSplitter();
  }
  /// <summary>
  /// Wraps a DL2Action in the DesktopLogin2 case of ApplicationAction.
  /// </summary>
  [Serializable]
  internal sealed class
    DesktopLogin2ToAction : FSharpFunc<DL2Action, ApplicationAction> {
    [DebuggerNonUserCode()]
    internal DesktopLogin2ToAction() {
    }
    public override ApplicationAction Invoke(DL2Action Item) {
      return ApplicationAction.NewDesktopLogin2(Item);
    }
    internal static readonly DesktopLogin2ToAction DesktopLogin2ToActionInstance = new DesktopLogin2ToAction();
  }
  /// <summary>
  /// Right carries the DL2Action for DesktopLogin2 actions; every other action is returned whole as
  /// Left.
  /// </summary>
  [Serializable]
  internal sealed class DesktopLogin2Splitter :
    FSharpFunc<ApplicationAction,
               Either<ApplicationAction, DL2Action>> {
    [DebuggerNonUserCode()]
    internal DesktopLogin2Splitter() {
    }
    public override Either<ApplicationAction, DL2Action> Invoke(
      ApplicationAction action) {
      // The cast below runs only once the tag equals DesktopLogin2.
      if (action.Tag == ApplicationAction.Tags.DesktopLogin2) {
        ApplicationAction.DesktopLogin2 desktopLogin =
          (ApplicationAction.DesktopLogin2)action;
        return Either<ApplicationAction, DL2Action>.NewRight(desktopLogin.item);
      }
      else
        return Either<ApplicationAction, DL2Action>.NewLeft(action);
    }
    internal static readonly DesktopLogin2Splitter DesktopLogin2SplitterInstance = new DesktopLogin2Splitter();
  }
  /// <summary>
  /// Reads alo, the field that DL2StateSetter writes.
  /// </summary>
  [Serializable]
  internal sealed class DL2StateGetter : FSharpFunc<ApplicationState, DL2State> {
    [DebuggerNonUserCode()]
    internal DL2StateGetter() {
    }
    public override DL2State Invoke(ApplicationState state) { return state.alo; }
    internal static readonly DL2StateGetter DL2StateGetterInstance = new DL2StateGetter();
  }
  /// <summary>
  /// The write half for alo. It returns a new state and keeps all twenty other fields from the
  /// input.
  /// </summary>
  [Serializable]
  internal sealed class DL2StateSetter :
    OptimizedClosures.FSharpFunc<ApplicationState, DL2State,
                                 ApplicationState> {
    [DebuggerNonUserCode()]
    internal DL2StateSetter() {
    }
    public override ApplicationState Invoke(ApplicationState state, DL2State value) {
      // value is passed eleventh, between aln and alp, so the field read back by DL2StateGetter is
      // exactly the one replaced.
      return new ApplicationState(state.ale, state.alf, state.alg, state.alh, state.ali, state.alj,
                                  state.alk, state.all, state.alm, state.aln, value, state.alp, state.alq,
                                  state.alr, state.als, state.alt, state.alu, state.alv, state.alw,
                                  state.alx, state.aly);
    }
    internal static readonly DL2StateSetter DL2StateSetterInstance = new DL2StateSetter();
  }
  /// <summary>
  /// Discards its argument and returns unit. It fits a slot that needs an FSharpFunc&lt;T, Unit&gt;
  /// whose result is ignored.
  /// </summary>
  [Serializable]
  internal sealed class UnitFunction<T> : FSharpFunc<T, Unit> {
    [DebuggerNonUserCode()]
    internal UnitFunction() {
    }
    /// <summary>
    /// Returning null is how F# represents the unit value at runtime, so callers receive ordinary
    /// unit.
    /// </summary>
    public override Unit Invoke(T value) { return null; }
    internal static readonly UnitFunction<T> UnitFunctionInstance = new UnitFunction<T>();
  }
  /// <summary>
  /// The mirror of SecondArgumentSelector: it takes two arguments and always returns the first,
  /// ignoring the second.
  /// </summary>
  [Serializable]
  internal sealed class FirstArgumentSelector<TFirst, TSecond> : OptimizedClosures.FSharpFunc<TFirst, TSecond, TFirst> {
    [DebuggerNonUserCode()]
    internal FirstArgumentSelector() {
    }
    /// <summary>
    /// The second argument is never read, so it can be anything, including null.
    /// </summary>
    public override TFirst Invoke(TFirst first, TSecond second) { return first; }
    internal static readonly FirstArgumentSelector<TFirst, TSecond> FirstArgumentSelectorInstance = new FirstArgumentSelector<TFirst, TSecond>();
  }

  /// <summary>
  /// Wraps a UserVerificationAction in the UserVerification case of ApplicationAction.
  /// </summary>
  [Serializable]
  internal sealed class UserVerificationToAction :
    FSharpFunc<UserVerificationAction, ApplicationAction> {
    [DebuggerNonUserCode()]
    internal UserVerificationToAction() {
    }
    public override ApplicationAction Invoke(UserVerificationAction Item) {
      return ApplicationAction.NewUserVerification(Item);
    }
    internal static readonly UserVerificationToAction UserVerificationToActionInstance = new UserVerificationToAction();
  }
  /// <summary>
  /// Splits off UserVerification actions as Right with their payload; every other action is
  /// returned as Left unchanged.
  /// </summary>
  [Serializable]
  internal sealed class UserVerificationSplitter :
    FSharpFunc<ApplicationAction,
               Either<ApplicationAction, UserVerificationAction>> {
    [DebuggerNonUserCode()]
    internal UserVerificationSplitter() {
    }
    public override Either<ApplicationAction, UserVerificationAction> Invoke(
      ApplicationAction action) {
      // Checking the tag keeps the downcast on the next line from failing for any other
      // ApplicationAction case.
      if (action.Tag == ApplicationAction.Tags.UserVerification) {
        ApplicationAction.UserVerification userVerification =
          (ApplicationAction.UserVerification)action;
        return
          Either<ApplicationAction,
                 UserVerificationAction>.NewRight(userVerification.item);
      }
      else
        return
          Either<ApplicationAction,
                 UserVerificationAction>.NewLeft(action);
    }
    /// <summary>
    /// A single shared splitter is enough because Invoke depends only on its argument.
    /// </summary>
    internal static readonly UserVerificationSplitter UserVerificationSplitterInstance = new UserVerificationSplitter();
  }
}
}
