/*
 * Defines three record types nested in HostMsg: a PGP key, a versioned core credential and a
 * credential context that carries only an id. Each type gets its data once, through its
 * constructor, and exposes it only through getters. Equality, ordering and hashing work on content
 * rather than reference. They walk the fields in declared order, compare strings ordinally and
 * stop at the first difference. For PgpKey and CoreCredentialV0, the later fields are handed to
 * static HostMsg helpers such as acu, acv, ada and adh. Text output for all three types goes
 * through the F# %+A structured format.
 */
namespace CoreClient {
  using System;
  using System.Collections;
  using System.Diagnostics;
  
  using System.Collections.Generic;
  
  using System.Runtime.CompilerServices;
  using System.Diagnostics.CodeAnalysis;
  
  using Microsoft.FSharp.Core;
  using static Microsoft.FSharp.Core.ByRefKinds;
  using static Microsoft.FSharp.Core.LanguagePrimitives;
  using static Microsoft.FSharp.Core.OptimizedClosures;
  using static Microsoft.FSharp.Core.Operators;
  
  public static partial class HostMsg {
    public sealed partial class PgpKey : IEquatable<HostMsg.PgpKey>, IStructuralEquatable, IComparable<HostMsg.PgpKey> , System.IComparable, System.Collections.IStructuralComparable {
      /// <summary>
      /// The index is the field's position in the record's declared order, which follows the
      /// constructor parameters. public_key is therefore position 2, after handle and
      /// managed_key_handle.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 2)]
      public string public_key {
        [DebuggerNonUserCode]
        get{ return this.agg; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 3)]
      public string user_id {
        [DebuggerNonUserCode]
        get{ return this.agh; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 4)]
      public string key_fingerprint {
        [DebuggerNonUserCode]
        get{ return this.agi; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 5)]
      public string created {
        [DebuggerNonUserCode]
        get{ return this.agj; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 6)]
      public string expiration {
        [DebuggerNonUserCode]
        get{ return this.agk; }
      }
      
      /// <summary>
      /// DynamicDependency tells the trimmer to keep all of PgpKey's properties and fields, so
      /// reflection-based code such as the %+A printer still finds them in a trimmed build. The
      /// constructor stores each argument unchanged, with no null or format checks.
      /// </summary>
      [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties | DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields, typeof(PgpKey))]
      public PgpKey(string handle, string managed_key_handle, string public_key, string user_id, string key_fingerprint, string created, string expiration) {
        // handle goes to age and managed_key_handle to agf. These two fields are the first sort
        // keys in both CompareTo overloads, and the first equality checks.
        this.age = handle;
        this.agf = managed_key_handle;
        this.agg = public_key;
        this.agh = user_id;
        this.agi = key_fingerprint;
        this.agj = created;
        this.agk = expiration;
      }
      /// <summary>
      /// Builds the text through F# printf with %+A, which prints the record's fields by name. The
      /// exact layout comes from FSharp.Core, not from this class.
      /// </summary>
      public override string ToString() {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<PgpKey, string>>(new PrintfFormat<FSharpFunc<PgpKey, string>, Unit, string, string, HostMsg.PgpKey>("%+A")).Invoke(this);
      }
      
