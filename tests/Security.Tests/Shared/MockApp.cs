using System;
using Microsoft.FSharp.Core;
using global::KmEnvironment;
using Effect = global::DaldaBex.Effect;
using Env = global::KmEnvironment.Environment;

namespace Security.Tests
{
    /// <summary>
    /// The mock app environment as Environment.AppEnvironment.mock builds it, less its two message
    /// boxes: those are WPF functions, which this host cannot load. A test changes a part by
    /// setting its field before Build.
    /// </summary>
    internal sealed class MockApp
    {
        /// <summary>
        /// Turns a C# lambda into the F# function value that the environment's fields hold.
        /// </summary>
        static FSharpFunc<A, global::DaldaBex.EffectTypes.Effect<B>> F<A, B>(Func<A, global::DaldaBex.EffectTypes.Effect<B>> f) => FuncConvert.FromFunc(f);
        static global::DaldaBex.EffectTypes.Effect<T> None<T>() => global::DaldaBex.EffectTypes.Effect<T>.empty;
        /// <summary>
        /// One shared sink that drops every string. It is used for the fatal, print and debug-print
        /// slots and as the default Log.
        /// </summary>
        static readonly FSharpFunc<string, global::DaldaBex.EffectTypes.Effect<Nothing>> Ignore = F<string, Nothing>(_ => None<Nothing>());

        /// <summary>
        /// Evaluated for each instance, so every MockApp gets a new temporary folder.
        /// </summary>
        public string Folder = System.IO.Directory.CreateTempSubdirectory().FullName;
        public Env.KMCEnvironment Kmc = Env.KMCEnvironment.Mock;
        public DLEnroll.DLEnrollEnvironment DLEnroll = global::KmEnvironment.DLEnroll.DLEnrollEnvironment.mock;
        public User.UserEnvironment User = global::KmEnvironment.User.UserEnvironment.mock;
        public Biometric.BioEnvironment Bio = Biometric.BioEnvironment.mock;
        public Eventing.EventEnvironment Events = Eventing.EventEnvironment.mock;
        public Service.ServiceEnvironment Service = new(None<ServiceConnection.ServicePipeAction>(), None<Nothing>());
        public AsyncEnvironment Async = AsyncEnvironment.mock;
        public FSharpFunc<string, global::DaldaBex.EffectTypes.Effect<Nothing>> Log = Ignore;
        /// <summary>
        /// F#'s None option is represented as null, so this effect yields None.
        /// </summary>
        public global::DaldaBex.EffectTypes.Effect<FSharpOption<string>> RequestUpdate = Effect.pureEffect<FSharpOption<string>>(null);
        public FSharpFunc<Tuple<Version, global::TelleNex.ManifestRelease, bool, bool>, global::DaldaBex.EffectTypes.Effect<Nothing>> UpdateAvailable = F<Tuple<Version, global::TelleNex.ManifestRelease, bool, bool>, Nothing>(_ => None<Nothing>());
        /// <summary>
        /// Every prompt allocation returns id 1, so a test's CallPrompt sees 1 unless
        /// AllocatePrompt is replaced.
        /// </summary>
        public FSharpFunc<Action<global::CaltaBex.Result<bool, string>>, global::DaldaBex.EffectTypes.Effect<ulong>> AllocatePrompt = F<Action<global::CaltaBex.Result<bool, string>>, ulong>(_ => Effect.pureEffect(1UL));
        public FSharpFunc<ulong, FSharpFunc<FSharpResult<bool, string>, global::DaldaBex.EffectTypes.Effect<Nothing>>> CallPrompt =
            FuncConvert.FromFunc((ulong _) => F<FSharpResult<bool, string>, Nothing>(__ => None<Nothing>()));

        /// <summary>A copy of a part with one of its fields replaced.</summary>
        public static T With<T>(T part, string field, object value)
        {
            // MemberwiseClone is protected, so it is reached through reflection. The copy is
            // shallow: reference fields stay shared with the original part.
            var copy = (T)typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(part, null);
            // The field is looked up on T. A name that is not found gives null here, and the call
            // throws NullReferenceException.
            typeof(T).GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).SetValue(copy, value);
            return copy;
        }

