/*
 * Exposes the application's state stores as static properties and defines F# function objects that
 * move values between the whole application state and its parts. Each property reads its store
 * from AppStateHolders.StoreRegistry2 on every access, so this class keeps no store of its own.
 * The selector classes take ApplicationState, the optional program state or the main-window pair,
 * and return one part of it. The action classes go the other way: they wrap a narrow PIN or
 * fingerprint capture action into an ApplicationAction through a chain of embed calls. Each
 * function class is stateless and offers one shared static Instance.
 */
using Microsoft.FSharp.Core;
using System;
using System.Security;

namespace JalriTro
{
    public static partial class Stores
    {
        /// <summary>
        /// The program-level store holds an optional ApplicationState, so callers must handle the
        /// case where no application state exists yet.
        /// </summary>
        public static DaldaBex.Store.Store<FSharpOption<ApplicationState>, ProgramAction> programStore
        {
            // The getter reads the registry at call time and caches nothing, so callers always get
            // whatever the registry currently holds.
            get { return AppStateHolders.StoreRegistry2.ProgramStore; }
        }

        public static DaldaBex.Store.Store<ApplicationState, ApplicationAction> applicationStore
        {
            get { return AppStateHolders.StoreRegistry2.ApplicationStore; }
        }

        public static DaldaBex.Store.Store<CoreState, CoreAction> coreStore
        {
            get { return AppStateHolders.StoreRegistry2.CoreStore; }
        }

        /// <summary>
        /// The state is a pair of the main-window state and the optional credentials. This is the
        /// shape ApplicationToMainWindowFunc builds and MainWindowToOnboardingFunc takes apart.
        /// </summary>
        public static DaldaBex.Store.Store<Tuple<MainWindowState, FSharpOption<CredentialsState>>, MainWindowAction> mainWindowStore
        {
            get { return AppStateHolders.StoreRegistry2.MainWindowStore; }
        }

        public static DaldaBex.Store.Store<OnboardingState, OnboardingAction> onboardingStore
        {
            get { return AppStateHolders.StoreRegistry2.OnboardingStore; }
        }

        /// <summary>
        /// Exposed under a longer name than the registry entry, DLStore, that backs it.
        /// </summary>
        public static DaldaBex.Store.Store<DLState, DLAction> DesktopLoginStore
        {
            get { return AppStateHolders.StoreRegistry2.DLStore; }
        }

        // DLEnrollmentPage
        public static DaldaBex.Store.Store<FSharpOption<FSharpResult<SecureString, string>>, DLCapturePINAction> DLNewPINStore
        {
            // The new-PIN store is backed by the registry's DLCapturePinStore, while the edit
            // variant below uses DLCapturePinRetryStore.
            get { return AppStateHolders.StoreRegistry2.DLCapturePinStore; }
        }

        /// <summary>
        /// Has the same state and action types as DLNewPINStore. The two differ only in the
        /// registry entry behind them, so swapping the entry names would silently send edits to the
        /// enrollment store.
        /// </summary>
        public static DaldaBex.Store.Store<FSharpOption<FSharpResult<SecureString, string>>, DLCapturePINAction> DLEditPINStore
        {
            get { return AppStateHolders.StoreRegistry2.DLCapturePinRetryStore; }
        }

        public static DaldaBex.Store.Store<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, DLCaptureFingerprintsAction> DLNewFingerprintsStore
        {
            // The new-fingerprints store reads DLFingerprintsStore; its edit counterpart reads
            // DLFingerprintsRetryStore.
            get { return AppStateHolders.StoreRegistry2.DLFingerprintsStore; }
        }

        public static DaldaBex.Store.Store<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, DLCaptureFingerprintsAction> DLEditFingerprintsStore
        {
            // Has the same types as DLNewFingerprintsStore; only the registry entry tells them
            // apart.
            get { return AppStateHolders.StoreRegistry2.DLFingerprintsRetryStore; }
        }

        public static DaldaBex.Store.Store<SecureFleetState, SecureFleetAction> secureFleetStore
        {
            get { return AppStateHolders.StoreRegistry2.SecureFleetStore; }
        }

        /// <summary>
        /// The network state is optional, so None here means the application state carries no
        /// network part.
        /// </summary>
        public static DaldaBex.Store.Store<FSharpOption<NetworkState>, NetworkAction> networkStore
        {
            get { return AppStateHolders.StoreRegistry2.NetworkStore; }
        }

        public static DaldaBex.Store.Store<ToastState, ToastAction> toastStore
        {
            get { return AppStateHolders.StoreRegistry2.ToastStore; }
        }

