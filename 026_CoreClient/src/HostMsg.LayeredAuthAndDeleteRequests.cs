/*
 * Defines immutable message values with value-based equality, ordering and hashing built on the F#
 * core library: a seven-case status whose instances are identified only by an integer tag, and
 * three records holding strings, a status or a string array. The comparison and equality overloads
 * taking object or a comparer cast or test the argument, then delegate to the typed logic, so each
 * type has one ordering and one notion of equality. A null argument sorts below any instance and
 * is never equal to one. The records' hashes are folded field by field through the shared
 * CombineHash helper.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace CoreClient
{
    public static partial class HostMsg
    {
        /// <summary>
        /// Constant added on every CombineHash step, so even a field hashing to 0 changes the
        /// running hash.
        /// </summary>
        private const int HashSeed = -1640531527;

        /// <summary>
        /// Folds one field hash into a running hash. The old hash is spread by a left shift of 6
        /// plus an arithmetic right shift of 2, then the value and the seed are added. For example,
        /// hash 8 and value 1 give HashSeed + 1 + (512 + 2). Overflow wraps under C#'s default
        /// unchecked arithmetic. Because each step depends on the previous hash, the order in which
        /// fields are folded changes the result.
        /// </summary>
        private static int CombineHash(int hash, int value)
        {
            return HashSeed + (value + ((hash << 6) + (hash >> 2)));
        }

        public sealed partial class HostDelegateStatus : IEquatable<HostDelegateStatus>, IStructuralEquatable, IComparable<HostDelegateStatus>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Each case property returns a stored instance carrying the case's tag, 0 for Display
            /// through 6 for Error. Equality and ordering look only at the tag, so whether two
            /// references are the same object never matters.
            /// </summary>
            public static HostDelegateStatus Display
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                get { return _unique_Display; }
            }

            /// <summary>
            /// Each IsX property is a tag test, so exactly one of the seven is true for any
            /// instance.
            /// </summary>
            public bool IsDisplay
            {
                get { return Tag == 0; }
            }

            public static HostDelegateStatus Pending
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
                get { return _unique_Pending; }
            }

            public bool IsPending
            {
                get { return Tag == 1; }
            }

            public static HostDelegateStatus Started
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
                get { return _unique_Started; }
            }

            public bool IsStarted
            {
                get { return Tag == 2; }
            }

            public static HostDelegateStatus Complete
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
                get { return _unique_Complete; }
            }

            public bool IsComplete
            {
                get { return Tag == 3; }
            }

            public static HostDelegateStatus Canceled
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
                get { return _unique_Canceled; }
            }

            public bool IsCanceled
            {
                get { return Tag == 4; }
            }

            public static HostDelegateStatus Timeout
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
                get { return _unique_Timeout; }
            }

            public bool IsTimeout
            {
                get { return Tag == 5; }
            }

            public static HostDelegateStatus Error
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
                get { return _unique_Error; }
            }

            public bool IsError
            {
                get { return Tag == 6; }
            }

            /// <summary>
            /// Case number in 0..6, in declaration order. It is the sole state used by equality,
            /// hashing and ordering.
            /// </summary>
            public int Tag
            {
                get { return _tag; }
            }

            /// <summary>
            /// Text for the debugger, formatted with the F# structured format "%+0.8A" rather than
            /// the "%+A" used by ToString.
            /// </summary>
            internal object __DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HostDelegateStatus, string>>(
                    new PrintfFormat<FSharpFunc<HostDelegateStatus, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
            }

            /// <summary>
            /// Formats the value with F# structured printing, which prints the case name.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HostDelegateStatus, string>>(
                    new PrintfFormat<FSharpFunc<HostDelegateStatus, string>, Unit, string, string, HostDelegateStatus>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders cases by declaration order: Started (2) compared with Pending (1) returns 2 -
            /// 1 = 1. Tags span 0..6, so the subtraction stays within -6..6 and cannot overflow. A
            /// null argument returns 1, which puts null first.
            /// </summary>
            public int CompareTo(HostDelegateStatus obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                return _tag - obj._tag;
            }

            /// <summary>
            /// The cast throws InvalidCastException for a non-status argument. A null argument
            /// becomes a null status and returns 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((HostDelegateStatus)obj);
            }

            /// <summary>
            /// The comparer is ignored because the tag alone decides the order. The result matches
            /// the typed CompareTo.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                HostDelegateStatus other = (HostDelegateStatus)obj;
                if (other == null)
                {
                    return 1;
                }
                return _tag - other._tag;
            }

            /// <summary>
            /// The hash is the tag itself (0..6), which keeps it consistent with tag-only equality.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                return _tag;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Two instances are equal exactly when their tags match. The comparer is unused.
            /// </summary>
            public bool Equals(HostDelegateStatus obj, IEqualityComparer comp)
            {
                if (obj == null)
                {
                    return false;
                }
                return _tag == obj._tag;
            }

            /// <summary>
            /// Returns false both for null and for objects of another type, instead of throwing as
            /// the object CompareTo does.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                HostDelegateStatus other = obj as HostDelegateStatus;
                if (other != null)
                {
                    return Equals(other, comp);
                }
                return false;
            }

            public bool Equals(HostDelegateStatus obj)
            {
                if (obj == null)
                {
                    return false;
                }
                return _tag == obj._tag;
            }

            public override bool Equals(object obj)
            {
                HostDelegateStatus other = obj as HostDelegateStatus;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class LayeredAuthUrlRequest : IEquatable<LayeredAuthUrlRequest>, IStructuralEquatable, IComparable<LayeredAuthUrlRequest>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The four fields are set only by the constructor and exposed through read-only
            /// properties, so an instance never changes after it is built.
            /// </summary>
            internal string _url;
            internal string _shortCode;
            internal HostDelegateStatus _status;
            internal string _authState;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string url
            {
                get { return _url; }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public string short_code
            {
                get { return _shortCode; }
            }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public HostDelegateStatus status
            {
                get { return _status; }
            }

            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public string auth_state
            {
                get { return _authState; }
            }

            /// <summary>
            /// Stores the arguments without any check. Null strings are kept as they are and are
            /// handled by the comparison, equality and hash code.
            /// </summary>
            public LayeredAuthUrlRequest(string url, string short_code, HostDelegateStatus status, string auth_state)
            {
                _url = url;
                _shortCode = short_code;
                _status = status;
                _authState = auth_state;
            }

            /// <summary>
            /// Prints every field by name using F# structured formatting.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LayeredAuthUrlRequest, string>>(
                    new PrintfFormat<FSharpFunc<LayeredAuthUrlRequest, string>, Unit, string, string, LayeredAuthUrlRequest>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Compares fields in declaration order: url, short code, status and auth state. The
            /// first nonzero result wins, so url dominates. Strings are compared ordinally by
            /// UTF-16 code units, which makes the order culture-independent. string.CompareOrdinal
            /// treats null as less than any string.
            /// </summary>
            private int CompareFields(LayeredAuthUrlRequest other, IComparer comp)
            {
                if (other == null)
                {
                    return 1;
                }
                int result = string.CompareOrdinal(_url, other._url);
                if (result != 0)
                {
                    return result;
                }
                result = string.CompareOrdinal(_shortCode, other._shortCode);
                if (result != 0)
                {
                    return result;
                }
                // Status is ordered by tag only. Passing the comparer keeps the structural
                // overload consistent with it.
                result = _status.CompareTo((object)other._status, comp);
                if (result != 0)
                {
                    return result;
                }
                return string.CompareOrdinal(_authState, other._authState);
            }

            /// <summary>
            /// Uses F#'s generic comparer, so this typed overload and the IStructuralComparable
            /// overload give the same order.
            /// </summary>
            public int CompareTo(LayeredAuthUrlRequest obj)
            {
                return CompareFields(obj, LanguagePrimitives.GenericComparer);
            }

            /// <summary>
            /// The cast throws InvalidCastException for an argument of another type. A null
            /// argument reaches CompareFields and returns 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((LayeredAuthUrlRequest)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                return CompareFields((LayeredAuthUrlRequest)obj, comp);
            }

            /// <summary>
            /// Folds the fields in reverse declaration order: auth state, status, short code, then
            /// url. A null string contributes 0. The string hashes are ordinal, which matches the
            /// ordinal string.Equals used by Equals.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                hash = CombineHash(hash, _authState == null ? 0 : _authState.GetHashCode());
                hash = CombineHash(hash, _status.GetHashCode(comp));
                hash = CombineHash(hash, _shortCode == null ? 0 : _shortCode.GetHashCode());
                hash = CombineHash(hash, _url == null ? 0 : _url.GetHashCode());
                return hash;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(LayeredAuthUrlRequest obj, IEqualityComparer comp)
            {
                if (obj == null)
                {
                    return false;
                }
                // Equal only when all four fields match. The strings are compared ordinally, two
                // null strings count as equal, and the status fields compare by tag.
                return string.Equals(_url, obj._url)
                    && string.Equals(_shortCode, obj._shortCode)
                    && _status.Equals(obj._status, comp)
                    && string.Equals(_authState, obj._authState);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                LayeredAuthUrlRequest other = obj as LayeredAuthUrlRequest;
                if (other != null)
                {
                    return Equals(other, comp);
                }
                return false;
            }

            /// <summary>
            /// Gives the same result as the comparer overload, since status equality ignores the
            /// comparer.
            /// </summary>
            public bool Equals(LayeredAuthUrlRequest obj)
            {
                if (obj == null)
                {
                    return false;
                }
                return string.Equals(_url, obj._url)
                    && string.Equals(_shortCode, obj._shortCode)
                    && _status.Equals(obj._status)
                    && string.Equals(_authState, obj._authState);
            }

            public override bool Equals(object obj)
            {
                LayeredAuthUrlRequest other = obj as LayeredAuthUrlRequest;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class DeleteCertsRequest : IEquatable<DeleteCertsRequest>, IStructuralEquatable, IComparable<DeleteCertsRequest>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The array is stored by reference and returned as is by DeleteCerts, so any change a
            /// caller makes to its elements is visible through this record and alters its equality
            /// and hash.
            /// </summary>
            internal string[] _deleteCerts;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string[] DeleteCerts
            {
                get { return _deleteCerts; }
            }

            /// <summary>
            /// Takes the array without copying or checking it. A null or empty array is accepted.
            /// </summary>
            public DeleteCertsRequest(string[] deleteCerts)
            {
                _deleteCerts = deleteCerts;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DeleteCertsRequest, string>>(
                    new PrintfFormat<FSharpFunc<DeleteCertsRequest, string>, Unit, string, string, DeleteCertsRequest>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Compares the arrays structurally through F# generic comparison, element by element
            /// rather than by reference. A null argument returns 1.
            /// </summary>
            public int CompareTo(DeleteCertsRequest obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                return LanguagePrimitives.GenericComparisonWithComparer(LanguagePrimitives.GenericComparer, _deleteCerts, obj._deleteCerts);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((DeleteCertsRequest)obj);
            }

            /// <summary>
            /// Same comparison as the typed overload, but it uses the supplied comparer for the
            /// array comparison.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                DeleteCertsRequest other = (DeleteCertsRequest)obj;
                if (other == null)
                {
                    return 1;
                }
                return LanguagePrimitives.GenericComparisonWithComparer(comp, _deleteCerts, other._deleteCerts);
            }

            /// <summary>
            /// Hashes the array's contents through F# generic hashing, then passes the result
            /// through CombineHash once, so arrays with equal elements hash alike.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                hash = CombineHash(hash, LanguagePrimitives.GenericHashWithComparer(comp, _deleteCerts));
                return hash;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// The arrays are compared structurally with the supplied comparer, so two distinct
            /// arrays with the same strings in the same order are equal.
            /// </summary>
            public bool Equals(DeleteCertsRequest obj, IEqualityComparer comp)
            {
                if (obj == null)
                {
                    return false;
                }
                return LanguagePrimitives.GenericEqualityWithComparer(comp, _deleteCerts, obj._deleteCerts);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                DeleteCertsRequest other = obj as DeleteCertsRequest;
                if (other != null)
                {
                    return Equals(other, comp);
                }
                return false;
            }

            /// <summary>
            /// Uses F#'s generic structural equality on the arrays, matching the comparer overload
            /// for string elements.
            /// </summary>
            public bool Equals(DeleteCertsRequest obj)
            {
                if (obj == null)
                {
                    return false;
                }
                return LanguagePrimitives.GenericEqualityER(_deleteCerts, obj._deleteCerts);
            }

            public override bool Equals(object obj)
            {
                DeleteCertsRequest other = obj as DeleteCertsRequest;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class DeleteKeyRequest : IEquatable<DeleteKeyRequest>, IStructuralEquatable, IComparable<DeleteKeyRequest>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The single value this record carries, set once by the constructor and exposed
            /// read-only through DeleteKey.
            /// </summary>
            internal string _deleteKey;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string DeleteKey
            {
                get { return _deleteKey; }
            }

            /// <summary>
            /// Stores the string as given without validation, and null is accepted.
            /// </summary>
            public DeleteKeyRequest(string deleteKey)
            {
                _deleteKey = deleteKey;
            }
        }
    }
}
