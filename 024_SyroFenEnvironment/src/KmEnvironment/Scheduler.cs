/*
 * Lets an effect deliver its values, or start running, through a Dispatcher. A Dispatcher is a
 * record holding one function that takes a When and a thunk. The background and main factories
 * build that function over an AsyncEnvironment's runners. The four public combinators wrap an
 * effect in a new Effect whose run function is a small closure class holding the dispatcher, any
 * delay and the inner effect. The helper closures defer work: observers that forward each value
 * through the dispatcher, value calls that fix a value for a later callback, and thunks that start
 * an effect with an adapter observer.
 */
using System;
using Microsoft.FSharp.Core;

namespace KmEnvironment;

public static partial class Scheduler {
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class Dispatcher {
        /// <summary>
        /// Read directly by ImmediateObserver and DelayedObserver, while the perform property
        /// returns this same instance.
        /// </summary>
        internal FSharpFunc<Tuple<When, FSharpFunc<Unit, Unit>>, Unit> performFunction;

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public FSharpFunc<Tuple<When, FSharpFunc<Unit, Unit>>, Unit> perform => performFunction;

        public Dispatcher(FSharpFunc<Tuple<When, FSharpFunc<Unit, Unit>>, Unit> perform) {
            performFunction = perform;
        }

        public override string ToString() {
            // Formats the record with F#'s "%+A" structured printing.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Dispatcher, string>>(
                new PrintfFormat<FSharpFunc<Dispatcher, string>, Unit, string, string, Dispatcher>("%+A")
            ).Invoke(this);
        }

