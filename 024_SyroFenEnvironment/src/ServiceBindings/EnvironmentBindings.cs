/*
 * Supplies the concrete callbacks behind the live and mock environment records. Each query class
 * is handed a continuation and calls it with a value read at run time from the registry, the
 * clock, the mock scheduler or the update manifest. Each factory turns its argument into an
 * Effect<Nothing> wrapping a runner that, when run, throws, writes the registry, writes the log or
 * sends progress. The Empty factories ignore their argument and return Effect.empty for the mock
 * record. EnvironmentBindings holds the shared current environment, which starts as the live
 * record.
 */
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;
using ServiceMessages = ZendaLix.ServiceMessages;
using FSharpEffect = DaldaBex.Effect.Effect<Nothing>;

namespace ServiceBindings
{
  /// <summary>
  /// Backing store for EnvironmentModule.Current; every reader of the current environment goes
  /// through this one static field.
  /// </summary>
  internal static class EnvironmentBindings
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static SyroFenEnvironment.Environment CurrentEnvironment;

    /// <summary>
    /// Runs before the first access to CurrentEnvironment, so a read before any assignment yields a
    /// live record rather than null.
    /// </summary>
    static EnvironmentBindings()
    {
      CurrentEnvironment = SyroFenEnvironment.Environment.live;
    }
  }

  /// <summary>
  /// Runner for a fatal effect: it ignores its continuation and throws, so nothing chained after a
  /// fatal effect ever runs.
  /// </summary>
  [Serializable]
  internal sealed class FatalThrower : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
  {
    private readonly string msg;

    internal FatalThrower(string msg)
    {
      this.msg = msg;
    }

    public override Unit Invoke(FSharpFunc<Nothing, Unit> _)
    {
      throw new Exception(msg);
    }
  }

  [Serializable]
  internal sealed class FatalEffectFactory : FSharpFunc<string, FSharpEffect>
  {
    /// <summary>
    /// Stateless, so one shared instance serves every environment built from it.
    /// </summary>
    internal static readonly FatalEffectFactory Instance = new FatalEffectFactory();

    /// <summary>
    /// A new thrower capturing msg is built per call, so the exception is raised only when the
    /// effect is run, not when it is created.
    /// </summary>
    public override FSharpEffect Invoke(string msg)
    {
      return new FSharpEffect(new FatalThrower(msg));
    }
  }

  [Serializable]
  internal sealed class UpdateRequestHandler : FSharpFunc<FSharpFunc<FSharpOption<string>, Unit>, Unit>
  {
    internal static readonly UpdateRequestHandler Instance = new UpdateRequestHandler();

    /// <summary>
    /// Continuation-style runner for the requestUpdate effect; the callback receives the manifest
    /// text or None.
    /// </summary>
    public override Unit Invoke(FSharpFunc<FSharpOption<string>, Unit> cb)
    {
      // The manifest is fetched only in http install mode; in any other mode the callback gets
      // null, which is F# None.
      if (TelleNex.Update.getInstallMode() == TelleNex.InstallMode.http)
        return cb.Invoke(FSharpAsync.RunSynchronously(TelleNex.Update.httpManifest, null, null));
      return cb.Invoke(null);
    }
  }

  [Serializable]
  internal sealed class UpdatesDisabledQuery : FSharpFunc<FSharpFunc<bool, Unit>, Unit>
  {
    internal static readonly UpdatesDisabledQuery Instance = new UpdatesDisabledQuery();

    public override Unit Invoke(FSharpFunc<bool, Unit> cb)
    {
      // The registry is read each time the effect runs, not when the live record is built, so
      // later runs see changed settings.
      return cb.Invoke(SyroFenEnvironment.Registry.updatesDisabled());
    }
  }

  [Serializable]
  internal sealed class UtcNowQuery : FSharpFunc<FSharpFunc<DateTime, Unit>, Unit>
  {
    internal static readonly UtcNowQuery Instance = new UtcNowQuery();

    public override Unit Invoke(FSharpFunc<DateTime, Unit> cb)
    {
      // The clock is read at run time, so one effect value yields a fresh time on each run.
      return cb.Invoke(DateTime.UtcNow);
    }
  }

  [Serializable]
  internal sealed class NextUpdateTimeQuery : FSharpFunc<FSharpFunc<FSharpOption<DateTime>, Unit>, Unit>
  {
    internal static readonly NextUpdateTimeQuery Instance = new NextUpdateTimeQuery();

    public override Unit Invoke(FSharpFunc<FSharpOption<DateTime>, Unit> cb)
    {
      return cb.Invoke(SyroFenEnvironment.Registry.nextUpdateTime());
    }
  }

  [Serializable]
  internal sealed class NextUpdateTimeSetter : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
  {
    /// <summary>
    /// Captured at construction; the registry is written only when the resulting effect is run.
    /// </summary>
    private readonly FSharpOption<DateTime> time;

    internal NextUpdateTimeSetter(FSharpOption<DateTime> time)
    {
      this.time = time;
    }

    public override Unit Invoke(FSharpFunc<Nothing, Unit> _)
    {
      SyroFenEnvironment.Registry.setNextUpdateTime(time);
      // Returning null is F# unit; the Nothing continuation is never called.
      return null;
    }
  }

  [Serializable]
  internal sealed class NextUpdateTimeSetFactory : FSharpFunc<FSharpOption<DateTime>, FSharpEffect>
  {
    internal static readonly NextUpdateTimeSetFactory Instance = new NextUpdateTimeSetFactory();

    public override FSharpEffect Invoke(FSharpOption<DateTime> time)
    {
      return new FSharpEffect(new NextUpdateTimeSetter(time));
    }
  }

  [Serializable]
  internal sealed class LogWriter : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
  {
    private readonly string entry;

    internal LogWriter(string entry)
    {
      this.entry = entry;
    }

    public override Unit Invoke(FSharpFunc<Nothing, Unit> _)
    {
      BILogging.Log.Write(entry);
      return null;
    }
  }

  [Serializable]
  internal sealed class LogEffectFactory : FSharpFunc<string, FSharpEffect>
  {
    internal static readonly LogEffectFactory Instance = new LogEffectFactory();

    public override FSharpEffect Invoke(string entry)
    {
      return new FSharpEffect(new LogWriter(entry));
    }
  }

  [Serializable]
  internal sealed class ProgressSender : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
  {
    private readonly ServiceMessages.UpdateProgress progress;

    internal ProgressSender(ServiceMessages.UpdateProgress progress)
    {
      this.progress = progress;
    }

    public override Unit Invoke(FSharpFunc<Nothing, Unit> _)
    {
      // The static hook is read on every run, so a sender assigned after the live record was built
      // is still used; while it is null the progress message is dropped.
      Action<ServiceMessages.UpdateProgress> send = SyroFenEnvironment.UpdateEnvironment.sendUpdateProgress;
      if (send != null)
        send(progress);
      return null;
    }
  }

  [Serializable]
  internal sealed class ProgressEffectFactory : FSharpFunc<ServiceMessages.UpdateProgress, FSharpEffect>
  {
    internal static readonly ProgressEffectFactory Instance = new ProgressEffectFactory();

    public override FSharpEffect Invoke(ServiceMessages.UpdateProgress progress)
    {
      return new FSharpEffect(new ProgressSender(progress));
    }
  }

  [Serializable]
  internal sealed class EmptyStringEffectFactory : FSharpFunc<string, FSharpEffect>
  {
    internal static readonly EmptyStringEffectFactory Instance = new EmptyStringEffectFactory();

    public override FSharpEffect Invoke(string _)
    {
      // Empty factories back the mock record, so log text, fatal messages and the like are
      // discarded rather than acted on.
      return FSharpEffect.empty;
    }
  }

  [Serializable]
  internal sealed class MockTimeQuery : FSharpFunc<FSharpFunc<DateTime, Unit>, Unit>
  {
    internal static readonly MockTimeQuery Instance = new MockTimeQuery();

    public override Unit Invoke(FSharpFunc<DateTime, Unit> cb)
    {
      // Time comes from the mock scheduler's Date, so tests that advance that scheduler control
      // what getCurrentTime returns.
      return cb.Invoke(KmEnvironment.MockScheduler.mockScheduler.Date);
    }
  }

  [Serializable]
  internal sealed class EmptyNextUpdateTimeEffectFactory : FSharpFunc<FSharpOption<DateTime>, FSharpEffect>
  {
    internal static readonly EmptyNextUpdateTimeEffectFactory Instance = new EmptyNextUpdateTimeEffectFactory();

    public override FSharpEffect Invoke(FSharpOption<DateTime> _)
    {
      return FSharpEffect.empty;
    }
  }

  [Serializable]
  internal sealed class EmptyLogEffectFactory : FSharpFunc<string, FSharpEffect>
  {
    internal static readonly EmptyLogEffectFactory Instance = new EmptyLogEffectFactory();

    public override FSharpEffect Invoke(string _)
    {
      return FSharpEffect.empty;
    }
  }

  [Serializable]
  internal sealed class EmptyProgressEffectFactory : FSharpFunc<ServiceMessages.UpdateProgress, FSharpEffect>
  {
    internal static readonly EmptyProgressEffectFactory Instance = new EmptyProgressEffectFactory();

    public override FSharpEffect Invoke(ServiceMessages.UpdateProgress _)
    {
      return FSharpEffect.empty;
    }
  }
}
