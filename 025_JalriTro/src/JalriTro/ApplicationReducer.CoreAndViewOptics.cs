/*
 * Pairs of selectors and setters that read one part of the immutable ApplicationState and build a
 * new state with only that part replaced, plus wrapper and unwrapper functions that move
 * sub-actions in and out of the matching ApplicationAction case. Each function is an F# function
 * object with a single shared static Instance, so callers can pass it wherever F# expects a
 * function value without allocating a new closure. Setters never change their input: each passes
 * all 21 fields to the ApplicationState constructor in order, so adding, removing or reordering a
 * state field means editing every setter here. Unwrappers return Right for their own case and Left
 * holding the untouched action, so an action that belongs elsewhere is never lost.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using DaldaBex;

namespace JalriTro
{
  public static partial class ApplicationReducer
  {
    internal sealed partial class ApplicationReducerFunction : OptimizedClosures.FSharpFunc<ApplicationState, ApplicationAction, Tuple<ApplicationState, FSharpList<Effect.Effect<ApplicationAction>>>>
    {
      /// <summary>
      /// Shared reducer object. Its two-argument Invoke takes the current state and an action and
      /// returns the next state together with an F# list of effects typed over ApplicationAction.
      /// </summary>
      internal static readonly ApplicationReducerFunction Instance = new ApplicationReducerFunction();
    }

    /// <summary>
    /// Reads the core slice. Paired with CoreStateSetter, setting a value and then selecting gives
    /// back that same value.
    /// </summary>
    internal sealed class CoreStateSelector : FSharpFunc<ApplicationState, CoreState>
    {
      public override CoreState Invoke(ApplicationState state) => state.core;

      /// <summary>
      /// These classes keep no fields, so one static object can serve every call.
      /// </summary>
      internal static readonly CoreStateSelector Instance = new CoreStateSelector();
    }

    /// <summary>
    /// Returns a new ApplicationState with the given core as the second constructor argument and
    /// every other argument passed through from the input, which is left as it was. The argument
    /// order must match the constructor exactly, because a swap between two fields of the same type
    /// would still compile.
    /// </summary>
    internal sealed class CoreStateSetter : OptimizedClosures.FSharpFunc<ApplicationState, CoreState, ApplicationState>
    {
      public override ApplicationState Invoke(ApplicationState state, CoreState core) =>
        new ApplicationState(state.mode, core, state.toast, state.mainWindow, state.network, state.credentials, state.retirement, state.update, state.remoteConfig, state.desktopLogin, state.desktopLogin2, state.secureFleet, state.appInstanceId, state.serviceConnection, state.userVerification, state.importCredentials, state.exportCredential, state.isRedesign, state.recoveryKeys, state.refreshAzure, state.sid);

      internal static readonly CoreStateSetter Instance = new CoreStateSetter();
    }

    /// <summary>
    /// Lifts a CoreAction into the Core case of ApplicationAction. It is the inverse of
    /// CoreActionUnwrapper: unwrapping a wrapped action yields Right with the same CoreAction.
    /// </summary>
    internal sealed class CoreActionWrapper : FSharpFunc<CoreAction, ApplicationAction>
    {
      public override ApplicationAction Invoke(CoreAction item) => ApplicationAction.NewCore(item);

      internal static readonly CoreActionWrapper Instance = new CoreActionWrapper();
    }

    /// <summary>
    /// Splits an action. The Core case yields Right holding its inner CoreAction. Any other case
    /// yields Left holding the same action object, unchanged.
    /// </summary>
    internal sealed class CoreActionUnwrapper : FSharpFunc<ApplicationAction, Either<ApplicationAction, CoreAction>>
    {
      public override Either<ApplicationAction, CoreAction> Invoke(ApplicationAction action)
      {
        if (action is ApplicationAction.Core core)
          return Either<ApplicationAction, CoreAction>.NewRight(core.Item);
        return Either<ApplicationAction, CoreAction>.NewLeft(action);
      }

      internal static readonly CoreActionUnwrapper Instance = new CoreActionUnwrapper();
    }

    /// <summary>
    /// Reads the mainWindow slice as stored.
    /// </summary>
    internal sealed class MainWindowStateSelector : FSharpFunc<ApplicationState, MainWindowState>
    {
      public override MainWindowState Invoke(ApplicationState state) => state.mainWindow;

      internal static readonly MainWindowStateSelector Instance = new MainWindowStateSelector();
    }

    /// <summary>
    /// Replaces only the fourth constructor argument, mainWindow. The core, toast and network
    /// slices around it are passed through from the input.
    /// </summary>
    internal sealed class MainWindowStateSetter : OptimizedClosures.FSharpFunc<ApplicationState, MainWindowState, ApplicationState>
    {
      public override ApplicationState Invoke(ApplicationState state, MainWindowState mainWindow) =>
        new ApplicationState(state.mode, state.core, state.toast, mainWindow, state.network, state.credentials, state.retirement, state.update, state.remoteConfig, state.desktopLogin, state.desktopLogin2, state.secureFleet, state.appInstanceId, state.serviceConnection, state.userVerification, state.importCredentials, state.exportCredential, state.isRedesign, state.recoveryKeys, state.refreshAzure, state.sid);

      internal static readonly MainWindowStateSetter Instance = new MainWindowStateSetter();
    }

    /// <summary>
    /// Projects the optional credentials slice to just its credential array and drops
    /// selectedCredential from the result. An F# None is represented as null, so a missing slice
    /// returns null, which is None again. Otherwise the array is wrapped in a new Some.
    /// </summary>
    internal sealed class CredentialsSelector : FSharpFunc<ApplicationState, FSharpOption<QuavaLin.ICredential[]>>
    {
      public override FSharpOption<QuavaLin.ICredential[]> Invoke(ApplicationState state)
      {
        FSharpOption<CredentialsState> credentials = state.credentials;
        if (credentials == null)
          return null;
        return FSharpOption<QuavaLin.ICredential[]>.Some(credentials.Value.credentialArray);
      }

      internal static readonly CredentialsSelector Instance = new CredentialsSelector();
    }

    /// <summary>
    /// Writes an optional credential array back and decides the whole credentials slice from both
    /// the argument and the current slice. None clears the slice entirely, together with any
    /// selectedCredential. Some with an existing slice keeps that slice's selectedCredential. Some
    /// with no slice starts a new one with a null selection. Example: the current slice holds array
    /// A with selection S. Passing Some B gives B with S still selected. Passing None and then Some
    /// B gives B with nothing selected.
    /// </summary>
    internal sealed class CredentialsUpdater : OptimizedClosures.FSharpFunc<ApplicationState, FSharpOption<QuavaLin.ICredential[]>, ApplicationState>
    {
      public override ApplicationState Invoke(ApplicationState state, FSharpOption<QuavaLin.ICredential[]> credentialArray)
      {
        FSharpOption<CredentialsState> current = state.credentials;
        FSharpOption<CredentialsState> updated;
        // The argument is tested before the current slice, so None clears the slice even when one
        // exists.
        if (credentialArray == null)
          updated = null;
        else if (current != null)
          updated = FSharpOption<CredentialsState>.Some(new CredentialsState(credentialArray.Value, current.Value.selectedCredential));
        else
          updated = FSharpOption<CredentialsState>.Some(new CredentialsState(credentialArray.Value, null));
        // The rebuilt slice goes in the sixth position, credentials. All other fields pass through
        // unchanged.
        return new ApplicationState(state.mode, state.core, state.toast, state.mainWindow, state.network, updated, state.retirement, state.update, state.remoteConfig, state.desktopLogin, state.desktopLogin2, state.secureFleet, state.appInstanceId, state.serviceConnection, state.userVerification, state.importCredentials, state.exportCredential, state.isRedesign, state.recoveryKeys, state.refreshAzure, state.sid);
      }

      internal static readonly CredentialsUpdater Instance = new CredentialsUpdater();
    }

    /// <summary>
    /// Lifts a MainWindowAction into the MainWindow case of ApplicationAction.
    /// </summary>
    internal sealed class MainWindowActionWrapper : FSharpFunc<MainWindowAction, ApplicationAction>
    {
      public override ApplicationAction Invoke(MainWindowAction item) => ApplicationAction.NewMainWindow(item);

      internal static readonly MainWindowActionWrapper Instance = new MainWindowActionWrapper();
    }

    /// <summary>
    /// Returns Right with the inner MainWindowAction for the MainWindow case, and Left with the
    /// original action for any other case.
    /// </summary>
    internal sealed class MainWindowActionUnwrapper : FSharpFunc<ApplicationAction, Either<ApplicationAction, MainWindowAction>>
    {
      public override Either<ApplicationAction, MainWindowAction> Invoke(ApplicationAction action)
      {
        if (action is ApplicationAction.MainWindow mainWindow)
          return Either<ApplicationAction, MainWindowAction>.NewRight(mainWindow.Item);
        return Either<ApplicationAction, MainWindowAction>.NewLeft(action);
      }

      internal static readonly MainWindowActionUnwrapper Instance = new MainWindowActionUnwrapper();
    }

    /// <summary>
    /// Reads the update slice as stored.
    /// </summary>
    internal sealed class UpdateStateSelector : FSharpFunc<ApplicationState, UpdateState>
    {
      public override UpdateState Invoke(ApplicationState state) => state.update;

      internal static readonly UpdateStateSelector Instance = new UpdateStateSelector();
    }

    /// <summary>
    /// Replaces only the eighth constructor argument, update. Retirement just before it and
    /// remoteConfig just after it are copied from the input.
    /// </summary>
    internal sealed class UpdateStateSetter : OptimizedClosures.FSharpFunc<ApplicationState, UpdateState, ApplicationState>
    {
      public override ApplicationState Invoke(ApplicationState state, UpdateState update) =>
        new ApplicationState(state.mode, state.core, state.toast, state.mainWindow, state.network, state.credentials, state.retirement, update, state.remoteConfig, state.desktopLogin, state.desktopLogin2, state.secureFleet, state.appInstanceId, state.serviceConnection, state.userVerification, state.importCredentials, state.exportCredential, state.isRedesign, state.recoveryKeys, state.refreshAzure, state.sid);

      internal static readonly UpdateStateSetter Instance = new UpdateStateSetter();
    }

    /// <summary>
    /// Lifts an UpdateAction into the Update case of ApplicationAction.
    /// </summary>
    internal sealed class UpdateActionWrapper : FSharpFunc<UpdateAction, ApplicationAction>
    {
      public override ApplicationAction Invoke(UpdateAction item) => ApplicationAction.NewUpdate(item);

      internal static readonly UpdateActionWrapper Instance = new UpdateActionWrapper();
    }

    /// <summary>
    /// Returns Right with the inner UpdateAction for the Update case, and Left with the unchanged
    /// action otherwise.
    /// </summary>
    internal sealed class UpdateActionUnwrapper : FSharpFunc<ApplicationAction, Either<ApplicationAction, UpdateAction>>
    {
      public override Either<ApplicationAction, UpdateAction> Invoke(ApplicationAction action)
      {
        if (action is ApplicationAction.Update update)
          return Either<ApplicationAction, UpdateAction>.NewRight(update.Item);
        return Either<ApplicationAction, UpdateAction>.NewLeft(action);
      }

      internal static readonly UpdateActionUnwrapper Instance = new UpdateActionUnwrapper();
    }

    /// <summary>
    /// Reads the remoteConfig slice as stored.
    /// </summary>
    internal sealed class RemoteConfigStateSelector : FSharpFunc<ApplicationState, RemoteConfigState>
    {
      public override RemoteConfigState Invoke(ApplicationState state) => state.remoteConfig;

      internal static readonly RemoteConfigStateSelector Instance = new RemoteConfigStateSelector();
    }

    /// <summary>
    /// Replaces only the ninth constructor argument, remoteConfig.
    /// </summary>
    internal sealed class RemoteConfigStateSetter : OptimizedClosures.FSharpFunc<ApplicationState, RemoteConfigState, ApplicationState>
    {
      public override ApplicationState Invoke(ApplicationState state, RemoteConfigState remoteConfig) =>
        new ApplicationState(state.mode, state.core, state.toast, state.mainWindow, state.network, state.credentials, state.retirement, state.update, remoteConfig, state.desktopLogin, state.desktopLogin2, state.secureFleet, state.appInstanceId, state.serviceConnection, state.userVerification, state.importCredentials, state.exportCredential, state.isRedesign, state.recoveryKeys, state.refreshAzure, state.sid);

      internal static readonly RemoteConfigStateSetter Instance = new RemoteConfigStateSetter();
    }

    /// <summary>
    /// Builds a RemoteConfigAttributes value from the state's appInstanceId and static EndPointVars
    /// values, not from the remoteConfig slice. It requires appInstanceId to be Some: calling
    /// .Value on an F# None, which is null, throws NullReferenceException. The second argument is
    /// true only when Channel equals "internal" exactly. The static string.Equals comparison is
    /// ordinal and case-sensitive, so "Internal" or a null Channel gives false. The platform
    /// argument is always the literal "windows".
    /// </summary>
    internal sealed class RemoteConfigAttributesFactory : FSharpFunc<ApplicationState, KmEnvironment.RemoteConfigEnvironment.RemoteConfigAttributes>
    {
      public override KmEnvironment.RemoteConfigEnvironment.RemoteConfigAttributes Invoke(ApplicationState state) =>
        new KmEnvironment.RemoteConfigEnvironment.RemoteConfigAttributes(
          state.appInstanceId.Value,
          string.Equals(DorraFen.EndPointVars.EndPointVars.Channel, "internal"),
          "windows",
          DorraFen.EndPointVars.EndPointVars.FullVersion);

      internal static readonly RemoteConfigAttributesFactory Instance = new RemoteConfigAttributesFactory();
    }

    /// <summary>
    /// Counterpart of the factory above. Only AppInstanceId is taken from the attributes and stored
    /// as Some in the thirteenth position, and the other attribute values are dropped. So building
    /// attributes from a state and setting them back leaves appInstanceId as it was. A null id is
    /// stored as Some holding null, not as None.
    /// </summary>
    internal sealed class AppInstanceIdSetter : OptimizedClosures.FSharpFunc<ApplicationState, KmEnvironment.RemoteConfigEnvironment.RemoteConfigAttributes, ApplicationState>
    {
      public override ApplicationState Invoke(ApplicationState state, KmEnvironment.RemoteConfigEnvironment.RemoteConfigAttributes attributes)
      {
        string appInstanceId = attributes.AppInstanceId;
        return new ApplicationState(state.mode, state.core, state.toast, state.mainWindow, state.network, state.credentials, state.retirement, state.update, state.remoteConfig, state.desktopLogin, state.desktopLogin2, state.secureFleet, FSharpOption<string>.Some(appInstanceId), state.serviceConnection, state.userVerification, state.importCredentials, state.exportCredential, state.isRedesign, state.recoveryKeys, state.refreshAzure, state.sid);
      }

      internal static readonly AppInstanceIdSetter Instance = new AppInstanceIdSetter();
    }

    /// <summary>
    /// Reaches two levels down, into core.coreConfig, and returns the option as stored, so None
    /// stays None.
    /// </summary>
    internal sealed class CoreConfigSelector : FSharpFunc<ApplicationState, FSharpOption<EltaRio.Basic.CoreConfig>>
    {
      public override FSharpOption<EltaRio.Basic.CoreConfig> Invoke(ApplicationState state) => state.core.coreConfig;

      internal static readonly CoreConfigSelector Instance = new CoreConfigSelector();
    }

    /// <summary>
    /// Nested update: it builds a new CoreState with only coreConfig replaced, keeping mode, paths
    /// and authLibConfig from the current core. It then builds a new ApplicationState around that
    /// core. Both records are rebuilt because neither is changed in place. The CoreState arguments
    /// must follow that constructor's four-field order.
    /// </summary>
    internal sealed class CoreConfigSetter : OptimizedClosures.FSharpFunc<ApplicationState, FSharpOption<EltaRio.Basic.CoreConfig>, ApplicationState>
    {
      public override ApplicationState Invoke(ApplicationState state, FSharpOption<EltaRio.Basic.CoreConfig> coreConfig)
      {
        CoreState core = state.core;
        return new ApplicationState(state.mode, new CoreState(core.mode, core.paths, coreConfig, core.authLibConfig), state.toast, state.mainWindow, state.network, state.credentials, state.retirement, state.update, state.remoteConfig, state.desktopLogin, state.desktopLogin2, state.secureFleet, state.appInstanceId, state.serviceConnection, state.userVerification, state.importCredentials, state.exportCredential, state.isRedesign, state.recoveryKeys, state.refreshAzure, state.sid);
      }

      internal static readonly CoreConfigSetter Instance = new CoreConfigSetter();
    }

    /// <summary>
    /// Lifts a RemoteConfigAction into the RemoteConfig case of ApplicationAction.
    /// </summary>
    internal sealed class RemoteConfigActionWrapper : FSharpFunc<RemoteConfigAction, ApplicationAction>
    {
      public override ApplicationAction Invoke(RemoteConfigAction item) => ApplicationAction.NewRemoteConfig(item);

      internal static readonly RemoteConfigActionWrapper Instance = new RemoteConfigActionWrapper();
    }

    /// <summary>
    /// Returns Right with the inner RemoteConfigAction for the RemoteConfig case, and Left with the
    /// unchanged action otherwise.
    /// </summary>
    internal sealed class RemoteConfigActionUnwrapper : FSharpFunc<ApplicationAction, Either<ApplicationAction, RemoteConfigAction>>
    {
      public override Either<ApplicationAction, RemoteConfigAction> Invoke(ApplicationAction action)
      {
        if (action is ApplicationAction.RemoteConfig remoteConfig)
          return Either<ApplicationAction, RemoteConfigAction>.NewRight(remoteConfig.Item);
        return Either<ApplicationAction, RemoteConfigAction>.NewLeft(action);
      }

      internal static readonly RemoteConfigActionUnwrapper Instance = new RemoteConfigActionUnwrapper();
    }

    /// <summary>
    /// Reads the toast slice as stored.
    /// </summary>
    internal sealed class ToastStateSelector : FSharpFunc<ApplicationState, ToastState>
    {
      public override ToastState Invoke(ApplicationState state) => state.toast;

      internal static readonly ToastStateSelector Instance = new ToastStateSelector();
    }

    /// <summary>
    /// Replaces only the third constructor argument, toast.
    /// </summary>
    internal sealed class ToastStateSetter : OptimizedClosures.FSharpFunc<ApplicationState, ToastState, ApplicationState>
    {
      public override ApplicationState Invoke(ApplicationState state, ToastState toast) =>
        new ApplicationState(state.mode, state.core, toast, state.mainWindow, state.network, state.credentials, state.retirement, state.update, state.remoteConfig, state.desktopLogin, state.desktopLogin2, state.secureFleet, state.appInstanceId, state.serviceConnection, state.userVerification, state.importCredentials, state.exportCredential, state.isRedesign, state.recoveryKeys, state.refreshAzure, state.sid);

      internal static readonly ToastStateSetter Instance = new ToastStateSetter();
    }

    /// <summary>
    /// Lifts a ToastAction into the Toast case of ApplicationAction.
    /// </summary>
    internal sealed class ToastActionWrapper : FSharpFunc<ToastAction, ApplicationAction>
    {
      public override ApplicationAction Invoke(ToastAction item) => ApplicationAction.NewToast(item);

      internal static readonly ToastActionWrapper Instance = new ToastActionWrapper();
    }

    /// <summary>
    /// Returns Right with the inner ToastAction for the Toast case, and Left with the unchanged
    /// action otherwise.
    /// </summary>
    internal sealed class ToastActionUnwrapper : FSharpFunc<ApplicationAction, Either<ApplicationAction, ToastAction>>
    {
      public override Either<ApplicationAction, ToastAction> Invoke(ApplicationAction action)
      {
        if (action is ApplicationAction.Toast toast)
          return Either<ApplicationAction, ToastAction>.NewRight(toast.Item);
        return Either<ApplicationAction, ToastAction>.NewLeft(action);
      }

      internal static readonly ToastActionUnwrapper Instance = new ToastActionUnwrapper();
    }

    /// <summary>
    /// Lifts a DLAction into the DesktopLogin case of ApplicationAction.
    /// </summary>
    internal sealed class DesktopLoginActionWrapper : FSharpFunc<DLAction, ApplicationAction>
    {
      public override ApplicationAction Invoke(DLAction item) => ApplicationAction.NewDesktopLogin(item);

      internal static readonly DesktopLoginActionWrapper Instance = new DesktopLoginActionWrapper();
    }

    /// <summary>
    /// Returns Right with the inner DLAction for the DesktopLogin case, and Left with the unchanged
    /// action otherwise.
    /// </summary>
    internal sealed class DesktopLoginActionUnwrapper : FSharpFunc<ApplicationAction, Either<ApplicationAction, DLAction>>
    {
      public override Either<ApplicationAction, DLAction> Invoke(ApplicationAction action)
      {
        if (action is ApplicationAction.DesktopLogin desktopLogin)
          return Either<ApplicationAction, DLAction>.NewRight(desktopLogin.Item);
        return Either<ApplicationAction, DLAction>.NewLeft(action);
      }

      internal static readonly DesktopLoginActionUnwrapper Instance = new DesktopLoginActionUnwrapper();
    }

    /// <summary>
    /// Reads the desktopLogin slice. It does not touch desktopLogin2.
    /// </summary>
    internal sealed class DesktopLoginStateSelector : FSharpFunc<ApplicationState, DLState>
    {
      public override DLState Invoke(ApplicationState state) => state.desktopLogin;

      internal static readonly DesktopLoginStateSelector Instance = new DesktopLoginStateSelector();
    }

    /// <summary>
    /// Replaces only desktopLogin, the tenth argument. desktopLogin2 sits directly after it and is
    /// passed through unchanged, so these two positions must not be swapped.
    /// </summary>
    internal sealed class DesktopLoginStateSetter : OptimizedClosures.FSharpFunc<ApplicationState, DLState, ApplicationState>
    {
      public override ApplicationState Invoke(ApplicationState state, DLState desktopLogin) =>
        new ApplicationState(state.mode, state.core, state.toast, state.mainWindow, state.network, state.credentials, state.retirement, state.update, state.remoteConfig, desktopLogin, state.desktopLogin2, state.secureFleet, state.appInstanceId, state.serviceConnection, state.userVerification, state.importCredentials, state.exportCredential, state.isRedesign, state.recoveryKeys, state.refreshAzure, state.sid);

      internal static readonly DesktopLoginStateSetter Instance = new DesktopLoginStateSetter();
    }

    /// <summary>
    /// Lifts a ContinuousAuthAction into the ContinuousAuth case of ApplicationAction.
    /// </summary>
    internal sealed class ContinuousAuthActionWrapper : FSharpFunc<ContinuousAuthAction, ApplicationAction>
    {
      public override ApplicationAction Invoke(ContinuousAuthAction item) => ApplicationAction.NewContinuousAuth(item);

      internal static readonly ContinuousAuthActionWrapper Instance = new ContinuousAuthActionWrapper();
    }

    /// <summary>
    /// Returns Right with the inner ContinuousAuthAction for the ContinuousAuth case, and Left with
    /// the unchanged action otherwise.
    /// </summary>
    internal sealed class ContinuousAuthActionUnwrapper : FSharpFunc<ApplicationAction, Either<ApplicationAction, ContinuousAuthAction>>
    {
      public override Either<ApplicationAction, ContinuousAuthAction> Invoke(ApplicationAction action)
      {
        if (action is ApplicationAction.ContinuousAuth continuousAuth)
          return Either<ApplicationAction, ContinuousAuthAction>.NewRight(continuousAuth.Item);
        return Either<ApplicationAction, ContinuousAuthAction>.NewLeft(action);
      }

      internal static readonly ContinuousAuthActionUnwrapper Instance = new ContinuousAuthActionUnwrapper();
    }

    /// <summary>
    /// Returns its argument unchanged. The Instance field is static in a generic class, so each
    /// closed type, such as IdentityFunction&lt;int&gt;, gets its own single instance. Together
    /// with ReturnSecondFunction it forms a get and set pair over a whole value: get returns the
    /// value, and set returns the new one.
    /// </summary>
    internal sealed class IdentityFunction<T> : FSharpFunc<T, T>
    {
      public override T Invoke(T value) => value;

      internal static readonly IdentityFunction<T> Instance = new IdentityFunction<T>();
    }

    /// <summary>
    /// Ignores the first argument and returns the second. Used as a setter, it replaces the whole
    /// target: Invoke(oldState, newState) gives newState. As with IdentityFunction, there is one
    /// Instance per pair of type arguments.
    /// </summary>
    internal sealed class ReturnSecondFunction<TFirst, TSecond> : OptimizedClosures.FSharpFunc<TFirst, TSecond, TSecond>
    {
      public override TSecond Invoke(TFirst first, TSecond second) => second;

      internal static readonly ReturnSecondFunction<TFirst, TSecond> Instance = new ReturnSecondFunction<TFirst, TSecond>();
    }

    /// <summary>
    /// Reads the secureFleet slice as stored.
    /// </summary>
    internal sealed class SecureFleetStateSelector : FSharpFunc<ApplicationState, SecureFleetState>
    {
      public override SecureFleetState Invoke(ApplicationState state) => state.secureFleet;

      internal static readonly SecureFleetStateSelector Instance = new SecureFleetStateSelector();
    }

    /// <summary>
    /// Replaces only the twelfth constructor argument, secureFleet. It sits between desktopLogin2
    /// and appInstanceId.
    /// </summary>
    internal sealed class SecureFleetStateSetter : OptimizedClosures.FSharpFunc<ApplicationState, SecureFleetState, ApplicationState>
    {
      public override ApplicationState Invoke(ApplicationState state, SecureFleetState secureFleet) =>
        new ApplicationState(state.mode, state.core, state.toast, state.mainWindow, state.network, state.credentials, state.retirement, state.update, state.remoteConfig, state.desktopLogin, state.desktopLogin2, secureFleet, state.appInstanceId, state.serviceConnection, state.userVerification, state.importCredentials, state.exportCredential, state.isRedesign, state.recoveryKeys, state.refreshAzure, state.sid);

      internal static readonly SecureFleetStateSetter Instance = new SecureFleetStateSetter();
    }

    /// <summary>
    /// Lifts a SecureFleetAction into the SecureFleet case of ApplicationAction.
    /// </summary>
    internal sealed class SecureFleetActionWrapper : FSharpFunc<SecureFleetAction, ApplicationAction>
    {
      public override ApplicationAction Invoke(SecureFleetAction item) => ApplicationAction.NewSecureFleet(item);

      internal static readonly SecureFleetActionWrapper Instance = new SecureFleetActionWrapper();
    }

    /// <summary>
    /// Returns Right with the inner SecureFleetAction for the SecureFleet case, and Left with the
    /// unchanged action otherwise.
    /// </summary>
    internal sealed class SecureFleetActionUnwrapper : FSharpFunc<ApplicationAction, Either<ApplicationAction, SecureFleetAction>>
    {
      public override Either<ApplicationAction, SecureFleetAction> Invoke(ApplicationAction action)
      {
        if (action is ApplicationAction.SecureFleet secureFleet)
          return Either<ApplicationAction, SecureFleetAction>.NewRight(secureFleet.Item);
        return Either<ApplicationAction, SecureFleetAction>.NewLeft(action);
      }

      internal static readonly SecureFleetActionUnwrapper Instance = new SecureFleetActionUnwrapper();
    }

    /// <summary>
    /// Returns the network option as stored, so a missing slice comes back as None (null).
    /// </summary>
    internal sealed class NetworkStateSelector : FSharpFunc<ApplicationState, FSharpOption<NetworkState>>
    {
      public override FSharpOption<NetworkState> Invoke(ApplicationState state) => state.network;

      internal static readonly NetworkStateSelector Instance = new NetworkStateSelector();
    }

    /// <summary>
    /// Replaces the fifth constructor argument, network, with the given option as it is. Passing
    /// None clears the slice outright; unlike CredentialsUpdater, nothing is merged with the old
    /// value.
    /// </summary>
    internal sealed class NetworkStateSetter : OptimizedClosures.FSharpFunc<ApplicationState, FSharpOption<NetworkState>, ApplicationState>
    {
      public override ApplicationState Invoke(ApplicationState state, FSharpOption<NetworkState> network) =>
        new ApplicationState(state.mode, state.core, state.toast, state.mainWindow, network, state.credentials, state.retirement, state.update, state.remoteConfig, state.desktopLogin, state.desktopLogin2, state.secureFleet, state.appInstanceId, state.serviceConnection, state.userVerification, state.importCredentials, state.exportCredential, state.isRedesign, state.recoveryKeys, state.refreshAzure, state.sid);

      internal static readonly NetworkStateSetter Instance = new NetworkStateSetter();
    }

    /// <summary>
    /// Lifts a NetworkAction into the Network case of ApplicationAction.
    /// </summary>
    internal sealed class NetworkActionWrapper : FSharpFunc<NetworkAction, ApplicationAction>
    {
      public override ApplicationAction Invoke(NetworkAction item) => ApplicationAction.NewNetwork(item);

      internal static readonly NetworkActionWrapper Instance = new NetworkActionWrapper();
    }

    /// <summary>
    /// Returns Right with the inner NetworkAction for the Network case, and Left with the unchanged
    /// action otherwise.
    /// </summary>
    internal sealed class NetworkActionUnwrapper : FSharpFunc<ApplicationAction, Either<ApplicationAction, NetworkAction>>
    {
      public override Either<ApplicationAction, NetworkAction> Invoke(ApplicationAction action)
      {
        if (action is ApplicationAction.Network network)
          return Either<ApplicationAction, NetworkAction>.NewRight(network.Item);
        return Either<ApplicationAction, NetworkAction>.NewLeft(action);
      }

      internal static readonly NetworkActionUnwrapper Instance = new NetworkActionUnwrapper();
    }
  }
}
