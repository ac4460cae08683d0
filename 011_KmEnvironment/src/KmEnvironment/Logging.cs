/*
 * Wraps a reducer so it can emit log effects: logging puts the given reducer inside a
 * ReducerClosure, and LogMessageEffect turns a message into an effect through
 * Environment.Current's log function, retyped to the reducer's Action by AbsurdFunction.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace KmEnvironment;

public static partial class Logging {
    /// <summary>
    /// Builds a new reducer around the closure, and the original reducer stays in the closure's
    /// reducer field.
    /// </summary>
    public static DaldaBex.Reducer.Reducer<State, Action> logging<State, Action>(DaldaBex.Reducer.Reducer<State, Action> reducer) {
        return new DaldaBex.Reducer.Reducer<State, Action>(new ReducerClosure<State, Action>(reducer));
    }

    [Serializable]
    internal sealed class AbsurdFunction<Action> : FSharpFunc<Nothing, Action> {
        internal AbsurdFunction() {
        }

        public override Action Invoke(Nothing x) {
            return NothingModule.absurd<Action>(x);
        }

        /// <summary>
        /// The class holds no state, so one instance is shared for each Action type.
        /// </summary>
        internal static readonly AbsurdFunction<Action> Instance = new AbsurdFunction<Action>();
    }

    [Serializable]
    internal sealed class LogMessageEffect<Action> : FSharpFunc<string, DaldaBex.Effect.Effect<Action>> {
        internal LogMessageEffect() {
        }

        public override DaldaBex.Effect.Effect<Action> Invoke(string msg) {
            // Environment.Current is read on every call, not once when the instance is created.
            return Environment.Current.log.Invoke(msg).map<Action>(AbsurdFunction<Action>.Instance);
        }

        internal static readonly LogMessageEffect<Action> Instance = new LogMessageEffect<Action>();
    }

    [Serializable]
    internal sealed partial class ReducerClosure<State, Action> : OptimizedClosures.FSharpFunc<State, Action, Tuple<State, FSharpList<DaldaBex.Effect.Effect<Action>>>> {
        /// <summary>
        /// The wrapped reducer, set once by the constructor.
        /// </summary>
        public DaldaBex.Reducer.Reducer<State, Action> reducer;

        internal ReducerClosure(DaldaBex.Reducer.Reducer<State, Action> reducer) {
            this.reducer = reducer;
        }
    }
}
