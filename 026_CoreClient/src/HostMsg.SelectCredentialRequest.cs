/*
 * Carries an array of CoreCredentialV0 values as a record, and compares, hashes and tests it for
 * equality by the array's contents rather than by its reference, using F#'s generic structural
 * helpers. Overloads that take a comparer hand it to those helpers, and the others use the F#
 * defaults. The constructor stores the caller's array and the property returns that same
 * reference, so changing its elements later changes how the instance compares and hashes.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace CoreClient
{
    public static partial class HostMsg
    {
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class SelectCredentialRequest : IEquatable<SelectCredentialRequest>, IStructuralEquatable, IComparable<SelectCredentialRequest>, IComparable, IStructuralComparable
        {
            internal CoreCredentialV0[] _selectCredential;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public CoreCredentialV0[] SelectCredential => _selectCredential;

            /// <summary>
            /// The caller's array is kept as passed, with no copy and no check.
            /// </summary>
            public SelectCredentialRequest(CoreCredentialV0[] selectCredential)
            {
                _selectCredential = selectCredential;
            }

            public override string ToString()
            {
                var format = new PrintfFormat<FSharpFunc<SelectCredentialRequest, string>, Unit, string, string, SelectCredentialRequest>("%+A");
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<SelectCredentialRequest, string>>(format).Invoke(this);
            }

            public int CompareTo(SelectCredentialRequest obj)
            {
                if (obj == null) return 1;
                // Arrays are compared element by element with F#'s generic comparer, which relies
                // on each element's own comparison. A non-null instance sorts after null.
                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.GenericComparer, _selectCredential, obj._selectCredential);
            }

            public int CompareTo(object obj)
            {
                // A wrong type throws InvalidCastException at the cast. A null obj passes the cast
                // and yields 1.
                return CompareTo((SelectCredentialRequest)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                var other = (SelectCredentialRequest)obj;
                if (other == null) return 1;
                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, _selectCredential, other._selectCredential);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                // Because hash starts at 0, the result is the fixed constant plus the structural
                // hash of the array. That hash is computed from the elements, so two arrays with
                // equal contents hash the same.
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, _selectCredential) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(SelectCredentialRequest obj, IEqualityComparer comp)
            {
                if (obj == null) return false;
                // The elements are compared with the equality of the passed comparer rather than
                // by reference.
                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, _selectCredential, obj._selectCredential);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                return obj is SelectCredentialRequest other && Equals(other, comp);
            }

            public bool Equals(SelectCredentialRequest obj)
            {
                if (obj == null) return false;
                // Uses F#'s ER equality mode, in which a value always equals itself, even where it
                // holds NaN.
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_selectCredential, obj._selectCredential);
            }

            public override bool Equals(object obj)
            {
                return obj is SelectCredentialRequest other && Equals(other);
            }
        }
    }
}
