/*
 * Implements value equality, ordering and hashing for four types: a path value (HostFilePath, a
 * PathType kind plus a string), a one-field record that wraps it (FilePathResponse), and two
 * two-case unions with no payload (CryptoSource, KeyStorageStrategy). FilePathResponse hands every
 * comparison, equality test and hash to its HostFilePath. HostFilePath compares its kind first and
 * its string ordinally second. The unions expose one shared instance per case and compare, equate
 * and hash by integer tag alone. Each type has plain and comparer-taking overloads; the
 * parameterless GetHashCode goes through F#'s generic equality comparer, and the object overloads
 * cast or type-test before calling the typed ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static EltaRio.CustomJsonConverter;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;

namespace CoreClient;

using static Microsoft.FSharp.Core.ExtraTopLevelOperators;

public static partial class CoreMsg
{
    public sealed partial class HostFilePath : IEquatable<HostFilePath>, IStructuralEquatable, IComparable<HostFilePath>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Orders by the path kind under F#'s generic comparer, then by the string with ordinal
        /// comparison, so "B" sorts before "a" because 'B' is 66 and 'a' is 97. A null path sorts
        /// below any non-null path, and two nulls compare equal.
        /// </summary>
        public int CompareTo(HostFilePath obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num;
                    IComparer comparer = LanguagePrimitives.GenericComparer;
                    EltaRio.Basic.PathType left = aas;
                    EltaRio.Basic.PathType right = obj.aas;
                    // A nonzero result from the kind comparison is returned as it is, not scaled
                    // to -1 or 1; the string decides only when the kinds tie.
                    num = left.CompareTo(right, comparer);
                    if (num < 0)
                    {
                        return num;
                    }
                    if (num > 0)
                    {
                        return num;
                    }
                    comparer = LanguagePrimitives.GenericComparer;
                    // Ordinal comparison agrees with the ordinal string.Equals in Equals, so when
                    // the kinds tie this returns 0 exactly when Equals would report the strings
                    // equal.
                    return string.CompareOrdinal(aat, obj.aat);
                }
                return 1;
            }
            if (obj != null)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// The cast throws InvalidCastException for an object of another type; a null argument
        /// casts to null and takes the null branch, which returns 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((CoreMsg.HostFilePath)obj);
        }
        /// <summary>
        /// Gives the same ordering as the typed overload, but uses the caller's comparer for the
        /// kind so that structural comparison of an enclosing value can pass its comparer down. The
        /// string is still compared ordinally, whatever comparer is given.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            // The cast comes first, so an argument of the wrong type throws before any null check.
            HostFilePath hostFilePath = (HostFilePath)obj;
            if (this != null)
            {
                if ((HostFilePath)obj != null)
                {
                    int num;
                    EltaRio.Basic.PathType left = aas;
                    EltaRio.Basic.PathType right = hostFilePath.aas;
                    num = left.CompareTo(right, comp);
                    if (num < 0)
                    {
                        return num;
                    }
                    if (num > 0)
                    {
                        return num;
                    }
                    return string.CompareOrdinal(aat, hostFilePath.aat);
                }
                return 1;
            }
            if ((HostFilePath)obj != null)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Mixes the string hash and the kind hash with the seed -1640531527 and a shift term. With
        /// num starting at 0 the first shift term is 0, so num becomes -1640531527 plus the
        /// string's hash (a null string adds 0). That num then feeds the second shift term, which
        /// is added to the seed and the kind's hash. The arithmetic is unchecked, so overflow wraps
        /// instead of throwing.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                int num = 0;
                int seed = -1640531527;
                // The string is hashed with string.GetHashCode no matter which comp is passed,
                // which matches the ordinal string.Equals used in Equals.
                string text = aat;
                num =
                    seed +
                    ((text != null) ? text.GetHashCode() : 0) +
                    ((num << 6) + (num >> 2)
                );
                // The shift term uses the num from the string stage; for example, num = 4 gives
                // (4<<6)+(4>>2) = 256 + 1 = 257.
                return
                    -1640531527 +
                    aas.GetHashCode(comp) +
                    ((num << 6) + (num >> 2)
                );
            }
            return 0;
        }
        /// <summary>
        /// Goes through F#'s generic equality comparer so that plain hashing agrees with the
        /// structural hashing of records and unions that contain this value.
        /// </summary>
        public sealed override int GetHashCode()
        {
            IEqualityComparer genericEqualityComparer = LanguagePrimitives.GenericEqualityComparer;
            return GetHashCode(genericEqualityComparer);
        }
        /// <summary>
        /// Two paths are equal when their kinds are equal under comp and their strings are equal
        /// ordinally. Two nulls are equal, and null never equals a non-null path.
        /// </summary>
        public bool Equals(HostFilePath obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    EltaRio.Basic.PathType left = aas;
                    EltaRio.Basic.PathType right = obj.aas;
                    if (left.Equals(right, comp))
                    {
                        string strA = aat;
                        CoreMsg.HostFilePath other = obj;
                        return string.Equals(strA, other.aat);
                    }
                    return false;
                }
                return false;
            }
            return !(obj != null);
        }
        /// <summary>
        /// Uses a type test rather than a cast, so a null or non-HostFilePath argument returns
        /// false instead of throwing.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            CoreMsg.HostFilePath self = this;
            CoreMsg.HostFilePath other;
            if ((other = obj as CoreMsg.HostFilePath) != null)
            {
                return self.Equals(other, comp);
            }
            return false;
        }
        /// <summary>
        /// Follows the same rule as the comparer overload, except that the kind is compared with
        /// its own Equals; a field added to this type must be handled in both overloads.
        /// </summary>
        public bool Equals(HostFilePath obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    if (aas.Equals(obj.aas))
                    {
                        string strA = aat;
                        HostFilePath other = obj;
                        return string.Equals(strA, other.aat);
                    }
                    return false;
                }
                return false;
            }
            return !(obj != null);
        }
        /// <summary>
        /// Returns false for null or an object of another type; otherwise calls the typed Equals.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            CoreMsg.HostFilePath other;
            return (other = (obj as HostFilePath)) != null && Equals(other);
        }
    }

    /// <summary>
    /// An immutable record with one field. Equality, ordering and hashing all come from the wrapped
    /// HostFilePath, so two responses are equal exactly when their paths are.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class FilePathResponse : IEquatable<FilePathResponse>, IStructuralEquatable, IComparable<FilePathResponse>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Only the constructor assigns this field within the class; the comparison methods read it
        /// directly instead of going through FilePath.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal HostFilePath _filePath;

        /// <summary>
        /// DynamicDependency stops the trimmer from removing this type's fields and properties, so
        /// reflection-based code such as the %A printer can still reach them.
        /// </summary>
        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields
            | DynamicallyAccessedMemberTypes.NonPublicFields
            | DynamicallyAccessedMemberTypes.PublicProperties
            | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(FilePathResponse)
        )]
        public FilePathResponse(
            HostFilePath filePath
        )
        {
            // The path is stored as given. If it is null, CompareTo, Equals and GetHashCode throw
            // NullReferenceException because each calls a method on it.
            this._filePath = filePath;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public HostFilePath FilePath
        {
            [DebuggerNonUserCode]
            get
            {
                return _filePath;
            }
        }
        /// <summary>
        /// Renders the record with F#'s %+A structured format, applied to this instance.
        /// </summary>
        public override string ToString()
        {
            return PrintFormatToString<FSharpFunc<FilePathResponse, string>>(
                new PrintfFormat<FSharpFunc<FilePathResponse, string>, Unit, string, string, FilePathResponse>(
                    "%+A"
                )).Invoke(this);
        }
        /// <summary>
        /// The ordering is the path's ordering under F#'s generic comparer: path kind first, then
        /// the string compared ordinally.
        /// </summary>
        public int CompareTo(FilePathResponse obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    IComparer comparer = LanguagePrimitives.GenericComparer;
                    HostFilePath left = _filePath;
                    HostFilePath right = obj._filePath;
                    return left.CompareTo(right, comparer);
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
            return CompareTo((CoreMsg.FilePathResponse)obj);
        }
        /// <summary>
        /// Casts first, so an object of another type throws InvalidCastException; the caller's
        /// comparer is passed on to the path.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            FilePathResponse filePathResponse = (FilePathResponse)obj;
            if (this != null)
            {
                if ((FilePathResponse)obj != null)
                {
                    HostFilePath left = _filePath;
                    HostFilePath right = filePathResponse._filePath;
                    return left.CompareTo(right, comp);
                }
                return 1;
            }
            if ((FilePathResponse)obj != null)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// num is 0, so the shift term (0&lt;&lt;6)+(0&gt;&gt;2) is 0 and the hash is -1640531527
        /// plus the path's hash. For example, a path hash of 10 gives -1640531517.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                int num = 0;
                return 
                    -1640531527 + 
                    _filePath.GetHashCode(comp) +
                    ((num << 6) + (num >> 2));
            }
            return 0;
        }
        /// <summary>
        /// Uses the same generic comparer route as HostFilePath, so hashes match whether or not a
        /// comparer is supplied from outside.
        /// </summary>
        public sealed override int GetHashCode()
        {
            IEqualityComparer genericEqualityComparer = LanguagePrimitives.GenericEqualityComparer;
            return GetHashCode(genericEqualityComparer);
        }
        /// <summary>
        /// Equal when both responses are null, or when both are non-null and their paths are equal
        /// under comp.
        /// </summary>
        public bool Equals(FilePathResponse obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    HostFilePath left = _filePath;
                    HostFilePath right = obj._filePath;
                    return left.Equals(right, comp);
                }
                return false;
            }
            return !(obj != null);
        }
        public bool Equals(object obj, IEqualityComparer comp)
        {
            FilePathResponse self = this;
            FilePathResponse other;
            if ((other = obj as FilePathResponse) != null)
            {
                return self.Equals(other, comp);
            }
            return false;
        }
        /// <summary>
        /// Uses the path's plain Equals, so the path kind is compared without a passed-in comparer.
        /// </summary>
        public bool Equals(FilePathResponse obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    HostFilePath left = _filePath;
                    FilePathResponse other = obj;
                    return left.Equals(other._filePath);
                }
                return false;
            }
            return !(obj != null);
        }
        /// <summary>
        /// Returns false for null or a foreign type instead of throwing.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            FilePathResponse other;
            return (other = (obj as FilePathResponse)) != null && Equals(other);
        }
    }

    /// <summary>
    /// A union of two cases with no payload: Host has tag 0 and Hal has tag 1. The cases are shared
    /// instances, and comparison, equality and hashing look only at the tag, so an instance built
    /// through the internal constructor with the same tag behaves exactly like the shared one. JSON
    /// reading and writing go through UnionTypeConverter.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [JsonConverter(typeof(UnionTypeConverter))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class CryptoSource :
        IEquatable<CryptoSource>,
        IStructuralEquatable,
        IComparable<CryptoSource>,
        IComparable,
        IStructuralComparable
    {
        /// <summary>
        /// The case tag: 0 for Host and 1 for Hal. The constructor accepts any int without a range
        /// check.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// One shared instance per case, created when the type initialises. The static properties
        /// return these, so values taken from them are also reference-equal.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly CryptoSource _unique_Host = new CryptoSource(0);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly CryptoSource _unique_Hal = new CryptoSource(1);

        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields
            | DynamicallyAccessedMemberTypes.NonPublicFields
            | DynamicallyAccessedMemberTypes.PublicNestedTypes
            | DynamicallyAccessedMemberTypes.NonPublicNestedTypes
            | DynamicallyAccessedMemberTypes.PublicProperties
            | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(CryptoSource)
        )]
        [DebuggerNonUserCode]
        internal CryptoSource(int _tag)
        {
            this._tag = _tag;
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static CryptoSource Host
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerNonUserCode]
            get
            {
                return _unique_Host;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsHost
        {
            [DebuggerNonUserCode]
            get
            {
                // A value built with a tag other than 0 or 1 reports false for both IsHost and
                // IsHal.
                return Tag == 0;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static CryptoSource Hal
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            [DebuggerNonUserCode]
            get
            {
                return _unique_Hal;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsHal
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 1;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag;
            }
        }

        /// <summary>
        /// Supplies the text for the class's DebuggerDisplay attribute; the nq specifier shows it
        /// without surrounding quotes.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            return PrintFormatToString<FSharpFunc<CryptoSource, string>>(
                new PrintfFormat<FSharpFunc<CryptoSource, string>, Unit, string, string, string>(
                    "%+0.8A"
                )
            ).Invoke(this);
        }
        public override string ToString()
        {
            return PrintFormatToString<FSharpFunc<CryptoSource, string>>(
                new PrintfFormat<
                    FSharpFunc<CryptoSource, string>,
                    Unit,
                    string,
                    string,
                    CryptoSource>(
                    "%+A"
                )
            ).Invoke(this);
        }
        /// <summary>
        /// Orders by the difference of the tags, so Host comes before Hal: Host against Hal gives 0
        /// - 1 = -1, and Hal against Host gives 1. Callers should test only the sign of the result.
        /// </summary>
        public int CompareTo(CryptoSource obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num = _tag;
                    int num2 = obj._tag;
                    if (num == num2)
                    {
                        return 0;
                    }
                    return num - num2;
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
            return CompareTo((CoreMsg.CryptoSource)obj);
        }
        /// <summary>
        /// The comparer is not used because the cases carry no data. The cast throws for an object
        /// of another type.
        /// </summary>
        public int CompareTo(
            object obj,
            System.Collections.IComparer comp)
        {
            CryptoSource cryptoSource = (CryptoSource)obj;
            if (this != null)
            {
                if ((CryptoSource)obj != null)
                {
                    int num = _tag;
                    int num2 = cryptoSource._tag;
                    if (num == num2)
                    {
                        return 0;
                    }
                    return num - num2;
                }
                return 1;
            }
            if ((CryptoSource)obj != null)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// The hash is the tag itself, 0 for Host and 1 for Hal, so equal cases always hash alike.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                return _tag;
            }
            return 0;
        }
        public sealed override int GetHashCode()
        {
            IEqualityComparer genericEqualityComparer = LanguagePrimitives.GenericEqualityComparer;
            return GetHashCode(genericEqualityComparer);
        }
        /// <summary>
        /// Compares tags only; comp is not used because there is no payload.
        /// </summary>
        public bool Equals(CryptoSource obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num = _tag;
                    int num2 = obj._tag;
                    return num == num2;
                }
                return false;
            }
            return !(obj != null);
        }
        /// <summary>
        /// A null or foreign object is reported as unequal rather than raising an error.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            CryptoSource self = this;
            CryptoSource other;
            if ((other = obj as CryptoSource) != null)
            {
                return self.Equals(other, comp);
            }
            return false;
        }
        public bool Equals(CryptoSource obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num = _tag;
                    int num2 = obj._tag;
                    return num == num2;
                }
                return false;
            }
            return !(obj != null);
        }
        public sealed override bool Equals(object obj)
        {
            CryptoSource other;
            return (other = (obj as CryptoSource)) != null && Equals(other);
        }
    }

    /// <summary>
    /// Has the same shape as CryptoSource: TeeIfAvailable is tag 0 and ForceSoftware is tag 1, each
    /// a shared instance. Ordering, equality and hashing depend on the tag alone, and JSON goes
    /// through UnionTypeConverter.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [JsonConverter(typeof(UnionTypeConverter))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class KeyStorageStrategy :
        IEquatable<KeyStorageStrategy>,
        IStructuralEquatable,
        IComparable<KeyStorageStrategy>,
        IComparable,
        IStructuralComparable
    {
        /// <summary>
        /// 0 for TeeIfAvailable and 1 for ForceSoftware; CompareTo sorts by these numbers.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// The shared instances returned by the static case properties, created once when the type
        /// initialises.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly KeyStorageStrategy _unique_TeeIfAvailable = new KeyStorageStrategy(0);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly KeyStorageStrategy _unique_ForceSoftware = new KeyStorageStrategy(1);

        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields
            | DynamicallyAccessedMemberTypes.NonPublicFields
            | DynamicallyAccessedMemberTypes.PublicNestedTypes
            | DynamicallyAccessedMemberTypes.NonPublicNestedTypes
            | DynamicallyAccessedMemberTypes.PublicProperties
            | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(KeyStorageStrategy)
        )]
        [DebuggerNonUserCode]
        internal KeyStorageStrategy(int _tag)
        {
            this._tag = _tag;
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static KeyStorageStrategy TeeIfAvailable
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerNonUserCode]
            get
            {
                return _unique_TeeIfAvailable;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTeeIfAvailable
        {
            [DebuggerNonUserCode]
            get
            {
                // A tag other than 0 or 1 makes both IsTeeIfAvailable and IsForceSoftware false.
                return Tag == 0;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static KeyStorageStrategy ForceSoftware
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            [DebuggerNonUserCode]
            get
            {
                return _unique_ForceSoftware;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsForceSoftware
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 1;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag;
            }
        }

        /// <summary>
        /// Feeds the DebuggerDisplay attribute on the class, using the same structured formatter as
        /// ToString with a different format spec.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            return PrintFormatToString<FSharpFunc<KeyStorageStrategy, string>>(
                new PrintfFormat<FSharpFunc<KeyStorageStrategy, string>, Unit, string, string, string>(
                    "%+0.8A"
                )
            ).Invoke(this);
        }
        public override string ToString()
        {
            return PrintFormatToString<FSharpFunc<KeyStorageStrategy, string>>(
                new PrintfFormat<
                    FSharpFunc<KeyStorageStrategy, string>,
                    Unit,
                    string,
                    string,
                    KeyStorageStrategy>(
                    "%+A"
                )
            ).Invoke(this);
        }
        /// <summary>
        /// TeeIfAvailable sorts before ForceSoftware: 0 - 1 = -1, and the reverse gives 1 - 0 = 1.
        /// Equal tags return 0 early.
        /// </summary>
        public int CompareTo(KeyStorageStrategy obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num = _tag;
                    int num2 = obj._tag;
                    if (num == num2)
                    {
                        return 0;
                    }
                    return num - num2;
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
            return CompareTo((CoreMsg.KeyStorageStrategy)obj);
        }
        /// <summary>
        /// The comparer is not used because the cases hold no data; the cast throws
        /// InvalidCastException for a different type.
        /// </summary>
        public int CompareTo(
            object obj,
            System.Collections.IComparer comp)
        {
            KeyStorageStrategy keyStorageStrategy = (KeyStorageStrategy)obj;
            if (this != null)
            {
                if ((KeyStorageStrategy)obj != null)
                {
                    int num = _tag;
                    int num2 = keyStorageStrategy._tag;
                    if (num == num2)
                    {
                        return 0;
                    }
                    return num - num2;
                }
                return 1;
            }
            if ((KeyStorageStrategy)obj != null)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Returns the tag as the hash, so the two cases hash to 0 and 1.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                return _tag;
            }
            return 0;
        }
        public sealed override int GetHashCode()
        {
            IEqualityComparer genericEqualityComparer = LanguagePrimitives.GenericEqualityComparer;
            return GetHashCode(genericEqualityComparer);
        }
        /// <summary>
        /// Two non-null values are equal exactly when their tags match; comp plays no part.
        /// </summary>
        public bool Equals(KeyStorageStrategy obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num = _tag;
                    int num2 = obj._tag;
                    return num == num2;
                }
                return false;
            }
            return !(obj != null);
        }
        /// <summary>
        /// A null or non-KeyStorageStrategy object is simply unequal rather than an error.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            KeyStorageStrategy self = this;
            KeyStorageStrategy other;
            if ((other = obj as KeyStorageStrategy) != null)
            {
                return self.Equals(other, comp);
            }
            return false;
        }
        public bool Equals(KeyStorageStrategy obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num = _tag;
                    int num2 = obj._tag;
                    return num == num2;
                }
                return false;
            }
            return !(obj != null);
        }
        /// <summary>
        /// A type test guards the typed Equals, so a foreign object returns false.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            KeyStorageStrategy other;
            return (other = (obj as KeyStorageStrategy)) != null && Equals(other);
        }
    }
}
