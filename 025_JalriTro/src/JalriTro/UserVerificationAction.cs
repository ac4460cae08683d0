/*
 * Represents a closed set of eight user-verification steps and outcomes as an abstract base class
 * with one nested subclass per case. Each case carries a UserVerificationInternalRequest, and four
 * of them also carry an FSharpResult holding either a success value or an error string. Callers
 * outside the assembly build values through the static New* factories, because the case
 * constructors are internal. Every equality, ordering and hashing method first dispatches on the
 * integer _tag, casts both operands to the matching nested class, and then works field by field:
 * the request first, then the result where there is one. The nested DebugView classes and the two
 * formatting members only change how values appear in a debugger or as text.
 */
using Microsoft.FSharp.Core;
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Collections.Generic;

namespace JalriTro
{
    /// <summary>
    /// Abstract root of the union. CompilationMapping with SumType lets F# code treat this class as
    /// a union type, and the five interfaces give it value equality and ordering instead of
    /// reference identity. LayoutKind.Auto lets the runtime arrange fields freely, so instances
    /// must not be passed to native code expecting a fixed layout.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class UserVerificationAction :
      IEquatable<UserVerificationAction>,
      System.Collections.IStructuralEquatable,
      IComparable<UserVerificationAction>,
      IComparable,
      System.Collections.IStructuralComparable
    {
        /// <summary>
        /// These constants equal the tag each case constructor passes to the base constructor and
        /// the value each Is* property tests. The switch statements below use the bare literals 0
        /// to 6 and route everything else to the VerificationResult branch, so renumbering a case
        /// means changing those literals too.
        /// </summary>
        public static class Tags { public const int VerifyUser = 0, PerformOSVerification = 1, CheckWindowsHello = 2, UserSID = 3, DLEnrollmentResult = 4, PerformCredUI = 5, PerformUserConsentVerifier = 6, VerificationResult = 7; }

        /// <summary>
        /// Case discriminator, fixed when an instance is built and never changed afterwards; the
        /// debugger hides it because Tag and the Is* properties expose the same value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Internal, so only code in this assembly, in practice the nested case classes, can choose
        /// a tag. DynamicDependency keeps this type's fields, properties and nested types from
        /// being trimmed, so reflection over them, such as the %A formatting below, still finds
        /// them.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UserVerificationAction))]
        [DebuggerNonUserCode]
        internal UserVerificationAction(int _tag)
        {
            this._tag = _tag;
        }

        /// <summary>
        /// Factory for tag 0; returns the base type so callers hold a UserVerificationAction and
        /// branch on Tag or the Is* properties. The UnionCase index 0 must match the tag passed by
        /// the VerifyUser constructor.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        [DebuggerNonUserCode]
        public static UserVerificationAction NewVerifyUser(UserVerificationInternalRequest item) => new VerifyUser(item);
        /// <summary>
        /// Checks the stored tag rather than the runtime type, so it stays correct only while each
        /// subclass passes its own tag to the base constructor.
        /// </summary>
        [DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsVerifyUser => _tag == 0;

        /// <summary>
        /// Factory for tag 1; same single-request shape as VerifyUser, but a different tag, so
        /// equal requests still produce unequal values.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        [DebuggerNonUserCode]
        public static UserVerificationAction NewPerformOSVerification(UserVerificationInternalRequest item) => new PerformOSVerification(item);
        /// <summary>
        /// True only for values built with tag 1.
        /// </summary>
        [DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsPerformOSVerification => _tag == 1;

        /// <summary>
        /// Factory for tag 2; item2 is a Result whose success value is a bool and whose error value
        /// is a string message.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        [DebuggerNonUserCode]
        public static UserVerificationAction NewCheckWindowsHello(UserVerificationInternalRequest item1, FSharpResult<bool, string> item2) => new CheckWindowsHello(item1, item2);
        /// <summary>
        /// True only for values built with tag 2.
        /// </summary>
        [DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsCheckWindowsHello => _tag == 2;

        /// <summary>
        /// Factory for tag 3; unlike the other two-field cases, the Result's success value is a
        /// string rather than a bool, and that is why this case's comparison and hashing call the
        /// FSharpResult&lt;string, string&gt; overloads.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
        [DebuggerNonUserCode]
        public static UserVerificationAction NewUserSID(UserVerificationInternalRequest item1, FSharpResult<string, string> item2) => new UserSID(item1, item2);
        /// <summary>
        /// True only for values built with tag 3.
        /// </summary>
        [DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsUserSID => _tag == 3;

        /// <summary>
        /// Factory for tag 4; carries the request plus a bool-or-error Result, the same field types
        /// as CheckWindowsHello and VerificationResult.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
        [DebuggerNonUserCode]
        public static UserVerificationAction NewDLEnrollmentResult(UserVerificationInternalRequest item1, FSharpResult<bool, string> item2) => new DLEnrollmentResult(item1, item2);
        /// <summary>
        /// True only for values built with tag 4.
        /// </summary>
        [DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsDLEnrollmentResult => _tag == 4;

        /// <summary>
        /// Factory for tag 5; wraps only the request.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
        [DebuggerNonUserCode]
        public static UserVerificationAction NewPerformCredUI(UserVerificationInternalRequest item) => new PerformCredUI(item);
        /// <summary>
        /// True only for values built with tag 5.
        /// </summary>
        [DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsPerformCredUI => _tag == 5;

        /// <summary>
        /// Factory for tag 6; wraps only the request.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
        [DebuggerNonUserCode]
        public static UserVerificationAction NewPerformUserConsentVerifier(UserVerificationInternalRequest item) => new PerformUserConsentVerifier(item);
        /// <summary>
        /// True only for values built with tag 6.
        /// </summary>
        [DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsPerformUserConsentVerifier => _tag == 6;

        /// <summary>
        /// Factory for tag 7, the highest tag. The switch statements reach this case through their
        /// default branch rather than an explicit case 7.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
        [DebuggerNonUserCode]
        public static UserVerificationAction NewVerificationResult(UserVerificationInternalRequest item1, FSharpResult<bool, string> item2) => new VerificationResult(item1, item2);
        /// <summary>
        /// True only for values built with tag 7.
        /// </summary>
        [DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsVerificationResult => _tag == 7;

        /// <summary>
        /// Public read of the discriminator, with values matching the Tags constants, so callers
        /// can switch on it instead of testing eight Is* properties.
        /// </summary>
        [DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int Tag => _tag;

        /// <summary>
        /// Called by the DebuggerDisplay attribute strings on this class and on every case class;
        /// ",nq" there makes the debugger show the text without surrounding quotes. It formats with
        /// the "%+0.8A" pattern, a different pattern from the one ToString uses.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<UserVerificationAction, string>, Unit, string, string>("%+0.8A")).Invoke(this);

        /// <summary>
        /// Builds a new PrintfFormat and formats this value with F# structured "%+A" printing on
        /// every call, so the text shows the case name and its fields rather than the type name.
        /// </summary>
        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<UserVerificationAction, string>, Unit, string, string, UserVerificationAction>("%+A")).Invoke(this);

        /// <summary>
        /// Orders values first by tag, so cases sort in declaration order, then field by field
        /// within a case. A null argument sorts first: x.CompareTo(null) returns 1. This overload
        /// always uses LanguagePrimitives.GenericComparer and ignores any comparer the caller may
        /// hold.
        /// </summary>
        public int CompareTo(UserVerificationAction obj)
        {
            if (this is not null)
            {
                if (obj is not null)
                {
                    // Both tags are read before the switch; only equal tags allow the downcasts
                    // below, since each branch casts both operands to the same case class.
                    int tag1 = _tag;
                    int tag2 = obj._tag;
                    if (tag1 == tag2)
                    {
                        // Tag equals tag1 here, so the branch chosen fits both operands.
                        switch (Tag)
                        {
                            case 0:
                                {
                                    var uVerifyUser = (VerifyUser)this;
                                    // Chooses F# generic structural comparison for the fields. The
                                    // request's own CompareTo overload with an IComparer decides
                                    // how the request is ordered.
                                    IComparer comp = LanguagePrimitives.GenericComparer;
                                    UserVerificationInternalRequest item = uVerifyUser.item;
                                    VerifyUser other = (VerifyUser)obj;
                                    UserVerificationInternalRequest item1 = other.item;
                                    // Single-field case: the request comparison alone decides the
                                    // order, and its sign and magnitude pass through unchanged.
                                    return item.CompareTo(item1, comp);
                                }

                            case 1:
                                {
                                    var uPerformOSVerification = (PerformOSVerification)this;
                                    IComparer comp = LanguagePrimitives.GenericComparer;
                                    UserVerificationInternalRequest item = uPerformOSVerification.item;
                                    PerformOSVerification other = (PerformOSVerification)obj;
                                    UserVerificationInternalRequest item1 = other.item;
                                    return item.CompareTo(item1, comp);
                                }

                            case 2:
                                {
                                    var uCheckWindowsHello = (CheckWindowsHello)this;
                                    IComparer comp = LanguagePrimitives.GenericComparer;
                                    // Two-field cases compare lexicographically: the request
                                    // first, and the Result only when the requests tie.
                                    UserVerificationInternalRequest item1 = uCheckWindowsHello.item1;
                                    CheckWindowsHello other = (CheckWindowsHello)obj;
                                    UserVerificationInternalRequest item = other.item1;
                                    int c = item1.CompareTo(item, comp);
                                    // A negative or positive result from the requests ends the
                                    // comparison at once; only 0 falls through to the Result
                                    // field.
                                    if (c < 0) { return c; }
                                    if (c > 0) { return c; }
                                    // Reassigns the same generic comparer, so both fields are
                                    // compared by the same rules.
                                    comp = LanguagePrimitives.GenericComparer;
                                    FSharpResult<bool, string> item3 = uCheckWindowsHello.item2;
                                    FSharpResult<bool, string> other1 = other.item2;
                                    // FSharpResult's own structural comparison orders the
                                    // bool-or-error payloads and gives the final answer for this
                                    // case.
                                    return item3.CompareTo(other1, comp);
                                }

                            case 3:
                                {
                                    // Same request-then-Result order as the other two-field cases,
                                    // but here the Result is FSharpResult<string, string>, so a
                                    // tie on requests is settled by comparing strings or error
                                    // strings.
                                    var uUserSID = (UserSID)this;
                                    IComparer comp = LanguagePrimitives.GenericComparer;
                                    UserVerificationInternalRequest item = uUserSID.item1;
                                    UserSID other = (UserSID)obj;
                                    UserVerificationInternalRequest item1 = other.item1;
                                    int c = item.CompareTo(item1, comp);
                                    if (c < 0) { return c; }
                                    if (c > 0) { return c; }
                                    comp = LanguagePrimitives.GenericComparer;
                                    FSharpResult<string, string> item3 = uUserSID.item2;
                                    FSharpResult<string, string> other1 = other.item2;
                                    return item3.CompareTo(other1, comp);
                                }

                            case 4:
                                {
                                    // Same two-step ordering as CheckWindowsHello, applied to tag
                                    // 4.
                                    var uDLEnrollmentResult = (DLEnrollmentResult)this;
                                    IComparer comp = LanguagePrimitives.GenericComparer;
                                    UserVerificationInternalRequest item = uDLEnrollmentResult.item1;
                                    DLEnrollmentResult other = (DLEnrollmentResult)obj;
                                    UserVerificationInternalRequest item1 = other.item1;
                                    int c = item.CompareTo(item1, comp);
                                    if (c < 0) { return c; }
                                    if (c > 0) { return c; }
                                    comp = LanguagePrimitives.GenericComparer;
                                    FSharpResult<bool, string> item3 = uDLEnrollmentResult.item2;
                                    FSharpResult<bool, string> other1 = other.item2;
                                    return item3.CompareTo(other1, comp);
                                }

                            case 5:
                                {
                                    // Single-field case 5; ordering depends only on the request.
                                    var uPerformCredUI = (PerformCredUI)this;
                                    IComparer comp = LanguagePrimitives.GenericComparer;
                                    UserVerificationInternalRequest item = uPerformCredUI.item;
                                    PerformCredUI other = (PerformCredUI)obj;
                                    UserVerificationInternalRequest item1 = other.item;
                                    return item.CompareTo(item1, comp);
                                }

                            case 6:
                                {
                                    // Single-field case 6; ordering depends only on the request.
                                    var uPerformUserConsentVerifier = (PerformUserConsentVerifier)this;
                                    IComparer comp = LanguagePrimitives.GenericComparer;
                                    UserVerificationInternalRequest item = uPerformUserConsentVerifier.item;
                                    PerformUserConsentVerifier other = (PerformUserConsentVerifier)obj;
                                    UserVerificationInternalRequest item1 = other.item;
                                    return item.CompareTo(item1, comp);
                                }

                            // Reached for tag 7 and for any tag not listed above; the cast to
                            // VerificationResult assumes that the tag is 7.
                            default:
                                {
                                    var uVerificationResult = (VerificationResult)this;
                                    IComparer comp = LanguagePrimitives.GenericComparer;
                                    UserVerificationInternalRequest item1 = uVerificationResult.item1;
                                    VerificationResult other = (VerificationResult)obj;
                                    UserVerificationInternalRequest item = other.item1;
                                    int c = item1.CompareTo(item, comp);
                                    if (c < 0) { return c; }
                                    if (c > 0) { return c; }
                                    comp = LanguagePrimitives.GenericComparer;
                                    FSharpResult<bool, string> item3 = uVerificationResult.item2;
                                    FSharpResult<bool, string> other1 = other.item2;
                                    return item3.CompareTo(other1, comp);
                                }
                        }
                    }
                    else
                    {
                        // Values from different cases order by tag difference. For example,
                        // VerifyUser (0) against VerificationResult (7) gives -7, and the reverse
                        // gives 7. Callers must test only the sign. Tags stay within 0 to 7, so
                        // the subtraction cannot overflow.
                        return tag1 - tag2;
                    }
                }

                // Reached only when obj is null; any non-null value sorts after null.
                return 1;
            }
            else
            {
                return obj is not null ? -1 : 0;
            }
        }

        /// <summary>
        /// Non-generic IComparable entry point. The cast throws InvalidCastException for a non-null
        /// argument of another type, while null casts successfully and takes the null path, giving
        /// 1.
        /// </summary>
        public int CompareTo(object obj) => CompareTo((UserVerificationAction)obj);

        /// <summary>
        /// IStructuralComparable entry point: same ordering rules as
        /// CompareTo(UserVerificationAction), but the caller's comp is passed down to both the
        /// request and the Result, so a custom comparer affects every field.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            // The cast runs before any null check, so a wrong argument type throws
            // InvalidCastException here instead of returning a value.
            var userVerificationAction = (UserVerificationAction)obj;
            if (this is not null)
            {
                if ((UserVerificationAction)obj is not null)
                {
                    // Tag comparison happens first, as in the other overload, so values from
                    // different cases never reach a downcast.
                    int tag1 = _tag;
                    int tag2 = userVerificationAction._tag;
                    if (tag1 == tag2)
                    {
                        switch (Tag)
                        {
                            case 0:
                                {
                                    var uVerifyUser = (VerifyUser)this;
                                    var other = (VerifyUser)userVerificationAction;
                                    UserVerificationInternalRequest item = uVerifyUser.item;
                                    UserVerificationInternalRequest item1 = other.item;
                                    // Single-field case: delegates to the request with the
                                    // caller's comparer.
                                    return item.CompareTo(item1, comp);
                                }

                            case 1:
                                {
                                    var uPerformOSVerification = (PerformOSVerification)this;
                                    var other = (PerformOSVerification)userVerificationAction;
                                    UserVerificationInternalRequest item = uPerformOSVerification.item;
                                    UserVerificationInternalRequest item1 = other.item;
                                    return item.CompareTo(item1, comp);
                                }

                            case 2:
                                {
                                    var uCheckWindowsHello = (CheckWindowsHello)this;
                                    var other = (CheckWindowsHello)userVerificationAction;
                                    UserVerificationInternalRequest item1 = uCheckWindowsHello.item1;
                                    UserVerificationInternalRequest item = other.item1;
                                    // Two-field case: the requests are compared first with the
                                    // supplied comparer.
                                    int c = item1.CompareTo(item, comp);
                                    if (c < 0) { return c; }
                                    if (c > 0) { return c; }
                                    // Only reached when the requests compare equal; the Result is
                                    // compared with the same supplied comparer, not the generic
                                    // one.
                                    FSharpResult<bool, string> item2 = uCheckWindowsHello.item2;
                                    FSharpResult<bool, string> other1 = other.item2;
                                    return item2.CompareTo(other1, comp);
                                }

                            case 3:
                                {
                                    var uUserSID = (UserSID)this;
                                    var other = (UserSID)userVerificationAction;
                                    UserVerificationInternalRequest item1 = uUserSID.item1;
                                    UserVerificationInternalRequest item = other.item1;
                                    // UserSID tie-break uses the string-or-error Result with the
                                    // caller's comparer.
                                    int c = item1.CompareTo(item, comp);
                                    if (c < 0) { return c; }
                                    if (c > 0) { return c; }
                                    FSharpResult<string, string> item2 = uUserSID.item2;
                                    FSharpResult<string, string> other2 = other.item2;
                                    return item2.CompareTo(other2, comp);
                                }

                            case 4:
                                {
                                    var uDLEnrollmentResult = (DLEnrollmentResult)this;
                                    var other = (DLEnrollmentResult)userVerificationAction;
                                    UserVerificationInternalRequest item1 = uDLEnrollmentResult.item1;
                                    UserVerificationInternalRequest item = other.item1;
                                    // DLEnrollmentResult follows the same request-then-Result
                                    // order with the supplied comparer.
                                    int c = item1.CompareTo(item, comp);
                                    if (c < 0) { return c; }
                                    if (c > 0) { return c; }
                                    FSharpResult<bool, string> item2 = uDLEnrollmentResult.item2;
                                    FSharpResult<bool, string> other2 = other.item2;
                                    return item2.CompareTo(other2, comp);
                                }

                            case 5:
                                {
                                    var uPerformCredUI = (PerformCredUI)this;
                                    var other = (PerformCredUI)userVerificationAction;
                                    UserVerificationInternalRequest item = uPerformCredUI.item;
                                    UserVerificationInternalRequest item1 = other.item;
                                    // Single-field case 5 with the supplied comparer.
                                    return item.CompareTo(item1, comp);
                                }

                            case 6:
                                {
                                    var uPerformUserConsentVerifier = (PerformUserConsentVerifier)this;
                                    var other = (PerformUserConsentVerifier)userVerificationAction;
                                    UserVerificationInternalRequest item = uPerformUserConsentVerifier.item;
                                    UserVerificationInternalRequest item1 = other.item;
                                    // Single-field case 6 with the supplied comparer.
                                    return item.CompareTo(item1, comp);
                                }

                            // Tag 7 and any unlisted tag land here, as in the generic overload.
                            default:
                                {
                                    var uVerificationResult = (VerificationResult)this;
                                    var other = (VerificationResult)userVerificationAction;
                                    UserVerificationInternalRequest item1 = uVerificationResult.item1;
                                    UserVerificationInternalRequest item = other.item1;
                                    int c = item1.CompareTo(item, comp);
                                    if (c < 0) { return c; }
                                    if (c > 0) { return c; }
                                    FSharpResult<bool, string> item2 = uVerificationResult.item2;
                                    FSharpResult<bool, string> other2 = other.item2;
                                    return item2.CompareTo(other2, comp);
                                }
                        }
                    }
                    else
                    {
                        // Different cases: the same tag-difference result as the generic overload,
                        // between -7 and 7.
                        return tag1 - tag2;
                    }
                }

                // Non-null receiver against a null argument sorts after it.
                return 1;
            }
            else
            {
                return (UserVerificationAction)obj is not null ? -1 : 0;
            }
        }

        /// <summary>
        /// Hashes the fields with the supplied comparer and mixes in the tag, so equal requests in
        /// different cases usually hash differently. Each step computes -1640531527 + (fieldHash +
        /// ((num &lt;&lt; 6) + (num &gt;&gt; 2))), where num starts as the tag. Under C#'s default
        /// unchecked arithmetic the additions wrap instead of throwing.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {

            if (this is not null)
            {
                // num seeds the mix with the case tag before any field is folded in.
                int num = 0;
                switch (Tag)
                {
                    case 0:
                        var uVerifyUser = (VerifyUser)this;
                        num = 0;
                        // For tag 0 the shift term is (0 << 6) + (0 >> 2) = 0, so the hash is just
                        // the constant plus the request's hash.
                        return -1640531527 + (uVerifyUser.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    case 1:
                        var uPerformOSVerification = (PerformOSVerification)this;
                        num = 1;
                        // For tag 1 the shift term is 64 + 0 = 64, which separates it from a
                        // VerifyUser holding the same request.
                        return -1640531527 + (uPerformOSVerification.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    case 2:
                        var uCheckWindowsHello = (CheckWindowsHello)this;
                        num = 2;
                        // Two-field cases fold item2 first and item1 second. For tag 2 the first
                        // step is C + h2 + 128 + 0; that result, shifted left 6 plus shifted right
                        // 2, is then added to C + h1. Swapping this order changes every hash
                        // value.
                        num = -1640531527 + (uCheckWindowsHello.item2.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                        return -1640531527 + (uCheckWindowsHello.item1.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    case 3:
                        var uUserSID = (UserSID)this;
                        num = 3;
                        // Tag 3: shift term 192 + 0 = 192 in the first step, then the request is
                        // folded in the same way as for tag 2.
                        num = -1640531527 + (uUserSID.item2.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                        return -1640531527 + (uUserSID.item1.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    case 4:
                        var uDLEnrollmentResult = (DLEnrollmentResult)this;
                        num = 4;
                        // Tag 4: shift term 256 + 1 = 257 in the first step, then the request is
                        // folded in.
                        num = -1640531527 + (uDLEnrollmentResult.item2.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                        return -1640531527 + (uDLEnrollmentResult.item1.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    case 5:
                        var uPerformCredUI = (PerformCredUI)this;
                        // Tag 5 is written with literal shifts: (5 << 6) + (5 >> 2) = 320 + 1 =
                        // 321 is added to the request's hash and the constant.
                        return -1640531527 + (uPerformCredUI.item.GetHashCode(comp) + ((5 << 6) + (5 >> 2)));
                    case 6:
                        var uPerformUserConsentVerifier = (PerformUserConsentVerifier)this;
                        // Tag 6 with literals: (6 << 6) + (6 >> 2) = 384 + 1 = 385.
                        return -1640531527 + (uPerformUserConsentVerifier.item.GetHashCode(comp) + ((6 << 6) + (6 >> 2)));
                    default:
                        var uVerificationResult = (VerificationResult)this;
                        // Tag 7 and any unlisted tag: the first step adds 448 + 1 = 449 to the
                        // Result's hash, then the request is folded in.
                        num = 7;
                        num = -1640531527 + (uVerificationResult.item2.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                        return -1640531527 + (uVerificationResult.item1.GetHashCode(comp) + ((num << 6) + (num >> 2)));

                }
            }
            else
            {
                // A null receiver hashes to 0.
                return 0;
            }
        }

        /// <summary>
        /// Parameterless hash uses F#'s generic equality comparer for every field. It is sealed, so
        /// no case class can replace it and break the dispatch in GetHashCode(IEqualityComparer).
        /// </summary>
        public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// Structural equality with a caller-supplied comparer: values are equal only if they share
        /// a tag and every field matches under comp. A non-null receiver against null is false.
        /// </summary>
        public bool Equals(UserVerificationAction obj, System.Collections.IEqualityComparer comp)
        {
            if (this is not null)
            {
                if (obj is not null)
                {
                    int tag1 = _tag;
                    int tag2 = obj._tag;
                    // Comparing tags first keeps the downcasts below valid; values from different
                    // cases are never equal, even when their requests match.
                    if (tag1 == tag2)
                    {
                        switch (Tag)
                        {
                            case 0:
                                {
                                    var uVerifyUser = (VerifyUser)this;
                                    var other = (VerifyUser)obj;
                                    UserVerificationInternalRequest item = uVerifyUser.item;
                                    UserVerificationInternalRequest item1 = other.item;
                                    // Single-field case: equality is the request's own
                                    // comparer-aware Equals.
                                    return item.Equals(item1, comp);
                                }

                            case 1:
                                {
                                    var uPerformOSVerification = (PerformOSVerification)this;
                                    var other = (PerformOSVerification)obj;
                                    UserVerificationInternalRequest item = uPerformOSVerification.item;
                                    UserVerificationInternalRequest item1 = other.item;
                                    return item.Equals(item1, comp);
                                }

                            case 2:
                                {
                                    var uCheckWindowsHello = (CheckWindowsHello)this;
                                    var other = (CheckWindowsHello)obj;
                                    UserVerificationInternalRequest item1 = uCheckWindowsHello.item1;
                                    UserVerificationInternalRequest item = other.item1;
                                    // The && form short-circuits, so the Result fields are
                                    // compared only when the requests are equal.
                                    return item1.Equals(item, comp) ? uCheckWindowsHello.item2.Equals(other.item2, comp) : false;
                                }

                            case 3:
                                {
                                    var uUserSID = (UserSID)this;
                                    var other = (UserSID)obj;
                                    UserVerificationInternalRequest item1 = uUserSID.item1;
                                    UserVerificationInternalRequest item = other.item1;
                                    // UserSID: the string-or-error Results are compared only after
                                    // the requests match.
                                    return item1.Equals(item, comp) ? uUserSID.item2.Equals(other.item2, comp) : false;
                                }

                            case 4:
                                {
                                    var uDLEnrollmentResult = (DLEnrollmentResult)this;
                                    var other = (DLEnrollmentResult)obj;
                                    UserVerificationInternalRequest item1 = uDLEnrollmentResult.item1;
                                    UserVerificationInternalRequest item = other.item1;
                                    // DLEnrollmentResult uses the same request-then-Result short
                                    // circuit.
                                    return item1.Equals(item, comp) ? uDLEnrollmentResult.item2.Equals(other.item2, comp) : false;
                                }

                            case 5:
                                {
                                    var uPerformCredUI = (PerformCredUI)this;
                                    var other = (PerformCredUI)obj;
                                    UserVerificationInternalRequest item = uPerformCredUI.item;
                                    UserVerificationInternalRequest item1 = other.item;
                                    // Single-field case 5 under the supplied comparer.
                                    return item.Equals(item1, comp);
                                }

                            case 6:
                                {
                                    var uPerformUserConsentVerifier = (PerformUserConsentVerifier)this;
                                    var other = (PerformUserConsentVerifier)obj;
                                    UserVerificationInternalRequest item = uPerformUserConsentVerifier.item;
                                    UserVerificationInternalRequest item1 = other.item;
                                    // Single-field case 6 under the supplied comparer.
                                    return item.Equals(item1, comp);
                                }

                            default:
                                {
                                    var uVerificationResult = (VerificationResult)this;
                                    var other = (VerificationResult)obj;
                                    UserVerificationInternalRequest item1 = uVerificationResult.item1;
                                    UserVerificationInternalRequest item = other.item1;
                                    // Tag 7 and any unlisted tag: request first, then Result, both
                                    // with comp.
                                    return item1.Equals(item, comp) ? uVerificationResult.item2.Equals(other.item2, comp) : false;
                                }
                        }
                    }
                    else
                    {
                        // Differing tags decide inequality without looking at any field.
                        return false;
                    }
                }

                // Non-null receiver compared with a null argument is never equal.
                return false;
            }
            else
            {
                return obj is null;
            }
        }

        /// <summary>
        /// IStructuralEquatable entry point. The type pattern rejects null and other types by
        /// returning false, unlike CompareTo(object), which throws on a wrong type.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp) => (obj is UserVerificationAction uObj) && Equals(uObj, comp);

        /// <summary>
        /// IEquatable entry point: same tag and null rules as the comparer overload, but it uses
        /// each request's own Equals and F#'s generic equality for the Results instead of a caller
        /// comparer.
        /// </summary>
        public bool Equals(UserVerificationAction obj)
        {
            if (this is not null)
            {
                if (obj is not null)
                {
                    int tag1 = _tag;
                    int tag2 = obj._tag;
                    if (tag1 == tag2)
                    {
                        switch (Tag)
                        {
                            case 0:
                                {
                                    var uVerifyUser = (VerifyUser)this;
                                    var other = (VerifyUser)obj;
                                    // Single-field case: result of the request's own Equals.
                                    return uVerifyUser.item.Equals(other.item);
                                }

                            case 1:
                                {
                                    var uPerformOSVerification = (PerformOSVerification)this;
                                    var other = (PerformOSVerification)obj;
                                    return uPerformOSVerification.item.Equals(other.item);
                                }

                            case 2:
                                {
                                    var uCheckWindowsHello = (CheckWindowsHello)this;
                                    var other = (CheckWindowsHello)obj;
                                    // GenericEqualityERIntrinsic is F# core's structural equality
                                    // in equivalence-relation mode; here it compares the
                                    // bool-or-error Results only after the requests are equal.
                                    return uCheckWindowsHello.item1.Equals(other.item1) ? LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(uCheckWindowsHello.item2, other.item2) : false;
                                }

                            case 3:
                                {
                                    var uUserSID = (UserSID)this;
                                    var other = (UserSID)obj;
                                    // Same short circuit for UserSID, with the string-or-error
                                    // Result compared by F# generic equality.
                                    return uUserSID.item1.Equals(other.item1) ? LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(uUserSID.item2, other.item2) : false;
                                }

                            case 4:
                                {
                                    var uDLEnrollmentResult = (DLEnrollmentResult)this;
                                    var other = (DLEnrollmentResult)obj;
                                    // DLEnrollmentResult: request first, then Result through F#
                                    // generic equality.
                                    return uDLEnrollmentResult.item1.Equals(other.item1) ? LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(uDLEnrollmentResult.item2, other.item2) : false;
                                }

                            case 5:
                                {
                                    var uPerformCredUI = (PerformCredUI)this;
                                    var other = (PerformCredUI)obj;
                                    // Single-field case 5 through the request's Equals.
                                    return uPerformCredUI.item.Equals(other.item);
                                }

                            case 6:
                                {
                                    var uPerformUserConsentVerifier = (PerformUserConsentVerifier)this;
                                    var other = (PerformUserConsentVerifier)obj;
                                    // Single-field case 6 through the request's Equals.
                                    return uPerformUserConsentVerifier.item.Equals(other.item);
                                }

                            default:
                                {
                                    var uVerificationResult = (VerificationResult)this;
                                    var other = (VerificationResult)obj;
                                    // Tag 7 and any unlisted tag: request, then Result.
                                    return uVerificationResult.item1.Equals(other.item1) ? LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(uVerificationResult.item2, other.item2) : false;
                                }
                        }
                    }
                    else
                    {
                        // Different cases are never equal.
                        return false;
                    }
                }

                // A null argument is never equal to a non-null receiver.
                return false;
            }
            else
            {
                return obj is null;
            }
        }

        /// <summary>
        /// Sealed object override: non-UserVerificationAction arguments, including null, return
        /// false before the typed Equals runs.
        /// </summary>
        public sealed override bool Equals(object obj) => (obj is UserVerificationAction uObj) && Equals(uObj);

        /// <summary>
        /// Case 0. DebuggerTypeProxy makes the debugger show VerifyUserDebugView in place of this
        /// object's raw members.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(VerifyUserDebugView))]
        public class VerifyUser : UserVerificationAction
        {
            /// <summary>
            /// The request payload, readonly after construction; hidden from the debugger because
            /// the proxy exposes it as Item.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly UserVerificationInternalRequest item;

            /// <summary>
            /// Passes tag 0, which must stay equal to Tags.VerifyUser and the value IsVerifyUser
            /// tests.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UserVerificationAction))]
            [DebuggerNonUserCode]
            internal VerifyUser(UserVerificationInternalRequest item)
              : base(0) => this.item = item;

            /// <summary>
            /// Field mapping (case 0, field 0) lets F# code read this as the case's single field.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [DebuggerNonUserCode]
            public UserVerificationInternalRequest Item => item;
        }

        /// <summary>
        /// Case 1; the debugger shows PerformOSVerificationDebugView instead.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(PerformOSVerificationDebugView))]
        public class PerformOSVerification : UserVerificationAction
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly UserVerificationInternalRequest item;

            /// <summary>
            /// Passes tag 1 to the base constructor; the comparison and hashing switches rely on
            /// this value to choose the cast to this class.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UserVerificationAction))]
            [DebuggerNonUserCode]
            internal PerformOSVerification(UserVerificationInternalRequest item)
              : base(1) => this.item = item;

            /// <summary>
            /// Field mapping (case 1, field 0) for the request.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public UserVerificationInternalRequest Item => item;
        }

        /// <summary>
        /// Case 2, carrying a request and a bool-or-error Result.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(CheckWindowsHelloDebugView))]
        public class CheckWindowsHello : UserVerificationAction
        {
            /// <summary>
            /// First field; compared and checked for equality before item2, but folded into the
            /// hash after it.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly UserVerificationInternalRequest item1;

            /// <summary>
            /// Second field, the Result; it decides ordering only when the requests tie.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<bool, string> item2;

            /// <summary>
            /// Passes tag 2 and sets both readonly fields in one tuple assignment.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UserVerificationAction))]
            [DebuggerNonUserCode]
            internal CheckWindowsHello(UserVerificationInternalRequest item1, FSharpResult<bool, string> item2)
              : base(2) => (this.item1, this.item2) = (item1, item2);

            /// <summary>
            /// Field mapping (case 2, field 0) for the request.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            [DebuggerNonUserCode]
            public UserVerificationInternalRequest Item1 => item1;

            /// <summary>
            /// Field mapping (case 2, field 1) for the Result.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 2, 1)]
            [DebuggerNonUserCode]
            public FSharpResult<bool, string> Item2 => item2;
        }

        /// <summary>
        /// Case 3, the only case whose Result has a string success value.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(UserSIDDebugView))]
        public class UserSID : UserVerificationAction
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly UserVerificationInternalRequest item1;

            /// <summary>
            /// String-or-error Result; it breaks ties between equal requests.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<string, string> item2;

            /// <summary>
            /// Passes tag 3 and sets both fields together.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UserVerificationAction))]
            [DebuggerNonUserCode]
            internal UserSID(UserVerificationInternalRequest item1, FSharpResult<string, string> item2)
              : base(3) => (this.item1, this.item2) = (item1, item2);

            /// <summary>
            /// Field mapping (case 3, field 0).
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            [DebuggerNonUserCode]
            public UserVerificationInternalRequest Item1 => item1;

            /// <summary>
            /// Field mapping (case 3, field 1).
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 3, 1)]
            [DebuggerNonUserCode]
            public FSharpResult<string, string> Item2 => item2;
        }

        /// <summary>
        /// Case 4, with the same field types as CheckWindowsHello under a different tag.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(DLEnrollmentResultDebugView))]
        public class DLEnrollmentResult : UserVerificationAction
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly UserVerificationInternalRequest item1;

            /// <summary>
            /// Bool-or-error Result; second in ordering and equality, first in hashing.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<bool, string> item2;

            /// <summary>
            /// Passes tag 4 and sets both fields.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UserVerificationAction))]
            [DebuggerNonUserCode]
            internal DLEnrollmentResult(UserVerificationInternalRequest item1, FSharpResult<bool, string> item2)
              : base(4) => (this.item1, this.item2) = (item1, item2);

            /// <summary>
            /// Field mapping (case 4, field 0).
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            [DebuggerNonUserCode]
            public UserVerificationInternalRequest Item1 => item1;

            /// <summary>
            /// Field mapping (case 4, field 1).
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 4, 1)]
            [DebuggerNonUserCode]
            public FSharpResult<bool, string> Item2 => item2;
        }

        /// <summary>
        /// Case 5, request only.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(PerformCredUIDebugView))]
        public class PerformCredUI : UserVerificationAction
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly UserVerificationInternalRequest item;

            /// <summary>
            /// Passes tag 5; GetHashCode writes this case's shift term with literal 5s, so the two
            /// must agree.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UserVerificationAction))]
            [DebuggerNonUserCode]
            internal PerformCredUI(UserVerificationInternalRequest item)
              : base(5) => this.item = item;

            /// <summary>
            /// Field mapping (case 5, field 0).
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
            [DebuggerNonUserCode]
            public UserVerificationInternalRequest Item => item;
        }

        /// <summary>
        /// Case 6, request only.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(PerformUserConsentVerifierDebugView))]
        public class PerformUserConsentVerifier : UserVerificationAction
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly UserVerificationInternalRequest item;

            /// <summary>
            /// Passes tag 6; as with case 5, the hash code uses literal 6s for this case.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UserVerificationAction))]
            [DebuggerNonUserCode]
            internal PerformUserConsentVerifier(UserVerificationInternalRequest item)
              : base(6) => this.item = item;

            /// <summary>
            /// Field mapping (case 6, field 0).
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
            [DebuggerNonUserCode]
            public UserVerificationInternalRequest Item => item;
        }

        /// <summary>
        /// Case 7, the highest tag, reached through each switch's default branch.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(VerificationResultDebugView))]
        public class VerificationResult : UserVerificationAction
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly UserVerificationInternalRequest item1;

            /// <summary>
            /// Bool-or-error Result, compared only after the requests match.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly FSharpResult<bool, string> item2;

            /// <summary>
            /// Passes tag 7 and sets both fields.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UserVerificationAction))]
            [DebuggerNonUserCode]
            internal VerificationResult(UserVerificationInternalRequest item1, FSharpResult<bool, string> item2)
              : base(7) => (this.item1, this.item2) = (item1, item2);

            /// <summary>
            /// Field mapping (case 7, field 0).
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
            [DebuggerNonUserCode]
            public UserVerificationInternalRequest Item1 => item1;

            /// <summary>
            /// Field mapping (case 7, field 1).
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 7, 1)]
            [DebuggerNonUserCode]
            public FSharpResult<bool, string> Item2 => item2;
        }

        /// <summary>
        /// Debugger proxy for VerifyUser: it wraps the case and shows its request as Item, while
        /// hiding the wrapped object itself.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal class VerifyUserDebugView
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal VerifyUser _obj;

            /// <summary>
            /// The debugger calls this constructor with the instance being inspected.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UserVerificationAction))]
            [DebuggerNonUserCode]
            public VerifyUserDebugView(VerifyUser obj) => _obj = obj;

            /// <summary>
            /// Reads the internal field directly, so inspecting a value in the debugger runs no
            /// other code.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [DebuggerNonUserCode]
            public UserVerificationInternalRequest Item => _obj.item;
        }

        /// <summary>
        /// Debugger proxy for PerformOSVerification, showing its request as Item.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal class PerformOSVerificationDebugView
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal PerformOSVerification _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UserVerificationAction))]
            [DebuggerNonUserCode]
            public PerformOSVerificationDebugView(PerformOSVerification obj) => _obj = obj;

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public UserVerificationInternalRequest Item => _obj.item;
        }

        /// <summary>
        /// Debugger proxy for CheckWindowsHello, showing Item1 and Item2 in field order.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal class CheckWindowsHelloDebugView
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal CheckWindowsHello _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UserVerificationAction))]
            [DebuggerNonUserCode]
            public CheckWindowsHelloDebugView(CheckWindowsHello obj) => _obj = obj;

            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            [DebuggerNonUserCode]
            public UserVerificationInternalRequest Item1 => _obj.item1;

            [CompilationMapping(SourceConstructFlags.Field, 2, 1)]
            [DebuggerNonUserCode]
            public FSharpResult<bool, string> Item2 => _obj.item2;
        }

        /// <summary>
        /// Debugger proxy for UserSID, showing the request and the string-or-error Result.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal class UserSIDDebugView
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal UserSID _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UserVerificationAction))]
            [DebuggerNonUserCode]
            public UserSIDDebugView(UserSID obj) => _obj = obj;

            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            [DebuggerNonUserCode]
            public UserVerificationInternalRequest Item1 => _obj.item1;

            [CompilationMapping(SourceConstructFlags.Field, 3, 1)]
            [DebuggerNonUserCode]
            public FSharpResult<string, string> Item2 => _obj.item2;
        }

        /// <summary>
        /// Debugger proxy for DLEnrollmentResult, showing both fields.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal class DLEnrollmentResultDebugView
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal DLEnrollmentResult _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UserVerificationAction))]
            [DebuggerNonUserCode]
            public DLEnrollmentResultDebugView(DLEnrollmentResult obj) => _obj = obj;

            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            [DebuggerNonUserCode]
            public UserVerificationInternalRequest Item1 => _obj.item1;

            [CompilationMapping(SourceConstructFlags.Field, 4, 1)]
            [DebuggerNonUserCode]
            public FSharpResult<bool, string> Item2 => _obj.item2;
        }

        /// <summary>
        /// Debugger proxy for PerformCredUI, showing its request.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal class PerformCredUIDebugView
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal PerformCredUI _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UserVerificationAction))]
            [DebuggerNonUserCode]
            public PerformCredUIDebugView(PerformCredUI obj) => _obj = obj;

            [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
            [DebuggerNonUserCode]
            public UserVerificationInternalRequest Item => _obj.item;
        }

        /// <summary>
        /// Debugger proxy for PerformUserConsentVerifier, showing its request.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal class PerformUserConsentVerifierDebugView
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal PerformUserConsentVerifier _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UserVerificationAction))]
            [DebuggerNonUserCode]
            public PerformUserConsentVerifierDebugView(PerformUserConsentVerifier obj) => _obj = obj;

            [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
            [DebuggerNonUserCode]
            public UserVerificationInternalRequest Item => _obj.item;
        }

        /// <summary>
        /// Debugger proxy for VerificationResult, showing the request and its bool-or-error Result.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal class VerificationResultDebugView
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal VerificationResult _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(UserVerificationAction))]
            [DebuggerNonUserCode]
            public VerificationResultDebugView(VerificationResult obj) => _obj = obj;

            [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
            [DebuggerNonUserCode]
            public UserVerificationInternalRequest Item1 => _obj.item1;

            [CompilationMapping(SourceConstructFlags.Field, 7, 1)]
            [DebuggerNonUserCode]
            public FSharpResult<bool, string> Item2 => _obj.item2;
        }

    }
}
