/*
 * Builds the ready-made AppEnvironment bundles and the function objects the live bundle is wired
 * to. live connects each capability to effects that act on the console, sound, clipboard and other
 * services. mock mostly uses no-op, empty or fixed-value effects. liveTest copies a live bundle
 * and replaces two update-related effects. Each effect wraps an FSharpFunc whose Invoke receives a
 * continuation and returns Unit, and the action classes here do their work only inside Invoke. The
 * factory classes are field-free singletons that capture an argument (a message, a callback or a
 * window handle) in a new action object and wrap it in an effect.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.IO;
using System.Media;
using DaldaBex;
using Microsoft.FSharp.Core;


namespace KmEnvironment;

public static partial class Environment
{
    public sealed partial class AppEnvironment
    {
        /// <summary>
        /// Each read runs this getter again, so every access builds a new AppEnvironment and reads
        /// every sub-environment's live member again. A caller that needs one consistent bundle
        /// should read this once and keep the result.
        /// </summary>
        public static AppEnvironment live
        {
            get
            {
                // A fatal message becomes an effect that throws when run, so it aborts whatever is
                // executing that effect rather than logging and continuing.
                FSharpFunc<string, Effect.Effect<Nothing>> fatalFn = ThrowEffectFactory.Instance;
                FSharpFunc<string, Effect.Effect<Nothing>> printFn = PrintEffectFactory.Instance;
                // Debug output is dropped in this bundle: the factory ignores its message and
                // returns an effect over the shared no-op action.
                FSharpFunc<string, Effect.Effect<Nothing>> debugPrintFn = NoOpEffectFactory.Instance;
                Effect.Effect<Nothing> beepEffect = new(BeepAction.Instance);
                // Lifts any Unit-to-Unit callback into an effect so it can be sequenced with the
                // others. The callback runs each time the effect is invoked, not here.
                FSharpFunc<FSharpFunc<Unit, Unit>, Effect.Effect<Nothing>> actionFn = CallbackEffectFactory.Instance;
                KMCEnvironment kmcEnvironment = KMCEnvironment.Live;
                Biometric.BioEnvironment bioEnvironment = Biometric.BioEnvironment.live;
                DLEnroll.DLEnrollEnvironment dlEnrollEnvironment = DLEnroll.DLEnrollEnvironment.live;
                // Building this effect does not cancel anything; the cancelDesktopLogin delegate
                // is called only when the effect is run.
                Effect.Effect<Nothing> voidEffect = new(CancelLoginAction.Instance);
                Service.ServiceEnvironment serviceEnvironment = Service.ServiceEnvironment.live;
                User.UserEnvironment userEnvironment = User.UserEnvironment.live;
                TPMEnvironment tpmEnvironment = TPMEnvironment.live;
                AsyncEnvironment asyncEnvironment = AsyncEnvironment.live;
                RemoteConfigEnvironment.RemoteConfigEffects remoteConfigEnvironment = RemoteConfigEnvironment.RemoteConfigEffects.live;
                PerformanceEnvironment perfEnvironment = PerformanceEnvironment.live;
                Eventing.EventEnvironment eventEnvironment = Eventing.EventEnvironment.live;
                // Clipboard watching takes a window handle. To unregister a window, the remove
                // function below must be given the same handle that was passed here.
                FSharpFunc<nint, Effect.Effect<Nothing>> watchClipboardFn = AddClipboardListenerFactory.Instance;
                FSharpFunc<nint, Effect.Effect<Nothing>> unwatchClipboardFn = RemoveClipboardListenerFactory.Instance;
                Effect.Effect<FSharpOption<string>> readClipboardEffect = new(ReadClipboardTextAction.Instance);
                Effect.Effect<Nothing> clearClipboardEffect = new(ClearClipboardAction.Instance);
                Effect.Effect<FSharpOption<string>> requestUpdateEffect = new(EmptyClipboardTextAction.Instance);
                Effect.Effect<FSharpOption<string>> requestWebViewListEffect = new(ReadWebViewList.Instance);
                var writeWebViewListFn = WriteWebViewListEffect.Instance;
                Effect.Effect<bool> updatesDisabledEffect = new(ReadUpdatesDisabled.Instance);
                Effect.Effect<DateTime> currentTimeEffect = new(ReadUtcNow.Instance);
                Effect.Effect<FSharpOption<DateTime>> nextUpdateTimeEffect = new(ReadNextUpdateTime.Instance);
                var setNextUpdateTimeFn = SetNextUpdateTimeEffect.Instance;
                Effect.Effect<FSharpOption<Registry.CredentialIdentifier>> selectedCredentialEffect = new(ReadSelectedCredential.Instance);
                var setSelectedCredentialFn = SetSelectedCredentialEffect.Instance;
                Effect.Effect<bool> applicationRedesignEffect = new(ReadApplicationRedesign.Instance);
                var setApplicationRedesignFn = SetApplicationRedesignEffect.Instance;
                Effect.Effect<bool> flagEffect = new(ReturnFalse.Instance);
                var boolSinkFn = SetSkipOnboardingEffect.Instance;
                var stringSinkFn = LogEntryEffect.Instance;
                // Both dispatchers are built from AsyncEnvironment.live directly rather than from
                // the asyncEnvironment local above.
                var schedulerA = Scheduler.Dispatcher.main(AsyncEnvironment.live);
                var schedulerB = Scheduler.Dispatcher.background(AsyncEnvironment.live);
                Effect.Effect<string> stringEffectA = new(ReadDistinctId.Instance);
                Effect.Effect<Microsoft.Win32.PowerModes> powerModeEffect = new(SubscribePowerModeEvent.Instance);
                var deviceInfoLookupFn = CollectDeviceInfoEffect.Instance;
                Effect.Effect<string> stringEffectB = new(GetKeyMakerFolderPath.Instance);
                Effect.Effect<string> stringEffectC = new(GetExecutingAssemblyDirectory.Instance);
                var tuplePairFn = WriteFileEffect.Instance;
                var messageBoxFnA = MessageBoxEffectFactory.Instance;
                var messageBoxFnB = TopMessageBoxEffectFactory.Instance;
                Effect.Effect<FSharpResult<bool, string>> boolResultEffect = new(ResultContinuation.Instance);
                var boolIntResultFn = ConnectionPollEffectFactory.Instance;
                Effect.Effect<string> stringEffectD = new(UnattestedEventUrlProvider.Instance);
                var coreConfigLookupFn = CoreConfigEffectFactory.Instance;
                Effect.Effect<Nothing> voidEffectB = new(LogoutWindowsSession.Instance);
                Effect.Effect<bool> boolEffectA = new(QueryAzurePolicyRefresh.Instance);
                Effect.Effect<bool> boolEffectB = new(AzureEnrollmentRefreshedQuery.Instance);
                Effect.Effect<Nothing> voidEffectC = new(MarkAzureEnrollmentRefreshed.Instance);
                var releaseUpdateFn = UpdateAvailableEffectFactory.Instance;
                var ulongCallbackEffect = AllocatePromptIdEffectFactory.Instance;
                var ulongSinkFn = RemovePromptCallbackEffectFactory.Instance;
                var ulongResultFn = CallPromptCallbackEffectFactory.Instance;
                var tupleStringBoolFnA = CredentialValidationEffect.Instance;
                var tupleStringBoolFnB = CredentialPromptEffect.Instance;
                Effect.Effect<Tuple<EventRecord, string>> eventRecordEffect = new(BiometricChangeListener.Instance);
                Effect.Effect<FSharpResult<Unit, string>> unitResultEffect = new(OpenAuthenticatorDatabase.Instance);
                // The constructor is positional, so this list must follow its parameter order
                // exactly. voidEffect is declared early but passed between tuplePairFn and
                // messageBoxFnA. Several neighbouring parameters share a type, so swapping two of
                // them would still compile but would wire a capability to the wrong effect.
                return new AppEnvironment(fatalFn, printFn, debugPrintFn, beepEffect, actionFn, kmcEnvironment, bioEnvironment, dlEnrollEnvironment, serviceEnvironment, userEnvironment, tpmEnvironment, asyncEnvironment, remoteConfigEnvironment, perfEnvironment, eventEnvironment, watchClipboardFn, unwatchClipboardFn, readClipboardEffect, clearClipboardEffect, requestUpdateEffect, requestWebViewListEffect, writeWebViewListFn, updatesDisabledEffect, currentTimeEffect, nextUpdateTimeEffect, setNextUpdateTimeFn, selectedCredentialEffect, setSelectedCredentialFn, applicationRedesignEffect, setApplicationRedesignFn, flagEffect, boolSinkFn, stringSinkFn, schedulerA, schedulerB, stringEffectA, powerModeEffect, deviceInfoLookupFn, stringEffectB, stringEffectC, tuplePairFn, voidEffect, messageBoxFnA, messageBoxFnB, boolResultEffect, boolIntResultFn, stringEffectD, coreConfigLookupFn, voidEffectB, boolEffectA, boolEffectB, voidEffectC, releaseUpdateFn, ulongCallbackEffect, ulongSinkFn, ulongResultFn, tupleStringBoolFnA, tupleStringBoolFnB, eventRecordEffect, unitResultEffect);
            }
        }
        /// <summary>
        /// Like live, each read builds a new bundle. Most capabilities are filled with no-op
        /// handlers, empty effects or effects given a fixed value, so code run against this bundle
        /// mostly avoids the console, sound and clipboard.
        /// </summary>
        public static AppEnvironment mock
        {
            get
            {
                // Unlike live, a fatal message is swallowed instead of thrown, so code run against
                // this bundle keeps going past a fatal report.
                FSharpFunc<string, Effect.Effect<Nothing>> fatalFn = NoOpStringHandlerA.Instance;
                FSharpFunc<string, Effect.Effect<Nothing>> printFn = NoOpStringHandlerB.Instance;
                FSharpFunc<string, Effect.Effect<Nothing>> debugPrintFn = NoOpStringHandlerC.Instance;
                Effect.Effect<Nothing> beepEffect = Effect.Effect<Nothing>.empty;
                FSharpFunc<FSharpFunc<Unit, Unit>, Effect.Effect<Nothing>> actionFn = UnitContinuationEffect.Instance;
                RemoteConfigEnvironment.RemoteConfigEffects remoteConfigEnvironment = RemoteConfigEnvironment.RemoteConfigEffects.mock;
                PerformanceEnvironment perfEnvironment = PerformanceEnvironment.mock;
                KMCEnvironment kmcEnvironment = KMCEnvironment.Mock;
                Biometric.BioEnvironment bioEnvironment = Biometric.BioEnvironment.mock;
                DLEnroll.DLEnrollEnvironment dlEnrollEnvironment = DLEnroll.DLEnrollEnvironment.mock;
                Effect.Effect<Nothing> voidEffect = new(UnitContinuationNoOp.Instance);
                // The service environment is constructed directly from two empty effects rather
                // than read from a mock member.
                Service.ServiceEnvironment serviceEnvironment = new(Effect.Effect<ServiceConnection.ServicePipeAction>.empty, Effect.Effect<Nothing>.empty);
                User.UserEnvironment userEnvironment = User.UserEnvironment.mock;
                TPMEnvironment tpmEnvironment = TPMEnvironment.mock;
                AsyncEnvironment asyncEnvironment = AsyncEnvironment.mock;
                Eventing.EventEnvironment eventEnvironment = Eventing.EventEnvironment.mock;
                FSharpFunc<nint, Effect.Effect<Nothing>> watchClipboardFn = WindowHandleNoOpA.Instance;
                FSharpFunc<nint, Effect.Effect<Nothing>> unwatchClipboardFn = WindowHandleNoOpB.Instance;
                // null is how F# represents None, so each option-typed effect set up with
                // NewEmpty(null) here is given no value.
                Effect.Effect<FSharpOption<string>> readClipboardEffect = Effect.Effect<FSharpOption<string>>.NewEmpty(null);
                Effect.Effect<Nothing> clearClipboardEffect = Effect.Effect<Nothing>.empty;
                Effect.Effect<FSharpOption<string>> requestUpdateEffect = Effect.Effect<FSharpOption<string>>.NewEmpty(null);
                Effect.Effect<FSharpOption<string>> requestWebViewListEffect = Effect.Effect<FSharpOption<string>>.NewEmpty(null);
                var writeWebViewListFn = OkUnitStringEffect.Instance;
                Effect.Effect<bool> updatesDisabledEffect = Effect.Effect<bool>.NewEmpty(false);
                // Time comes from SchedulerNowProvider, not from the action live uses.
                Effect.Effect<DateTime> currentTimeEffect = new(SchedulerNowProvider.Instance);
                Effect.Effect<FSharpOption<DateTime>> nextUpdateTimeEffect = Effect.Effect<FSharpOption<DateTime>>.NewEmpty(null);
                var setNextUpdateTimeFn = NoOpDateOptionHandler.Instance;
                Effect.Effect<FSharpOption<Registry.CredentialIdentifier>> selectedCredentialEffect = Effect.Effect<FSharpOption<Registry.CredentialIdentifier>>.NewEmpty(null);
                var setSelectedCredentialFn = NoOpOptionalStringHandler.Instance;
                Effect.Effect<bool> applicationRedesignEffect = Effect.Effect<bool>.NewEmpty(false);
                var setApplicationRedesignFn = NoOpBoolHandlerA.Instance;
                // This is given true here, while live wires ReturnFalse.Instance for the same
                // slot.
                Effect.Effect<bool> flagEffect = Effect.Effect<bool>.NewEmpty(true);
                var boolSinkFn = NoOpBoolHandlerB.Instance;
                var stringSinkFn = NoOpStringHandlerD.Instance;
                // Both dispatchers use AsyncEnvironment.mock, so scheduling goes through the same
                // kind of async environment as the asyncEnvironment field.
                var schedulerA = Scheduler.Dispatcher.main(AsyncEnvironment.mock);
                var schedulerB = Scheduler.Dispatcher.background(AsyncEnvironment.mock);
                Effect.Effect<string> stringEffectA = new(MachineIdProvider.Instance);
                Effect.Effect<Microsoft.Win32.PowerModes> powerModeEffect = Effect.Effect<Microsoft.Win32.PowerModes>.empty;
                var deviceInfoLookupFn = NoOpDeviceInfoHandler.Instance;
                Effect.Effect<string> stringEffectB = new(RelativeRootProvider.Instance);
                Effect.Effect<string> stringEffectC = new(RelativeRootProviderB.Instance);
                var tuplePairFn = NoOpPairHandler.Instance;
                var messageBoxFnA = MessageBoxEffect.Instance;
                var messageBoxFnB = NoOpMessageBoxEffect.Instance;
                // The bool-result effect is given Ok(true), so a check through it sees success
                // rather than an error string.
                Effect.Effect<FSharpResult<bool, string>> boolResultEffect = Effect.Effect<FSharpResult<bool, string>>.NewEmpty(FSharpResult<bool, string>.NewOk(true));
                var boolIntResultFn = NotImplementedBoolIntEffect.Instance;
                Effect.Effect<string> stringEffectD = Effect.Effect<string>.NewEmpty("unattestedEventUrl");
                var coreConfigLookupFn = DefaultCoreConfigEffect.Instance;
                Effect.Effect<Nothing> voidEffectB = Effect.Effect<Nothing>.empty;
                Effect.Effect<bool> boolEffectA = new(FalseBoolProviderA.Instance);
                Effect.Effect<bool> boolEffectB = new(FalseBoolProviderB.Instance);
                Effect.Effect<Nothing> voidEffectC = Effect.Effect<Nothing>.empty;
                var releaseUpdateFn = VersionCheckEffect.VersionCheckInstance;
                var ulongCallbackEffect = ResultCallbackEffect.ResultCallbackInstance;
                var ulongSinkFn = IgnoreIdEffect.IgnoreIdInstance;
                var ulongResultFn = IgnoreResultEffect.IgnoreResultInstance;
                var tupleStringBoolFnA = StringPairOkEffect.StringPairOkInstance;
                var tupleStringBoolFnB = StringPairEffect.StringPairEffectInstance;
                Effect.Effect<Tuple<EventRecord, string>> eventRecordEffect = Effect.Effect<Tuple<EventRecord, string>>.empty;
                Effect.Effect<FSharpResult<Unit, string>> unitResultEffect = Effect.Effect<FSharpResult<Unit, string>>.empty;
                // Same positional order as in live. Any parameter added to the constructor must be
                // added at the matching position in live, mock and liveTest.
                return new AppEnvironment(fatalFn, printFn, debugPrintFn, beepEffect, actionFn, kmcEnvironment, bioEnvironment, dlEnrollEnvironment, serviceEnvironment, userEnvironment, tpmEnvironment, asyncEnvironment, remoteConfigEnvironment, perfEnvironment, eventEnvironment, watchClipboardFn, unwatchClipboardFn, readClipboardEffect, clearClipboardEffect, requestUpdateEffect, requestWebViewListEffect, writeWebViewListFn, updatesDisabledEffect, currentTimeEffect, nextUpdateTimeEffect, setNextUpdateTimeFn, selectedCredentialEffect, setSelectedCredentialFn, applicationRedesignEffect, setApplicationRedesignFn, flagEffect, boolSinkFn, stringSinkFn, schedulerA, schedulerB, stringEffectA, powerModeEffect, deviceInfoLookupFn, stringEffectB, stringEffectC, tuplePairFn, voidEffect, messageBoxFnA, messageBoxFnB, boolResultEffect, boolIntResultFn, stringEffectD, coreConfigLookupFn, voidEffectB, boolEffectA, boolEffectB, voidEffectC, releaseUpdateFn, ulongCallbackEffect, ulongSinkFn, ulongResultFn, tupleStringBoolFnA, tupleStringBoolFnB, eventRecordEffect, unitResultEffect);
            }
        }
        /// <summary>
        /// Same as live except for the two update-related effects: updatesDisabledEffect is a pure
        /// true, and nextUpdateTimeEffect is a pure Some of a time one day ahead.
        /// </summary>
        public static AppEnvironment liveTest
        {
            get
            {
                // live is read once and every other field is copied from that one instance, so all
                // unchanged capabilities come from the same bundle.
                AppEnvironment liveEnvironment = AppEnvironment.live;
                Effect.Effect<bool> updatesDisabledEffect = Effect.pureEffect<bool>(true);
                // DateTime.Now is read once, when this getter runs, giving local time plus 24
                // hours. A getter run at 10:00 yields 10:00 the next day. The value does not move
                // forward as time passes; reading liveTest again recomputes it.
                Effect.Effect<FSharpOption<DateTime>> nextUpdateTimeEffect = Effect.pureEffect<FSharpOption<DateTime>>(FSharpOption<DateTime>.Some(DateTime.Now + TimeSpan.FromDays(1)));
                // Field order must mirror the constructor as in live. Only positions 23 and 25,
                // updatesDisabledEffect and nextUpdateTimeEffect, take the new locals; the other
                // 58 arguments are the live instance's fields.
                return new AppEnvironment(liveEnvironment.fatalFn, liveEnvironment.printFn, liveEnvironment.debugPrintFn, liveEnvironment.beepEffect, liveEnvironment.actionFn, liveEnvironment.kmcEnvironment, liveEnvironment.bioEnvironment, liveEnvironment.dlEnrollEnvironment, liveEnvironment.serviceEnvironment, liveEnvironment.userEnvironment, liveEnvironment.tpmEnvironment, liveEnvironment.asyncEnvironment, liveEnvironment.remoteConfigEnvironment, liveEnvironment.perfEnvironment, liveEnvironment.eventEnvironment, liveEnvironment.watchClipboardFn, liveEnvironment.unwatchClipboardFn, liveEnvironment.readClipboardEffect, liveEnvironment.clearClipboardEffect, liveEnvironment.requestUpdateEffect, liveEnvironment.requestWebViewListEffect, liveEnvironment.writeWebViewListFn, updatesDisabledEffect, liveEnvironment.currentTimeEffect, nextUpdateTimeEffect, liveEnvironment.setNextUpdateTimeFn, liveEnvironment.selectedCredentialEffect, liveEnvironment.setSelectedCredentialFn, liveEnvironment.applicationRedesignEffect, liveEnvironment.setApplicationRedesignFn, liveEnvironment.flagEffect, liveEnvironment.boolSinkFn, liveEnvironment.stringSinkFn, liveEnvironment.schedulerA, liveEnvironment.schedulerB, liveEnvironment.stringEffectA, liveEnvironment.powerModeEffect, liveEnvironment.deviceInfoLookupFn, liveEnvironment.stringEffectB, liveEnvironment.stringEffectC, liveEnvironment.tuplePairFn, liveEnvironment.voidEffect, liveEnvironment.messageBoxFnA, liveEnvironment.messageBoxFnB, liveEnvironment.boolResultEffect, liveEnvironment.boolIntResultFn, liveEnvironment.stringEffectD, liveEnvironment.coreConfigLookupFn, liveEnvironment.voidEffectB, liveEnvironment.boolEffectA, liveEnvironment.boolEffectB, liveEnvironment.voidEffectC, liveEnvironment.releaseUpdateFn, liveEnvironment.ulongCallbackEffect, liveEnvironment.ulongSinkFn, liveEnvironment.ulongResultFn, liveEnvironment.tupleStringBoolFnA, liveEnvironment.tupleStringBoolFnB, liveEnvironment.eventRecordEffect, liveEnvironment.unitResultEffect);
            }
        }
    }
    /// <summary>
    /// Action behind fatal effects: when run it throws a plain Exception with the captured message.
    /// It never calls its continuation, so nothing sequenced after it runs.
    /// </summary>
    [Serializable]
    internal sealed class ThrowAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
    {
        /// <summary>
        /// Message captured when ThrowEffectFactory builds the effect; it is read only when Invoke
        /// throws.
        /// </summary>
        public string msg;
        [DebuggerNonUserCode]
        internal ThrowAction(string msg)
        {
            this.msg = msg;
        }
        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg33)
        {
            // A null msg is accepted; new Exception(null) simply carries the framework's default
            // message.
            throw new Exception(msg);
        }
    }

    /// <summary>
    /// Used as fatalFn in live. Each call captures the message in a new ThrowAction, so building
    /// the effect is harmless, and the throw happens only when the effect is invoked.
    /// </summary>
    [Serializable]
    internal sealed class ThrowEffectFactory : FSharpFunc<string, Effect.Effect<Nothing>>
    {
        [DebuggerNonUserCode]
        internal ThrowEffectFactory()
        {
        }
        public override Effect.Effect<Nothing> Invoke(string msg)
        {
            return new Effect.Effect<Nothing>(new ThrowAction(msg));
        }
        /// <summary>
        /// The class has no fields, so this one instance is shared by every caller.
        /// </summary>
        internal static readonly ThrowEffectFactory Instance = new ThrowEffectFactory();
    }

    /// <summary>
    /// Action behind print effects: writes the captured message and a newline to Console.Out using
    /// F# printf. It does not call its continuation.
    /// </summary>
    [Serializable]
    internal sealed class PrintLineAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
    {
        public string msg;
        [DebuggerNonUserCode]
        internal PrintLineAction(string msg)
        {
            this.msg = msg;
        }
        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg34)
        {
            // The five-type PrintfFormat is built for one string argument. Its four-type base form
            // is what PrintFormatLineToTextWriter accepts. Because msg is passed as the %s value,
            // any % characters inside it are printed as is.
            PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit> format = new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>("%s");
            // The printer returns a string-to-Unit function; applying it to msg writes the line,
            // and its Unit result is returned. A null msg prints as an empty line.
            return PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<string, Unit>>(Console.Out, format).Invoke(msg);
        }
    }

    /// <summary>
    /// Used as printFn in live. Each call wraps the message in a new PrintLineAction, so nothing is
    /// written until the effect runs.
    /// </summary>
    [Serializable]
    internal sealed class PrintEffectFactory : FSharpFunc<string, Effect.Effect<Nothing>>
    {
        [DebuggerNonUserCode]
        internal PrintEffectFactory()
        {
        }
        public override Effect.Effect<Nothing> Invoke(string msg)
        {
            return new Effect.Effect<Nothing>(new PrintLineAction(msg));
        }
        internal static readonly PrintEffectFactory Instance = new PrintEffectFactory();
    }

    /// <summary>
    /// Does nothing and returns null, which is how F# represents unit. The continuation is not
    /// called.
    /// </summary>
    [Serializable]
    internal sealed class NoOpAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
    {
        [DebuggerNonUserCode]
        internal NoOpAction()
        {
        }
        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg35)
        {
            return null;
        }

        /// <summary>
        /// One shared instance is enough because the class has no fields; NoOpEffectFactory reuses
        /// it for every effect it builds.
        /// </summary>
        internal static readonly NoOpAction Instance = new NoOpAction();
    }

    /// <summary>
    /// Used as debugPrintFn in live. The message is ignored, so a debug print costs only the effect
    /// allocation.
    /// </summary>
    [Serializable]
    internal sealed class NoOpEffectFactory : FSharpFunc<string, Effect.Effect<Nothing>>
    {
        [DebuggerNonUserCode]
        internal NoOpEffectFactory()
        {
        }
        public override Effect.Effect<Nothing> Invoke(string msg)
        {
            return new Effect.Effect<Nothing>(NoOpAction.Instance);
        }
        internal static readonly NoOpEffectFactory Instance = new NoOpEffectFactory();
    }

    /// <summary>
    /// Plays the system beep sound through System.Media.SystemSounds each time the effect runs,
    /// then returns null without calling the continuation.
    /// </summary>
    [Serializable]
    internal sealed class BeepAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
    {
        [DebuggerNonUserCode]
        internal BeepAction()
        {
        }
        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg36)
        {
            SystemSounds.Beep.Play();
            return null;
        }

        internal static readonly BeepAction Instance = new BeepAction();
    }

    /// <summary>
    /// Runs a caller-supplied callback when the effect is invoked. It passes null as the unit
    /// argument and returns the callback's Unit result. An exception from the callback propagates
    /// to whoever runs the effect.
    /// </summary>
    [Serializable]
    internal sealed class CallbackAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
    {
        /// <summary>
        /// Callback captured by CallbackEffectFactory; it is invoked again on every run of the
        /// effect, not just once.
        /// </summary>
        public FSharpFunc<Unit, Unit> callback2;
        [DebuggerNonUserCode]
        internal CallbackAction(FSharpFunc<Unit, Unit> callback2)
        {
            this.callback2 = callback2;
        }
        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg37)
        {
            return callback2.Invoke(null);
        }
    }

    /// <summary>
    /// Used as actionFn in live. Each call wraps the given callback in a new CallbackAction.
    /// </summary>
    [Serializable]
    internal sealed class CallbackEffectFactory : FSharpFunc<FSharpFunc<Unit, Unit>, Effect.Effect<Nothing>>
    {
        [DebuggerNonUserCode]
        internal CallbackEffectFactory()
        {
        }
        public override Effect.Effect<Nothing> Invoke(FSharpFunc<Unit, Unit> callback)
        {
            return new Effect.Effect<Nothing>(new CallbackAction(callback));
        }
        internal static readonly CallbackEffectFactory Instance = new CallbackEffectFactory();
    }

    /// <summary>
    /// Calls EltaRio.ApplicationDelegates.cancelDesktopLogin when run. The delegate is read at run
    /// time rather than when the effect is built, so whatever is assigned at that moment is what
    /// gets called. If it is null then, the call throws.
    /// </summary>
    [Serializable]
    internal sealed class CancelLoginAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
    {
        [DebuggerNonUserCode]
        internal CancelLoginAction()
        {
        }
        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg38)
        {
            EltaRio.ApplicationDelegates.cancelDesktopLogin.Invoke();
            return null;
        }

        internal static readonly CancelLoginAction Instance = new CancelLoginAction();
    }

    /// <summary>
    /// When run, registers the captured window with the Win32 AddClipboardFormatListener API. After
    /// that, Windows posts WM_CLIPBOARDUPDATE to that window whenever the clipboard contents
    /// change.
    /// </summary>
    [Serializable]
    internal sealed class AddClipboardListenerAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
    {
        /// <summary>
        /// Handle of the window to register, captured when AddClipboardListenerFactory builds the
        /// effect.
        /// </summary>
        public nint wnd;
        [DebuggerNonUserCode]
        internal AddClipboardListenerAction(nint wnd)
        {
            this.wnd = wnd;
        }
        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg39)
        {
            bool flag = Win32.AddClipboardFormatListener(wnd);
            return null;
        }
    }

    /// <summary>
    /// Used as watchClipboardFn in live. Each handle gets its own action, so one factory instance
    /// serves any number of windows.
    /// </summary>
    [Serializable]
    internal sealed class AddClipboardListenerFactory : FSharpFunc<nint, Effect.Effect<Nothing>>
    {
        [DebuggerNonUserCode]
        internal AddClipboardListenerFactory()
        {
        }
        public override Effect.Effect<Nothing> Invoke(nint wnd)
        {
            return new Effect.Effect<Nothing>(new AddClipboardListenerAction(wnd));
        }
        internal static readonly AddClipboardListenerFactory Instance = new AddClipboardListenerFactory();
    }

    /// <summary>
    /// When run, calls the Win32 RemoveClipboardFormatListener API for the captured window. After
    /// that, the window no longer receives clipboard update messages.
    /// </summary>
    [Serializable]
    internal sealed class RemoveClipboardListenerAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
    {
        /// <summary>
        /// Must be the handle that was earlier passed to the add listener for the removal to affect
        /// that window.
        /// </summary>
        public nint wnd;
        [DebuggerNonUserCode]
        internal RemoveClipboardListenerAction(nint wnd)
        {
            this.wnd = wnd;
        }
        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg40)
        {
            bool flag = Win32.RemoveClipboardFormatListener(wnd);
            return null;
        }
    }

    /// <summary>
    /// Used as unwatchClipboardFn in live. Each call builds a new action for the given handle.
    /// </summary>
    [Serializable]
    internal sealed class RemoveClipboardListenerFactory : FSharpFunc<nint, Effect.Effect<Nothing>>
    {
        [DebuggerNonUserCode]
        internal RemoveClipboardListenerFactory()
        {
        }
        public override Effect.Effect<Nothing> Invoke(nint wnd)
        {
            return new Effect.Effect<Nothing>(new RemoveClipboardListenerAction(wnd));
        }
        internal static readonly RemoveClipboardListenerFactory Instance = new RemoveClipboardListenerFactory();
    }

    /// <summary>
    /// Unlike the Nothing-typed actions, this one produces a value. It calls
    /// Clipboard.clipboardReadText and passes the resulting option straight to the continuation, so
    /// what that call returns for an empty clipboard is exactly what the caller receives.
    /// </summary>
    [Serializable]
    internal sealed class ReadClipboardTextAction : FSharpFunc<FSharpFunc<FSharpOption<string>, Unit>, Unit>
    {
        [DebuggerNonUserCode]
        internal ReadClipboardTextAction()
        {
        }
        public override Unit Invoke(FSharpFunc<FSharpOption<string>, Unit> cb)
        {
            return cb.Invoke(Clipboard.clipboardReadText());
        }
        internal static readonly ReadClipboardTextAction Instance = new ReadClipboardTextAction();
    }

    /// <summary>
    /// Empties the system clipboard through WPF's System.Windows.Clipboard, which removes every
    /// format, not only text. It then returns null without calling the continuation.
    /// </summary>
    [Serializable]
    internal sealed class ClearClipboardAction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
    {
        [DebuggerNonUserCode]
        internal ClearClipboardAction()
        {
        }
        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg41)
        {
            System.Windows.Clipboard.Clear();
            return null;
        }
        internal static readonly ClearClipboardAction Instance = new ClearClipboardAction();
    }

    [Serializable]
    internal sealed partial class EmptyClipboardTextAction : FSharpFunc<FSharpFunc<FSharpOption<string>, Unit>, Unit>
    {
        /// <summary>
        /// Only the constructor is declared here; the class is the action behind
        /// requestUpdateEffect in live.
        /// </summary>
        [DebuggerNonUserCode]
        internal EmptyClipboardTextAction()
        {
        }
    }
}
