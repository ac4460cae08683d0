/*
 * Wires the application's state store by assembling one root reducer and a set of optics over
 * `ApplicationState` and `ApplicationAction`. Everything is built once, in the static constructor.
 * First, lens and prism fields are made from getter/setter and wrap/unwrap pairs in
 * `ApplicationReducer`. Then `AppReducer` is built by starting from
 * `ApplicationReducer.baseApplicationReducer` and chaining feature reducers with `Compose`. Each
 * feature reducer is pulled back onto the whole state and action through a lens and a prism. Last,
 * `InitialState` is built from each feature's factory value or null. Callers read only the static
 * fields.
 */
using JalriTro;
using Microsoft.FSharp.Core;

namespace AppStateHolders
{
    /// <summary>
    /// Static holder with no instance members. All its fields are static readonly, so they can be
    /// assigned only in the static constructor below and are fixed once the type is initialized.
    /// </summary>
    internal static class ApplicationWiring
    {
        /// <summary>
        /// Reducer over the whole state and action that wraps
        /// `ApplicationReducer.ApplicationReducerFunction.Instance` on its own. It is built apart
        /// from the `AppReducer` chain, which starts from
        /// `ApplicationReducer.baseApplicationReducer` instead, so swapping one does not change the
        /// other.
        /// </summary>
        internal static readonly DaldaBex.Reducer.Reducer<ApplicationState, ApplicationAction> BaseReducer;
        /// <summary>
        /// Every `LensP` field here takes four type arguments: source, result source, focus, result
        /// focus. All of them use the same pair twice, so each is a plain lens from
        /// `ApplicationState` to one slice, and setting the slice yields a new `ApplicationState`.
        /// </summary>
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, CoreState, CoreState> CoreStateLens;
        /// <summary>
        /// Every `PrismP` field pairs a wrapper, which builds an `ApplicationAction` from a feature
        /// action, with an unwrapper, which tries to pull that feature action back out of an
        /// `ApplicationAction`. The arguments are passed in that order below.
        /// </summary>
        internal static readonly DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, CoreAction, CoreAction> CoreActionPrism;
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, MainWindowState, MainWindowState> MainWindowStateLens;
        /// <summary>
        /// Focuses on the optional credential array. The composed reducer below reaches this same
        /// slice from two stages, main window and recovery keys, through
        /// `ApplicationReducer._CredentialsOptionState`, so both can read and replace it.
        /// </summary>
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, FSharpOption<QuavaLin.ICredential[]>, FSharpOption<QuavaLin.ICredential[]>> CredentialsOptionLens;
        internal static readonly DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, MainWindowAction, MainWindowAction> MainWindowActionPrism;
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, UpdateState, UpdateState> UpdateStateLens;
        internal static readonly DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, UpdateAction, UpdateAction> UpdateActionPrism;
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, RemoteConfigState, RemoteConfigState> RemoteConfigStateLens;
        /// <summary>
        /// Unlike the other lenses, its getter comes from `RemoteConfigAttributesFactory` and its
        /// setter from `AppInstanceIdSetter`. The two halves do not share a slice name, so check
        /// both when changing what this lens reads or writes.
        /// </summary>
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, KmEnvironment.RemoteConfigEnvironment.RemoteConfigAttributes, KmEnvironment.RemoteConfigEnvironment.RemoteConfigAttributes> RemoteConfigAttributesLens;
        /// <summary>
        /// Optional core config slice. In the reducer chain, the `DL` stage gets this slice paired
        /// with its own `DLState`, so that stage can see and update the config.
        /// </summary>
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, FSharpOption<EltaRio.Basic.CoreConfig>, FSharpOption<EltaRio.Basic.CoreConfig>> CoreConfigLens;
        internal static readonly DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, RemoteConfigAction, RemoteConfigAction> RemoteConfigActionPrism;
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, ToastState, ToastState> ToastStateLens;
        internal static readonly DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, ToastAction, ToastAction> ToastActionPrism;
        internal static readonly DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, DLAction, DLAction> DLActionPrism;
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, DLState, DLState> DLStateLens;
        internal static readonly DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, ContinuousAuthAction, ContinuousAuthAction> ContinuousAuthActionPrism;
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, SecureFleetState, SecureFleetState> SecureFleetStateLens;
        internal static readonly DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, SecureFleetAction, SecureFleetAction> SecureFleetActionPrism;
        /// <summary>
        /// The network slice is held as an `FSharpOption`. In C#, a `None` value of `FSharpOption`
        /// is represented as null, so code reading this lens must handle null as "no network
        /// state".
        /// </summary>
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, FSharpOption<NetworkState>, FSharpOption<NetworkState>> NetworkStateLens;
        internal static readonly DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, NetworkAction, NetworkAction> NetworkActionPrism;
        internal static readonly DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, ServiceConnectionAction, ServiceConnectionAction> ServiceConnectionActionPrism;
        internal static readonly DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, CredentialsAction, CredentialsAction> CredentialsActionPrism;
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, FSharpOption<CredentialsState>, FSharpOption<CredentialsState>> CredentialsStateLens;
        internal static readonly DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, ImportCredentialsAction, ImportCredentialsAction> ImportCredentialsActionPrism;
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, ImportCredentialsState, ImportCredentialsState> ImportCredentialsStateLens;
        internal static readonly DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, ExportCredentialAction, ExportCredentialAction> ExportCredentialActionPrism;
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, ExportCredentialState, ExportCredentialState> ExportCredentialStateLens;
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, DLRecoveryKeysState, DLRecoveryKeysState> DLRecoveryKeysStateLens;
        internal static readonly DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, DLRecoveryKeysAction, DLRecoveryKeysAction> DLRecoveryKeysActionPrism;
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, FSharpOption<DLRefreshAzureState>, FSharpOption<DLRefreshAzureState>> DLRefreshAzureStateLens;
        internal static readonly DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, DLRefreshAzureAction, DLRefreshAzureAction> DLRefreshAzureActionPrism;
        internal static readonly DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, DL2Action, DL2Action> DL2ActionPrism;
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, DL2State, DL2State> DL2StateLens;
        internal static readonly DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, UserVerificationAction, UserVerificationAction> UserVerificationActionPrism;
        /// <summary>
        /// Root reducer for the whole application, built in the static constructor as the full
        /// `Compose` chain ending with the user-verification stage. Dispatching code is meant to
        /// run actions through this field.
        /// </summary>
        internal static readonly DaldaBex.Reducer.Reducer<ApplicationState, ApplicationAction> AppReducer;
        /// <summary>
        /// Lens from the whole state to the whole state, taken from
        /// `ApplicationReducer._ContinuousAuthState` with both type arguments set to
        /// `ApplicationState`. The continuous-auth stage works on the full state rather than on a
        /// slice.
        /// </summary>
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, ApplicationState, ApplicationState> ContinuousAuthLens;
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, ApplicationState, ApplicationState> ServicePipeLens;
        /// <summary>
        /// Its focus type is `Unit`, so this lens carries no state of its own into the
        /// user-verification stage. That stage is driven by its actions alone, as far as state
        /// passed through this lens goes.
        /// </summary>
        internal static readonly DaldaBex.Optics.LensP<ApplicationState, ApplicationState, Unit, Unit> UserVerificationLens;
        /// <summary>
        /// Starting state for the store, built once at the end of the static constructor. Every
        /// field that is not null holds the factory value exported by the matching feature reducer
        /// module.
        /// </summary>
        internal static readonly ApplicationState InitialState;

