using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using DaldaBex;
using AppStateHolders;
using Step = System.Tuple<JalriTro.ApplicationState, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<JalriTro.ApplicationAction>>>;
using Effects = Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<JalriTro.ApplicationAction>>;

namespace JalriTro
{
    public static partial class ApplicationReducer
    {
        /// <summary>
        /// Each of these properties reads ApplicationWiring on every access and caches nothing, so
        /// callers always get what the wiring holds at that moment.
        /// </summary>
        public static ApplicationState mkApplicationState => ApplicationWiring.InitialState;
        public static Reducer.Reducer<ApplicationState, ApplicationAction> baseApplicationReducer => ApplicationWiring.BaseReducer;
        public static Reducer.Reducer<ApplicationState, ApplicationAction> applicationReducer => ApplicationWiring.AppReducer;

        /// <summary>Writes s to the log; the effect never calls back.</summary>
        public static Effect.Effect<T> log<T>(string s) => KmEnvironment.Environment.Current.log.Invoke(s).map(Never<T>.Instance);

        /// <summary>
        /// Each lens focuses one field of ApplicationState and each prism one case of
        /// ApplicationAction. A lens and prism pair is what Pullback takes, as
        /// DLUserValidateReducer shows.
        /// </summary>
        public static Optics.LensP<ApplicationState, ApplicationState, CoreState, CoreState> _CoreState => ApplicationWiring.CoreStateLens;
        public static Optics.PrismP<ApplicationAction, ApplicationAction, CoreAction, CoreAction> _CoreAction => ApplicationWiring.CoreActionPrism;
        public static Optics.LensP<ApplicationState, ApplicationState, ToastState, ToastState> _ToastState => ApplicationWiring.ToastStateLens;
        public static Optics.PrismP<ApplicationAction, ApplicationAction, ToastAction, ToastAction> _ToastAction => ApplicationWiring.ToastActionPrism;
        public static Optics.LensP<ApplicationState, ApplicationState, MainWindowState, MainWindowState> _MainWindowState => ApplicationWiring.MainWindowStateLens;
        public static Optics.PrismP<ApplicationAction, ApplicationAction, MainWindowAction, MainWindowAction> _MainWindowAction => ApplicationWiring.MainWindowActionPrism;
        /// <summary>
        /// In F#, None is the null reference, so code reading an option through a lens like this
        /// one must test for null before using Value.
        /// </summary>
        public static Optics.LensP<ApplicationState, ApplicationState, FSharpOption<QuavaLin.ICredential[]>, FSharpOption<QuavaLin.ICredential[]>> _CredentialsOptionState => ApplicationWiring.CredentialsOptionLens;
        public static Optics.LensP<ApplicationState, ApplicationState, UpdateState, UpdateState> _UpdateState => ApplicationWiring.UpdateStateLens;
        public static Optics.PrismP<ApplicationAction, ApplicationAction, UpdateAction, UpdateAction> _UpdateAction => ApplicationWiring.UpdateActionPrism;
        public static Optics.LensP<ApplicationState, ApplicationState, RemoteConfigState, RemoteConfigState> _RemoteConfigState => ApplicationWiring.RemoteConfigStateLens;
        public static Optics.LensP<ApplicationState, ApplicationState, KmEnvironment.RemoteConfigEnvironment.RemoteConfigAttributes, KmEnvironment.RemoteConfigEnvironment.RemoteConfigAttributes> _AttributesState => ApplicationWiring.RemoteConfigAttributesLens;
        public static Optics.PrismP<ApplicationAction, ApplicationAction, RemoteConfigAction, RemoteConfigAction> _RemoteConfigAction => ApplicationWiring.RemoteConfigActionPrism;
        public static Optics.LensP<ApplicationState, ApplicationState, DLState, DLState> _DLState => ApplicationWiring.DLStateLens;
        public static Optics.LensP<ApplicationState, ApplicationState, FSharpOption<EltaRio.Basic.CoreConfig>, FSharpOption<EltaRio.Basic.CoreConfig>> _ConfigState => ApplicationWiring.CoreConfigLens;
        public static Optics.PrismP<ApplicationAction, ApplicationAction, DLAction, DLAction> _DLAction => ApplicationWiring.DLActionPrism;
        public static Optics.PrismP<ApplicationAction, ApplicationAction, ContinuousAuthAction, ContinuousAuthAction> _ContinuousAuthAction => ApplicationWiring.ContinuousAuthActionPrism;
        public static Optics.LensP<ApplicationState, ApplicationState, SecureFleetState, SecureFleetState> _SecureFleetState => ApplicationWiring.SecureFleetStateLens;
        public static Optics.PrismP<ApplicationAction, ApplicationAction, SecureFleetAction, SecureFleetAction> _SecureFleetAction => ApplicationWiring.SecureFleetActionPrism;
        public static Optics.LensP<ApplicationState, ApplicationState, FSharpOption<NetworkState>, FSharpOption<NetworkState>> _NetworkState => ApplicationWiring.NetworkStateLens;
        public static Optics.PrismP<ApplicationAction, ApplicationAction, NetworkAction, NetworkAction> _NetworkAction => ApplicationWiring.NetworkActionPrism;
        public static Optics.LensP<ApplicationState, ApplicationState, FSharpOption<CredentialsState>, FSharpOption<CredentialsState>> _CredentialsState => ApplicationWiring.CredentialsStateLens;
        public static Optics.PrismP<ApplicationAction, ApplicationAction, CredentialsAction, CredentialsAction> _CredentialsAction => ApplicationWiring.CredentialsActionPrism;
        public static Optics.PrismP<ApplicationAction, ApplicationAction, ServiceConnectionAction, ServiceConnectionAction> _ServicePipeAction => ApplicationWiring.ServiceConnectionActionPrism;
        public static Optics.LensP<ApplicationState, ApplicationState, ImportCredentialsState, ImportCredentialsState> _ImportCredentialsState => ApplicationWiring.ImportCredentialsStateLens;
        public static Optics.PrismP<ApplicationAction, ApplicationAction, ImportCredentialsAction, ImportCredentialsAction> _ImportCredentialsAction => ApplicationWiring.ImportCredentialsActionPrism;
        public static Optics.LensP<ApplicationState, ApplicationState, ExportCredentialState, ExportCredentialState> _ExportCredentialState => ApplicationWiring.ExportCredentialStateLens;
        public static Optics.PrismP<ApplicationAction, ApplicationAction, ExportCredentialAction, ExportCredentialAction> _ExportCredentialAction => ApplicationWiring.ExportCredentialActionPrism;
        public static Optics.LensP<ApplicationState, ApplicationState, DLRecoveryKeysState, DLRecoveryKeysState> _DLRecoveryKeyState => ApplicationWiring.DLRecoveryKeysStateLens;
        public static Optics.PrismP<ApplicationAction, ApplicationAction, DLRecoveryKeysAction, DLRecoveryKeysAction> _DLRecoveryKeysAction => ApplicationWiring.DLRecoveryKeysActionPrism;
        public static Optics.LensP<ApplicationState, ApplicationState, FSharpOption<DLRefreshAzureState>, FSharpOption<DLRefreshAzureState>> _DLRefreshAzureState => ApplicationWiring.DLRefreshAzureStateLens;
        public static Optics.PrismP<ApplicationAction, ApplicationAction, DLRefreshAzureAction, DLRefreshAzureAction> _DLRefreshAzureAction => ApplicationWiring.DLRefreshAzureActionPrism;
        public static Optics.LensP<ApplicationState, ApplicationState, DL2State, DL2State> _DL2State => ApplicationWiring.DL2StateLens;
        public static Optics.PrismP<ApplicationAction, ApplicationAction, DL2Action, DL2Action> _DL2Action => ApplicationWiring.DL2ActionPrism;
        public static Optics.PrismP<ApplicationAction, ApplicationAction, UserVerificationAction, UserVerificationAction> _UserVerificationAction => ApplicationWiring.UserVerificationActionPrism;

