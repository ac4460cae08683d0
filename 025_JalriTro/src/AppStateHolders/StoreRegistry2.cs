/*
 * Builds the store tree. One root store holds an optional application state and is driven by the
 * composed program reducer. Each view store projects a slice of state from a parent store and
 * embeds its own actions back into the parent's action type. The parents are taken from members of
 * Stores, not from the fields declared here. Nested views such as onboarding sit under the
 * main-window view, so their actions pass through two embeddings on the way to the root.
 */
using Microsoft.FSharp.Core;
using JalriTro;
using MainWindowView = System.Tuple<JalriTro.MainWindowState, Microsoft.FSharp.Core.FSharpOption<JalriTro.CredentialsState>>;
using PinResult = Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.FSharpResult<System.Security.SecureString, string>>;
using FingerprintsResult = Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.FSharpResult<JalriTro.DLEnrolledFingerprints, string>>;

namespace AppStateHolders
{
    internal static class StoreRegistry2
    {
        internal static readonly DaldaBex.Store.Store<FSharpOption<ApplicationState>, ProgramAction> ProgramStore;
        internal static readonly DaldaBex.Store.Store<ApplicationState, ApplicationAction> ApplicationStore;
        internal static readonly DaldaBex.Store.Store<CoreState, CoreAction> CoreStore;
        /// <summary>
        /// The state is a pair of the main window state and the optional credentials state, so this
        /// view reads two parts of the application state at once.
        /// </summary>
        internal static readonly DaldaBex.Store.Store<MainWindowView, MainWindowAction> MainWindowStore;
        internal static readonly DaldaBex.Store.Store<OnboardingState, OnboardingAction> OnboardingStore;
        internal static readonly DaldaBex.Store.Store<DLState, DLAction> DLStore;
        /// <summary>
        /// The two PIN stores and the two fingerprint stores share their types and differ only in
        /// the projection and embedding functions they are built with.
        /// </summary>
        internal static readonly DaldaBex.Store.Store<PinResult, DLCapturePINAction> DLCapturePinStore;
        internal static readonly DaldaBex.Store.Store<PinResult, DLCapturePINAction> DLCapturePinRetryStore;
        internal static readonly DaldaBex.Store.Store<FingerprintsResult, DLCaptureFingerprintsAction> DLFingerprintsStore;
        internal static readonly DaldaBex.Store.Store<FingerprintsResult, DLCaptureFingerprintsAction> DLFingerprintsRetryStore;
        internal static readonly DaldaBex.Store.Store<SecureFleetState, SecureFleetAction> SecureFleetStore;
        internal static readonly DaldaBex.Store.Store<FSharpOption<NetworkState>, NetworkAction> NetworkStore;
        internal static readonly DaldaBex.Store.Store<ToastState, ToastAction> ToastStore;
        internal static readonly DaldaBex.Store.Store<UpdateState, UpdateAction> UpdateStore;
        internal static readonly DaldaBex.Store.Store<FSharpOption<CredentialsState>, CredentialsAction> CredentialsStore;
        internal static readonly DaldaBex.Store.Store<ImportCredentialsState, ImportCredentialsAction> ImportCredentialsStore;
        internal static readonly DaldaBex.Store.Store<ExportCredentialState, ExportCredentialAction> ExportCredentialStore;
        internal static readonly DaldaBex.Store.Store<DL2State, DL2Action> DL2Store;

