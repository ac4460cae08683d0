/*
 * Immutable record holding a directory user, a certificate public key as raw bytes and a string to
 * be signed, with value equality, hashing and ordering for both C# and F# callers. The constructor
 * stores the three references exactly as passed, with no copy or validation. Every equality, hash
 * and ordering member walks the same three fields. Comparison and equality take the user first,
 * then the key bytes by content, then the string ordinally. Two instances built from different
 * arrays holding the same bytes therefore count as equal and sort together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using static KmEnvironment.User;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace JalriTro {
  [Serializable]
  [CompilationMapping(SourceConstructFlags.RecordType)]
  public sealed class DLAzurePublishState : IEquatable<DLAzurePublishState>, IStructuralEquatable, IComparable<DLAzurePublishState>, IComparable, IStructuralComparable {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly DirectoryUser EnrollmentUserValue;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly byte[] CertPubKeyBytes;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly string JwtToBeSignedValue;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public DirectoryUser EnrollmentUser => EnrollmentUserValue;

    /// <summary>
    /// Public key of the device certificate
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public byte[] DLCertPubKey => CertPubKeyBytes;

    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public string JwtToBeSigned => JwtToBeSignedValue;

    /// <summary>
    /// Keeps every field and property from being trimmed away, so the reflection that F# structured
    /// printing in ToString relies on can still find them.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLAzurePublishState))]
    public DLAzurePublishState(DirectoryUser enrollmentUser, byte[] dLCertPubKey, string jwtToBeSigned) {
      EnrollmentUserValue = enrollmentUser;
      CertPubKeyBytes = dLCertPubKey;
      JwtToBeSignedValue = jwtToBeSigned;
    }

    /// <summary>
    /// Renders the record with F# %+A structured formatting, which reads the fields through
    /// reflection.
    /// </summary>
    public override string ToString() => Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<DLAzurePublishState, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<DLAzurePublishState, string>, Microsoft.FSharp.Core.Unit, string, string, DLAzurePublishState>("%+A")).Invoke(this);

    /// <summary>
    /// Example: two states with equal users and equal key bytes but strings "Ab" and "ab" compare
    /// ordinally by UTF-16 code. 'A' (65) comes before 'a' (97), so the first sorts lower. A null
    /// argument puts this instance after it.
    /// </summary>
    public int CompareTo(DLAzurePublishState obj) {
      if (obj == null) return 1;
      int compare0 = EnrollmentUserValue.CompareTo((object)obj.EnrollmentUserValue, LanguagePrimitives.GenericComparer);
      if (compare0 != 0) return compare0;
      // F# generic comparison compares the arrays by their elements, not by reference.
      int compare1 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.GenericComparer, CertPubKeyBytes, obj.CertPubKeyBytes);
      if (compare1 != 0) return compare1;
      return string.CompareOrdinal(JwtToBeSignedValue, obj.JwtToBeSignedValue);
    }
    /// <summary>
    /// A null argument casts to null and yields 1, while an object of any other type throws
    /// InvalidCastException.
    /// </summary>
    public int CompareTo(object obj) => CompareTo((DLAzurePublishState)obj);
    /// <summary>
    /// Follows the same field order as the typed overload, but the supplied comparer reaches the
    /// user and key comparisons; the string still compares ordinally.
    /// </summary>
    public int CompareTo(object obj, IComparer comp) {
      var other = (DLAzurePublishState)obj;
      if (other == null) return 1;
      int compare0 = EnrollmentUserValue.CompareTo((object)other.EnrollmentUserValue, comp);
      if (compare0 != 0) return compare0;
      int compare1 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, CertPubKeyBytes, other.CertPubKeyBytes);
      if (compare1 != 0) return compare1;
      return string.CompareOrdinal(JwtToBeSignedValue, other.JwtToBeSignedValue);
    }

    /// <summary>
    /// Fields are mixed in reverse declaration order. Each step adds -1640531527, the field's hash
    /// and a shift blend of the running value, so starting from 0 the first step gives -1640531527
    /// plus the string's hash. Overflow wraps silently under the default unchecked context.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) {
      int hash = 0;
      // A null string contributes 0, and its hash ignores the comparer.
      hash = -1640531527 + ((JwtToBeSignedValue == null ? 0 : JwtToBeSignedValue.GetHashCode()) + ((hash << 6) + (hash >> 2)));
      hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, CertPubKeyBytes) + ((hash << 6) + (hash >> 2)));
      hash = -1640531527 + (EnrollmentUserValue.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
      return hash;
    }
    public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// The comparer flows into the user and key checks, but the string uses plain ordinal equality,
    /// where two nulls match.
    /// </summary>
    public bool Equals(DLAzurePublishState obj, IEqualityComparer comp) => this != null && obj != null && (EnrollmentUserValue.Equals((object)obj.EnrollmentUserValue, comp) && (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, CertPubKeyBytes, obj.CertPubKeyBytes) && string.Equals(JwtToBeSignedValue, obj.JwtToBeSignedValue)));
    public bool Equals(object obj, IEqualityComparer comp) => obj is DLAzurePublishState && Equals((DLAzurePublishState)obj, comp);
    public bool Equals(DLAzurePublishState obj) => this != null && (obj != null && (EnrollmentUserValue.Equals(obj.EnrollmentUserValue) && (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(CertPubKeyBytes, obj.CertPubKeyBytes) && string.Equals(JwtToBeSignedValue, obj.JwtToBeSignedValue))));
    /// <summary>
    /// Returns false for null or any other type instead of throwing, unlike CompareTo(object).
    /// </summary>
    public sealed override bool Equals(object obj) => obj is DLAzurePublishState && Equals((DLAzurePublishState)obj);
  }
}
