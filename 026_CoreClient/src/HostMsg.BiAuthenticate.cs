/*
 * Holds an authentication result as seven read-only properties set once by the constructor, and
 * gives it value semantics in which equality, ordering and hashing all read the same seven fields.
 * Ordering walks the fields in declaration order and stops at the first difference. Hashing folds
 * the same fields in reverse order. Overloads that take an IComparer or IEqualityComparer pass it
 * down only to the nested credential context and policy outcome; the parameterless overloads start
 * from the F# generic defaults or the nested values' own Equals.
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
        public sealed partial class BiAuthenticate : IEquatable<BiAuthenticate>, IStructuralEquatable, IComparable<BiAuthenticate>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The backing fields are internal rather than readonly, so code in the same assembly
            /// can change them after construction. Any such change also changes equality and the
            /// hash, so an instance must not be changed while it is a key in a dictionary or set.
            /// </summary>
            internal string _operation;
            internal CoreCredentialContext _credentialContext;
            internal string _redirectUrl;
            internal string _redirectBundle;
            internal string _message;
            internal string _passkeyBindingToken;
            internal PolicyOutcome _policyOutcome;

            /// <summary>
            /// The number in each CompilationMapping attribute is the field's position in the
            /// record, running 0 to 6 in the same order as the constructor parameters and the
            /// CompareTo chain.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string operation => _operation;

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public CoreCredentialContext credential_context => _credentialContext;

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public string redirect_url => _redirectUrl;

            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public string redirect_bundle => _redirectBundle;

            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public string message => _message;

            [CompilationMapping(SourceConstructFlags.Field, 5)]
            public string passkey_binding_token => _passkeyBindingToken;

            [CompilationMapping(SourceConstructFlags.Field, 6)]
            public PolicyOutcome policy_outcome => _policyOutcome;

            /// <summary>
            /// Stores each argument as given, with no checks. Strings may be null because the
            /// comparisons and hashing below handle null strings. credential_context and
            /// policy_outcome must be non-null, because CompareTo, GetHashCode and Equals call
            /// methods on them directly.
            /// </summary>
            public BiAuthenticate(string operation, CoreCredentialContext credential_context, string redirect_url, string redirect_bundle, string message, string passkey_binding_token, PolicyOutcome policy_outcome)
            {
                _operation = operation;
                _credentialContext = credential_context;
                _redirectUrl = redirect_url;
                _redirectBundle = redirect_bundle;
                _message = message;
                _passkeyBindingToken = passkey_binding_token;
                _policyOutcome = policy_outcome;
            }

            public override string ToString()
            {
                // The %+A format prints the record in F# structured form, with field names. A new
                // formatter is built on each call.
                var format = new PrintfFormat<FSharpFunc<BiAuthenticate, string>, Unit, string, string, BiAuthenticate>("%+A");
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<BiAuthenticate, string>>(format).Invoke(this);
            }

            public int CompareTo(BiAuthenticate obj)
            {
                return CompareTo(obj, LanguagePrimitives.GenericComparer);
            }

            public int CompareTo(object obj)
            {
                // The cast throws InvalidCastException when obj is of another type. A null obj
                // passes the cast and reaches the comparer overload, which returns 1.
                return CompareTo((BiAuthenticate)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                var other = (BiAuthenticate)obj;
                if (other == null) return 1;

                // The comparison is lexicographic, so a later field matters only when every
                // earlier one ties. Strings compare ordinally and case-sensitively, and null sorts
                // before any non-null string. For example, the operations "B" and "a" give a
                // negative result, because 'B' is 66 and 'a' is 97.
                int result = string.CompareOrdinal(_operation, other._operation);
                if (result != 0) return result;
                result = _credentialContext.CompareTo(other._credentialContext, comp);
                if (result != 0) return result;
                result = string.CompareOrdinal(_redirectUrl, other._redirectUrl);
                if (result != 0) return result;
                result = string.CompareOrdinal(_redirectBundle, other._redirectBundle);
                if (result != 0) return result;
                result = string.CompareOrdinal(_message, other._message);
                if (result != 0) return result;
                result = string.CompareOrdinal(_passkeyBindingToken, other._passkeyBindingToken);
                if (result != 0) return result;
                return _policyOutcome.CompareTo(other._policyOutcome, comp);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                // Each step adds a field's hash to a shifted mix of the running value, plus a
                // fixed constant, and any overflow wraps in C#'s default unchecked context.
                // Because hash starts at 0, the first step is just the constant plus the policy
                // hash. Strings use their own GetHashCode, and a null string contributes 0.
                hash = -1640531527 + (_policyOutcome.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + ((_passkeyBindingToken?.GetHashCode() ?? 0) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + ((_message?.GetHashCode() ?? 0) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + ((_redirectBundle?.GetHashCode() ?? 0) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + ((_redirectUrl?.GetHashCode() ?? 0) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (_credentialContext.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + ((_operation?.GetHashCode() ?? 0) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(BiAuthenticate obj, IEqualityComparer comp)
            {
                if (obj == null) return false;
                // string.Equals is ordinal and case-sensitive, and it treats two nulls as equal.
                // The && chain stops at the first mismatch.
                return string.Equals(_operation, obj._operation)
                    && _credentialContext.Equals(obj._credentialContext, comp)
                    && string.Equals(_redirectUrl, obj._redirectUrl)
                    && string.Equals(_redirectBundle, obj._redirectBundle)
                    && string.Equals(_message, obj._message)
                    && string.Equals(_passkeyBindingToken, obj._passkeyBindingToken)
                    && _policyOutcome.Equals(obj._policyOutcome, comp);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                return obj is BiAuthenticate other && Equals(other, comp);
            }

            public bool Equals(BiAuthenticate obj)
            {
                if (obj == null) return false;
                // The field checks are the same as in the comparer overload, but the nested values
                // use their parameterless Equals.
                return string.Equals(_operation, obj._operation)
                    && _credentialContext.Equals(obj._credentialContext)
                    && string.Equals(_redirectUrl, obj._redirectUrl)
                    && string.Equals(_redirectBundle, obj._redirectBundle)
                    && string.Equals(_message, obj._message)
                    && string.Equals(_passkeyBindingToken, obj._passkeyBindingToken)
                    && _policyOutcome.Equals(obj._policyOutcome);
            }

            public override bool Equals(object obj)
            {
                // The pattern match returns false for null or another type, where
                // CompareTo(object) would throw on a wrong type.
                return obj is BiAuthenticate other && Equals(other);
            }
        }
    }
}