      /// <summary>
      /// Orders by age, then agf, both ordinal, and hands a tie on both to HostMsg.acu. A null
      /// argument sorts before any instance. CompareOrdinal can return any negative or positive
      /// number, not just -1 or 1, so callers must test only the sign.
      /// </summary>
      public int CompareTo(HostMsg.PgpKey obj) {
        if (this != null) {
          if (obj != null) {
            // Example: an age of "a" against "b" gives a negative num, which is returned at once,
            // so agf is never looked at.
            int num = string.CompareOrdinal(this.age, obj.age);
            if (num < 0) {
              return num;
            }
            if (num > 0) {
              return num;
            }
            int num2 = string.CompareOrdinal(this.agf, obj.agf);
            if (num2 < 0) {
              return num2;
            }
            if (num2 > 0) {
              return num2;
            }
            // Reached only when age and agf are both ordinally equal; the rest of the ordering
            // comes from HostMsg.acu.
            return HostMsg.acu(this, obj, null);
          }
          // A non-null instance always ranks above null, which gives a stable place to nulls when
          // sorting.
          return 1;
        }
        if (obj != null) {
          return -1;
        }
        return 0;
      }
      /// <summary>
      /// The cast throws InvalidCastException for any object that is not a PgpKey. A null argument
      /// casts to null, so the result is 1.
      /// </summary>
      public int CompareTo(object obj) {
        return this.CompareTo((HostMsg.PgpKey) obj);
      }
      /// <summary>
      /// Uses the same first two keys as CompareTo(PgpKey), but breaks the tie through HostMsg.acv
      /// rather than acu. A non-PgpKey argument throws on the cast.
      /// </summary>
      public int CompareTo(object obj, IComparer comp) {
        HostMsg.PgpKey y = (HostMsg.PgpKey) obj;
        if (this != null) {
          if (y != null) {
            int num = string.CompareOrdinal(this.age, y.age);
            if (num < 0) {
              return num;
            }
            if (num > 0) {
              return num;
            }
            int num2 = string.CompareOrdinal(this.agf, y.agf);
            if (num2 < 0) {
              return num2;
            }
            if (num2 > 0) {
              return num2;
            }
            return HostMsg.acv(this, y, null);
          }
          return 1;
        }
        if (y != null) {
          return -1;
        }
        return 0;
      }
      /// <summary>
      /// The hash comes wholly from HostMsg.acw. It must stay in step with the seven-field Equals,
      /// or equal keys would land in different hash buckets.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp) {
        if (this != null) {
          return HostMsg.acw(this, null);
        }
        return 0;
      }
      /// <summary>
      /// Hashing through GenericEqualityComparer makes this override agree with the structural
      /// GetHashCode(IEqualityComparer).
      /// </summary>
      public sealed override int GetHashCode() {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }
      /// <summary>
      /// All seven fields must match, checked from age through agk, and the first mismatch returns
      /// false. The static string.Equals is ordinal and case-sensitive, and it treats two nulls as
      /// equal.
      /// </summary>
      public bool Equals(HostMsg.PgpKey obj, IEqualityComparer comp) {
        if (this != null) {
          if (obj != null) {
            if (string.Equals(this.age, obj.age)) {
              if (string.Equals(this.agf, obj.agf)) {
                if (string.Equals(this.agg, obj.agg)) {
                  if (string.Equals(this.agh, obj.agh)) {
                    if (string.Equals(this.agi, obj.agi)) {
                      if (string.Equals(this.agj, obj.agj)) {
                        return string.Equals(this.agk, obj.agk);
                      }
                      return false;
                    }
                    return false;
                  }
                  return false;
                }
                return false;
              }
              return false;
            }
            return false;
          }
          return false;
        }
        return !(obj != null);
      }
      /// <summary>
      /// A null argument, or an object of another type, gives false without throwing, which differs
      /// from CompareTo(object).
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp) {
        PgpKey pgpKey = this;
        HostMsg.PgpKey pgpKey2 = obj as HostMsg.PgpKey;
        if (pgpKey2 != null) {
          return pgpKey.Equals(pgpKey2, comp);
        }
        return false;
      }
      /// <summary>
      /// Runs the same seven ordinal field checks as the comparer overload, so both equality paths
      /// agree on every pair.
      /// </summary>
      public bool Equals(HostMsg.PgpKey obj) {
        if (this != null) {
          if (obj != null) {
            if (string.Equals(this.age, obj.age)) {
              if (string.Equals(this.agf, obj.agf)) {
                if (string.Equals(this.agg, obj.agg)) {
                  if (string.Equals(this.agh, obj.agh)) {
                    if (string.Equals(this.agi, obj.agi)) {
                      if (string.Equals(this.agj, obj.agj)) {
                        return string.Equals(this.agk, obj.agk);
                      }
                      return false;
                    }
                    return false;
                  }
                  return false;
                }
                return false;
              }
              return false;
            }
            return false;
          }
          return false;
        }
        return !(obj != null);
      }
      /// <summary>
      /// The as-cast turns null and foreign types into a plain false, and everything else goes to
      /// the typed Equals.
      /// </summary>
      public sealed override bool Equals(object obj) {
        HostMsg.PgpKey pgpKey = obj as HostMsg.PgpKey;
        if (pgpKey != null) {
          return this.Equals(pgpKey);
        }
        return false;
      }
    }

    [Serializable, CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class CoreCredentialV0 : IEquatable<HostMsg.CoreCredentialV0>, IStructuralEquatable, IComparable<HostMsg.CoreCredentialV0> , System.IComparable, System.Collections.IStructuralComparable {
      /// <summary>
      /// The backing fields are readonly and set only in the constructor, so an instance's values
      /// never change after it is built. The getters return them as they are.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string idField;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly FSharpResult<string, Json.CoreError> createdField;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string stateField;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly FSharpResult<string, Json.CoreError> handleField;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly FSharpResult<string, Json.CoreError> keyHandleField;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string nameField;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string imageUrlField;
      /// <summary>
      /// Each chain handle carries its own Ok or Error, so one array can mix good and failed
      /// entries. The array itself is stored by reference.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly FSharpResult<string, Json.CoreError>[] chainHandlesField;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string enrollUriField;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string loginUriField;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string desktopLoginUrlField;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string deviceGatewayUrlField;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string migrateAddrField;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly FSharpResult<string, Json.CoreError> rootFingerprintField;
      /// <summary>
      /// user and device_credential are F# options, and their None value is null at runtime. Code
      /// that reads these properties should test for None before using Value.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly FSharpOption<HostMsg.User> userField;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly FSharpOption<HostMsg.DeviceCredential> deviceCredentialField;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly HostMsg.SsidResponse[] ssidsField;

      /// <summary>
      /// The positions 0 through 16 match the constructor parameter order. ToString and the F#
      /// reflection helpers rely on this order.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string id {
        [DebuggerNonUserCode]
        get{ return this.idField; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public FSharpResult<string, Json.CoreError> created {
        [DebuggerNonUserCode]
        get{ return this.createdField; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 2)]
      public string state {
        [DebuggerNonUserCode]
        get{ return this.stateField; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 3)]
      public FSharpResult<string, Json.CoreError> handle {
        [DebuggerNonUserCode]
        get{ return this.handleField; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 4)]
      public FSharpResult<string, Json.CoreError> key_handle {
        [DebuggerNonUserCode]
        get{ return this.keyHandleField; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 5)]
      public string name {
        [DebuggerNonUserCode]
        get{ return this.nameField; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 6)]
      public string image_url {
        [DebuggerNonUserCode]
        get{ return this.imageUrlField; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 7)]
      public FSharpResult<string, Json.CoreError>[] chain_handles {
        [DebuggerNonUserCode]
        get{ return this.chainHandlesField; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 8)]
      public string enroll_uri {
        [DebuggerNonUserCode]
        get{ return this.enrollUriField; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 9)]
      public string login_uri {
        [DebuggerNonUserCode]
        get{ return this.loginUriField; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 10)]
      public string desktop_login_url {
        [DebuggerNonUserCode]
        get{ return this.desktopLoginUrlField; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 11)]
      public string device_gateway_url {
        [DebuggerNonUserCode]
        get{ return this.deviceGatewayUrlField; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 12)]
      public string migrate_addr {
        [DebuggerNonUserCode]
        get{ return this.migrateAddrField; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 13)]
      public FSharpResult<string, Json.CoreError> root_fingerprint {
        [DebuggerNonUserCode]
        get{ return this.rootFingerprintField; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 14)]
      public FSharpOption<HostMsg.User> user {
        [DebuggerNonUserCode]
        get{ return this.userField; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 15)]
      public FSharpOption<HostMsg.DeviceCredential> device_credential {
        [DebuggerNonUserCode]
        get{ return this.deviceCredentialField; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 16)]
      public HostMsg.SsidResponse[] ssids {
        [DebuggerNonUserCode]
        get{ return this.ssidsField; }
      }
      
      /// <summary>
      /// Each argument is assigned as given. The arrays chain_handles and ssids are not copied, so
      /// any later change to the caller's array shows through this instance, even though the field
      /// itself is readonly.
      /// </summary>
      [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties | DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields, typeof(CoreCredentialV0))]
      public CoreCredentialV0(string id, FSharpResult<string, Json.CoreError> created, string state, FSharpResult<string, Json.CoreError> handle, FSharpResult<string, Json.CoreError> key_handle, string name, string image_url, FSharpResult<string, Json.CoreError>[] chain_handles, string enroll_uri, string login_uri, string desktop_login_url, string device_gateway_url, string migrate_addr, FSharpResult<string, Json.CoreError> root_fingerprint, FSharpOption<HostMsg.User> user, FSharpOption<HostMsg.DeviceCredential> device_credential, HostMsg.SsidResponse[] ssids) {
        this.idField = id;
        this.createdField = created;
        this.stateField = state;
        this.handleField = handle;
        this.keyHandleField = key_handle;
        this.nameField = name;
        this.imageUrlField = image_url;
        this.chainHandlesField = chain_handles;
        this.enrollUriField = enroll_uri;
        this.loginUriField = login_uri;
        this.desktopLoginUrlField = desktop_login_url;
        this.deviceGatewayUrlField = device_gateway_url;
        this.migrateAddrField = migrate_addr;
        this.rootFingerprintField = root_fingerprint;
        this.userField = user;
        this.deviceCredentialField = device_credential;
        this.ssidsField = ssids;
      }
      /// <summary>
      /// Same %+A formatting as PgpKey. The nested Result, option and array values are printed
      /// structurally too.
      /// </summary>
      public override string ToString() {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CoreCredentialV0, string>>(new PrintfFormat<FSharpFunc<CoreCredentialV0, string>, Unit, string, string, HostMsg.CoreCredentialV0>("%+A")).Invoke(this);
      }
      
      /// <summary>
      /// The whole field-by-field ordering for a non-null argument comes from HostMsg.ada. The null
      /// rules are the same as PgpKey's: null ranks below any instance.
      /// </summary>
      public int CompareTo(HostMsg.CoreCredentialV0 obj) {
        if (this != null) {
          if (obj != null) {
            return ada(this, obj, null);
          }
          return 1;
        }
        if (obj != null) {
          return -1;
        }
        return 0;
      }
      public int CompareTo(object obj) {
        return this.CompareTo((HostMsg.CoreCredentialV0) obj);
      }
      /// <summary>
      /// Orders by id (ordinal), then created, then state (ordinal), and hands a tie on all three
      /// to HostMsg.ade along with comp.
      /// </summary>
      public int CompareTo(object obj, IComparer comp) {
        HostMsg.CoreCredentialV0 y = (HostMsg.CoreCredentialV0) obj;
        if (this != null) {
          if (y != null) {
            int num = string.CompareOrdinal(this.idField, y.idField);
            if (num < 0) {
              return num;
            }
            if (num > 0) {
              return num;
            }
            int num2;
            FSharpResult<string, Json.CoreError> obj2 = this.createdField;
            FSharpResult<string, Json.CoreError> value = y.createdField;
            // The FSharpResult comparison goes by union case first and then by payload, and uses
            // the given comparer for the payload.
            num2 = obj2.CompareTo(value, comp);
            if (num2 < 0) {
              return num2;
            }
            if (num2 > 0) {
              return num2;
            }
            int num3 = string.CompareOrdinal(this.stateField, y.stateField);
            if (num3 < 0) {
              return num3;
            }
            if (num3 > 0) {
              return num3;
            }
            return HostMsg.ade(comp, this, y, null);
          }
          return 1;
        }
        if (y != null) {
          return -1;
        }
        return 0;
      }
      /// <summary>
      /// The hash is computed by HostMsg.adf with the given comparer, which must agree with the
      /// structural Equals.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp) {
        if (this != null) {
          return HostMsg.adf(comp, this, null);
        }
        return 0;
      }
      public sealed override int GetHashCode() {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }
      /// <summary>
      /// A cheap ordinal id check runs first. HostMsg.adh, with the comparer, then compares the
      /// remaining fields only when the ids match.
      /// </summary>
      public bool Equals(HostMsg.CoreCredentialV0 obj, IEqualityComparer comp) {
        if (this != null) {
          if (obj != null) {
            if (string.Equals(this.idField, obj.idField)) {
              return HostMsg.adh(this, obj, comp, null);
            }
            return false;
          }
          return false;
        }
        return !(obj != null);
      }
      public bool Equals(object obj, IEqualityComparer comp) {
        CoreCredentialV0 coreCredentialV = this;
        HostMsg.CoreCredentialV0 coreCredentialV2 = obj as HostMsg.CoreCredentialV0;
        if (coreCredentialV2 != null) {
          return coreCredentialV.Equals(coreCredentialV2, comp);
        }
        return false;
      }
      /// <summary>
      /// Checks in declared order: id, created, state, handle, key_handle, name, image_url. Only if
      /// all of these match does HostMsg.adi compare the rest.
      /// </summary>
      public bool Equals(HostMsg.CoreCredentialV0 obj) {
        if (this != null) {
          if (obj != null) {
            if (string.Equals(this.idField, obj.idField)) {
              // GenericEqualityERIntrinsic compares two Results structurally. An Ok and an Error
              // are never equal, and two Oks are equal only when their strings are equal.
              if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<string, Json.CoreError>>(this.createdField, obj.createdField)) {
                if (string.Equals(this.stateField, obj.stateField)) {
                  if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<string, Json.CoreError>>(this.handleField, obj.handleField)) {
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<string, Json.CoreError>>(this.keyHandleField, obj.keyHandleField)) {
                      if (string.Equals(this.nameField, obj.nameField)) {
                        if (string.Equals(this.imageUrlField, obj.imageUrlField)) {
                          return HostMsg.adi(this, obj, null);
                        }
                        return false;
                      }
                      return false;
                    }
                    return false;
                  }
                  return false;
                }
                return false;
              }
              return false;
            }
            return false;
          }
          return false;
        }
        return !(obj != null);
      }
      /// <summary>
      /// Returns false for null or for any non-CoreCredentialV0 object, and otherwise uses the
      /// typed field-by-field Equals.
      /// </summary>
      public sealed override bool Equals(object obj) {
        HostMsg.CoreCredentialV0 coreCredentialV0 = obj as HostMsg.CoreCredentialV0;
        if (coreCredentialV0 != null) {
          return this.Equals(coreCredentialV0);
        }
        return false;
      }
    }

    /// <summary>
    /// A record with a single id string. Its equality, ordering and hashing all depend on that one
    /// field and need no helpers.
    /// </summary>
    [Serializable, CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class CoreCredentialContext : IEquatable<HostMsg.CoreCredentialContext>, IStructuralEquatable, IComparable<HostMsg.CoreCredentialContext> , System.IComparable, System.Collections.IStructuralComparable {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string idField;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string id {
        [DebuggerNonUserCode]
        get{ return this.idField; }
      }
      
      /// <summary>
      /// Keeps the type's properties and fields when trimming, as on the other records. The id is
      /// stored unchanged and may be null.
      /// </summary>
      [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties | DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields, typeof(CoreCredentialContext))]
      public CoreCredentialContext(string id) {
        this.idField = id;
      }
      public override string ToString() {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CoreCredentialContext, string>>(new PrintfFormat<FSharpFunc<CoreCredentialContext, string>, Unit, string, string, HostMsg.CoreCredentialContext>("%+A")).Invoke(this);
      }
      
      public int CompareTo(HostMsg.CoreCredentialContext obj) {
        if (this != null) {
          if (obj != null) {
            // The ordering is just the ordinal order of id. A null id sorts before any non-null
            // id, and two null ids compare as 0.
            return string.CompareOrdinal(this.idField, obj.idField);
          }
          return 1;
        }
        if (obj != null) {
          return -1;
        }
        return 0;
      }
      public int CompareTo(object obj) {
        return this.CompareTo((HostMsg.CoreCredentialContext) obj);
      }
      /// <summary>
      /// The comp argument plays no part in the result; ordering is the ordinal order of id,
      /// exactly as in CompareTo(CoreCredentialContext).
      /// </summary>
      public int CompareTo(object obj, IComparer comp) {
        HostMsg.CoreCredentialContext y = (HostMsg.CoreCredentialContext) obj;
        if (this != null) {
          if (y != null) {
            return string.CompareOrdinal(this.idField, y.idField);
          }
          return 1;
        }
        if (y != null) {
          return -1;
        }
        return 0;
      }
      public int GetHashCode(IEqualityComparer comp) {
        if (this != null) {
          int num = 0;
          // Seeds the hash-combine step with a fixed start value. The accumulator num begins at 0.
          int startHash = -1640531527;
          int rhs;
          // A null id adds 0, so every context with a null id hashes to -1640531527.
          if (null == this.idField) {
            rhs = 0;
          } else {
            rhs = this.idField.GetHashCode();
          }
          // With num at 0, both shift terms are 0, so the result is startHash plus rhs. For an id
          // whose hash is 5, that gives -1640531522. In the default unchecked context, a sum past
          // the int range wraps instead of throwing.
          num = startHash + (rhs + ((num << 6) + (num >> 2)));
          return num;
        }
        return 0;
      }
      public sealed override int GetHashCode() {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }
      /// <summary>
      /// Two contexts are equal exactly when their ids are ordinally equal, including two nulls.
      /// This matches the hash above, which depends only on id.
      /// </summary>
      public bool Equals(HostMsg.CoreCredentialContext obj, IEqualityComparer comp) {
        if (this != null) {
          if (obj != null) {
            return string.Equals(this.idField, obj.idField);
          }
          return false;
        }
        return !(obj != null);
      }
      public bool Equals(object obj, IEqualityComparer comp) {
        CoreCredentialContext coreCredentialContext = this;
        HostMsg.CoreCredentialContext coreCredentialContext2 = obj as HostMsg.CoreCredentialContext;
        if (coreCredentialContext2 != null) {
          return coreCredentialContext.Equals(coreCredentialContext2, comp);
        }
        return false;
      }
      /// <summary>
      /// Gives the same answer as the comparer overload, since both test only the id with static
      /// string.Equals.
      /// </summary>
      public bool Equals(HostMsg.CoreCredentialContext obj) {
        if (this != null) {
          if (obj != null) {
            return string.Equals(this.idField, obj.idField);
          }
          return false;
        }
        return !(obj != null);
      }
      /// <summary>
      /// Returns false for null or for any other type, and otherwise compares the ids.
      /// </summary>
      public sealed override bool Equals(object obj) {
        HostMsg.CoreCredentialContext coreCredentialContext = obj as HostMsg.CoreCredentialContext;
        if (coreCredentialContext != null) {
          return this.Equals(coreCredentialContext);
        }
        return false;
      }
    }
  }
}
