/*
 * Holds process-wide app state and a set of ready-made effect closures that finish at once with
 * fixed results. AppState keeps an optional config, the active environment (read as live until
 * something else is assigned) and an init counter. Each closure class ignores its inputs and
 * exposes one shared static instance. VersionCheckEffect and the ignore effects return the empty
 * effect. ResultCallbackEffect hands its effect an invoker that delivers 1, and both string-pair
 * effects hand theirs an invoker that delivers Ok true.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Unit = Microsoft.FSharp.Core.Unit;
using DaldaBex;
using CaltaBex;
using EltaRio;
using static EltaRio.Basic;
using Microsoft.FSharp.Core;
using TelleNex;
namespace AuthPerformance {
  internal static class AppState {
    /// <summary>
    /// A null FSharpOption is F#'s None, so the config starts as absent.
    /// </summary>
    internal static FSharpOption<EltaRio.Basic.CoreConfig> OptionalConfig = null;
    /// <summary>
    /// The ??= stores live on the first read while the backing field is null, so assigning null
    /// makes the next read fall back to live again.
    /// </summary>
    internal static KmEnvironment.Environment.AppEnvironment ActiveEnvironment { get => active ??= KmEnvironment.Environment.AppEnvironment.live; set => active = value; }
    static KmEnvironment.Environment.AppEnvironment active;
    /// <summary>
    /// Starts at zero; nothing in this file changes it.
    /// </summary>
    internal static int InitCount;
  }
}
namespace KmEnvironment {
  public static partial class Environment {
    /// <summary>
    /// Unpacks version, release and two flags, but uses none of them.
    /// </summary>
    internal class VersionCheckEffect : FSharpFunc<Tuple<System.Version,ManifestRelease, bool, bool>, DaldaBex.Effect.Effect<Nothing>> {
      public override DaldaBex.Effect.Effect<Nothing> Invoke(Tuple<System.Version, ManifestRelease, bool, bool> patternInput) {
        System.Version _version = patternInput.Item1;
        ManifestRelease _relValue = patternInput.Item2;
        bool _applyUpdate = patternInput.Item3;
        bool _installerCache = patternInput.Item4;
        return DaldaBex.Effect.Effect<Nothing>.empty;
      }
      /// <summary>
      /// Holds no state, so one instance serves every caller.
      /// </summary>
      internal static readonly VersionCheckEffect VersionCheckInstance = new VersionCheckEffect();
    }
    /// <summary>
    /// Calls the callback it is given exactly once, with the value 1, and returns whatever that
    /// call returns.
    /// </summary>
    internal class UnitCallbackInvoker : FSharpFunc<FSharpFunc<ulong, Unit>, Unit> {
      public override Unit Invoke(FSharpFunc<ulong, Unit> cb) {
        return cb.Invoke(1ul);
      }
      internal static readonly UnitCallbackInvoker UnitCallbackInstance = new UnitCallbackInvoker();
    }
    internal class ResultCallbackEffect : FSharpFunc<System.Action<CaltaBex.Result<bool, string>>, DaldaBex.Effect.Effect<ulong>> {
      public override DaldaBex.Effect.Effect<ulong> Invoke(System.Action<CaltaBex.Result<bool, string>> cb) {
        // The cast only widens the invoker to its FSharpFunc base type; the Action argument is
        // never used.
        return new DaldaBex.Effect.Effect<ulong>((Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<ulong, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>)UnitCallbackInvoker.UnitCallbackInstance);
      }
      internal static readonly ResultCallbackEffect ResultCallbackInstance = new ResultCallbackEffect();
    }
    /// <summary>
    /// Returns the empty effect whatever id is passed.
    /// </summary>
    internal class IgnoreIdEffect : FSharpFunc<ulong, DaldaBex.Effect.Effect<Nothing>> {
      public override DaldaBex.Effect.Effect<Nothing> Invoke(ulong id) {
        return DaldaBex.Effect.Effect<Nothing>.empty;
      }
      internal static readonly IgnoreIdEffect IgnoreIdInstance = new IgnoreIdEffect();
    }
    /// <summary>
    /// As an OptimizedClosures two-argument closure, it lets callers pass the id and the result in
    /// a single call instead of applying them one at a time.
    /// </summary>
    internal class IgnoreResultEffect : OptimizedClosures.FSharpFunc<ulong, FSharpResult<bool, string>, DaldaBex.Effect.Effect<Nothing>> {
      public override DaldaBex.Effect.Effect<Nothing> Invoke(ulong id, FSharpResult<bool, string> r) {
        return DaldaBex.Effect.Effect<Nothing>.empty;
      }
      internal static readonly IgnoreResultEffect IgnoreResultInstance = new IgnoreResultEffect();
    }
    /// <summary>
    /// Passes Ok true to the callback once, so any effect built on it succeeds with true.
    /// </summary>
    internal class OkTrueCallbackInvoker : FSharpFunc<FSharpFunc<FSharpResult<bool, string>, Unit>, Unit> {
      public override Unit Invoke(FSharpFunc<FSharpResult<bool, string>, Unit> cb) {
        return cb.Invoke(FSharpResult<bool, string>.NewOk(true));
      }
      internal static readonly OkTrueCallbackInvoker OkTrueCallbackInstance = new OkTrueCallbackInvoker();
    }
    /// <summary>
    /// The audience, scope and interactive flag are ignored, so every call yields an effect that
    /// delivers Ok true.
    /// </summary>
    internal class StringPairOkEffect : FSharpFunc<Tuple<string, string, bool>, DaldaBex.Effect.Effect<FSharpResult<bool, string>>> {
      public override DaldaBex.Effect.Effect<FSharpResult<bool, string>> Invoke(Tuple<string, string, bool> patternInput) {
        string _aud = patternInput.Item1;
        string _scope = patternInput.Item2;
        bool _forceInteractive_ = patternInput.Item3;
        return new DaldaBex.Effect.Effect<FSharpResult<bool, string>>((Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpResult<bool,string>,Microsoft.FSharp.Core.Unit>,Microsoft.FSharp.Core.Unit>)OkTrueCallbackInvoker.OkTrueCallbackInstance);
      }
      internal static readonly StringPairOkEffect StringPairOkInstance = new StringPairOkEffect();
    }
    /// <summary>
    /// Has the same body as OkTrueCallbackInvoker and also passes Ok true once.
    /// </summary>
    internal class OkTrueInvoker : FSharpFunc<FSharpFunc<FSharpResult<bool, string>, Unit>, Unit> {
      public override Unit Invoke(FSharpFunc<FSharpResult<bool, string>, Unit> cb) {
        return cb.Invoke(FSharpResult<bool, string>.NewOk(true));
      }
      internal static readonly OkTrueInvoker OkTrueInvokerInstance = new OkTrueInvoker();
    }
    /// <summary>
    /// Behaves like StringPairOkEffect but is built on OkTrueInvoker.
    /// </summary>
    internal class StringPairEffect : FSharpFunc<Tuple<string, string, bool>, DaldaBex.Effect.Effect<FSharpResult<bool, string>>> {
      public override DaldaBex.Effect.Effect<FSharpResult<bool, string>> Invoke(Tuple<string, string, bool> patternInput) {
        string _aud = patternInput.Item1;
        string _scope = patternInput.Item2;
        bool _forceInteractive_ = patternInput.Item3;
        return new DaldaBex.Effect.Effect<FSharpResult<bool, string>>((Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpResult<bool,string>,Microsoft.FSharp.Core.Unit>,Microsoft.FSharp.Core.Unit>)OkTrueInvoker.OkTrueInvokerInstance);
      }
      internal static readonly StringPairEffect StringPairEffectInstance = new StringPairEffect();
    }
  }
}
