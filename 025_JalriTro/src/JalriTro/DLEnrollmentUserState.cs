/*
 * Immutable record describing a user's part in enrollment: a usage value, a join type and an
 * optional directory user. Values are stored exactly as passed. Equality, hashing and ordering
 * take usage, then join type, then the optional user. The structural overloads hand their comparer
 * down to each of the three fields. Because the user is an F# option, the absent case is None,
 * which F# represents as null at run time. C# callers must wrap a present user in FSharpOption
 * rather than passing it bare.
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
  public sealed class DLEnrollmentUserState : IEquatable<DLEnrollmentUserState>, IStructuralEquatable, IComparable<DLEnrollmentUserState>, IComparable, IStructuralComparable {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly DLEnrollmentUserUsage UsageValue;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly DirectoryUserJoinType JoinTypeValue;

    /// <summary>
    /// None is stored as null here, but F# generic comparison and hashing treat it as a real value,
    /// so two states without a user still compare equal.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly FSharpOption<DirectoryUser> UserInfoOption;

    /// <summary>
    /// The intended use of the user for enrollment
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public DLEnrollmentUserUsage Usage => UsageValue;

    /// <summary>
    /// Whether the user is local to the device or domain-joined
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public DirectoryUserJoinType JoinType => JoinTypeValue;

    /// <summary>
    /// Returns None, which is null at run time, when no directory user is attached, so read Value
    /// only after checking for Some.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public FSharpOption<DirectoryUser> UserInfo => UserInfoOption;

    /// <summary>
    /// Keeps every field and property from trimming so the reflection-driven %+A formatting in
    /// ToString can still read them.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentUserState))]
    public DLEnrollmentUserState(DLEnrollmentUserUsage usage, DirectoryUserJoinType joinType, FSharpOption<DirectoryUser> userInfo) {
      UsageValue = usage;
      JoinTypeValue = joinType;
      UserInfoOption = userInfo;
    }

    /// <summary>
    /// Prints the record through F# %+A formatting, including the option as None or Some.
    /// </summary>
    public override string ToString() => Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<DLEnrollmentUserState, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<DLEnrollmentUserState, string>, Microsoft.FSharp.Core.Unit, string, string, DLEnrollmentUserState>("%+A")).Invoke(this);

    /// <summary>
    /// Usage dominates: when usages differ, join type and user are never consulted. With equal
    /// usage and join type, a state holding None sorts before one holding Some user under F#
    /// generic comparison.
    /// </summary>
    public int CompareTo(DLEnrollmentUserState obj) {
      if (obj == null) return 1;
      int compare0 = UsageValue.CompareTo((object)obj.UsageValue, LanguagePrimitives.GenericComparer);
      if (compare0 != 0) return compare0;
      int compare1 = JoinTypeValue.CompareTo((object)obj.JoinTypeValue, LanguagePrimitives.GenericComparer);
      if (compare1 != 0) return compare1;
      return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.GenericComparer, UserInfoOption, obj.UserInfoOption);
    }
    public int CompareTo(object obj) => CompareTo((DLEnrollmentUserState)obj);
    /// <summary>
    /// Follows the same order as the typed overload, but the given comparer replaces the F# default
    /// for all three fields.
    /// </summary>
    public int CompareTo(object obj, IComparer comp) {
      var other = (DLEnrollmentUserState)obj;
      if (other == null) return 1;
      int compare0 = UsageValue.CompareTo((object)other.UsageValue, comp);
      if (compare0 != 0) return compare0;
      int compare1 = JoinTypeValue.CompareTo((object)other.JoinTypeValue, comp);
      if (compare1 != 0) return compare1;
      return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, UserInfoOption, other.UserInfoOption);
    }

    /// <summary>
    /// Mixes the fields in reverse order, user option first, so the usage hash is blended last.
    /// Starting from 0, the first step gives -1640531527 plus the option's hash, and a None user
    /// contributes 0 to it.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) {
      int hash = 0;
      hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, UserInfoOption) + ((hash << 6) + (hash >> 2)));
      hash = -1640531527 + (JoinTypeValue.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
      hash = -1640531527 + (UsageValue.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
      return hash;
    }
    public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// Every field check receives the comparer, so custom equality rules reach the usage, the join
    /// type and the wrapped user.
    /// </summary>
    public bool Equals(DLEnrollmentUserState obj, IEqualityComparer comp) => this != null && obj != null && (UsageValue.Equals(obj.UsageValue, comp) && (JoinTypeValue.Equals((object)obj.JoinTypeValue, comp) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, UserInfoOption, obj.UserInfoOption)));
    public bool Equals(object obj, IEqualityComparer comp) => obj is DLEnrollmentUserState && Equals((DLEnrollmentUserState)obj, comp);
    /// <summary>
    /// ER equality treats two None options as equal and compares a present user by its own F#
    /// equality.
    /// </summary>
    public bool Equals(DLEnrollmentUserState obj) => this != null && (obj != null && (UsageValue.Equals(obj.UsageValue) && (JoinTypeValue.Equals(obj.JoinTypeValue) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(UserInfoOption, obj.UserInfoOption))));
    /// <summary>
    /// Returns false for null or any other type instead of throwing, unlike CompareTo(object).
    /// </summary>
    public sealed override bool Equals(object obj) => obj is DLEnrollmentUserState && Equals((DLEnrollmentUserState)obj);
  }
}
