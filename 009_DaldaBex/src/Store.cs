using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace DaldaBex {

/// <summary>
/// Holds the type of the F# module Store, which the module class inherits so that
/// DaldaBex.Store.Store&lt;S, A&gt; resolves as the callers write it.
/// </summary>
public abstract class StoreTypes {

    [Serializable]
    public sealed class Store<State, Action> {
        internal readonly FSharpFunc<Unit, State> getState;
        internal readonly FSharpFunc<FSharpFunc<State, Unit>, IDisposable> subscribe;
        internal readonly FSharpFunc<Action, Unit> send;

        public Store(FSharpFunc<Unit, State> getState, FSharpFunc<FSharpFunc<State, Unit>, IDisposable> subscribe, FSharpFunc<Action, Unit> send) {
            this.getState = getState;
            this.subscribe = subscribe;
            this.send = send;
        }
    }
}

[CompilationMapping(SourceConstructFlags.Module)]
public abstract class Store : StoreTypes {

    public interface IStore<S, A> {
        void Send(A action);
        S State { get; }
        IDisposable Subscribe(Action<S> f);
        /// <summary>Like Subscribe, but a state equal to the last one passed on is skipped.</summary>
        IDisposable SubscribeSkippingRepeats(Action<S> f);
    }

    /// <summary>
    /// Send reduces under a lock and stores the new state, then notifies the subscribers and runs
    /// each effect with send as its dispatch. A new subscriber is called at once with the current
    /// state.
    /// </summary>
    public static Store<State, Action> mkStore<State, Action>(State initialState, Reducer.Reducer<State, Action> reducer) {
        var gate = new object();
        var state = initialState;
        var subscribers = new List<FSharpFunc<State, Unit>>();
        FSharpFunc<Action, Unit> send = null;
        send = FuncConvert.FromAction((Action action) => {
            Tuple<State, FSharpList<Effect.Effect<Action>>> r;
            FSharpFunc<State, Unit>[] notify;
            lock (gate) {
                r = FSharpFunc<State, Action>.InvokeFast(reducer.reduce, state, action);
                state = r.Item1;
                notify = subscribers.ToArray();
            }
            foreach (var f in notify)
                f.Invoke(r.Item1);
            foreach (var effect in r.Item2)
                effect.run.Invoke(send);
        });
        var subscribe = FuncConvert.FromFunc((FSharpFunc<State, Unit> f) => {
            State current;
            lock (gate) {
                current = state;
                subscribers.Add(f);
            }
            f.Invoke(current);
            return (IDisposable)new Subscription(() => { lock (gate) subscribers.Remove(f); });
        });
        return new Store<State, Action>(FuncConvert.FromFunc((Unit _) => { lock (gate) return state; }), subscribe, send);
    }

    /// <summary>A store of the part get focuses on; its sends are embedded and reach the parent.</summary>
    public static Store<S2, A2> view<S, A, S2, A2>(Store<S, A> store, FSharpFunc<S, S2> get, FSharpFunc<A2, A> embed) =>
        new Store<S2, A2>(
            FuncConvert.FromFunc((Unit u) => get.Invoke(store.getState.Invoke(u))),
            FuncConvert.FromFunc((FSharpFunc<S2, Unit> f) => store.subscribe.Invoke(FuncConvert.FromAction((S s) => f.Invoke(get.Invoke(s))))),
            FuncConvert.FromAction((A2 a) => store.send.Invoke(embed.Invoke(a))));

    public static IStore<S, A> asIStore<S, A>(Store<S, A> store) => new StoreAdapter<S, A>(store);

    private sealed class StoreAdapter<S, A> : IStore<S, A> {
        private readonly Store<S, A> store;

        internal StoreAdapter(Store<S, A> store) => this.store = store;

        public void Send(A action) => store.send.Invoke(action);

        public S State => store.getState.Invoke(null);

        public IDisposable Subscribe(Action<S> f) => store.subscribe.Invoke(FuncConvert.FromAction(f));

        public IDisposable SubscribeSkippingRepeats(Action<S> f) {
            var gate = new object();
            var seen = false;
            var last = default(S);
            return Subscribe(s => {
                lock (gate) {
                    if (seen && LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(last, s))
                        return;
                    seen = true;
                    last = s;
                }
                f(s);
            });
        }
    }

    private sealed class Subscription : IDisposable {
        private readonly System.Action dispose;

        internal Subscription(System.Action dispose) => this.dispose = dispose;

        public void Dispose() => dispose();
    }
}
}
