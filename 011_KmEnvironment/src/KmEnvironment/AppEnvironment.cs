using System;
using System.Diagnostics.Eventing.Reader;
using System.Windows;
using Microsoft.FSharp.Core;

namespace KmEnvironment;

public static partial class Environment
{
    /// <summary>
    /// The record of every effect the app may run. The fields carry the names live, mock and
    /// liveTest pass them under; the getters the names the reducers and windows read.
    /// </summary>
    [Serializable]
    public sealed partial class AppEnvironment
    {
        internal FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> fatalFn;
        internal FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> printFn;
        internal FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> debugPrintFn;
        internal DaldaBex.Effect.Effect<Nothing> beepEffect;
        internal FSharpFunc<FSharpFunc<Unit, Unit>, DaldaBex.Effect.Effect<Nothing>> actionFn;
        internal KMCEnvironment kmcEnvironment;
        internal Biometric.BioEnvironment bioEnvironment;
        internal DLEnroll.DLEnrollEnvironment dlEnrollEnvironment;
        internal Service.ServiceEnvironment serviceEnvironment;
        internal User.UserEnvironment userEnvironment;
        internal TPMEnvironment tpmEnvironment;
        internal AsyncEnvironment asyncEnvironment;
        internal RemoteConfigEnvironment.RemoteConfigEffects remoteConfigEnvironment;
        internal PerformanceEnvironment perfEnvironment;
        internal Eventing.EventEnvironment eventEnvironment;
        internal FSharpFunc<nint, DaldaBex.Effect.Effect<Nothing>> watchClipboardFn;
        internal FSharpFunc<nint, DaldaBex.Effect.Effect<Nothing>> unwatchClipboardFn;
        internal DaldaBex.Effect.Effect<FSharpOption<string>> readClipboardEffect;
        internal DaldaBex.Effect.Effect<Nothing> clearClipboardEffect;
        internal DaldaBex.Effect.Effect<FSharpOption<string>> requestUpdateEffect;
        internal DaldaBex.Effect.Effect<FSharpOption<string>> requestWebViewListEffect;
        internal FSharpFunc<string, DaldaBex.Effect.Effect<FSharpResult<Unit, string>>> writeWebViewListFn;
        internal DaldaBex.Effect.Effect<bool> updatesDisabledEffect;
        internal DaldaBex.Effect.Effect<DateTime> currentTimeEffect;
        internal DaldaBex.Effect.Effect<FSharpOption<DateTime>> nextUpdateTimeEffect;
        internal FSharpFunc<FSharpOption<DateTime>, DaldaBex.Effect.Effect<Nothing>> setNextUpdateTimeFn;
        internal DaldaBex.Effect.Effect<FSharpOption<Registry.CredentialIdentifier>> selectedCredentialEffect;
        internal FSharpFunc<FSharpOption<string>, DaldaBex.Effect.Effect<Nothing>> setSelectedCredentialFn;
        internal DaldaBex.Effect.Effect<bool> applicationRedesignEffect;
        internal FSharpFunc<bool, DaldaBex.Effect.Effect<Nothing>> setApplicationRedesignFn;
        internal DaldaBex.Effect.Effect<bool> flagEffect;
        internal FSharpFunc<bool, DaldaBex.Effect.Effect<Nothing>> boolSinkFn;
        internal FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> stringSinkFn;
        internal Scheduler.Dispatcher schedulerA;
        internal Scheduler.Dispatcher schedulerB;
        internal DaldaBex.Effect.Effect<string> stringEffectA;
        internal DaldaBex.Effect.Effect<Microsoft.Win32.PowerModes> powerModeEffect;
        internal FSharpFunc<string, DaldaBex.Effect.Effect<PelreTec.DeviceInfo>> deviceInfoLookupFn;
        internal DaldaBex.Effect.Effect<string> stringEffectB;
        internal DaldaBex.Effect.Effect<string> stringEffectC;
        internal FSharpFunc<Tuple<string, string>, DaldaBex.Effect.Effect<Nothing>> tuplePairFn;
        internal DaldaBex.Effect.Effect<Nothing> voidEffect;
        internal FSharpFunc<Tuple<string, MessageBoxButton, MessageBoxImage>, DaldaBex.Effect.Effect<MessageBoxResult>> messageBoxFnA;
        internal FSharpFunc<Tuple<string, MessageBoxButton, MessageBoxImage>, DaldaBex.Effect.Effect<MessageBoxResult>> messageBoxFnB;
        internal DaldaBex.Effect.Effect<FSharpResult<bool, string>> boolResultEffect;
        internal FSharpFunc<Tuple<bool, int>, DaldaBex.Effect.Effect<FSharpResult<bool, string>>> boolIntResultFn;
        internal DaldaBex.Effect.Effect<string> stringEffectD;
        internal FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, DaldaBex.Effect.Effect<EltaRio.Basic.CoreConfig>>>> coreConfigLookupFn;
        internal DaldaBex.Effect.Effect<Nothing> voidEffectB;
        internal DaldaBex.Effect.Effect<bool> boolEffectA;
        internal DaldaBex.Effect.Effect<bool> boolEffectB;
        internal DaldaBex.Effect.Effect<Nothing> voidEffectC;
        internal FSharpFunc<Tuple<Version, EltaRio.Basic.ManifestRelease, bool, bool>, DaldaBex.Effect.Effect<Nothing>> releaseUpdateFn;
        internal FSharpFunc<Action<CaltaBex.Result<bool, string>>, DaldaBex.Effect.Effect<ulong>> ulongCallbackEffect;
        internal FSharpFunc<ulong, DaldaBex.Effect.Effect<Nothing>> ulongSinkFn;
        internal FSharpFunc<ulong, FSharpFunc<FSharpResult<bool, string>, DaldaBex.Effect.Effect<Nothing>>> ulongResultFn;
        internal FSharpFunc<Tuple<string, string, bool>, DaldaBex.Effect.Effect<FSharpResult<bool, string>>> tupleStringBoolFnA;
        internal FSharpFunc<Tuple<string, string, bool>, DaldaBex.Effect.Effect<FSharpResult<bool, string>>> tupleStringBoolFnB;
        internal DaldaBex.Effect.Effect<Tuple<EventRecord, string>> eventRecordEffect;
        internal DaldaBex.Effect.Effect<FSharpResult<Unit, string>> unitResultEffect;

