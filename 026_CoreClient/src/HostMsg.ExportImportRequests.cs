/*
 * Defines immutable F#-style record messages nested in HostMsg, each wrapping one value: a string,
 * or a string and byte-array pair, plus a three-field prompt record. Each type gives value
 * semantics on its own. Equality and ordering compare the wrapped value ordinally, hashing folds
 * it into an int, and ToString prints the record with F# structured formatting. Every untyped or
 * comparer-taking interface method casts or type-tests its argument and funnels into one typed
 * core method, so changing a type's rules means changing that core method. Instances are set only
 * through their constructors.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace CoreClient
{
    public static partial class HostMsg
    {
        public sealed partial class ExportTokenTimeoutRequest
        {
            /// <summary>
            /// An argument that is null or of another type fails the `as` test and gives false; a
            /// matching one goes to the typed Equals overload, so both entry points agree.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                ExportTokenTimeoutRequest other = obj as ExportTokenTimeoutRequest;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class ExportRequestReceivedRequest : IEquatable<ExportRequestReceivedRequest>, IStructuralEquatable, IComparable<ExportRequestReceivedRequest>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The constructor is the only writer, so the reference never changes after
            /// construction. The byte array is stored by reference, though, so mutating its
            /// contents later changes this instance's equality, ordering and hash.
            /// </summary>
            internal Tuple<string, byte[]> exportRequestReceived;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public Tuple<string, byte[]> ExportRequestReceived
            {
                get { return exportRequestReceived; }
            }

            /// <summary>
            /// No null check is made here. The comparison, hash and comparer-based equality below
            /// read Item1 and Item2 directly, so they need a non-null tuple, or they throw
            /// NullReferenceException.
            /// </summary>
            public ExportRequestReceivedRequest(Tuple<string, byte[]> exportRequestReceived)
            {
                this.exportRequestReceived = exportRequestReceived;
            }

            public override string ToString()
            {
                // "%+A" renders the whole record through F# structured printing, including the
                // tuple's string and the byte array contents, so the output can be long for large
                // arrays.
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ExportRequestReceivedRequest, string>>(
                    new PrintfFormat<FSharpFunc<ExportRequestReceivedRequest, string>, Unit, string, string, ExportRequestReceivedRequest>("%+A")).Invoke(this);
            }

            /// <summary>
            /// The typed comparison uses F#'s generic comparer for the byte-array part, so ordering
            /// matches what F# code comparing these records would get.
            /// </summary>
            public int CompareTo(ExportRequestReceivedRequest obj)
            {
                return CompareTo(obj, LanguagePrimitives.GenericComparer);
            }

            public int CompareTo(object obj)
            {
                // A null argument casts to a typed null and compares as 1, so this instance sorts
                // after null. An argument of another type throws InvalidCastException instead of
                // returning a value.
                return CompareTo((ExportRequestReceivedRequest)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                return CompareTo((ExportRequestReceivedRequest)obj, comp);
            }

            /// <summary>
            /// The ordering is lexicographic: the string is compared ordinally first, and the byte
            /// arrays only break ties. For example, names "a" and "b" give a negative result
            /// without touching the arrays. Two equal names fall through to the array comparison.
            /// </summary>
            private int CompareTo(ExportRequestReceivedRequest other, IComparer comp)
            {
                if (other == null)
                {
                    return 1;
                }
                Tuple<string, byte[]> mine = exportRequestReceived;
                Tuple<string, byte[]> theirs = other.exportRequestReceived;
                int result = string.CompareOrdinal(mine.Item1, theirs.Item1);
                if (result != 0)
                {
                    return result;
                }
                // The byte arrays are compared structurally through the supplied comparer, not by
                // reference, so two distinct arrays with the same contents compare as 0.
                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<byte[]>(comp, mine.Item2, theirs.Item2);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                // The accumulator starts at 0, so the (hash << 6) + (hash >> 2) term below always
                // contributes 0 here.
                int hash = 0;
                Tuple<string, byte[]> value = exportRequestReceived;
                string name = value.Item1;
                // A null name hashes as 0, which matches string.Equals treating two nulls as
                // equal.
                int nameHash = name == null ? 0 : name.GetHashCode();
                int dataHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<byte[]>(comp, value.Item2);
                // The name hash is multiplied by 33 (shift by 5 plus itself), XORed with the array
                // hash and offset by the constant. For example, nameHash 1 and dataHash 0 give 33
                // ^ 0 = 33 and a result of -1640531494. Overflow wraps in C#'s default unchecked
                // arithmetic.
                hash = -1640531527 + ((((nameHash << 5) + nameHash) ^ dataHash) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// With a supplied comparer, the names must match by ordinal string equality before the
            /// arrays are compared through that comparer. A name mismatch returns false without
            /// reading the arrays.
            /// </summary>
            public bool Equals(ExportRequestReceivedRequest obj, IEqualityComparer comp)
            {
                if (obj == null)
                {
                    return false;
                }
                Tuple<string, byte[]> mine = exportRequestReceived;
                Tuple<string, byte[]> theirs = obj.exportRequestReceived;
                if (string.Equals(mine.Item1, theirs.Item1))
                {
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<byte[]>(comp, mine.Item2, theirs.Item2);
                }
                return false;
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                ExportRequestReceivedRequest other = obj as ExportRequestReceivedRequest;
                if (other != null)
                {
                    return Equals(other, comp);
                }
                return false;
            }

            public bool Equals(ExportRequestReceivedRequest obj)
            {
                if (obj == null)
                {
                    return false;
                }
                // Without a comparer, the whole tuple goes through F# equivalence-relation
                // equality, which compares the byte arrays element by element rather than by
                // reference.
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<string, byte[]>>(exportRequestReceived, obj.exportRequestReceived);
            }

            /// <summary>
            /// This override and the typed Equals above give the same answer for a matching
            /// argument, which keeps it consistent with GetHashCode for use as a dictionary key.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                ExportRequestReceivedRequest other = obj as ExportRequestReceivedRequest;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class ImportStartedRequest : IEquatable<ImportStartedRequest>, IStructuralEquatable, IComparable<ImportStartedRequest>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The wrapped string may be null. Null is handled by every method of this type without
            /// throwing.
            /// </summary>
            internal string importStarted;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string ImportStarted
            {
                get { return importStarted; }
            }

            public ImportStartedRequest(string importStarted)
            {
                this.importStarted = importStarted;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ImportStartedRequest, string>>(
                    new PrintfFormat<FSharpFunc<ImportStartedRequest, string>, Unit, string, string, ImportStartedRequest>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Null sorts lowest here too: a null argument returns 1. A null field compares through
            /// CompareOrdinal, which orders a null string before any non-null one.
            /// </summary>
            public int CompareTo(ImportStartedRequest obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                // Ordinal comparison goes by UTF-16 code units, so "B" sorts before "a" and no
                // culture rules apply. A result of 0 happens exactly when string.Equals is true.
                return string.CompareOrdinal(importStarted, obj.importStarted);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((ImportStartedRequest)obj);
            }

            /// <summary>
            /// The comparer is not used, because a plain string needs no structural comparer.
            /// Ordering through IStructuralComparable is the same as through IComparable.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                return CompareTo((ImportStartedRequest)obj);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                int valueHash = importStarted == null ? 0 : importStarted.GetHashCode();
                // With hash starting at 0, this reduces to the constant plus the string's hash.
                // For example, a string hash of 10 gives -1640531517. On .NET Core, string hashes
                // differ between processes, so these values must not be persisted.
                hash = -1640531527 + (valueHash + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// The comparer is ignored, and equality is the same ordinal string match as the typed
            /// Equals.
            /// </summary>
            public bool Equals(ImportStartedRequest obj, IEqualityComparer comp)
            {
                return Equals(obj);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                ImportStartedRequest other = obj as ImportStartedRequest;
                if (other != null)
                {
                    return Equals(other, comp);
                }
                return false;
            }

            /// <summary>
            /// A null argument gives false. Two instances that both wrap null are equal, because
            /// string.Equals treats two nulls as equal.
            /// </summary>
            public bool Equals(ImportStartedRequest obj)
            {
                if (obj == null)
                {
                    return false;
                }
                return string.Equals(importStarted, obj.importStarted);
            }

            public sealed override bool Equals(object obj)
            {
                ImportStartedRequest other = obj as ImportStartedRequest;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        /// <summary>
        /// This type follows the same single-string scheme as ImportStartedRequest: ordinal order
        /// and equality, with a hash from the string's own hash code.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class ImportManifestReceivedRequest : IEquatable<ImportManifestReceivedRequest>, IStructuralEquatable, IComparable<ImportManifestReceivedRequest>, IComparable, IStructuralComparable
        {
            internal string importManifestReceived;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string ImportManifestReceived
            {
                get { return importManifestReceived; }
            }

            public ImportManifestReceivedRequest(string importManifestReceived)
            {
                this.importManifestReceived = importManifestReceived;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ImportManifestReceivedRequest, string>>(
                    new PrintfFormat<FSharpFunc<ImportManifestReceivedRequest, string>, Unit, string, string, ImportManifestReceivedRequest>("%+A")).Invoke(this);
            }

            public int CompareTo(ImportManifestReceivedRequest obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                // A null argument gives 1. Two null fields compare as 0, matching the equality
                // below.
                return string.CompareOrdinal(importManifestReceived, obj.importManifestReceived);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((ImportManifestReceivedRequest)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                // The comparer argument has no effect on the result.
                return CompareTo((ImportManifestReceivedRequest)obj);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                // A null field hashes as 0 before the constant is added, so every null-wrapping
                // instance shares the hash -1640531527.
                int valueHash = importManifestReceived == null ? 0 : importManifestReceived.GetHashCode();
                hash = -1640531527 + (valueHash + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(ImportManifestReceivedRequest obj, IEqualityComparer comp)
            {
                // The comparer is ignored, so structural and plain equality always agree for this
                // type.
                return Equals(obj);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                ImportManifestReceivedRequest other = obj as ImportManifestReceivedRequest;
                if (other != null)
                {
                    return Equals(other, comp);
                }
                return false;
            }

            public bool Equals(ImportManifestReceivedRequest obj)
            {
                if (obj == null)
                {
                    return false;
                }
                return string.Equals(importManifestReceived, obj.importManifestReceived);
            }

            public sealed override bool Equals(object obj)
            {
                ImportManifestReceivedRequest other = obj as ImportManifestReceivedRequest;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        /// <summary>
        /// This record wraps one string and has the same equality, ordering and hashing rules as
        /// the other single-string requests.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class ImportRequestsToSignRequest : IEquatable<ImportRequestsToSignRequest>, IStructuralEquatable, IComparable<ImportRequestsToSignRequest>, IComparable, IStructuralComparable
        {
            internal string importRequestsToSign;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string ImportRequestsToSign
            {
                get { return importRequestsToSign; }
            }

            public ImportRequestsToSignRequest(string importRequestsToSign)
            {
                this.importRequestsToSign = importRequestsToSign;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ImportRequestsToSignRequest, string>>(
                    new PrintfFormat<FSharpFunc<ImportRequestsToSignRequest, string>, Unit, string, string, ImportRequestsToSignRequest>("%+A")).Invoke(this);
            }

            public int CompareTo(ImportRequestsToSignRequest obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                // The comparison is an ordinal one over the whole string, so two values differing
                // only in case are unequal and have a definite order.
                return string.CompareOrdinal(importRequestsToSign, obj.importRequestsToSign);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((ImportRequestsToSignRequest)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                return CompareTo((ImportRequestsToSignRequest)obj);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                // The string's own hash feeds the formula directly, with null mapped to 0.
                int valueHash = importRequestsToSign == null ? 0 : importRequestsToSign.GetHashCode();
                hash = -1640531527 + (valueHash + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(ImportRequestsToSignRequest obj, IEqualityComparer comp)
            {
                // This forwards to the typed Equals, which handles a null argument by returning
                // false.
                return Equals(obj);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                ImportRequestsToSignRequest other = obj as ImportRequestsToSignRequest;
                if (other != null)
                {
                    return Equals(other, comp);
                }
                return false;
            }

            public bool Equals(ImportRequestsToSignRequest obj)
            {
                if (obj == null)
                {
                    return false;
                }
                return string.Equals(importRequestsToSign, obj.importRequestsToSign);
            }

            public sealed override bool Equals(object obj)
            {
                ImportRequestsToSignRequest other = obj as ImportRequestsToSignRequest;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        /// <summary>
        /// This is another single-string record. Two instances are interchangeable exactly when
        /// their strings are ordinally equal.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class ImportReceivedSignedRequest : IEquatable<ImportReceivedSignedRequest>, IStructuralEquatable, IComparable<ImportReceivedSignedRequest>, IComparable, IStructuralComparable
        {
            internal string importReceivedSigned;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string ImportReceivedSigned
            {
                get { return importReceivedSigned; }
            }

            public ImportReceivedSignedRequest(string importReceivedSigned)
            {
                this.importReceivedSigned = importReceivedSigned;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ImportReceivedSignedRequest, string>>(
                    new PrintfFormat<FSharpFunc<ImportReceivedSignedRequest, string>, Unit, string, string, ImportReceivedSignedRequest>("%+A")).Invoke(this);
            }

            public int CompareTo(ImportReceivedSignedRequest obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                // A null argument gives 1. Otherwise the result is whatever sign CompareOrdinal
                // returns, not normalised to -1, 0 or 1.
                return string.CompareOrdinal(importReceivedSigned, obj.importReceivedSigned);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((ImportReceivedSignedRequest)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                return CompareTo((ImportReceivedSignedRequest)obj);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                int valueHash = importReceivedSigned == null ? 0 : importReceivedSigned.GetHashCode();
                // As in the other single-string types, equal strings give equal hashes, keeping
                // GetHashCode consistent with Equals.
                hash = -1640531527 + (valueHash + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(ImportReceivedSignedRequest obj, IEqualityComparer comp)
            {
                return Equals(obj);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                ImportReceivedSignedRequest other = obj as ImportReceivedSignedRequest;
                if (other != null)
                {
                    return Equals(other, comp);
                }
                return false;
            }

            public bool Equals(ImportReceivedSignedRequest obj)
            {
                if (obj == null)
                {
                    return false;
                }
                // string.Equals with two arguments is ordinal and handles null on either side
                // without throwing.
                return string.Equals(importReceivedSigned, obj.importReceivedSigned);
            }

            public sealed override bool Equals(object obj)
            {
                ImportReceivedSignedRequest other = obj as ImportReceivedSignedRequest;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class AuthenticationPrompt : IEquatable<AuthenticationPrompt>, IStructuralEquatable, IComparable<AuthenticationPrompt>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The three fields are internal and have no setters shown, so outside the assembly the
            /// values are fixed once the record is built.
            /// </summary>
            internal string appName;

            /// <summary>
            /// This is exposed read-only through correlation_id below.
            /// </summary>
            internal string correlationId;

            /// <summary>
            /// The array is held by reference, so its elements can be changed by anyone holding the
            /// same array.
            /// </summary>
            internal EltaRio.Basic.PromptDetails[] args;

            /// <summary>
            /// CompilationMapping Field 0 and Field 1 record the order of the F# record fields
            /// these snake_case properties expose.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string app_name
            {
                get { return appName; }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public string correlation_id
            {
                get { return correlationId; }
            }
        }
    }
}
