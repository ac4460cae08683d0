/*
 * Declares part of the HostMsg message model: debugger views for five UrlResponse cases, the
 * SecureFleetCredential record, cases 0 to 6 of the HostMsgResponse union, and the
 * ImportV3Response record. Each view is built from one union case object and reads back that
 * case's single item, so a debugger shows the payload and not the raw field. Both records take
 * their values in the constructor and expose them through getters only. They implement equality,
 * ordering and hashing over those values. HostMsgResponse keeps an integer tag that every IsX test
 * reads; data cases come from NewX factories, and data-free cases reuse shared static instances.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;

namespace CoreClient {
  public static partial class HostMsg
  {
    public abstract partial class UrlResponse : IEquatable<UrlResponse>, IStructuralEquatable, IComparable<UrlResponse>, IComparable, IStructuralComparable
    {
      internal partial class mm
      {
        /// <summary>
        /// Asks the trimmer to keep all public and non-public fields and properties of UrlResponse
        /// whenever this constructor is kept.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.UrlResponse))]
        [DebuggerNonUserCode]
        public mm(UrlResponse.RegistrationResponse obj)
        {
          // Only a reference is stored, so Item reads the wrapped case's item at the moment it is
          // accessed.
          this._obj = obj;
        }

        /// <summary>
        /// The second argument is the union case number (1) and the third the field position (0);
        /// F# reflection uses these to map Item back to the case's field.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public HostMsg.Registration Item
        {
          [DebuggerNonUserCode] get
          {
            // There is no null check, so a view built over null throws NullReferenceException on
            // this read.
            return this._obj.item;
          }
        }
      }

      /// <summary>
      /// Debugger view of the BiAuthenticateResponse case, shaped like the view above but for case
      /// 2 and its BiAuthenticate item.
      /// </summary>
      [SpecialName]
      internal class BiAuthenticateResponseProxy
      {
        /// <summary>
        /// Hidden from the debugger so the view lists only Item, not the wrapped case object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal UrlResponse.BiAuthenticateResponse _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.UrlResponse))]
        [DebuggerNonUserCode]
        public BiAuthenticateResponseProxy(UrlResponse.BiAuthenticateResponse obj)
        {
          this._obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
        [DebuggerNonUserCode]
        public HostMsg.BiAuthenticate Item
        {
          [DebuggerNonUserCode] get
          {
            return this._obj.item;
          }
        }
      }

      /// <summary>
      /// Same pattern for case 3, exposing the CredentialBindV1 payload.
      /// </summary>
      [SpecialName]
      internal class CredentialBindV1ResponseProxy
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal UrlResponse.CredentialBindV1Response _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.UrlResponse))]
        [DebuggerNonUserCode]
        public CredentialBindV1ResponseProxy(UrlResponse.CredentialBindV1Response obj)
        {
          this._obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
        [DebuggerNonUserCode]
        public HostMsg.CredentialBindV1 Item
        {
          [DebuggerNonUserCode] get
          {
            return this._obj.item;
          }
        }
      }

      /// <summary>
      /// Same pattern for case 4; the item is typed DelegateURL.
      /// </summary>
      [SpecialName]
      internal class DelegateResponseProxy
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal UrlResponse.DelegateResponse _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.UrlResponse))]
        [DebuggerNonUserCode]
        public DelegateResponseProxy(UrlResponse.DelegateResponse obj)
        {
          this._obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
        [DebuggerNonUserCode]
        public HostMsg.DelegateURL Item
        {
          [DebuggerNonUserCode] get
          {
            return this._obj.item;
          }
        }
      }

      /// <summary>
      /// Same pattern for case 5, the last of the five views here; case numbers 1 to 5 follow the
      /// order of the views.
      /// </summary>
      [SpecialName]
      internal class DLEnrollResponseProxy
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal UrlResponse.DLEnrollResponse _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.UrlResponse))]
        [DebuggerNonUserCode]
        public DLEnrollResponseProxy(UrlResponse.DLEnrollResponse obj)
        {
          this._obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
        [DebuggerNonUserCode]
        public HostMsg.DLEnroll Item
        {
          [DebuggerNonUserCode] get
          {
            return this._obj.item;
          }
        }
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class SecureFleetCredential : IEquatable<SecureFleetCredential>, IStructuralEquatable, IComparable<SecureFleetCredential>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// Five string fields, hidden from the debugger and reachable through the lowercase getters
      /// below; any of them may be null, because the constructor stores its arguments without
      /// checks.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string _id;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string _tenantId;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string _realmId;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string _created;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string _state;

      /// <summary>
      /// Indices 0 to 4 give the field order that F# reflection and %+A printing use for this
      /// record.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string id
      {
        [DebuggerNonUserCode] get
        {
          return this._id;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public string tenant_id
      {
        [DebuggerNonUserCode] get
        {
          return this._tenantId;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 2)]
      public string realm_id
      {
        [DebuggerNonUserCode] get
        {
          return this._realmId;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 3)]
      public string created
      {
        [DebuggerNonUserCode] get
        {
          return this._created;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 4)]
      public string state
      {
        [DebuggerNonUserCode] get
        {
          return this._state;
        }
      }

      /// <summary>
      /// Stores the five values exactly as given; created and state stay plain strings, so nothing
      /// here parses a date or checks a state value.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.SecureFleetCredential))]
      public SecureFleetCredential(string id, string tenant_id, string realm_id, string created, string state)
      {
        this._id = id;
        this._tenantId = tenant_id;
        this._realmId = realm_id;
        this._created = created;
        this._state = state;
      }

      public override string ToString()
      {
        // %+A prints the record in F# structural form, including field names; the format object is
        // built again on every call.
        var format = new PrintfFormat<FSharpFunc<SecureFleetCredential, string>, Microsoft.FSharp.Core.Unit, string, string, SecureFleetCredential>("%+A");
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<SecureFleetCredential, string>>(format).Invoke(this);
      }

      public int CompareTo(SecureFleetCredential obj)
      {
        // Any instance sorts after null: CompareTo(null) returns 1.
        if (obj == null)
        {
          return 1;
        }
        // The result comes from HostMsg.adw, called with both records and a null comparer.
        return HostMsg.adw(this, obj, null);
      }

      public int CompareTo(object obj)
      {
        // A cast, not an as-test: a non-null object of another type throws InvalidCastException,
        // while null reaches the null rule above.
        return this.CompareTo((SecureFleetCredential) obj);
      }

      public int CompareTo(object obj, IComparer comp)
      {
        // The comp argument is not forwarded; HostMsg.adx receives null in its place, as in the
        // typed CompareTo.
        var other = (SecureFleetCredential) obj;
        if (other == null)
        {
          return 1;
        }
        return HostMsg.adx(this, other, null);
      }

      public int GetHashCode(IEqualityComparer comp)
      {
        // comp is ignored and HostMsg.ady gets null, so this overload and GetHashCode() return the
        // same value for the same record.
        return HostMsg.ady(this, null);
      }

      public override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      public bool Equals(SecureFleetCredential obj, IEqualityComparer comp)
      {
        // comp plays no part; this defers to the field-by-field Equals below.
        return this.Equals(obj);
      }

      public bool Equals(object obj, IEqualityComparer comp)
      {
        var other = obj as SecureFleetCredential;
        return other != null && this.Equals(other, comp);
      }

      public bool Equals(SecureFleetCredential obj)
      {
        // Fields are checked in declaration order with string.Equals, which is ordinal and
        // case-sensitive and treats two nulls as equal. The first mismatch stops the check: equal
        // ids but tenant_id "a" against "A" gives false.
        return obj != null
          && string.Equals(this._id, obj._id)
          && string.Equals(this._tenantId, obj._tenantId)
          && string.Equals(this._realmId, obj._realmId)
          && string.Equals(this._created, obj._created)
          && string.Equals(this._state, obj._state);
      }

      public override bool Equals(object obj)
      {
        // as yields null for any other type, so mixed-type comparisons return false instead of
        // throwing.
        var other = obj as SecureFleetCredential;
        return other != null && this.Equals(other);
      }
    }

    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [JsonConverter(typeof (EltaRio.CustomJsonConverter.UnionTypeConverter))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public partial class HostMsgResponse : IEquatable<HostMsgResponse>, IStructuralEquatable, IComparable<HostMsgResponse>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// Cases without data are shared: Unit uses tag 5 and RouteError tag 17, and each is one
      /// instance created when the type is initialised.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly HostMsgResponse _unique_Unit = new HostMsgResponse(5);
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly HostMsgResponse _unique_RouteError = new HostMsgResponse(17);
      /// <summary>
      /// Case number that every IsX property compares against; readonly, so a value never changes
      /// case after construction.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int _tag;

      /// <summary>
      /// Internal, so outside code obtains values only through the NewX factories and the
      /// shared-instance properties; the dependency list also keeps nested case types for trimming.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.HostMsgResponse))]
      [DebuggerNonUserCode]
      internal HostMsgResponse(int _tag)
      {
        this._tag = _tag;
      }

      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      [DebuggerNonUserCode]
      public static HostMsgResponse NewProfile(HostMsg.ProfileResponse item)
      {
        // Builds a new Profile case object on every call; IsProfile identifies it by tag 0.
        return new HostMsgResponse.Profile(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsProfile
      {
        [DebuggerNonUserCode] get
        {
          // Tests the integer tag instead of the runtime type, so each IsX check is one
          // comparison.
          return this.Tag == 0;
        }
      }

      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      [DebuggerNonUserCode]
      public static HostMsgResponse NewProfiles(HostMsg.ProfilesResponse item)
      {
        return new HostMsgResponse.Profiles(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsProfiles
      {
        [DebuggerNonUserCode] get
        {
          return this.Tag == 1;
        }
      }

      [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      [DebuggerNonUserCode]
      public static HostMsgResponse NewCredential(HostMsg.CredentialResponse item)
      {
        // Case 2 carries a single CredentialResponse; case 3 below carries the plural
        // CredentialsResponse.
        return new HostMsgResponse.Credential(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsCredential
      {
        [DebuggerNonUserCode] get
        {
          return this.Tag == 2;
        }
      }

      [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
      [DebuggerNonUserCode]
      public static HostMsgResponse NewCredentials(HostMsg.CredentialsResponse item)
      {
        return new HostMsgResponse.Credentials(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsCredentials
      {
        [DebuggerNonUserCode] get
        {
          return this.Tag == 3;
        }
      }

      [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
      [DebuggerNonUserCode]
      public static HostMsgResponse NewCredentialBind(HostMsg.CredentialBindResponse item)
      {
        // Case 4 wraps a CredentialBindResponse, so IsCredentialBind is true for it.
        return new HostMsgResponse.CredentialBind(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsCredentialBind
      {
        [DebuggerNonUserCode] get
        {
          return this.Tag == 4;
        }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public static HostMsgResponse Unit
      {
        // Unit has no payload, so it is a property returning the shared instance rather than a
        // factory; every read yields the same object.
        [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
        [DebuggerNonUserCode] get
        {
          return HostMsg.HostMsgResponse._unique_Unit;
        }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsUnit
      {
        [DebuggerNonUserCode] get
        {
          // True for the shared Unit instance, which was constructed with tag 5.
          return this.Tag == 5;
        }
      }

      [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
      [DebuggerNonUserCode]
      public static HostMsgResponse NewRegistration(HostMsg.RegistrationResponse item)
      {
        // Case 6 comes after Unit, so tags run 0 to 6 with no gap among the cases shown.
        return new HostMsgResponse.Registration(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsRegistration
      {
        [DebuggerNonUserCode] get
        {
          return this.Tag == 6;
        }
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class ImportV3Response : IEquatable<ImportV3Response>, IStructuralEquatable, IComparable<ImportV3Response>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// Compare, hash and equality call methods on this value directly, so it must be non-null for
      /// those calls to work.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CoreCredentialV1 _profile;
      /// <summary>
      /// F# option: None is held as null, and the generic helpers used below accept that.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal FSharpOption<string> _customMatchMsg;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public CoreCredentialV1 profile
      {
        [DebuggerNonUserCode] get
        {
          return this._profile;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public FSharpOption<string> custom_match_msg
      {
        [DebuggerNonUserCode] get
        {
          return this._customMatchMsg;
        }
      }

      /// <summary>
      /// Stores both values as given; passing null for custom_match_msg means None.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (HostMsg.ImportV3Response))]
      public ImportV3Response(CoreCredentialV1 profile, FSharpOption<string> custom_match_msg)
      {
        this._profile = profile;
        this._customMatchMsg = custom_match_msg;
      }

      public override string ToString()
      {
        var format = new PrintfFormat<FSharpFunc<ImportV3Response, string>, Microsoft.FSharp.Core.Unit, string, string, ImportV3Response>("%+A");
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ImportV3Response, string>>(format).Invoke(this);
      }

      public int CompareTo(ImportV3Response obj)
      {
        if (obj == null)
        {
          return 1;
        }
        // With no comparer supplied, F#'s GenericComparer is used for both fields.
        return this.CompareFields(obj, LanguagePrimitives.GenericComparer);
      }

      public int CompareTo(object obj)
      {
        return this.CompareTo((ImportV3Response) obj);
      }

      public int CompareTo(object obj, IComparer comp)
      {
        var other = (ImportV3Response) obj;
        if (other == null)
        {
          return 1;
        }
        return this.CompareFields(other, comp);
      }

      private int CompareFields(ImportV3Response other, IComparer comp)
      {
        // The profile decides first, and the optional message only breaks a tie. With equal
        // profiles, None against Some "x" gives a negative result, because None sorts first.
        int result = this._profile.CompareTo((object) other._profile, comp);
        if (result != 0)
        {
          return result;
        }
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, this._customMatchMsg, other._customMatchMsg);
      }

      public int GetHashCode(IEqualityComparer comp)
      {
        int hash = 0;
        // Folds the message in first and the profile second, the reverse of the compare order.
        // Each step adds the new hash to the previous value shifted left 6 and right 2, plus a
        // fixed constant, and wraps on overflow. Starting from 0, the first step reduces to the
        // constant plus the message hash: a message hash of 0 leaves -1640531527 before the
        // profile is mixed in.
        hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this._customMatchMsg) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + (this._profile.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
        return hash;
      }

      public override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      public bool Equals(ImportV3Response obj, IEqualityComparer comp)
      {
        // Checks the profile and then the message with the same comp, the same two fields
        // GetHashCode uses, so values that are equal here also hash alike.
        return obj != null
          && this._profile.Equals(obj._profile, comp)
          && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, this._customMatchMsg, obj._customMatchMsg);
      }

      public bool Equals(object obj, IEqualityComparer comp)
      {
        var other = obj as ImportV3Response;
        return other != null && this.Equals(other, comp);
      }

      public bool Equals(ImportV3Response obj)
      {
        // Without a comparer, the profile uses its own Equals and the option uses F#'s ER form of
        // generic equality.
        return obj != null
          && this._profile.Equals(obj._profile)
          && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(this._customMatchMsg, obj._customMatchMsg);
      }

      public override bool Equals(object obj)
      {
        // A non-ImportV3Response argument, or null, gives false rather than an exception.
        var other = obj as ImportV3Response;
        return other != null && this.Equals(other);
      }
    }
  }
}
