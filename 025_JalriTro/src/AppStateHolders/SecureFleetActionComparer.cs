/*
 * Orders, hashes and tests equality for SecureFleetAction values. Each method checks the case
 * flags of its first argument in one fixed order and then works on the payload of that case. Only
 * AreEqual checks for null and for matching case tags. The other methods cast the second argument
 * to the first one's case, so callers must match tags first, or the cast throws
 * InvalidCastException. Bool payloads sort false before true, DeleteCredential strings are
 * compared ordinally, and FSharpResult payloads use their own CompareTo, Equals or GetHashCode.
 */
using System;
using System.Collections;
using static CoreClient.HostMsg;
using JalriTro;
using Microsoft.FSharp.Core;

namespace AppStateHolders
{
    /// <summary>
    /// Holds no state; every method here is a pure function of its arguments.
    /// </summary>
    internal static class SecureFleetActionComparer
    {
        /// <summary>
        /// Orders two values already known to share a case. FSharpResult payloads use F#'s
        /// GenericComparer, because no comparer is passed in. Returns 0 when the case matches none
        /// of the tests.
        /// </summary>
        internal static int CompareDefault(SecureFleetAction _unit, SecureFleetAction _unit2, Unit _unitVar0)
        {
            // The tests run in the order InitializeResponse, SetEnabled, AllCredentialsResponse,
            // SetCredentialsUpdated, DeleteCredential, DeleteCredentialResponse. A new
            // payload-bearing case must be added to this chain in each method, or it will fall
            // through.
            if (!_unit.IsInitializeResponse)
            {
                if (!_unit.IsSetEnabled)
                {
                    if (!_unit.IsAllCredentialsResponse)
                    {
                        if (!_unit.IsSetCredentialsUpdated)
                        {
                            if (!_unit.IsDeleteCredential)
                            {
                                if (!_unit.IsDeleteCredentialResponse)
                                {
                                    // A case none of the tests match is treated as equal to its
                                    // partner, so it carries no payload to order.
                                    return 0;
                                }
                                else
                                {
                                    var _this2 = ((SecureFleetAction.DeleteCredentialResponse)_unit);
                                    // Assumes _unit2 has the same case as _unit. A different case
                                    // makes this cast throw rather than return an order.
                                    var objTemp3 = ((SecureFleetAction.DeleteCredentialResponse)_unit2);
                                    IComparer genericComparer = LanguagePrimitives.GenericComparer;

                                    // Delegates to FSharpResult's structural CompareTo. That
                                    // compares the Ok/Error case first, then the contained value.
                                    return _this2.Item.CompareTo(objTemp3.Item, genericComparer);
                                }
                            }
                            else
                            {
                                var _this2 = ((SecureFleetAction.DeleteCredential)_unit);
                                var objTemp3 = ((SecureFleetAction.DeleteCredential)_unit2);

                                // Ordinal comparison by UTF-16 code units, with no culture rules.
                                // A null Item sorts before any non-null string. For example, "a"
                                // against "b" gives a negative result.
                                return string.CompareOrdinal(_this2.Item, objTemp3.Item);
                            }
                        }
                        else
                        {
                            var _this2 = ((SecureFleetAction.SetCredentialsUpdated)_unit);
                            var objTemp3 = ((SecureFleetAction.SetCredentialsUpdated)_unit2);
                            var b = _this2.Item;
                            var a = objTemp3.Item;

                            // false sorts before true. With b = true and a = false, the result is
                            // 1. With b = false and a = true, the result is -1.
                            return (b == a) ? 0 : ((b) ? 1 : -1);
                        }
                    }
                    else
                    {
                        var _this2 = ((SecureFleetAction.AllCredentialsResponse)_unit);
                        var objTemp3 = ((SecureFleetAction.AllCredentialsResponse)_unit2);
                        // The generic comparer reaches into the SecureFleetCredential array inside
                        // an Ok result and compares it element by element.
                        IComparer genericComparer = LanguagePrimitives.GenericComparer;

                        return _this2.Item.CompareTo(objTemp3.Item, genericComparer);
                    }
                }
                else
                {
                    var _this2 = ((SecureFleetAction.SetEnabled)_unit);
                    var objTemp3 = ((SecureFleetAction.SetEnabled)_unit2);
                    var b = _this2.Item;
                    var a = objTemp3.Item;

                    return (b == a) ? 0 : ((b) ? 1 : -1);
                }
            }
            else
            {
                // The InitializeResponse payload is an FSharpResult, so it is ordered the same way
                // as the other Result cases.
                var _this2 = ((SecureFleetAction.InitializeResponse)_unit);
                var objTemp3 = ((SecureFleetAction.InitializeResponse)_unit2);
                IComparer genericComparer = LanguagePrimitives.GenericComparer;

                return _this2.Item.CompareTo(objTemp3.Item, genericComparer);
            }
        }

