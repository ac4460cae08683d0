/*
 * Defines immutable host-message records built around one credential description. CoreCredentialV1
 * carries nineteen string fields, covering ids, tenant, realm, identity, key handle, state,
 * timestamps and branding URLs. SelectCredentialV1Request and AuthNCredentialsRequest each wrap an
 * array of those records, and CredentialBindV1 pairs one record with a redirect URL string. Every
 * value is set once through a constructor and read back through getter-only properties. Equality,
 * ordering and hashing are structural: the wrapper types build their results from the element or
 * member record's own CompareTo, Equals and GetHashCode, and they compare plain strings ordinally.
 */
namespace CoreClient;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

public static partial class HostMsg
{
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class CoreCredentialV1 : IEquatable<CoreCredentialV1>, IComparable<CoreCredentialV1>, IStructuralEquatable, IComparable, IStructuralComparable
    {
        /// <summary>
        /// First key for ordering and equality of CoreCredentialV1. It may be null, and
        /// string.CompareOrdinal ranks a null id below any non-null id.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _local_created;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _local_updated;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _api_base_url;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _tenant_id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _tenant_display_name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _realm_id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _realm_display_name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _identity_id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _identity_display_name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _identity_username;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _identity_email_address;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _key_handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _state;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _created;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _updated;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _logo_url_light;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _logo_url_dark;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _support_url;

        /// <summary>
        /// The CompilationMapping index gives this field's position to F# reflection and to the %+A
        /// printer in ToString. Indices 0 to 18 follow the constructor's parameter order, so
        /// reordering fields means renumbering these attributes too.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string id
        {
            [DebuggerNonUserCode]
            get
            {
                return _id;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public string local_created
        {
            [DebuggerNonUserCode]
            get
            {
                return _local_created;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public string local_updated
        {
            [DebuggerNonUserCode]
            get
            {
                return _local_updated;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public string api_base_url
        {
            [DebuggerNonUserCode]
            get
            {
                return _api_base_url;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 4)]
        public string tenant_id
        {
            [DebuggerNonUserCode]
            get
            {
                return _tenant_id;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 5)]
        public string tenant_display_name
        {
            [DebuggerNonUserCode]
            get
            {
                return _tenant_display_name;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 6)]
        public string realm_id
        {
            [DebuggerNonUserCode]
            get
            {
                return _realm_id;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 7)]
        public string realm_display_name
        {
            [DebuggerNonUserCode]
            get
            {
                return _realm_display_name;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 8)]
        public string identity_id
        {
            [DebuggerNonUserCode]
            get
            {
                return _identity_id;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 9)]
        public string identity_display_name
        {
            [DebuggerNonUserCode]
            get
            {
                return _identity_display_name;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 10)]
        public string identity_username
        {
            [DebuggerNonUserCode]
            get
            {
                return _identity_username;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 11)]
        public string identity_email_address
        {
            [DebuggerNonUserCode]
            get
            {
                return _identity_email_address;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 12)]
        public string key_handle
        {
            [DebuggerNonUserCode]
            get
            {
                return _key_handle;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 13)]
        public string state
        {
            [DebuggerNonUserCode]
            get
            {
                return _state;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 14)]
        public string created
        {
            [DebuggerNonUserCode]
            get
            {
                return _created;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 15)]
        public string updated
        {
            [DebuggerNonUserCode]
            get
            {
                return _updated;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 16)]
        public string logo_url_light
        {
            [DebuggerNonUserCode]
            get
            {
                return _logo_url_light;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 17)]
        public string logo_url_dark
        {
            [DebuggerNonUserCode]
            get
            {
                return _logo_url_dark;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 18)]
        public string support_url
        {
            [DebuggerNonUserCode]
            get
            {
                return _support_url;
            }
        }

        /// <summary>
        /// DynamicDependency tells the trimmer to keep every field and property of this type,
        /// because reflection-based code such as the %+A printer reads them. Each argument is
        /// stored exactly as passed. Nothing checks for null, and timestamps and URLs stay unparsed
        /// strings.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.CoreCredentialV1))]
        public CoreCredentialV1(string id, string local_created, string local_updated, string api_base_url, string tenant_id, string tenant_display_name, string realm_id, string realm_display_name, string identity_id, string identity_display_name, string identity_username, string identity_email_address, string key_handle, string state, string created, string updated, string logo_url_light, string logo_url_dark, string support_url)
        {
            this._id = id;
            this._local_created = local_created;
            this._local_updated = local_updated;
            this._api_base_url = api_base_url;
            this._tenant_id = tenant_id;
            this._tenant_display_name = tenant_display_name;
            this._realm_id = realm_id;
            this._realm_display_name = realm_display_name;
            this._identity_id = identity_id;
            this._identity_display_name = identity_display_name;
            this._identity_username = identity_username;
            this._identity_email_address = identity_email_address;
            this._key_handle = key_handle;
            this._state = state;
            this._created = created;
            this._updated = updated;
            this._logo_url_light = logo_url_light;
            this._logo_url_dark = logo_url_dark;
            this._support_url = support_url;
        }

        public override string ToString()
        {
            // %+A prints the record in F# structured form, listing each field with its name. Every
            // field name in that text therefore comes from the properties above.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CoreCredentialV1, string>>(new PrintfFormat<FSharpFunc<CoreCredentialV1, string>, Unit, string, string, CoreCredentialV1>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Orders by id first, using ordinal code-unit comparison rather than culture rules. For
        /// example, "a" against "B" compares 97 with 66 and is positive. A negative result returns
        /// at once. A zero or positive result is passed as num to CompareCredentialRemainder with a
        /// null comparer. Inside an instance call this is non-null, so the null branches only
        /// matter for obj: a null obj ranks below this and yields 1.
        /// </summary>
        public int CompareTo(CoreCredentialV1 obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num;
                    IComparer genericComparer = LanguagePrimitives.GenericComparer;
                    num = string.CompareOrdinal(_id, obj._id);
                    if (num < 0)
                    {
                        return num;
                    }
                    return CompareCredentialRemainder(this, obj, num, (IComparer)null);
                }
                return 1;
            }
            if (obj != null)
            {
                return -1;
            }
            return 0;
        }

        public int CompareTo(object obj)
        {
            // The cast turns a null argument into a null record, which returns 1. A non-null
            // argument of another type throws InvalidCastException.
            return CompareTo((CoreCredentialV1)obj);
        }

        /// <summary>
        /// Works like the typed CompareTo, except the caller's comparer goes on to
        /// CompareCredentialRemainderWith. The id itself is always compared ordinally, whatever
        /// comp is.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            CoreCredentialV1 obj2 = (CoreCredentialV1)obj;
            if (this != null)
            {
                if ((CoreCredentialV1)obj != null)
                {
                    int num = string.CompareOrdinal(_id, obj2._id);
                    if (num < 0)
                    {
                        return num;
                    }
                    return CompareCredentialRemainderWith(this, obj2, num, comp);
                }
                return 1;
            }
            if ((CoreCredentialV1)obj != null)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The hash comes from HashCredential, which is called with a null comparer, so the comp
        /// argument is not passed along.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                return HashCredential(this, (IEqualityComparer)null);
            }
            return 0;
        }

        public sealed override int GetHashCode()
        {
            // Routes through the IStructuralEquatable overload with F#'s GenericEqualityComparer,
            // so both hashing entry points share one code path.
            return ((IStructuralEquatable)this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// string.Equals is ordinal and case-sensitive, and treats two null ids as equal. A
        /// differing id rejects early, so "abc" against "ABC" gives false without calling
        /// EqualsCredentialRemainder. That helper is given null instead of comp.
        /// </summary>
        public bool Equals(CoreCredentialV1 obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    if (string.Equals(_id, obj._id))
                    {
                        return EqualsCredentialRemainder(this, obj, (IEqualityComparer)null);
                    }
                    return false;
                }
                return false;
            }
            return !(obj != null);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // The as-cast makes a null or wrongly typed argument return false instead of throwing,
            // unlike CompareTo(object).
            object obj2 = obj as CoreCredentialV1;
            if (obj2 != null)
            {
                CoreCredentialV1 obj3 = this;
                CoreCredentialV1 item = (CoreCredentialV1)obj2;
                return obj3.Equals(item, comp);
            }
            return false;
        }

        /// <summary>
        /// Unlike the comparer overload, this path does no separate id check first. Both records go
        /// straight to EqualsCredentialRemainderER, and a null obj returns false.
        /// </summary>
        public bool Equals(CoreCredentialV1 obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    return EqualsCredentialRemainderER(this, obj, (IEqualityComparer)null);
                }
                return false;
            }
            return !(obj != null);
        }

        public sealed override bool Equals(object obj)
        {
            // Returns false for a null argument or any other type, and otherwise defers to the
            // typed Equals.
            object obj2 = obj as CoreCredentialV1;
            if (obj2 != null)
            {
                CoreCredentialV1 rhs = (CoreCredentialV1)obj2;
                return Equals(rhs);
            }
            return false;
        }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class SelectCredentialV1Request : IEquatable<SelectCredentialV1Request>, IComparable<SelectCredentialV1Request>, IStructuralEquatable, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Holds the array reference the caller passed in. Later changes to that array's elements
        /// show through this record and change its comparison, equality and hash results.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal CoreCredentialV1[] _selectCredentialV1;

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public CoreCredentialV1[] SelectCredentialV1
        {
            [DebuggerNonUserCode]
            get
            {
                return _selectCredentialV1;
            }
        }

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.SelectCredentialV1Request))]
        public SelectCredentialV1Request(CoreCredentialV1[] selectCredentialV1)
        {
            this._selectCredentialV1 = selectCredentialV1;
        }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<SelectCredentialV1Request, string>>(new PrintfFormat<FSharpFunc<SelectCredentialV1Request, string>, Unit, string, string, SelectCredentialV1Request>("%+A")).Invoke(this);
        }

        /// <summary>
        /// The arrays are compared through F# generic comparison with GenericComparer, which
        /// compares structurally, element by element, using CoreCredentialV1's own comparison.
        /// </summary>
        public int CompareTo(SelectCredentialV1Request obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<CoreCredentialV1[]>(LanguagePrimitives.GenericComparer, _selectCredentialV1, obj._selectCredentialV1);
                }
                return 1;
            }
            if (obj != null)
            {
                return -1;
            }
            return 0;
        }

        public int CompareTo(object obj)
        {
            // Same logic as the typed overload, with the cast inlined. A null argument returns 1,
            // and an argument of another type throws InvalidCastException.
            SelectCredentialV1Request obj2 = (SelectCredentialV1Request)obj;
            if (this != null)
            {
                if ((SelectCredentialV1Request)obj != null)
                {
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<CoreCredentialV1[]>(LanguagePrimitives.GenericComparer, _selectCredentialV1, obj2._selectCredentialV1);
                }
                return 1;
            }
            if ((SelectCredentialV1Request)obj != null)
            {
                return -1;
            }
            return 0;
        }

        public int CompareTo(object obj, IComparer comp)
        {
            SelectCredentialV1Request obj2 = (SelectCredentialV1Request)obj;
            if (this != null)
            {
                if ((SelectCredentialV1Request)obj != null)
                {
                    // The caller's comparer replaces GenericComparer for the array comparison.
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<CoreCredentialV1[]>(comp, _selectCredentialV1, obj2._selectCredentialV1);
                }
                return 1;
            }
            if ((SelectCredentialV1Request)obj != null)
            {
                return -1;
            }
            return 0;
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                int num = 0;
                // Since num starts at 0, both shift terms are 0, so the result is -1640531527 plus
                // comp's hash of the array. An array hash of 5 therefore gives -1640531522. comp
                // is dereferenced, so a null comparer throws NullReferenceException.
                num = -1640531527 + (comp.GetHashCode(_selectCredentialV1) + ((num << 6) + (num >> 2)));
                return num;
            }
            return 0;
        }

        public sealed override int GetHashCode()
        {
            // Supplies F#'s GenericEqualityComparer, which hashes arrays by their contents rather
            // than by reference.
            return ((IStructuralEquatable)this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(SelectCredentialV1Request obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    // The comparer decides element equality. Arrays match when their contents
                    // match structurally, not when they are the same instance.
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<CoreCredentialV1[]>(comp, _selectCredentialV1, obj._selectCredentialV1);
                }
                return false;
            }
            return !(obj != null);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // A null or non-matching argument returns false. A match keeps the caller's comparer.
            object obj2 = obj as SelectCredentialV1Request;
            if (obj2 != null)
            {
                SelectCredentialV1Request rhs = (SelectCredentialV1Request)obj2;
                return Equals(rhs, comp);
            }
            return false;
        }

        public bool Equals(SelectCredentialV1Request obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    // ER equality compares the arrays by length and then element by element
                    // through each element's typed Equals, not by reference.
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<CoreCredentialV1[]>(_selectCredentialV1, obj._selectCredentialV1);
                }
                return false;
            }
            return !(obj != null);
        }

        public sealed override bool Equals(object obj)
        {
            object obj2 = obj as SelectCredentialV1Request;
            if (obj2 != null)
            {
                SelectCredentialV1Request rhs = (SelectCredentialV1Request)obj2;
                return Equals(rhs);
            }
            return false;
        }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class CredentialBindV1 : IEquatable<CredentialBindV1>, IComparable<CredentialBindV1>, IStructuralEquatable, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Must be non-null for CompareTo, Equals and GetHashCode, which call methods on it
        /// directly. A null credential makes them throw NullReferenceException.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal CoreCredentialV1 _credential;

        /// <summary>
        /// Tie-breaker after the credential in ordering and equality. It is hashed before the
        /// credential.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string _post_binding_redirect_url;

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public CoreCredentialV1 credential
        {
            [DebuggerNonUserCode]
            get
            {
                return _credential;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public string post_binding_redirect_url
        {
            [DebuggerNonUserCode]
            get
            {
                return _post_binding_redirect_url;
            }
        }

        /// <summary>
        /// Stores both values without checks. A null credential is accepted here but makes later
        /// comparison or hashing throw.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.CredentialBindV1))]
        public CredentialBindV1(CoreCredentialV1 credential, string post_binding_redirect_url)
        {
            this._credential = credential;
            this._post_binding_redirect_url = post_binding_redirect_url;
        }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CredentialBindV1, string>>(new PrintfFormat<FSharpFunc<CredentialBindV1, string>, Unit, string, string, CredentialBindV1>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Orders by credential first, through CoreCredentialV1.CompareTo(object, IComparer) with
        /// GenericComparer, and any non-zero result returns. Only equal credentials reach the
        /// ordinal URL comparison, where "a/x" against "a/y" is negative and a null URL ranks below
        /// a non-null one.
        /// </summary>
        public int CompareTo(CredentialBindV1 obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int num;
                    IComparer genericComparer = LanguagePrimitives.GenericComparer;
                    CoreCredentialV1 coreCredentialV = _credential;
                    CoreCredentialV1 o = obj._credential;
                    num = coreCredentialV.CompareTo(o, genericComparer);
                    if (num < 0)
                    {
                        return num;
                    }
                    if (num > 0)
                    {
                        return num;
                    }
                    genericComparer = LanguagePrimitives.GenericComparer;
                    return string.CompareOrdinal(_post_binding_redirect_url, obj._post_binding_redirect_url);
                }
                return 1;
            }
            if (obj != null)
            {
                return -1;
            }
            return 0;
        }

        public int CompareTo(object obj)
        {
            return CompareTo((CredentialBindV1)obj);
        }

        /// <summary>
        /// The caller's comparer is forwarded to the credential comparison. The URL tie-breaker
        /// stays ordinal either way.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            CredentialBindV1 obj2 = (CredentialBindV1)obj;
            if (this != null)
            {
                if ((CredentialBindV1)obj != null)
                {
                    int num;
                    CoreCredentialV1 coreCredentialV = _credential;
                    CoreCredentialV1 objectValue = obj2._credential;
                    num = coreCredentialV.CompareTo(objectValue, comp);
                    if (num < 0)
                    {
                        return num;
                    }
                    if (num > 0)
                    {
                        return num;
                    }
                    return string.CompareOrdinal(_post_binding_redirect_url, obj2._post_binding_redirect_url);
                }
                return 1;
            }
            if ((CredentialBindV1)obj != null)
            {
                return -1;
            }
            return 0;
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                int num = 0;
                string text = _post_binding_redirect_url;
                // The URL is mixed in first with string.GetHashCode, ignoring comp, and a null URL
                // counts as 0. From num 0, a null URL leaves num at -1640531527.
                num = -1640531527 + ((((object)text != null) ? ((object)text).GetHashCode() : 0) + ((num << 6) + (num >> 2)));
                // The credential's comp-aware hash is added to the previous num shifted left by 6
                // and right by 2. Because of this, swapping the two steps changes every hash
                // value.
                num = -1640531527 + (_credential.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                return num;
            }
            return 0;
        }

        public sealed override int GetHashCode()
        {
            // Feeds GenericEqualityComparer into the structural overload, which the credential
            // hash then receives.
            return ((IStructuralEquatable)this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Checks the credential first through its comp-aware Equals, then the URL with ordinal,
        /// case-sensitive string.Equals. Two null URLs count as equal.
        /// </summary>
        public bool Equals(CredentialBindV1 obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    CoreCredentialV1 coreCredentialV = _credential;
                    CoreCredentialV1 obj2 = obj._credential;
                    if (coreCredentialV.Equals(obj2, comp))
                    {
                        return string.Equals(_post_binding_redirect_url, obj._post_binding_redirect_url);
                    }
                    return false;
                }
                return false;
            }
            return !(obj != null);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // A null or wrongly typed argument returns false. Otherwise the caller's comparer is
            // kept.
            object obj2 = obj as CredentialBindV1;
            if (obj2 != null)
            {
                CredentialBindV1 obj3 = this;
                CredentialBindV1 item = (CredentialBindV1)obj2;
                return obj3.Equals(item, comp);
            }
            return false;
        }

        /// <summary>
        /// Uses CoreCredentialV1.Equals(CoreCredentialV1) for the credential, then compares URLs
        /// ordinally. A null obj returns false.
        /// </summary>
        public bool Equals(CredentialBindV1 obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    if (_credential.Equals(obj._credential))
                    {
                        return string.Equals(_post_binding_redirect_url, obj._post_binding_redirect_url);
                    }
                    return false;
                }
                return false;
            }
            return !(obj != null);
        }

        public sealed override bool Equals(object obj)
        {
            // A non-CredentialBindV1 argument returns false. Otherwise this defers to the typed
            // Equals.
            object obj2 = obj as CredentialBindV1;
            if (obj2 != null)
            {
                CredentialBindV1 rhs = (CredentialBindV1)obj2;
                return Equals(rhs);
            }
            return false;
        }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class AuthNCredentialsRequest : IEquatable<AuthNCredentialsRequest>, IComparable<AuthNCredentialsRequest>, IStructuralEquatable, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Holds the caller's array reference as given. Null and empty arrays are both accepted.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal CoreCredentialV1[] _credentials;

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public CoreCredentialV1[] credentials
        {
            [DebuggerNonUserCode]
            get
            {
                return _credentials;
            }
        }

        /// <summary>
        /// DynamicDependency keeps this type's fields and properties for reflection, such as the
        /// %+A printer in ToString. The array is stored without copying or validation.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.AuthNCredentialsRequest))]
        public AuthNCredentialsRequest(CoreCredentialV1[] credentials)
        {
            this._credentials = credentials;
        }

        public override string ToString()
        {
            // %+A prints the wrapped array, with each CoreCredentialV1 shown as a record that
            // lists its field names.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<AuthNCredentialsRequest, string>>(new PrintfFormat<FSharpFunc<AuthNCredentialsRequest, string>, Unit, string, string, AuthNCredentialsRequest>("%+A")).Invoke(this);
        }
    }
}
