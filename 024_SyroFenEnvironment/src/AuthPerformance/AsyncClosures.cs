/*
 * Runs a callback through F# async workflows in four ways, or hands it to a mock scheduler. The
 * callback can run right away, after a switch to the main-thread context, after that switch plus a
 * sleep, or after a plain sleep. Each real path follows one chain: a starter wraps a callback
 * closure in Delay and starts it without a cancellation token. That closure builds a Bind
 * activation, which runs the first step (context switch or sleep) and then the closure that calls
 * the user callback. The mock starters skip async entirely and record the callback with a When
 * value and a flag. Every starter is stateless and exposes a single Shared instance.
 */
using System;
using System.Threading;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;

namespace AuthPerformance
{
  static class AsyncClosures
  {
    /// <summary>
    /// Continuation for MainThreadCallback: it runs once the switch to the main-thread context has
    /// finished, calls the stored callback, and ends the workflow with an empty result.
    /// </summary>
    [Serializable]
    internal sealed class CallbackAfterContextSwitch : FSharpFunc<Unit, FSharpAsync<Unit>>
    {
      public FSharpFunc<Unit, Unit> Callback;
      [System.Diagnostics.DebuggerNonUserCode]
      internal CallbackAfterContextSwitch(FSharpFunc<Unit, Unit> cb)
      {
        this.Callback = cb;
      }
      public override FSharpAsync<Unit> Invoke(Unit _arg1)
      {
        // F# unit is passed as null in compiled code, so this null is the normal unit argument.
        Callback.Invoke((((Unit)null)));
        return ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
      }
    }

    /// <summary>
    /// Activation body used by MakeAsync: runs computation in the caller's activation context, then
    /// runs the async returned by binder, which is the same as `let! () = computation in binder
    /// ()`.
    /// </summary>
    [Serializable]
    internal sealed class BindActivation : FSharpFunc<AsyncActivation<Unit>, AsyncReturn>
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpAsync<Unit> computation;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<Unit, FSharpAsync<Unit>> binder;
      [System.Diagnostics.DebuggerNonUserCode]
      internal BindActivation(FSharpAsync<Unit> computation, FSharpFunc<Unit, FSharpAsync<Unit>> binder)
      {
        this.computation = computation;
        this.binder = binder;
      }
      public override AsyncReturn Invoke(AsyncActivation<Unit> ctxt)
      {
        return AsyncPrimitives.Bind<Unit, Unit>(ctxt, computation, binder);
      }
    }

    /// <summary>
    /// Delayed body for MainThreadStarter. Nothing here runs until the workflow started by
    /// FSharpAsync.Start evaluates it.
    /// </summary>
    [Serializable]
    internal sealed class MainThreadCallback : FSharpFunc<Unit, FSharpAsync<Unit>>
    {
      public FSharpFunc<Unit, Unit> Callback;
      [System.Diagnostics.DebuggerNonUserCode]
      internal MainThreadCallback(FSharpFunc<Unit, Unit> cb)
      {
        this.Callback = cb;
      }
      public override FSharpAsync<Unit> Invoke(Unit unitVar)
      {
        // The switch must come before the callback, because the callback is the bind continuation
        // of this step and runs only after the switch completes.
        FSharpAsync<Unit> _arg2 = FSharpAsync.SwitchToContext(TalveLio.Sync.MainThreadContext);
        FSharpFunc<Unit, FSharpAsync<Unit>> _arg3 = new CallbackAfterContextSwitch(Callback);
        return AsyncPrimitives.MakeAsync<Unit>(new BindActivation(_arg2, _arg3));
      }
    }

    /// <summary>
    /// Fire-and-forget entry point: returns unit as soon as the workflow is started and does not
    /// wait for the callback to run.
    /// </summary>
    [Serializable]
    internal sealed class MainThreadStarter : FSharpFunc<FSharpFunc<Unit, Unit>, Unit>
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal MainThreadStarter()
      {
      }
      public override Unit Invoke(FSharpFunc<Unit, Unit> cb)
      {
        // Delay postpones building the workflow until Start runs it, so the context switch happens
        // on the started workflow and not in this call.
        FSharpAsync<Unit> a = ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>(new MainThreadCallback(cb));
        
        // None means Start falls back to the default cancellation token, so no token owned by this
        // code can cancel the workflow.
        FSharpAsync.Start(a, FSharpOption<System.Threading.CancellationToken>.None);
        return ((Unit)null);
      }