        static StoreRegistry2()
        {
            // The root starts as None, so no application state exists until ReduceProgram handles
            // a non-application action. Application actions sent before that yield log and fatal
            // effects instead of a state change.
            ProgramStore = DaldaBex.Store.mkStore<FSharpOption<ApplicationState>, ProgramAction>(
                FSharpOption<ApplicationState>.None, ProgramReducer.programReducer);
            // Projects with ProgramToApplicationFunc and wraps each ApplicationAction in the
            // Application case of ProgramAction before it reaches the root reducer.
            ApplicationStore = DaldaBex.Store.view<FSharpOption<ApplicationState>, ProgramAction, ApplicationState, ApplicationAction>(
                Stores.programStore, Stores.ProgramToApplicationFunc.Instance, ProgramReducer._ApplicationAction.embed);
            CoreStore = DaldaBex.Store.view<ApplicationState, ApplicationAction, CoreState, CoreAction>(
                Stores.applicationStore, Stores.ApplicationToCoreFunc.Instance, ApplicationReducer._CoreAction.embed);
            MainWindowStore = DaldaBex.Store.view<ApplicationState, ApplicationAction, MainWindowView, MainWindowAction>(
                Stores.applicationStore, Stores.ApplicationToMainWindowFunc.Instance, ApplicationReducer._MainWindowAction.embed);
            // The parent is the main window view rather than the application store, so an
            // OnboardingAction is first embedded as a MainWindowAction and then passed through
            // that store's own embedding.
            OnboardingStore = DaldaBex.Store.view<MainWindowView, MainWindowAction, OnboardingState, OnboardingAction>(
                Stores.mainWindowStore, Stores.MainWindowToOnboardingFunc.Instance, MainWindowReducer._OnboardingAction.embed);
            DLStore = DaldaBex.Store.view<ApplicationState, ApplicationAction, DLState, DLAction>(
                Stores.applicationStore, Stores.ApplicationToDesktopLoginFunc.Instance, ApplicationReducer._DLAction.embed);
            // Unlike the other views, the PIN and fingerprint stores use dedicated functions from
            // Stores for both directions rather than the embed of an ApplicationReducer prism.
            DLCapturePinStore = DaldaBex.Store.view<ApplicationState, ApplicationAction, PinResult, DLCapturePINAction>(
                Stores.applicationStore, Stores.ApplicationToNewPinFunc.Instance, Stores.DLCapturePinToApplicationFunc.Instance);
            DLCapturePinRetryStore = DaldaBex.Store.view<ApplicationState, ApplicationAction, PinResult, DLCapturePINAction>(
                Stores.applicationStore, Stores.ApplicationToEditPinFunc.Instance, Stores.DLEditPinToApplicationFunc.Instance);
            DLFingerprintsStore = DaldaBex.Store.view<ApplicationState, ApplicationAction, FingerprintsResult, DLCaptureFingerprintsAction>(
                Stores.applicationStore, Stores.ApplicationToNewFingerprintsFunc.Instance, Stores.DLNewFingerprintsToApplicationFunc.Instance);
            DLFingerprintsRetryStore = DaldaBex.Store.view<ApplicationState, ApplicationAction, FingerprintsResult, DLCaptureFingerprintsAction>(
                Stores.applicationStore, Stores.ApplicationToEditFingerprintsFunc.Instance, Stores.DLEditFingerprintsToApplicationFunc.Instance);
            SecureFleetStore = DaldaBex.Store.view<ApplicationState, ApplicationAction, SecureFleetState, SecureFleetAction>(
                Stores.applicationStore, Stores.ApplicationToSecureFleetFunc.Instance, ApplicationReducer._SecureFleetAction.embed);
            // The network and credentials views hold optional state, so code reading them must
            // handle None.
            NetworkStore = DaldaBex.Store.view<ApplicationState, ApplicationAction, FSharpOption<NetworkState>, NetworkAction>(
                Stores.applicationStore, Stores.ApplicationToNetworkFunc.Instance, ApplicationReducer._NetworkAction.embed);
            ToastStore = DaldaBex.Store.view<ApplicationState, ApplicationAction, ToastState, ToastAction>(
                Stores.applicationStore, Stores.ApplicationToToastFunc.Instance, ApplicationReducer._ToastAction.embed);
            UpdateStore = DaldaBex.Store.view<ApplicationState, ApplicationAction, UpdateState, UpdateAction>(
                Stores.applicationStore, Stores.ApplicationToUpdateFunc.Instance, ApplicationReducer._UpdateAction.embed);
            CredentialsStore = DaldaBex.Store.view<ApplicationState, ApplicationAction, FSharpOption<CredentialsState>, CredentialsAction>(
                Stores.applicationStore, Stores.ApplicationToCredentialsFunc.Instance, ApplicationReducer._CredentialsAction.embed);
            ImportCredentialsStore = DaldaBex.Store.view<ApplicationState, ApplicationAction, ImportCredentialsState, ImportCredentialsAction>(
                Stores.applicationStore, Stores.ApplicationToImportCredentialsFunc.Instance, ApplicationReducer._ImportCredentialsAction.embed);
            ExportCredentialStore = DaldaBex.Store.view<ApplicationState, ApplicationAction, ExportCredentialState, ExportCredentialAction>(
                Stores.applicationStore, Stores.ApplicationToExportCredentialFunc.Instance, ApplicationReducer._ExportCredentialAction.embed);
            // DL2 is its own view of the application store, with state and action types separate
            // from those of the DL store above.
            DL2Store = DaldaBex.Store.view<ApplicationState, ApplicationAction, DL2State, DL2Action>(
                Stores.applicationStore, Stores.ApplicationToDL2Func.Instance, ApplicationReducer._DL2Action.embed);
        }
    }
}