        /// <summary>Continuous auth and the service pipe work on the whole state.</summary>
        public static Optics.LensP<S, S, S, S> _ContinuousAuthState<S, T>() => new(IdentityFunction<S>.Instance, ReturnSecondFunction<S, S>.Instance);
        /// <summary>
        /// This is the same lens as _ContinuousAuthState: a reducer pulled back through it reads
        /// and replaces the entire S.
        /// </summary>
        public static Optics.LensP<S, S, S, S> _ServicePipeState<S, T>() => new(IdentityFunction<S>.Instance, ReturnSecondFunction<S, S>.Instance);
        /// <summary>User verification keeps no state.</summary>
        public static Optics.LensP<S, S, Unit, Unit> _UserVerificationState<S, T>() => new(UnitFunction<S>.UnitFunctionInstance, FirstArgumentSelector<S, Unit>.FirstArgumentSelectorInstance);

        /// <summary>
        /// Same keeps the state as it is and returns no effects.
        /// </summary>
        static Step Same(ApplicationState state) => new(state, Effects.Empty);
        /// <summary>
        /// Send returns the state with exactly one effect, which yields the given action.
        /// </summary>
        static Step Send(ApplicationState state, ApplicationAction action) => new(state, Effects.Cons(Effect.pureEffect(action), Effects.Empty));
        /// <summary>
        /// The page changes through a dispatched Navigate action, not by writing mainWindow here.
        /// That way ReduceMainWindowAction sees it and marks the toasts active.
        /// </summary>
        static Step Navigate(ApplicationState state, MainWindowPage page) => Send(state, ApplicationAction.NewMainWindow(MainWindowAction.NewNavigate(page)));

