/*
 * Defines three immutable-by-interface types: a user identity pairing a principal name with a host
 * domain, a snapshot of unenroll progress made of optional fields, a warning list and an optional
 * event logger, and a two-case choice between creating and confirming a PIN. No public member
 * changes a field after construction, so a changed state means building a new instance. All three
 * supply structural equality and hashing over their field or case values. The identity and PIN
 * types also supply ordering, so they can serve as keys in sorted collections. Their text form
 * comes from FSharp.Core's %+A formatting rather than hand-written code.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using static EltaRio.Basic;
using BIEventClient;
using static KmEnvironment.User;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace JalriTro
{
    /// <summary>
    /// F# record of two strings; equality, hashing and ordering all use both strings, with the
    /// principal name compared first.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class ADUserInfo : IEquatable<ADUserInfo>, IStructuralEquatable, IComparable<ADUserInfo>, IComparable, IStructuralComparable
    {
        internal string userPrincipalName;
        internal string hostDomain;
        /// <summary>
        /// Field index 0 marks UPN as the first record field, which F# reflection and %+A printing
        /// use to order the fields.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string UPN => userPrincipalName;
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public string HostDomain => hostDomain;
        /// <summary>
        /// Keeps every field and property of the type from being trimmed away, because the
        /// reflection-based %+A printing in ToString reads them at run time.
        /// </summary>
        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields
            | DynamicallyAccessedMemberTypes.NonPublicFields
            | DynamicallyAccessedMemberTypes.PublicProperties
            | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(ADUserInfo)
        )]
        public ADUserInfo(
            string uPN,
            string hostDomain)
        {
            // No null check here: either string may be null, and the equality, hash and ordering
            // members below all accept null values.
            this.userPrincipalName = uPN;
            this.hostDomain = hostDomain;
        }
        /// <summary>
        /// Prints the record with its field names through FSharp.Core's %+A format; the format
        /// object is rebuilt on each call.
        /// </summary>
        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ADUserInfo, string>>(
                new PrintfFormat<FSharpFunc<ADUserInfo, string>,
                    Unit, string, string, ADUserInfo>("%+A")).Invoke(this);
        /// <summary>
        /// Orders by UPN, then by HostDomain, both with ordinal char-code comparison, so case and
        /// culture are not folded: comparing UPN "a@x" with "B@x" gives a positive result because
        /// 'a' (97) comes after 'B' (66).
        /// </summary>
        public int CompareTo(ADUserInfo obj)
        {
            // A null argument sorts before any instance; this branch keeps the same rule for a
            // null receiver.
            if (this is null) {
                return obj is null ? 0 : -1;
            } else {
                if (obj is null) {
                    return 1;
                } else {
                    int c;
                    // Only the sign carries meaning: any nonzero UPN result is returned as is, and
                    // HostDomain is consulted only on a tie.
                    c = string.CompareOrdinal(UPN, obj.UPN);
                    if (c < 0) {
                        return c;
                    } else if (c > 0) {
                        return c;
                    } else {
                        return string.CompareOrdinal(HostDomain, obj.HostDomain);
                    }
                }
            }
        }
        /// <summary>
        /// Throws InvalidCastException when obj is not an ADUserInfo; a null obj casts to null and
        /// this instance sorts after it, returning 1.
        /// </summary>
        public int CompareTo(object obj) => CompareTo((ADUserInfo)obj);
        /// <summary>
        /// Gives the same result as CompareTo(ADUserInfo) and never consults comp.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var p2 = (ADUserInfo)obj;
            if (this is null) {
                return (ADUserInfo)obj is null ? 0 : -1;
            } else {
                if ((ADUserInfo)obj is null) {
                    return 1;
                } else {
                    var c1 = string.CompareOrdinal(UPN, p2.UPN);
                    if (c1 < 0) {
                        return c1;
                    } else if (c1 > 0) {
                        return c1;
                    } else {
                        return string.CompareOrdinal(HostDomain, p2.HostDomain);
                    }
                }
            }
        }
        /// <summary>
        /// Folds the two string hashes in reverse field order: start at 0, fold HostDomain, then
        /// fold UPN into that value; each step adds a fixed constant, the string hash (0 for null),
        /// and the running value shifted left by 6 plus shifted right by 2. comp is not used.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this is null) {
                return 0;
            } else {
                var my_hashed_value = 0;
                // With the running value still 0 both shift terms vanish, so this step is just the
                // constant plus HostDomain's hash; a null HostDomain leaves exactly the constant.
                my_hashed_value =
                    -1640531527 + ((HostDomain is null
                        ? 0
                        : HostDomain.GetHashCode()) + ((my_hashed_value << 6)
                        + (my_hashed_value >> 2)));
                // The second fold mixes the first result into UPN's hash, so swapping the two
                // strings between fields generally changes the hash. Sums can exceed the int range
                // and, under C#'s default unchecked arithmetic, wrap rather than throw. String
                // hashes differ between process runs on .NET Core, so this value must not be
                // stored.
                return -1640531527 + ((UPN is null
                    ? 0
                    : UPN.GetHashCode()) + ((my_hashed_value << 6)
                    + (my_hashed_value >> 2)));
            }
        }
        /// <summary>
        /// Equal instances get equal hashes, because Equals and this method read the same two
        /// strings with ordinal semantics.
        /// </summary>
        public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        /// <summary>
        /// Equality is ordinal and case-sensitive on both strings, matching the ordering, so for
        /// non-null values Equals is true exactly when CompareTo returns 0; comp is ignored.
        /// </summary>
        public bool Equals(ADUserInfo obj, IEqualityComparer comp)
        {
            if (this is null) {
                return obj is null;
            } else {
                if (obj is null) {
                    return false;
                } else {
                    // UPN is checked first and HostDomain only when the UPNs match; two null UPNs
                    // count as equal.
                    if (string.Equals(UPN, obj.UPN)) {
                        return string.Equals(HostDomain, obj.HostDomain);
                    } else {
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// Returns false for null or any other type rather than throwing, unlike CompareTo(object).
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp) =>
            obj is ADUserInfo ? Equals((ADUserInfo)obj,
                comp) : false;
        public bool Equals(ADUserInfo obj) {
            if (this is null) {
                return obj is null;
            } else {
                if (obj is null) {
                    return false;
                } else {
                    if (string.Equals(UPN, obj.UPN)) {
                        return string.Equals(HostDomain, obj.HostDomain);
                    } else {
                        return false;
                    }
                }
            }
        }
        public override bool Equals(Object obj) => obj is ADUserInfo ? Equals((ADUserInfo)obj) : false;
    }
    /// <summary>
    /// F# record holding an unenroll state, where each option field stores null for None and the
    /// constructor stores its arguments without checks. It supports equality but not ordering, so
    /// it cannot be sorted or used as a key in an ordered map.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class DLUnenrollState : IEquatable<DLUnenrollState>, IStructuralEquatable
    {
        internal FSharpOption<string> enrollmentId;
        internal FSharpOption<string> handle;
        internal FSharpOption<CoreConfig> config;
        internal FSharpOption<DirectoryUserJoinType> joinType;
        internal FSharpOption<DirectoryUser> enrollmentUser;
        internal FSharpOption<string> errorMessage;
        /// <summary>
        /// The only non-optional field; an empty F# list is a real non-null object.
        /// </summary>
        internal FSharpList<string> warningList;
        /// <summary>
        /// Takes part in equality: two states that differ only in their logger are unequal, and a
        /// logger type with no Equals override is compared by reference identity.
        /// </summary>
        internal FSharpOption<IEventLogger> eventLogger;
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public FSharpOption<string> ID => enrollmentId;
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpOption<string> Handle => handle;
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public FSharpOption<CoreConfig> Config => config;
        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public FSharpOption<DirectoryUserJoinType>
            UserJoinType => joinType;
        [CompilationMapping(SourceConstructFlags.Field, 4)]
        public FSharpOption<DirectoryUser>
            EnrollmentUser => enrollmentUser;
        [CompilationMapping(SourceConstructFlags.Field, 5)]
        public FSharpOption<string> Error => errorMessage;
        [CompilationMapping(SourceConstructFlags.Field, 6)]
        public FSharpList<string>
            Warnings => warningList;
        [CompilationMapping(SourceConstructFlags.Field, 7)]
        public FSharpOption<IEventLogger>
            EventLogger => eventLogger;
        /// <summary>
        /// Keeps fields and properties from being trimmed, because the reflection-based %+A
        /// printing in ToString needs them.
        /// </summary>
        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields
            | DynamicallyAccessedMemberTypes.NonPublicFields
            | DynamicallyAccessedMemberTypes.PublicProperties
            | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(DLUnenrollState)
        )]
        public DLUnenrollState(
            FSharpOption<string> iD,
            FSharpOption<string> handle,
            FSharpOption<CoreConfig> config,
            FSharpOption<DirectoryUserJoinType> userJoinType,
            FSharpOption<DirectoryUser> enrollmentUser,
            FSharpOption<string> error,
            FSharpList<string> warnings,
            FSharpOption<IEventLogger> eventLogger)
        {
            this.enrollmentId = iD;
            this.handle = handle;
            this.config = config;
            this.joinType = userJoinType;
            this.enrollmentUser = enrollmentUser;
            this.errorMessage = error;
            this.warningList = warnings;
            this.eventLogger = eventLogger;
        }
        /// <summary>
        /// Prints all eight fields by name, the logger included.
        /// </summary>
        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DLUnenrollState, string>>(
                new PrintfFormat<FSharpFunc<DLUnenrollState, string>,
                    Unit, string, string, DLUnenrollState>("%+A")).Invoke(this);
        /// <summary>
        /// Hashing is delegated to AppStateHolders.UnenrollEqualityHelpers.StateHashCode, which
        /// receives the comparer, this state and null; a null receiver hashes to 0.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) =>
            this is null ? 0 : AppStateHolders.UnenrollEqualityHelpers.StateHashCode(comp, this, null);
        public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        /// <summary>
        /// A null argument is unequal to an instance; otherwise the helper decides, while
        /// Equals(DLUnenrollState) below does its field checks inline.
        /// </summary>
        public bool Equals(DLUnenrollState obj, IEqualityComparer comp) =>
            this is null
                ? obj is null
                : (obj is null ? false : AppStateHolders.UnenrollEqualityHelpers.StateEqualsWithComparer(this, obj, comp, null));
        public bool Equals(object obj, IEqualityComparer comp) =>
            obj is DLUnenrollState ? Equals((DLUnenrollState)obj,
                comp) : false;
        /// <summary>
        /// Compares the eight fields in declaration order with F# generic equality and stops at the
        /// first mismatch, so the ID and Handle checks run before the config, user and list
        /// comparisons.
        /// </summary>
        public bool
            Equals(DLUnenrollState obj)
        {
            if (this is null) {
                return obj is null;
            } else {
                if (obj is null) {
                    return false;
                } else {
                    // None equals None, and Some a equals Some b only when a equals b; None never
                    // equals Some.
                    if (
                        LanguagePrimitives.HashCompare
                            .GenericEqualityERIntrinsic<
                                FSharpOption<string>>(ID,
                            obj.ID)) {
                        if (
                            LanguagePrimitives.HashCompare
                                .GenericEqualityERIntrinsic<
                                    FSharpOption<string>>(Handle, obj.Handle)) {
                            if (
                                LanguagePrimitives.HashCompare
                                    .GenericEqualityERIntrinsic<
                                        FSharpOption<CoreConfig>>(Config,
                                    obj.Config)) {
                                if (
                                    LanguagePrimitives.HashCompare
                                        .GenericEqualityERIntrinsic<
                                            FSharpOption<
                                                DirectoryUserJoinType>>(UserJoinType,
                                        obj.UserJoinType)) {
                                    if (
                                        LanguagePrimitives.HashCompare
                                            .GenericEqualityERIntrinsic<
                                                FSharpOption<DirectoryUser>>(EnrollmentUser,
                                            obj.EnrollmentUser)) {
                                        if (
                                            LanguagePrimitives.HashCompare
                                                .GenericEqualityERIntrinsic<
                                                    FSharpOption<string>>(Error,
                                                obj.Error)) {
                                            // Warnings match only when both lists hold the same
                                            // strings in the same order; only then does the result
                                            // rest on EventLogger.
                                            if (
                                                LanguagePrimitives.HashCompare
                                                    .GenericEqualityERIntrinsic<
                                                        FSharpList<string>>(Warnings,
                                                    obj.Warnings)) return
                                                LanguagePrimitives.HashCompare
                                                    .GenericEqualityERIntrinsic<
                                                        FSharpOption<IEventLogger>>(EventLogger,
                                                        obj.EventLogger);
                                            else return false;
                                        } else return false;
                                    } else return false;
                                } else return false;
                            } else return false;
                        } else return false;
                    } else return false;
                }
            }
        }
        /// <summary>
        /// Any other type or null yields false instead of an exception.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is DLUnenrollState
                ? Equals((DLUnenrollState)obj) : false;
    }
    /// <summary>
    /// F# union with two data-less cases, 0 for DLViewCreatePIN and 1 for DLViewConfirmPIN. The
    /// constructor is internal and each case is a cached singleton, so outside code gets instances
    /// only through the two static properties.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class DLCapturePINView : IEquatable<DLCapturePINView>, IStructuralEquatable, IComparable<DLCapturePINView>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// The case number; equality, hashing and ordering all read only this value.
        /// </summary>
        internal readonly int _tag;
        /// <summary>
        /// Built once during static initialisation, so two reads of the same case return the same
        /// object and reference equality also holds.
        /// </summary>
        internal static readonly DLCapturePINView _unique_DLViewCreatePIN =
            new DLCapturePINView(
               0);
        [DynamicDependency(
            DynamicallyAccessedMemberTypes.PublicFields
            | DynamicallyAccessedMemberTypes.NonPublicFields
            | DynamicallyAccessedMemberTypes.PublicNestedTypes
            | DynamicallyAccessedMemberTypes.NonPublicNestedTypes
            | DynamicallyAccessedMemberTypes.PublicProperties
            | DynamicallyAccessedMemberTypes.NonPublicProperties,
            typeof(DLCapturePINView)
        )]
        internal DLCapturePINView(int _tag) => this._tag = _tag;
        public static DLCapturePINView DLViewCreatePIN { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get => _unique_DLViewCreatePIN; }
        public bool IsDLViewCreatePIN => _tag == 0;
        internal static readonly DLCapturePINView _unique_DLViewConfirmPIN =
            new DLCapturePINView(
               1);
        public static DLCapturePINView DLViewConfirmPIN { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get => _unique_DLViewConfirmPIN; }
        public bool IsDLViewConfirmPIN => _tag == 1;
        /// <summary>
        /// Lets a switch pick the case: 0 means create, 1 means confirm.
        /// </summary>
        public int Tag => _tag;
        /// <summary>
        /// Debugger display text, built with a different %A format string from ToString.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal object
            __DebugDisplay()
        { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DLCapturePINView, string>>(new PrintfFormat<FSharpFunc<DLCapturePINView, string>, Unit, string, string, string>("%+0.8A")).Invoke(this); }
        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DLCapturePINView, string>>(
                new PrintfFormat<FSharpFunc<DLCapturePINView, string>,
                    Unit, string, string, DLCapturePINView>("%+A")).Invoke(this);
        /// <summary>
        /// Orders by case number, so DLViewCreatePIN sorts before DLViewConfirmPIN: confirm
        /// compared with create gives 1 - 0 = 1, the reverse gives -1, and equal tags give 0. With
        /// only tags 0 and 1, the subtraction cannot overflow.
        /// </summary>
        public int
            CompareTo(DLCapturePINView
                obj)
        {
            if (this is null) {
                return obj is null ? 0 : -1;
            } else {
                if (obj is null) {
                    return 1;
                } else {
                    var c_tag = _tag;
                    var o_tag = obj._tag;
                    return c_tag == o_tag ? 0 : c_tag - o_tag;
                }
            }
        }
        /// <summary>
        /// Throws InvalidCastException for an argument of any other type.
        /// </summary>
        public int CompareTo(object obj) =>
            CompareTo((DLCapturePINView)obj);
        /// <summary>
        /// comp is not consulted; the result matches CompareTo(DLCapturePINView).
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var p2 = (DLCapturePINView)
                obj;
            if (this is null) {
                return (DLCapturePINView)obj is null ? 0 : -1;
            } else {
                if ((DLCapturePINView)obj is null) {
                    return 1;
                } else {
                    var c_tag = _tag;
                    var o_tag = p2._tag;
                    return c_tag == o_tag ? 0 : c_tag - o_tag;
                }
            }
        }
        /// <summary>
        /// The hash is the tag itself, 0 or 1, which is enough because the tag is the whole value.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) =>
            this is null ? 0 : _tag;
        public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        /// <summary>
        /// True exactly when the tags match, consistent with the hash and with CompareTo returning
        /// 0.
        /// </summary>
        public bool Equals(DLCapturePINView obj, IEqualityComparer comp)
        {
            if (this is null) {
                return obj is null;
            } else {
                if (obj is null) {
                    return false;
                } else {
                    return _tag == obj._tag;
                }
            }
        }
        public bool Equals(object obj, IEqualityComparer comp) =>
            obj is DLCapturePINView ? Equals((DLCapturePINView)obj,
                comp) : false;
        public bool
            Equals(DLCapturePINView obj)
        {
            if (this is null) {
                return obj is null;
            } else {
                if (obj is null) {
                    return false;
                } else {
                    return _tag == obj._tag;
                }
            }
        }
        /// <summary>
        /// Null or any other type yields false.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is DLCapturePINView
                ? Equals((DLCapturePINView)obj) : false;
    }
}
