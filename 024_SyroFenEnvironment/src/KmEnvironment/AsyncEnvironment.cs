/*
 * Bundles four scheduling functions into one immutable F# record value that callers pass around to
 * run callbacks. Two of them take a unit-to-unit callback and return unit. The other two are
 * curried, taking an int first and then the callback. The constructor stores them once and the
 * read-only properties hand them back. The live and mock accessors build ready-made instances from
 * shared closures.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using AuthPerformance;
using Microsoft.FSharp.Core;
using Runner = Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>;
using DelayedRunner = Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>>;

namespace KmEnvironment
{
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class AsyncEnvironment
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly Runner mainThreadRunner;

    /// <summary>
    /// Curried: Invoke(n) returns a runner that then takes the callback, so a caller applies the
    /// int before supplying the callback; the background delay field has the same shape.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly DelayedRunner mainThreadDelayRunner;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly Runner backgroundThreadRunner;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly DelayedRunner backgroundThreadDelayRunner;

    /// <summary>
    /// The numbers 0 to 3 give the record's field order, which matches the constructor's parameter
    /// order.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public Runner asyncMainThread
    {
      [DebuggerNonUserCode]
      get
      {
        return mainThreadRunner;
      }
    }

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public DelayedRunner asyncMainThreadDelay
    {
      [DebuggerNonUserCode]
      get
      {
        return mainThreadDelayRunner;
      }
    }

    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public Runner asyncBackgroundThread
    {
      [DebuggerNonUserCode]
      get
      {
        return backgroundThreadRunner;
      }
    }

    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public DelayedRunner asyncBackgroundThreadDelay
    {
      [DebuggerNonUserCode]
      get
      {
        return backgroundThreadDelayRunner;
      }
    }

    /// <summary>
    /// DynamicDependency keeps this type's fields and properties from being trimmed away, so
    /// reflection-based formatting in ToString can still read them.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(AsyncEnvironment))]
    public AsyncEnvironment(Runner asyncMainThread, DelayedRunner asyncMainThreadDelay, Runner asyncBackgroundThread, DelayedRunner asyncBackgroundThreadDelay)
    {
      mainThreadRunner = asyncMainThread;
      mainThreadDelayRunner = asyncMainThreadDelay;
      backgroundThreadRunner = asyncBackgroundThread;
      backgroundThreadDelayRunner = asyncBackgroundThreadDelay;
    }

    /// <summary>
    /// %+A prints the record with its field names.
    /// </summary>
    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<AsyncEnvironment, string>>(new PrintfFormat<FSharpFunc<AsyncEnvironment, string>, Unit, string, string, AsyncEnvironment>("%+A")).Invoke(this);
    }

    /// <summary>
    /// Builds a new instance on each access, but the four closures are shared singletons, so live
    /// instances differ only by reference.
    /// </summary>
    public static AsyncEnvironment live
    {
      get
      {
        return new AsyncEnvironment(AuthPerformance.AsyncClosures.MainThreadStarter.Shared, AuthPerformance.AsyncClosures.MainThreadDelayedStarter.Shared, AuthPerformance.AsyncClosures.CallbackStarter.Shared, AuthPerformance.AsyncClosures.TimedDelayedStarter.Shared);
      }
    }

    /// <summary>
    /// Same shape as live but wired to the shared Mock closures, so callers reach either through
    /// the same four properties.
    /// </summary>
    public static AsyncEnvironment mock
    {
      get
      {
        return new AsyncEnvironment(AuthPerformance.AsyncClosures.MockImmediateScheduler.Shared, AuthPerformance.AsyncClosures.MockDelayedScheduler.Shared, AuthPerformance.AsyncClosures.MockImmediateRecurring.Shared, AuthPerformance.AsyncClosures.MockDelayedRecurring.Shared);
      }
    }
  }
}
