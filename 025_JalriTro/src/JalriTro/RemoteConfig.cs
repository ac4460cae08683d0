using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using KmEnvironment.RemoteConfig;
using static KmEnvironment.RemoteConfigEnvironment;
using ClientLifecycle = DaldaBex.ReducerTypes.Lifecycle.Action<Microsoft.FSharp.Core.Unit, KmEnvironment.RemoteConfigEnvironment.RemoteConfigClient>;
using RCState = System.Tuple<JalriTro.RemoteConfigState, KmEnvironment.RemoteConfigEnvironment.RemoteConfigAttributes>;
using RCStep = System.Tuple<System.Tuple<JalriTro.RemoteConfigState, KmEnvironment.RemoteConfigEnvironment.RemoteConfigAttributes>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<JalriTro.RemoteConfigAction>>>;

namespace JalriTro
{
    /// <summary>The feature-flag client once created, how it started, and the features read from it.</summary>
    [Serializable]
    public sealed record RemoteConfigState(FSharpOption<RemoteConfigClient> client, FSharpOption<RemoteConfigStartEvent> started, RemoteConfig config) : FRecord
    {
        public RemoteConfig Config => config;
        public RemoteConfig akz => config;
    }

    /// <summary>
    /// Each case fixes its Tag, 0 to 5 in the order below. Renumbering a case changes what Tag
    /// reports for it.
    /// </summary>
    [Serializable]
    public abstract record RemoteConfigAction(int Tag) : FRecord
    {
        /// <summary>Sent once the app instance id is known; the base reducer stores the id, then the client is created.</summary>
        public static RemoteConfigAction NewInitialize(string item) => new Initialize(item);
        [Serializable] public sealed record Initialize(string item) : RemoteConfigAction(0) { public string Item => item; }
        public static RemoteConfigAction NewLifecycle(ClientLifecycle item) => new Lifecycle(item);
        [Serializable] public sealed record Lifecycle(ClientLifecycle item) : RemoteConfigAction(1) { public ClientLifecycle Item => item; }
        public static RemoteConfigAction NewStarted(RemoteConfigStartEvent item) => new Started(item);
        [Serializable] public sealed record Started(RemoteConfigStartEvent item) : RemoteConfigAction(2) { public RemoteConfigStartEvent Item => item; }
        public static RemoteConfigAction NewUpdated(RemoteConfigUpdateEvent item) => new Updated(item);
        [Serializable] public sealed record Updated(RemoteConfigUpdateEvent item) : RemoteConfigAction(3) { public RemoteConfigUpdateEvent Item => item; }
        public static RemoteConfigAction NewFeatures(Dictionary<string, string> item) => new Features(item);
        [Serializable] public sealed record Features(Dictionary<string, string> item) : RemoteConfigAction(4) { public Dictionary<string, string> Item => item; }
        /// <summary>The datafile cached by an earlier run, read after a failed download.</summary>
        public static RemoteConfigAction NewCachedFile(FSharpResult<string, Exception> item) => new CachedFile(item);
        [Serializable] public sealed record CachedFile(FSharpResult<string, Exception> item) : RemoteConfigAction(5) { public FSharpResult<string, Exception> Item => item; }
    }

    public static class RemoteConfigReducer
    {
        public static RemoteConfigState mkRemoteConfig => AppStateHolders.RemoteConfigStore.initialRemoteConfigState;

        /// <summary>
        /// Initialize creates the client (sdkKey, download interval in seconds); once available it
        /// is started, its updates are listened to, and every start or update reads the enabled
        /// features for the app's attributes into config. The first read fills the session
        /// features too. A downloaded datafile restarts the client on it and is saved as the cache;
        /// a failed download restarts it on the cached datafile (ReadFromCachedFile), or, with no
        /// cache, leaves it as it is (FailedToDownloadFile).
        /// </summary>
        public static DaldaBex.Reducer.Reducer<RCState, RemoteConfigAction> remoteConfigReducer(string sdkKey, double seconds)
        {
            // Environment.Current is read inside each lambda, so creating and destroying the
            // client use the environment current when they run, not when this reducer was built.
            // DestroyClient is handed the stored option, not an unwrapped client.
            var bracket = DaldaBex.Reducer.Reducer<FSharpOption<RemoteConfigClient>, ClientLifecycle>.Bracket<Unit, RemoteConfigClient>(
                FuncConvert.FromFunc((Unit u) => KmEnvironment.Environment.Current.remoteConfig.CreateClient.Invoke(Tuple.Create(sdkKey, seconds)).Invoke(u)),
                FuncConvert.FromFunc((FSharpOption<RemoteConfigClient> c) => KmEnvironment.Environment.Current.remoteConfig.DestroyClient.Invoke(c)));
            // The lens lets the lifecycle read and replace only state.client, and the attributes
            // in Item2 pass through untouched. remoteConfigPrism picks the actions it handles.
            var lifecycle = bracket.Pullback(
                new DaldaBex.Optics.LensP<RCState, RCState, FSharpOption<RemoteConfigClient>, FSharpOption<RemoteConfigClient>>(
                    FuncConvert.FromFunc((RCState s) => s.Item1.client),
                    FuncConvert.FromFunc((RCState s) => FuncConvert.FromFunc((FSharpOption<RemoteConfigClient> c) => Tuple.Create(s.Item1 with { client = c }, s.Item2)))),
                AppStateHolders.RemoteConfigStore.remoteConfigPrism);
            return AppStateHolders.RemoteConfigStore.remoteConfigReducer.Compose(lifecycle);
        }

