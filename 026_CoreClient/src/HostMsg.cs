/*
 * Declares immutable message values in the shape of F# unions and records, each giving structural
 * equality, ordering and hashing over its fields. ProofMethod and HostDelegateStatus are tag-only
 * unions: every case is one shared static instance, and equality, comparison and hashing all
 * reduce to comparing the integer tag. AskRequest, VerifyUserRequest and VerifyPivPinRequest are
 * records whose constructors set their fields. They compare fields in declaration order, and
 * AskRequest passes its ProofMethod field to ProofMethod's own comparison, equality and hash
 * methods. HostDelegateStatus is serialized by UnionTypeConverter through its JsonConverter
 * attribute.
 */
using Microsoft.FSharp.Core;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static EltaRio.CustomJsonConverter;

namespace CoreClient {
  public static partial class HostMsg {

    /// <summary>
    /// Two-case union whose value is its tag: 0 for BiometricOrPassword and 1 for BiometricOnly.
    /// Code should take instances from the static properties rather than build new ones. Equality
    /// still compares tags, so a separately built instance with the same tag would also compare
    /// equal.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.SumType)]
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public sealed class ProofMethod : IEquatable<ProofMethod>, IStructuralEquatable, IComparable<ProofMethod>, IComparable, IStructuralComparable {
      /// <summary>
      /// Case number that every equality, ordering and hash member reads. It is readonly and set
      /// once in the constructor.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int _tag;

      /// <summary>
      /// One shared instance per case, created when the type is initialised. The
      /// BiometricOrPassword property hands out this instance, so references to that case are
      /// normally the same object.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly ProofMethod _unique_BiometricOrPassword = new ProofMethod(0);

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly ProofMethod _unique_BiometricOnly = new ProofMethod(1);

      /// <summary>
      /// Internal so that callers outside the assembly can only reach the two shared case
      /// instances. The DynamicDependency attribute keeps this type's fields, properties and nested
      /// types from being trimmed.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ProofMethod))]
      [DebuggerNonUserCode]
      internal ProofMethod(int _tag) {
        this._tag = _tag;
      }

      /// <summary>
      /// Returns the cached case instance and never allocates, so reference checks against it and
      /// Equals agree for normal use.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public static ProofMethod BiometricOrPassword {
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        [DebuggerNonUserCode]
        get {
          return _unique_BiometricOrPassword;
        }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsBiometricOrPassword {
        [DebuggerNonUserCode]
        get {
          return Tag == 0;
        }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public static ProofMethod BiometricOnly {
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        [DebuggerNonUserCode]
        get {
          return _unique_BiometricOnly;
        }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsBiometricOnly {
        [DebuggerNonUserCode]
        get {
          return Tag == 1;
        }
      }

      /// <summary>
      /// Public view of _tag. Its values match the UnionCase numbers on the case properties.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public int Tag {
        [DebuggerNonUserCode]
        get {
          return _tag;
        }
      }

      /// <summary>
      /// Supplies the text the DebuggerDisplay attribute shows. It uses F# structured formatting
      /// with the "%+0.8A" specifier.
      /// </summary>
      [SpecialName]
      [DebuggerNonUserCode]
      internal object __DebugDisplay() {
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<ProofMethod, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
      }

      /// <summary>
      /// Formats the case with F# "%+A" structured printing, so the output is the case name, for
      /// example BiometricOnly.
      /// </summary>
      public override string ToString() {
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<ProofMethod, string>, Unit, string, string, ProofMethod>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Orders by tag, so BiometricOrPassword (0) sorts before BiometricOnly (1). With tags
      /// limited to 0 and 1, the difference thisTag - otherTag is only ever -1, 0 or 1. A null
      /// argument sorts first, so comparing any instance to null returns 1.
      /// </summary>
      public int CompareTo(ProofMethod obj) {
        if (this != null) {
          if (obj != null) {
            int thisTag = _tag;
            int otherTag = obj._tag;
            if (thisTag == otherTag) {
              return 0;
            }
            return thisTag - otherTag;
          }
          return 1;
        }
        if (obj != null) {
          return -1;
        }
        return 0;
      }

      /// <summary>
      /// Casts directly, so an argument of another type throws InvalidCastException instead of
      /// returning a result. A null argument goes through the null branch and returns 1.
      /// </summary>
      public int CompareTo(object obj) {
        return CompareTo((ProofMethod) obj);
      }

      /// <summary>
      /// Ignores comp, because a tag-only union has no fields to pass to it. It is the overload
      /// AskRequest calls when it orders its ProofMethod field.
      /// </summary>
      public int CompareTo(object obj, IComparer comp) {
        ProofMethod other = (ProofMethod) obj;
        if (this != null) {
          if ((ProofMethod) obj != null) {
            int thisTag = _tag;
            int otherTag = other._tag;
            if (thisTag == otherTag) {
              return 0;
            }
            return thisTag - otherTag;
          }
          return 1;
        }
        if ((ProofMethod) obj != null) {
          return -1;
        }
        return 0;
      }

      /// <summary>
      /// The hash is the tag itself: 0 for BiometricOrPassword and 1 for BiometricOnly. comp is not
      /// used, and AskRequest folds this value into its own hash.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp) {
        if (this != null) {
          return _tag;
        }
        return 0;
      }

      /// <summary>
      /// Routes through the structural overload with F#'s generic equality comparer, so both hash
      /// entry points give the same value.
      /// </summary>
      public override int GetHashCode() {
        return ((IStructuralEquatable) this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Two instances are equal exactly when their tags match. A non-null instance never equals
      /// null.
      /// </summary>
      public bool Equals(ProofMethod obj, IEqualityComparer comp) {
        if (this != null) {
          if (obj != null) {
            int thisTag = _tag;
            int otherTag = obj._tag;
            return thisTag == otherTag;
          }
          return false;
        }
        return !(obj != null);
      }

      /// <summary>
      /// Returns false for null or for any object that is not a ProofMethod. Otherwise it defers to
      /// the typed structural overload.
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp) {
        ProofMethod self = this;
        ProofMethod other = obj as ProofMethod;
        if (other != null) {
          return self.Equals(other, comp);
        }
        return false;
      }

      /// <summary>
      /// Same tag test as the structural overload, without a comparer.
      /// AskRequest.Equals(AskRequest) calls this for its ProofMethod field.
      /// </summary>
      public bool Equals(ProofMethod obj) {
        if (this != null) {
          if (obj != null) {
            int thisTag = _tag;
            int otherTag = obj._tag;
            return thisTag == otherTag;
          }
          return false;
        }
        return !(obj != null);
      }

      /// <summary>
      /// Uses an as cast, so objects of other types compare unequal instead of throwing. Unlike
      /// CompareTo(object), it does not throw on a type mismatch.
      /// </summary>
      public override bool Equals(object obj) {
        ProofMethod other = obj as ProofMethod;
        if (other != null) {
          return Equals(other);
        }
        return false;
      }
    }

    [CompilationMapping(SourceConstructFlags.RecordType)]
    [Serializable]
    public sealed partial class AskRequest : IEquatable<AskRequest>, IStructuralEquatable, IComparable<AskRequest>, IComparable, IStructuralComparable {
      /// <summary>
      /// First record field and the primary sort key. It can be null, and the hash treats a null
      /// string as 0.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string _ask;
      /// <summary>
      /// Second field. CompareTo, GetHashCode(comp) and Equals call methods on it directly, so
      /// those members expect it to be non-null.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal ProofMethod _proofMethod;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string Ask {
        [DebuggerNonUserCode]
        get {
          return _ask;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public ProofMethod ProofMethod {
        [DebuggerNonUserCode]
        get {
          return _proofMethod;
        }
      }

      /// <summary>
      /// Stores both arguments as given, without checks. The DynamicDependency attribute keeps the
      /// fields and properties from being trimmed, which reflection-based serialization needs.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(AskRequest))]
      public AskRequest(string ask, ProofMethod proofMethod) {
        _ask = ask;
        _proofMethod = proofMethod;
      }

      /// <summary>
      /// Uses F# "%+A" record printing, which lists both fields by name.
      /// </summary>
      public override string ToString() {
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<AskRequest, string>, Unit, string, string, AskRequest>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Lexicographic ordering. Ask is compared ordinally by UTF-16 code unit, so "B" sorts before
      /// "a", and ProofMethod is consulted only when the strings are equal. For example, ("x",
      /// BiometricOnly) against ("x", BiometricOrPassword) gives tag 1 - 0 = 1.
      /// </summary>
      public int CompareTo(AskRequest obj) {
        if (this != null) {
          if (obj != null) {
            int result;
            IComparer comparer = LanguagePrimitives.GenericComparer;
            // string.CompareOrdinal sorts a null string before any non-null one and treats two
            // nulls as equal, so a null Ask needs no separate check.
            result = string.CompareOrdinal(_ask, obj._ask);
            if (result < 0) {
              return result;
            }
            if (result > 0) {
              return result;
            }
            // Falls through to the tie-break only when result is 0. The call is made on this
            // record's ProofMethod, so that field must be non-null.
            comparer = LanguagePrimitives.GenericComparer;
            ProofMethod thisMethod = _proofMethod;
            ProofMethod otherMethod = obj._proofMethod;
            return thisMethod.CompareTo(otherMethod, comparer);
          }
          return 1;
        }
        if (obj != null) {
          return -1;
        }
        return 0;
      }

      public int CompareTo(object obj) {
        return CompareTo((AskRequest) obj);
      }

      /// <summary>
      /// Same ordering as the typed overload, except the caller's comparer is passed on to the
      /// ProofMethod comparison. Because of the cast, passing a different type throws.
      /// </summary>
      public int CompareTo(object obj, IComparer comp) {
        AskRequest other = (AskRequest) obj;
        if (this != null) {
          if ((AskRequest) obj != null) {
            int result = string.CompareOrdinal(_ask, other._ask);
            if (result < 0) {
              return result;
            }
            if (result > 0) {
              return result;
            }
            ProofMethod thisMethod = _proofMethod;
            ProofMethod otherMethod = other._proofMethod;
            return thisMethod.CompareTo(otherMethod, comp);
          }
          return 1;
        }
        if ((AskRequest) obj != null) {
          return -1;
        }
        return 0;
      }

      /// <summary>
      /// Combines the field hashes with a fixed constant plus shifted copies of the running value.
      /// ProofMethod is folded in first and Ask second, the reverse of the field order. This
      /// ordering only changes the number produced. Equality is unaffected.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp) {
        if (this != null) {
          int hash = 0;
          // Starting from 0, the shift terms are 0, so the result is the constant plus the
          // ProofMethod tag. For BiometricOnly that is -1640531527 + 1 = -1640531526.
          hash = -1640531527 + (_proofMethod.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
          int offset = -1640531527;
          string text = _ask;
          int textHash;
          if (text == null) {
            textHash = 0;
          } else {
            textHash = ((object)text).GetHashCode();
          }
          // Feeds the previous value back in through (hash << 6) + (hash >> 2), so swapping which
          // Ask goes with which ProofMethod changes the result. A null Ask contributes 0 instead
          // of a string hash.
          hash = offset + (textHash + ((hash << 6) + (hash >> 2)));
          return hash;
        }
        return 0;
      }

      public override int GetHashCode() {
        return ((IStructuralEquatable) this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Compares Ask with ordinal string.Equals, which treats two nulls as equal, and checks
      /// ProofMethod only when the strings match. The comparer is passed to ProofMethod, which
      /// ignores it.
      /// </summary>
      public bool Equals(AskRequest obj, IEqualityComparer comp) {
        if (this != null) {
          if (obj != null) {
            if (string.Equals(_ask, obj._ask)) {
              ProofMethod thisMethod = _proofMethod;
              ProofMethod otherMethod = obj._proofMethod;
              return thisMethod.Equals(otherMethod, comp);
            }
            return false;
          }
          return false;
        }
        return !(obj != null);
      }

      public bool Equals(object obj, IEqualityComparer comp) {
        AskRequest self = this;
        AskRequest other = obj as AskRequest;
        if (other != null) {
          return self.Equals(other, comp);
        }
        return false;
      }

      /// <summary>
      /// Typed equality. It matches the structural overload except that ProofMethod equality is
      /// called without a comparer.
      /// </summary>
      public bool Equals(AskRequest obj) {
        if (this != null) {
          if (obj != null) {
            if (string.Equals(_ask, obj._ask)) {
              return _proofMethod.Equals(obj._proofMethod);
            }
            return false;
          }
          return false;
        }
        return !(obj != null);
      }

      public override bool Equals(object obj) {
        AskRequest other = obj as AskRequest;
        if (other != null) {
          return Equals(other);
        }
        return false;
      }
    }

    [CompilationMapping(SourceConstructFlags.RecordType)]
    [Serializable]
    public sealed partial class VerifyUserRequest : IEquatable<VerifyUserRequest>, IStructuralEquatable, IComparable<VerifyUserRequest>, IComparable, IStructuralComparable {
      /// <summary>
      /// Only field of the record. Equality, ordering and hashing use nothing else.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool _biometricRequired;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public bool biometric_required {
        [DebuggerNonUserCode]
        get {
          return _biometricRequired;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(VerifyUserRequest))]
      public VerifyUserRequest(bool biometric_required) {
        _biometricRequired = biometric_required;
      }

      public override string ToString() {
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<VerifyUserRequest, string>, Unit, string, string, VerifyUserRequest>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Orders false before true by turning each flag into 0 or 1 and subtracting. For example,
      /// false against true gives 0 - 1 = -1. A null argument sorts first.
      /// </summary>
      public int CompareTo(VerifyUserRequest obj) {
        if (this != null) {
          if (obj != null) {
            IComparer comparer = LanguagePrimitives.GenericComparer;
            bool thisValue = _biometricRequired;
            bool otherValue = obj._biometricRequired;
            return (thisValue ? 1 : 0) - (otherValue ? 1 : 0);
          }
          return 1;
        }
        if (obj != null) {
          return -1;
        }
        return 0;
      }

      public int CompareTo(object obj) {
        return CompareTo((VerifyUserRequest) obj);
      }

      /// <summary>
      /// Ignores comp, since a bool needs no comparer. The cast makes an argument of another type
      /// throw.
      /// </summary>
      public int CompareTo(object obj, IComparer comp) {
        VerifyUserRequest other = (VerifyUserRequest) obj;
        if (this != null) {
          if ((VerifyUserRequest) obj != null) {
            bool thisValue = _biometricRequired;
            bool otherValue = other._biometricRequired;
            return (thisValue ? 1 : 0) - (otherValue ? 1 : 0);
          }
          return 1;
        }
        if ((VerifyUserRequest) obj != null) {
          return -1;
        }
        return 0;
      }

      /// <summary>
      /// A single-field hash: the constant plus 0 or 1. That makes a false record hash to
      /// -1640531527 and a true record hash to -1640531526.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp) {
        if (this != null) {
          int hash = 0;
          hash = -1640531527 + ((_biometricRequired ? 1 : 0) + ((hash << 6) + (hash >> 2)));
          return hash;
        }
        return 0;
      }

      public override int GetHashCode() {
        return ((IStructuralEquatable) this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Equal exactly when both flags match. A non-null instance never equals null.
      /// </summary>
      public bool Equals(VerifyUserRequest obj, IEqualityComparer comp) {
        if (this != null) {
          if (obj != null) {
            return _biometricRequired == obj._biometricRequired;
          }
          return false;
        }
        return !(obj != null);
      }

      /// <summary>
      /// Returns false for null and for objects of other types. Otherwise it uses the typed
      /// comparison.
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp) {
        VerifyUserRequest self = this;
        VerifyUserRequest other = obj as VerifyUserRequest;
        if (other != null) {
          return self.Equals(other, comp);
        }
        return false;
      }

      public bool Equals(VerifyUserRequest obj) {
        if (this != null) {
          if (obj != null) {
            return _biometricRequired == obj._biometricRequired;
          }
          return false;
        }
        return !(obj != null);
      }

      public override bool Equals(object obj) {
        VerifyUserRequest other = obj as VerifyUserRequest;
        if (other != null) {
          return Equals(other);
        }
        return false;
      }
    }

    [CompilationMapping(SourceConstructFlags.RecordType)]
    [Serializable]
    public sealed partial class VerifyPivPinRequest : IEquatable<VerifyPivPinRequest>, IStructuralEquatable, IComparable<VerifyPivPinRequest>, IComparable, IStructuralComparable {
      /// <summary>
      /// Primary sort key and the second value folded into the hash. It may be null.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string _deviceId;
      /// <summary>
      /// Compared only when device_id values tie. It is the first value folded into the hash.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string _tenantId;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string device_id {
        [DebuggerNonUserCode]
        get {
          return _deviceId;
        }
      }

      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public string tenant_id {
        [DebuggerNonUserCode]
        get {
          return _tenantId;
        }
      }

      /// <summary>
      /// Stores both strings unchecked, in the same order as the properties.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(VerifyPivPinRequest))]
      public VerifyPivPinRequest(string device_id, string tenant_id) {
        _deviceId = device_id;
        _tenantId = tenant_id;
      }

      public override string ToString() {
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<VerifyPivPinRequest, string>, Unit, string, string, VerifyPivPinRequest>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Compares device_id first and tenant_id only on a tie, both ordinally. For example,
      /// ("d1","t9") sorts before ("d2","t0") because the device ids already differ.
      /// </summary>
      public int CompareTo(VerifyPivPinRequest obj) {
        if (this != null) {
          if (obj != null) {
            int result;
            IComparer comparer = LanguagePrimitives.GenericComparer;
            result = string.CompareOrdinal(_deviceId, obj._deviceId);
            if (result < 0) {
              return result;
            }
            if (result > 0) {
              return result;
            }
            comparer = LanguagePrimitives.GenericComparer;
            return string.CompareOrdinal(_tenantId, obj._tenantId);
          }
          return 1;
        }
        if (obj != null) {
          return -1;
        }
        return 0;
      }

      public int CompareTo(object obj) {
        return CompareTo((VerifyPivPinRequest) obj);
      }

      /// <summary>
      /// Same ordering as the typed overload. comp is unused because both fields are strings
      /// compared with string.CompareOrdinal.
      /// </summary>
      public int CompareTo(object obj, IComparer comp) {
        VerifyPivPinRequest other = (VerifyPivPinRequest) obj;
        if (this != null) {
          if ((VerifyPivPinRequest) obj != null) {
            int result = string.CompareOrdinal(_deviceId, other._deviceId);
            if (result < 0) {
              return result;
            }
            if (result > 0) {
              return result;
            }
            return string.CompareOrdinal(_tenantId, other._tenantId);
          }
          return 1;
        }
        if ((VerifyPivPinRequest) obj != null) {
          return -1;
        }
        return 0;
      }

      /// <summary>
      /// Folds tenant_id in first and device_id second. Each null string contributes 0, so a record
      /// with both fields null hashes to a fixed value.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp) {
        if (this != null) {
          int hash = 0;
          int tenantOffset = -1640531527;
          string text = _tenantId;
          int tenantHash;
          if (text == null) {
            tenantHash = 0;
          } else {
            tenantHash = ((object)text).GetHashCode();
          }
          // From a starting hash of 0 the shift terms vanish, so after this step hash is the
          // constant plus the tenant string's hash. The device step then mixes that value in
          // through the shifts.
          hash = tenantOffset + (tenantHash + ((hash << 6) + (hash >> 2)));
          int deviceOffset = -1640531527;
          text = _deviceId;
          int deviceHash;
          if (text == null) {
            deviceHash = 0;
          } else {
            deviceHash = ((object)text).GetHashCode();
          }
          hash = deviceOffset + (deviceHash + ((hash << 6) + (hash >> 2)));
          return hash;
        }
        return 0;
      }

      public override int GetHashCode() {
        return ((IStructuralEquatable) this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Both fields must match under ordinal string equality, with null equal to null. tenant_id
      /// is checked only when device_id already matches.
      /// </summary>
      public bool Equals(VerifyPivPinRequest obj, IEqualityComparer comp) {
        if (this != null) {
          if (obj != null) {
            if (string.Equals(_deviceId, obj._deviceId)) {
              return string.Equals(_tenantId, obj._tenantId);
            }
            return false;
          }
          return false;
        }
        return !(obj != null);
      }

      public bool Equals(object obj, IEqualityComparer comp) {
        VerifyPivPinRequest self = this;
        VerifyPivPinRequest other = obj as VerifyPivPinRequest;
        if (other != null) {
          return self.Equals(other, comp);
        }
        return false;
      }

      /// <summary>
      /// Same field test as the structural overload, for callers that have no comparer.
      /// </summary>
      public bool Equals(VerifyPivPinRequest obj) {
        if (this != null) {
          if (obj != null) {
            if (string.Equals(_deviceId, obj._deviceId)) {
              return string.Equals(_tenantId, obj._tenantId);
            }
            return false;
          }
          return false;
        }
        return !(obj != null);
      }

      /// <summary>
      /// Uses an as cast, so null or an object of another type gives false instead of an exception.
      /// </summary>
      public override bool Equals(object obj) {
        VerifyPivPinRequest other = obj as VerifyPivPinRequest;
        if (other != null) {
          return Equals(other);
        }
        return false;
      }
    }

    [CompilationMapping(SourceConstructFlags.SumType)]
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [JsonConverter(typeof(UnionTypeConverter))]
    [RequireQualifiedAccess]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public sealed partial class HostDelegateStatus : IEquatable<HostDelegateStatus>, IStructuralEquatable, IComparable<HostDelegateStatus>, IComparable, IStructuralComparable {
      /// <summary>
      /// Case number from 0 to 6 in the order the shared instances below are declared.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int _tag;

      /// <summary>
      /// One shared instance per case, tags 0 through 6: Display, Pending, Started, Complete,
      /// Canceled, Timeout and Error. Code should take these instances rather than build new ones
      /// with the internal constructor.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly HostDelegateStatus _unique_Display = new HostDelegateStatus(0);

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly HostDelegateStatus _unique_Pending = new HostDelegateStatus(1);

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly HostDelegateStatus _unique_Started = new HostDelegateStatus(2);

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly HostDelegateStatus _unique_Complete = new HostDelegateStatus(3);

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly HostDelegateStatus _unique_Canceled = new HostDelegateStatus(4);

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly HostDelegateStatus _unique_Timeout = new HostDelegateStatus(5);

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly HostDelegateStatus _unique_Error = new HostDelegateStatus(6);

      /// <summary>
      /// Internal, so instances outside the assembly come only from the static case fields. The
      /// DynamicDependency attribute keeps the type's fields, nested types and properties available
      /// to reflection-based code such as the JSON converter.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostDelegateStatus))]
      [DebuggerNonUserCode]
      internal HostDelegateStatus(int _tag) {
        this._tag = _tag;
      }
    }
  }
}