        /// <summary>
        /// Same dispatch as CompareDefault, but the caller's comparer is passed to the FSharpResult
        /// payloads instead of the generic one. The bool cases and the DeleteCredential string
        /// never consult comp.
        /// </summary>
        internal static int CompareWith(IComparer comp, SecureFleetAction _unit, SecureFleetAction objTemp, Unit _unitVar0)
        {
            if (!_unit.IsInitializeResponse)
            {
                if (!_unit.IsSetEnabled)
                {
                    if (!_unit.IsAllCredentialsResponse)
                    {
                        if (!_unit.IsSetCredentialsUpdated)
                        {
                            if (!_unit.IsDeleteCredential)
                            {
                                if (!_unit.IsDeleteCredentialResponse)
                                {
                                    return 0;
                                }
                                else
                                {
                                    var _this2 = ((SecureFleetAction.DeleteCredentialResponse)_unit);
                                    // objTemp must already be a DeleteCredentialResponse. Nothing
                                    // in this method checks the tag first.
                                    var objTemp3 = ((SecureFleetAction.DeleteCredentialResponse)objTemp);

                                    return _this2.Item.CompareTo(objTemp3.Item, comp);
                                }
                            }
                            else
                            {
                                var _this2 = ((SecureFleetAction.DeleteCredential)_unit);
                                var objTemp3 = ((SecureFleetAction.DeleteCredential)objTemp);

                                // Ordinal regardless of comp, so a culture-aware or
                                // case-insensitive comparer has no effect on this case.
                                return string.CompareOrdinal(_this2.Item, objTemp3.Item);
                            }
                        }
                        else
                        {
                            var _this2 = ((SecureFleetAction.SetCredentialsUpdated)_unit);
                            var objTemp3 = ((SecureFleetAction.SetCredentialsUpdated)objTemp);

                            var b = _this2.Item;
                            var a = objTemp3.Item;

                            // Same bool ordering as CompareDefault: equal gives 0, and a true left
                            // side gives 1.
                            return (b == a) ? 0 : ((b) ? 1 : -1);
                        }
                    }
                    else
                    {
                        var _this2 = ((SecureFleetAction.AllCredentialsResponse)_unit);
                        var objTemp3 = ((SecureFleetAction.AllCredentialsResponse)objTemp);

                        // comp decides how the elements of a credential array inside the Result
                        // are ordered.
                        return _this2.Item.CompareTo(objTemp3.Item, comp);
                    }
                }
                else
                {
                    var _this2 = ((SecureFleetAction.SetEnabled)_unit);
                    var objTemp3 = ((SecureFleetAction.SetEnabled)objTemp);

                    var b = _this2.Item;
                    var a = objTemp3.Item;

                    return (b == a) ? 0 : ((b) ? 1 : -1);
                }
            }
            else
            {
                var _this2 = ((SecureFleetAction.InitializeResponse)_unit);
                var objTemp3 = ((SecureFleetAction.InitializeResponse)objTemp);

                return _this2.Item.CompareTo(objTemp3.Item, comp);
            }
        }

