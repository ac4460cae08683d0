/*
 * Two closed sets of cases, each a sealed class whose cases are shared singleton instances told
 * apart only by an integer tag. Equality, hashing and ordering all compare just that tag, so a
 * separately constructed instance with the same tag counts as equal. The overloads that take a
 * comparer ignore it and give the same tag-based results.
 */
using Microsoft.FSharp.Core;

namespace JalriTro;

using System;
using System.Collections;

[Serializable]
public sealed class ExportType : IEquatable<ExportType>, IStructuralEquatable, IComparable<ExportType>, IComparable, IStructuralComparable
{
    /// <summary>
    /// Tag 0 is the camera case and 1 the code case; every member below reads only this value.
    /// </summary>
    internal readonly int _tag;

    /// <summary>
    /// The static properties return these instances, so callers normally share one object per case.
    /// </summary>
    internal static readonly ExportType _uniqueExportTypeCamera = new ExportType(0);
    internal static readonly ExportType _uniqueExportTypeCode = new ExportType(1);

    internal ExportType(int tag)
    {
        _tag = tag;
    }

    public static ExportType ExportTypeCamera => _uniqueExportTypeCamera;

    public bool IsExportTypeCamera => Tag == 0;

    public static ExportType ExportTypeCode => _uniqueExportTypeCode;

    public bool IsExportTypeCode => Tag == 1;

    public int Tag => _tag;

    public override string ToString()
    {
        // Any nonzero tag prints as the code case.
        return Tag == 0 ? "ExportTypeCamera" : "ExportTypeCode";
    }

    /// <summary>
    /// Null sorts before any instance. Otherwise the tag difference orders cases, e.g. Code (1)
    /// against Camera (0) gives 1, so Camera sorts first.
    /// </summary>
    public int CompareTo(ExportType obj)
    {
        if (obj == null)
        {
            return 1;
        }
        return _tag == obj._tag ? 0 : _tag - obj._tag;
    }

    public int CompareTo(object obj)
    {
        // A non-ExportType argument makes the cast throw InvalidCastException; null reaches the
        // null branch and returns 1.
        return CompareTo((ExportType)obj);
    }

    public int CompareTo(object obj, IComparer comp)
    {
        return CompareTo((ExportType)obj);
    }

    public int GetHashCode(IEqualityComparer comp)
    {
        // The tag itself is the hash, which keeps hashing consistent with Equals.
        return _tag;
    }

    public override int GetHashCode()
    {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(ExportType obj, IEqualityComparer comp)
    {
        return obj != null && _tag == obj._tag;
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
        var other = obj as ExportType;
        // A null or non-ExportType argument yields false rather than throwing.
        return other != null && Equals(other, comp);
    }

    public bool Equals(ExportType obj)
    {
        return obj != null && _tag == obj._tag;
    }

    public override bool Equals(object obj)
    {
        var other = obj as ExportType;
        return other != null && Equals(other);
    }
}

[Serializable]
public sealed class ExportV3Status : IEquatable<ExportV3Status>, IStructuralEquatable, IComparable<ExportV3Status>, IComparable, IStructuralComparable
{
    /// <summary>
    /// Tag 0 is Inactive and 1 Loading, mirroring ExportType.
    /// </summary>
    internal readonly int _tag;

    internal static readonly ExportV3Status _uniqueInactive = new ExportV3Status(0);
    internal static readonly ExportV3Status _uniqueLoading = new ExportV3Status(1);

    internal ExportV3Status(int tag)
    {
        _tag = tag;
    }

    public static ExportV3Status Inactive => _uniqueInactive;

    public bool IsInactive => Tag == 0;

    public static ExportV3Status Loading => _uniqueLoading;

    public bool IsLoading => Tag == 1;

    public int Tag => _tag;

    public override string ToString()
    {
        return Tag == 0 ? "Inactive" : "Loading";
    }

    public int CompareTo(ExportV3Status obj)
    {
        if (obj == null)
        {
            return 1;
        }
        // Inactive (0) sorts before Loading (1), and null before both.
        return _tag == obj._tag ? 0 : _tag - obj._tag;
    }

    public int CompareTo(object obj)
    {
        // The cast throws for any non-ExportV3Status argument.
        return CompareTo((ExportV3Status)obj);
    }

    public int CompareTo(object obj, IComparer comp)
    {
        return CompareTo((ExportV3Status)obj);
    }

    public int GetHashCode(IEqualityComparer comp)
    {
        // Returning the tag keeps equal statuses on equal hashes.
        return _tag;
    }

    public override int GetHashCode()
    {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(ExportV3Status obj, IEqualityComparer comp)
    {
        return obj != null && _tag == obj._tag;
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
        var other = obj as ExportV3Status;
        return other != null && Equals(other, comp);
    }

    public bool Equals(ExportV3Status obj)
    {
        return obj != null && _tag == obj._tag;
    }

    public override bool Equals(object obj)
    {
        var other = obj as ExportV3Status;
        return other != null && Equals(other);
    }
}
