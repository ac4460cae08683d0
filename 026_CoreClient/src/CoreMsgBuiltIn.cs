/*
 * Immutable message records nested in CoreMsg that hold constructor arguments in internal backing
 * fields, expose them through getter-only properties, and supply value equality, hashing and, for
 * some types, ordering over those fields. CreatePgpKeyRequest wraps a CreatePgpKeyV2 and passes
 * its equality and hashing on to it, while DeletePgpKey and DeletePgpKeyRequest each hold one
 * string that is compared ordinally. The comparer-taking hash methods here all fold field hashes
 * with the same shift-and-add mix. Every Equals(object) does an as-cast and then calls the typed
 * overload, so an argument of another type is simply unequal. Each ToString formats the record
 * with F# %+A, which reads the fields by reflection.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Microsoft.FSharp.Core;


namespace CoreClient
{
public static partial class CoreMsg
{
  public sealed partial class DeleteAllProfilesRequest : IEquatable<DeleteAllProfilesRequest>, IStructuralEquatable, IComparable<DeleteAllProfilesRequest>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Sends the parameterless hash through the comparer overload with F#'s generic equality
    /// comparer, so both hash entry points give the same value for the same instance.
    /// </summary>
    [DebuggerNonUserCode]
    public override int GetHashCode()
    {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Two requests are equal when their yd values are equal under comp. A null obj gives false.
    /// </summary>
    public bool Equals(DeleteAllProfilesRequest obj, IEqualityComparer comp)
    {
      return this == null ? obj == null : (obj != null && yd.Equals(obj.yd, comp));
    }
    /// <summary>
    /// A null argument or one of another type fails the as-cast and returns false without reaching
    /// the typed overload.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      var objTyped = obj as DeleteAllProfilesRequest;
      return objTyped != null && Equals(objTyped, comp);
    }
    /// <summary>
    /// This has the same shape as the comparer overload, but it uses yd's own Equals instead of
    /// passing a comparer.
    /// </summary>
    public bool Equals(DeleteAllProfilesRequest obj)
    {
      return this == null ? obj == null : (obj != null && yd.Equals(obj.yd));
    }
    public override bool Equals(object obj)
    {
      var objTyped = obj as DeleteAllProfilesRequest;
      return objTyped != null && Equals(objTyped);
    }
  }

  /// <summary>
  /// A five-field record that implements only the equality interfaces, so instances can be hashed
  /// and compared for equality but not sorted through IComparable.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class CreatePgpKeyV2 : IEquatable<CreatePgpKeyV2>, IStructuralEquatable
  {
    /// <summary>
    /// The backing fields are hidden from the debugger so only the properties show. They have no
    /// setters and are assigned only in the constructor, though being internal they are writable
    /// from elsewhere in this assembly.
    /// </summary>
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal string _profile_id;
    /// <summary>
    /// The index passed to CompilationMapping fixes each field's position in the record for F#
    /// reflection and %A formatting. Indices 0 to 4 follow the constructor parameter order.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string profile_id
    {
      [DebuggerNonUserCodeAttribute]
      get { return _profile_id; }
    }
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal string _user_name;
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public string user_name
    {
      [DebuggerNonUserCodeAttribute]
      get { return _user_name; }
    }
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal string _user_email;
    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public string user_email
    {
      [DebuggerNonUserCodeAttribute]
      get { return _user_email; }
    }
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal string _user_comment;
    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public string user_comment
    {
      [DebuggerNonUserCodeAttribute]
      get { return _user_comment; }
    }
    /// <summary>
    /// Null is a distinct value for lifespan_days. Both Equals overloads treat two nulls as equal
    /// and treat null as unequal to any number.
    /// </summary>
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal int? _lifespan_days;
    [CompilationMapping(SourceConstructFlags.Field, 4)]
    public int? lifespan_days
    {
      [DebuggerNonUserCodeAttribute]
      get { return _lifespan_days; }
    }
    /// <summary>
    /// DynamicDependency tells the trimmer to keep every field and property of this type, which the
    /// reflection-based %+A formatting in ToString needs.
    /// </summary>
    [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CreatePgpKeyV2))]
    public CreatePgpKeyV2(string profile_id, string user_name, string user_email, string user_comment, int? lifespan_days)
    {
      // Arguments are stored as given with no validation, so null strings are allowed. That is why
      // every string is null-checked when hashing.
      _profile_id = profile_id;
      _user_name = user_name;
      _user_email = user_email;
      _user_comment = user_comment;
      _lifespan_days = lifespan_days;
    }

    /// <summary>
    /// %+A prints the record in F# record syntax with each field name beside its value, which is
    /// useful in logs and in the debugger.
    /// </summary>
    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CreatePgpKeyV2, string>>(new PrintfFormat<FSharpFunc<CreatePgpKeyV2, string>, Unit, string, string, CreatePgpKeyV2>("%+A")).Invoke(this);
    }
    /// <summary>
    /// Each step adds one field hash to the previous total after mixing it as (num &lt;&lt; 6) +
    /// (num &gt;&gt; 2), plus a fixed constant. With num starting at 0, the first step is just that
    /// field's hash minus 1640531527, and later steps depend on everything folded before them.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this == null) return 0;
      int num = 0;
      // lifespan_days is hashed first through the comparer, then the strings in reverse
      // declaration order, so profile_id is mixed in last.
      num = -1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, _lifespan_days) + ((num <<  6) + (num >> 2));
      // String hashes use string.GetHashCode and ignore comp, with null adding 0. On .NET Core,
      // string hashes are randomised per process, so these values must not be stored or sent
      // between processes.
      num = -1640531527 + (_user_comment == null ? 0 : _user_comment.GetHashCode()) + ((num <<  6) + (num >> 2));
      num = -1640531527 + (_user_email == null ? 0 : _user_email.GetHashCode()) + ((num <<  6) + (num >> 2));
      num = -1640531527 + (_user_name == null ? 0 : _user_name.GetHashCode()) + ((num <<  6) + (num >> 2));
      num = -1640531527 + (_profile_id == null ? 0 : _profile_id.GetHashCode()) + ((num <<  6) + (num >> 2));
      return num;
    }
    [DebuggerNonUserCode]
    public override int GetHashCode()
    {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// The strings are compared with string.Equals, which is ordinal and case-sensitive, and only
    /// lifespan_days goes through comp. The &amp;&amp; chain stops at the first field that differs,
    /// in declaration order.
    /// </summary>
    public bool Equals(CreatePgpKeyV2 obj, IEqualityComparer comp)
    {
      return this == null ? obj == null : (obj != null && string.Equals(_profile_id, obj._profile_id) && string.Equals(_user_name, obj._user_name) && string.Equals(_user_email, obj._user_email) && string.Equals(_user_comment, obj._user_comment) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, _lifespan_days, obj._lifespan_days));
    }
    public bool Equals(object obj, IEqualityComparer comp)
    {
      var objTyped = obj as CreatePgpKeyV2;
      return objTyped != null && Equals(objTyped, comp);
    }
    /// <summary>
    /// No comparer is supplied here, so lifespan_days uses F#'s generic equality directly. The
    /// string fields are compared exactly as in the comparer overload.
    /// </summary>
    public bool Equals(CreatePgpKeyV2 obj)
    {
      return this == null ? obj == null : (obj != null && string.Equals(_profile_id, obj._profile_id) && string.Equals(_user_name, obj._user_name) && string.Equals(_user_email, obj._user_email) && string.Equals(_user_comment, obj._user_comment) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_lifespan_days, obj._lifespan_days));
    }
    public override bool Equals(object obj)
    {
      var objTyped = obj as CreatePgpKeyV2;
      return objTyped != null && Equals(objTyped);
    }
  }

  /// <summary>
  /// A single-field wrapper record whose equality and hashing defer to the inner CreatePgpKeyV2, so
  /// two requests are equal exactly when their payloads are.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class CreatePgpKeyRequest : IEquatable<CreatePgpKeyRequest>, IStructuralEquatable
  {
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal CoreMsg.CreatePgpKeyV2 _CreatePgpKeyV2;
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public CoreMsg.CreatePgpKeyV2 CreatePgpKeyV2
    {
      [DebuggerNonUserCodeAttribute]
      get { return _CreatePgpKeyV2; }
    }
    [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CreatePgpKeyRequest))]
    public CreatePgpKeyRequest(CoreMsg.CreatePgpKeyV2 createPgpKeyV2)
    {
      // The reference is stored as given. Null is accepted here, but GetHashCode and both typed
      // Equals overloads dereference the field and then throw NullReferenceException.
      _CreatePgpKeyV2 = createPgpKeyV2;
    }

    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CreatePgpKeyRequest, string>>(new PrintfFormat<FSharpFunc<CreatePgpKeyRequest, string>, Unit, string, string, CreatePgpKeyRequest>("%+A")).Invoke(this);
    }
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this == null) return 0;
      int num = 0;
      // comp is passed down so the inner lifespan_days hash uses the same comparer. The result is
      // the inner hash minus 1640531527, since num is still 0 when the mix is applied.
      num = -1640531527 + _CreatePgpKeyV2.GetHashCode(comp) + ((num <<  6) + (num >> 2));
      return num;
    }
    [DebuggerNonUserCode]
    public override int GetHashCode()
    {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    public bool Equals(CreatePgpKeyRequest obj, IEqualityComparer comp)
    {
      // comp is forwarded unchanged to the inner record's comparer-based Equals.
      return this == null ? obj == null : (obj != null && _CreatePgpKeyV2.Equals(obj._CreatePgpKeyV2, comp));
    }
    public bool Equals(object obj, IEqualityComparer comp)
    {
      var objTyped = obj as CreatePgpKeyRequest;
      return objTyped != null && Equals(objTyped, comp);
    }
    public bool Equals(CreatePgpKeyRequest obj)
    {
      return this == null ? obj == null : (obj != null && _CreatePgpKeyV2.Equals(obj._CreatePgpKeyV2));
    }
    public override bool Equals(object obj)
    {
      var objTyped = obj as CreatePgpKeyRequest;
      return objTyped != null && Equals(objTyped);
    }
  }

  /// <summary>
  /// A one-string record that is ordered and compared for equality by ordinal value. Its only
  /// property, akh, returns that string.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class DeletePgpKey : IEquatable<DeletePgpKey>, IStructuralEquatable, IComparable<DeletePgpKey>, IComparable, IStructuralComparable
  {
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal string _deletePgpKey;
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string akh
    {
      [DebuggerNonUserCodeAttribute]
      get { return _deletePgpKey; }
    }
    [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DeletePgpKey))]
    public DeletePgpKey(string deletePgpKey)
    {
      _deletePgpKey = deletePgpKey;
    }

    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DeletePgpKey, string>>(new PrintfFormat<FSharpFunc<DeletePgpKey, string>, Unit, string, string, DeletePgpKey>("%+A")).Invoke(this);
    }
    /// <summary>
    /// A null instance sorts before any non-null one. Otherwise the strings are compared ordinally
    /// by UTF-16 code unit, so "B" (66) sorts before "a" (97), and a null key sorts before any
    /// non-null key.
    /// </summary>
    public int CompareTo(DeletePgpKey obj)
    {
      if (this == null) return obj == null ? 0 : -1;
      if (obj == null) return 1;
      System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
      return string.CompareOrdinal(_deletePgpKey, obj._deletePgpKey);
    }
    /// <summary>
    /// The cast throws InvalidCastException for an object of another type. A null argument casts to
    /// null, so the typed overload returns 1.
    /// </summary>
    public int CompareTo(object obj)
    {
      return CompareTo((DeletePgpKey)obj);
    }
    /// <summary>
    /// The ordering is ordinal regardless of comp and matches the typed CompareTo, with the same
    /// null rules.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      DeletePgpKey objTyped = (DeletePgpKey)obj;
      return this == null ? (objTyped == null ? 0 : -1) : (objTyped == null ? 1 : string.CompareOrdinal(_deletePgpKey, objTyped._deletePgpKey));
    }
    /// <summary>
    /// A null key hashes to -1640531527. Any other key hashes to its string hash minus 1640531527,
    /// wrapping around on overflow in an unchecked context.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this == null) return 0;
      int num = 0;
      num = -1640531527 + (_deletePgpKey == null ? 0 : _deletePgpKey.GetHashCode()) + ((num <<  6) + (num >> 2));
      return num;
    }
    [DebuggerNonUserCode]
    public override int GetHashCode()
    {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// comp does not change the result. The comparison is ordinal and case-sensitive, so "Key" and
    /// "key" are unequal, which matches CompareOrdinal: CompareTo returns 0 exactly when this
    /// returns true, including when both keys are null.
    /// </summary>
    public bool Equals(DeletePgpKey obj, IEqualityComparer comp)
    {
      return this == null ? obj == null : (obj != null && string.Equals(_deletePgpKey, obj._deletePgpKey));
    }
    public bool Equals(object obj, IEqualityComparer comp)
    {
      var objTyped = obj as DeletePgpKey;
      return objTyped != null && Equals(objTyped, comp);
    }
    public bool Equals(DeletePgpKey obj)
    {
      return this == null ? obj == null : (obj != null && string.Equals(_deletePgpKey, obj._deletePgpKey));
    }
    public override bool Equals(object obj)
    {
      var objTyped = obj as DeletePgpKey;
      return objTyped != null && Equals(objTyped);
    }
  }

  /// <summary>
  /// Same layout and rules as DeletePgpKey, but its property is named DeletePgpKey and returns the
  /// raw string, not a DeletePgpKey record.
  /// </summary>
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class DeletePgpKeyRequest : IEquatable<DeletePgpKeyRequest>, IStructuralEquatable, IComparable<DeletePgpKeyRequest>, IComparable, IStructuralComparable
  {
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal string _DeletePgpKey;
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string DeletePgpKey
    {
      [DebuggerNonUserCodeAttribute]
      get { return _DeletePgpKey; }
    }
    [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DeletePgpKeyRequest))]
    public DeletePgpKeyRequest(string deletePgpKey)
    {
      _DeletePgpKey = deletePgpKey;
    }

    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DeletePgpKeyRequest, string>>(new PrintfFormat<FSharpFunc<DeletePgpKeyRequest, string>, Unit, string, string, DeletePgpKeyRequest>("%+A")).Invoke(this);
    }
    /// <summary>
    /// Nulls sort first, then ordinal string order, exactly as in DeletePgpKey.CompareTo.
    /// </summary>
    public int CompareTo(DeletePgpKeyRequest obj)
    {
      if (this == null) return obj == null ? 0 : -1;
      if (obj == null) return 1;
      System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
      return string.CompareOrdinal(_DeletePgpKey, obj._DeletePgpKey);
    }
    public int CompareTo(object obj)
    {
      return CompareTo((DeletePgpKeyRequest)obj);
    }
    /// <summary>
    /// The comparer argument is not consulted, and an object of another type throws
    /// InvalidCastException at the cast.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      DeletePgpKeyRequest objTyped = (DeletePgpKeyRequest)obj;
      return this == null ? (objTyped == null ? 0 : -1) : (objTyped == null ? 1 : string.CompareOrdinal(_DeletePgpKey, objTyped._DeletePgpKey));
    }
    /// <summary>
    /// The single-field mix reduces to the key's hash minus 1640531527, or -1640531527 itself when
    /// the key is null.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this == null) return 0;
      int num = 0;
      num = -1640531527 + (_DeletePgpKey == null ? 0 : _DeletePgpKey.GetHashCode()) + ((num <<  6) + (num >> 2));
      return num;
    }
    [DebuggerNonUserCode]
    public override int GetHashCode()
    {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Ordinal and case-sensitive regardless of comp, which keeps equality consistent with
    /// CompareTo.
    /// </summary>
    public bool Equals(DeletePgpKeyRequest obj, IEqualityComparer comp)
    {
      return this == null ? obj == null : (obj != null && string.Equals(_DeletePgpKey, obj._DeletePgpKey));
    }
    public bool Equals(object obj, IEqualityComparer comp)
    {
      var objTyped = obj as DeletePgpKeyRequest;
      return objTyped != null && Equals(objTyped, comp);
    }
    public bool Equals(DeletePgpKeyRequest obj)
    {
      return this == null ? obj == null : (obj != null && string.Equals(_DeletePgpKey, obj._DeletePgpKey));
    }
    public override bool Equals(object obj)
    {
      var objTyped = obj as DeletePgpKeyRequest;
      return objTyped != null && Equals(objTyped);
    }
  }

  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed partial class ConfigureGit : IEquatable<ConfigureGit>, IStructuralEquatable, IComparable<ConfigureGit>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Three strings followed by three flags, with field indices 0 to 5 in constructor order.
    /// </summary>
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal string _repo_path;
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string repo_path
    {
      [DebuggerNonUserCodeAttribute]
      get { return _repo_path; }
    }
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal string _key_fingerprint;
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public string key_fingerprint
    {
      [DebuggerNonUserCodeAttribute]
      get { return _key_fingerprint; }
    }
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal string _gpg_cli_path;
    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public string gpg_cli_path
    {
      [DebuggerNonUserCodeAttribute]
      get { return _gpg_cli_path; }
    }
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal bool _always_sign;
    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public bool always_sign
    {
      [DebuggerNonUserCodeAttribute]
      get { return _always_sign; }
    }
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal bool _set_email;
    [CompilationMapping(SourceConstructFlags.Field, 4)]
    public bool set_email
    {
      [DebuggerNonUserCodeAttribute]
      get { return _set_email; }
    }
    [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
    internal bool _set_name;
    [CompilationMapping(SourceConstructFlags.Field, 5)]
    public bool set_name
    {
      [DebuggerNonUserCodeAttribute]
      get { return _set_name; }
    }
    /// <summary>
    /// DynamicDependency keeps all six fields and properties from being trimmed, so
    /// reflection-based formatting can still read them.
    /// </summary>
    [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ConfigureGit))]
    public ConfigureGit(string repo_path, string key_fingerprint, string gpg_cli_path, bool always_sign, bool set_email, bool set_name)
    {
      // Values are stored unvalidated, and null strings are allowed.
      _repo_path = repo_path;
      _key_fingerprint = key_fingerprint;
      _gpg_cli_path = gpg_cli_path;
      _always_sign = always_sign;
      _set_email = set_email;
      _set_name = set_name;
    }

    public override string ToString()
    {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ConfigureGit, string>>(new PrintfFormat<FSharpFunc<ConfigureGit, string>, Unit, string, string, ConfigureGit>("%+A")).Invoke(this);
    }
    /// <summary>
    /// A null instance sorts first, and otherwise repo_path decides the order by ordinal
    /// comparison.
    /// </summary>
    public int CompareTo(ConfigureGit obj)
    {
      if (this == null) return obj == null ? 0 : -1;
      if (obj == null) return 1;
      System.Collections.IComparer comp = LanguagePrimitives.GenericComparer;
      // Paths "/a" and "/b" give a negative result that is returned at once. Only equal repo_path
      // values, including two nulls, fall through to CoreMsg.vy with this, obj and a null third
      // argument.
      int num = string.CompareOrdinal(_repo_path, obj._repo_path);
      if (num < 0) return num;
      else if (num > 0) return num;
      else return CoreMsg.vy(this, obj, null);
    }
    /// <summary>
    /// The cast throws InvalidCastException for a non-ConfigureGit argument. A null argument casts
    /// to null, and the typed overload then returns 1.
    /// </summary>
    public int CompareTo(object obj)
    {
      return CompareTo((ConfigureGit)obj);
    }
  }
}

}
