/*
 * Defines immutable enroll and unenroll message records, each with structural equality, ordering,
 * hashing and F# structured printing. DlUnenroll and ModernWDLEnroll hold only strings and compare
 * them field by field in declaration order using ordinal comparison. DlEnrollRequest and
 * DlUnenrollRequest each wrap one inner value and forward every equality, comparison and hash call
 * to it, adding a constant to the inner hash. The string records and DlUnenrollRequest expose
 * get-only properties set in their constructors, so instances can be shared, sorted or used as
 * dictionary keys.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;

namespace CoreClient
{
    public static partial class CoreMsg
    {
        public sealed partial class DlEnrollRequest : IEquatable<DlEnrollRequest>, IStructuralEquatable, IComparable<DlEnrollRequest>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Exposes the wrapped DlEnroll value that every equality, ordering and hash method
            /// below forwards to.
            /// </summary>
            public CoreMsg.DlEnroll DlEnroll => zq;

            /// <summary>
            /// DynamicDependency tells the trimmer to keep this type's public and non-public fields
            /// and properties whenever this constructor is kept, so reflection-based printing in
            /// ToString still finds them.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DlEnrollRequest))]
            public DlEnrollRequest(CoreMsg.DlEnroll dlEnroll)
            {
                // The argument is stored as given with no null check, so a null value only fails
                // later, when a comparison or hash calls through it.
                zq = dlEnroll;
            }

            public override string ToString()
            {
                // %+A is the F# structured format that prints the record with its field names; the
                // format is built and applied to this instance on every call.
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DlEnrollRequest, string>>(
                    new PrintfFormat<FSharpFunc<DlEnrollRequest, string>, Unit, string, string, DlEnrollRequest>("%+A")).Invoke(this);
            }

            public int CompareTo(DlEnrollRequest obj)
            {
                // Any instance sorts after null, so null entries come first in an ascending sort.
                if (obj == null)
                {
                    return 1;
                }
                // Delegates to the wrapped value's structural comparison with F#'s generic
                // comparer, so two requests order exactly as their DlEnroll values do.
                return zq.CompareTo((object)obj.zq, LanguagePrimitives.GenericComparer);
            }

            public int CompareTo(object obj)
            {
                // The cast throws InvalidCastException for an object of another type; a null
                // argument casts to null and yields 1 through the typed overload.
                return CompareTo((DlEnrollRequest)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                var other = (DlEnrollRequest)obj;
                if (other == null)
                {
                    return 1;
                }
                // Unlike the typed overload, this passes the caller's comparer down to the inner
                // comparison.
                return zq.CompareTo((object)other.zq, comp);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                // Adds a fixed constant to the inner hash, so a request never hashes the same as
                // its bare inner value, while equal requests still hash alike because their equal
                // inner values do.
                return -1640531527 + zq.GetHashCode(comp);
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(DlEnrollRequest obj, IEqualityComparer comp)
            {
                if (obj == null)
                {
                    return false;
                }
                // Uses the supplied comparer for the inner equality; the single-argument Equals
                // below uses the inner value's own Equals instead.
                return zq.Equals(obj.zq, comp);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                var other = obj as DlEnrollRequest;
                // The as cast yields null for other types, so a mismatched type returns false
                // instead of throwing, unlike CompareTo(object).
                return other != null && Equals(other, comp);
            }

            public bool Equals(DlEnrollRequest obj)
            {
                if (obj == null)
                {
                    return false;
                }
                return zq.Equals(obj.zq);
            }

            public override bool Equals(object obj)
            {
                var other = obj as DlEnrollRequest;
                return other != null && Equals(other);
            }
        }

        /// <summary>
        /// Serializable and the CompilationMapping record flag mark this as an F# record to
        /// serializers and F# reflection.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class DlUnenroll : IEquatable<DlUnenroll>, IStructuralEquatable, IComparable<DlUnenroll>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The number in each field attribute is that field's position, which F# reflection and
            /// %+A printing use to order the fields.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string credential_id { get; }
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public string upn { get; }
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public string domain { get; }
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public string dl_base_url { get; }

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DlUnenroll))]
            public DlUnenroll(string credential_id, string upn, string domain, string dl_base_url)
            {
                // Values are stored as given; null strings are accepted, and the ordinal
                // comparisons and the hash below handle them.
                this.credential_id = credential_id;
                this.upn = upn;
                this.domain = domain;
                this.dl_base_url = dl_base_url;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DlUnenroll, string>>(
                    new PrintfFormat<FSharpFunc<DlUnenroll, string>, Unit, string, string, DlUnenroll>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders lexicographically by credential_id, then upn, domain and dl_base_url,
            /// stopping at the first field that differs. For example, credential_id "a" against "b"
            /// returns a negative value without looking at upn. CompareOrdinal compares UTF-16 code
            /// units, so case matters, and a null string sorts before any non-null one.
            /// </summary>
            private int CompareFields(DlUnenroll other)
            {
                int result = string.CompareOrdinal(credential_id, other.credential_id);
                if (result != 0)
                {
                    return result;
                }
                result = string.CompareOrdinal(upn, other.upn);
                if (result != 0)
                {
                    return result;
                }
                result = string.CompareOrdinal(domain, other.domain);
                if (result != 0)
                {
                    return result;
                }
                return string.CompareOrdinal(dl_base_url, other.dl_base_url);
            }

            private bool EqualFields(DlUnenroll other)
            {
                // Ordinal, case-sensitive equality on all four fields matches CompareFields, so
                // Equals is true exactly when CompareTo returns zero, including when both sides
                // hold null in the same fields.
                return string.Equals(credential_id, other.credential_id)
                    && string.Equals(upn, other.upn)
                    && string.Equals(domain, other.domain)
                    && string.Equals(dl_base_url, other.dl_base_url);
            }

            /// <summary>
            /// Mixes one string into the running hash: null counts as 0, and the shifted copies of
            /// the previous hash spread the bits of earlier fields. Starting from 0 with a null
            /// value, the result is just the constant -1640531527.
            /// </summary>
            private static int Combine(int hash, string value)
            {
                int valueHash = value == null ? 0 : value.GetHashCode();
                return -1640531527 + (valueHash + ((hash << 6) + (hash >> 2)));
            }

            public int CompareTo(DlUnenroll obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                return CompareFields(obj);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((DlUnenroll)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                var other = (DlUnenroll)obj;
                if (other == null)
                {
                    return 1;
                }
                // The supplied comparer is not consulted; fields are compared ordinally, as in the
                // typed overload.
                return CompareFields(other);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                // Folds the fields in reverse declaration order, dl_base_url first and
                // credential_id last, the same scheme the ModernWDLEnroll loop uses. comp is not
                // used, and each string hashes with string.GetHashCode, which on .NET Core varies
                // between processes, so these hashes are only comparable within one process.
                int hash = 0;
                hash = Combine(hash, dl_base_url);
                hash = Combine(hash, domain);
                hash = Combine(hash, upn);
                hash = Combine(hash, credential_id);
                return hash;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(DlUnenroll obj, IEqualityComparer comp)
            {
                // Equality ignores comp and relies on EqualFields, which keeps it consistent with
                // GetHashCode, since that also ignores its comparer.
                return obj != null && EqualFields(obj);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                var other = obj as DlUnenroll;
                return other != null && Equals(other, comp);
            }

            public bool Equals(DlUnenroll obj)
            {
                return obj != null && EqualFields(obj);
            }

            public override bool Equals(object obj)
            {
                var other = obj as DlUnenroll;
                return other != null && Equals(other);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class DlUnenrollRequest : IEquatable<DlUnenrollRequest>, IStructuralEquatable, IComparable<DlUnenrollRequest>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The single wrapped unenroll record; every comparison, equality and hash member below
            /// forwards to it.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public CoreMsg.DlUnenroll DlUnenroll { get; }

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DlUnenrollRequest))]
            public DlUnenrollRequest(CoreMsg.DlUnenroll dlUnenroll)
            {
                // Stored as given with no null check; a null inner record makes hashing, and
                // comparison against a non-null request, throw.
                DlUnenroll = dlUnenroll;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DlUnenrollRequest, string>>(
                    new PrintfFormat<FSharpFunc<DlUnenrollRequest, string>, Unit, string, string, DlUnenrollRequest>("%+A")).Invoke(this);
            }

            public int CompareTo(DlUnenrollRequest obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                // Forwards to the inner record, whose comparer overload ignores the comparer, so
                // requests sort in DlUnenroll's CompareFields order.
                return DlUnenroll.CompareTo((object)obj.DlUnenroll, LanguagePrimitives.GenericComparer);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((DlUnenrollRequest)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                var other = (DlUnenrollRequest)obj;
                if (other == null)
                {
                    return 1;
                }
                return DlUnenroll.CompareTo((object)other.DlUnenroll, comp);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                // Same constant offset as DlEnrollRequest, applied to the inner record's
                // four-field hash.
                return -1640531527 + DlUnenroll.GetHashCode(comp);
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(DlUnenrollRequest obj, IEqualityComparer comp)
            {
                if (obj == null)
                {
                    return false;
                }
                return DlUnenroll.Equals(obj.DlUnenroll, comp);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                var other = obj as DlUnenrollRequest;
                return other != null && Equals(other, comp);
            }

            public bool Equals(DlUnenrollRequest obj)
            {
                if (obj == null)
                {
                    return false;
                }
                return DlUnenroll.Equals(obj.DlUnenroll);
            }

            public override bool Equals(object obj)
            {
                var other = obj as DlUnenrollRequest;
                return other != null && Equals(other);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class ModernWDLEnroll : IEquatable<ModernWDLEnroll>, IStructuralEquatable, IComparable<ModernWDLEnroll>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Ten string fields; their declaration order, repeated in Values(), sets the priority
            /// used in comparison and the order of hashing.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string enroll_type { get; }
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public string device_type { get; }
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public string device_id { get; }
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public string subject_id { get; }
            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public string upn { get; }
            [CompilationMapping(SourceConstructFlags.Field, 5)]
            public string pin { get; }
            [CompilationMapping(SourceConstructFlags.Field, 6)]
            public string initiator_id { get; }
            [CompilationMapping(SourceConstructFlags.Field, 7)]
            public string tenant_id { get; }
            [CompilationMapping(SourceConstructFlags.Field, 8)]
            public string realm_id { get; }
            [CompilationMapping(SourceConstructFlags.Field, 9)]
            public string display_name { get; }

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ModernWDLEnroll))]
            public ModernWDLEnroll(string enroll_type, string device_type, string device_id, string subject_id, string upn, string pin, string initiator_id, string tenant_id, string realm_id, string display_name)
            {
                this.enroll_type = enroll_type;
                this.device_type = device_type;
                this.device_id = device_id;
                this.subject_id = subject_id;
                this.upn = upn;
                this.pin = pin;
                this.initiator_id = initiator_id;
                this.tenant_id = tenant_id;
                this.realm_id = realm_id;
                this.display_name = display_name;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ModernWDLEnroll, string>>(
                    new PrintfFormat<FSharpFunc<ModernWDLEnroll, string>, Unit, string, string, ModernWDLEnroll>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Builds a fresh array of all ten fields on every call, in declaration order.
            /// CompareFields, EqualFields and GetHashCode rely on two such arrays lining up index
            /// by index, so a new field must be added here, or equality, ordering and hashing will
            /// ignore it.
            /// </summary>
            private string[] Values()
            {
                return new[] { enroll_type, device_type, device_id, subject_id, upn, pin, initiator_id, tenant_id, realm_id, display_name };
            }

            private int CompareFields(ModernWDLEnroll other)
            {
                string[] mine = Values();
                string[] theirs = other.Values();
                // Walks the fields in order and returns the first nonzero ordinal result. If
                // enroll_type and device_type match but device_id is "1" against "2", the result
                // is negative at index 2; zero after all ten means every field matched.
                for (int i = 0; i < mine.Length; i++)
                {
                    int result = string.CompareOrdinal(mine[i], theirs[i]);
                    if (result != 0)
                    {
                        return result;
                    }
                }
                return 0;
            }

            private bool EqualFields(ModernWDLEnroll other)
            {
                string[] mine = Values();
                string[] theirs = other.Values();
                for (int i = 0; i < mine.Length; i++)
                {
                    // Ordinal comparison, the same as CompareFields, so Equals agrees with
                    // CompareTo being zero.
                    if (!string.Equals(mine[i], theirs[i]))
                    {
                        return false;
                    }
                }
                return true;
            }

            public int CompareTo(ModernWDLEnroll obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                return CompareFields(obj);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((ModernWDLEnroll)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                var other = (ModernWDLEnroll)obj;
                if (other == null)
                {
                    return 1;
                }
                return CompareFields(other);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                string[] values = Values();
                int hash = 0;
                // Runs from the last field back to the first, so display_name is mixed in first
                // and enroll_type last, the same scheme as DlUnenroll.Combine.
                for (int i = values.Length - 1; i >= 0; i--)
                {
                    // Null fields contribute 0, which fits EqualFields, where two nulls count as
                    // equal.
                    int valueHash = values[i] == null ? 0 : values[i].GetHashCode();
                    hash = -1640531527 + (valueHash + ((hash << 6) + (hash >> 2)));
                }
                return hash;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(ModernWDLEnroll obj, IEqualityComparer comp)
            {
                // The comparer is ignored; equality is always the ordinal field-by-field check,
                // consistent with GetHashCode.
                return obj != null && EqualFields(obj);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                var other = obj as ModernWDLEnroll;
                return other != null && Equals(other, comp);
            }

            public bool Equals(ModernWDLEnroll obj)
            {
                return obj != null && EqualFields(obj);
            }

            public override bool Equals(object obj)
            {
                var other = obj as ModernWDLEnroll;
                return other != null && Equals(other);
            }
        }
    }
}