      /// <summary>
      /// The class has no fields, so one shared instance can serve every caller.
      /// </summary>
      internal static readonly MainThreadStarter Shared = new MainThreadStarter();
    }

    /// <summary>
    /// Continuation that runs after the Sleep in DelayedCallback and calls the callback.
    /// </summary>
    [Serializable]
    internal sealed class CallbackAfterSleep : FSharpFunc<Unit, FSharpAsync<Unit>>
    {
      public FSharpFunc<Unit, Unit> Callback;
      [System.Diagnostics.DebuggerNonUserCode]
      internal CallbackAfterSleep(FSharpFunc<Unit, Unit> cb)
      {
        this.Callback = cb;
      }
      public override FSharpAsync<Unit> Invoke(Unit _arg3)
      {
        Callback.Invoke((((Unit)null)));
        return ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
      }
    }

    /// <summary>
    /// Same Bind wrapper as BindActivation. Here computation is the Sleep and binder is
    /// CallbackAfterSleep.
    /// </summary>
    [Serializable]
    internal sealed class SleepBindActivation : FSharpFunc<AsyncActivation<Unit>, AsyncReturn>
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpAsync<Unit> computation;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<Unit, FSharpAsync<Unit>> binder;
      [System.Diagnostics.DebuggerNonUserCode]
      internal SleepBindActivation(FSharpAsync<Unit> computation, FSharpFunc<Unit, FSharpAsync<Unit>> binder)
      {
        this.computation = computation;
        this.binder = binder;
      }
      public override AsyncReturn Invoke(AsyncActivation<Unit> ctxt)
      {
        return AsyncPrimitives.Bind<Unit, Unit>(ctxt, computation, binder);
      }
    }

    /// <summary>
    /// Continuation of MainThreadDelayedCallback, so it runs only after the switch to the
    /// main-thread context. It then sleeps DelayMs and calls the callback.
    /// </summary>
    [Serializable]
    internal sealed class DelayedCallback : FSharpFunc<Unit, FSharpAsync<Unit>>
    {
      /// <summary>
      /// Passed to FSharpAsync.Sleep, which reads an int as milliseconds. For example, 500 waits
      /// about half a second before the callback.
      /// </summary>
      public int DelayMs;
      public FSharpFunc<Unit, Unit> Callback;
      [System.Diagnostics.DebuggerNonUserCode]
      internal DelayedCallback(int d, FSharpFunc<Unit, Unit> cb)
      {
        this.DelayMs = d;
        this.Callback = cb;
      }
      public override FSharpAsync<Unit> Invoke(Unit _arg2)
      {
        FSharpAsync<Unit> _arg4 = FSharpAsync.Sleep(DelayMs);
        FSharpFunc<Unit, FSharpAsync<Unit>> _arg5 = new CallbackAfterSleep(Callback);
        return AsyncPrimitives.MakeAsync<Unit>(new SleepBindActivation(_arg4, _arg5));
      }
    }

    /// <summary>
    /// Bind wrapper that joins the main-thread switch to DelayedCallback.
    /// </summary>
    [Serializable]
    internal sealed class DelayedBindActivation : FSharpFunc<AsyncActivation<Unit>, AsyncReturn>
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpAsync<Unit> computation;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<Unit, FSharpAsync<Unit>> binder;
      [System.Diagnostics.DebuggerNonUserCode]
      internal DelayedBindActivation(FSharpAsync<Unit> computation, FSharpFunc<Unit, FSharpAsync<Unit>> binder)
      {
        this.computation = computation;
        this.binder = binder;
      }
      public override AsyncReturn Invoke(AsyncActivation<Unit> ctxt)
      {
        return AsyncPrimitives.Bind<Unit, Unit>(ctxt, computation, binder);
      }
    }

    /// <summary>
    /// Runs two binds: first the context switch, then DelayedCallback's sleep, then the callback.
    /// The order is switch, sleep, call. The switch is not repeated after the sleep.
    /// </summary>
    [Serializable]
    internal sealed class MainThreadDelayedCallback : FSharpFunc<Unit, FSharpAsync<Unit>>
    {
      public int DelayMs;
      public FSharpFunc<Unit, Unit> Callback;
      [System.Diagnostics.DebuggerNonUserCode]
      internal MainThreadDelayedCallback(int d, FSharpFunc<Unit, Unit> cb)
      {
        this.DelayMs = d;
        this.Callback = cb;
      }
      public override FSharpAsync<Unit> Invoke(Unit unitVar)
      {
        FSharpAsync<Unit> _arg2 = FSharpAsync.SwitchToContext(TalveLio.Sync.MainThreadContext);
        FSharpFunc<Unit, FSharpAsync<Unit>> _arg3 = new DelayedCallback(DelayMs, Callback);
        return AsyncPrimitives.MakeAsync<Unit>(new DelayedBindActivation(_arg2, _arg3));
      }
    }

    /// <summary>
    /// Two-argument closure form, so F# callers can pass the delay and the callback in one call
    /// without building a partial closure.
    /// </summary>
    [Serializable]
    internal sealed class MainThreadDelayedStarter : OptimizedClosures.FSharpFunc<int, FSharpFunc<Unit, Unit>, Unit>
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal MainThreadDelayedStarter()
      {
      }
      public override Unit Invoke(int d, FSharpFunc<Unit, Unit> cb)
      {
        FSharpAsync<Unit> a = ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>(new MainThreadDelayedCallback(d, cb));
        
        FSharpAsync.Start(a, FSharpOption<System.Threading.CancellationToken>.None);
        return ((Unit)null);
      }

      internal static readonly MainThreadDelayedStarter Shared = new MainThreadDelayedStarter();
    }

    /// <summary>
    /// Body for CallbackStarter: calls the callback directly with no context switch or sleep, so it
    /// runs on whatever thread Start runs the workflow on.
    /// </summary>
    [Serializable]
    internal sealed class CallbackOnStart : FSharpFunc<Unit, FSharpAsync<Unit>>
    {
      public FSharpFunc<Unit, Unit> Callback;
      [System.Diagnostics.DebuggerNonUserCode]
      internal CallbackOnStart(FSharpFunc<Unit, Unit> cb)
      {
        this.Callback = cb;
      }
      public override FSharpAsync<Unit> Invoke(Unit unitVar)
      {
        Callback.Invoke((((Unit)null)));
        return ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
      }
    }

    /// <summary>
    /// Starts CallbackOnStart without a cancellation token and returns at once. This is the plain
    /// path with no main-thread switch and no delay.
    /// </summary>
    [Serializable]
    internal sealed class CallbackStarter : FSharpFunc<FSharpFunc<Unit, Unit>, Unit>
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal CallbackStarter()
      {
      }
      public override Unit Invoke(FSharpFunc<Unit, Unit> cb)
      {
        FSharpAsync<Unit> a = ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>(new CallbackOnStart(cb));
        
        FSharpAsync.Start(a, FSharpOption<System.Threading.CancellationToken>.None);
        return ((Unit)null);
      }

      internal static readonly CallbackStarter Shared = new CallbackStarter();
    }

    /// <summary>
    /// Continuation after the Sleep in TimedDelayedCallback. It calls the callback and returns an
    /// empty result.
    /// </summary>
    [Serializable]
    internal sealed class CallbackAfterSleepTimer : FSharpFunc<Unit, FSharpAsync<Unit>>
    {
      public FSharpFunc<Unit, Unit> Callback;
      [System.Diagnostics.DebuggerNonUserCode]
      internal CallbackAfterSleepTimer(FSharpFunc<Unit, Unit> cb)
      {
        this.Callback = cb;
      }
      public override FSharpAsync<Unit> Invoke(Unit _arg4)
      {
        Callback.Invoke((((Unit)null)));
        return ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
      }
    }

    /// <summary>
    /// Bind wrapper that joins the Sleep with CallbackAfterSleepTimer.
    /// </summary>
    [Serializable]
    internal sealed class TimedBindActivation : FSharpFunc<AsyncActivation<Unit>, AsyncReturn>
    {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpAsync<Unit> computation;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<Unit, FSharpAsync<Unit>> binder;
      [System.Diagnostics.DebuggerNonUserCode]
      internal TimedBindActivation(FSharpAsync<Unit> computation, FSharpFunc<Unit, FSharpAsync<Unit>> binder)
      {
        this.computation = computation;
        this.binder = binder;
      }
      public override AsyncReturn Invoke(AsyncActivation<Unit> ctxt)
      {
        return AsyncPrimitives.Bind<Unit, Unit>(ctxt, computation, binder);
      }
    }

    /// <summary>
    /// Sleeps DelayMs milliseconds and then calls the callback, without switching to the
    /// main-thread context first, unlike MainThreadDelayedCallback.
    /// </summary>
    [Serializable]
    internal sealed class TimedDelayedCallback : FSharpFunc<Unit, FSharpAsync<Unit>>
    {
      public int DelayMs;
      public FSharpFunc<Unit, Unit> Callback;
      [System.Diagnostics.DebuggerNonUserCode]
      internal TimedDelayedCallback(int d, FSharpFunc<Unit, Unit> cb)
      {
        this.DelayMs = d;
        this.Callback = cb;
      }
      public override FSharpAsync<Unit> Invoke(Unit unitVar)
      {
        FSharpAsync<Unit> _arg1 = FSharpAsync.Sleep(DelayMs);
        FSharpFunc<Unit, FSharpAsync<Unit>> _arg2 = new CallbackAfterSleepTimer(Callback);
        return AsyncPrimitives.MakeAsync<Unit>(new TimedBindActivation(_arg1, _arg2));
      }
    }

    /// <summary>
    /// Starts TimedDelayedCallback without a cancellation token, passing the delay d straight
    /// through to Sleep.
    /// </summary>
    [Serializable]
    internal sealed class TimedDelayedStarter : OptimizedClosures.FSharpFunc<int, FSharpFunc<Unit, Unit>, Unit>
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal TimedDelayedStarter()
      {
      }
      public override Unit Invoke(int d, FSharpFunc<Unit, Unit> cb)
      {
        FSharpAsync<Unit> a = ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>(new TimedDelayedCallback(d, cb));
        
        FSharpAsync.Start(a, FSharpOption<System.Threading.CancellationToken>.None);
        return ((Unit)null);
      }

      internal static readonly TimedDelayedStarter Shared = new TimedDelayedStarter();
    }

    /// <summary>
    /// Does not start any async work. It records the callback with KmEnvironment.MockScheduler
    /// under When.Immediately, with the flag set to false.
    /// </summary>
    [Serializable]
    internal sealed class MockImmediateScheduler : FSharpFunc<FSharpFunc<Unit, Unit>, Unit>
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal MockImmediateScheduler()
      {
      }
      public override Unit Invoke(FSharpFunc<Unit, Unit> cb)
      {
        // This class and MockImmediateRecurring differ only in this boolean: false here, true
        // there.
        KmEnvironment.MockScheduler.addMockAction(KmEnvironment.When.Immediately, false, cb);
        return ((Unit)null);
      }

      internal static readonly MockImmediateScheduler Shared = new MockImmediateScheduler();
    }

    /// <summary>
    /// Records the callback with When.NewAfter(d), passing d unchanged, and the flag set to false.
    /// No timer runs here.
    /// </summary>
    [Serializable]
    internal sealed class MockDelayedScheduler : OptimizedClosures.FSharpFunc<int, FSharpFunc<Unit, Unit>, Unit>
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal MockDelayedScheduler()
      {
      }
      public override Unit Invoke(int d, FSharpFunc<Unit, Unit> cb)
      {
        // d is passed through as given, with no range check in this code.
        KmEnvironment.MockScheduler.addMockAction(KmEnvironment.When.NewAfter(d), false, cb);
        return ((Unit)null);
      }

      internal static readonly MockDelayedScheduler Shared = new MockDelayedScheduler();
    }

    /// <summary>
    /// Same as MockImmediateScheduler, except the flag passed to addMockAction is true.
    /// </summary>
    [Serializable]
    internal sealed class MockImmediateRecurring : FSharpFunc<FSharpFunc<Unit, Unit>, Unit>
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal MockImmediateRecurring()
      {
      }
      public override Unit Invoke(FSharpFunc<Unit, Unit> cb)
      {
        KmEnvironment.MockScheduler.addMockAction(KmEnvironment.When.Immediately, true, cb);
        return ((Unit)null);
      }

      internal static readonly MockImmediateRecurring Shared = new MockImmediateRecurring();
    }

    /// <summary>
    /// Same as MockDelayedScheduler, except the flag passed to addMockAction is true. Both the
    /// delay and the callback are passed through unchanged.
    /// </summary>
    [Serializable]
    internal sealed class MockDelayedRecurring : OptimizedClosures.FSharpFunc<int, FSharpFunc<Unit, Unit>, Unit>
    {
      [System.Diagnostics.DebuggerNonUserCode]
      internal MockDelayedRecurring()
      {
      }
      public override Unit Invoke(int d, FSharpFunc<Unit, Unit> cb)
      {
        KmEnvironment.MockScheduler.addMockAction(KmEnvironment.When.NewAfter(d), true, cb);
        return ((Unit)null);
      }

      internal static readonly MockDelayedRecurring Shared = new MockDelayedRecurring();
    }
  }
}