        public static DaldaBex.Store.Store<UpdateState, UpdateAction> updateStore
        {
            get { return AppStateHolders.StoreRegistry2.UpdateStore; }
        }

        /// <summary>
        /// The credentials state is optional as well; the same option value appears as the second
        /// item of the main-window store's state.
        /// </summary>
        public static DaldaBex.Store.Store<FSharpOption<CredentialsState>, CredentialsAction> credentialsStore
        {
            get { return AppStateHolders.StoreRegistry2.CredentialsStore; }
        }

        public static DaldaBex.Store.Store<ImportCredentialsState, ImportCredentialsAction> importCredentialsStore
        {
            get { return AppStateHolders.StoreRegistry2.ImportCredentialsStore; }
        }

        public static DaldaBex.Store.Store<ExportCredentialState, ExportCredentialAction> exportCredentialStore
        {
            get { return AppStateHolders.StoreRegistry2.ExportCredentialStore; }
        }

        public static DaldaBex.Store.Store<DL2State, DL2Action> dl2Store
        {
            get { return AppStateHolders.StoreRegistry2.DL2Store; }
        }

        /// <summary>
        /// Converts the optional program state into an ApplicationState by delegating to
        /// programToApplication with ApplicationState as its type argument. Any handling of None is
        /// left to that method.
        /// </summary>
        internal sealed class ProgramToApplicationFunc : FSharpFunc<FSharpOption<ApplicationState>, ApplicationState>
        {
            internal ProgramToApplicationFunc()
            {
            }

            public override ApplicationState Invoke(FSharpOption<ApplicationState> source)
            {
                return Stores.programToApplication<ApplicationState>(source);
            }

            /// <summary>
            /// The class has no fields, so one shared instance is enough; the internal constructor
            /// keeps other assemblies from creating more.
            /// </summary>
            internal static readonly ProgramToApplicationFunc Instance = new ProgramToApplicationFunc();
        }

        internal sealed class ApplicationToCoreFunc : FSharpFunc<ApplicationState, CoreState>
        {
            internal ApplicationToCoreFunc()
            {
            }

            public override CoreState Invoke(ApplicationState source)
            {
                // Returns the core field directly, with no null check, so a null source throws
                // NullReferenceException.
                return source.core;
            }

            internal static readonly ApplicationToCoreFunc Instance = new ApplicationToCoreFunc();
        }

        internal sealed class ApplicationToMainWindowFunc : FSharpFunc<ApplicationState, Tuple<MainWindowState, FSharpOption<CredentialsState>>>
        {
            internal ApplicationToMainWindowFunc()
            {
            }

            public override Tuple<MainWindowState, FSharpOption<CredentialsState>> Invoke(ApplicationState source)
            {
                // A new Tuple is allocated on every call. Two results built from unchanged fields
                // are therefore equal by value but never the same reference.
                return new Tuple<MainWindowState, FSharpOption<CredentialsState>>(source.mainWindow, source.credentials);
            }

            internal static readonly ApplicationToMainWindowFunc Instance = new ApplicationToMainWindowFunc();
        }

        internal sealed class MainWindowToOnboardingFunc : FSharpFunc<Tuple<MainWindowState, FSharpOption<CredentialsState>>, OnboardingState>
        {
            internal MainWindowToOnboardingFunc()
            {
            }

            public override OnboardingState Invoke(Tuple<MainWindowState, FSharpOption<CredentialsState>> tupledArg)
            {
                // Item2, the credentials option, is ignored; the onboarding state depends only on
                // the main-window part of the pair.
                MainWindowState mainWindow = tupledArg.Item1;
                return mainWindow.onboarding;
            }

            internal static readonly MainWindowToOnboardingFunc Instance = new MainWindowToOnboardingFunc();
        }

        internal sealed class ApplicationToDesktopLoginFunc : FSharpFunc<ApplicationState, DLState>
        {
            internal ApplicationToDesktopLoginFunc()
            {
            }

            public override DLState Invoke(ApplicationState source)
            {
                // Returns the whole dl field, which the PIN and fingerprint selectors below read
                // further into.
                return source.dl;
            }

            internal static readonly ApplicationToDesktopLoginFunc Instance = new ApplicationToDesktopLoginFunc();
        }

        internal sealed class ApplicationToNewPinFunc : FSharpFunc<ApplicationState, FSharpOption<FSharpResult<SecureString, string>>>
        {
            internal ApplicationToNewPinFunc()
            {
            }

            public override FSharpOption<FSharpResult<SecureString, string>> Invoke(ApplicationState source)
            {
                // Reads dl.enrollState.pinResult, an option of a result that is either Ok with a
                // SecureString or Error with a message string. A null dl or enrollState throws
                // NullReferenceException.
                return source.dl.enrollState.pinResult;
            }

