/*
 * Turns a unit callback into deferred work, either by starting an F# async computation or by
 * handing the callback to MockScheduler. The Start classes wrap their work in the builder's Delay,
 * so nothing runs until FSharpAsync.Start picks it up. Each chain links its steps through a
 * Bind-style class whose Invoke passes the first computation and the next step to
 * AsyncPrimitives.Bind. Main-thread variants first switch to Sync.MainThreadContext, and sleeping
 * variants put FSharpAsync.Sleep before the callback. The Schedule classes do no async work and
 * only register the callback with MockScheduler.addMockAction.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using TalveLio;
namespace MockAsync {
    /// <summary>
    /// Nested closure types with a static Instance field are the entry points, and the other types
    /// are steps that those entry points build.
    /// </summary>
    internal static class MockActions {
        /// <summary>
        /// Last step of the main-thread chain: runs the callback once, passing null as the F# unit
        /// value, then returns the builder's Zero so the async completes with no further work.
        /// </summary>
        [Serializable]
        internal sealed class CallbackAsync : FSharpFunc<Unit, FSharpAsync<Unit>> {
            public FSharpFunc<Unit, Unit> Callback;
            internal CallbackAsync(FSharpFunc<Unit, Unit> callback) {
                Callback = callback;
            }
            public override FSharpAsync<Unit> Invoke(Unit unitVar) {
                Callback.Invoke(null);
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
            }
        }

        /// <summary>
        /// Activation function for the main-thread chain; once MakeAsync wraps it,
        /// AsyncPrimitives.Bind first completes Computation (the context switch) and then runs the
        /// async that Binder returns.
        /// </summary>
        [Serializable]
        internal sealed class BindAsync : FSharpFunc<AsyncActivation<Unit>, AsyncReturn> {
            public FSharpAsync<Unit> Computation;
            public FSharpFunc<Unit, FSharpAsync<Unit>> Binder;
            internal BindAsync(FSharpAsync<Unit> computation, FSharpFunc<Unit, FSharpAsync<Unit>> binder) {
                Computation = computation;
                Binder = binder;
            }
            public override AsyncReturn Invoke(AsyncActivation<Unit> ctxt) {
                return AsyncPrimitives.Bind<Unit, Unit>(ctxt, Computation, Binder);
            }
        }

        /// <summary>
        /// The callback is bound after SwitchToContext, so it is invoked only once execution has
        /// moved to Sync.MainThreadContext; reversing the two would run it on the starting thread.
        /// </summary>
        [Serializable]
        internal sealed class SwitchThenCallbackAsync : FSharpFunc<Unit, FSharpAsync<Unit>> {
            public FSharpFunc<Unit, Unit> Callback;
            internal SwitchThenCallbackAsync(FSharpFunc<Unit, Unit> callback) {
                Callback = callback;
            }
            public override FSharpAsync<Unit> Invoke(Unit unitVar) {
                FSharpAsync<Unit> switchToMain = FSharpAsync.SwitchToContext(Sync.MainThreadContext);
                FSharpFunc<Unit, FSharpAsync<Unit>> then = new CallbackAsync(Callback);
                return AsyncPrimitives.MakeAsync<Unit>(new BindAsync(switchToMain, then));
            }
        }

        /// <summary>
        /// Stateless, so one shared Instance is enough; Invoke wraps SwitchThenCallbackAsync in
        /// Delay, so the switch and the callback are built when the started async runs, not at this
        /// call.
        /// </summary>
        [Serializable]
        internal sealed class StartDelayedCallback : FSharpFunc<FSharpFunc<Unit, Unit>, Unit> {
            internal static readonly StartDelayedCallback Instance = new StartDelayedCallback();
            internal StartDelayedCallback() {
            }
            public override Unit Invoke(FSharpFunc<Unit, Unit> callback) {
                FSharpAsync<Unit> work = ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>(new SwitchThenCallbackAsync(callback));
                // The null second argument is the F# None for the optional cancellation token, so
                // the default token is used; Start returns at once, and the callback runs later.
                FSharpAsync.Start(work, null);
                return null;
            }
        }

        /// <summary>
        /// Final step of the switch-then-sleep chain: invokes the callback only after the sleep it
        /// is bound to has completed.
        /// </summary>
        [Serializable]
        internal sealed class ResumeCallbackAsync : FSharpFunc<Unit, FSharpAsync<Unit>> {
            public FSharpFunc<Unit, Unit> Callback;
            internal ResumeCallbackAsync(FSharpFunc<Unit, Unit> callback) {
                Callback = callback;
            }
            public override FSharpAsync<Unit> Invoke(Unit unitVar) {
                Callback.Invoke(null);
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
            }
        }

        /// <summary>
        /// Binds the sleep computation to ResumeCallbackAsync, so the callback waits for the full
        /// DelayMs.
        /// </summary>
        [Serializable]
        internal sealed class SleepBindAsync : FSharpFunc<AsyncActivation<Unit>, AsyncReturn> {
            public FSharpAsync<Unit> Computation;
            public FSharpFunc<Unit, FSharpAsync<Unit>> Binder;
            internal SleepBindAsync(FSharpAsync<Unit> computation, FSharpFunc<Unit, FSharpAsync<Unit>> binder) {
                Computation = computation;
                Binder = binder;
            }
            public override AsyncReturn Invoke(AsyncActivation<Unit> ctxt) {
                return AsyncPrimitives.Bind<Unit, Unit>(ctxt, Computation, Binder);
            }
        }

        /// <summary>
        /// Second stage for StartSleepCallback, reached only after the main-context switch: it
        /// sleeps DelayMs milliseconds, then continues into ResumeCallbackAsync. With delayMs 500,
        /// the callback runs about half a second after the switch completes.
        /// </summary>
        [Serializable]
        internal sealed class SleepThenCallbackAsync : FSharpFunc<Unit, FSharpAsync<Unit>> {
            public int DelayMs;
            public FSharpFunc<Unit, Unit> Callback;
            internal SleepThenCallbackAsync(int delayMs, FSharpFunc<Unit, Unit> callback) {
                DelayMs = delayMs;
                Callback = callback;
            }
            public override FSharpAsync<Unit> Invoke(Unit unitVar) {
                FSharpAsync<Unit> sleep = FSharpAsync.Sleep(DelayMs);
                FSharpFunc<Unit, FSharpAsync<Unit>> then = new ResumeCallbackAsync(Callback);
                return AsyncPrimitives.MakeAsync<Unit>(new SleepBindAsync(sleep, then));
            }
        }

        /// <summary>
        /// Binds the context switch to SleepThenCallbackAsync for the StartSleepCallback chain.
        /// </summary>
        [Serializable]
        internal sealed class ContinueAsync : FSharpFunc<AsyncActivation<Unit>, AsyncReturn> {
            public FSharpAsync<Unit> Computation;
            public FSharpFunc<Unit, FSharpAsync<Unit>> Binder;
            internal ContinueAsync(FSharpAsync<Unit> computation, FSharpFunc<Unit, FSharpAsync<Unit>> binder) {
                Computation = computation;
                Binder = binder;
            }
            public override AsyncReturn Invoke(AsyncActivation<Unit> ctxt) {
                return AsyncPrimitives.Bind<Unit, Unit>(ctxt, Computation, Binder);
            }
        }

        /// <summary>
        /// Orders the steps as switch, sleep, then callback, so the delay is measured from the
        /// moment the switch to Sync.MainThreadContext has happened.
        /// </summary>
        [Serializable]
        internal sealed class SwitchThenSleepAsync : FSharpFunc<Unit, FSharpAsync<Unit>> {
            public int DelayMs;
            public FSharpFunc<Unit, Unit> Callback;
            internal SwitchThenSleepAsync(int delayMs, FSharpFunc<Unit, Unit> callback) {
                DelayMs = delayMs;
                Callback = callback;
            }
            public override FSharpAsync<Unit> Invoke(Unit unitVar) {
                FSharpAsync<Unit> switchToMain = FSharpAsync.SwitchToContext(Sync.MainThreadContext);
                FSharpFunc<Unit, FSharpAsync<Unit>> then = new SleepThenCallbackAsync(DelayMs, Callback);
                return AsyncPrimitives.MakeAsync<Unit>(new ContinueAsync(switchToMain, then));
            }
        }

        /// <summary>
        /// A two-argument closure, so F# callers can pass the delay and the callback together; like
        /// the other Start classes, it starts the work and returns before the callback runs.
        /// </summary>
        [Serializable]
        internal sealed class StartSleepCallback : OptimizedClosures.FSharpFunc<int, FSharpFunc<Unit, Unit>, Unit> {
            internal static readonly StartSleepCallback Instance = new StartSleepCallback();
            internal StartSleepCallback() {
            }
            public override Unit Invoke(int delayMs, FSharpFunc<Unit, Unit> callback) {
                FSharpAsync<Unit> work = ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>(new SwitchThenSleepAsync(delayMs, callback));
                FSharpAsync.Start(work, null);
                return null;
            }
        }

        /// <summary>
        /// Runs the callback directly, with no context switch and no delay, so it executes on the
        /// thread-pool thread that FSharpAsync.Start uses.
        /// </summary>
        [Serializable]
        internal sealed class InvokeCallbackIdleAsync : FSharpFunc<Unit, FSharpAsync<Unit>> {
            public FSharpFunc<Unit, Unit> Callback;
            internal InvokeCallbackIdleAsync(FSharpFunc<Unit, Unit> callback) {
                Callback = callback;
            }
            public override FSharpAsync<Unit> Invoke(Unit unitVar) {
                Callback.Invoke(null);
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
            }
        }

        /// <summary>
        /// Starts InvokeCallbackIdleAsync; unlike StartDelayedCallback, it never switches to
        /// Sync.MainThreadContext.
        /// </summary>
        [Serializable]
        internal sealed class StartIdleCallback : FSharpFunc<FSharpFunc<Unit, Unit>, Unit> {
            internal static readonly StartIdleCallback Instance = new StartIdleCallback();
            internal StartIdleCallback() {
            }
            public override Unit Invoke(FSharpFunc<Unit, Unit> callback) {
                FSharpAsync<Unit> work = ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>(new InvokeCallbackIdleAsync(callback));
                FSharpAsync.Start(work, null);
                return null;
            }
        }

        /// <summary>
        /// Final step for StartSleepResumeCallback; its body matches ResumeCallbackAsync, but it
        /// belongs to the chain that never switches context.
        /// </summary>
        [Serializable]
        internal sealed class ResumeSleepCallbackAsync : FSharpFunc<Unit, FSharpAsync<Unit>> {
            public FSharpFunc<Unit, Unit> Callback;
            internal ResumeSleepCallbackAsync(FSharpFunc<Unit, Unit> callback) {
                Callback = callback;
            }
            public override FSharpAsync<Unit> Invoke(Unit unitVar) {
                Callback.Invoke(null);
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
            }
        }

        /// <summary>
        /// Binds the sleep to ResumeSleepCallbackAsync in the chain that never switches context.
        /// </summary>
        [Serializable]
        internal sealed class BindResumeAsync : FSharpFunc<AsyncActivation<Unit>, AsyncReturn> {
            public FSharpAsync<Unit> Computation;
            public FSharpFunc<Unit, FSharpAsync<Unit>> Binder;
            internal BindResumeAsync(FSharpAsync<Unit> computation, FSharpFunc<Unit, FSharpAsync<Unit>> binder) {
                Computation = computation;
                Binder = binder;
            }
            public override AsyncReturn Invoke(AsyncActivation<Unit> ctxt) {
                return AsyncPrimitives.Bind<Unit, Unit>(ctxt, Computation, Binder);
            }
        }

        /// <summary>
        /// Sleeps and then calls back without any context switch: the delay starts as soon as the
        /// started async runs, and the callback is never moved to Sync.MainThreadContext.
        /// </summary>
        [Serializable]
        internal sealed class SleepResumeAsync : FSharpFunc<Unit, FSharpAsync<Unit>> {
            public int DelayMs;
            public FSharpFunc<Unit, Unit> Callback;
            internal SleepResumeAsync(int delayMs, FSharpFunc<Unit, Unit> callback) {
                DelayMs = delayMs;
                Callback = callback;
            }
            public override FSharpAsync<Unit> Invoke(Unit unitVar) {
                FSharpAsync<Unit> sleep = FSharpAsync.Sleep(DelayMs);
                FSharpFunc<Unit, FSharpAsync<Unit>> then = new ResumeSleepCallbackAsync(Callback);
                return AsyncPrimitives.MakeAsync<Unit>(new BindResumeAsync(sleep, then));
            }
        }

        /// <summary>
        /// Starts SleepResumeAsync; StartSleepCallback, by contrast, switches to the main context
        /// before it sleeps.
        /// </summary>
        [Serializable]
        internal sealed class StartSleepResumeCallback : OptimizedClosures.FSharpFunc<int, FSharpFunc<Unit, Unit>, Unit> {
            internal static readonly StartSleepResumeCallback Instance = new StartSleepResumeCallback();
            internal StartSleepResumeCallback() {
            }
            public override Unit Invoke(int delayMs, FSharpFunc<Unit, Unit> callback) {
                FSharpAsync<Unit> work = ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>(new SleepResumeAsync(delayMs, callback));
                FSharpAsync.Start(work, null);
                return null;
            }
        }

        /// <summary>
        /// The Schedule classes run nothing themselves; each hands the callback to
        /// MockScheduler.addMockAction, which decides when it executes. This one passes
        /// When.Immediately with the flag set to false.
        /// </summary>
        [Serializable]
        internal sealed class ScheduleImmediateCallback : FSharpFunc<FSharpFunc<Unit, Unit>, Unit> {
            internal static readonly ScheduleImmediateCallback Instance = new ScheduleImmediateCallback();
            internal ScheduleImmediateCallback() {
            }
            public override Unit Invoke(FSharpFunc<Unit, Unit> callback) {
                KmEnvironment.MockScheduler.addMockAction(KmEnvironment.When.Immediately, false, callback);
                return null;
            }
        }

        /// <summary>
        /// Passes When.NewAfter(delayMs) with the flag set to false; for delayMs 200, the action is
        /// registered as After 200.
        /// </summary>
        [Serializable]
        internal sealed class ScheduleDelayedCallback : OptimizedClosures.FSharpFunc<int, FSharpFunc<Unit, Unit>, Unit> {
            internal static readonly ScheduleDelayedCallback Instance = new ScheduleDelayedCallback();
            internal ScheduleDelayedCallback() {
            }
            public override Unit Invoke(int delayMs, FSharpFunc<Unit, Unit> callback) {
                KmEnvironment.MockScheduler.addMockAction(KmEnvironment.When.NewAfter(delayMs), false, callback);
                return null;
            }
        }

        /// <summary>
        /// Same as ScheduleImmediateCallback, except that it passes true as the second argument to
        /// addMockAction.
        /// </summary>
        [Serializable]
        internal sealed class ScheduleImmediateRepeatCallback : FSharpFunc<FSharpFunc<Unit, Unit>, Unit> {
            internal static readonly ScheduleImmediateRepeatCallback Instance = new ScheduleImmediateRepeatCallback();
            internal ScheduleImmediateRepeatCallback() {
            }
            public override Unit Invoke(FSharpFunc<Unit, Unit> callback) {
                KmEnvironment.MockScheduler.addMockAction(KmEnvironment.When.Immediately, true, callback);
                return null;
            }
        }

        /// <summary>
        /// Delayed counterpart of ScheduleImmediateRepeatCallback: passes When.NewAfter(delayMs)
        /// with the flag set to true.
        /// </summary>
        [Serializable]
        internal sealed class ScheduleDelayedRepeatCallback : OptimizedClosures.FSharpFunc<int, FSharpFunc<Unit, Unit>, Unit> {
            internal static readonly ScheduleDelayedRepeatCallback Instance = new ScheduleDelayedRepeatCallback();
            internal ScheduleDelayedRepeatCallback() {
            }
            public override Unit Invoke(int delayMs, FSharpFunc<Unit, Unit> callback) {
                KmEnvironment.MockScheduler.addMockAction(KmEnvironment.When.NewAfter(delayMs), true, callback);
                return null;
            }
        }
    }
}