        static FSharpList<DaldaBex.Effect.Effect<RemoteConfigAction>> One(DaldaBex.Effect.Effect<RemoteConfigAction> e) =>
            FSharpList<DaldaBex.Effect.Effect<RemoteConfigAction>>.Cons(e, FSharpList<DaldaBex.Effect.Effect<RemoteConfigAction>>.Empty);

        /// <summary>Reads the enabled features from the client, once there is one.</summary>
        static FSharpList<DaldaBex.Effect.Effect<RemoteConfigAction>> ReadFeatures(RemoteConfigState state, RemoteConfigAttributes attributes) =>
            state.client == null ? FSharpList<DaldaBex.Effect.Effect<RemoteConfigAction>>.Empty
                : One(KmEnvironment.Environment.Current.remoteConfig.GetEnabledFeatures.Invoke(Tuple.Create(state.client.Value, attributes)).map(FuncConvert.FromFunc<Dictionary<string, string>, RemoteConfigAction>(RemoteConfigAction.NewFeatures)));

        internal sealed class RemoteConfigReducerFunction : OptimizedClosures.FSharpFunc<RCState, RemoteConfigAction, RCStep>
        {
            internal static readonly RemoteConfigReducerFunction Instance = new();

            public override RCStep Invoke(RCState s, RemoteConfigAction action)
            {
                var (state, attributes) = (s.Item1, s.Item2);
                var rc = KmEnvironment.Environment.Current.remoteConfig;
                var none = FSharpList<DaldaBex.Effect.Effect<RemoteConfigAction>>.Empty;
                // Each general Started or CachedFile case only receives what the more specific
                // patterns above it leave. C# rejects a case that an earlier case already covers,
                // so a general case cannot be moved above its specific ones.
                switch (action)
                {
                    case RemoteConfigAction.Initialize:
                        // null is the F# unit value that Start takes. The state is returned
                        // unchanged, and this Lifecycle Start is the only effect.
                        return Tuple.Create(s, One(DaldaBex.Effect.pureEffect(RemoteConfigAction.NewLifecycle(ClientLifecycle.NewStart(null)))));
                    // Starting and listening are returned as two separate effects. The start
                    // result comes back as Started and each change as Updated. Lifecycle cases
                    // other than Available fall through to default.
                    case RemoteConfigAction.Lifecycle { item: ClientLifecycle.Available available }:
                        return Tuple.Create(s, FSharpList<DaldaBex.Effect.Effect<RemoteConfigAction>>.Cons(
                            rc.StartWithoutDataFile.Invoke(available.Item).map(FuncConvert.FromFunc<RemoteConfigStartEvent, RemoteConfigAction>(RemoteConfigAction.NewStarted)),
                            One(rc.StartListeningForUpdates.Invoke(available.Item).map(FuncConvert.FromFunc<RemoteConfigUpdateEvent, RemoteConfigAction>(RemoteConfigAction.NewUpdated)))));
                    case RemoteConfigAction.Started { item: RemoteConfigStartEvent.DataFile file }:
                        // The downloaded datafile starts the client and is saved as the cache for a later failed download.
                        var save = DaldaBex.Effect.fireAndIgnore<FSharpResult<Unit, Exception>, RemoteConfigAction>(AtDataFile(path => rc.SaveDataFile.Invoke(Tuple.Create(path, file.Item))));
                        // The save is fire-and-ignore, so its result, success or error, produces
                        // no action. Start uses the client already in state, and with none only
                        // the save takes effect.
                        return Tuple.Create(Tuple.Create(state with { started = FSharpOption<RemoteConfigStartEvent>.Some(file), config = WithStartType(state.config, RemoteConfigClientStartType.NewDownloadedFile(true)) }, attributes),
                            FSharpList<DaldaBex.Effect.Effect<RemoteConfigAction>>.Cons(Start(state, file.Item), One(save)));
                    // The start type in config is not set yet. It is decided when the cached
                    // datafile read reports back as CachedFile.
                    case RemoteConfigAction.Started { item: RemoteConfigStartEvent.Exception failed }:
                        return Tuple.Create(Tuple.Create(state with { started = FSharpOption<RemoteConfigStartEvent>.Some(failed) }, attributes),
                            One(AtDataFile(rc.LoadDataFile.Invoke).map(FuncConvert.FromFunc<FSharpResult<string, Exception>, RemoteConfigAction>(RemoteConfigAction.NewCachedFile))));
                    // A failed path lookup and a failed read both arrive here as an error and fall
                    // to the next case.
                    case RemoteConfigAction.CachedFile { item.IsOk: true } cached:
                        return Tuple.Create(Tuple.Create(state with { config = WithStartType(state.config, RemoteConfigClientStartType.ReadFromCachedFile) }, attributes), One(Start(state, cached.item.ResultValue)));
                    // The client is left as it is, but features are still read from it, so config
                    // reflects whatever it already holds.
                    case RemoteConfigAction.CachedFile:
                        return Tuple.Create(Tuple.Create(state with { config = WithStartType(state.config, RemoteConfigClientStartType.FailedToDownloadFile) }, attributes),
                            ReadFeatures(state, attributes));
                    // Other start events are only recorded, and the start type in config is
                    // unchanged.
                    case RemoteConfigAction.Started started:
                        var next = state with { started = FSharpOption<RemoteConfigStartEvent>.Some(started.item) };
                        return Tuple.Create(Tuple.Create(next, attributes), ReadFeatures(state, attributes));
                    // An update changes nothing in state by itself. The re-read arrives later as
                    // Features.
                    case RemoteConfigAction.Updated:
                        return Tuple.Create(s, ReadFeatures(state, attributes));
                    case RemoteConfigAction.Features features:
                        var c = state.config;
                        // Session features are filled only while sessionUpdated is false, so only
                        // the first Features sets them and later ones replace latest alone. For
                        // example, Features {a} then Features {b} leaves session {a}, latest {b}
                        // and both flags true. The start type is carried over.
                        var first = !c.sessionUpdated;
                        var config = new RemoteConfig(first ? RemoteConfigFeaturesSession.NewSession(features.item) : c.sessionFeatures,
                            RemoteConfigFeaturesLatest.NewLatest(features.item), first, true, c.clientStartType);
                        return Tuple.Create(Tuple.Create(state with { config = config }, attributes), none);
                    // Lifecycle actions other than Available, and anything else, leave the state
                    // and emit nothing here.
                    default:
                        return Tuple.Create(s, none);
                }
            }