        /// <summary>A credential as the core lists it (its images, WPF's, are never loaded).</summary>
        public static global::QuavaLin.ICredential Credential(string id, string handle)
        {
            // No constructor runs, so only ID and Handle are set below. Every other field keeps
            // its default (null or zero).
            var c = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(global::QuavaLin.CredentialV0));
            // Writes the field behind the ID property directly, because no constructor ran to set
            // it.
            typeof(global::QuavaLin.CredentialV0).GetField("<ID>k__BackingField", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(c, id);
            typeof(global::QuavaLin.CredentialV0).GetField("<Handle>k__BackingField", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(c, handle);
            return (global::QuavaLin.ICredential)c;
        }

        /// <summary>The closure a slot of AppEnvironment.live holds (internal to KmEnvironment), for the slots that load no WPF.</summary>
        public static T Live<T>(string closure) =>
            (T)typeof(Env).Assembly.GetType(typeof(Env).FullName + "+" + closure).GetField("Instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);

        /// <summary>
        /// Sets the environment's fields one by one: its constructor names WPF types, which a
        /// caller here cannot even compile against.
        /// </summary>
        public Env.AppEnvironment Build()
        {
            // Read once, so asyncEnvironment and both schedulers built from it share the same
            // value.
            var async = Async;
            // No constructor runs. Any field not set below stays null and fails only when the code
            // under test reads it.
            var env = (Env.AppEnvironment)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(Env.AppEnvironment));
            void Set(string name, object value) => typeof(Env.AppEnvironment).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(env, value);
            Set("fatalFn", Ignore);
            Set("printFn", Ignore);
            Set("debugPrintFn", Ignore);
            Set("beepEffect", None<Nothing>());
            // Runs the action at once, on the caller's thread, passing null as F#'s unit.
            Set("actionFn", F<FSharpFunc<Unit, Unit>, Nothing>(f => { f.Invoke(null); return None<Nothing>(); }));
            Set("kmcEnvironment", Kmc);
            Set("bioEnvironment", Bio);
            Set("dlEnrollEnvironment", DLEnroll);
            Set("serviceEnvironment", Service);
            Set("userEnvironment", User);
            Set("tpmEnvironment", TPMEnvironment.mock);
            Set("asyncEnvironment", async);
            Set("remoteConfigEnvironment", RemoteConfigEnvironment.RemoteConfigEffects.mock);
            Set("perfEnvironment", PerformanceEnvironment.mock);
            Set("eventEnvironment", Events);
            Set("watchClipboardFn", F<IntPtr, Nothing>(_ => None<Nothing>()));
            Set("unwatchClipboardFn", F<IntPtr, Nothing>(_ => None<Nothing>()));
            Set("readClipboardEffect", Effect.pureEffect<FSharpOption<string>>(null));
            Set("clearClipboardEffect", None<Nothing>());
            Set("requestUpdateEffect", RequestUpdate);
            Set("requestWebViewListEffect", Effect.pureEffect<FSharpOption<string>>(null));
            Set("writeWebViewListFn", F<string, FSharpResult<Unit, string>>(_ => Effect.pureEffect(FSharpResult<Unit, string>.NewOk(null))));
            Set("updatesDisabledEffect", Effect.pureEffect(false));
            // Reports the mock scheduler's date, so the time seen by the code follows that
            // scheduler and not the clock.
            Set("currentTimeEffect", new global::DaldaBex.EffectTypes.Effect<DateTime>(FuncConvert.FromAction((FSharpFunc<DateTime, Unit> cb) => cb.Invoke(MockScheduler.mockScheduler.Date))));
            Set("nextUpdateTimeEffect", Effect.pureEffect<FSharpOption<DateTime>>(null));
            Set("setNextUpdateTimeFn", F<FSharpOption<DateTime>, Nothing>(_ => None<Nothing>()));
            Set("selectedCredentialEffect", Effect.pureEffect<FSharpOption<Registry.CredentialIdentifier>>(null));
            Set("setSelectedCredentialFn", F<FSharpOption<string>, Nothing>(_ => None<Nothing>()));
            Set("applicationRedesignEffect", Effect.pureEffect(false));
            Set("setApplicationRedesignFn", F<bool, Nothing>(_ => None<Nothing>()));
            Set("flagEffect", Effect.pureEffect(true));
            Set("boolSinkFn", F<bool, Nothing>(_ => None<Nothing>()));
            // Wired to the Log field, so a test captures these strings by setting Log before
            // Build.
            Set("stringSinkFn", Log);
            Set("schedulerA", Scheduler.Dispatcher.main(async));
            Set("schedulerB", Scheduler.Dispatcher.background(async));
            Set("stringEffectA", Effect.pureEffect("win-236cf6c2-5f6e-4275-8fc9-59aa8bfe8fb7"));
            Set("powerModeEffect", None<Microsoft.Win32.PowerModes>());
            Set("deviceInfoLookupFn", F<string, global::PelreTec.DeviceInfo>(_ => None<global::PelreTec.DeviceInfo>()));
            // This effect and the next one both yield Folder, so the code reads and writes under
            // the same temporary directory.
            Set("stringEffectB", Effect.pureEffect(Folder));
            Set("stringEffectC", Effect.pureEffect(Folder));
            Set("tuplePairFn", F<Tuple<string, string>, Nothing>(_ => None<Nothing>()));
            Set("voidEffect", None<Nothing>());
            Set("boolResultEffect", Effect.pureEffect(FSharpResult<bool, string>.NewOk(true)));
            Set("boolIntResultFn", F<Tuple<bool, int>, FSharpResult<bool, string>>(_ => None<FSharpResult<bool, string>>()));
            Set("stringEffectD", Effect.pureEffect("unattestedEventUrl"));
            // Only the three arguments reach the CoreConfig. Its other values are fixed.
            Set("coreConfigLookupFn", FuncConvert.FromFunc((string osquery, string secureStore, string authenticator) => Effect.pureEffect(new global::EltaRio.Basic.CoreConfig("testing", "url", osquery, "9.9.9", "registry", secureStore, authenticator))));
            Set("voidEffectB", None<Nothing>());
            Set("boolEffectA", Effect.pureEffect(false));
            Set("boolEffectB", Effect.pureEffect(false));
            Set("voidEffectC", None<Nothing>());
            // This and the three slots after it take the settable fields, so a test can replace
            // the update and prompt behaviour.
            Set("releaseUpdateFn", UpdateAvailable);
            Set("ulongCallbackEffect", AllocatePrompt);
            Set("ulongSinkFn", F<ulong, Nothing>(_ => None<Nothing>()));
            Set("ulongResultFn", CallPrompt);
            Set("tupleStringBoolFnA", F<Tuple<string, string, bool>, FSharpResult<bool, string>>(_ => Effect.pureEffect(FSharpResult<bool, string>.NewOk(true))));
            Set("tupleStringBoolFnB", F<Tuple<string, string, bool>, FSharpResult<bool, string>>(_ => Effect.pureEffect(FSharpResult<bool, string>.NewOk(true))));
            Set("eventRecordEffect", None<Tuple<System.Diagnostics.Eventing.Reader.EventRecord, string>>());
            Set("unitResultEffect", None<FSharpResult<Unit, string>>());
            return env;
        }
    }
}