        public FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> fatal => fatalFn;
        public FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> print => printFn;
        public FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> debugPrint => debugPrintFn;
        public DaldaBex.Effect.Effect<Nothing> beep => beepEffect;
        public FSharpFunc<FSharpFunc<Unit, Unit>, DaldaBex.Effect.Effect<Nothing>> action => actionFn;
        public KMCEnvironment kmc => kmcEnvironment;
        public Biometric.BioEnvironment bio => bioEnvironment;
        public DLEnroll.DLEnrollEnvironment dlEnroll => dlEnrollEnvironment;
        public Service.ServiceEnvironment service => serviceEnvironment;
        public User.UserEnvironment user => userEnvironment;
        public TPMEnvironment tpm => tpmEnvironment;
        public AsyncEnvironment async => asyncEnvironment;
        public RemoteConfigEnvironment.RemoteConfigEffects remoteConfig => remoteConfigEnvironment;
        public PerformanceEnvironment perf => perfEnvironment;
        public Eventing.EventEnvironment @event => eventEnvironment;
        public FSharpFunc<nint, DaldaBex.Effect.Effect<Nothing>> watchClipboard => watchClipboardFn;
        public FSharpFunc<nint, DaldaBex.Effect.Effect<Nothing>> unwatchClipboard => unwatchClipboardFn;
        public DaldaBex.Effect.Effect<FSharpOption<string>> readClipboard => readClipboardEffect;
        public DaldaBex.Effect.Effect<Nothing> clearClipboard => clearClipboardEffect;
        public DaldaBex.Effect.Effect<FSharpOption<string>> requestUpdate => requestUpdateEffect;
        public DaldaBex.Effect.Effect<FSharpOption<string>> requestWebViewList => requestWebViewListEffect;
        public FSharpFunc<string, DaldaBex.Effect.Effect<FSharpResult<Unit, string>>> writeWebViewList => writeWebViewListFn;
        public DaldaBex.Effect.Effect<bool> getUpdatesDisabled => updatesDisabledEffect;
        public DaldaBex.Effect.Effect<DateTime> getCurrentTime => currentTimeEffect;
        public DaldaBex.Effect.Effect<FSharpOption<DateTime>> getNextUpdateTime => nextUpdateTimeEffect;
        public FSharpFunc<FSharpOption<DateTime>, DaldaBex.Effect.Effect<Nothing>> setNextUpdateTime => setNextUpdateTimeFn;
        public DaldaBex.Effect.Effect<FSharpOption<Registry.CredentialIdentifier>> getSelectedCredential => selectedCredentialEffect;
        public FSharpFunc<FSharpOption<string>, DaldaBex.Effect.Effect<Nothing>> setSelectedCredential => setSelectedCredentialFn;
        public DaldaBex.Effect.Effect<bool> getApplicationRedesign => applicationRedesignEffect;
        public FSharpFunc<bool, DaldaBex.Effect.Effect<Nothing>> setApplicationRedesign => setApplicationRedesignFn;
        public DaldaBex.Effect.Effect<bool> getSkipOnboarding => flagEffect;
        public FSharpFunc<bool, DaldaBex.Effect.Effect<Nothing>> setSkipOnboarding => boolSinkFn;
        public FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> log => stringSinkFn;
        public Scheduler.Dispatcher mainScheduler => schedulerA;
        public Scheduler.Dispatcher backgroundScheduler => schedulerB;
        public DaldaBex.Effect.Effect<string> getAppInstanceId => stringEffectA;
        public DaldaBex.Effect.Effect<Microsoft.Win32.PowerModes> powerMode => powerModeEffect;
        public FSharpFunc<string, DaldaBex.Effect.Effect<PelreTec.DeviceInfo>> getDeviceInfo => deviceInfoLookupFn;
        public DaldaBex.Effect.Effect<string> getAppDataFolder => stringEffectB;
        public DaldaBex.Effect.Effect<string> getAssemblyFolder => stringEffectC;
        public FSharpFunc<Tuple<string, string>, DaldaBex.Effect.Effect<Nothing>> writeToFile => tuplePairFn;
        public DaldaBex.Effect.Effect<Nothing> cancelDL => voidEffect;
        public FSharpFunc<Tuple<string, MessageBoxButton, MessageBoxImage>, DaldaBex.Effect.Effect<MessageBoxResult>> messageBox => messageBoxFnA;
        public FSharpFunc<Tuple<string, MessageBoxButton, MessageBoxImage>, DaldaBex.Effect.Effect<MessageBoxResult>> messageBoxTop => messageBoxFnB;
        public DaldaBex.Effect.Effect<FSharpResult<bool, string>> getNetworkConnectivity => boolResultEffect;
        public FSharpFunc<Tuple<bool, int>, DaldaBex.Effect.Effect<FSharpResult<bool, string>>> pollNetworkConnectivity => boolIntResultFn;
        public DaldaBex.Effect.Effect<string> getUnattestedEventUrl => stringEffectD;
        public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, DaldaBex.Effect.Effect<EltaRio.Basic.CoreConfig>>>> mkCoreConfig => coreConfigLookupFn;
        public DaldaBex.Effect.Effect<Nothing> logout => voidEffectB;
        public DaldaBex.Effect.Effect<bool> queryRefreshAzurePolicy => boolEffectA;
        public DaldaBex.Effect.Effect<bool> hasAzureEnrollmentBeenRefreshed => boolEffectB;
        public DaldaBex.Effect.Effect<Nothing> setAzureEnrollmentRefreshed => voidEffectC;
        public FSharpFunc<Tuple<Version, EltaRio.Basic.ManifestRelease, bool, bool>, DaldaBex.Effect.Effect<Nothing>> updateAvailable => releaseUpdateFn;
        public FSharpFunc<Action<CaltaBex.Result<bool, string>>, DaldaBex.Effect.Effect<ulong>> allocatePromptAction => ulongCallbackEffect;
        public FSharpFunc<ulong, DaldaBex.Effect.Effect<Nothing>> removePromptAction => ulongSinkFn;
        public FSharpFunc<ulong, FSharpFunc<FSharpResult<bool, string>, DaldaBex.Effect.Effect<Nothing>>> callPromptAction => ulongResultFn;
        public FSharpFunc<Tuple<string, string, bool>, DaldaBex.Effect.Effect<FSharpResult<bool, string>>> promptForWindowsHello => tupleStringBoolFnA;
        public FSharpFunc<Tuple<string, string, bool>, DaldaBex.Effect.Effect<FSharpResult<bool, string>>> promptForCredUI => tupleStringBoolFnB;
        public DaldaBex.Effect.Effect<Tuple<EventRecord, string>> biometricChanged => eventRecordEffect;
        public DaldaBex.Effect.Effect<FSharpResult<Unit, string>> updateBiometricTime => unitResultEffect;

