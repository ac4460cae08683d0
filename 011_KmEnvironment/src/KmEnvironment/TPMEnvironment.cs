/*
 * Holds one curried check function that takes two strings and returns an Effect whose outcome is
 * Ok unit or an Error string. The live and mock instances differ only in which factory Instance
 * they wrap.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;

namespace KmEnvironment
{
[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class TPMEnvironment
{
  /// <summary>
  /// Set only by the constructor; checkTPM returns this same function object.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal FSharpFunc<string, FSharpFunc<string, DaldaBex.Effect.Effect<FSharpResult<Unit, string>>>> checkTpmImpl;
  [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(TPMEnvironment))]
  public TPMEnvironment(FSharpFunc<string, FSharpFunc<string, DaldaBex.Effect.Effect<FSharpResult<Unit, string>>>> checkTPM)
  {
    checkTpmImpl = checkTPM;
  }
  [CompilationMapping(SourceConstructFlags.Field, 0)]
  [DebuggerNonUserCode]
  public FSharpFunc<string, FSharpFunc<string, DaldaBex.Effect.Effect<FSharpResult<Unit, string>>>> checkTPM => checkTpmImpl;
  public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<TPMEnvironment, string>>(new PrintfFormat<FSharpFunc<TPMEnvironment, string>, Unit, string, string, TPMEnvironment>("%+A")).Invoke(this);
  /// <summary>
  /// Because this is expression-bodied, every read of live or mock builds a new TPMEnvironment, and
  /// each one wraps the same shared Instance.
  /// </summary>
  public static TPMEnvironment live => new TPMEnvironment(
    AuthPerformance.KeyMakerEffects.TpmCheckEffectFactory.Instance
  );
  public static TPMEnvironment mock => new TPMEnvironment(
    AuthPerformance.KeyMakerEffects.SucceedEffectFactory.Instance
  );
}
}
