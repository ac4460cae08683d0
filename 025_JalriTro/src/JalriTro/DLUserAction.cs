/*
 * Represents an action value as a closed union of eleven cases, told apart by an integer tag kept
 * in the base class. Ten cases are nested subclasses that each carry one read-only payload, while
 * VerifyCurrentUser has no payload and is served from one shared instance. Callers build values
 * through the New* factories or the VerifyCurrentUser property, test them with the Is* properties,
 * Tag or type patterns, and read payloads through each case's Item. Equality, hashing and ordering
 * look at the tag first and only then at the payload, and nested view classes shape what a
 * debugger shows for each case.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace JalriTro;

/// <summary>
/// Base of the union. Its constructor is internal, so only code in this assembly can make new
/// instances. The sealed Equals and GetHashCode overrides stop case classes from changing equality.
/// The attributes mark the type as a union for F# tooling, let the runtime choose field layout, and
/// route debugger display through __DebugDisplay.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[CompilationMapping(SourceConstructFlags.SumType)]
[DebuggerDisplay("{__DebugDisplay(),nq}")]
public class DLUserAction : IEquatable<DLUserAction>,
                            IStructuralEquatable,
                            IComparable<DLUserAction>,
                            IComparable,
                            IStructuralComparable
{
    /// <summary>
    /// Tag numbers for the cases, in declaration order from 0 to 10. They must match the numbers
    /// each case class passes to the base constructor and the number used for the shared
    /// VerifyCurrentUser instance. The Is* properties, CompareTo and GetHashCode all read the tag
    /// to decide which case they hold, so renumbering also changes sort order and hash values.
    /// </summary>
    public static class Tags { public const int StartValidation = 0, DirectoryJoinTypeResult = 1, ValidateEnrollmentStatus = 2, SetEnrollmentUser = 3, CheckIfRemoteEnrollment = 4, AzureTokenResult = 5, VerifyCurrentUser = 6, VerifyCurrentUserResult = 7, CurrentUserVerified = 8, UserValidated = 9, UserVerification = 10; }

    /// <summary>
    /// Case number fixed at construction. It is the only state in the base class and decides which
    /// payload type a value carries. It is hidden from the debugger so the case view shows instead.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// Single shared value for the payload-free VerifyCurrentUser case, built with tag 6. Every
    /// request for this case returns this object. Because it is a plain DLUserAction rather than a
    /// case subclass, it falls to the default branch of the comparison, hashing and equality
    /// switches.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DLUserAction _unique_VerifyCurrentUser = new DLUserAction(6);

    /// <summary>
    /// Only stores the tag; each case subclass calls it with its own number. DynamicDependency
    /// keeps the listed fields, properties and nested types of DLUserAction through trimming, which
    /// reflection-based %A printing in ToString and __DebugDisplay relies on.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
    [DebuggerNonUserCode]
    internal DLUserAction(int _tag) {
        this._tag = _tag;
    }
    /// <summary>
    /// Each New* factory wraps its argument in the matching case subclass and returns it typed as
    /// the base, giving a fresh object per call. No check is made on the argument; it is stored as
    /// passed.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    [DebuggerNonUserCode]
    public static DLUserAction NewStartValidation(DLEnrollmentUserUsage item) {
        return new DLUserAction.StartValidation(item);
    }
    /// <summary>
    /// Each Is* property compares the stored tag to a constant instead of testing the runtime type,
    /// so its answer is only right while tag numbers stay in step with the Tags class.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsStartValidation {
        [DebuggerNonUserCode]
        get { return _tag == 0; }
    }

    /// <summary>
    /// Payload is a KmEnvironment.User.DirectoryUserJoinType. Equality, hashing and ordering for
    /// this case are delegated to that type's own comparer-taking methods.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    [DebuggerNonUserCode]
    public static DLUserAction NewDirectoryJoinTypeResult(KmEnvironment.User.DirectoryUserJoinType item) {
        return new DLUserAction.DirectoryJoinTypeResult(item);
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsDirectoryJoinTypeResult {
        [DebuggerNonUserCode]
        get { return _tag == 1; }
    }

    /// <summary>
    /// Payload is an F# Result holding either a bool or an error string. Both the Ok/Error choice
    /// and the contents take part in equality, so Ok true never equals an Error value.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
    [DebuggerNonUserCode]
    public static DLUserAction NewValidateEnrollmentStatus(FSharpResult<bool, string> item) {
        return new DLUserAction.ValidateEnrollmentStatus(item);
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsValidateEnrollmentStatus {
        [DebuggerNonUserCode]
        get { return _tag == 2; }
    }

    /// <summary>
    /// Carries either a directory user or an error string. Plain Equals compares two such Results
    /// with F# generic structural equality on the whole value.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
    [DebuggerNonUserCode]
    public static DLUserAction NewSetEnrollmentUser(FSharpResult<KmEnvironment.User.DirectoryUser, string> item) {
        return new DLUserAction.SetEnrollmentUser(item);
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsSetEnrollmentUser {
        [DebuggerNonUserCode]
        get { return _tag == 3; }
    }

    /// <summary>
    /// Bool payload. Comparison, hashing and equality treat it directly as 1 for true and 0 for
    /// false, and no comparer is consulted.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
    [DebuggerNonUserCode]
    public static DLUserAction NewCheckIfRemoteEnrollment(bool item) {
        return new DLUserAction.CheckIfRemoteEnrollment(item);
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsCheckIfRemoteEnrollment {
        [DebuggerNonUserCode]
        get { return _tag == 4; }
    }

    /// <summary>
    /// Carries either a token or a token error, both KmEnvironment.User types. The Result wrapper
    /// lets one case report both success and failure.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
    [DebuggerNonUserCode]
    public static DLUserAction NewAzureTokenResult(FSharpResult<KmEnvironment.User.AzureToken, KmEnvironment.User.AzureTokenError> item) {
        return new DLUserAction.AzureTokenResult(item);
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsAzureTokenResult {
        [DebuggerNonUserCode]
        get { return _tag == 5; }
    }

    /// <summary>
    /// Returns the shared instance instead of allocating, so all VerifyCurrentUser values are one
    /// reference. There is no factory because the case has no payload to vary.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static DLUserAction VerifyCurrentUser {
        [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
        [DebuggerNonUserCode]
        get { 
            return DLUserAction._unique_VerifyCurrentUser; 
       }
    }
    /// <summary>
    /// Tag check rather than reference check, so it is true for any value built with tag 6, not
    /// only the shared instance.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsVerifyCurrentUser {
        [DebuggerNonUserCode]
        get { return _tag == 6; }
    }

    /// <summary>
    /// Same payload type as ValidateEnrollmentStatus and UserValidated but tag 7. Values holding
    /// equal Results still differ across these three cases and sort by tag.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
    [DebuggerNonUserCode]
    public static DLUserAction NewVerifyCurrentUserResult(FSharpResult<bool, string> item) {
        return new DLUserAction.VerifyCurrentUserResult(item);
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsVerifyCurrentUserResult {
        [DebuggerNonUserCode]
        get { return _tag == 7; }
    }

    /// <summary>
    /// Bool payload with tag 8. It is handled like CheckIfRemoteEnrollment in comparison and
    /// hashing, with true ordering after false.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
    [DebuggerNonUserCode]
    public static DLUserAction NewCurrentUserVerified(bool item) {
        return new DLUserAction.CurrentUserVerified(item);
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsCurrentUserVerified {
        [DebuggerNonUserCode]
        get { return _tag == 8; }
    }

    /// <summary>
    /// Result payload with tag 9. It is built, hashed and compared the same way as the other
    /// bool-or-string Result cases.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
    [DebuggerNonUserCode]
    public static DLUserAction NewUserValidated(FSharpResult<bool, string> item) {
        return new DLUserAction.UserValidated(item);
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsUserValidated {
        [DebuggerNonUserCode]
        get { return _tag == 9; }
    }

    /// <summary>
    /// Wraps a UserVerificationAction, so this case carries a nested action value. Equality,
    /// hashing and ordering are delegated to that type's own methods.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
    [DebuggerNonUserCode]
    public static DLUserAction NewUserVerification(UserVerificationAction item) {
        return new DLUserAction.UserVerification(item);
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsUserVerification {
        [DebuggerNonUserCode]
        get { return _tag == 10; }
    }

    /// <summary>
    /// Raw case number, with the same values as the Tags constants. It is useful in switch
    /// statements that want an int instead of type patterns.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag => _tag;
    /// <summary>
    /// Backs the DebuggerDisplay attribute. It formats the value with F# structured printing using
    /// %+0.8A, a different format string from the %+A used by ToString.
    /// </summary>
    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay() {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DLUserAction, string>>(
            new PrintfFormat<FSharpFunc<DLUserAction, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
    }

    /// <summary>
    /// Formats through F# printf structured output with %+A, which prints the case name together
    /// with its payload.
    /// </summary>
    public override string ToString() {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DLUserAction, string>>(
            new PrintfFormat<FSharpFunc<DLUserAction, string>, Unit, string, string, DLUserAction>("%+A")).Invoke(this);
    }

    /// <summary>
    /// Typed comparison that defers to the structural overload, using F# generic comparison as the
    /// comparer. A null argument reaches that overload as null and yields 1, so every value sorts
    /// after null.
    /// </summary>
    public int CompareTo(DLUserAction obj) {
        return CompareTo((object)obj, LanguagePrimitives.GenericComparer);
    }

    /// <summary>
    /// Non-generic IComparable entry. The cast throws InvalidCastException when obj is not a
    /// DLUserAction, while null passes through and compares as smaller.
    /// </summary>
    public int CompareTo(object obj) {
        return CompareTo((DLUserAction)obj);
    }

    /// <summary>
    /// Orders first by tag, then by payload within the same case. Example: StartValidation (tag 0)
    /// against UserVerification (tag 10) returns 0 - 10 = -10 without looking at payloads; only the
    /// sign is meaningful.
    /// </summary>
    public int CompareTo(object obj, IComparer comp) {
        DLUserAction other = (DLUserAction)obj;
        // Any value compares greater than null.
        if (other is null) {
            return 1;
        }
        // Different cases never reach the payload comparison. This guard is what lets the casts of
        // other below assume the same case class.
        if (_tag != other._tag) {
            return _tag - other._tag;
        }
        // Switches on the runtime type of this. With equal tags, other is expected to be the same
        // case class, so each cast holds only while tag numbers and classes stay matched; a
        // mismatch would throw InvalidCastException.
        switch (this) {
            case StartValidation startValidation:
                return startValidation.item.CompareTo(((StartValidation)other).item, comp);
            case DirectoryJoinTypeResult directoryJoinTypeResult:
                return directoryJoinTypeResult.item.CompareTo(((DirectoryJoinTypeResult)other).item, comp);
            case ValidateEnrollmentStatus validateEnrollmentStatus:
                return validateEnrollmentStatus.item.CompareTo(((ValidateEnrollmentStatus)other).item, comp);
            case SetEnrollmentUser setEnrollmentUser:
                return setEnrollmentUser.item.CompareTo(((SetEnrollmentUser)other).item, comp);
            // Bool payloads compare by subtracting 1 or 0. True against false gives 1, false
            // against true gives -1, and equal values give 0.
            case CheckIfRemoteEnrollment checkIfRemoteEnrollment:
                return (checkIfRemoteEnrollment.item ? 1 : 0) - (((CheckIfRemoteEnrollment)other).item ? 1 : 0);
            case AzureTokenResult azureTokenResult:
                return azureTokenResult.item.CompareTo(((AzureTokenResult)other).item, comp);
            case VerifyCurrentUserResult verifyCurrentUserResult:
                return verifyCurrentUserResult.item.CompareTo(((VerifyCurrentUserResult)other).item, comp);
            case CurrentUserVerified currentUserVerified:
                return (currentUserVerified.item ? 1 : 0) - (((CurrentUserVerified)other).item ? 1 : 0);
            case UserValidated userValidated:
                return userValidated.item.CompareTo(((UserValidated)other).item, comp);
            case UserVerification userVerification:
                return userVerification.item.CompareTo(((UserVerification)other).item, comp);
            // The shared VerifyCurrentUser instance lands here. With no payload to compare, equal
            // tags give 0.
            default:
                return 0;
        }
    }

    /// <summary>
    /// Structural hash. It picks a payload hash for the case, then mixes in the tag. The comparer
    /// is passed to payload types that accept one, so the hash agrees with Equals under the same
    /// comparer.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) {
        int itemHash;
        switch (this) {
            case StartValidation startValidation:
                itemHash = startValidation.item.GetHashCode(comp);
                break;
            case DirectoryJoinTypeResult directoryJoinTypeResult:
                itemHash = directoryJoinTypeResult.item.GetHashCode(comp);
                break;
            case ValidateEnrollmentStatus validateEnrollmentStatus:
                itemHash = validateEnrollmentStatus.item.GetHashCode(comp);
                break;
            case SetEnrollmentUser setEnrollmentUser:
                itemHash = setEnrollmentUser.item.GetHashCode(comp);
                break;
            // Bool payloads hash to 1 or 0 directly, matching the == test used in Equals.
            case CheckIfRemoteEnrollment checkIfRemoteEnrollment:
                itemHash = checkIfRemoteEnrollment.item ? 1 : 0;
                break;
            case AzureTokenResult azureTokenResult:
                itemHash = azureTokenResult.item.GetHashCode(comp);
                break;
            case VerifyCurrentUserResult verifyCurrentUserResult:
                itemHash = verifyCurrentUserResult.item.GetHashCode(comp);
                break;
            case CurrentUserVerified currentUserVerified:
                itemHash = currentUserVerified.item ? 1 : 0;
                break;
            case UserValidated userValidated:
                itemHash = userValidated.item.GetHashCode(comp);
                break;
            case UserVerification userVerification:
                itemHash = userVerification.item.GetHashCode(comp);
                break;
            // The payload-free VerifyCurrentUser instance hashes to its tag alone, 6, and skips
            // the mixing step below.
            default:
                return _tag;
        }
        // Mixes the payload hash with the tag. Example: CheckIfRemoteEnrollment(true) has tag 4
        // and itemHash 1; (4 << 6) + (4 >> 2) = 257, plus 1 gives 258, and -1640531527 + 258 =
        // -1640531269. CurrentUserVerified(true), tag 8, gives 512 + 2 + 1 = 515 instead, so equal
        // payloads in different cases hash apart.
        return -1640531527 + (itemHash + ((_tag << 6) + (_tag >> 2)));
    }

    /// <summary>
    /// Uses the F# generic equality comparer so the hash agrees with Equals(object). It is sealed
    /// so a case class cannot override it and break that agreement.
    /// </summary>
    public sealed override int GetHashCode() {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Equality with a supplied comparer. It returns false on null or a different tag before
    /// touching payloads, then compares the payloads of the matched case. Result payloads are cast
    /// to object so the comparer-taking Equals overload is chosen.
    /// </summary>
    public bool Equals(DLUserAction obj, IEqualityComparer comp) {
        if (obj is null || _tag != obj._tag) {
            return false;
        }
        switch (this) {
            case StartValidation startValidation:
                return startValidation.item.Equals(((StartValidation)obj).item, comp);
            case DirectoryJoinTypeResult directoryJoinTypeResult:
                return directoryJoinTypeResult.item.Equals((object)((DirectoryJoinTypeResult)obj).item, comp);
            case ValidateEnrollmentStatus validateEnrollmentStatus:
                return validateEnrollmentStatus.item.Equals((object)((ValidateEnrollmentStatus)obj).item, comp);
            case SetEnrollmentUser setEnrollmentUser:
                return setEnrollmentUser.item.Equals((object)((SetEnrollmentUser)obj).item, comp);
            case CheckIfRemoteEnrollment checkIfRemoteEnrollment:
                return checkIfRemoteEnrollment.item == ((CheckIfRemoteEnrollment)obj).item;
            case AzureTokenResult azureTokenResult:
                return azureTokenResult.item.Equals((object)((AzureTokenResult)obj).item, comp);
            case VerifyCurrentUserResult verifyCurrentUserResult:
                return verifyCurrentUserResult.item.Equals((object)((VerifyCurrentUserResult)obj).item, comp);
            case CurrentUserVerified currentUserVerified:
                return currentUserVerified.item == ((CurrentUserVerified)obj).item;
            case UserValidated userValidated:
                return userValidated.item.Equals((object)((UserValidated)obj).item, comp);
            case UserVerification userVerification:
                return userVerification.item.Equals(((UserVerification)obj).item, comp);
            // The shared VerifyCurrentUser instance lands here; with no payload, a matching tag is
            // enough for equality.
            default:
                return true;
        }
    }

    /// <summary>
    /// Non-generic IStructuralEquatable entry. Anything that is not a DLUserAction, null included,
    /// is unequal rather than throwing.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp) {
        return obj is DLUserAction action && Equals(action, comp);
    }

    /// <summary>
    /// Equality without an external comparer. Bool cases use ==, the two cases holding nested
    /// action types call their own Equals, and the Result cases use F# generic structural equality.
    /// </summary>
    public bool Equals(DLUserAction obj) {
        if (obj is null || _tag != obj._tag) {
            return false;
        }
        switch (this) {
            case StartValidation startValidation:
                return startValidation.item.Equals(((StartValidation)obj).item);
            case DirectoryJoinTypeResult directoryJoinTypeResult:
                return directoryJoinTypeResult.item.Equals(((DirectoryJoinTypeResult)obj).item);
            case ValidateEnrollmentStatus validateEnrollmentStatus:
                // Compares the whole Result, so Ok false and Ok true differ, and two Error values
                // are equal only when their strings match.
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<bool, string>>(validateEnrollmentStatus.item, ((ValidateEnrollmentStatus)obj).item);
            case SetEnrollmentUser setEnrollmentUser:
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<KmEnvironment.User.DirectoryUser, string>>(setEnrollmentUser.item, ((SetEnrollmentUser)obj).item);
            case CheckIfRemoteEnrollment checkIfRemoteEnrollment:
                return checkIfRemoteEnrollment.item == ((CheckIfRemoteEnrollment)obj).item;
            case AzureTokenResult azureTokenResult:
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<KmEnvironment.User.AzureToken, KmEnvironment.User.AzureTokenError>>(azureTokenResult.item, ((AzureTokenResult)obj).item);
            case VerifyCurrentUserResult verifyCurrentUserResult:
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<bool, string>>(verifyCurrentUserResult.item, ((VerifyCurrentUserResult)obj).item);
            case CurrentUserVerified currentUserVerified:
                return currentUserVerified.item == ((CurrentUserVerified)obj).item;
            case UserValidated userValidated:
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<bool, string>>(userValidated.item, ((UserValidated)obj).item);
            case UserVerification userVerification:
                return userVerification.item.Equals(((UserVerification)obj).item);
            default:
                return true;
        }
    }

    /// <summary>
    /// Routes object equality to the typed Equals, so hash-based collections see the same rules as
    /// GetHashCode(). Any argument that is not a DLUserAction gives false.
    /// </summary>
    public sealed override bool Equals(object obj) {
        return obj is DLUserAction action && Equals(action);
    }

    /// <summary>
    /// Case 0 subclass. Like every case class here, it stores its payload in a readonly field set
    /// once by an internal constructor, so the field is never reassigned after creation.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(StartValidationView))]
    [SpecialName]
    public class StartValidation : DLUserAction {

        /// <summary>
        /// Internal so the base-class switches can read it directly; outside code goes through
        /// Item.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly DLEnrollmentUserUsage item;

        /// <summary>
        /// Passes tag 0 to the base, matching Tags.StartValidation. The constructor is internal, so
        /// outside code creates this case through NewStartValidation.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        internal StartValidation(DLEnrollmentUserUsage item) : base(0) {
            this.item = item;
        }

        /// <summary>
        /// Read-only access to the payload. The CompilationMapping numbers mark it as field 0 of
        /// case 0 for F# tooling and reflection.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public DLEnrollmentUserUsage Item {
            [DebuggerNonUserCode]
            get { return this.item; }
        }
    }

    /// <summary>
    /// Case 1 subclass with the same shape as StartValidation: one readonly payload, a constructor
    /// passing its tag, an Item getter and a debugger view.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(DirectoryJoinTypeResultView))]
    [SpecialName]
    public class DirectoryJoinTypeResult : DLUserAction {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly KmEnvironment.User.DirectoryUserJoinType item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        internal DirectoryJoinTypeResult(KmEnvironment.User.DirectoryUserJoinType item) : base(1) {
            this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public KmEnvironment.User.DirectoryUserJoinType Item {
            [DebuggerNonUserCode]
            get { return this.item; }
        }
    }

    /// <summary>
    /// Case 2 subclass holding a bool-or-string Result. ValidateEnrollmentStatus,
    /// VerifyCurrentUserResult and UserValidated share this payload type and differ only by tag.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(ValidateEnrollmentStatusView))]
    [SpecialName]
    public class ValidateEnrollmentStatus : DLUserAction {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly FSharpResult<bool, string> item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        internal ValidateEnrollmentStatus(FSharpResult<bool, string> item) : base(2) {
            this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
        [DebuggerNonUserCode]
        public FSharpResult<bool, string> Item {
            [DebuggerNonUserCode]
            get { return this.item; }
        }
    }

    /// <summary>
    /// Case 3 subclass. Tag 3 must match both its base constructor call and the CompilationMapping
    /// number on Item.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(SetEnrollmentUserView))]
    [SpecialName]
    public class SetEnrollmentUser : DLUserAction {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly FSharpResult<KmEnvironment.User.DirectoryUser, string> item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        internal SetEnrollmentUser(FSharpResult<KmEnvironment.User.DirectoryUser, string> item) : base(3) {
            this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
        [DebuggerNonUserCode]
        public FSharpResult<KmEnvironment.User.DirectoryUser, string> Item {
            [DebuggerNonUserCode]
            get { return this.item; }
        }
    }

    /// <summary>
    /// Case 4 subclass with a bool payload. It is one of two bool cases; CurrentUserVerified is the
    /// other.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(CheckIfRemoteEnrollmentView))]
    [SpecialName]
    public class CheckIfRemoteEnrollment : DLUserAction {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly bool item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        internal CheckIfRemoteEnrollment(bool item) : base(4) {
            this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
        [DebuggerNonUserCode]
        public bool Item {
            [DebuggerNonUserCode]
            get { return this.item; }
        }
    }

    /// <summary>
    /// Case 5 subclass, the last case before tag 6. Tag 6 has no subclass of its own.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(AzureTokenResultView))]
    [SpecialName]
    public class AzureTokenResult : DLUserAction {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly FSharpResult<KmEnvironment.User.AzureToken, KmEnvironment.User.AzureTokenError> item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        internal AzureTokenResult(FSharpResult<KmEnvironment.User.AzureToken, KmEnvironment.User.AzureTokenError> item) : base(5) {
            this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
        [DebuggerNonUserCode]
        public FSharpResult<KmEnvironment.User.AzureToken, KmEnvironment.User.AzureTokenError> Item {
            [DebuggerNonUserCode]
            get { return this.item; }
        }
    }

    /// <summary>
    /// Case 7 subclass. Tag numbers skip 6 here because VerifyCurrentUser is the base-class
    /// singleton rather than a subclass.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(VerifyCurrentUserResultView))]
    [SpecialName]
    public class VerifyCurrentUserResult : DLUserAction {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly FSharpResult<bool, string> item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        internal VerifyCurrentUserResult(FSharpResult<bool, string> item) : base(7) {
            this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
        [DebuggerNonUserCode]
        public FSharpResult<bool, string> Item {
            [DebuggerNonUserCode]
            get { return this.item; }
        }
    }

    /// <summary>
    /// Case 8 subclass with a bool payload, compared and hashed as 1 or 0.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(CurrentUserVerifiedView))]
    [SpecialName]
    public class CurrentUserVerified : DLUserAction {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly bool item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        internal CurrentUserVerified(bool item) : base(8) {
            this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 8, 0)]
        [DebuggerNonUserCode]
        public bool Item {
            [DebuggerNonUserCode]
            get { return this.item; }
        }
    }

    /// <summary>
    /// Case 9 subclass holding a bool-or-string Result.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(UserValidatedView))]
    [SpecialName]
    public class UserValidated : DLUserAction {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly FSharpResult<bool, string> item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        internal UserValidated(FSharpResult<bool, string> item) : base(9) {
            this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
        [DebuggerNonUserCode]
        public FSharpResult<bool, string> Item {
            [DebuggerNonUserCode]
            get { return this.item; }
        }
    }

    /// <summary>
    /// Case 10 subclass. It has the highest tag, so CompareTo sorts it after every other case.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(UserVerificationView))]
    [SpecialName]
    public class UserVerification : DLUserAction {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly UserVerificationAction item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        internal UserVerification(UserVerificationAction item) : base(10) {
            this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 10, 0)]
        [DebuggerNonUserCode]
        public UserVerificationAction Item {
            [DebuggerNonUserCode]
            get { return this.item; }
        }
    }

    /// <summary>
    /// Debugger proxy for StartValidation, named in that class's DebuggerTypeProxy attribute. The
    /// debugger creates it around the case object and shows its public Item instead of the raw
    /// fields.
    /// </summary>
    [SpecialName]
    internal class StartValidationView {

        /// <summary>
        /// Hidden so the debugger lists only Item; it holds the case being displayed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DLUserAction.StartValidation _obj;

        /// <summary>
        /// Public constructor taking the exact case type, which is the form a debugger type proxy
        /// needs in order to be created.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        public StartValidationView(DLUserAction.StartValidation obj) { 
            this._obj = obj; 
        }

        /// <summary>
        /// Reads the internal payload field directly. The getter has no side effects, which matters
        /// because the debugger may evaluate it at any time.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public DLEnrollmentUserUsage Item => _obj.item;
    }

    /// <summary>
    /// Proxy for DirectoryJoinTypeResult, following the StartValidationView pattern and exposing
    /// the join-type payload as Item.
    /// </summary>
    [SpecialName]
    internal class DirectoryJoinTypeResultView {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DLUserAction.DirectoryJoinTypeResult _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        public DirectoryJoinTypeResultView(DLUserAction.DirectoryJoinTypeResult obj) { 
            this._obj = obj; 
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public KmEnvironment.User.DirectoryUserJoinType Item => _obj.item;
    }

    /// <summary>
    /// Proxy for ValidateEnrollmentStatus, showing the bool-or-string Result as Item.
    /// </summary>
    [SpecialName]
    internal class ValidateEnrollmentStatusView {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DLUserAction.ValidateEnrollmentStatus _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        public ValidateEnrollmentStatusView(DLUserAction.ValidateEnrollmentStatus obj) { 
            this._obj = obj; 
        }

        [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
        [DebuggerNonUserCode]
        public FSharpResult<bool, string> Item => _obj.item;
    }

    /// <summary>
    /// Proxy for SetEnrollmentUser, showing the directory-user-or-error Result as Item.
    /// </summary>
    [SpecialName]
    internal class SetEnrollmentUserView {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DLUserAction.SetEnrollmentUser _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        public SetEnrollmentUserView(DLUserAction.SetEnrollmentUser obj) { 
            this._obj = obj; 
        }

        [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
        [DebuggerNonUserCode]
        public FSharpResult<KmEnvironment.User.DirectoryUser, string> Item => _obj.item;
    }

    /// <summary>
    /// Proxy for CheckIfRemoteEnrollment, showing the bool payload.
    /// </summary>
    [SpecialName]
    internal class CheckIfRemoteEnrollmentView {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DLUserAction.CheckIfRemoteEnrollment _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        public CheckIfRemoteEnrollmentView(DLUserAction.CheckIfRemoteEnrollment obj) { 
            this._obj = obj; 
        }

        [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
        [DebuggerNonUserCode]
        public bool Item => _obj.item;
    }

    /// <summary>
    /// Proxy for AzureTokenResult, showing the token-or-error Result as Item.
    /// </summary>
    [SpecialName]
    internal class AzureTokenResultView {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DLUserAction.AzureTokenResult _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        public AzureTokenResultView(DLUserAction.AzureTokenResult obj) { 
            this._obj = obj; 
        }

        [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
        [DebuggerNonUserCode]
        public FSharpResult<KmEnvironment.User.AzureToken, KmEnvironment.User.AzureTokenError> Item => _obj.item;
    }

    /// <summary>
    /// Proxy for VerifyCurrentUserResult. No proxy exists for VerifyCurrentUser, which has no
    /// subclass or payload.
    /// </summary>
    [SpecialName]
    internal class VerifyCurrentUserResultView {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DLUserAction.VerifyCurrentUserResult _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        public VerifyCurrentUserResultView(DLUserAction.VerifyCurrentUserResult obj) { 
            this._obj = obj; 
        }

        [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
        [DebuggerNonUserCode]
        public FSharpResult<bool, string> Item => _obj.item;
    }

    /// <summary>
    /// Proxy for CurrentUserVerified, showing the bool payload.
    /// </summary>
    [SpecialName]
    internal class CurrentUserVerifiedView {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DLUserAction.CurrentUserVerified _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        public CurrentUserVerifiedView(DLUserAction.CurrentUserVerified obj) { 
            this._obj = obj; 
        }

        [CompilationMapping(SourceConstructFlags.Field, 8, 0)]
        [DebuggerNonUserCode]
        public bool Item => _obj.item;
    }

    /// <summary>
    /// Proxy for UserValidated, showing the bool-or-string Result as Item.
    /// </summary>
    [SpecialName]
    internal class UserValidatedView {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DLUserAction.UserValidated _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        public UserValidatedView(DLUserAction.UserValidated obj) { 
            this._obj = obj; 
        }

        [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
        [DebuggerNonUserCode]
        public FSharpResult<bool, string> Item => _obj.item;
    }

    /// <summary>
    /// Proxy for UserVerification, showing the nested UserVerificationAction as Item so a debugger
    /// can expand it further.
    /// </summary>
    [SpecialName]
    internal class UserVerificationView {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DLUserAction.UserVerification _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLUserAction))]
        [DebuggerNonUserCode]
        public UserVerificationView(DLUserAction.UserVerification obj) { 
            this._obj = obj; 
        }

        [CompilationMapping(SourceConstructFlags.Field, 10, 0)]
        [DebuggerNonUserCode]
        public UserVerificationAction Item => _obj.item;
    }
}
