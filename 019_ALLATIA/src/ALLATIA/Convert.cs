/*
 * Converts an arbitrary object to a requested runtime type and returns an F# option, where null
 * stands for None. toType rejects a null type and passes the work to TryConvertValue. That method
 * tries direct assignment first, then the target type's TypeConverter, then the source type's.
 * toTypeCast wraps toType and unboxes the result to its generic type. Both public entry points
 * catch every exception and return None.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ALLATIA
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Convert
    {
        [CompilationArgumentCounts(new int[] { 1, 1 })]
        public static FSharpOption<object> toType(Type desiredType, object @object)
        {
            try
            {
                // A null target type gives None before any type lookup.
                if (Operators.op_Equality(desiredType, (Type)null))
                    return (FSharpOption<object>)null;
                return Convert.TryConvertValue(desiredType, @object, (Unit)null);
            }
            catch (Exception ex1)
            {
                Exception exn = ex1 is RuntimeWrappedException ? (Exception)((RuntimeWrappedException)ex1).WrappedException : ex1;
                return (FSharpOption<object>)null;
            }
        }

        /// <summary>
        /// Calls f with the object when it is a t; anything else is ignored.
        /// </summary>
        public static void ifType<t>(FSharpFunc<t, Unit> f, object @object)
        {
            if (@object is t value)
                f.Invoke(value);
        }

        public static FSharpOption<t> toTypeCast<t>(object @object)
        {
            try
            {
                FSharpOption<object> fsharpOption = Convert.toType(typeof(t), @object);
                // None from toType, including a failed conversion, passes through as None.
                if (fsharpOption == null)
                    return (FSharpOption<t>)null;
                FSharpOption<object> o = fsharpOption;
                object v = o.Value;
                // If this unbox throws, the catch below turns the failure into None.
                return FSharpOption<t>.Some(LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<t>(v));
            }
            catch (Exception ex1)
            {
                Exception exn = ex1 is RuntimeWrappedException ? (Exception)((RuntimeWrappedException)ex1).WrappedException : ex1;
                return (FSharpOption<t>)null;
            }
        }

        internal static FSharpOption<object> TryConvertValue(Type desiredType, object @object, Unit unitVar)
        {
            Type underlyingType = Nullable.GetUnderlyingType(desiredType);
            // For int?, targetType is int, so conversions aim at the underlying type while a null
            // input stays allowed.
            Type targetType = underlyingType != null ? underlyingType : desiredType;
            if (@object == null)
            {
                // Null fails only for non-nullable value types: null to int gives None, while null
                // to int? or to string gives Some null.
                if (desiredType.IsValueType && targetType == desiredType)
                    return (FSharpOption<object>)null;
                return FSharpOption<object>.Some(@object);
            }
            // Exact or base-type matches, such as a string requested as object, are returned
            // unchanged.
            if (targetType.IsAssignableFrom(@object.GetType()))
                return FSharpOption<object>.Some(@object);
            // The target's converter is asked first, so the string "42" requested as int becomes
            // 42 through the Int32 converter; only when it refuses is the source's converter
            // asked.
            TypeConverter targetConverter = TypeDescriptor.GetConverter(targetType);
            if (targetConverter != null && targetConverter.CanConvertFrom(@object.GetType()))
                return FSharpOption<object>.Some(targetConverter.ConvertFrom(@object));
            TypeConverter sourceConverter = TypeDescriptor.GetConverter(@object.GetType());
            if (sourceConverter != null && sourceConverter.CanConvertTo(targetType))
                return FSharpOption<object>.Some(sourceConverter.ConvertTo(@object, targetType));
            return (FSharpOption<object>)null;
        }
    }
}
