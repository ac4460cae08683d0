/*
 * Defines the record of capabilities the update logic runs against: fatal errors, manifest
 * requests, the updates-disabled flag, the clock, the next-update time, logging, a main and a
 * background dispatcher, and progress reporting. The live instance wires each field to the
 * ServiceBindings runners that touch the registry, network, log and progress hook. The mock
 * instance uses Empty factories, fixed values and the mock scheduler instead.
 * EnvironmentModule.Current reads and replaces the one shared instance kept in
 * EnvironmentBindings, for example to swap in mock.
 */
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using ServiceBindings;
using ZendaLix.ServiceMessages;
using static Microsoft.FSharp.Core.ExtraTopLevelOperators;
using KmEnvironment;
using static KmEnvironment.Scheduler;
using FSharpEffect = DaldaBex.Effect.Effect<Nothing>;

namespace SyroFenEnvironment
{
  /// <summary>
  /// Fields are assigned only by the constructor and exposed through read-only properties, so a
  /// record cannot change after construction; to alter one capability, build a new record.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class Environment
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<string, FSharpEffect> FatalFn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal DaldaBex.Effect.Effect<FSharpOption<string>> RequestUpdateFn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal DaldaBex.Effect.Effect<bool> UpdatesDisabledEffect;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal DaldaBex.Effect.Effect<DateTime> CurrentTimeEffect;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal DaldaBex.Effect.Effect<FSharpOption<DateTime>> NextUpdateTimeEffect;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<FSharpOption<DateTime>, FSharpEffect> SetNextUpdateTimeFn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<string, FSharpEffect> LogFn;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal Dispatcher MainSchedulerRef;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal Dispatcher BackgroundSchedulerRef;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<UpdateProgress, FSharpEffect> SendProgressFn;
    /// <summary>
    /// The field indices 0 to 9 follow the constructor's parameter order.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public FSharpFunc<string, FSharpEffect> fatal => FatalFn;

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public DaldaBex.Effect.Effect<FSharpOption<string>> requestUpdate => RequestUpdateFn;

    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public DaldaBex.Effect.Effect<bool> getUpdatesDisabled => UpdatesDisabledEffect;

    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public DaldaBex.Effect.Effect<DateTime> getCurrentTime => CurrentTimeEffect;

    [CompilationMapping(SourceConstructFlags.Field, 4)]
    public DaldaBex.Effect.Effect<FSharpOption<DateTime>> getNextUpdateTime => NextUpdateTimeEffect;

    [CompilationMapping(SourceConstructFlags.Field, 5)]
    public FSharpFunc<FSharpOption<DateTime>, FSharpEffect> setNextUpdateTime => SetNextUpdateTimeFn;

    [CompilationMapping(SourceConstructFlags.Field, 6)]
    public FSharpFunc<string, FSharpEffect> log => LogFn;

    [CompilationMapping(SourceConstructFlags.Field, 7)]
    public Dispatcher mainScheduler => MainSchedulerRef;

    [CompilationMapping(SourceConstructFlags.Field, 8)]
    public Dispatcher backgroundScheduler => BackgroundSchedulerRef;

    [CompilationMapping(SourceConstructFlags.Field, 9)]
    public FSharpFunc<UpdateProgress, FSharpEffect> sendUpdateProgress => SendProgressFn;

    /// <summary>
    /// Keeps every field and property from being trimmed away, since the reflection-based %+A
    /// formatting in ToString reads them.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(Environment))]
    public Environment(FSharpFunc<string, FSharpEffect> fatal, DaldaBex.Effect.Effect<FSharpOption<string>> requestUpdate, DaldaBex.Effect.Effect<bool> getUpdatesDisabled, DaldaBex.Effect.Effect<DateTime> getCurrentTime, DaldaBex.Effect.Effect<FSharpOption<DateTime>> getNextUpdateTime, FSharpFunc<FSharpOption<DateTime>, FSharpEffect> setNextUpdateTime, FSharpFunc<string, FSharpEffect> log, Dispatcher mainScheduler, Dispatcher backgroundScheduler, FSharpFunc<UpdateProgress, FSharpEffect> sendUpdateProgress)
    {
      FatalFn = fatal;
      RequestUpdateFn = requestUpdate;
      UpdatesDisabledEffect = getUpdatesDisabled;
      CurrentTimeEffect = getCurrentTime;
      NextUpdateTimeEffect = getNextUpdateTime;
      SetNextUpdateTimeFn = setNextUpdateTime;
      LogFn = log;
      MainSchedulerRef = mainScheduler;
      BackgroundSchedulerRef = backgroundScheduler;
      SendProgressFn = sendUpdateProgress;
    }

    public override string ToString()
    {
      // %+A prints the record with its field names, e.g. as { fatal = ...; requestUpdate = ... }.
      return PrintFormatToString(new PrintfFormat<FSharpFunc<Environment, string>, Unit, string, string, Environment>("%+A")).Invoke(this);
    }

    /// <summary>
    /// A getter, not a cached value: each access builds a new record with new dispatchers from
    /// AsyncEnvironment.live, while the factories and queries are shared singletons.
    /// </summary>
    public static Environment live
    {
      get
      {
        return new Environment(FatalEffectFactory.Instance, new DaldaBex.Effect.Effect<FSharpOption<string>>(UpdateRequestHandler.Instance), new DaldaBex.Effect.Effect<bool>(UpdatesDisabledQuery.Instance), new DaldaBex.Effect.Effect<DateTime>(UtcNowQuery.Instance), new DaldaBex.Effect.Effect<FSharpOption<DateTime>>(NextUpdateTimeQuery.Instance), NextUpdateTimeSetFactory.Instance, LogEffectFactory.Instance, Dispatcher.main(AsyncEnvironment.live), Dispatcher.background(AsyncEnvironment.live), ProgressEffectFactory.Instance);
      }
    }

    /// <summary>
    /// Also rebuilt on each access. requestUpdate, getUpdatesDisabled and getNextUpdateTime come
    /// from __n0e9efe4d1b1b67cd996719c2 given null (None), false and null. Fatal goes to
    /// EmptyStringEffectFactory, so a fatal effect does not throw under mock.
    /// </summary>
    public static Environment mock => new Environment(EmptyStringEffectFactory.Instance, DaldaBex.Effect.Effect<FSharpOption<string>>.__n0e9efe4d1b1b67cd996719c2(null), DaldaBex.Effect.Effect<bool>.__n0e9efe4d1b1b67cd996719c2(false), new DaldaBex.Effect.Effect<DateTime>(MockTimeQuery.Instance), DaldaBex.Effect.Effect<FSharpOption<DateTime>>.__n0e9efe4d1b1b67cd996719c2(null), EmptyNextUpdateTimeEffectFactory.Instance, EmptyLogEffectFactory.Instance, Dispatcher.main(AsyncEnvironment.mock), Dispatcher.background(AsyncEnvironment.mock), EmptyProgressEffectFactory.Instance);
  }

  [CompilationMapping(SourceConstructFlags.Module)]
  public static class EnvironmentModule
  {
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Environment Current
    {
      get
      {
        return EnvironmentBindings.CurrentEnvironment;
      }
      set
      {
        // Replaces the environment for all later readers; code that already holds the old record
        // keeps using it.
        EnvironmentBindings.CurrentEnvironment = value;
      }
    }
  }
}
