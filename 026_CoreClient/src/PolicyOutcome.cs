/*
 * Gives PolicyOutcome value semantics over two members, ahm and ahn. ahm is compared, tested and
 * hashed through its own methods, and ahn through F#'s generic structural helpers. Ordering checks
 * ahm first and looks at ahn only on a tie. Equality needs both to match, and hashing folds in ahn
 * before ahm.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace CoreClient
{
    public static partial class HostMsg
    {
        public sealed partial class PolicyOutcome : IEquatable<PolicyOutcome>, IStructuralEquatable, IComparable<PolicyOutcome>, IComparable, IStructuralComparable
        {
            public int CompareTo(PolicyOutcome obj)
            {
                if (obj == null) return 1;
                // Both steps use F#'s generic comparer, so this gives the same result as
                // CompareTo(object, IComparer) called with that comparer.
                IComparer comparer = LanguagePrimitives.GenericComparer;
                int result = ahm.CompareTo(obj.ahm, comparer);
                if (result != 0) return result;
                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.GenericComparer, ahn, obj.ahn);
            }

            public int CompareTo(object obj)
            {
                // A wrong type throws InvalidCastException, while null passes the cast and yields
                // 1.
                return CompareTo((PolicyOutcome)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                var other = (PolicyOutcome)obj;
                // A non-null instance sorts after null.
                if (other == null) return 1;
                int result = ahm.CompareTo(other.ahm, comp);
                if (result != 0) return result;
                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, ahn, other.ahn);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                // ahn is mixed in first and ahm last, the reverse of the comparison order. Because
                // hash starts at 0, the first step is the constant plus ahn's hash.
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, ahn) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (ahm.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(PolicyOutcome obj, IEqualityComparer comp)
            {
                if (obj == null) return false;
                // The && stops at the first mismatch, so ahn is compared only when ahm matches.
                return ahm.Equals(obj.ahm, comp)
                    && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, ahn, obj.ahn);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                return obj is PolicyOutcome other && Equals(other, comp);
            }

            public bool Equals(PolicyOutcome obj)
            {
                if (obj == null) return false;
                // On the parameterless path, ahm uses its own Equals and ahn uses F#'s ER
                // structural equality.
                return ahm.Equals(obj.ahm)
                    && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(ahn, obj.ahn);
            }

            public override bool Equals(object obj)
            {
                // The pattern match returns false for null or another type, without throwing.
                return obj is PolicyOutcome other && Equals(other);
            }
        }
    }
}
