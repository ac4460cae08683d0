/*
 * Tracks network connectivity as an optional NetworkState through a reducer that drives a polling
 * loop. Any action other than PollConnectivity keeps the state and starts a one-shot connectivity
 * read, whose result comes back as a PollConnectivity action. A successful PollConnectivity stores
 * the value and schedules the next poll on the background scheduler, delivered on the main
 * scheduler, and its result is again a PollConnectivity. The loop therefore keeps running until a
 * poll returns an error, which logs the error, sets the state to none and schedules nothing
 * further. The single reducer instance lives in AppStateHolders.NetworkReducerHolder and is
 * exposed through networkReducer.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using CoreBridge;
using KmEnvironment;
using DaldaBex;
using static DaldaBex.Reducer;
using static DaldaBex.Effect;
using Environment = KmEnvironment.Environment;

namespace JalriTro
{
    public static class NetworkReducer
    {
        /// <summary>
        /// Returns the shared instance held in NetworkReducerHolder, so every caller gets the same
        /// reducer object.
        /// </summary>
        public static Reducer<FSharpOption<NetworkState>, NetworkAction> networkReducer {
            get {
                return AppStateHolders.NetworkReducerHolder.networkReducerInstance;
            }
        }

        /// <summary>
        /// Turns the result of the one-shot getNetworkConnectivity read into a PollConnectivity
        /// action, so it re-enters the reducer.
        /// </summary>
        internal sealed class PollConnectivityMapper : FSharpFunc<FSharpResult<bool, string>, NetworkAction>
        {
            internal PollConnectivityMapper() {
            }

            public override NetworkAction Invoke(FSharpResult<bool, string> connectivityResult) {
                return NetworkAction.NewPollConnectivity(connectivityResult);
            }

            internal static readonly PollConnectivityMapper Instance = new PollConnectivityMapper();
        }

        /// <summary>
        /// Wraps each result of the repeating poll effect as a PollConnectivity action, which keeps
        /// the loop feeding itself.
        /// </summary>
        internal sealed class PollConnectivityWrapper : FSharpFunc<FSharpResult<bool, string>, NetworkAction>
        {
            internal PollConnectivityWrapper() {
            }

            public override NetworkAction Invoke(FSharpResult<bool, string> pollActionResult) {
                return NetworkAction.NewPollConnectivity(pollActionResult);
            }

            internal static readonly PollConnectivityWrapper Instance = new PollConnectivityWrapper();
        }

        /// <summary>
        /// Used only to map the log effect into the NetworkAction effect type so it can sit in the
        /// effect list. Invoke throws if it is ever reached.
        /// </summary>
        internal sealed class NeverCalledNetworkMapper : FSharpFunc<Nothing, NetworkAction>
        {
            internal NeverCalledNetworkMapper() {
            }

            public override NetworkAction Invoke(Nothing x) {
                throw new Exception("never called");
            }

            internal static readonly NeverCalledNetworkMapper Instance = new NeverCalledNetworkMapper();
        }

        internal sealed class NetworkStateReducerFunction : OptimizedClosures.FSharpFunc<FSharpOption<NetworkState>, NetworkAction, Tuple<FSharpOption<NetworkState>, FSharpList<Effect<NetworkAction>>>>
        {
            internal NetworkStateReducerFunction() {
            }

            public override Tuple<FSharpOption<NetworkState>, FSharpList<Effect<NetworkAction>>> Invoke(
                FSharpOption<NetworkState> state,
                NetworkAction action
            ) {
                if (action is NetworkAction.PollConnectivity pollAction) {
                    FSharpResult<bool, string> getConnectivityResult = pollAction.item;

                    // On error the state becomes None (null is None for an F# option) and only a
                    // log effect is returned. With no new poll effect, the polling loop stops
                    // here.
                    if (getConnectivityResult.IsError) {
                        string err = getConnectivityResult.ErrorValue;

                        FSharpList<Effect<NetworkAction>> es = FSharpList<Effect<NetworkAction>>.Cons(
                            Environment.Current.log.Invoke(
                                "Unable to determine network connectivity: " + err
                            ).map(NeverCalledNetworkMapper.Instance),
                            FSharpList<Effect<NetworkAction>>.Empty
                        );
                        return new Tuple<FSharpOption<NetworkState>, FSharpList<Effect<NetworkAction>>>(null, es);
                    }

                    bool connectivity = getConnectivityResult.ResultValue;

                    FSharpOption<NetworkState> s = FSharpOption<NetworkState>.Some(
                        new NetworkState(connectivity)
                    );
                    // Passes the connectivity just stored together with the number 1000 to
                    // pollNetworkConnectivity. For example, a result Ok true stores
                    // Some(NetworkState(true)) and polls with (true, 1000).
                    Effect<FSharpResult<bool, string>> pollConnectivityEffect =
                        Environment.Current.pollNetworkConnectivity.Invoke(
                            new Tuple<bool, int>(connectivity, 1000)
                        );
                    // The poll is subscribed on the background scheduler and then observed on the
                    // main scheduler. The resulting PollConnectivity action is therefore delivered
                    // on main.
                    Effect<FSharpResult<bool, string>> backgroundEffect = Scheduler.subscribeOn(
                        Environment.Current.backgroundScheduler,
                        pollConnectivityEffect
                    );
                    Effect<FSharpResult<bool, string>> mainEffect = Scheduler.observeOn(
                        Environment.Current.mainScheduler,
                        backgroundEffect
                    );

                    FSharpList<Effect<NetworkAction>> es2 = FSharpList<Effect<NetworkAction>>.Cons(
                        effectMap(PollConnectivityWrapper.Instance, mainEffect),
                        FSharpList<Effect<NetworkAction>>.Empty
                    );
                    return new Tuple<FSharpOption<NetworkState>, FSharpList<Effect<NetworkAction>>>(s, es2);
                }

                // Every action that is not PollConnectivity leaves the state as it is and starts
                // another getNetworkConnectivity read. That read's result enters the
                // PollConnectivity branch and starts the loop.
                FSharpList<Effect<NetworkAction>> es3 = FSharpList<Effect<NetworkAction>>.Cons(
                    effectMap(PollConnectivityMapper.Instance, Environment.Current.getNetworkConnectivity),
                    FSharpList<Effect<NetworkAction>>.Empty
                );
                return new Tuple<FSharpOption<NetworkState>, FSharpList<Effect<NetworkAction>>>(state, es3);
            }

            internal static readonly NetworkStateReducerFunction Instance = new NetworkStateReducerFunction();
        }
    }
}

namespace AppStateHolders
{
    internal static class NetworkReducerHolder
    {
        /// <summary>
        /// Built once at type initialization from the singleton NetworkStateReducerFunction.
        /// </summary>
        internal static readonly Reducer<FSharpOption<JalriTro.NetworkState>, JalriTro.NetworkAction> networkReducerInstance =
            new Reducer<FSharpOption<JalriTro.NetworkState>, JalriTro.NetworkAction>(
                JalriTro.NetworkReducer.NetworkStateReducerFunction.Instance
            );
    }
}
