/*
 * Represents one of two edit modes, EditPIN or EditFingerprints, in the shape of an F# union type
 * with two cases and no case data. Each case is one shared instance, built in the static
 * constructor and reached through a static property. The instance carries only an integer tag, 0
 * or 1. The Is properties, equality, hashing and ordering all read that tag and nothing else. Text
 * output comes from F# structured printf formatting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;


namespace JalriTro;

[Serializable]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[CompilationMapping(SourceConstructFlags.SumType)]
[DebuggerDisplay("{__DebugDisplay(),nq}")]
public sealed class DLEditMode : IEquatable<DLEditMode>, IStructuralEquatable, IComparable<DLEditMode>, IComparable, IStructuralComparable
{
    /// <summary>
    /// Case tag: 0 for EditPIN, 1 for EditFingerprints, and the only value compared, hashed or
    /// ordered.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DLEditMode _unique_EditPIN;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DLEditMode _unique_EditFingerprints;
    
    /// <summary>
    /// Internal, so code outside the assembly gets values only through EditPIN and
    /// EditFingerprints.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEditMode))]
    [DebuggerNonUserCode]
    internal DLEditMode(int _tag)
    {
        this._tag = _tag;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public static DLEditMode EditPIN
    {
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        [DebuggerNonUserCode]
        get
        {
            return _unique_EditPIN;
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsEditPIN
    {
        [DebuggerNonUserCode]
        get
        {
            return Tag == 0;
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public static DLEditMode EditFingerprints
    {
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        [DebuggerNonUserCode]
        get
        {
            return _unique_EditFingerprints;
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsEditFingerprints
    {
        [DebuggerNonUserCode]
        get
        {
            return Tag == 1;
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public int Tag
    {
        [DebuggerNonUserCode]
        get
        {
            return _tag;
        }
    }

    [DebuggerNonUserCode]
    [SpecialName]
    internal object __DebugDisplay()
    {
        // Feeds the debugger display named in the DebuggerDisplay attribute, using F# structured
        // formatting of the case.
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DLEditMode, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
    }

    public override string ToString()
    {
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DLEditMode, string>, Unit, string, string, DLEditMode>("%+A")).Invoke(this);
    }

    /// <summary>
    /// Orders by tag, so EditPIN sorts before EditFingerprints, and a null argument sorts below any
    /// instance. For example, EditFingerprints.CompareTo(EditPIN) returns 1 - 0 = 1.
    /// </summary>
    public int CompareTo(DLEditMode obj)
    {
        if (this != null)
        {
            if (obj != null)
            {
                int num = _tag;
                int tag = obj._tag;
                if (num == tag)
                {
                    return 0;
                }

                // Tags are only 0 or 1, so the subtraction gives -1 or 1 here and cannot overflow.
                return num - tag;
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
        // A non-DLEditMode argument throws InvalidCastException from the cast. A null argument
        // casts to null and gives 1.
        return CompareTo((DLEditMode)obj);
    }

    /// <summary>
    /// The comparer argument is ignored; the result matches CompareTo(DLEditMode).
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
        DLEditMode dLEditMode = (DLEditMode)obj;
        if (this != null)
        {
            if ((DLEditMode)obj != null)
            {
                int num = _tag;
                int tag = dLEditMode._tag;
                if (num == tag)
                {
                    return 0;
                }

                return num - tag;
            }

            return 1;
        }

        if ((DLEditMode)obj != null)
        {
            return -1;
        }

        return 0;
    }

    /// <summary>
    /// The hash is the tag itself, 0 or 1, and the comparer is not used.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
        if (this != null)
        {
            return _tag;
        }

        return 0;
    }

    public sealed override int GetHashCode()
    {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Equal exactly when both tags match; the comparer is not consulted.
    /// </summary>
    public bool Equals(DLEditMode obj, IEqualityComparer comp)
    {
        if (this != null)
        {
            if (obj != null)
            {
                int num = _tag;
                int tag = obj._tag;
                return num == tag;
            }

            return false;
        }

        return obj is null;
    }

    /// <summary>
    /// Any argument that is not a DLEditMode, including null, gives false.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
        DLEditMode dLEditMode = this;
        if (obj is DLEditMode obj2)
        {
            return dLEditMode.Equals(obj2, comp);
        }

        return false;
    }

    public bool Equals(DLEditMode obj)
    {
        if (this != null)
        {
            if (obj != null)
            {
                int num = _tag;
                int tag = obj._tag;
                return num == tag;
            }

            return false;
        }

        return obj is null;
    }

    /// <summary>
    /// Sealed together with GetHashCode, so tag-based equality and hashing stay consistent for
    /// every use of this type.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
        if (obj is DLEditMode obj2)
        {
            return Equals(obj2);
        }

        return false;
    }

    /// <summary>
    /// Runs once before first use, so each static property always returns the same instance.
    /// Because equality is by tag, another internal instance with the same tag would still compare
    /// equal.
    /// </summary>
    static DLEditMode()
    {
        _unique_EditPIN = new DLEditMode(0);
        _unique_EditFingerprints = new DLEditMode(1);
    }
}