        /// <summary>
        /// The result routes work to the AsyncEnvironment's background runners, and main below
        /// routes it to the main-thread runners.
        /// </summary>
        public static Dispatcher background(AsyncEnvironment async) {
            return new Dispatcher(new BackgroundDispatch(async));
        }
        public static Dispatcher main(AsyncEnvironment async) {
            return new Dispatcher(new MainDispatch(async));
        }
    }

    /// <summary>
    /// Only builds a new effect and does not run e. Nothing is dispatched until the returned
    /// effect's run is invoked.
    /// </summary>
    public static DaldaBex.Effect.Effect<A> observeOn<A>(
        Dispatcher s,
        DaldaBex.Effect.Effect<A> e
    ) {
        return new DaldaBex.Effect.Effect<A>(new ObserveOnEffect<A>(s, e));
    }
    public static DaldaBex.Effect.Effect<A> subscribeOn<A>(
        Dispatcher s,
        DaldaBex.Effect.Effect<A> e
    ) {
        return new DaldaBex.Effect.Effect<A>(new SubscribeOnEffect<A>(s, e));
    }
    /// <summary>
    /// Like observeOn, but also keeps a When that is passed along with each dispatched callback.
    /// </summary>
    public static DaldaBex.Effect.Effect<A> observeOnDelay<A>(
        Dispatcher sched,
        When delay,
        DaldaBex.Effect.Effect<A> effect
    ) {
        return new DaldaBex.Effect.Effect<A>(new ObserveOnDelayEffect<A>(sched, delay, effect));
    }
    public static DaldaBex.Effect.Effect<A> subscribeOnDelay<A>(
        Dispatcher sched,
        When delay,
        DaldaBex.Effect.Effect<A> effect
    ) {
        return new DaldaBex.Effect.Effect<A>(new SubscribeOnDelayEffect<A>(sched, delay, effect));
    }

    [Serializable]
    internal sealed class BackgroundDispatch : FSharpFunc<Tuple<When, FSharpFunc<Unit, Unit>>, Unit> {
        public AsyncEnvironment async;

        internal BackgroundDispatch(AsyncEnvironment async) {
            this.async = async;
        }

        /// <summary>
        /// When.After n goes to the delay runner with n and the thunk. Every other When case,
        /// When.Immediately included, goes to the plain runner. For example, After 500 calls
        /// backgroundThreadDelayRunner with 500 and the thunk.
        /// </summary>
        public override Unit Invoke(Tuple<When, FSharpFunc<Unit, Unit>> tupledArg) {
            var when = tupledArg.Item1;
            switch (when) {
                case When.After after:
                    return FSharpFunc<int, FSharpFunc<Unit, Unit>>.InvokeFast(async.backgroundThreadDelayRunner, after.item, tupledArg.Item2);
                default:
                    return async.backgroundThreadRunner.Invoke(tupledArg.Item2);
            }
        }
    }

    [Serializable]
    internal sealed class MainDispatch : FSharpFunc<Tuple<When, FSharpFunc<Unit, Unit>>, Unit> {
        public AsyncEnvironment async;

        internal MainDispatch(AsyncEnvironment async) {
            this.async = async;
        }

        /// <summary>
        /// Uses the same routing as BackgroundDispatch, but through the main-thread runners.
        /// </summary>
        public override Unit Invoke(Tuple<When, FSharpFunc<Unit, Unit>> tupledArg) {
            var when = tupledArg.Item1;
            switch (when) {
                case When.After after:
                    return FSharpFunc<int, FSharpFunc<Unit, Unit>>.InvokeFast(async.mainThreadDelayRunner, after.item, tupledArg.Item2);
                default:
                    return async.mainThreadRunner.Invoke(tupledArg.Item2);
            }
        }
    }

    /// <summary>
    /// Holds the value seen at emission time. When the dispatcher later runs this thunk, the
    /// callback gets that exact value, even if more values were emitted in between.
    /// </summary>
    [Serializable]
    internal sealed class ValueCall<A> : FSharpFunc<Unit, Unit> {
        public FSharpFunc<A, Unit> Callback;
        public A value;

        internal ValueCall(FSharpFunc<A, Unit> cb, A value) {
            Callback = cb;
            this.value = value;
        }

        public override Unit Invoke(Unit _arg1) => Callback.Invoke(value);
    }

    /// <summary>
    /// Each value is wrapped in a ValueCall and handed to the dispatcher with When.Immediately. The
    /// callback therefore runs only when the dispatcher's runner invokes the thunk.
    /// </summary>
    [Serializable]
    internal sealed class ImmediateObserver<A> : FSharpFunc<A, Unit> {
        public Dispatcher Dispatcher;
        public FSharpFunc<A, Unit> Callback;

        internal ImmediateObserver(Dispatcher s, FSharpFunc<A, Unit> cb) {
            Dispatcher = s;
            Callback = cb;
        }

        public override Unit Invoke(A value) => Dispatcher.performFunction.Invoke(new Tuple<When, FSharpFunc<Unit, Unit>>(
            When.Immediately,
            new ValueCall<A>(Callback, value)
        ));
    }

    [Serializable]
    internal sealed partial class ObserveOnEffect<A> : FSharpFunc<FSharpFunc<A, Unit>, Unit> {
        /// <summary>
        /// These fields are captured by observeOn.
        /// </summary>
        public Dispatcher Dispatcher;
        public DaldaBex.Effect.Effect<A> Effect;

        internal ObserveOnEffect(Dispatcher s, DaldaBex.Effect.Effect<A> e) {
            Dispatcher = s;
            Effect = e;
        }
    }

    /// <summary>
    /// Forwards each value unchanged to Callback, so the effect receives a new closure rather than
    /// the callback itself.
    /// </summary>
    [Serializable]
    internal sealed class EffectObserverAdapter<A> : FSharpFunc<A, Unit> {
        public FSharpFunc<A, Unit> Callback;

        internal EffectObserverAdapter(FSharpFunc<A, Unit> cb) {
            Callback = cb;
        }

        public override Unit Invoke(A value) => Callback.Invoke(value);
    }

    /// <summary>
    /// A thunk that starts Effect when invoked. Handing it to a dispatcher's runner moves the start
    /// of the effect onto that runner.
    /// </summary>
    [Serializable]
    internal sealed class RunEffectWithObserver<A> : FSharpFunc<Unit, Unit> {
        public DaldaBex.Effect.Effect<A> Effect;
        public FSharpFunc<A, Unit> Callback;

        internal RunEffectWithObserver(DaldaBex.Effect.Effect<A> e, FSharpFunc<A, Unit> cb) {
            Effect = e;
            Callback = cb;
        }

        public override Unit Invoke(Unit _arg1) => Effect.run.Invoke(new EffectObserverAdapter<A>(Callback));
    }

    [Serializable]
    internal sealed partial class SubscribeOnEffect<A> : FSharpFunc<FSharpFunc<A, Unit>, Unit> {
        /// <summary>
        /// These fields are captured by subscribeOn.
        /// </summary>
        public Dispatcher Dispatcher;
        public DaldaBex.Effect.Effect<A> Effect;

        internal SubscribeOnEffect(Dispatcher s, DaldaBex.Effect.Effect<A> e) {
            Dispatcher = s;
            Effect = e;
        }
    }

    /// <summary>
    /// Has the same shape as ValueCall and is built by DelayedObserver for each value.
    /// </summary>
    [Serializable]
    internal sealed class DelayedValueCall<A> : FSharpFunc<Unit, Unit> {
        public FSharpFunc<A, Unit> Callback;
        public A value;

        internal DelayedValueCall(FSharpFunc<A, Unit> cb, A value) {
            Callback = cb;
            this.value = value;
        }

        public override Unit Invoke(Unit _arg1) => Callback.Invoke(value);
    }

    /// <summary>
    /// Works like ImmediateObserver but passes the stored delay. With BackgroundDispatch or
    /// MainDispatch, only a When.After delay waits; any other case is run right away.
    /// </summary>
    [Serializable]
    internal sealed class DelayedObserver<A> : FSharpFunc<A, Unit> {
        public Dispatcher sched;
        public When delay;
        public FSharpFunc<A, Unit> Callback;

        internal DelayedObserver(Dispatcher sched, When delay, FSharpFunc<A, Unit> cb) {
            this.sched = sched;
            this.delay = delay;
            Callback = cb;
        }

        public override Unit Invoke(A value) => sched.performFunction.Invoke(new Tuple<When, FSharpFunc<Unit, Unit>>(
            delay,
            new DelayedValueCall<A>(Callback, value)
        ));
    }

    [Serializable]
    internal sealed partial class ObserveOnDelayEffect<A> : FSharpFunc<FSharpFunc<A, Unit>, Unit> {
        /// <summary>
        /// These fields are captured by observeOnDelay.
        /// </summary>
        public Dispatcher sched;
        public When delay;
        public DaldaBex.Effect.Effect<A> effect;

        internal ObserveOnDelayEffect(Dispatcher sched, When delay, DaldaBex.Effect.Effect<A> effect) {
            this.sched = sched;
            this.delay = delay;
            this.effect = effect;
        }
    }

    /// <summary>
    /// Forwards each value unchanged, just like EffectObserverAdapter.
    /// </summary>
    [Serializable]
    internal sealed class ObserverAdapter<A> : FSharpFunc<A, Unit> {
        public FSharpFunc<A, Unit> Callback;

        internal ObserverAdapter(FSharpFunc<A, Unit> cb) {
            Callback = cb;
        }

        public override Unit Invoke(A value) => Callback.Invoke(value);
    }

    /// <summary>
    /// Works like RunEffectWithObserver: invoking the thunk starts effect with a fresh
    /// ObserverAdapter around Callback.
    /// </summary>
    [Serializable]
    internal sealed class RunEffectWithAdapter<A> : FSharpFunc<Unit, Unit> {
        public DaldaBex.Effect.Effect<A> effect;
        public FSharpFunc<A, Unit> Callback;

        internal RunEffectWithAdapter(DaldaBex.Effect.Effect<A> effect, FSharpFunc<A, Unit> cb) {
            this.effect = effect;
            Callback = cb;
        }

        public override Unit Invoke(Unit _arg1) => effect.run.Invoke(new ObserverAdapter<A>(Callback));
    }

    [Serializable]
    internal sealed partial class SubscribeOnDelayEffect<A> : FSharpFunc<FSharpFunc<A, Unit>, Unit> {
        /// <summary>
        /// These fields are captured by subscribeOnDelay.
        /// </summary>
        public Dispatcher sched;
        public When delay;
        public DaldaBex.Effect.Effect<A> effect;

        internal SubscribeOnDelayEffect(Dispatcher sched, When delay, DaldaBex.Effect.Effect<A> effect) {
            this.sched = sched;
            this.delay = delay;
            this.effect = effect;
        }
    }
}
