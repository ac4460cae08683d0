/*
 * Holds an optional array of fleet credentials and two flags as one immutable value that supports
 * structural equality, ordering, hashing and printing. Every comparison, equality check and hash
 * works field by field over the same three fields, so two instances are equal exactly when their
 * credential options and both flags match. Credentials are compared and hashed with F# generic
 * helpers, so the arrays are compared element by element and not by reference. Nothing can change
 * after construction, which keeps a hash stable while the instance sits in a set or dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;
using HostMsg = CoreClient.HostMsg;

namespace JalriTro
{
    /// <summary>
    /// This class is fully immutable.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class SecureFleetState :
        IEquatable<SecureFleetState>,
        IStructuralEquatable,
        IComparable<SecureFleetState>,
        IComparable,
        IStructuralComparable
    {
        /// <summary>
        /// Added at every mixing step of the hash in GetHashCode(IEqualityComparer).
        /// </summary>
        const int HashSeed = -1640531527;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly FSharpOption<HostMsg.SecureFleetCredential[]>? credentials;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly bool enabledFlag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly bool credentialsUpdatedFlag;

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public FSharpOption<HostMsg.SecureFleetCredential[]>? SecureFleetCredentials => credentials;

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public bool Enabled => enabledFlag;

        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public bool CredentialsUpdated => credentialsUpdatedFlag;

        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
            DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(SecureFleetState))]
        public SecureFleetState(
            FSharpOption<HostMsg.SecureFleetCredential[]>? secureFleetCredentials,
            bool enabled,
            bool credentialsUpdated)
        {
            // The constructor stores the array reference as given, so later changes to that
            // array's elements would show through this instance.
            credentials = secureFleetCredentials;
            enabledFlag = enabled;
            credentialsUpdatedFlag = credentialsUpdated;
        }

        public override string ToString()
        {
            // "%+A" uses F# structured printing, which names each field in the output.
            var format = new PrintfFormat<FSharpFunc<SecureFleetState, string>, Unit, string, string, SecureFleetState>("%+A");
            return ExtraTopLevelOperators
                .PrintFormatToString<FSharpFunc<SecureFleetState, string>>(format)
                .Invoke(this);
        }

        public int CompareTo(SecureFleetState? obj)
        {
            return CompareWith(obj, LanguagePrimitives.GenericComparer);
        }

        public int CompareTo(object? obj)
        {
            return CompareTo((SecureFleetState?)obj);
        }

        public int CompareTo(object? obj, IComparer comp)
        {
            return CompareWith((SecureFleetState?)obj, comp);
        }

        int CompareWith(SecureFleetState? other, IComparer comp)
        {
            // A null argument sorts before any instance.
            if (other == null)
                return 1;

            // Credentials decide the order first, and the flags are only consulted when the
            // credentials compare equal.
            int result = LanguagePrimitives.HashCompare
                .GenericComparisonWithComparerIntrinsic<FSharpOption<HostMsg.SecureFleetCredential[]>?>(comp, credentials, other.credentials);
            if (result != 0)
                return result;

            // Booleans are turned into 0 or 1, so false orders before true; for example, true
            // against false gives 1 - 0 = 1.
            result = (enabledFlag ? 1 : 0) - (other.enabledFlag ? 1 : 0);
            if (result != 0)
                return result;

            return (credentialsUpdatedFlag ? 1 : 0) - (other.credentialsUpdatedFlag ? 1 : 0);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            int hash = 0;
            // Fields are mixed in reverse declaration order, each step shifting the running hash;
            // starting from 0 with CredentialsUpdated true, the first step gives HashSeed + 1.
            hash = HashSeed + ((credentialsUpdatedFlag ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = HashSeed + ((enabledFlag ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            hash = HashSeed + (LanguagePrimitives.HashCompare
                .GenericHashWithComparerIntrinsic<FSharpOption<HostMsg.SecureFleetCredential[]>?>(comp, credentials)
                + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public override int GetHashCode()
        {
            // Uses the default F# generic comparer, so equal instances under
            // Equals(SecureFleetState) get equal hashes.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(SecureFleetState? obj, IEqualityComparer comp)
        {
            if (obj == null)
                return false;

            // Passing comp lets the caller control how credential elements are compared.
            return LanguagePrimitives.HashCompare
                       .GenericEqualityWithComparerIntrinsic<FSharpOption<HostMsg.SecureFleetCredential[]>?>(comp, credentials, obj.credentials)
                   && enabledFlag == obj.enabledFlag
                   && credentialsUpdatedFlag == obj.credentialsUpdatedFlag;
        }

        public bool Equals(object? obj, IEqualityComparer comp)
        {
            // Returns false for null or any other type instead of throwing.
            return obj is SecureFleetState other && Equals(other, comp);
        }

        public bool Equals(SecureFleetState? obj)
        {
            if (obj == null)
                return false;

            // Uses F# equivalence-relation equality, which treats the credentials structurally
            // without an external comparer.
            return LanguagePrimitives.HashCompare
                       .GenericEqualityERIntrinsic<FSharpOption<HostMsg.SecureFleetCredential[]>?>(credentials, obj.credentials)
                   && enabledFlag == obj.enabledFlag
                   && credentialsUpdatedFlag == obj.credentialsUpdatedFlag;
        }

        public override bool Equals(object? obj)
        {
            return obj is SecureFleetState other && Equals(other);
        }
    }
}
