/*
 * Defines F# record types used as HostMsg messages: Profile, User, DeviceCredential, SsidResponse
 * and PgpKey. Values live in internal backing fields and are read through getter-only properties
 * with snake_case names, whose positional order is fixed by the CompilationMapping field indexes.
 * Profile, User, DeviceCredential and SsidResponse fill their fields once in a constructor and
 * give structural equality, ordering and hashing, with ordinal string rules and a null record
 * sorting before any non-null one. Profile and User hand part of that work to static helpers on
 * the partial HostMsg class, so those helpers must be kept in step when fields are added or
 * reordered.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;

namespace CoreClient {
  public static partial class HostMsg {
    /// <summary>
    /// Profile is a record of eleven values. Its equality and ordering look first at id, then at
    /// created, and then pass the rest of the work to HostMsg helpers.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class Profile : IEquatable<Profile>, IStructuralEquatable, IComparable<Profile>, IComparable, IStructuralComparable {
      /// <summary>
      /// Backing fields are hidden from the debugger so that watch windows show the public
      /// properties instead. Because the fields are internal, other code in the assembly can reach
      /// them without going through the getters.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string idField;

      /// <summary>
      /// The index in CompilationMapping fixes this property's position in the record, with id at 0
      /// and enroll_uri at 10. F# reflection and the %+A printing list fields in this order.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string id {
        [DebuggerNonUserCode] get { return idField; }
      }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string createdField;

      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public string created {
        [DebuggerNonUserCode] get { return createdField; }
      }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string stateField;

      [CompilationMapping(SourceConstructFlags.Field, 2)]
      public string state {
        [DebuggerNonUserCode] get { return stateField; }
      }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string handleField;

      [CompilationMapping(SourceConstructFlags.Field, 3)]
      public string handle {
        [DebuggerNonUserCode] get { return handleField; }
      }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string keyHandleField;

      [CompilationMapping(SourceConstructFlags.Field, 4)]
      public string key_handle {
        [DebuggerNonUserCode] get { return keyHandleField; }
      }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string nameField;

      [CompilationMapping(SourceConstructFlags.Field, 5)]
      public string name {
        [DebuggerNonUserCode] get { return nameField; }
      }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string imageUrlField;

      [CompilationMapping(SourceConstructFlags.Field, 6)]
      public string image_url {
        [DebuggerNonUserCode] get { return imageUrlField; }
      }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string[] chainField;

      /// <summary>
      /// chain returns the stored array itself, which the constructor also kept without copying. A
      /// caller that writes into the array therefore changes this record's contents as well.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 7)]
      public string[] chain {
        [DebuggerNonUserCode] get { return chainField; }
      }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string rootFingerprintField;

      [CompilationMapping(SourceConstructFlags.Field, 8)]
      public string root_fingerprint {
        [DebuggerNonUserCode] get { return rootFingerprintField; }
      }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string loginUriField;

      [CompilationMapping(SourceConstructFlags.Field, 9)]
      public string login_uri {
        [DebuggerNonUserCode] get { return loginUriField; }
      }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string enrollUriField;

      [CompilationMapping(SourceConstructFlags.Field, 10)]
      public string enroll_uri {
        [DebuggerNonUserCode] get { return enrollUriField; }
      }
      /// <summary>
      /// DynamicDependency keeps every field and property of Profile when the app is trimmed.
      /// Reflection-based code such as %+A printing can then still find them.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(Profile))]
      public Profile(string id, string created, string state, string handle, string key_handle, string name, string image_url, string[] chain, string root_fingerprint, string login_uri, string enroll_uri) {
        // Each argument is stored as given, with no null or format checks. Null strings reach
        // comparison and equality, where CompareOrdinal and string.Equals accept them.
        this.idField = id;
        this.createdField = created;
        this.stateField = state;
        this.handleField = handle;
        this.keyHandleField = key_handle;
        this.nameField = name;
        this.imageUrlField = image_url;
        this.chainField = chain;
        this.rootFingerprintField = root_fingerprint;
        this.loginUriField = login_uri;
        this.enrollUriField = enroll_uri;
      }
      /// <summary>
      /// The %+A format prints the record with each field name next to its value, and nested arrays
      /// are expanded.
      /// </summary>
      public override string ToString() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Profile, string>>(new PrintfFormat<FSharpFunc<Profile, string>, Unit, string, string, Profile>("%+A")).Invoke(this); }
      /// <summary>
      /// Orders by id, then by created, using ordinal comparison in which a null string sorts
      /// before any other string. For example, ids "a" and "b" return a negative result without
      /// looking at created. When the ids tie and created is equal or greater, the created result
      /// is passed with both records to HostMsg.CompareProfileFields, and that call's return value
      /// is the answer.
      /// </summary>
      public int CompareTo(Profile obj) {
        if (this != null) {
          if (obj != null) {
            {
              int idOrder;
              IComparer comparer = LanguagePrimitives.GenericComparer;
              // CompareOrdinal compares UTF-16 code units, so the comparison is case-sensitive and
              // "Z" sorts before "a".
              idOrder = string.CompareOrdinal(this.idField, obj.idField);
              if (idOrder < 0)
                return idOrder;
              else if (idOrder > 0)
                return idOrder;
              else {
                comparer = LanguagePrimitives.GenericComparer;
                int createdOrder = string.CompareOrdinal(this.createdField, obj.createdField);
                if (createdOrder < 0)
                  return createdOrder;
                else
                  return HostMsg.CompareProfileFields(this, obj, createdOrder, null);
              }
            }
          } else
            return 1;
        } else if (obj != null)
          return -1;
        else
          return 0;
      }
      /// <summary>
      /// The direct cast means an argument of any other type throws InvalidCastException. A null
      /// argument casts cleanly and is handled by the typed overload.
      /// </summary>
      public int CompareTo(object obj) { return this.CompareTo((Profile)obj); }
      /// <summary>
      /// Follows the same id-then-created order as the typed CompareTo, but hands the caller's
      /// comparer to HostMsg.CompareProfileFieldsWith for the remaining step.
      /// </summary>
      public int CompareTo(object obj, IComparer comp) {
        Profile obj_cast = (Profile)obj;
        if (this != null) {
          if ((Profile)obj != null) {
            int idOrder = string.CompareOrdinal(this.idField, obj_cast.idField);
            if (idOrder < 0)
              return idOrder;
            else if (idOrder > 0)
              return idOrder;
            else {
              int createdOrder = string.CompareOrdinal(this.createdField, obj_cast.createdField);
              if (createdOrder < 0)
                return createdOrder;
              else
                return HostMsg.CompareProfileFieldsWith(comp, this, obj_cast, createdOrder, null);
            }
          } else
            return 1;
        } else if ((Profile)obj != null)
          return -1;
        else
          return 0;
      }
      /// <summary>
      /// The hash comes entirely from HostMsg.HashProfile, which receives the caller's comparer.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp) { return this != null ? HostMsg.HashProfile(comp, this, null) : 0; }
      /// <summary>
      /// Uses the F# generic equality comparer, so plain .NET hashing and F# structural hashing go
      /// through the same HashProfile call.
      /// </summary>
      public sealed override int GetHashCode() { return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
      /// <summary>
      /// Needs id and created to be equal under case-sensitive ordinal equality before
      /// HostMsg.EqualsProfileFieldsWith is consulted. The first difference returns false straight
      /// away.
      /// </summary>
      public bool Equals(Profile obj, IEqualityComparer comp) {
        if (this != null) {
          if (obj != null) {
            if (string.Equals(this.idField, obj.idField)) {
              if (string.Equals(this.createdField, obj.createdField))
                return HostMsg.EqualsProfileFieldsWith(this, obj, comp, null);
              else
                return false;
            } else
              return false;
          } else
            return false;
        } else
          return (object)obj == (object)null;
      }
      /// <summary>
      /// The as cast turns an argument of another type into null, so it yields false rather than
      /// throwing.
      /// </summary>
      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        Profile self = this, other = obj as Profile;
        return other != null && self.Equals(other, comp);
      }
      /// <summary>
      /// Unlike the comparer overload, this one checks only id before delegating to
      /// HostMsg.EqualsProfileFields.
      /// </summary>
      public bool Equals(Profile obj) {
        if (this != null) {
          if (obj != null)
            if (string.Equals(this.idField, obj.idField))
              return HostMsg.EqualsProfileFields(this, obj, null);
            else
              return false;
          else
            return false;
        } else
          return (object)obj == (object)null;
      }
      /// <summary>
      /// Any non-Profile argument, including null, gives false. Otherwise the typed Equals decides.
      /// </summary>
      public sealed override bool Equals(object obj) {
        Profile other = obj as Profile;
        return other != null && this.Equals(other);
      }
    }
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class User : IEquatable<User>, IStructuralEquatable, IComparable<User>, IComparable, IStructuralComparable {
      /// <summary>
      /// User is a record of five strings. Equality checks all five in declaration order, while
      /// ordering is left to HostMsg.CompareUserFields.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string idField;

      /// <summary>
      /// id, external_id, email, user_name and display_name take indexes 0 through 4, which fixes
      /// their order for printing and reflection.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string id {
        [DebuggerNonUserCode] get { return idField; }
      }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string externalIdField;

      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public string external_id {
        [DebuggerNonUserCode] get { return externalIdField; }
      }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string emailField;

      [CompilationMapping(SourceConstructFlags.Field, 2)]
      public string email {
        [DebuggerNonUserCode] get { return emailField; }
      }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string userNameField;

      [CompilationMapping(SourceConstructFlags.Field, 3)]
      public string user_name {
        [DebuggerNonUserCode] get { return userNameField; }
      }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string displayNameField;

      [CompilationMapping(SourceConstructFlags.Field, 4)]
      public string display_name {
        [DebuggerNonUserCode] get { return displayNameField; }
      }
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(User))]
      public User(string id, string external_id, string email, string user_name, string display_name) {
        // Values are stored unchanged. Two Users built from the same five strings are equal and
        // hash alike.
        this.idField = id;
        this.externalIdField = external_id;
        this.emailField = email;
        this.userNameField = user_name;
        this.displayNameField = display_name;
      }
      public override string ToString() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<User, string>>(new PrintfFormat<FSharpFunc<User, string>, Unit, string, string, User>("%+A")).Invoke(this); }
      /// <summary>
      /// A null argument sorts first, giving 1. When both records are present, the result comes
      /// wholly from HostMsg.CompareUserFields.
      /// </summary>
      public int CompareTo(User obj) {
        if (this != null) {
          if (obj != null)
            return HostMsg.CompareUserFields(this, obj, null);
          else
            return 1;
        } else if (obj != null)
          return -1;
        else
          return 0;
      }
      /// <summary>
      /// Casting throws InvalidCastException for objects that are not User.
      /// </summary>
      public int CompareTo(object obj) { return this.CompareTo((User)obj); }
      /// <summary>
      /// When both sides are present, HostMsg.CompareUserFieldsWith receives both records and its
      /// result is returned unchanged.
      /// </summary>
      public int CompareTo(object obj, IComparer comp) {
        User obj_cast = (User)obj;
        if (this != null) {
          if ((User)obj != null)
            return HostMsg.CompareUserFieldsWith(this, obj_cast, null);
          else
            return 1;
        } else if ((User)obj != null)
          return -1;
        else
          return 0;
      }
      /// <summary>
      /// The hash is delegated to HostMsg.HashUser. A User therefore has a single hash whatever
      /// comparer is passed in.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp) { return this != null ? HostMsg.HashUser(this, null) : 0; }
      /// <summary>
      /// Routes plain .NET hashing through the F# generic comparer path, which ends in HashUser.
      /// </summary>
      public sealed override int GetHashCode() { return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
      /// <summary>
      /// Compares the fields one at a time and stops at the first difference. For example, Users
      /// with the same id and external_id but different emails give false without checking
      /// user_name or display_name. All checks are case-sensitive ordinal equality.
      /// </summary>
      public bool Equals(User obj, IEqualityComparer comp) {
        if (this != null) {
          if (obj != null) {
            if (string.Equals(this.idField, obj.idField)) {
              if (string.Equals(this.externalIdField, obj.externalIdField)) {
                if (string.Equals(this.emailField, obj.emailField)) {
                  if (string.Equals(this.userNameField, obj.userNameField))
                    return string.Equals(this.displayNameField, obj.displayNameField);
                  else
                    return false;
                } else
                  return false;
              } else
                return false;
            } else
              return false;
          } else
            return false;
        } else
          return (object)obj == (object)null;
      }
      /// <summary>
      /// An argument of another type or null gives false instead of throwing.
      /// </summary>
      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        User self = this, other = obj as User;
        return other != null && self.Equals(other, comp);
      }
      /// <summary>
      /// Makes the same five checks as the comparer overload, so both overloads agree on every pair
      /// of Users.
      /// </summary>
      public bool Equals(User obj) {
        if (this != null) {
          if (obj != null) {
            if (string.Equals(this.idField, obj.idField)) {
              if (string.Equals(this.externalIdField, obj.externalIdField)) {
                if (string.Equals(this.emailField, obj.emailField)) {
                  if (string.Equals(this.userNameField, obj.userNameField))
                    return string.Equals(this.displayNameField, obj.displayNameField);
                  else
                    return false;
                } else
                  return false;
              } else
                return false;
            } else
              return false;
          } else
            return false;
        } else
          return (object)obj == (object)null;
      }
      /// <summary>
      /// Only another User can compare equal.
      /// </summary>
      public sealed override bool Equals(object obj) {
        User other = obj as User;
        return other != null && this.Equals(other);
      }
    }
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class DeviceCredential : IEquatable<DeviceCredential>, IStructuralEquatable, IComparable<DeviceCredential>, IComparable, IStructuralComparable {
      /// <summary>
      /// DeviceCredential has a single value, id, so ordering, equality and hashing all depend on
      /// that string alone.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string idField;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string id {
        [DebuggerNonUserCode] get { return idField; }
      }
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DeviceCredential))]
      public DeviceCredential(string id) {
        // The id is kept as passed in, and a null id is allowed.
        this.idField = id;
      }
      /// <summary>
      /// %+A prints the single id field with its name.
      /// </summary>
      public override string ToString() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DeviceCredential, string>>(new PrintfFormat<FSharpFunc<DeviceCredential, string>, Unit, string, string, DeviceCredential>("%+A")).Invoke(this); }
      public int CompareTo(DeviceCredential obj) {
        if (this != null) {
          if (obj != null) {
            IComparer comparer = LanguagePrimitives.GenericComparer;
            // Ordinal comparison of the ids decides the order, and a null id sorts before any
            // non-null id.
            return string.CompareOrdinal(this.idField, obj.idField);
          } else
            return 1;
        } else if (obj != null)
          return -1;
        else
          return 0;
      }
      /// <summary>
      /// A non-DeviceCredential argument throws InvalidCastException at the cast.
      /// </summary>
      public int CompareTo(object obj) { return this.CompareTo((DeviceCredential)obj); }
      /// <summary>
      /// The comparer argument plays no part. The result is the same ordinal id comparison as the
      /// typed overload.
      /// </summary>
      public int CompareTo(object obj, IComparer comp) {
        DeviceCredential obj_cast = (DeviceCredential)obj;
        if (this != null) {
          if ((DeviceCredential)obj != null)
            return string.CompareOrdinal(this.idField, obj_cast.idField);
          else
            return 1;
        } else if ((DeviceCredential)obj != null)
          return -1;
        else
          return 0;
      }
      /// <summary>
      /// The hash is a fixed seed added to id's string hash, because both shift terms evaluate to
      /// zero. A null id therefore hashes to -1640531527, the seed alone. String hashes differ
      /// between processes on .NET, so these values should not be stored or sent.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp) {
        if (this != null)
          return ((0 + -1640531527) + (this.idField == null ? 0 : (this.idField.GetHashCode() + ((0 << 6) + (0 >> 2)))));
        else
          return 0;
      }
      public sealed override int GetHashCode() { return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
      /// <summary>
      /// Two credentials are equal exactly when their ids are equal under case-sensitive ordinal
      /// equality, and two null ids count as equal.
      /// </summary>
      public bool Equals(DeviceCredential obj, IEqualityComparer comp) {
        if (this != null) {
          if (obj != null)
            return string.Equals(this.idField, obj.idField);
          else
            return false;
        } else
          return (object)obj == (object)null;
      }
      /// <summary>
      /// Returns false for null or for any type other than DeviceCredential.
      /// </summary>
      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        DeviceCredential self = this, other = obj as DeviceCredential;
        return other != null && self.Equals(other, comp);
      }
      /// <summary>
      /// Matches the comparer overload, so equality and GetHashCode agree on every pair.
      /// </summary>
      public bool Equals(DeviceCredential obj) {
        if (this != null) {
          if (obj != null)
            return string.Equals(this.idField, obj.idField);
          else
            return false;
        } else
          return (object)obj == (object)null;
      }
      /// <summary>
      /// A non-DeviceCredential object is never equal to this record.
      /// </summary>
      public sealed override bool Equals(object obj) {
        DeviceCredential other = obj as DeviceCredential;
        return other != null && this.Equals(other);
      }
    }
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class SsidResponse : IEquatable<SsidResponse>, IStructuralEquatable, IComparable<SsidResponse>, IComparable, IStructuralComparable {
      /// <summary>
      /// SsidResponse follows the same single-field pattern as DeviceCredential, keyed on name
      /// instead of id.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string nameField;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string name {
        [DebuggerNonUserCode] get { return nameField; }
      }
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(SsidResponse))]
      public SsidResponse(string name) {
        // The name is stored without trimming or checks, so names that differ only in case or
        // whitespace stay distinct.
        this.nameField = name;
      }
      /// <summary>
      /// %+A prints the record with its name field labelled.
      /// </summary>
      public override string ToString() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<SsidResponse, string>>(new PrintfFormat<FSharpFunc<SsidResponse, string>, Unit, string, string, SsidResponse>("%+A")).Invoke(this); }
      public int CompareTo(SsidResponse obj) {
        if (this != null) {
          if (obj != null) {
            IComparer comparer = LanguagePrimitives.GenericComparer;
            // Ordinal ordering means names are sorted by UTF-16 code units, not by culture rules.
            return string.CompareOrdinal(this.nameField, obj.nameField);
          } else
            return 1;
        } else if (obj != null)
          return -1;
        else
          return 0;
      }
      /// <summary>
      /// The cast throws for any other type, while null is sorted first by the typed overload.
      /// </summary>
      public int CompareTo(object obj) { return this.CompareTo((SsidResponse)obj); }
      /// <summary>
      /// Gives the same result as the typed CompareTo, whatever comparer is supplied.
      /// </summary>
      public int CompareTo(object obj, IComparer comp) {
        SsidResponse obj_cast = (SsidResponse)obj;
        if (this != null) {
          if ((SsidResponse)obj != null)
            return string.CompareOrdinal(this.nameField, obj_cast.nameField);
          else
            return 1;
        } else if ((SsidResponse)obj != null)
          return -1;
        else
          return 0;
      }
      /// <summary>
      /// Seed plus the name's string hash, or the seed alone (-1640531527) when name is null. Equal
      /// names give equal hashes within one process.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp) {
        if (this != null)
          return ((0 + -1640531527) + (this.nameField == null ? 0 : (this.nameField.GetHashCode() + ((0 << 6) + (0 >> 2)))));
        else
          return 0;
      }
      public sealed override int GetHashCode() { return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
      /// <summary>
      /// Equal only when both names match exactly, including case.
      /// </summary>
      public bool Equals(SsidResponse obj, IEqualityComparer comp) {
        if (this != null) {
          if (obj != null)
            return string.Equals(this.nameField, obj.nameField);
          else
            return false;
        } else
          return (object)obj == (object)null;
      }
      /// <summary>
      /// Null or a different type yields false.
      /// </summary>
      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        SsidResponse self = this, other = obj as SsidResponse;
        return other != null && self.Equals(other, comp);
      }
      /// <summary>
      /// Uses the same rule as the comparer overload, so the two overloads cannot disagree.
      /// </summary>
      public bool Equals(SsidResponse obj) {
        if (this != null) {
          if (obj != null)
            return string.Equals(this.nameField, obj.nameField);
          else
            return false;
        } else
          return (object)obj == (object)null;
      }
      /// <summary>
      /// Anything that is not an SsidResponse compares unequal.
      /// </summary>
      public sealed override bool Equals(object obj) {
        SsidResponse other = obj as SsidResponse;
        return other != null && this.Equals(other);
      }
    }
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class PgpKey : IEquatable<PgpKey>, IStructuralEquatable, IComparable<PgpKey>, IComparable, IStructuralComparable {
      /// <summary>
      /// PgpKey exposes handle and managed_key_handle as record fields 0 and 1.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string handleField;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string handle {
        [DebuggerNonUserCode] get { return handleField; }
      }
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string managedKeyHandleField;

      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public string managed_key_handle {
        [DebuggerNonUserCode] get { return managedKeyHandleField; }
      }
      /// <summary>
      /// field2 through field6 have no property in this class, so they can be read only from inside
      /// the assembly.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string field2;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string field3;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string field4;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string field5;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string field6;
    }
  }
}
