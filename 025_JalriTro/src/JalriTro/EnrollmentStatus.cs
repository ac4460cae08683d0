/*
 * Models a three-case enrollment outcome as an F# union with no case data. Each case is identified
 * only by its integer tag: 0 for NotEnrolled, 1 for AlreadyEnrolled and 2 for Undefined. The
 * static properties hand out one shared instance per case. Equality, hashing and ordering look
 * only at the tag, so the cases sort NotEnrolled < AlreadyEnrolled < Undefined. GetName and
 * ToString go through F# reflection and printf formatting to produce the case name.
 */
namespace JalriTro;

using System;
using System.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;

[Serializable]
[CompilationMapping(SourceConstructFlags.SumType)]
public sealed class EnrollmentStatus : IEquatable<EnrollmentStatus>, IStructuralEquatable, IComparable<EnrollmentStatus>, IComparable, IStructuralComparable
{
    /// <summary>
    /// The tag is the only state; 0, 1 and 2 correspond to the cases in declaration order.
    /// </summary>
    internal readonly int _tag;

    /// <summary>
    /// Shared instances are created once when the type initialises. The constructor is internal, so
    /// outside callers reach cases only through these properties.
    /// </summary>
    internal static readonly EnrollmentStatus _unique_NotEnrolled = new EnrollmentStatus(0);

    internal static readonly EnrollmentStatus _unique_AlreadyEnrolled = new EnrollmentStatus(1);

    internal static readonly EnrollmentStatus _unique_Undefined = new EnrollmentStatus(2);

    internal EnrollmentStatus(int _tag)
    {
        this._tag = _tag;
    }

    public static EnrollmentStatus NotEnrolled
    {
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        get { return _unique_NotEnrolled; }
    }

    public bool IsNotEnrolled
    {
        get { return Tag == 0; }
    }

    public static EnrollmentStatus AlreadyEnrolled
    {
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        get { return _unique_AlreadyEnrolled; }
    }

    public bool IsAlreadyEnrolled
    {
        get { return Tag == 1; }
    }

    public static EnrollmentStatus Undefined
    {
        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        get { return _unique_Undefined; }
    }

    public bool IsUndefined
    {
        get { return Tag == 2; }
    }

    public int Tag
    {
        get { return _tag; }
    }

    public string GetName()
    {
        // GetUnionFields resolves the case for this instance and returns its case info along with
        // the field values, which are empty here. Item1.Name is the case name, for example
        // "AlreadyEnrolled" for tag 1.
        var fields = FSharpValue.GetUnionFields(this, GetType(), null);
        return fields.Item1.Name;
    }

    public override string ToString()
    {
        var format = new PrintfFormat<FSharpFunc<EnrollmentStatus, string>, Unit, string, string, EnrollmentStatus>("%+A");
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<EnrollmentStatus, string>>(format).Invoke(this);
    }

    public int CompareTo(EnrollmentStatus obj)
    {
        // Any instance sorts after null.
        if (obj == null)
        {
            return 1;
        }
        // Returns the tag difference rather than just -1/0/1. For example, AlreadyEnrolled (1)
        // against Undefined (2) gives -1, and Undefined against NotEnrolled gives 2.
        return _tag == obj._tag ? 0 : _tag - obj._tag;
    }

    public int CompareTo(object obj)
    {
        // The cast throws InvalidCastException for an object of another type. A null argument
        // passes through the cast and returns 1.
        return CompareTo((EnrollmentStatus)obj);
    }

    public int CompareTo(object obj, IComparer comp)
    {
        // The comparer is ignored because the tags are compared directly.
        return CompareTo((EnrollmentStatus)obj);
    }

    public int GetHashCode(IEqualityComparer comp)
    {
        // The tag itself is the hash, so the cases hash to 0, 1 and 2 whatever comparer is given.
        return _tag;
    }

    public sealed override int GetHashCode()
    {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(EnrollmentStatus obj, IEqualityComparer comp)
    {
        // Two instances with the same tag are equal even if one was not obtained from the shared
        // properties.
        return obj != null && _tag == obj._tag;
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
        var other = obj as EnrollmentStatus;
        return other != null && Equals(other, comp);
    }

    public bool Equals(EnrollmentStatus obj)
    {
        return obj != null && _tag == obj._tag;
    }

    public sealed override bool Equals(object obj)
    {
        var other = obj as EnrollmentStatus;
        return other != null && Equals(other);
    }
}