        /// <summary>
        /// The inline toasts follow the window: a shown page makes it active, closing it makes it
        /// inactive. Opening the window after the exit was declined takes the app back to Active.
        /// </summary>
        internal static Step ReduceMainWindowAction(ApplicationState state, ApplicationAction action, Unit _)
        {
            // The cast throws InvalidCastException for any other action case, so only MainWindow
            // actions may be routed here.
            var a = ((ApplicationAction.MainWindow)action).item;
            // Only ExitConfirmation is reset. An Open during Initializing or Exit leaves the mode
            // unchanged.
            if (a.IsOpen && state.mode.IsExitConfirmation)
                state = state with { mode = ApplicationMode.Active };
            // Navigate sends true and Close sends false. Every other MainWindow action, Open
            // included, gives no effect, so the toasts stay inactive until a page is navigated to.
            return a.IsNavigate || a.IsClose ? Send(state, ApplicationAction.NewToast(ToastAction.NewSetIsMainWindowActive(a.IsNavigate))) : Same(state);
        }

        /// <summary>
        /// Update actions change nothing at this level and start no effects.
        /// </summary>
        internal static Step ReduceUpdateAction(ApplicationState state, ApplicationAction action, Unit _) => Same(state);

        /// <summary>
        /// The app instance id is kept before the remote config reducer reads the attributes built
        /// from it, and the device info is collected for it.
        /// </summary>
        internal static Step ReduceRemoteConfigAction(ApplicationState state, ApplicationAction action, Unit _) =>
            ((ApplicationAction.RemoteConfig)action).item is RemoteConfigAction.Initialize i
                ? new(state with { appInstanceId = FSharpOption<string>.Some(i.item) }, Effects.Cons(KmEnvironment.Environment.Current.getDeviceInfo.Invoke(i.item).map(DeviceInfoMapper.Instance), Effects.Empty))
                : Same(state);

        /// <summary>A pasted app link is imported the way a scanned one is.</summary>
        internal static Step ReducePastedUri(ApplicationState state, string uri, Unit _) =>
            Send(state, ApplicationAction.NewImportCredentials(ImportCredentialsAction.NewQRCode(uri)));

        /// <summary>
        /// The response is stored as Some and no effect follows.
        /// </summary>
        internal static Step ReduceRetirementResult(ApplicationState state, FSharpResult<EltaRio.Basic.RetirementResponse, string> result, Unit _) =>
            Same(state with { retirement = FSharpOption<EltaRio.Basic.RetirementResponse>.Some(result.ResultValue) });