            /// <summary>
            /// An F# None is null, so with no client the datafile is dropped and an empty effect is
            /// returned.
            /// </summary>
            static DaldaBex.Effect.Effect<RemoteConfigAction> Start(RemoteConfigState state, string dataFile) =>
                state.client == null ? DaldaBex.Effect.Effect<RemoteConfigAction>.empty
                    : KmEnvironment.Environment.Current.remoteConfig.StartWithDataFile.Invoke(Tuple.Create(state.client.Value, dataFile)).map(FuncConvert.FromFunc<RemoteConfigStartEvent, RemoteConfigAction>(RemoteConfigAction.NewStarted));

            /// <summary>f of the cached datafile's path; an error finding the path is f's error.</summary>
            static DaldaBex.Effect.Effect<FSharpResult<T, Exception>> AtDataFile<T>(Func<string, DaldaBex.Effect.Effect<FSharpResult<T, Exception>>> f) =>
                new(FuncConvert.FromAction((FSharpFunc<FSharpResult<T, Exception>, Unit> cb) => KmEnvironment.Environment.Current.remoteConfig.DataFileURL.run.Invoke(FuncConvert.FromAction((FSharpResult<string, Exception> path) =>
                    (path.IsOk ? f(path.ResultValue) : DaldaBex.Effect.pureEffect(FSharpResult<T, Exception>.NewError(path.ErrorValue))).run.Invoke(cb)))));

            /// <summary>
            /// Every field but the start type is copied, so features and their flags survive a
            /// restart.
            /// </summary>
            static RemoteConfig WithStartType(RemoteConfig c, RemoteConfigClientStartType t) =>
                new(c.sessionFeatures, c.latestFeatures, c.sessionUpdated, c.latestUpdated, t);
        }

        /// <summary>
        /// This wraps a lifecycle action back into a RemoteConfigAction, the reverse of the prism's
        /// Right case.
        /// </summary>
        internal sealed class RemoteConfigLifecycleMapper : FSharpFunc<ClientLifecycle, RemoteConfigAction>
        {
            internal static readonly RemoteConfigLifecycleMapper Instance = new();
            public override RemoteConfigAction Invoke(ClientLifecycle item) => RemoteConfigAction.NewLifecycle(item);
        }

        /// <summary>
        /// Lifecycle actions go Right with their inner value, and every other action goes Left
        /// unchanged.
        /// </summary>
        internal sealed class RemoteConfigPrismMapper : FSharpFunc<RemoteConfigAction, Either<RemoteConfigAction, ClientLifecycle>>
        {
            internal static readonly RemoteConfigPrismMapper Instance = new();
            public override Either<RemoteConfigAction, ClientLifecycle> Invoke(RemoteConfigAction action) =>
                action is RemoteConfigAction.Lifecycle l ? Either<RemoteConfigAction, ClientLifecycle>.NewRight(l.item) : Either<RemoteConfigAction, ClientLifecycle>.NewLeft(action);
        }
    }
}