        public AppEnvironment(FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> fatalFn, FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> printFn, FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> debugPrintFn, DaldaBex.Effect.Effect<Nothing> beepEffect, FSharpFunc<FSharpFunc<Unit, Unit>, DaldaBex.Effect.Effect<Nothing>> actionFn, KMCEnvironment kmcEnvironment, Biometric.BioEnvironment bioEnvironment, DLEnroll.DLEnrollEnvironment dlEnrollEnvironment, Service.ServiceEnvironment serviceEnvironment, User.UserEnvironment userEnvironment, TPMEnvironment tpmEnvironment, AsyncEnvironment asyncEnvironment, RemoteConfigEnvironment.RemoteConfigEffects remoteConfigEnvironment, PerformanceEnvironment perfEnvironment, Eventing.EventEnvironment eventEnvironment, FSharpFunc<nint, DaldaBex.Effect.Effect<Nothing>> watchClipboardFn, FSharpFunc<nint, DaldaBex.Effect.Effect<Nothing>> unwatchClipboardFn, DaldaBex.Effect.Effect<FSharpOption<string>> readClipboardEffect, DaldaBex.Effect.Effect<Nothing> clearClipboardEffect, DaldaBex.Effect.Effect<FSharpOption<string>> requestUpdateEffect, DaldaBex.Effect.Effect<FSharpOption<string>> requestWebViewListEffect, FSharpFunc<string, DaldaBex.Effect.Effect<FSharpResult<Unit, string>>> writeWebViewListFn, DaldaBex.Effect.Effect<bool> updatesDisabledEffect, DaldaBex.Effect.Effect<DateTime> currentTimeEffect, DaldaBex.Effect.Effect<FSharpOption<DateTime>> nextUpdateTimeEffect, FSharpFunc<FSharpOption<DateTime>, DaldaBex.Effect.Effect<Nothing>> setNextUpdateTimeFn, DaldaBex.Effect.Effect<FSharpOption<Registry.CredentialIdentifier>> selectedCredentialEffect, FSharpFunc<FSharpOption<string>, DaldaBex.Effect.Effect<Nothing>> setSelectedCredentialFn, DaldaBex.Effect.Effect<bool> applicationRedesignEffect, FSharpFunc<bool, DaldaBex.Effect.Effect<Nothing>> setApplicationRedesignFn, DaldaBex.Effect.Effect<bool> flagEffect, FSharpFunc<bool, DaldaBex.Effect.Effect<Nothing>> boolSinkFn, FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> stringSinkFn, Scheduler.Dispatcher schedulerA, Scheduler.Dispatcher schedulerB, DaldaBex.Effect.Effect<string> stringEffectA, DaldaBex.Effect.Effect<Microsoft.Win32.PowerModes> powerModeEffect, FSharpFunc<string, DaldaBex.Effect.Effect<PelreTec.DeviceInfo>> deviceInfoLookupFn, DaldaBex.Effect.Effect<string> stringEffectB, DaldaBex.Effect.Effect<string> stringEffectC, FSharpFunc<Tuple<string, string>, DaldaBex.Effect.Effect<Nothing>> tuplePairFn, DaldaBex.Effect.Effect<Nothing> voidEffect, FSharpFunc<Tuple<string, MessageBoxButton, MessageBoxImage>, DaldaBex.Effect.Effect<MessageBoxResult>> messageBoxFnA, FSharpFunc<Tuple<string, MessageBoxButton, MessageBoxImage>, DaldaBex.Effect.Effect<MessageBoxResult>> messageBoxFnB, DaldaBex.Effect.Effect<FSharpResult<bool, string>> boolResultEffect, FSharpFunc<Tuple<bool, int>, DaldaBex.Effect.Effect<FSharpResult<bool, string>>> boolIntResultFn, DaldaBex.Effect.Effect<string> stringEffectD, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, DaldaBex.Effect.Effect<EltaRio.Basic.CoreConfig>>>> coreConfigLookupFn, DaldaBex.Effect.Effect<Nothing> voidEffectB, DaldaBex.Effect.Effect<bool> boolEffectA, DaldaBex.Effect.Effect<bool> boolEffectB, DaldaBex.Effect.Effect<Nothing> voidEffectC, FSharpFunc<Tuple<Version, EltaRio.Basic.ManifestRelease, bool, bool>, DaldaBex.Effect.Effect<Nothing>> releaseUpdateFn, FSharpFunc<Action<CaltaBex.Result<bool, string>>, DaldaBex.Effect.Effect<ulong>> ulongCallbackEffect, FSharpFunc<ulong, DaldaBex.Effect.Effect<Nothing>> ulongSinkFn, FSharpFunc<ulong, FSharpFunc<FSharpResult<bool, string>, DaldaBex.Effect.Effect<Nothing>>> ulongResultFn, FSharpFunc<Tuple<string, string, bool>, DaldaBex.Effect.Effect<FSharpResult<bool, string>>> tupleStringBoolFnA, FSharpFunc<Tuple<string, string, bool>, DaldaBex.Effect.Effect<FSharpResult<bool, string>>> tupleStringBoolFnB, DaldaBex.Effect.Effect<Tuple<EventRecord, string>> eventRecordEffect, DaldaBex.Effect.Effect<FSharpResult<Unit, string>> unitResultEffect)
        {
            this.fatalFn = fatalFn;
            this.printFn = printFn;
            this.debugPrintFn = debugPrintFn;
            this.beepEffect = beepEffect;
            this.actionFn = actionFn;
            this.kmcEnvironment = kmcEnvironment;
            this.bioEnvironment = bioEnvironment;
            this.dlEnrollEnvironment = dlEnrollEnvironment;
            this.serviceEnvironment = serviceEnvironment;
            this.userEnvironment = userEnvironment;
            this.tpmEnvironment = tpmEnvironment;
            this.asyncEnvironment = asyncEnvironment;
            this.remoteConfigEnvironment = remoteConfigEnvironment;
            this.perfEnvironment = perfEnvironment;
            this.eventEnvironment = eventEnvironment;
            this.watchClipboardFn = watchClipboardFn;
            this.unwatchClipboardFn = unwatchClipboardFn;
            this.readClipboardEffect = readClipboardEffect;
            this.clearClipboardEffect = clearClipboardEffect;
            this.requestUpdateEffect = requestUpdateEffect;
            this.requestWebViewListEffect = requestWebViewListEffect;
            this.writeWebViewListFn = writeWebViewListFn;
            this.updatesDisabledEffect = updatesDisabledEffect;
            this.currentTimeEffect = currentTimeEffect;
            this.nextUpdateTimeEffect = nextUpdateTimeEffect;
            this.setNextUpdateTimeFn = setNextUpdateTimeFn;
            this.selectedCredentialEffect = selectedCredentialEffect;
            this.setSelectedCredentialFn = setSelectedCredentialFn;
            this.applicationRedesignEffect = applicationRedesignEffect;
            this.setApplicationRedesignFn = setApplicationRedesignFn;
            this.flagEffect = flagEffect;
            this.boolSinkFn = boolSinkFn;
            this.stringSinkFn = stringSinkFn;
            this.schedulerA = schedulerA;
            this.schedulerB = schedulerB;
            this.stringEffectA = stringEffectA;
            this.powerModeEffect = powerModeEffect;
            this.deviceInfoLookupFn = deviceInfoLookupFn;
            this.stringEffectB = stringEffectB;
            this.stringEffectC = stringEffectC;
            this.tuplePairFn = tuplePairFn;
            this.voidEffect = voidEffect;
            this.messageBoxFnA = messageBoxFnA;
            this.messageBoxFnB = messageBoxFnB;
            this.boolResultEffect = boolResultEffect;
            this.boolIntResultFn = boolIntResultFn;
            this.stringEffectD = stringEffectD;
            this.coreConfigLookupFn = coreConfigLookupFn;
            this.voidEffectB = voidEffectB;
            this.boolEffectA = boolEffectA;
            this.boolEffectB = boolEffectB;
            this.voidEffectC = voidEffectC;
            this.releaseUpdateFn = releaseUpdateFn;
            this.ulongCallbackEffect = ulongCallbackEffect;
            this.ulongSinkFn = ulongSinkFn;
            this.ulongResultFn = ulongResultFn;
            this.tupleStringBoolFnA = tupleStringBoolFnA;
            this.tupleStringBoolFnB = tupleStringBoolFnB;
            this.eventRecordEffect = eventRecordEffect;
            this.unitResultEffect = unitResultEffect;
        }

        /// <summary>Older callers' spellings of log and of the kmc record.</summary>
        public FSharpFunc<string, DaldaBex.Effect.Effect<Nothing>> Log => stringSinkFn;
        public KMCEnvironment Commands => kmcEnvironment;
    }
}
