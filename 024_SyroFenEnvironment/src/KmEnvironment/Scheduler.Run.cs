using System;
using Microsoft.FSharp.Core;

namespace KmEnvironment;

/// <summary>The run bodies of the scheduling effects, from the helper closures beside them.</summary>
public static partial class Scheduler {
    internal sealed partial class ObserveOnEffect<A> {
        /// <summary>
        /// Effect starts at once on the calling thread. Only the delivery of each value is moved
        /// onto Dispatcher.
        /// </summary>
        public override Unit Invoke(FSharpFunc<A, Unit> cb) => Effect.run.Invoke(new ImmediateObserver<A>(Dispatcher, cb));
    }

    internal sealed partial class SubscribeOnEffect<A> {
        /// <summary>
        /// The start of Effect is what gets posted here, with When.Immediately. Values later reach
        /// cb on whatever thread Effect emits from.
        /// </summary>
        public override Unit Invoke(FSharpFunc<A, Unit> cb) =>
            Dispatcher.performFunction.Invoke(new Tuple<When, FSharpFunc<Unit, Unit>>(When.Immediately, new RunEffectWithObserver<A>(Effect, cb)));
    }

    internal sealed partial class ObserveOnDelayEffect<A> {
        /// <summary>
        /// Here the delay applies to each value. The effect itself starts without waiting.
        /// </summary>
        public override Unit Invoke(FSharpFunc<A, Unit> cb) => effect.run.Invoke(new DelayedObserver<A>(sched, delay, cb));
    }

    internal sealed partial class SubscribeOnDelayEffect<A> {
        /// <summary>
        /// Here delay postpones the start of effect. Any When other than After starts it without a
        /// wait.
        /// </summary>
        public override Unit Invoke(FSharpFunc<A, Unit> cb) =>
            sched.performFunction.Invoke(new Tuple<When, FSharpFunc<Unit, Unit>>(delay, new RunEffectWithAdapter<A>(effect, cb)));
    }
}
