/*
 * Builds F# closures that produce effects yielding either Ok of unit or an error string. One
 * factory takes a registry string and a store path and wraps them in a continuation that runs the
 * TPM check and hands the outcome to a callback. The other factory ignores both arguments and
 * yields an effect already holding Ok. Both share one two-argument closure type, so either can be
 * passed where that type is taken.
 */
using System;
using Microsoft.FSharp.Core;

namespace AuthPerformance
{
    internal static class KeyMakerEffects
    {
        [Serializable]
        internal sealed class TpmCheckContinuation : FSharpFunc<FSharpFunc<FSharpResult<Unit, string>, Unit>, Unit>
        {
            /// <summary>
            /// Both values are captured at construction and read only when Invoke runs, so the
            /// check happens on invocation, not when the effect is built.
            /// </summary>
            public string keyMakerRegistry;
            public string secureStoreDbPath;

            internal TpmCheckContinuation(string keyMakerRegistry, string secureStoreDbPath)
            {
                this.keyMakerRegistry = keyMakerRegistry;
                this.secureStoreDbPath = secureStoreDbPath;
            }

            public override Unit Invoke(FSharpFunc<FSharpResult<Unit, string>, Unit> cb)
            {
                // A null return means success. Any non-null string, even an empty one, becomes the
                // Error payload; a returned "x" yields Error "x".
                var result =
                    SelleTia.TPM.CheckTPM(keyMakerRegistry, secureStoreDbPath) switch
                    {
                        null =>
                            FSharpResult<Unit, string>.NewOk(null),
                        var tpmCheckResult =>
                            FSharpResult<Unit, string>.NewError(tpmCheckResult)
                    };
                return cb.Invoke(result);
            }
        }

        [Serializable]
        internal sealed class TpmCheckEffectFactory : OptimizedClosures.FSharpFunc<string, string, DaldaBex.Effect.Effect<FSharpResult<Unit, string>>>
        {
            internal TpmCheckEffectFactory()
            {
            }

            /// <summary>
            /// Each call builds a fresh continuation holding its own two arguments, and nothing
            /// checks yet.
            /// </summary>
            public override DaldaBex.Effect.Effect<FSharpResult<Unit, string>> Invoke(string keyMakerRegistry, string secureStoreDbPath)
            {
                return new DaldaBex.Effect.Effect<FSharpResult<Unit, string>>(
                    new TpmCheckContinuation(keyMakerRegistry, secureStoreDbPath));
            }

            /// <summary>
            /// The factory holds no state, so one shared instance serves every caller.
            /// </summary>
            internal static readonly TpmCheckEffectFactory Instance = new TpmCheckEffectFactory();
        }

        [Serializable]
        internal sealed class SucceedEffectFactory : OptimizedClosures.FSharpFunc<string, string, DaldaBex.Effect.Effect<FSharpResult<Unit, string>>>
        {
            internal SucceedEffectFactory()
            {
            }

            public override DaldaBex.Effect.Effect<FSharpResult<Unit, string>> Invoke(string keyMakerRegistry, string secureStoreDbPath)
            {
                // Ok is built with null, which is how F# represents unit.
                return DaldaBex.Effect.Effect<FSharpResult<Unit, string>>.newEffect(FSharpResult<Unit, string>.NewOk(null));
            }

            internal static readonly SucceedEffectFactory Instance = new SucceedEffectFactory();
        }
    }
}
