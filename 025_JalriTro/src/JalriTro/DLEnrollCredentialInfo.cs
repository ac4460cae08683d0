/*
 * Immutable record pairing a handle string with a credential ID string, giving them value
 * equality, hashing and ordering for C# and F# callers. Both strings are stored exactly as passed.
 * Every comparison, equality and hash member looks only at these two strings and ignores any
 * comparer handed to it, so the structural overloads give the same results as the plain ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace JalriTro {
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class DLEnrollCredentialInfo : IEquatable<DLEnrollCredentialInfo>, IStructuralEquatable, IComparable<DLEnrollCredentialInfo>, IComparable, IStructuralComparable {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly string HandleValue;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly string CredentialIdValue;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public string Handle => HandleValue;

    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public string CredentialId => CredentialIdValue;

    /// <summary>
    /// Keeps the fields and properties from trimming so the reflection behind the %+A formatting in
    /// ToString can still see them.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollCredentialInfo))]
    public DLEnrollCredentialInfo(string handle, string credentialId) {
      HandleValue = handle;
      CredentialIdValue = credentialId;
    }

    public override string ToString() => Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<DLEnrollCredentialInfo, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<DLEnrollCredentialInfo, string>, Microsoft.FSharp.Core.Unit, string, string, DLEnrollCredentialInfo>("%+A")).Invoke(this);

    /// <summary>
    /// Orders by Handle first and CredentialId second, both ordinally. For example, ("a","z") sorts
    /// before ("b","a") because the handles already differ. A null string sorts before any non-null
    /// one.
    /// </summary>
    public int CompareTo(DLEnrollCredentialInfo obj) {
      if (obj == null) return 1;
      int compare0 = string.CompareOrdinal(HandleValue, obj.HandleValue);
      if (compare0 != 0) return compare0;
      return string.CompareOrdinal(CredentialIdValue, obj.CredentialIdValue);
    }
    /// <summary>
    /// A null argument gives 1, while a non-matching type throws InvalidCastException from the
    /// cast.
    /// </summary>
    public int CompareTo(object obj) => CompareTo((DLEnrollCredentialInfo)obj);
    /// <summary>
    /// The comparer argument is unused, so this returns exactly what the typed CompareTo returns.
    /// </summary>
    public int CompareTo(object obj, IComparer comp) {
      var other = (DLEnrollCredentialInfo)obj;
      if (other == null) return 1;
      int compare0 = string.CompareOrdinal(HandleValue, other.HandleValue);
      if (compare0 != 0) return compare0;
      return string.CompareOrdinal(CredentialIdValue, other.CredentialIdValue);
    }

    /// <summary>
    /// Hashes CredentialId before Handle, the reverse of field order, and a null string adds 0.
    /// String hash codes in .NET can differ between process runs, so this value is only meaningful
    /// in memory.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) {
      int hash = 0;
      hash = -1640531527 + ((CredentialIdValue == null ? 0 : CredentialIdValue.GetHashCode()) + ((hash << 6) + (hash >> 2)));
      hash = -1640531527 + ((HandleValue == null ? 0 : HandleValue.GetHashCode()) + ((hash << 6) + (hash >> 2)));
      return hash;
    }
    public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// Uses an ordinal, case-sensitive match on both strings, where two nulls count as equal; the
    /// comparer is ignored.
    /// </summary>
    public bool Equals(DLEnrollCredentialInfo obj, IEqualityComparer comp) => this != null && obj != null && (string.Equals(HandleValue, obj.HandleValue) && string.Equals(CredentialIdValue, obj.CredentialIdValue));
    public bool Equals(object obj, IEqualityComparer comp) => obj is DLEnrollCredentialInfo && Equals((DLEnrollCredentialInfo)obj, comp);
    public bool Equals(DLEnrollCredentialInfo obj) => this != null && (obj != null && (string.Equals(HandleValue, obj.HandleValue) && string.Equals(CredentialIdValue, obj.CredentialIdValue)));
    /// <summary>
    /// Returns false for null or a foreign type rather than throwing.
    /// </summary>
    public sealed override bool Equals(object obj) => obj is DLEnrollCredentialInfo && Equals((DLEnrollCredentialInfo)obj);
  }
}