            internal static readonly ApplicationToNewPinFunc Instance = new ApplicationToNewPinFunc();
        }

        internal sealed class DLCapturePinToApplicationFunc : FSharpFunc<DLCapturePINAction, ApplicationAction>
        {
            internal DLCapturePinToApplicationFunc()
            {
            }

            public override ApplicationAction Invoke(DLCapturePINAction a)
            {
                // Wraps the action from the inside out. For example, an action a first becomes a
                // new-PIN enrollment action, then a DL enrollment action, and finally a DL
                // application action. Each embed takes the type the previous one returns, so
                // reordering the calls would not compile.
                return ApplicationReducer._DLAction.embed.Invoke(DLReducer._DLEnrollmentAction.embed.Invoke(DLEnrollmentReducer._DLCaptureNewPINAction.embed.Invoke(a)));
            }

            internal static readonly DLCapturePinToApplicationFunc Instance = new DLCapturePinToApplicationFunc();
        }

        internal sealed class ApplicationToEditPinFunc : FSharpFunc<ApplicationState, FSharpOption<FSharpResult<SecureString, string>>>
        {
            internal ApplicationToEditPinFunc()
            {
            }

            public override FSharpOption<FSharpResult<SecureString, string>> Invoke(ApplicationState source)
            {
                // The edit path reads dl.editState.pin, unlike the enrollment path's
                // dl.enrollState.pinResult, although both hold the same option-of-result type.
                return source.dl.editState.pin;
            }

            internal static readonly ApplicationToEditPinFunc Instance = new ApplicationToEditPinFunc();
        }

        internal sealed class DLEditPinToApplicationFunc : FSharpFunc<DLCapturePINAction, ApplicationAction>
        {
            internal DLEditPinToApplicationFunc()
            {
            }

            public override ApplicationAction Invoke(DLCapturePINAction a)
            {
                // Has the same outer wrapper as the new-PIN function, but the middle and inner
                // steps go through _DLEditSettingsAction and _DLCaptureEditPINAction. That sends
                // the action to the edit-settings branch instead of enrollment.
                return ApplicationReducer._DLAction.embed.Invoke(DLReducer._DLEditSettingsAction.embed.Invoke(DLEditSettingsReducer._DLCaptureEditPINAction.embed.Invoke(a)));
            }

            internal static readonly DLEditPinToApplicationFunc Instance = new DLEditPinToApplicationFunc();
        }

        internal sealed class ApplicationToNewFingerprintsFunc : FSharpFunc<ApplicationState, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>>
        {
            internal ApplicationToNewFingerprintsFunc()
            {
            }

            public override FSharpOption<FSharpResult<DLEnrolledFingerprints, string>> Invoke(ApplicationState source)
            {
                // Reads the enrolled-fingerprints result from the enrollment state. Like the PIN
                // result, it is None, Ok with the fingerprints, or Error with a message.
                return source.dl.enrollState.fingerprintsResult;
            }

            internal static readonly ApplicationToNewFingerprintsFunc Instance = new ApplicationToNewFingerprintsFunc();
        }

        internal sealed class DLNewFingerprintsToApplicationFunc : FSharpFunc<DLCaptureFingerprintsAction, ApplicationAction>
        {
            internal DLNewFingerprintsToApplicationFunc()
            {
            }

            public override ApplicationAction Invoke(DLCaptureFingerprintsAction a)
            {
                // Uses the same three-step wrap as the new-PIN function, with
                // _DLCaptureNewFingerprintsAction as the innermost step in place of the PIN embed.
                return ApplicationReducer._DLAction.embed.Invoke(DLReducer._DLEnrollmentAction.embed.Invoke(DLEnrollmentReducer._DLCaptureNewFingerprintsAction.embed.Invoke(a)));
            }

            internal static readonly DLNewFingerprintsToApplicationFunc Instance = new DLNewFingerprintsToApplicationFunc();
        }

        internal sealed class ApplicationToEditFingerprintsFunc : FSharpFunc<ApplicationState, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>>
        {
            internal ApplicationToEditFingerprintsFunc()
            {
            }

            public override FSharpOption<FSharpResult<DLEnrolledFingerprints, string>> Invoke(ApplicationState source)
            {
                // Reads editState.fingerprints, the edit-side counterpart of
                // enrollState.fingerprintsResult.
                return source.dl.editState.fingerprints;
            }

            internal static readonly ApplicationToEditFingerprintsFunc Instance = new ApplicationToEditFingerprintsFunc();
        }

