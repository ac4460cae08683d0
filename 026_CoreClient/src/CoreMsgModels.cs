/*
 * Defines immutable message models for a client: a two-case credential kind and a profile-creation
 * payload with its request wrapper, plus a credential-creation record whose members are split
 * across partial declarations. Each type brings its own structural equality, hashing and ordering,
 * built on F# core helpers, so instances can serve as dictionary keys, be sorted, and be compared
 * by content. CreateProfileRequest passes its equality, hashing and comparison on to the
 * CreateProfile it holds, so its results follow those of CreateProfile. Text forms come from F#
 * structured printing, and CredentialType sends JSON serialization through a custom union
 * converter.
 */
using Microsoft.FSharp.Core;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CoreClient
{
    public static partial class CoreMsg
    {
        /// <summary>
        /// Closed set of two credential kinds, each a shared instance told apart only by its
        /// integer tag. The internal constructor means code outside the assembly only gets
        /// Credential or PIVKey, so tag checks and reference checks agree for those. Newtonsoft
        /// routes this type through the named UnionTypeConverter, not its default object handling.
        /// </summary>
        [JsonConverter(typeof(EltaRio.CustomJsonConverter.UnionTypeConverter))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        public sealed class CredentialType : IEquatable<CredentialType>, IStructuralEquatable, IComparable<CredentialType>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Case discriminator: 0 for Credential, 1 for PIVKey. Equality, hashing and ordering
            /// all read only this value.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            /// <summary>
            /// Single shared instance for tag 0, returned on every read of Credential, so callers
            /// never allocate per use.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly CoreMsg.CredentialType _unique_Credential = new CredentialType(0);

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static CoreMsg.CredentialType Credential
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                [DebuggerNonUserCode]
                get
                {
                    return _unique_Credential;
                }
            }

            /// <summary>
            /// Tests the tag, not the reference, so any instance carrying tag 0 counts, even one
            /// built inside the assembly.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsCredential
            {
                [DebuggerNonUserCode]
                get
                {
                    return Tag == 0;
                }
            }

            /// <summary>
            /// Single shared instance for tag 1, returned on every read of PIVKey.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly CoreMsg.CredentialType _unique_PIVKey = new CredentialType(1);

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static CoreMsg.CredentialType PIVKey
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
                [DebuggerNonUserCode]
                get
                {
                    return _unique_PIVKey;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsPIVKey
            {
                [DebuggerNonUserCode]
                get
                {
                    return Tag == 1;
                }
            }

            /// <summary>
            /// Raw discriminator exposed for callers that switch on an integer; values match the
            /// case order, 0 then 1.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public int Tag
            {
                [DebuggerNonUserCode]
                get
                {
                    return _tag;
                }
            }

            /// <summary>
            /// The DynamicDependency attribute keeps this type's fields, properties and nested
            /// types when the assembly is trimmed, so reflection-based serializers can still reach
            /// them.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsg.CredentialType))]
            [DebuggerNonUserCode]
            internal CredentialType(int _tag)
            {
                this._tag = _tag;
            }

            /// <summary>
            /// Feeds the DebuggerDisplay attribute; the F# format renders the case name so the
            /// debugger shows it instead of the type name.
            /// </summary>
            [SpecialName]
            [DebuggerNonUserCode]
            internal Object __DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CredentialType, string>>(new PrintfFormat<FSharpFunc<CredentialType, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
            }

            /// <summary>
            /// Uses F# structured printing, so the result is the case name, such as PIVKey, rather
            /// than the CLR type name.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CredentialType, string>>(new PrintfFormat<FSharpFunc<CredentialType, string>, Unit, string, string, CoreMsg.CredentialType>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders by tag, so Credential sorts before PIVKey; a null argument sorts before any
            /// instance and yields 1.
            /// </summary>
            public int CompareTo(CoreMsg.CredentialType obj)
            {
                if (this == null)
                {
                    if (obj == null)
                    {
                        return 0;
                    }
                    return -1;
                }
                if (obj == null)
                {
                    return 1;
                }
                var x = this._tag;
                var y = obj._tag;
                if (x == y)
                {
                    return 0;
                }
                // With only tags 0 and 1 the difference stays in -1..1; for example Credential
                // against PIVKey gives 0 - 1 = -1.
                return x - y;
            }

            /// <summary>
            /// The cast throws InvalidCastException for a non-CredentialType argument, while a null
            /// argument casts to null and gets 1 from the typed overload.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((CoreMsg.CredentialType)obj);
            }

            /// <summary>
            /// Same tag ordering as the typed overload; the comparer argument is not consulted
            /// because a tag has no inner values to compare.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                CoreMsg.CredentialType tobj = (CoreMsg.CredentialType)obj;
                if (this == null)
                {
                    if (tobj == null)
                    {
                        return 0;
                    }
                    return -1;
                }
                if (tobj == null)
                {
                    return 1;
                }
                var x = this._tag;
                var y = tobj._tag;
                if (x == y)
                {
                    return 0;
                }
                return x - y;
            }

            /// <summary>
            /// The hash is the tag itself: 0 for Credential, 1 for PIVKey, which stays consistent
            /// with tag-based Equals.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                return this == null ? 0 : this._tag;
            }

            /// <summary>
            /// Routes through the comparer overload with F#'s generic equality comparer, so both
            /// hash paths give the same number.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Two instances are equal when their tags match, whatever their references; a null
            /// argument is unequal to any instance.
            /// </summary>
            public bool Equals(CoreMsg.CredentialType obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        return this._tag == obj._tag;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// A non-CredentialType or null argument yields false rather than throwing, unlike
            /// CompareTo(object).
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                CoreMsg.CredentialType tobj = obj as CoreMsg.CredentialType;
                if (tobj != null)
                {
                    return this.Equals(tobj, comp);
                }
                return false;
            }

            /// <summary>
            /// Same tag test as the comparer overload, for callers using IEquatable without a
            /// comparer.
            /// </summary>
            public bool Equals(CoreMsg.CredentialType obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        return this._tag == obj._tag;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Uses an as-cast, so arguments of any other type return false; this override must
            /// agree with GetHashCode for hashed collections to work.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                CoreMsg.CredentialType tobj = obj as CoreMsg.CredentialType;
                if (tobj != null)
                {
                    return this.Equals(tobj);
                }
                return false;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class CreateCredentialV2 : IEquatable<CreateCredentialV2>, IStructuralEquatable, IComparable<CreateCredentialV2>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Backing fields for the credential-creation record; only read access is visible here,
            /// so values are fixed once an instance exists.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal CoreMsg.CredentialType _credentialType;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string _handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string _name;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string _imageUrl;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string _upn;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string _userDisplayName;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string _userId;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string _deviceId;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string _enrollUri;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string _loginUri;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string _desktopLoginUrl;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string _deviceGatewayUrl;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string _migrateAddr;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string _v1ApiUrl;

            /// <summary>
            /// The CompilationMapping index fixes this as field 0 of the record; the indexes 0 to
            /// 13 give the declared field order that F# reflection and printing use.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public CoreMsg.CredentialType credential_type
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._credentialType;
                }
            }

            /// <summary>
            /// Snake-case property names mean Newtonsoft's default contract writes these exact
            /// names as JSON keys, unless other settings or converters change that.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public string handle
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._handle;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public string name
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._name;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public string image_url
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._imageUrl;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public string upn
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._upn;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 5)]
            public string user_display_name
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._userDisplayName;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 6)]
            public string user_id
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._userId;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 7)]
            public string device_id
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._deviceId;
                }
            }

            /// <summary>
            /// The enroll, login, desktop login and gateway addresses are plain strings; nothing
            /// here parses or checks them as URIs.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 8)]
            public string enroll_uri
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._enrollUri;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 9)]
            public string login_uri
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._loginUri;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 10)]
            public string desktop_login_url
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._desktopLoginUrl;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 11)]
            public string device_gateway_url
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._deviceGatewayUrl;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 12)]
            public string migrate_addr
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._migrateAddr;
                }
            }

            /// <summary>
            /// Field 13, the last in the record's declared order.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 13)]
            public string v1_api_url
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._v1ApiUrl;
                }
            }
        }

        /// <summary>
        /// Profile-creation payload with three string fields, equal and ordered by content.
        /// Comparison runs image_url, name, handle in that order, while hashing mixes them in
        /// reverse, which is fine because hashes only need to agree with equality.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class CreateProfile : IEquatable<CreateProfile>, IStructuralEquatable, IComparable<CreateProfile>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Backing fields are set once by the constructor and only read afterwards.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string _imageUrl;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string _name;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string _handle;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string image_url
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._imageUrl;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public string name
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._name;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public string handle
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._handle;
                }
            }

            /// <summary>
            /// Stores the arguments as given; null or empty strings are accepted and later treated
            /// as ordinary values by equality and comparison.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsg.CreateProfile))]
            public CreateProfile(string image_url, string name, string handle)
            {
                this._imageUrl = image_url;
                this._name = name;
                this._handle = handle;
            }

            /// <summary>
            /// F# structured printing shows each field by name, giving readable log output of the
            /// whole record.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CreateProfile, string>>(new PrintfFormat<FSharpFunc<CreateProfile, string>, Unit, string, string, CoreMsg.CreateProfile>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Lexicographic by field: the first non-zero ordinal comparison decides, and later
            /// fields are only checked on a tie. An instance sorts after null and two nulls are
            /// equal.
            /// </summary>
            public int CompareTo(CoreMsg.CreateProfile obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int num;
                        // Ordinal comparison uses raw character codes, so case and culture matter,
                        // for example B sorts before a, and a null string sorts before any
                        // non-null one.
                        num = string.CompareOrdinal(this._imageUrl, obj._imageUrl);
                        if (num < 0)
                        {
                            return num;
                        }
                        if (num > 0)
                        {
                            return num;
                        }
                        num = string.CompareOrdinal(this._name, obj._name);
                        if (num < 0)
                        {
                            return num;
                        }
                        if (num > 0)
                        {
                            return num;
                        }
                        // Last tie-breaker; its result is returned as is, so equal profiles yield
                        // 0.
                        return string.CompareOrdinal(this._handle, obj._handle);
                    }
                    // Non-null against null sorts after, matching the convention used by every
                    // type here.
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
                return this.CompareTo((CoreMsg.CreateProfile)obj);
            }

            /// <summary>
            /// Same ordinal field order as the typed overload; the passed comparer is not
            /// consulted, so custom string ordering cannot be injected this way.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                CoreMsg.CreateProfile tobj = (CoreMsg.CreateProfile)obj;
                if (this != null)
                {
                    if (tobj != null)
                    {
                        int num;
                        num = string.CompareOrdinal(this._imageUrl, tobj._imageUrl);
                        if (num < 0)
                        {
                            return num;
                        }
                        if (num > 0)
                        {
                            return num;
                        }
                        num = string.CompareOrdinal(this._name, tobj._name);
                        if (num < 0)
                        {
                            return num;
                        }
                        if (num > 0)
                        {
                            return num;
                        }
                        return string.CompareOrdinal(this._handle, tobj._handle);
                    }
                    return 1;
                }
                if (tobj != null)
                {
                    return -1;
                }
                return 0;
            }

            /// <summary>
            /// Folds the three field hashes into one number, counting a null field as 0. Each step
            /// adds the field hash to the running value shifted left 6 plus shifted right 2, then
            /// adds a fixed constant, so swapping two field values usually changes the result.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    int num = 0;
                    // First step starts from num = 0, so the shift terms add nothing and num
                    // becomes the constant plus the handle hash; later steps mix in the previous
                    // num.
                    num = -1640531527 + (((this._handle == null) ? 0 : this._handle.GetHashCode()) + ((num << 6) + (num >> 2)));
                    num = -1640531527 + (((this._name == null) ? 0 : this._name.GetHashCode()) + ((num << 6) + (num >> 2)));
                    return -1640531527 + (((this._imageUrl == null) ? 0 : this._imageUrl.GetHashCode()) + ((num << 6) + (num >> 2)));
                }
                return 0;
            }

            /// <summary>
            /// Delegates with F#'s generic equality comparer, which the overload ignores; both
            /// paths return the same value.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Equal only when all three strings match by ordinal string.Equals, stopping at the
            /// first mismatch; two null fields count as equal.
            /// </summary>
            public bool Equals(CoreMsg.CreateProfile obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        if (string.Equals(this._imageUrl, obj._imageUrl))
                        {
                            if (string.Equals(this._name, obj._name))
                            {
                                return string.Equals(this._handle, obj._handle);
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Other types and null give false; the comparer is forwarded but the typed overload
            /// does not use it.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                CoreMsg.CreateProfile tobj = obj as CoreMsg.CreateProfile;
                if (tobj != null)
                {
                    return this.Equals(tobj, comp);
                }
                return false;
            }

            /// <summary>
            /// Needed alongside GetHashCode so dictionaries and sets treat profiles with the same
            /// three strings as one key.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                CoreMsg.CreateProfile tobj = obj as CoreMsg.CreateProfile;
                if (tobj != null)
                {
                    return this.Equals(tobj);
                }
                return false;
            }

            /// <summary>
            /// Same field-by-field ordinal check as the comparer overload, for IEquatable callers.
            /// </summary>
            public bool Equals(CoreMsg.CreateProfile obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        if (string.Equals(this._imageUrl, obj._imageUrl))
                        {
                            if (string.Equals(this._name, obj._name))
                            {
                                return string.Equals(this._handle, obj._handle);
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                return obj == null;
            }
        }

        /// <summary>
        /// Envelope that carries one CreateProfile; its equality, hash and order are those of the
        /// profile inside, so two requests holding equal profiles are equal.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class CreateProfileRequest : IEquatable<CreateProfileRequest>, IStructuralEquatable, IComparable<CreateProfileRequest>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The wrapped profile; every comparison and hash below reads it, so it should be set
            /// for those members to work.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal CoreMsg.CreateProfile _createProfile;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public CoreMsg.CreateProfile CreateProfile
            {
                [DebuggerNonUserCode]
                get
                {
                    return this._createProfile;
                }
            }

            /// <summary>
            /// Keeps this type's fields and properties when trimming, so reflection-based
            /// serialization can still see CreateProfile.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsg.CreateProfileRequest))]
            public CreateProfileRequest(CoreMsg.CreateProfile createProfile)
            {
                this._createProfile = createProfile;
            }

            /// <summary>
            /// Printing nests the inner profile's structured form inside this record's output.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CreateProfileRequest, string>>(new PrintfFormat<FSharpFunc<CreateProfileRequest, string>, Unit, string, string, CoreMsg.CreateProfileRequest>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Non-null requests compare by their profiles, so ordering follows image_url, name,
            /// then handle.
            /// </summary>
            public int CompareTo(CoreMsg.CreateProfileRequest obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        // Passes F#'s generic comparer down to the profile's comparer overload,
                        // which compares strings ordinally anyway.
                        IComparer genericComparer = LanguagePrimitives.GenericComparer;
                        CoreMsg.CreateProfile createProfile = this._createProfile;
                        CoreMsg.CreateProfile createProfile2 = obj._createProfile;
                        return createProfile.CompareTo(createProfile2, genericComparer);
                    }
                    return 1;
                }
                if (obj != null)
                {
                    return -1;
                }
                return 0;
            }

            /// <summary>
            /// Throws InvalidCastException for arguments of any other type; null goes on to the
            /// typed overload.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((CoreMsg.CreateProfileRequest)obj);
            }

            /// <summary>
            /// Hands the caller's comparer to the inner profile, keeping one code path for both
            /// comparison forms.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                CoreMsg.CreateProfileRequest tobj = (CoreMsg.CreateProfileRequest)obj;
                if (this != null)
                {
                    if (tobj != null)
                    {
                        CoreMsg.CreateProfile createProfile = this._createProfile;
                        CoreMsg.CreateProfile createProfile2 = tobj._createProfile;
                        return createProfile.CompareTo(createProfile2, comp);
                    }
                    return 1;
                }
                if (tobj != null)
                {
                    return -1;
                }
                return 0;
            }

            /// <summary>
            /// Seeds with 0 and mixes in the profile hash once, using the same step as
            /// CreateProfile.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    int num = 0;
                    // Because num is 0 the shifts add nothing: the result is the constant plus the
                    // profile's hash.
                    return -1640531527 + (this._createProfile.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                }
                return 0;
            }

            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Requests are equal when their profiles are equal by the profile's comparer overload.
            /// </summary>
            public bool Equals(CoreMsg.CreateProfileRequest obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        CoreMsg.CreateProfile createProfile = this._createProfile;
                        CoreMsg.CreateProfile createProfile2 = obj._createProfile;
                        return createProfile.Equals(createProfile2, comp);
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Other types and null return false instead of throwing.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                CoreMsg.CreateProfileRequest tobj = obj as CoreMsg.CreateProfileRequest;
                if (tobj != null)
                {
                    return this.Equals(tobj, comp);
                }
                return false;
            }

            /// <summary>
            /// Overridden together with GetHashCode so requests work as dictionary keys by content.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                CoreMsg.CreateProfileRequest tobj = obj as CoreMsg.CreateProfileRequest;
                if (tobj != null)
                {
                    return this.Equals(tobj);
                }
                return false;
            }

            /// <summary>
            /// Typed equality for IEquatable callers; a null argument is unequal to any instance.
            /// </summary>
            public bool Equals(CoreMsg.CreateProfileRequest obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        // Calls the profile's typed Equals, which compares all three strings
                        // ordinally.
                        return this._createProfile.Equals(obj._createProfile);
                    }
                    return false;
                }
                return obj == null;
            }
        }
    }
}