        /// <summary>
        /// Each payload case starts from its own fixed seed (1, 2, 4, 5, 6 or 7). The hash is the
        /// constant -1640531527 plus the payload hash plus (seed &lt;&lt; 6) + (seed &gt;&gt; 2).
        /// Different cases with equal payloads therefore land on different hashes.
        /// </summary>
        internal static int GetHashCodeWith(IEqualityComparer comp, SecureFleetAction _unit, Unit _unitVar0)
        {
            // Reset by each branch to that case's seed before the mixing step, so the initial 0
            // never reaches a result.
            int num = 0;
            if (!_unit.IsInitializeResponse)
            {
                if (!_unit.IsSetEnabled)
                {
                    if (!_unit.IsAllCredentialsResponse)
                    {
                        if (!_unit.IsSetCredentialsUpdated)
                        {
                            if (!_unit.IsDeleteCredential)
                            {
                                if (!_unit.IsDeleteCredentialResponse)
                                {
                                    // A case matched by none of the tests hashes to its bare tag.
                                    // Equal values of that case then share a hash, which matches
                                    // AreEqualWith returning true for them.
                                    return _unit._tag;
                                }
                                else
                                {
                                    var _this2 = ((SecureFleetAction.DeleteCredentialResponse)_unit);
                                    // Seed 7 contributes (7 << 6) + (7 >> 2) = 448 + 1 = 449 to
                                    // the sum.
                                    num = 7;
                                    int num2 = -1640531527;
                                    FSharpResult<Unit, string> result = _this2.Item;
                                    // The Result hashes itself with comp, so comp's notion of
                                    // equality carries into its contents. With default unchecked
                                    // arithmetic the sum wraps on overflow instead of throwing.
                                    num = num2 + (result.GetHashCode(comp) + ((num << 6) + (num >> 2)));

                                    return num;
                                }
                            }
                            else
                            {
                                var _this2 = ((SecureFleetAction.DeleteCredential)_unit);
                                num = 6;
                                int num2 = -1640531527;
                                string itemTemp = _this2.Item;
                                int num3;
                                // A null string hashes to 0, so a null Item still produces a hash
                                // instead of throwing.
                                if (itemTemp == null)
                                {
                                    num3 = 0;
                                }
                                else
                                {
                                    // Uses the string's own GetHashCode, not comp. This matches
                                    // the ordinal string.Equals used for this case.
                                    num3 = itemTemp.GetHashCode();
                                }

                                // Seed 6 adds 384 + 1 = 385, so an Item hashing to 0 gives
                                // -1640531527 + 385 = -1640531142.
                                num = num2 + (num3 + ((num << 6) + (num >> 2)));

                                return num;
                            }
                        }
                        else
                        {
                            var _this2 = ((SecureFleetAction.SetCredentialsUpdated)_unit);
                            num = 5;

                            // Seed 5 adds 320 + 1 = 321. A bool hashes to 1 for true and 0 for
                            // false, so the two values differ by exactly 1.
                            num = -1640531527 + (_this2.Item.GetHashCode() + ((num << 6) + (num >> 2)));

                            return num;
                        }
                    }
                    else
                    {
                        var _this2 = ((SecureFleetAction.AllCredentialsResponse)_unit);
                        num = 4;
                        int num2 = -1640531527;
                        // The payload is a Result holding a SecureFleetCredential array. Through
                        // comp, its hash can depend on the array contents.
                        FSharpResult<SecureFleetCredential[], string> result = _this2.Item;
                        num = num2 + (result.GetHashCode(comp) + ((num << 6) + (num >> 2)));

                        return num;
                    }
                }
                else
                {
                    var _this2 = ((SecureFleetAction.SetEnabled)_unit);
                    num = 2;
                    // Seed 2 adds 128 + 0 = 128. SetEnabled true gives -1640531527 + 1 + 128 =
                    // -1640531398.
                    num = -1640531527 + (_this2.Item.GetHashCode() + ((num << 6) + (num >> 2)));

                    return num;
                }
            }
            else
            {
                var _this2 = ((SecureFleetAction.InitializeResponse)_unit);
                num = 1;
                int num2 = -1640531527;
                FSharpResult<Unit, string> result = _this2.Item;
                // Seed 1 adds 64 + 0 = 64 before the Result's hash is added.
                num = num2 + (result.GetHashCode(comp) + ((num << 6) + (num >> 2)));

                return num;
            }
        }

        /// <summary>
        /// Tests equality with the caller's equality comparer. It checks neither null nor tags, so
        /// obj must already share _unit's case. A case matched by none of the tests counts as
        /// equal.
        /// </summary>
        internal static bool AreEqualWith(SecureFleetAction _unit, SecureFleetAction obj, IEqualityComparer comp, Unit _unitVar0)
        {
            if (!_unit.IsInitializeResponse)
            {
                if (!_unit.IsSetEnabled)
                {
                    if (!_unit.IsAllCredentialsResponse)
                    {
                        if (!_unit.IsSetCredentialsUpdated)
                        {
                            if (!_unit.IsDeleteCredential)
                            {
                                if (!_unit.IsDeleteCredentialResponse)
                                {
                                    return true;
                                }
                                else
                                {
                                    var _this2 = ((SecureFleetAction.DeleteCredentialResponse)_unit);
                                    var e = ((SecureFleetAction.DeleteCredentialResponse)obj);

                                    // The Result's Equals with comp checks that both are Ok or
                                    // both are Error, then compares the contents.
                                    return _this2.Item.Equals(e.Item, comp);
                                }
                            }
                            else
                            {
                                var _this2 = ((SecureFleetAction.DeleteCredential)_unit);
                                var e = ((SecureFleetAction.DeleteCredential)obj);

                                // The static string.Equals is ordinal and null-aware: two nulls
                                // are equal, and a null and a non-null string are not.
                                return string.Equals(_this2.Item, e.Item);
                            }
                        }
                        else
                        {
                            var _this2 = ((SecureFleetAction.SetCredentialsUpdated)_unit);
                            var e = ((SecureFleetAction.SetCredentialsUpdated)obj);
                            var item = _this2.Item;
                            var item2 = e.Item;

                            // Plain bool equality. comp is not consulted.
                            return item == item2;
                        }
                    }
                    else
                    {
                        var _this2 = ((SecureFleetAction.AllCredentialsResponse)_unit);
                        var e = ((SecureFleetAction.AllCredentialsResponse)obj);

                        // comp decides equality of the credential arrays inside the Results.
                        return _this2.Item.Equals(e.Item, comp);
                    }
                }
                else
                {
                    var _this2 = ((SecureFleetAction.SetEnabled)_unit);
                    var e = ((SecureFleetAction.SetEnabled)obj);
                    var item = _this2.Item;
                    var item2 = e.Item;

                    return item == item2;
                }
            }
            else
            {
                var _this2 = ((SecureFleetAction.InitializeResponse)_unit);
                var e = ((SecureFleetAction.InitializeResponse)obj);

                return _this2.Item.Equals(e.Item, comp);
            }
        }

