/*
 * Represents one of three modes (Enrollment, EditSettings, Unenroll) as an F# union with no case
 * data, storing each case as tag 0, 1 or 2. Each case is handed out as one shared static instance.
 * Every comparison, hash and equality test works on the tag alone. Ordering follows the tag, so
 * Enrollment sorts before EditSettings, which sorts before Unenroll.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace JalriTro;

[Serializable]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[DebuggerDisplay("{__DebugDisplay(),nq}")]
[CompilationMapping(SourceConstructFlags.SumType)]
public sealed class DLMode : IEquatable<DLMode>, IStructuralEquatable, IComparable<DLMode>, IComparable, IStructuralComparable
{
    /// <summary>
    /// These constants mirror the values held in _tag, so code can switch on Tag against them.
    /// </summary>
    public static class Tags { public const int Enrollment = 0, EditSettings = 1, Unenroll = 2; }

    /// <summary>
    /// The only instance state, set once in the constructor.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// One shared instance per case, created when the type initializes; the static case properties
    /// return these.
    /// </summary>
    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DLMode _unique_Enrollment = new DLMode(0);

    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DLMode _unique_EditSettings = new DLMode(1);

    [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DLMode _unique_Unenroll = new DLMode(2);

    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLMode))]
    [DebuggerNonUserCode]
    internal DLMode(int _tag)
    {
        this._tag = _tag;
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static DLMode Enrollment => _unique_Enrollment;

    /// <summary>
    /// The Is tests read Tag, so they agree with equality, which also compares tags alone.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsEnrollment => Tag == 0;

    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static DLMode EditSettings => _unique_EditSettings;

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsEditSettings => Tag == 1;

    [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static DLMode Unenroll => _unique_Unenroll;

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsUnenroll => Tag == 2;

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag => _tag;

    /// <summary>
    /// Feeds the DebuggerDisplay attribute on the type, using a different %A format string from
    /// ToString.
    /// </summary>
    [DebuggerNonUserCode]
    internal object __DebugDisplay()
    {
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DLMode, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
    }

    public override string ToString()
    {
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DLMode, string>, Unit, string, string, DLMode>("%+A")).Invoke(this);
    }

    /// <summary>
    /// Null sorts before any instance, and two nulls compare equal. Otherwise the result is the tag
    /// difference: Enrollment against Unenroll gives 0 - 2 = -2, so callers should test only the
    /// sign.
    /// </summary>
    public int CompareTo(DLMode obj)
    {
        if (this != null)
        {
            if (obj != null)
            {
                int tag = _tag;
                int tag2 = obj._tag;
                if (tag == tag2)
                {
                    return 0;
                }
                return tag - tag2;
            }
            return 1;
        }
        if (obj != null)
        {
            return -1;
        }
        return 0;
    }

    public int CompareTo(object obj)
    {
        // Casts first, so an argument of another type throws InvalidCastException, while null
        // casts and yields 1.
        return CompareTo((DLMode)obj);
    }

    /// <summary>
    /// The comparer is never consulted; the logic matches CompareTo(DLMode) tag for tag.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
        DLMode dLMode = (DLMode)obj;
        if (this != null)
        {
            if (dLMode != null)
            {
                int tag = _tag;
                int tag2 = dLMode._tag;
                if (tag == tag2)
                {
                    return 0;
                }
                return tag - tag2;
            }
            return 1;
        }
        if (dLMode != null)
        {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// The hash is the tag itself, 0 to 2, so equal cases always hash equally.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
        if (this != null)
        {
            return _tag;
        }
        return 0;
    }

    /// <summary>
    /// Returns the hashcode for this instance.
    /// </summary>
    /// <returns>
    /// A 32-bit signed integer that is the hash code for this instance.
    /// </returns>
    public sealed override int GetHashCode()
    {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Equal exactly when the tags match; null equals only null.
    /// </summary>
    public bool Equals(DLMode obj, IEqualityComparer comp)
    {
        if (this != null)
        {
            if (obj != null)
            {
                int tag = _tag;
                int tag2 = obj._tag;
                return tag == tag2;
            }
            return false;
        }
        return obj == null;
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
        return obj is DLMode dLMode && Equals(dLMode, comp);
    }

    /// <summary>
    /// Applies the same tag test as the comparer overload, with no comparer involved.
    /// </summary>
    public bool Equals(DLMode obj)
    {
        if (this != null)
        {
            if (obj != null)
            {
                int tag = _tag;
                int tag2 = obj._tag;
                return tag == tag2;
            }
            return false;
        }
        return obj == null;
    }

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <param name="obj">The object to compare with the current object.</param>
    /// <returns>
    /// <see langword="true" /> if the specified object is equal to the current object; otherwise, <see langword="false" />.
    /// </returns>
    public sealed override bool Equals(object obj)
    {
        // Any argument that is not a DLMode, including null, gives false.
        return obj is DLMode dLMode && Equals(dLMode);
    }
}
