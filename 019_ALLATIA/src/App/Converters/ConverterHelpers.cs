/*
 * Provides F# function objects: one compares the two items of an object pair with F# generic
 * equality, the other tests whether a value equals the result of converting its own type with the
 * owning converter's db.
 */
using System;
using ALLATIA;
using Microsoft.FSharp.Core;

namespace App.Converters
{
    /// <summary>
    /// 转换器辅助函数
    /// </summary>
    internal static class ConverterHelpers
    {
        [Serializable]
        internal sealed class ObjectPairEquality : FSharpFunc<Tuple<object, object>, bool>
        {
            /// <summary>
            /// Holds no state, so one shared instance can serve every call.
            /// </summary>
            internal static readonly ObjectPairEquality Instance = new ObjectPairEquality();

            internal ObjectPairEquality()
            {
            }

            public override bool Invoke(Tuple<object, object> pair)
            {
                object left = pair.Item1;
                object right = pair.Item2;
                // F# generic equality compares arrays and F# structural types by content, not by
                // reference.
                return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(left, right);
            }
        }

        [Serializable]
        internal sealed class AllEqualPredicate : FSharpFunc<object, bool>
        {
            /// <summary>
            /// Must be set before Invoke, which reads its db field.
            /// </summary>
            public AllEqualMultiConverter @this;

            public override bool Invoke(object v)
            {
                FSharpOption<object> converted = ALLATIA.Convert.toType(ALLATIA.Convert.getType(v), @this.db);
                // F# represents None as null, so a failed conversion leaves matches null.
                FSharpOption<bool> matches = converted != null
                    ? FSharpOption<bool>.Some(object.Equals(v, converted.Value))
                    : null;
                // A value with no conversion counts as not equal.
                if (matches == null) return false;
                return matches.Value;
            }
        }
    }
}