        /// <summary>Import modes have their pages; a finished import refreshes the credential list.</summary>
        internal static Step ReduceImportCredentialsAction(ApplicationState state, ApplicationAction action, Unit _) =>
            ((ApplicationAction.ImportCredentials)action).item switch
            {
                ImportCredentialsAction.SetMode { Item: var m } when m.IsCameraMode => Navigate(state, MainWindowPage.ImportCamera),
                ImportCredentialsAction.SetMode { Item: var m } when m.IsCodeMode => Navigate(state, MainWindowPage.ImportCode),
                ImportCredentialsAction.ImportCredentialsResponse { Item: var r } when r.IsOk => Send(state, ApplicationAction.NewCredentials(CredentialsAction.UpdateCredentials)),
                _ => Same(state),
            };

        /// <summary>A failed passkey export is told to the user.</summary>
        internal static Step ReduceExportCredentialAction(ApplicationState state, ExportCredentialAction action, Unit _) =>
            action is ExportCredentialAction.ExportV3Response { Item: var r } && r.IsError
                ? Send(state, ApplicationAction.NewToast(ToastAction.NewShowToast(EltaRio.Notifications.Toast.NewError(r.ErrorValue))))
                : Same(state);

        /// <summary>Each enrolment view has its page.</summary>
        internal static Step apa(ApplicationState state, DLEnrollmentAction action, Unit _)
        {
            // The cast requires a Navigate action; any other DLEnrollmentAction case throws.
            var view = ((DLEnrollmentAction.Navigate)action).item;
            // A fingerprint view whose tag is neither 1 nor 2 gives null. Every enrolment view tag
            // above 4 ends on EnrollCachingError.
            var page = view switch
            {
                DLEnrollmentView.DLCapturePIN p => p.item.IsDLViewConfirmPIN ? MainWindowPage.ConfirmPIN : MainWindowPage.CreatePIN,
                DLEnrollmentView.DLCaptureFingerprints f => f.item.Tag switch { 1 => MainWindowPage.FingerprintSelection, 2 => MainWindowPage.FingerprintScan, _ => null },
                _ => view.Tag switch
                {
                    0 => MainWindowPage.EnrollStartView, 1 => MainWindowPage.EnrollInProgress, 2 => MainWindowPage.EnrollSuccess,
                    3 => MainWindowPage.EnrollError, 4 => MainWindowPage.EnrollCaching, _ => MainWindowPage.EnrollCachingError,
                },
            };
            // A null page means no navigation: the state comes back unchanged with no effect.
            return page == null ? Same(state) : Navigate(state, page);
        }

        /// <summary>Maps the value of an effect that never calls back.</summary>
        internal sealed class Never<T> : FSharpFunc<Nothing, T>
        {
            /// <summary>
            /// One shared instance per T is enough because it holds no state.
            /// </summary>
            internal static readonly Never<T> Instance = new();
            /// <summary>
            /// This throws if it is ever invoked, so an effect that does call back fails loudly
            /// instead of dispatching an invented action.
            /// </summary>
            public override T Invoke(Nothing x) => throw new Exception("never called");
        }

        /// <summary>
        /// Map wraps a delegate as an FSharpFunc so Effect.map can take it. Each call forwards to
        /// f.
        /// </summary>
        internal sealed class Map<T> : FSharpFunc<T, ApplicationAction>
        {
            readonly Func<T, ApplicationAction> f;
            internal Map(Func<T, ApplicationAction> f) => this.f = f;
            public override ApplicationAction Invoke(T x) => f(x);
        }

