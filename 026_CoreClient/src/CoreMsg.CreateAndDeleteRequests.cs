/*
 * Defines immutable request messages: a credential-creation payload built from fourteen
 * constructor values, a request that wraps that payload, two requests that each carry one string,
 * and a request that carries a CredentialType. The types declare ordering, equality and hashing
 * interfaces. Wrapper types hand those calls to the value they hold, and string fields are
 * compared ordinally. Comparison returns at the first field that differs. CreateCredentialV2
 * checks only its leading fields itself and passes the rest of the work to CoreMsg helper methods.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace CoreClient
{
    public static partial class CoreMsg
    {
        public sealed partial class CreateCredentialV2 : IEquatable<CoreMsg.CreateCredentialV2>, IStructuralEquatable, IComparable<CoreMsg.CreateCredentialV2>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Stores each argument unchanged in the fields xm through xz, in parameter order, so
            /// credential_type lands in xm and v1_api_url in xz. Nothing is validated, so null
            /// strings are kept and later treated as their own value by the comparison, equality
            /// and hash code.
            /// </summary>
            public CreateCredentialV2(
                CoreMsg.CredentialType credential_type,
                string handle,
                string name,
                string image_url,
                string upn,
                string user_display_name,
                string user_id,
                string device_id,
                string enroll_uri,
                string login_uri,
                string desktop_login_url,
                string device_gateway_url,
                string migrate_addr,
                string v1_api_url)
            {
                xm = credential_type;
                xn = handle;
                xo = name;
                xp = image_url;
                xq = upn;
                xr = user_display_name;
                xs = user_id;
                xt = device_id;
                xu = enroll_uri;
                xv = login_uri;
                xw = desktop_login_url;
                xx = device_gateway_url;
                xy = migrate_addr;
                xz = v1_api_url;
            }

            /// <summary>
            /// Uses F# printf structured formatting ("%+A"), which prints the record with its field
            /// names. A new format object is built on every call, so this is suited to logging and
            /// debugging rather than hot paths.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CoreMsg.CreateCredentialV2, string>>(
                    new PrintfFormat<FSharpFunc<CoreMsg.CreateCredentialV2, string>, Unit, string, string, CoreMsg.CreateCredentialV2>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders instances field by field and returns at the first nonzero result. xm is
            /// compared through the generic comparer, then xn, xo and xp ordinally. Example: if xn
            /// is "a" here and "b" in obj, CompareOrdinal is negative, that value is returned, and
            /// no later field is read. A null obj gives 1, so any instance sorts after null.
            /// </summary>
            public int CompareTo(CoreMsg.CreateCredentialV2 obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                int result = xm.CompareTo((object)obj.xm, LanguagePrimitives.GenericComparer);
                if (result != 0)
                {
                    return result;
                }
                result = string.CompareOrdinal(xn, obj.xn);
                if (result != 0)
                {
                    return result;
                }
                result = string.CompareOrdinal(xo, obj.xo);
                if (result != 0)
                {
                    return result;
                }
                result = string.CompareOrdinal(xp, obj.xp);
                if (result != 0)
                {
                    return result;
                }
                // Only a negative xq result returns here. A zero or positive result is passed as
                // the third argument to CompareCredentialTail together with null, and that helper
                // produces the final value.
                result = string.CompareOrdinal(xq, obj.xq);
                if (result < 0)
                {
                    return result;
                }
                return CoreMsg.CompareCredentialTail(this, obj, result, null);
            }

            /// <summary>
            /// The cast throws InvalidCastException when obj is some other type. A null obj passes
            /// the cast and reaches the null check in the typed overload, which returns 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((CoreMsg.CreateCredentialV2)obj);
            }

            /// <summary>
            /// Follows the same field order as the typed CompareTo. The difference is that xm is
            /// compared with the supplied comp instead of the generic comparer, and the last step
            /// goes to CompareCredentialTailWith. As in the other object overload, a wrong type
            /// throws at the cast.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                CoreMsg.CreateCredentialV2 other = (CoreMsg.CreateCredentialV2)obj;
                if (other == null)
                {
                    return 1;
                }
                int result = xm.CompareTo((object)other.xm, comp);
                if (result != 0)
                {
                    return result;
                }
                result = string.CompareOrdinal(xn, other.xn);
                if (result != 0)
                {
                    return result;
                }
                result = string.CompareOrdinal(xo, other.xo);
                if (result != 0)
                {
                    return result;
                }
                result = string.CompareOrdinal(xp, other.xp);
                if (result != 0)
                {
                    return result;
                }
                result = string.CompareOrdinal(xq, other.xq);
                if (result < 0)
                {
                    return result;
                }
                return CoreMsg.CompareCredentialTailWith(this, other, result, null);
            }

            /// <summary>
            /// Folds the string fields into one hash, running from xz back to xn, and mixes xm in
            /// last. Each step computes constant + fieldHash + (hash &lt;&lt; 6) + (hash &gt;&gt;
            /// 2). On the first pass hash is 0, so the result is just the constant plus the hash of
            /// xz. Arithmetic wraps on overflow in the default unchecked context. Changing the
            /// order of the fields changes every hash value.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                // A null field adds 0 instead of throwing. Strings use their own GetHashCode, so
                // comp only affects how xm is hashed. The array is allocated on each call.
                foreach (string field in new[] { xz, xy, xx, xw, xv, xu, xt, xs, xr, xq, xp, xo, xn })
                {
                    hash = -1640531527 + ((field == null ? 0 : field.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                }
                hash = -1640531527 + (xm.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            /// <summary>
            /// Goes through the structural overload with F#'s generic equality comparer, so this
            /// value matches what F# collections compute.
            /// </summary>
            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// A null obj gives false. Otherwise xm is compared through comp, then xn, xo, xp and
            /// xq with string.Equals, which is ordinal and treats two nulls as equal. The remaining
            /// fields are left to EqualsCredentialTailWith. The &amp;&amp; chain stops at the first
            /// mismatch.
            /// </summary>
            public bool Equals(CoreMsg.CreateCredentialV2 obj, IEqualityComparer comp)
            {
                if (obj == null)
                {
                    return false;
                }
                return xm.Equals(obj.xm, comp)
                    && string.Equals(xn, obj.xn)
                    && string.Equals(xo, obj.xo)
                    && string.Equals(xp, obj.xp)
                    && string.Equals(xq, obj.xq)
                    && CoreMsg.EqualsCredentialTailWith(this, obj, null);
            }

            /// <summary>
            /// An as-cast is used, so another type or null gives false instead of throwing, unlike
            /// CompareTo(object).
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                CoreMsg.CreateCredentialV2 other = obj as CoreMsg.CreateCredentialV2;
                if (other != null)
                {
                    return Equals(other, comp);
                }
                return false;
            }

            /// <summary>
            /// Compares xm with its own Equals, then xn, xo and xp with string.Equals, and passes
            /// the remaining work to EqualsCredentialTail with null. Later checks run only if every
            /// earlier one matched.
            /// </summary>
            public bool Equals(CoreMsg.CreateCredentialV2 obj)
            {
                if (obj == null)
                {
                    return false;
                }
                return xm.Equals(obj.xm)
                    && string.Equals(xn, obj.xn)
                    && string.Equals(xo, obj.xo)
                    && string.Equals(xp, obj.xp)
                    && CoreMsg.EqualsCredentialTail(this, obj, null);
            }

            /// <summary>
            /// Any object that is not a CreateCredentialV2, including null, gives false. Otherwise
            /// it defers to the typed Equals.
            /// </summary>
            public override bool Equals(object obj)
            {
                CoreMsg.CreateCredentialV2 other = obj as CoreMsg.CreateCredentialV2;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        /// <summary>
        /// Record with a single field that carries a CreateCredentialV2 payload. Ordering, equality
        /// and hashing all delegate to that payload, so two requests match exactly when their
        /// payloads match.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class CreateCredentialV2Request : IEquatable<CoreMsg.CreateCredentialV2Request>, IStructuralEquatable, IComparable<CoreMsg.CreateCredentialV2Request>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Assigned only in the constructor, so the wrapped payload reference never changes
            /// after construction.
            /// </summary>
            internal readonly CoreMsg.CreateCredentialV2 _createCredentialV2;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public CoreMsg.CreateCredentialV2 CreateCredentialV2
            {
                get { return _createCredentialV2; }
            }

            public CreateCredentialV2Request(CoreMsg.CreateCredentialV2 createCredentialV2)
            {
                _createCredentialV2 = createCredentialV2;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CoreMsg.CreateCredentialV2Request, string>>(
                    new PrintfFormat<FSharpFunc<CoreMsg.CreateCredentialV2Request, string>, Unit, string, string, CoreMsg.CreateCredentialV2Request>("%+A")).Invoke(this);
            }

            /// <summary>
            /// A null obj gives 1. Otherwise it calls the payload's structural CompareTo with the
            /// generic comparer, which means requests sort exactly as their payloads do.
            /// </summary>
            public int CompareTo(CoreMsg.CreateCredentialV2Request obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                return _createCredentialV2.CompareTo((object)obj._createCredentialV2, LanguagePrimitives.GenericComparer);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((CoreMsg.CreateCredentialV2Request)obj);
            }

            /// <summary>
            /// The same delegation as the typed overload, except the caller's comp is passed
            /// through to the payload. A value of another type throws at the cast.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                CoreMsg.CreateCredentialV2Request other = (CoreMsg.CreateCredentialV2Request)obj;
                if (other == null)
                {
                    return 1;
                }
                return _createCredentialV2.CompareTo((object)other._createCredentialV2, comp);
            }

            /// <summary>
            /// Adds the fixed constant to the payload's hash. For example, a payload hash h gives h
            /// plus the constant, with wraparound on overflow. This is the same scheme the payload
            /// itself uses for each field.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                return -1640531527 + _createCredentialV2.GetHashCode(comp);
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// A null obj gives false. Otherwise the result is whatever the payload's comp-based
            /// Equals returns.
            /// </summary>
            public bool Equals(CoreMsg.CreateCredentialV2Request obj, IEqualityComparer comp)
            {
                if (obj == null)
                {
                    return false;
                }
                return _createCredentialV2.Equals(obj._createCredentialV2, comp);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                CoreMsg.CreateCredentialV2Request other = obj as CoreMsg.CreateCredentialV2Request;
                if (other != null)
                {
                    return Equals(other, comp);
                }
                return false;
            }

            /// <summary>
            /// Uses the payload's typed Equals rather than the comp-based one, so it follows the
            /// checks of that overload.
            /// </summary>
            public bool Equals(CoreMsg.CreateCredentialV2Request obj)
            {
                if (obj == null)
                {
                    return false;
                }
                return _createCredentialV2.Equals(obj._createCredentialV2);
            }

            public override bool Equals(object obj)
            {
                CoreMsg.CreateCredentialV2Request other = obj as CoreMsg.CreateCredentialV2Request;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        /// <summary>
        /// Record holding one string. Ordering and equality are ordinal comparisons of that string.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class DeleteProfileRequest : IEquatable<CoreMsg.DeleteProfileRequest>, IStructuralEquatable, IComparable<CoreMsg.DeleteProfileRequest>, IComparable, IStructuralComparable
        {
            internal readonly string _deleteProfileV2;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string DeleteProfileV2
            {
                get { return _deleteProfileV2; }
            }

            public DeleteProfileRequest(string deleteProfileV2)
            {
                _deleteProfileV2 = deleteProfileV2;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CoreMsg.DeleteProfileRequest, string>>(
                    new PrintfFormat<FSharpFunc<CoreMsg.DeleteProfileRequest, string>, Unit, string, string, CoreMsg.DeleteProfileRequest>("%+A")).Invoke(this);
            }

            /// <summary>
            /// A null obj gives 1. Otherwise the strings are compared ordinally. A null string
            /// sorts before any non-null one, and two nulls compare as 0.
            /// </summary>
            public int CompareTo(CoreMsg.DeleteProfileRequest obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                return string.CompareOrdinal(_deleteProfileV2, obj._deleteProfileV2);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((CoreMsg.DeleteProfileRequest)obj);
            }

            /// <summary>
            /// comp is not used. The result is the same ordinal comparison as the typed overload,
            /// and a wrong type throws at the cast.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                CoreMsg.DeleteProfileRequest other = (CoreMsg.DeleteProfileRequest)obj;
                if (other == null)
                {
                    return 1;
                }
                return string.CompareOrdinal(_deleteProfileV2, other._deleteProfileV2);
            }

            /// <summary>
            /// A null string contributes 0, so its hash is just the constant. Otherwise the hash is
            /// the constant plus the string's own hash.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                return -1640531527 + (_deleteProfileV2 == null ? 0 : _deleteProfileV2.GetHashCode());
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// comp is ignored. Equality is ordinal string equality, where two null strings count
            /// as equal.
            /// </summary>
            public bool Equals(CoreMsg.DeleteProfileRequest obj, IEqualityComparer comp)
            {
                if (obj == null)
                {
                    return false;
                }
                return string.Equals(_deleteProfileV2, obj._deleteProfileV2);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                CoreMsg.DeleteProfileRequest other = obj as CoreMsg.DeleteProfileRequest;
                if (other != null)
                {
                    return Equals(other, comp);
                }
                return false;
            }

            public bool Equals(CoreMsg.DeleteProfileRequest obj)
            {
                if (obj == null)
                {
                    return false;
                }
                return string.Equals(_deleteProfileV2, obj._deleteProfileV2);
            }

            public override bool Equals(object obj)
            {
                CoreMsg.DeleteProfileRequest other = obj as CoreMsg.DeleteProfileRequest;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        /// <summary>
        /// Same shape as DeleteProfileRequest: one string field, with ordinal ordering and ordinal
        /// equality.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class DeleteCredentialRequest : IEquatable<CoreMsg.DeleteCredentialRequest>, IStructuralEquatable, IComparable<CoreMsg.DeleteCredentialRequest>, IComparable, IStructuralComparable
        {
            internal readonly string _deleteCredential;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string DeleteCredential
            {
                get { return _deleteCredential; }
            }

            public DeleteCredentialRequest(string deleteCredential)
            {
                _deleteCredential = deleteCredential;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CoreMsg.DeleteCredentialRequest, string>>(
                    new PrintfFormat<FSharpFunc<CoreMsg.DeleteCredentialRequest, string>, Unit, string, string, CoreMsg.DeleteCredentialRequest>("%+A")).Invoke(this);
            }

            /// <summary>
            /// A null obj gives 1. Otherwise the two strings are compared ordinally, with a null
            /// string sorting first.
            /// </summary>
            public int CompareTo(CoreMsg.DeleteCredentialRequest obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                return string.CompareOrdinal(_deleteCredential, obj._deleteCredential);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((CoreMsg.DeleteCredentialRequest)obj);
            }

            /// <summary>
            /// comp plays no part here. A value of another type throws at the cast.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                CoreMsg.DeleteCredentialRequest other = (CoreMsg.DeleteCredentialRequest)obj;
                if (other == null)
                {
                    return 1;
                }
                return string.CompareOrdinal(_deleteCredential, other._deleteCredential);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                // Adds the constant to the string's hash, or to 0 when the string is null.
                return -1640531527 + (_deleteCredential == null ? 0 : _deleteCredential.GetHashCode());
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// comp is unused. The check is ordinal string equality.
            /// </summary>
            public bool Equals(CoreMsg.DeleteCredentialRequest obj, IEqualityComparer comp)
            {
                if (obj == null)
                {
                    return false;
                }
                return string.Equals(_deleteCredential, obj._deleteCredential);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                CoreMsg.DeleteCredentialRequest other = obj as CoreMsg.DeleteCredentialRequest;
                if (other != null)
                {
                    return Equals(other, comp);
                }
                return false;
            }

            public bool Equals(CoreMsg.DeleteCredentialRequest obj)
            {
                if (obj == null)
                {
                    return false;
                }
                return string.Equals(_deleteCredential, obj._deleteCredential);
            }

            public override bool Equals(object obj)
            {
                CoreMsg.DeleteCredentialRequest other = obj as CoreMsg.DeleteCredentialRequest;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class DeleteAllProfilesRequest : IEquatable<CoreMsg.DeleteAllProfilesRequest>, IStructuralEquatable, IComparable<CoreMsg.DeleteAllProfilesRequest>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Holds the CredentialType given to the constructor. It is readonly and never
            /// reassigned.
            /// </summary>
            internal readonly CoreMsg.CredentialType _deleteAllProfiles;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public CoreMsg.CredentialType DeleteAllProfiles
            {
                get { return _deleteAllProfiles; }
            }

            public DeleteAllProfilesRequest(CoreMsg.CredentialType deleteAllProfiles)
            {
                _deleteAllProfiles = deleteAllProfiles;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CoreMsg.DeleteAllProfilesRequest, string>>(
                    new PrintfFormat<FSharpFunc<CoreMsg.DeleteAllProfilesRequest, string>, Unit, string, string, CoreMsg.DeleteAllProfilesRequest>("%+A")).Invoke(this);
            }

            /// <summary>
            /// A null obj gives 1. Otherwise the CredentialType values are compared through the
            /// generic comparer.
            /// </summary>
            public int CompareTo(CoreMsg.DeleteAllProfilesRequest obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                return _deleteAllProfiles.CompareTo((object)obj._deleteAllProfiles, LanguagePrimitives.GenericComparer);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((CoreMsg.DeleteAllProfilesRequest)obj);
            }

            /// <summary>
            /// Passes the caller's comp to the CredentialType comparison. A value of another type
            /// throws at the cast.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                CoreMsg.DeleteAllProfilesRequest other = (CoreMsg.DeleteAllProfilesRequest)obj;
                if (other == null)
                {
                    return 1;
                }
                return _deleteAllProfiles.CompareTo((object)other._deleteAllProfiles, comp);
            }

            /// <summary>
            /// Adds the constant to the CredentialType's structural hash computed with comp. The
            /// same scheme is used by the other single-field requests.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                return -1640531527 + _deleteAllProfiles.GetHashCode(comp);
            }
        }
    }
}