        /// <summary>
        /// Static constructor, run by the runtime once, before the first access to any field of
        /// this class. If anything in it throws, the type stays uninitialized and each later access
        /// fails with `TypeInitializationException`.
        /// </summary>
        static ApplicationWiring()
        {
            // Wraps a single shared function instance. No composition or pullback is applied here.
            BaseReducer = new DaldaBex.Reducer.Reducer<ApplicationState, ApplicationAction>(ApplicationReducer.ApplicationReducerFunction.Instance);
            // Lens constructors take the getter first and the setter second. The prism
            // constructors below take the wrapper first and the unwrapper second. Swapping either
            // pair would not type-check for lenses, since getter and setter have different shapes.
            CoreStateLens = new DaldaBex.Optics.LensP<ApplicationState, ApplicationState, CoreState, CoreState>(ApplicationReducer.CoreStateSelector.Instance, ApplicationReducer.CoreStateSetter.Instance);
            CoreActionPrism = new DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, CoreAction, CoreAction>(ApplicationReducer.CoreActionWrapper.Instance, ApplicationReducer.CoreActionUnwrapper.Instance);
            MainWindowStateLens = new DaldaBex.Optics.LensP<ApplicationState, ApplicationState, MainWindowState, MainWindowState>(ApplicationReducer.MainWindowStateSelector.Instance, ApplicationReducer.MainWindowStateSetter.Instance);
            CredentialsOptionLens = new DaldaBex.Optics.LensP<ApplicationState, ApplicationState, FSharpOption<QuavaLin.ICredential[]>, FSharpOption<QuavaLin.ICredential[]>>(ApplicationReducer.CredentialsSelector.Instance, ApplicationReducer.CredentialsUpdater.Instance);
            MainWindowActionPrism = new DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, MainWindowAction, MainWindowAction>(ApplicationReducer.MainWindowActionWrapper.Instance, ApplicationReducer.MainWindowActionUnwrapper.Instance);
            UpdateStateLens = new DaldaBex.Optics.LensP<ApplicationState, ApplicationState, UpdateState, UpdateState>(ApplicationReducer.UpdateStateSelector.Instance, ApplicationReducer.UpdateStateSetter.Instance);
            UpdateActionPrism = new DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, UpdateAction, UpdateAction>(ApplicationReducer.UpdateActionWrapper.Instance, ApplicationReducer.UpdateActionUnwrapper.Instance);
            RemoteConfigStateLens = new DaldaBex.Optics.LensP<ApplicationState, ApplicationState, RemoteConfigState, RemoteConfigState>(ApplicationReducer.RemoteConfigStateSelector.Instance, ApplicationReducer.RemoteConfigStateSetter.Instance);
            // Getter and setter come from unlike-named members, unlike the selector/setter pairs
            // around it. See the field comment for what to check.
            RemoteConfigAttributesLens = new DaldaBex.Optics.LensP<ApplicationState, ApplicationState, KmEnvironment.RemoteConfigEnvironment.RemoteConfigAttributes, KmEnvironment.RemoteConfigEnvironment.RemoteConfigAttributes>(ApplicationReducer.RemoteConfigAttributesFactory.Instance, ApplicationReducer.AppInstanceIdSetter.Instance);
            CoreConfigLens = new DaldaBex.Optics.LensP<ApplicationState, ApplicationState, FSharpOption<EltaRio.Basic.CoreConfig>, FSharpOption<EltaRio.Basic.CoreConfig>>(ApplicationReducer.CoreConfigSelector.Instance, ApplicationReducer.CoreConfigSetter.Instance);
            RemoteConfigActionPrism = new DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, RemoteConfigAction, RemoteConfigAction>(ApplicationReducer.RemoteConfigActionWrapper.Instance, ApplicationReducer.RemoteConfigActionUnwrapper.Instance);
            ToastStateLens = new DaldaBex.Optics.LensP<ApplicationState, ApplicationState, ToastState, ToastState>(ApplicationReducer.ToastStateSelector.Instance, ApplicationReducer.ToastStateSetter.Instance);
            ToastActionPrism = new DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, ToastAction, ToastAction>(ApplicationReducer.ToastActionWrapper.Instance, ApplicationReducer.ToastActionUnwrapper.Instance);
            DLActionPrism = new DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, DLAction, DLAction>(ApplicationReducer.DesktopLoginActionWrapper.Instance, ApplicationReducer.DesktopLoginActionUnwrapper.Instance);
            DLStateLens = new DaldaBex.Optics.LensP<ApplicationState, ApplicationState, DLState, DLState>(ApplicationReducer.DesktopLoginStateSelector.Instance, ApplicationReducer.DesktopLoginStateSetter.Instance);
            ContinuousAuthActionPrism = new DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, ContinuousAuthAction, ContinuousAuthAction>(ApplicationReducer.ContinuousAuthActionWrapper.Instance, ApplicationReducer.ContinuousAuthActionUnwrapper.Instance);
            SecureFleetStateLens = new DaldaBex.Optics.LensP<ApplicationState, ApplicationState, SecureFleetState, SecureFleetState>(ApplicationReducer.SecureFleetStateSelector.Instance, ApplicationReducer.SecureFleetStateSetter.Instance);
            SecureFleetActionPrism = new DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, SecureFleetAction, SecureFleetAction>(ApplicationReducer.SecureFleetActionWrapper.Instance, ApplicationReducer.SecureFleetActionUnwrapper.Instance);
            NetworkStateLens = new DaldaBex.Optics.LensP<ApplicationState, ApplicationState, FSharpOption<NetworkState>, FSharpOption<NetworkState>>(ApplicationReducer.NetworkStateSelector.Instance, ApplicationReducer.NetworkStateSetter.Instance);
            NetworkActionPrism = new DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, NetworkAction, NetworkAction>(ApplicationReducer.NetworkActionWrapper.Instance, ApplicationReducer.NetworkActionUnwrapper.Instance);
            // From here on, the optic halves are read from nested `...Instance` members (for
            // example `ServiceConnectionToAction.ServiceConnectionToActionInstance`) rather than
            // `.Instance`. Only the member naming differs; each field is still built from a
            // wrap/unwrap or get/set pair.
            ServiceConnectionActionPrism = new DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, ServiceConnectionAction, ServiceConnectionAction>(ApplicationReducer.ServiceConnectionToAction.ServiceConnectionToActionInstance, ApplicationReducer.ServiceConnectionSplitter.ServiceConnectionSplitterInstance);
            CredentialsActionPrism = new DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, CredentialsAction, CredentialsAction>(ApplicationReducer.CredentialsToAction.CredentialsToActionInstance, ApplicationReducer.CredentialsSplitter.CredentialsSplitterInstance);
            CredentialsStateLens = new DaldaBex.Optics.LensP<ApplicationState, ApplicationState, FSharpOption<CredentialsState>, FSharpOption<CredentialsState>>(ApplicationReducer.CredentialsStateGetter.CredentialsStateGetterInstance, ApplicationReducer.CredentialsStateSetter.CredentialsStateSetterInstance);
            ImportCredentialsActionPrism = new DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, ImportCredentialsAction, ImportCredentialsAction>(ApplicationReducer.ImportCredentialsToAction.ImportCredentialsToActionInstance, ApplicationReducer.ImportCredentialsSplitter.ImportCredentialsSplitterInstance);
            ImportCredentialsStateLens = new DaldaBex.Optics.LensP<ApplicationState, ApplicationState, ImportCredentialsState, ImportCredentialsState>(ApplicationReducer.ImportCredentialsStateGetter.ImportCredentialsStateGetterInstance, ApplicationReducer.ImportCredentialsStateSetter.ImportCredentialsStateSetterInstance);
            ExportCredentialActionPrism = new DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, ExportCredentialAction, ExportCredentialAction>(ApplicationReducer.ExportCredentialToAction.ExportCredentialToActionInstance, ApplicationReducer.ExportCredentialSplitter.ExportCredentialSplitterInstance);
            ExportCredentialStateLens = new DaldaBex.Optics.LensP<ApplicationState, ApplicationState, ExportCredentialState, ExportCredentialState>(ApplicationReducer.ExportCredentialStateGetter.ExportCredentialStateGetterInstance, ApplicationReducer.ExportCredentialStateSetter.ExportCredentialStateSetterInstance);
            DLRecoveryKeysStateLens = new DaldaBex.Optics.LensP<ApplicationState, ApplicationState, DLRecoveryKeysState, DLRecoveryKeysState>(ApplicationReducer.DLRecoveryKeysStateGetter.DLRecoveryKeysStateGetterInstance, ApplicationReducer.DLRecoveryKeysStateSetter.DLRecoveryKeysStateSetterInstance);
            DLRecoveryKeysActionPrism = new DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, DLRecoveryKeysAction, DLRecoveryKeysAction>(ApplicationReducer.DLRecoveryKeysToAction.DLRecoveryKeysToActionInstance, ApplicationReducer.DLRecoveryKeysSplitter.DLRecoveryKeysSplitterInstance);
            DLRefreshAzureStateLens = new DaldaBex.Optics.LensP<ApplicationState, ApplicationState, FSharpOption<DLRefreshAzureState>, FSharpOption<DLRefreshAzureState>>(ApplicationReducer.DLRefreshAzureStateGetter.DLRefreshAzureStateGetterInstance, ApplicationReducer.DLRefreshAzureStateSetter.DLRefreshAzureStateSetterInstance);
            DLRefreshAzureActionPrism = new DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, DLRefreshAzureAction, DLRefreshAzureAction>(ApplicationReducer.RefreshAzureToAction.RefreshAzureToActionInstance, ApplicationReducer.RefreshAzureSplitter.RefreshAzureSplitterInstance);
            DL2ActionPrism = new DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, DL2Action, DL2Action>(ApplicationReducer.DesktopLogin2ToAction.DesktopLogin2ToActionInstance, ApplicationReducer.DesktopLogin2Splitter.DesktopLogin2SplitterInstance);
            DL2StateLens = new DaldaBex.Optics.LensP<ApplicationState, ApplicationState, DL2State, DL2State>(ApplicationReducer.DL2StateGetter.DL2StateGetterInstance, ApplicationReducer.DL2StateSetter.DL2StateSetterInstance);
            UserVerificationActionPrism = new DaldaBex.Optics.PrismP<ApplicationAction, ApplicationAction, UserVerificationAction, UserVerificationAction>(ApplicationReducer.UserVerificationToAction.UserVerificationToActionInstance, ApplicationReducer.UserVerificationSplitter.UserVerificationSplitterInstance);

            // The reducer chain uses the optics exposed directly on `ApplicationReducer` (such as
            // `_CoreState` and `_CoreAction`), not the fields assigned above. Editing a field
            // therefore changes nothing here. Stages are chained strictly in the order written:
            // core, toast, main window, update, remote config, then `DL`. Main window, remote
            // config and `DL` each get a lens built by `both` from two lenses, so each sees two
            // slices together. The remote config stage is created by calling `remoteConfigReducer`
            // with the endpoint SDK key and a `double` argument before pulling it back.
            DaldaBex.Reducer.Reducer<ApplicationState, ApplicationAction> firstStage = ApplicationReducer.baseApplicationReducer
                .Compose(CoreReducer.coreReducer.Pullback<ApplicationState, ApplicationAction>(ApplicationReducer._CoreState, ApplicationReducer._CoreAction))
                .Compose(ToastReducer.toastReducer.Pullback<ApplicationState, ApplicationAction>(ApplicationReducer._ToastState, ApplicationReducer._ToastAction))
                .Compose(MainWindowReducer.mainWindowReducer.Pullback<ApplicationState, ApplicationAction>(DaldaBex.Optics.both<ApplicationState, MainWindowState, FSharpOption<QuavaLin.ICredential[]>>(ApplicationReducer._MainWindowState, ApplicationReducer._CredentialsOptionState), ApplicationReducer._MainWindowAction))
                .Compose(UpdateReducer.updateReducer.Pullback<ApplicationState, ApplicationAction>(ApplicationReducer._UpdateState, ApplicationReducer._UpdateAction))
                .Compose(RemoteConfigReducer.remoteConfigReducer(DorraFen.EndPointVars.EndPointVars.OptimizelySDKKey, 120d).Pullback<ApplicationState, ApplicationAction>(DaldaBex.Optics.both<ApplicationState, RemoteConfigState, KmEnvironment.RemoteConfigEnvironment.RemoteConfigAttributes>(ApplicationReducer._RemoteConfigState, ApplicationReducer._AttributesState), ApplicationReducer._RemoteConfigAction))
                .Compose(DLReducer.ActionReducer.Pullback<ApplicationState, ApplicationAction>(DaldaBex.Optics.both<ApplicationState, DLState, FSharpOption<EltaRio.Basic.CoreConfig>>(ApplicationReducer._DLState, ApplicationReducer._ConfigState), ApplicationReducer._DLAction));

            // Stores the whole-state lens in a field. The next stage calls the
            // `_ContinuousAuthState` factory again rather than reusing this field, so the two are
            // separate calls.
            ContinuousAuthLens = ApplicationReducer._ContinuousAuthState<ApplicationState, ApplicationState>();
            // Second stage extends the first, adding continuous auth, secure fleet, network and
            // credentials in that order. Continuous auth is pulled back through a whole-state
            // lens, so it can change any part of `ApplicationState`, including slices the earlier
            // stages just wrote.
            DaldaBex.Reducer.Reducer<ApplicationState, ApplicationAction> secondStage = firstStage
                .Compose(ContinuousAutReducer.continuousAuthReducer.Pullback<ApplicationState, ApplicationAction>(ApplicationReducer._ContinuousAuthState<ApplicationState, ApplicationState>(), ApplicationReducer._ContinuousAuthAction))
                .Compose(SecureFleetReducer.secureFleetReducer.Pullback<ApplicationState, ApplicationAction>(ApplicationReducer._SecureFleetState, ApplicationReducer._SecureFleetAction))
                .Compose(NetworkReducer.networkReducer.Pullback<ApplicationState, ApplicationAction>(ApplicationReducer._NetworkState, ApplicationReducer._NetworkAction))
                .Compose(CredentialsReducer.credentialsReducer.Pullback<ApplicationState, ApplicationAction>(ApplicationReducer._CredentialsState, ApplicationReducer._CredentialsAction));

            // Like the continuous-auth field above, this holds a separate call of the generic
            // whole-state lens factory, not the one passed to the service-pipe stage.
            ServicePipeLens = ApplicationReducer._ServicePipeState<ApplicationState, ApplicationState>();
            // Third stage adds service pipe, import credentials, export credential, recovery keys,
            // Azure refresh and `DL2` in that order. The recovery-keys reducer is made by passing
            // `10` to `_DLRecoveryKeysReducer`. It is pulled back through `both` over its own
            // slice and the shared credential array, the same credential lens the main-window
            // stage uses. That gives two stages in the chain access to that array.
            DaldaBex.Reducer.Reducer<ApplicationState, ApplicationAction> thirdStage = secondStage
                .Compose(ServicePipeReducer._ServicePipeReducer.Pullback<ApplicationState, ApplicationAction>(ApplicationReducer._ServicePipeState<ApplicationState, ApplicationState>(), ApplicationReducer._ServicePipeAction))
                .Compose(ImportCredentialsReducer.importCredentialsReducer.Pullback<ApplicationState, ApplicationAction>(ApplicationReducer._ImportCredentialsState, ApplicationReducer._ImportCredentialsAction))
                .Compose(ExportCredentialReducer.exportCredentialReducer.Pullback<ApplicationState, ApplicationAction>(ApplicationReducer._ExportCredentialState, ApplicationReducer._ExportCredentialAction))
                .Compose(DLRecoveryKeysReducer._DLRecoveryKeysReducer(10).Pullback<ApplicationState, ApplicationAction>(DaldaBex.Optics.both<ApplicationState, DLRecoveryKeysState, FSharpOption<QuavaLin.ICredential[]>>(ApplicationReducer._DLRecoveryKeyState, ApplicationReducer._CredentialsOptionState), ApplicationReducer._DLRecoveryKeysAction))
                .Compose(DLRefreshAzureReducer.CombinedReducer.Pullback<ApplicationState, ApplicationAction>(ApplicationReducer._DLRefreshAzureState, ApplicationReducer._DLRefreshAzureAction))
                .Compose(DL2Reducer.dl2Reducer.Pullback<ApplicationState, ApplicationAction>(ApplicationReducer._DL2State, ApplicationReducer._DL2Action));

            // `Unit`-focused lens kept in a field. The final stage below builds its own copy by
            // calling the same factory with the same type arguments.
            UserVerificationLens = ApplicationReducer._UserVerificationState<ApplicationState, Unit>();
            // Final link in the chain. Adding a new feature reducer means appending another
            // `Compose` here or in an earlier stage, with a pullback through a lens and prism. The
            // position chosen fixes where it runs relative to the others.
            AppReducer = thirdStage.Compose(UserVerificationReducer.userVerificationReducer.Pullback<ApplicationState, ApplicationAction>(ApplicationReducer._UserVerificationState<ApplicationState, Unit>(), ApplicationReducer._UserVerificationAction));

            // Arguments are positional and must match the `ApplicationState` constructor's
            // parameter order exactly: 21 values in all, starting with
            // `ApplicationMode.Initializing`. Eight are null and one is `false` (the eighteenth).
            // For parameters typed as `FSharpOption`, null is how C# passes `None`, so those
            // slices start empty. When adding a slice, insert its factory value at the matching
            // position, or values will shift into the wrong parameters wherever the types line up.
            InitialState = new ApplicationState(
                ApplicationMode.Initializing,
                CoreReducer.mkCoreState,
                ToastReducer.mkToastState,
                MainWindowReducer.mkMainWindow,
                null,
                null,
                null,
                UpdateReducer.makeUpdateState,
                RemoteConfigReducer.mkRemoteConfig,
                DLReducer.mkDLState,
                DL2Reducer.mkDL2State,
                SecureFleetReducer.makeSecureFleetState,
                null,
                null,
                null,
                ImportCredentialsReducer.mkImportCredentials,
                ExportCredentialReducer.mkExportCredential,
                false,
                DLRecoveryKeysReducer.mkDLRecoveryKeysState,
                null,
                null);
        }
    }
}