        /// <summary>
        /// Each holder builds its Map once, when the class is first used. It turns an effect's
        /// result into the ApplicationAction case that carries that result.
        /// </summary>
        internal static class SidResultMapper { internal static readonly Map<FSharpResult<string, string>> Instance = new(ApplicationAction.NewSIDResult); }
        /// <summary>
        /// Its Initialize reaches ReduceRemoteConfigAction. That reducer stores the id and fetches
        /// device info, which DeviceInfoMapper turns into DeviceInfoRetrieved.
        /// </summary>
        internal static class AppInstanceIdMapper { internal static readonly Map<string> Instance = new(id => ApplicationAction.NewRemoteConfig(RemoteConfigAction.NewInitialize(id))); }
        internal static class DeviceInfoMapper { internal static readonly Map<PelreTec.DeviceInfo> Instance = new(ApplicationAction.NewDeviceInfoRetrieved); }
        internal static class ClipboardContentsMapper { internal static readonly Map<FSharpOption<string>> Instance = new(ApplicationAction.NewPastedContents); }
        internal static class StartUpdateResultMapper { internal static readonly Map<FSharpResult<Unit, string>> Instance = new(ApplicationAction.NewStartUpdateCompleted); }
        internal static class CancelUpdateResultMapper { internal static readonly Map<FSharpResult<Unit, string>> Instance = new(ApplicationAction.NewCancelUpdateCompleted); }
        internal static class BiometricUpdateResultMapper { internal static readonly Map<FSharpResult<Unit, string>> Instance = new(ApplicationAction.NewBiometricTimestampResult); }
        internal static class CredentialValidationFuncs { internal static readonly Map<bool> aqf = new(ok => ApplicationAction.NewDesktopLogin(DLAction.NewEnrollAction(DLEnrollmentAction.NewValidCredential(ok)))); }

        /// <summary>Yes closes the app; any other answer goes back to the main window.</summary>
        internal static class ExitConfirmationResultMapper
        {
            /// <summary>
            /// Only Yes closes the app. No, Cancel or a dismissed box reopens the main window, and
            /// ReduceMainWindowAction then turns ExitConfirmation back into Active.
            /// </summary>
            internal static readonly Map<System.Windows.MessageBoxResult> Instance = new(r =>
                r == System.Windows.MessageBoxResult.Yes ? ApplicationAction.CloseApplication : ApplicationAction.NewMainWindow(MainWindowAction.Open));
        }

        /// <summary>
        /// All these holders share the one Never instance. None of them can produce an action; they
        /// only give each effect a result type.
        /// </summary>
        internal static class SidErrorLogMapper { internal static readonly Never<ApplicationAction> Instance = Never<ApplicationAction>.Instance; }
        internal static class MissingSidLogMapper { internal static readonly Never<ApplicationAction> Instance = Never<ApplicationAction>.Instance; }
        internal static class BiometricChangedLogMapper { internal static readonly Never<ApplicationAction> Instance = Never<ApplicationAction>.Instance; }
        internal static class BiometricTimestampLogMapper { internal static readonly Never<ApplicationAction> Instance = Never<ApplicationAction>.Instance; }
        internal static class BiometricTimestampErrorLogMapper { internal static readonly Never<ApplicationAction> Instance = Never<ApplicationAction>.Instance; }
        internal static class StartUpdateErrorLogMapper { internal static readonly Never<ApplicationAction> Instance = Never<ApplicationAction>.Instance; }
        internal static class StartUpdateSuccessLogMapper { internal static readonly Never<ApplicationAction> Instance = Never<ApplicationAction>.Instance; }
        internal static class CancelUpdateErrorLogMapper { internal static readonly Never<ApplicationAction> Instance = Never<ApplicationAction>.Instance; }
        internal static class CancelUpdateSuccessLogMapper { internal static readonly Never<ApplicationAction> Instance = Never<ApplicationAction>.Instance; }
        internal static class ClearClipboardMapper { internal static readonly Never<ApplicationAction> Instance = Never<ApplicationAction>.Instance; }
        internal static class WatchClipboardMapper { internal static readonly Never<ApplicationAction> Instance = Never<ApplicationAction>.Instance; }
        internal static class UnwatchClipboardMapper { internal static readonly Never<ApplicationAction> Instance = Never<ApplicationAction>.Instance; }
        internal static class DeviceInfoWriteMapper { internal static readonly Never<ApplicationAction> Instance = Never<ApplicationAction>.Instance; }
        internal static class RedesignSetMapper { internal static readonly Never<ApplicationAction> Instance = Never<ApplicationAction>.Instance; }
        internal static class MockPasswordChangedMapper { internal static readonly Never<ApplicationAction> Instance = Never<ApplicationAction>.Instance; }
        internal static class PromptCalledMapper { internal static readonly Never<ApplicationAction> Instance = Never<ApplicationAction>.Instance; }
        internal static class PromptRemovedMapper { internal static readonly Never<ApplicationAction> Instance = Never<ApplicationAction>.Instance; }
        internal static class UpdateProgressMapper { internal static readonly Never<ApplicationAction> aqg = Never<ApplicationAction>.Instance; }

