using System;
using Microsoft.FSharp.Core;

namespace JalriTro
{
    /// <summary>
    /// The whole app state. Every new ApplicationState(...) passes its fields in this one order;
    /// ale..aly are the positional names some files read.
    /// </summary>
    [Serializable]
    public sealed record ApplicationState(
        ApplicationMode mode, CoreState core, ToastState toast, MainWindowState mainWindow,
        FSharpOption<NetworkState> network, FSharpOption<CredentialsState> credentials,
        FSharpOption<EltaRio.Basic.RetirementResponse> retirement, UpdateState update,
        RemoteConfigState remoteConfig, DLState desktopLogin, DL2State desktopLogin2,
        SecureFleetState secureFleet, FSharpOption<string> appInstanceId,
        FSharpOption<Unit> serviceConnection, FSharpOption<Unit> userVerification,
        ImportCredentialsState importCredentials, ExportCredentialState exportCredential, bool isRedesign,
        DLRecoveryKeysState recoveryKeys, FSharpOption<DLRefreshAzureState> refreshAzure, FSharpOption<string> sid) : FRecord
    {
        /// <summary>
        /// ale..aly follow the constructor parameters one for one. Inserting a field shifts every
        /// positional name after it, so files reading those names would then get a different field.
        /// </summary>
        public ApplicationMode ale => mode;
        public CoreState alf => core;
        public ToastState alg => toast;
        public MainWindowState alh => mainWindow;
        public FSharpOption<NetworkState> ali => network;
        public FSharpOption<CredentialsState> alj => credentials;
        public FSharpOption<EltaRio.Basic.RetirementResponse> alk => retirement;
        public UpdateState all => update;
        public RemoteConfigState alm => remoteConfig;
        public DLState aln => desktopLogin;
        public DL2State alo => desktopLogin2;
        public SecureFleetState alp => secureFleet;
        public FSharpOption<string> alq => appInstanceId;
        public FSharpOption<Unit> alr => serviceConnection;
        public FSharpOption<Unit> als => userVerification;
        public ImportCredentialsState alt => importCredentials;
        public ExportCredentialState alu => exportCredential;
        public bool alv => isRedesign;
        public DLRecoveryKeysState alw => recoveryKeys;
        public FSharpOption<DLRefreshAzureState> alx => refreshAzure;
        public FSharpOption<string> aly => sid;
        /// <summary>
        /// These names and the capitalised ones are further aliases of the same positional
        /// properties. A with-expression on the lowercase name therefore changes every alias.
        /// </summary>
        public DLState dl => desktopLogin;
        public DL2State dl2 => desktopLogin2;
        public ApplicationMode Mode => mode;
        public CoreState Core => core;
        public MainWindowState MainWindow => mainWindow;
        public FSharpOption<CredentialsState> Credentials => credentials;
        public RemoteConfigState RemoteConfig => remoteConfig;
        public FSharpOption<EltaRio.Basic.RetirementResponse> Retirement => retirement;
        public bool ApplicationRedesign => isRedesign;
    }

    /// <summary>
    /// Initializing until the core has started, then Active (the app runs; 022 also calls it
    /// Opened), ExitConfirmation while the Yes/No box is up, and Exit (Shutdown) once confirmed.
    /// </summary>
    [Serializable]
    public sealed record ApplicationMode(int Tag) : FRecord
    {
        public static class Tags
        {
            /// <summary>
            /// Active and Opened share 1, and Exit and Shutdown share 3, so IsActive always agrees
            /// with IsOpened and IsExit with IsShutdown. Record equality compares Tag only, so
            /// new(Tags.Opened) equals Active.
            /// </summary>
            public const int Initializing = 0, Active = 1, Opened = 1, ExitConfirmation = 2, Exit = 3, Shutdown = 3;
        }
        public static ApplicationMode Initializing { get; } = new(Tags.Initializing);
        public static ApplicationMode Active { get; } = new(Tags.Active);
        public static ApplicationMode ExitConfirmation { get; } = new(Tags.ExitConfirmation);
        public static ApplicationMode Exit { get; } = new(Tags.Exit);
        public bool IsInitializing => Tag == Tags.Initializing;
        public bool IsActive => Tag == Tags.Active;
        public bool IsOpened => Tag == Tags.Opened;
        public bool IsExitConfirmation => Tag == Tags.ExitConfirmation;
        public bool IsExit => Tag == Tags.Exit;
        public bool IsShutdown => Tag == Tags.Shutdown;
    }
}