        internal sealed class DLEditFingerprintsToApplicationFunc : FSharpFunc<DLCaptureFingerprintsAction, ApplicationAction>
        {
            internal DLEditFingerprintsToApplicationFunc()
            {
            }

            public override ApplicationAction Invoke(DLCaptureFingerprintsAction a)
            {
                // Goes through the edit-settings branch, with _DLCaptureEditFingerprintsAction
                // innermost. Using the enrollment embed here would apply edits to the enrollment
                // state instead.
                return ApplicationReducer._DLAction.embed.Invoke(DLReducer._DLEditSettingsAction.embed.Invoke(DLEditSettingsReducer._DLCaptureEditFingerprintsAction.embed.Invoke(a)));
            }

            internal static readonly DLEditFingerprintsToApplicationFunc Instance = new DLEditFingerprintsToApplicationFunc();
        }

        internal sealed class ApplicationToSecureFleetFunc : FSharpFunc<ApplicationState, SecureFleetState>
        {
            internal ApplicationToSecureFleetFunc()
            {
            }

            public override SecureFleetState Invoke(ApplicationState state)
            {
                // Returns the secureFleet field unchanged, with no copy or null check.
                return state.secureFleet;
            }

            internal static readonly ApplicationToSecureFleetFunc Instance = new ApplicationToSecureFleetFunc();
        }

        internal sealed class ApplicationToNetworkFunc : FSharpFunc<ApplicationState, FSharpOption<NetworkState>>
        {
            internal ApplicationToNetworkFunc()
            {
            }

            public override FSharpOption<NetworkState> Invoke(ApplicationState state)
            {
                // Passes the network option through as it is, so None stays None.
                return state.network;
            }

            internal static readonly ApplicationToNetworkFunc Instance = new ApplicationToNetworkFunc();
        }

        internal sealed class ApplicationToToastFunc : FSharpFunc<ApplicationState, ToastState>
        {
            internal ApplicationToToastFunc()
            {
            }

            public override ToastState Invoke(ApplicationState state)
            {
                // Returns the toast part of the state unchanged.
                return state.toast;
            }

            internal static readonly ApplicationToToastFunc Instance = new ApplicationToToastFunc();
        }

        internal sealed class ApplicationToUpdateFunc : FSharpFunc<ApplicationState, UpdateState>
        {
            internal ApplicationToUpdateFunc()
            {
            }

            public override UpdateState Invoke(ApplicationState source)
            {
                // Returns the update part of the state unchanged.
                return source.update;
            }

            internal static readonly ApplicationToUpdateFunc Instance = new ApplicationToUpdateFunc();
        }

        internal sealed class ApplicationToCredentialsFunc : FSharpFunc<ApplicationState, FSharpOption<CredentialsState>>
        {
            internal ApplicationToCredentialsFunc()
            {
            }

            public override FSharpOption<CredentialsState> Invoke(ApplicationState source)
            {
                // Returns the same credentials option that ApplicationToMainWindowFunc puts second
                // in its pair, so both selectors see one value.
                return source.credentials;
            }

            internal static readonly ApplicationToCredentialsFunc Instance = new ApplicationToCredentialsFunc();
        }

        internal sealed class ApplicationToImportCredentialsFunc : FSharpFunc<ApplicationState, ImportCredentialsState>
        {
            internal ApplicationToImportCredentialsFunc()
            {
            }

            public override ImportCredentialsState Invoke(ApplicationState source)
            {
                // Returns the importCredentials field unchanged; a null source throws
                // NullReferenceException.
                return source.importCredentials;
            }

            internal static readonly ApplicationToImportCredentialsFunc Instance = new ApplicationToImportCredentialsFunc();
        }

        internal sealed class ApplicationToExportCredentialFunc : FSharpFunc<ApplicationState, ExportCredentialState>
        {
            internal ApplicationToExportCredentialFunc()
            {
            }

            public override ExportCredentialState Invoke(ApplicationState source)
            {
                // Returns the exportCredential field, which is named in the singular unlike the
                // import field.
                return source.exportCredential;
            }

            internal static readonly ApplicationToExportCredentialFunc Instance = new ApplicationToExportCredentialFunc();
        }

        internal sealed class ApplicationToDL2Func : FSharpFunc<ApplicationState, DL2State>
        {
            internal ApplicationToDL2Func()
            {
            }

            public override DL2State Invoke(ApplicationState source)
            {
                // Returns the dl2 field, which sits beside dl and is not reached through it.
                return source.dl2;
            }

            /// <summary>
            /// One shared instance, as with every other function class here; none of them has
            /// per-instance state.
            /// </summary>
            internal static readonly ApplicationToDL2Func Instance = new ApplicationToDL2Func();
        }
    }
}