        /// <summary>Starts the enrolment of (handle, credential ID) with the new logger; it is built with the ID first.</summary>
        internal sealed class EnrollLoggerMapper : FSharpFunc<BIEventClient.IEventLogger, ApplicationAction>
        {
            readonly string id, handle;
            /// <summary>
            /// Both arguments are strings, so swapping them at a call site still compiles.
            /// NewStartEnrollment receives handle first, then id.
            /// </summary>
            internal EnrollLoggerMapper(string id, string handle) { this.id = id; this.handle = handle; }
            public override ApplicationAction Invoke(BIEventClient.IEventLogger logger) => ApplicationAction.NewDesktopLogin(DLAction.NewStartEnrollment(handle, id, logger));
        }

        internal sealed class UnEnrollLoggerMapper : FSharpFunc<BIEventClient.IEventLogger, ApplicationAction>
        {
            readonly string a, b;
            /// <summary>
            /// a and b reach NewUnenroll in the order given; unlike EnrollLoggerMapper, nothing is
            /// reordered.
            /// </summary>
            internal UnEnrollLoggerMapper(string a, string b) { this.a = a; this.b = b; }
            public override ApplicationAction Invoke(BIEventClient.IEventLogger logger) => ApplicationAction.NewDesktopLogin(DLAction.NewUnenroll(a, b, logger));
        }

        /// <summary>A prompt slot was allocated: the request goes on with its id, to the prompt it asked for.</summary>
        internal class PromptAllocatedMapper : FSharpFunc<ulong, ApplicationAction>
        {
            readonly UserVerificationRequest request;
            readonly Func<UserVerificationInternalRequest, UserVerificationAction> next;
            /// <summary>
            /// The default next step is VerifyUser. The subclasses pick PerformCredUI or
            /// PerformUserConsentVerifier instead.
            /// </summary>
            internal PromptAllocatedMapper(UserVerificationRequest request) : this(request, UserVerificationAction.NewVerifyUser) { }
            protected PromptAllocatedMapper(UserVerificationRequest request, Func<UserVerificationInternalRequest, UserVerificationAction> next) { this.request = request; this.next = next; }
            /// <summary>
            /// The original request and the allocated id travel together from here on.
            /// </summary>
            public override ApplicationAction Invoke(ulong id) => ApplicationAction.NewUserVerification(next(new UserVerificationInternalRequest(request, id)));
        }

        internal sealed class CredUIPromptAllocatedMapper : PromptAllocatedMapper
        {
            internal CredUIPromptAllocatedMapper(UserVerificationRequest request) : base(request, UserVerificationAction.NewPerformCredUI) { }
        }

        internal sealed class UserConsentPromptAllocatedMapper : PromptAllocatedMapper
        {
            internal UserConsentPromptAllocatedMapper(UserVerificationRequest request) : base(request, UserVerificationAction.NewPerformUserConsentVerifier) { }
        }

        /// <summary>Shows the message, when there is one, as a toast with the icon.</summary>
        internal sealed class ToastIconHandler : FSharpFunc<FSharpOption<string>, Effects>
        {
            readonly EltaRio.Notifications.ToastIcon icon;
            internal ToastIconHandler(EltaRio.Notifications.ToastIcon icon) => this.icon = icon;
            public override Effects Invoke(FSharpOption<string> message)
            {
                // None arrives as null, so a missing message shows no toast and returns no effect.
                if (message == null)
                    return Effects.Empty;
                // Every field except the text and the icon comes from Toast.Empty, so the defaults
                // live in one place.
                var e = EltaRio.Notifications.Toast.Empty;
                var toast = new EltaRio.Notifications.Toast(message.Value, icon, e.Location, e.Duration, e.Open, e.Credential, e.Context);
                // The result is exactly one ShowToast action.
                return Effects.Cons(Effect.pureEffect(ApplicationAction.NewToast(ToastAction.NewShowToast(toast))), Effects.Empty);
            }
        }
    }
}
