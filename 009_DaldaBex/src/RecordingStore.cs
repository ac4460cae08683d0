/*
 * Wraps a reducer in a store whose state is a snapshot of the initial state plus an ordered list
 * of every dispatched action and the state it produced. The factory creates two shared reference
 * cells, one for the snapshot and one for the subscriber map. It hands them to the get-state,
 * subscribe and send closures, so all three see the same data. Sending runs the reducer on the
 * latest recorded state, appends the result, notifies every subscriber, then runs the returned
 * effects. Effects dispatch back through the same send.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Effect = DaldaBex.Effect;
using DaldaBex;
using Store = DaldaBex.Store;
using Reducer = DaldaBex.Reducer;

namespace DaldaBex
{
    /// <summary>
    /// Test-helper module for DaldaBex.NET.
    /// Wraps a <see cref="T:Store.StoreService"/> with action-recording capabilities.
    /// </summary>
    public static partial class RecordingStore
    {
        /// <summary>Record capturing one dispatched action and the state that resulted from it.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class ActionRecord<State, Action> : IEquatable<ActionRecord<State, Action>>, IStructuralEquatable, IComparable<ActionRecord<State, Action>>, IComparable, IStructuralComparable
        {
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public Action action { get; }
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public State state { get; }
            /// <summary>
            /// Field order matters: comparison and equality look at action first, then state.
            /// </summary>
            public ActionRecord(Action action, State state) { this.action = action; this.state = state; }
            /// <summary>
            /// "%+A" gives F# structured formatting with field names, so a test failure shows both
            /// the action and the resulting state.
            /// </summary>
            public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ActionRecord<State, Action>, string>>(new PrintfFormat<FSharpFunc<ActionRecord<State, Action>, string>, Unit, string, string, ActionRecord<State, Action>>("%+A")).Invoke(this);
            /// <summary>
            /// Orders by action first and compares states only when the actions tie; a null
            /// argument sorts this record after it.
            /// </summary>
            public int CompareTo(ActionRecord<State, Action> obj)
            { if (obj == null) return 1; var c = LanguagePrimitives.GenericComparer.Compare(action, obj.action); return c != 0 ? c : LanguagePrimitives.GenericComparer.Compare(state, obj.state); }
            /// <summary>
            /// The explicit cast throws for an object of another type; a null object reaches the
            /// typed overload and returns 1.
            /// </summary>
            public int CompareTo(object obj) => CompareTo((ActionRecord<State, Action>)obj);
            public int CompareTo(object obj, IComparer comp) { var t = (ActionRecord<State, Action>)obj; if (t == null) return 1; var c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, action, t.action); return c != 0 ? c : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, state, t.state); }
            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                // Starts from zero, so after this step the hash is the constant plus the state's
                // hash. The next step mixes the action in with shifted copies of that running
                // value, so swapping action and state generally changes the result.
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, state) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, action) + ((hash << 6) + (hash >> 2)));
                return hash;
            }
            public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            /// <summary>
            /// Both fields must match under the supplied comparer; a null record is never equal.
            /// </summary>
            public bool Equals(ActionRecord<State, Action> obj, IEqualityComparer comp) => (obj != null) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, action, obj.action) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, state, obj.state);
            public bool Equals(object obj, IEqualityComparer comp) => obj is ActionRecord<State, Action> other && Equals(other, comp);
            /// <summary>
            /// Transforms only the state with f and keeps the action, e.g. mapping a record of
            /// action Inc with state 2 through string gives Inc with state "2". The class's own
            /// type parameters play no part.
            /// </summary>
            public static ActionRecord<B, C> map<A, B, C>(FSharpFunc<A, B> f, ActionRecord<A, C> x) => new ActionRecord<B, C>(x.action, f.Invoke(x.state));
            /// <summary>
            /// Uses F#'s default generic equality on each field rather than a supplied comparer.
            /// </summary>
            public bool Equals(ActionRecord<State, Action> obj) => (obj != null) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(action, obj.action) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(state, obj.state);
            public override bool Equals(object obj) => obj is ActionRecord<State, Action> other && Equals(other);
        }

        /// <summary>Snapshot of a recording store: its initial state and the full action history.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class StateRecord<State, Action> : IEquatable<StateRecord<State, Action>>, IStructuralEquatable, IComparable<StateRecord<State, Action>>, IComparable, IStructuralComparable
        {
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public State initialState { get; }
            /// <summary>
            /// Oldest action first: each dispatch appends at the end, so the last element holds the
            /// current state.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public FSharpList<ActionRecord<State, Action>> history { get; }
            public StateRecord(State initialState, FSharpList<ActionRecord<State, Action>> history) { this.initialState = initialState; this.history = history; }
            public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<StateRecord<State, Action>, string>>(new PrintfFormat<FSharpFunc<StateRecord<State, Action>, string>, Unit, string, string, StateRecord<State, Action>>("%+A")).Invoke(this);
            /// <summary>
            /// Compares initial states first, then the histories element by element as F# lists.
            /// </summary>
            public int CompareTo(StateRecord<State, Action> obj)
            { if (obj == null) return 1; var c = LanguagePrimitives.GenericComparer.Compare(initialState, obj.initialState); return c != 0 ? c : history.CompareTo(obj.history, LanguagePrimitives.GenericComparer); }
            public int CompareTo(object obj) => CompareTo((StateRecord<State, Action>)obj);
            /// <summary>
            /// Same ordering as the typed overload, but every element comparison goes through the
            /// comparer passed in.
            /// </summary>
            public int CompareTo(object obj, IComparer comp) { var t = (StateRecord<State, Action>)obj; if (t == null) return 1; var c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, initialState, t.initialState); return c != 0 ? c : history.CompareTo(t.history, comp); }
            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                // History is mixed in before the initial state, the reverse of the field order
                // used for equality; only consistency with Equals matters for hashing.
                hash = -1640531527 + (history.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, initialState) + ((hash << 6) + (hash >> 2)));
                return hash;
            }
            public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            public bool Equals(StateRecord<State, Action> obj, IEqualityComparer comp) => (obj != null) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, initialState, obj.initialState) && history.Equals(obj.history, comp);
            public bool Equals(object obj, IEqualityComparer comp) => obj is StateRecord<State, Action> other && this.Equals(other, comp);
            /// <summary>
            /// Compares the whole history list structurally, so two recordings are equal only if
            /// every action and intermediate state matches in order.
            /// </summary>
            public bool Equals(StateRecord<State, Action> obj) => (obj != null) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(initialState, obj.initialState) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(history, obj.history);
            public override bool Equals(object obj) => obj is StateRecord<State, Action> other && Equals(other);
        }

        /// <summary>
        /// Creates a <see cref="T:Store.StoreService"/> that records every dispatched action and the
        /// resulting state, allowing verification of the action sequence and intermediate states.
        /// </summary>
        public static Store.Store<RecordingStore.StateRecord<State, Action>, Action> recording<State, Action>(State initialState, Reducer.Reducer<State, Action> reducer)
        {
            // Starts with an empty history, so before any dispatch the current state is the
            // initial state itself.
            var stateRef = new FSharpRef<RecordingStore.StateRecord<State, Action>>(new RecordingStore.StateRecord<State, Action>(initialState, ListModule.Empty<RecordingStore.ActionRecord<State, Action>>()));
            // Keyed by a fresh Guid per subscription so each one can be removed individually on
            // dispose.
            var subscribers = new FSharpRef<FSharpMap<Guid, FSharpFunc<RecordingStore.StateRecord<State, Action>, Unit>>>(MapModule.Empty<Guid, FSharpFunc<RecordingStore.StateRecord<State, Action>, Unit>>());

            // One send instance serves both callers and the effects it runs, which receive this
            // same closure to dispatch follow-up actions.
            FSharpFunc<Action, Unit> send = new RecordingStore.SendFunc<State, Action>(initialState, reducer, stateRef, subscribers);

            // All three store functions close over the same reference cells; the state a caller
            // reads is the full recording, not the bare reducer state.
            return new Store.Store<RecordingStore.StateRecord<State, Action>, Action>(new RecordingStore.GetStateFunc<State, Action>(stateRef), new RecordingStore.SubscribeFunc<State, Action>(stateRef, subscribers), send);
        }

        [Serializable]
        internal sealed class SendFunc<State, Action> : FSharpFunc<Action, Unit>
        {
            /// <summary>
            /// Used only when history is empty; it holds the same value as the snapshot's
            /// initialState, which is carried forward unchanged on every send.
            /// </summary>
            public State initialState;
            public Reducer.Reducer<State, Action> reducer;
            public FSharpRef<RecordingStore.StateRecord<State, Action>> state;
            public FSharpRef<FSharpMap<Guid, FSharpFunc<RecordingStore.StateRecord<State, Action>, Unit>>> subscribers;
            internal SendFunc(State initialState, Reducer.Reducer<State, Action> reducer, FSharpRef<RecordingStore.StateRecord<State, Action>> state, FSharpRef<FSharpMap<Guid, FSharpFunc<RecordingStore.StateRecord<State, Action>, Unit>>> subscribers)
            { this.initialState = initialState; this.reducer = reducer; this.state = state; this.subscribers = subscribers; }
            /// <summary>
            /// Handles each dispatched action: reduce, record, notify, then run effects. That order
            /// means subscribers see the new record before any follow-up action an effect may send.
            /// </summary>
            public override Unit Invoke(Action action)
            {
                // The reducer's input is the state from the last record, or the initial state if
                // nothing has been dispatched. For a counter starting at 0 with Inc adding 1, the
                // first Inc sees 0 and records 1; the second sees 1 and records 2.
                var oldState = ListModule.TryLast(state.contents.history) is FSharpOption<RecordingStore.ActionRecord<State, Action>> last ? last.Value.state : initialState;
                // Calls the curried reducer with both arguments at once; it yields the new state
                // and a list of effects.
                var r = FSharpFunc<State, Action>.InvokeFast<Tuple<State, FSharpList<Effect.Effect<Action>>>>(reducer.reduce, oldState, action);
                var newState = r.Item1;
                var effect = r.Item2;
                var ar = new RecordingStore.ActionRecord<State, Action>(action, newState);
                // Builds a new snapshot with the record appended at the end. Appending copies the
                // existing list, so each send costs time proportional to the history length.
                state.contents = new RecordingStore.StateRecord<State, Action>(state.contents.initialState, ListModule.Append(state.contents.history, FSharpList<RecordingStore.ActionRecord<State, Action>>.Cons(ar, FSharpList<RecordingStore.ActionRecord<State, Action>>.Empty)));
                // Each subscriber gets the freshly stored snapshot. Iteration follows the map's
                // key order, which is not the order of subscription.
                MapModule.Iterate(new RecordingStore.NotifyFunc<State, Action>(state), subscribers.contents);
                // Effects run in list order. An effect that dispatches re-enters Invoke before the
                // remaining effects run, so its record is appended first. The mapped list result
                // is discarded.
                ListModule.Map(new RecordingStore.RunEffectFunc<Action>(this), effect);
                return null;
            }
        }

        [Serializable]
        internal sealed class GetStateFunc<State, Action> : FSharpFunc<Unit, RecordingStore.StateRecord<State, Action>>
        {
            public FSharpRef<RecordingStore.StateRecord<State, Action>> state;
            internal GetStateFunc(FSharpRef<RecordingStore.StateRecord<State, Action>> state) => this.state = state;
            /// <summary>
            /// Returns whatever snapshot is current at call time; later sends replace the cell's
            /// contents rather than mutating the returned record.
            /// </summary>
            public override RecordingStore.StateRecord<State, Action> Invoke(Unit _arg2) => state.contents;
        }

        [Serializable]
        internal sealed class NotifyFunc<State, Action> : OptimizedClosures.FSharpFunc<Guid, FSharpFunc<RecordingStore.StateRecord<State, Action>, Unit>, Unit>
        {
            public FSharpRef<RecordingStore.StateRecord<State, Action>> state;
            internal NotifyFunc(FSharpRef<RecordingStore.StateRecord<State, Action>> state)
            { this.state = state; }
            /// <summary>
            /// The Guid key is ignored; each subscriber receives the snapshot read at the moment of
            /// notification.
            /// </summary>
            public override Unit Invoke(Guid _arg1, FSharpFunc<RecordingStore.StateRecord<State, Action>, Unit> notify) => notify.Invoke(state.contents);
        }

        [Serializable]
        internal sealed class RunEffectFunc<Action> : FSharpFunc<Effect.Effect<Action>, Unit>
        {
            public FSharpFunc<Action, Unit> send;
            internal RunEffectFunc(FSharpFunc<Action, Unit> send) => this.send = send;
            /// <summary>
            /// Hands the effect the store's send so any action it produces goes through recording
            /// and notification like an external dispatch.
            /// </summary>
            public override Unit Invoke(Effect.Effect<Action> effect) => effect.run.Invoke(send);
        }

        [Serializable]
        internal sealed class SubscribeFunc<State, Action> : FSharpFunc<FSharpFunc<RecordingStore.StateRecord<State, Action>, Unit>, IDisposable>
        {
            public FSharpRef<RecordingStore.StateRecord<State, Action>> state;
            public FSharpRef<FSharpMap<Guid, FSharpFunc<RecordingStore.StateRecord<State, Action>, Unit>>> subscribers;
            internal SubscribeFunc(FSharpRef<RecordingStore.StateRecord<State, Action>> state, FSharpRef<FSharpMap<Guid, FSharpFunc<RecordingStore.StateRecord<State, Action>, Unit>>> subscribers)
            { this.state = state; this.subscribers = subscribers; }
            /// <summary>
            /// Calls the new subscriber once with the current snapshot before registering it, so it
            /// never starts out of date. Registering after that call means it is not notified twice
            /// for the same state.
            /// </summary>
            public override IDisposable Invoke(FSharpFunc<RecordingStore.StateRecord<State, Action>, Unit> notify)
            { notify.Invoke(state.contents); var key = Guid.NewGuid(); subscribers.contents = subscribers.contents.Add(key, notify); return new RecordingStore.StoreSubscription<State, Action>(subscribers, key); }
        }

        [Serializable] [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        internal sealed partial class StoreSubscription<State, Action> : IDisposable
        {
            public FSharpRef<FSharpMap<Guid, FSharpFunc<RecordingStore.StateRecord<State, Action>, Unit>>> subscribers;
            /// <summary>
            /// Identifies this subscription's entry in the shared map.
            /// </summary>
            public Guid key;
            internal StoreSubscription(FSharpRef<FSharpMap<Guid, FSharpFunc<RecordingStore.StateRecord<State, Action>, Unit>>> subscribers, Guid key) { this.subscribers = subscribers; this.key = key; }
            /// <summary>
            /// Replaces the shared map with one lacking this key; F# Map.Remove leaves the map
            /// unchanged if the key is already gone, so disposing twice has no further effect.
            /// </summary>
            void IDisposable.Dispose() { subscribers.contents = subscribers.contents.Remove(key); }
        }
    }
}