        /// <summary>
        /// The only method here that checks obj for null and compares case tags before reaching the
        /// payloads. It can therefore accept any two values, provided _unit itself is not null.
        /// </summary>
        internal static bool AreEqual(SecureFleetAction _unit, SecureFleetAction obj, Unit _unitVar0)
        {
            // A null obj is never equal, so the tag read below is not reached with null.
            if (obj != null)
            {
                int tag = _unit._tag;
                int tag2 = obj._tag;
                // Values of different cases are unequal whatever their payloads, which also makes
                // the casts below match the real case.
                if (tag == tag2)
                {
                    if (!_unit.IsInitializeResponse)
                    {
                        if (!_unit.IsSetEnabled)
                        {
                            if (!_unit.IsAllCredentialsResponse)
                            {
                                if (!_unit.IsSetCredentialsUpdated)
                                {
                                    if (!_unit.IsDeleteCredential)
                                    {
                                        if (!_unit.IsDeleteCredentialResponse)
                                        {
                                            // Matching tags with no payload case matched means the
                                            // values are equal.
                                            return true;
                                        }
                                        else
                                        {
                                            var _this2 = ((SecureFleetAction.DeleteCredentialResponse)_unit);
                                            var e = ((SecureFleetAction.DeleteCredentialResponse)obj);

                                            // F# generic structural equality on the Result. No
                                            // comparer is passed, so it uses F#'s built-in
                                            // semantics.
                                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<Unit, string>>(_this2.Item, e.Item);
                                        }
                                    }
                                    else
                                    {
                                        var _this2 = ((SecureFleetAction.DeleteCredential)_unit);
                                        var e = ((SecureFleetAction.DeleteCredential)obj);

                                        // Same ordinal, null-aware string check as AreEqualWith.
                                        return string.Equals(_this2.Item, e.Item);
                                    }
                                }
                                else
                                {
                                    var _this2 = ((SecureFleetAction.SetCredentialsUpdated)_unit);
                                    var e = ((SecureFleetAction.SetCredentialsUpdated)obj);
                                    var item = _this2.Item;
                                    var item2 = e.Item;

                                    return item == item2;
                                }
                            }
                            else
                            {
                                var _this2 = ((SecureFleetAction.AllCredentialsResponse)_unit);
                                var e = ((SecureFleetAction.AllCredentialsResponse)obj);

                                // Generic equality compares the credential array inside an Ok
                                // result element by element rather than by reference.
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<SecureFleetCredential[], string>>(_this2.Item, e.Item);
                            }
                        }
                        else
                        {
                            var _this2 = ((SecureFleetAction.SetEnabled)_unit);
                            var e = ((SecureFleetAction.SetEnabled)obj);
                            var item = _this2.Item;
                            var item2 = e.Item;

                            return item == item2;
                        }
                    }
                    else
                    {
                        var _this2 = ((SecureFleetAction.InitializeResponse)_unit);
                        var e = ((SecureFleetAction.InitializeResponse)obj);

                        // Same structural Result equality as the DeleteCredentialResponse case.
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<Unit, string>>(_this2.Item, e.Item);
                    }
                }

                // Reached only when the case tags differ.
                return false;
            }
            else
            {
                return false;
            }
        }
    }
}
