/*
 * Defines immutable message records for the core client: a set of recovery credentials with a
 * download base URL, a request that wraps that set, a single-case flag response carrying one
 * boolean, a gateway URL response and a typed host file path. Each type keeps its values in
 * internal fields that the constructor sets once, and exposes them through read-only properties.
 * The first four types implement value semantics by hand. Comparison walks the fields in
 * declaration order and stops at the first difference, equality checks the same fields, and
 * hashing folds the field hashes together with a shift-and-add mix. The request type forwards all
 * of these operations to its wrapped recovery-key record, so any change to that record's field
 * handling changes the request's behaviour too. ToString on each type renders the value through
 * the F# structured printer.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static EltaRio.Basic;
using Microsoft.FSharp.Core;

namespace CoreClient;

/// <summary>
/// Arguments and parameters used to interact with the core client
/// </summary>
public static partial class CoreMsg
{
    /// <summary>
    /// Describes the credential/keys and download URL used to verify and download OS updates
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class DlSetRecoveryKeys
        : IEquatable<DlSetRecoveryKeys>,
            IStructuralEquatable,
            IComparable<DlSetRecoveryKeys>,
            IComparable,
            IStructuralComparable
    {
        /// <summary>
        /// First field in the ordering, so a difference here decides CompareTo before the keys or
        /// URL are looked at.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _credentialId;

        /// <summary>
        /// Compared, hashed and tested for equality as a whole array through F# generic structural
        /// operations rather than by reference, so two distinct arrays holding equal strings count
        /// as equal.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string[] _keys;

        /// <summary>
        /// Last tie-breaker in the ordering but the first value folded into the hash.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _dlBaseUrl;

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string credential_id
        {
            [DebuggerNonUserCode]
            get
            {
                return _credentialId;
            }
        }

        /// <summary>
        /// Returns the stored array reference itself, so a caller that writes into the returned
        /// array changes this record's equality, ordering and hash.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public string[] keys
        {
            [DebuggerNonUserCode]
            get
            {
                return _keys;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public string dl_base_url
        {
            [DebuggerNonUserCode]
            get
            {
                return _dlBaseUrl;
            }
        }

        /// <summary>
        /// Stores the arguments without any checks. Null strings are accepted: ordinal comparison
        /// places null before any string, and the hash treats a null string as 0.
        /// </summary>
        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields
                | DynamicallyAccessedMemberTypes.NonPublicFields
                | DynamicallyAccessedMemberTypes.PublicProperties
                | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(DlSetRecoveryKeys))]
        public DlSetRecoveryKeys(string credential_id, string[] keys, string dl_base_url)
        {
            _credentialId = credential_id;
            _keys = keys;
            _dlBaseUrl = dl_base_url;
        }

        /// <summary>
        /// "%+A" prints the record with its field names and values and recurses into the keys
        /// array. It is meant for display only.
        /// </summary>
        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DlSetRecoveryKeys, string>, Unit, string, string, DlSetRecoveryKeys>("%+A")).Invoke(this);

        /// <summary>
        /// Lexicographic order: credential id, then keys, then URL, with each later field consulted
        /// only when all earlier ones tie. For example, ids "a" and "b" give a negative result
        /// without the keys being read. A null argument sorts below any instance, so the result is
        /// 1.
        /// </summary>
        public int CompareTo(DlSetRecoveryKeys? obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int result;
                    // This overload uses the F# generic comparer for the keys, whereas the
                    // IComparer overload below uses the caller's comparer.
                    IComparer comparer = LanguagePrimitives.GenericComparer;
                    // Ordinal comparison works on UTF-16 code unit values and ignores culture. For
                    // example, "B" (66) sorts before "a" (97).
                    result = string.CompareOrdinal(_credentialId, obj._credentialId);

                    if (result == 0)
                    {
                        // Compares the two arrays structurally, element values rather than
                        // references, and is reached only when the ids are ordinally equal.
                        int keysResult = LanguagePrimitives.HashCompare
                            .GenericComparisonWithComparerIntrinsic<string[]>(
                                comparer,
                                _keys,
                                obj._keys
                            );

                        if (keysResult == 0)
                        {
                            // Reached only when the ids and keys both tie. Its result is final,
                            // and 0 means all three fields match.
                            return string.CompareOrdinal(_dlBaseUrl, obj._dlBaseUrl);
                        }
                        else
                        {
                            return keysResult;
                        }
                    }
                    else
                    {
                        return result;
                    }
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                if (obj != null)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// A non-null argument of another type makes the cast throw InvalidCastException. A null
        /// argument casts to null, and the typed overload then returns 1.
        /// </summary>
        public int CompareTo(object? obj) => 
            CompareTo((DlSetRecoveryKeys)obj);

        /// <summary>
        /// Uses the same field order as the typed CompareTo, but compares the keys with comp. The
        /// two strings are always compared ordinally, whatever comp is. The request wrapper reaches
        /// ordering through this overload.
        /// </summary>
        public int CompareTo(object? obj, IComparer comp)
        {
            DlSetRecoveryKeys other = (DlSetRecoveryKeys)obj;
            if (this != null)
            {
                if (other != null)
                {
                    int idResult = string.CompareOrdinal(_credentialId, other._credentialId);
                    if (idResult == 0)
                    {
                        int keysResult = LanguagePrimitives.HashCompare
                            .GenericComparisonWithComparerIntrinsic<string[]>(
                                comp,
                                _keys,
                                other._keys
                            );
                        if (keysResult == 0)
                        {
                            return string.CompareOrdinal(_dlBaseUrl, other._dlBaseUrl);
                        }
                        else
                        {
                            return keysResult;
                        }
                    }
                    else
                    {
                        return idResult;
                    }
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                if (other != null)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Folds the fields in the reverse of declaration order: URL, then keys, then credential
        /// id. Each step adds the constant, the field's hash, and (hash &lt;&lt; 6) + (hash
        /// &gt;&gt; 2) of the running total. Because the running total starts at 0, a null URL
        /// makes the first step yield exactly -1640531527.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                int hash = 0;
                string? value = _dlBaseUrl;
                int valueHash;
                // A null string contributes 0 instead of calling GetHashCode on null.
                if (value == null)
                {
                    valueHash = 0;
                }
                else
                {
                    // string.GetHashCode is randomized per process on modern .NET, so these hash
                    // values must not be stored or exchanged between processes.
                    valueHash = value.GetHashCode();
                }
                hash = -1640531527 + (valueHash + ((hash << 6) + (hash >> 2)));
                // Hashes the keys with the F# generic hash under comp, so arrays whose contents
                // are equal produce the same contribution, matching the structural equality.
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<string[]>(comp, _keys) + ((hash << 6) + (hash >> 2)));
                value = _credentialId;
                if (value == null)
                {
                    valueHash = 0;
                }
                else
                {
                    valueHash = value.GetHashCode();
                }
                return -1640531527 + (valueHash + ((hash << 6) + (hash >> 2)));
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Uses the F# generic equality comparer, so records that compare equal by content land in
        /// the same hash bucket in dictionaries and sets.
        /// </summary>
        public sealed override int GetHashCode() =>
            GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// Checks the fields in the same order as the comparison and stops at the first mismatch.
        /// comp applies only to the keys; the strings are always compared ordinally. A null
        /// argument gives false.
        /// </summary>
        public bool Equals(DlSetRecoveryKeys? obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    // The static string.Equals is ordinal and null-safe, so two null ids count as
                    // equal.
                    if (string.Equals(_credentialId, obj._credentialId))
                    {
                        if (LanguagePrimitives.HashCompare
                            .GenericEqualityWithComparerIntrinsic<string[]>(
                                comp,
                                _keys,
                                obj._keys
                            ))
                        {
                            return string.Equals(_dlBaseUrl, obj._dlBaseUrl);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }

        /// <summary>
        /// Any argument that is not a DlSetRecoveryKeys, null included, yields false rather than
        /// throwing as CompareTo(object) does.
        /// </summary>
        public bool Equals(object? obj, System.Collections.IEqualityComparer comp)
        {
            DlSetRecoveryKeys dlSetRecoveryKeysInstance = this;
            if (obj is DlSetRecoveryKeys dlSetRecoveryKeys)
            {
                return dlSetRecoveryKeysInstance.Equals(dlSetRecoveryKeys, comp);
            }
            return false;
        }

        /// <summary>
        /// The IEquatable form used by generic collections. It uses F# equivalence-relation
        /// equality for the keys instead of a caller-supplied comparer.
        /// </summary>
        public bool Equals(DlSetRecoveryKeys? obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    if (string.Equals(_credentialId, obj._credentialId))
                    {
                        if (LanguagePrimitives.HashCompare
                            .GenericEqualityERIntrinsic<string[]>(
                                _keys,
                                obj._keys
                            ))
                        {
                            return string.Equals(_dlBaseUrl, obj._dlBaseUrl);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }

        /// <summary>
        /// Routes through the typed Equals so that Equals(object) and GetHashCode() agree on which
        /// instances are equal.
        /// </summary>
        public sealed override bool Equals(object? obj)
        {
            DlSetRecoveryKeys dlSetRecoveryKeysInstance = this;
            if (obj is DlSetRecoveryKeys dlSetRecoveryKeys)
            {
                return dlSetRecoveryKeysInstance.Equals(dlSetRecoveryKeys);
            }
            return false;
        }

    }

    /// <summary>
    /// Request to set recovery keys.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class DlSetRecoveryKeysRequest
        : IEquatable<DlSetRecoveryKeysRequest>,
            IStructuralEquatable,
            IComparable<DlSetRecoveryKeysRequest>,
            IComparable,
            IStructuralComparable
    {
        /// <summary>
        /// The only field. Every comparison, equality and hash member of the request forwards to
        /// it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DlSetRecoveryKeys _dlSetRecoveryKeys;

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public DlSetRecoveryKeys DlSetRecoveryKeys
        {
            [DebuggerNonUserCode]
            get
            {
                return _dlSetRecoveryKeys;
            }
        }

        /// <summary>
        /// Stores the argument without a null check. The members below call methods on it, so a
        /// request built with null throws NullReferenceException when it is compared with, hashed
        /// or tested against a non-null request.
        /// </summary>
        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields
                | DynamicallyAccessedMemberTypes.NonPublicFields
                | DynamicallyAccessedMemberTypes.PublicProperties
                | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(DlSetRecoveryKeysRequest))]
        public DlSetRecoveryKeysRequest(DlSetRecoveryKeys dlSetRecoveryKeys)
        {
            _dlSetRecoveryKeys = dlSetRecoveryKeys;
        }

        /// <summary>
        /// The printer recurses into the wrapped record, so its three fields appear nested in the
        /// output.
        /// </summary>
        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DlSetRecoveryKeysRequest, string>, Unit, string, string, DlSetRecoveryKeysRequest>("%+A")).Invoke(this);
        /// <summary>
        /// Delegates to the wrapped record's IComparer overload using the F# generic comparer,
        /// giving the same order: credential id, keys, URL. A null argument returns 1.
        /// </summary>
        public int CompareTo(DlSetRecoveryKeysRequest? obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    IComparer comparer = LanguagePrimitives.GenericComparer;
                    // The cast to object selects the IStructuralComparable overload, so the
                    // comparer reaches the keys comparison.
                    return _dlSetRecoveryKeys.CompareTo((object)obj._dlSetRecoveryKeys, comparer);
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                if (obj != null)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// A non-null argument of another type makes the cast throw InvalidCastException. A null
        /// argument returns 1.
        /// </summary>
        public int CompareTo(object? obj) => 
            CompareTo((DlSetRecoveryKeysRequest)obj);

        /// <summary>
        /// Passes comp straight through to the wrapped record, where it affects only the keys
        /// comparison.
        /// </summary>
        public int CompareTo(object? obj, IComparer comp)
        {
            DlSetRecoveryKeysRequest other = (DlSetRecoveryKeysRequest)obj;
            if (this != null)
            {
                if (other != null)
                {
                    return _dlSetRecoveryKeys.CompareTo(
                        (object)other._dlSetRecoveryKeys,
                        comp
                    );
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                if (other != null)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// With the running hash at 0, the shift terms vanish and the result is -1640531527 plus
        /// the inner hash. For example, an inner hash of 10 gives -1640531517.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                int hash = 0;
                return -1640531527 + (_dlSetRecoveryKeys.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
            }
            else
            {
                return 0;
            }
        }

        public sealed override int GetHashCode() =>
            GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// Forwards comp to the wrapped record's structural Equals. A null argument gives false.
        /// </summary>
        public bool Equals(DlSetRecoveryKeysRequest? obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    return _dlSetRecoveryKeys.Equals(
                        obj._dlSetRecoveryKeys,
                        comp
                    );
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }

        /// <summary>
        /// Any argument that is not a request, null included, gives false.
        /// </summary>
        public bool Equals(object? obj, System.Collections.IEqualityComparer comp)
        {
            DlSetRecoveryKeysRequest dlSetRecoveryKeysRequestInstance = this;
            if (obj is DlSetRecoveryKeysRequest dlSetRecoveryKeysRequest)
            {
                return dlSetRecoveryKeysRequestInstance.Equals(dlSetRecoveryKeysRequest, comp);
            }
            return false;
        }

        /// <summary>
        /// Uses the wrapped record's typed Equals, so the keys are compared with
        /// equivalence-relation equality.
        /// </summary>
        public bool Equals(DlSetRecoveryKeysRequest? obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    return _dlSetRecoveryKeys.Equals(
                        obj._dlSetRecoveryKeys
                    );
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }

        /// <summary>
        /// Routes through the typed Equals so that it stays consistent with GetHashCode().
        /// </summary>
        public sealed override bool Equals(object? obj)
        {
            DlSetRecoveryKeysRequest dlSetRecoveryKeysRequestInstance = this;
            if (obj is DlSetRecoveryKeysRequest dlSetRecoveryKeysRequest)
            {
                return dlSetRecoveryKeysRequestInstance.Equals(dlSetRecoveryKeysRequest);
            }
            return false;
        }
    }

    /// <summary>
    /// A union type with the single case IsInternalBuild, which carries one bool. The
    /// DebuggerDisplay attribute shows the text produced by __DebugDisplay.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.SumType)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    public sealed class FeatureFlagResponse
        : IEquatable<FeatureFlagResponse>,
            IStructuralEquatable,
            IComparable<FeatureFlagResponse>,
            IComparable,
            IStructuralComparable
    {
        /// <summary>
        /// The case payload. It is readonly, so it cannot change after construction.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly bool item;

        /// <summary>
        /// Public factory for the only case. The constructor is internal, so code outside the
        /// assembly can create instances only through this method.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        [DebuggerNonUserCode]
        public static FeatureFlagResponse NewIsInternalBuild(bool item) => new(item);

        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields
                | DynamicallyAccessedMemberTypes.NonPublicFields
                | DynamicallyAccessedMemberTypes.PublicProperties
                | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(FeatureFlagResponse))]
        [DebuggerNonUserCode]
        internal FeatureFlagResponse(bool item)
        {
            this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public bool Item
        {
            [DebuggerNonUserCode]
            get
            {
                return item;
            }
        }

        /// <summary>
        /// Always 0 because the union has only one case, so code that switches on Tag sees just
        /// that value.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Uses a different format string from ToString. It is called only for the debugger display
        /// declared on the type.
        /// </summary>
        [DebuggerNonUserCode]
        [SpecialName]
        internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<FeatureFlagResponse, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<FeatureFlagResponse, string>, Unit, string, string, FeatureFlagResponse>("%+A")).Invoke(this);

        /// <summary>
        /// Orders by the payload. bool.CompareTo puts false before true, so IsInternalBuild(false)
        /// sorts first. A null argument returns 1.
        /// </summary>
        public int CompareTo(FeatureFlagResponse? obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    FeatureFlagResponse thisCase = this;
                    FeatureFlagResponse otherCase = obj;
                    bool thisItem = thisCase.item;
                    bool otherItem = otherCase.item;
                    return thisItem.CompareTo(otherItem);
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                if (obj != null)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }

        public int CompareTo(object? obj) => 
            CompareTo((FeatureFlagResponse)obj);

        /// <summary>
        /// comp is not consulted. The bool comparison matches the typed overload exactly, and a
        /// non-matching argument type throws InvalidCastException at the cast.
        /// </summary>
        public int CompareTo(object? obj, IComparer comp)
        {
            FeatureFlagResponse other = (FeatureFlagResponse)obj;
            if (this != null)
            {
                if (other != null)
                {
                    FeatureFlagResponse thisCase = this;
                    FeatureFlagResponse otherCase = other;
                    bool thisItem = thisCase.item;
                    bool otherItem = otherCase.item;
                    return thisItem.CompareTo(otherItem);
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                if (other != null)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Only two values result: false gives -1640531527 and true gives -1640531526, because the
        /// running hash is 0 and the payload adds 0 or 1.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                int hash = 0;
                FeatureFlagResponse thisCase = this;
                bool boolVal = thisCase.item;
                return -1640531527 + ((boolVal ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            }
            else
            {
                return 0;
            }
        }

        public sealed override int GetHashCode() =>
            GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// comp is ignored. Equality is decided by the payload alone, and a null argument gives
        /// false.
        /// </summary>
        public bool Equals(FeatureFlagResponse? obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    FeatureFlagResponse thisCase = this;
                    FeatureFlagResponse otherCase = obj;
                    return thisCase.item == otherCase.item;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }

        /// <summary>
        /// Any argument that is not a FeatureFlagResponse, null included, gives false.
        /// </summary>
        public bool Equals(object? obj, System.Collections.IEqualityComparer comp)
        {
            FeatureFlagResponse featureFlagResponseInstance = this;
            if (obj is FeatureFlagResponse featureFlagResponse)
            {
                return featureFlagResponseInstance.Equals(featureFlagResponse, comp);
            }
            return false;
        }

        public bool Equals(FeatureFlagResponse? obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    FeatureFlagResponse thisCase = this;
                    FeatureFlagResponse otherCase = obj;
                    return thisCase.item == otherCase.item;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }

        /// <summary>
        /// Routes through the typed Equals, so two responses with the same bool are equal and also
        /// share a hash.
        /// </summary>
        public sealed override bool Equals(object? obj)
        {
            FeatureFlagResponse featureFlagResponseInstance = this;
            if (obj is FeatureFlagResponse featureFlagResponse)
            {
                return featureFlagResponseInstance.Equals(featureFlagResponse);
            }
            return false;
        }

    }

    /// <summary>
    /// A record wrapping one gateway URL string. Its ordering, equality and hashing all reduce to
    /// that single string.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class DeviceGatewayUrlResponse
        : IEquatable<DeviceGatewayUrlResponse>,
            IStructuralEquatable,
            IComparable<DeviceGatewayUrlResponse>,
            IComparable,
            IStructuralComparable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _deviceGatewayUrl;

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string DeviceGatewayUrl
        {
            [DebuggerNonUserCode]
            get
            {
                return _deviceGatewayUrl;
            }
        }

        /// <summary>
        /// Stores the URL without validation. A null URL is accepted: it sorts before any string
        /// and hashes to -1640531527.
        /// </summary>
        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields
                | DynamicallyAccessedMemberTypes.NonPublicFields
                | DynamicallyAccessedMemberTypes.PublicProperties
                | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(DeviceGatewayUrlResponse))]
        public DeviceGatewayUrlResponse(string deviceGatewayUrl)
        {
            _deviceGatewayUrl = deviceGatewayUrl;
        }

        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DeviceGatewayUrlResponse, string>, Unit, string, string, DeviceGatewayUrlResponse>("%+A")).Invoke(this);

        /// <summary>
        /// Compares ordinally by code units. For example, "abc" against "abd" is negative. A null
        /// argument returns 1.
        /// </summary>
        public int CompareTo(DeviceGatewayUrlResponse? obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    return string.CompareOrdinal(_deviceGatewayUrl, obj._deviceGatewayUrl);
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                if (obj != null)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }

        public int CompareTo(object? obj) => 
            CompareTo((DeviceGatewayUrlResponse)obj);

        /// <summary>
        /// comp is ignored, and the URL is always compared ordinally. A non-matching argument type
        /// throws InvalidCastException at the cast.
        /// </summary>
        public int CompareTo(object? obj, IComparer comp)
        {
            DeviceGatewayUrlResponse other = (DeviceGatewayUrlResponse)obj;
            if (this != null)
            {
                if (other != null)
                {
                    return string.CompareOrdinal(_deviceGatewayUrl, other._deviceGatewayUrl);
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                if (other != null)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// The result is the constant plus the string's hash, or the constant alone when the URL is
        /// null. Because string hashes are randomized per process, the result is not stable across
        /// runs.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                int hash = 0;
                string? value = _deviceGatewayUrl;
                int valueHash;
                if (value == null)
                {
                    valueHash = 0;
                }
                else
                {
                    valueHash = value.GetHashCode();
                }
                return -1640531527 + (valueHash + ((hash << 6) + (hash >> 2)));
            }
            else
            {
                return 0;
            }
        }

        public sealed override int GetHashCode() =>
            GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// comp is ignored. The static string.Equals compares ordinally and treats two null URLs as
        /// equal.
        /// </summary>
        public bool Equals(DeviceGatewayUrlResponse? obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    return string.Equals(_deviceGatewayUrl, obj._deviceGatewayUrl);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }

        /// <summary>
        /// Any argument that is not a DeviceGatewayUrlResponse, null included, gives false.
        /// </summary>
        public bool Equals(object? obj, System.Collections.IEqualityComparer comp)
        {
            DeviceGatewayUrlResponse dataInstance = this;
            if (obj is DeviceGatewayUrlResponse data)
            {
                return dataInstance.Equals(data, comp);
            }
            return false;
        }

        public bool Equals(DeviceGatewayUrlResponse? obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    return string.Equals(_deviceGatewayUrl, obj._deviceGatewayUrl);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }

        /// <summary>
        /// Routes through the typed Equals so that it agrees with GetHashCode().
        /// </summary>
        public sealed override bool Equals(object? obj)
        {
            DeviceGatewayUrlResponse dataInstance = this;
            if (obj is DeviceGatewayUrlResponse data)
            {
                return dataInstance.Equals(data);
            }
            return false;
        }

    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class HostFilePath
        : IEquatable<HostFilePath>,
            IStructuralEquatable,
            IComparable<HostFilePath>,
            IComparable,
            IStructuralComparable
    {
        /// <summary>
        /// First field of the record, holding the PathType value given to the constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal PathType _pathType;

        /// <summary>
        /// The path text, stored exactly as passed in.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _path;

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public PathType path_type
        {
            [DebuggerNonUserCode]
            get
            {
                return _pathType;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public string path
        {
            [DebuggerNonUserCode]
            get
            {
                return _path;
            }
        }

        /// <summary>
        /// Stores both arguments without checks, so a null path is kept as is.
        /// </summary>
        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields
                | DynamicallyAccessedMemberTypes.NonPublicFields
                | DynamicallyAccessedMemberTypes.PublicProperties
                | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(HostFilePath))]
        public HostFilePath(PathType path_type, string path)
        {
            _pathType = path_type;
            _path = path;
        }

        /// <summary>
        /// Prints both fields with their names through the F# "%+A" structured format.
        /// </summary>
        public override string ToString() => 
            ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<
                    FSharpFunc<HostFilePath, string>,
                    Unit,
                    string,
                    string,
                    HostFilePath
                >("%+A")
            ).Invoke(this);
    }
}
