/*
 * Defines closed sets of cases as sealed classes shaped like F# unions, plus a record that
 * combines them. Each case is identified only by an integer tag, and equality, hashing and
 * ordering compare that tag alone, so any two instances with the same tag act as the same value.
 * PolicyDenialReason keeps one shared instance per case, and its static properties hand those out.
 * PolicyOutcome pairs a PolicyDecision with an optional PolicyDenialReason. Text for these types
 * comes from F# printf formatting.
 */
using Microsoft.FSharp.Core;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Diagnostics;

namespace CoreClient;

public static partial class HostMsg
{
    public sealed partial class PolicyDecision : IEquatable<PolicyDecision>, IStructuralEquatable, IComparable<PolicyDecision>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Tag numbers belong to each type separately: here Canceled is tag 3, while
        /// PolicyDenialReason.Canceled is tag 1, so compare cases only within one type.
        /// </summary>
        public bool IsCanceled => Tag == 3;

        /// <summary>
        /// Error
        /// </summary>
        public static PolicyDecision Error { [CompilationMapping(SourceConstructFlags.UnionCase, 4)] get => _unique_Error; }

        /// <summary>
        /// Error
        /// </summary>
        public bool IsError => Tag == 4;

        /// <summary>
        /// The Is* properties and every comparison, hash and equality member read this case number.
        /// </summary>
        public int Tag => _tag;

        /// <summary>
        /// The debugger display uses the "%+0.8A" printf format, which differs from the plain "%+A"
        /// format used by ToString.
        /// </summary>
        internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<PolicyDecision, string>>(new PrintfFormat<FSharpFunc<PolicyDecision, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);

        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<PolicyDecision, string>>(new PrintfFormat<FSharpFunc<PolicyDecision, string>, Unit, string, string, PolicyDecision>("%+A")).Invoke(this);

        public int CompareTo(PolicyDecision obj)
        {
            // A null argument sorts before any instance, so the result is 1.
            if (obj == null)
            {
                return 1;
            }
            // Subtracting the tags gives the order of the cases: Error (4) against Canceled (3)
            // gives 1, so Error sorts after Canceled. The tags are small, so the subtraction
            // cannot overflow.
            return _tag - obj._tag;
        }

        /// <summary>
        /// The cast throws InvalidCastException for a non-PolicyDecision argument. A null argument
        /// casts to null and returns 1.
        /// </summary>
        public int CompareTo(object obj) => CompareTo((PolicyDecision)obj);

        /// <summary>
        /// The supplied comparer is ignored, so structural comparison gives the same result as the
        /// plain overload.
        /// </summary>
        public int CompareTo(object obj, IComparer comp) => CompareTo((PolicyDecision)obj);

        /// <summary>
        /// The hash is the tag itself and the comparer is ignored, so equal instances always hash
        /// alike.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) => _tag;

        public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// Two instances are equal when their tags match, whether or not they are the same object.
        /// </summary>
        public bool Equals(PolicyDecision obj, IEqualityComparer comp) => obj != null && _tag == obj._tag;

        /// <summary>
        /// Null or any other type yields false rather than throwing.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp) => obj is PolicyDecision other && Equals(other, comp);

        public bool Equals(PolicyDecision obj) => obj != null && _tag == obj._tag;

        public override bool Equals(object obj) => obj is PolicyDecision other && Equals(other);
    }

    /// <summary>
    /// The attributes tell Newtonsoft.Json to use the union converter, show the debugger text from
    /// __DebugDisplay, and tell F# to treat the class as a union.
    /// </summary>
    [Serializable]
    [JsonConverter(typeof(EltaRio.CustomJsonConverter.UnionTypeConverter))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class PolicyDenialReason : IEquatable<PolicyDenialReason>, IStructuralEquatable, IComparable<PolicyDenialReason>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// The case number runs from 0 to 8 and is fixed at construction.
        /// </summary>
        internal readonly int _tag;

        /// <summary>
        /// One instance per case is created when the type initializes, and the matching static
        /// property always returns that same object.
        /// </summary>
        internal static readonly PolicyDenialReason _unique_Unverified = new PolicyDenialReason(0);

        internal static readonly PolicyDenialReason _unique_Canceled = new PolicyDenialReason(1);

        internal static readonly PolicyDenialReason _unique_Expired = new PolicyDenialReason(2);

        internal static readonly PolicyDenialReason _unique_RequirementsNotSatisfied = new PolicyDenialReason(3);

        internal static readonly PolicyDenialReason _unique_AuthenticatorNotSupported = new PolicyDenialReason(4);

        internal static readonly PolicyDenialReason _unique_BiometricNotSupported = new PolicyDenialReason(5);

        internal static readonly PolicyDenialReason _unique_BiometricNotEnrolled = new PolicyDenialReason(6);

        internal static readonly PolicyDenialReason _unique_BiometricNotAvailable = new PolicyDenialReason(7);

        internal static readonly PolicyDenialReason _unique_Failed = new PolicyDenialReason(8);

        /// <summary>
        /// The constructor is internal, so code outside the assembly gets instances only through
        /// the nine static properties.
        /// </summary>
        internal PolicyDenialReason(int _tag)
        {
            this._tag = _tag;
        }

        /// <summary>
        /// Unverified
        /// </summary>
        public static PolicyDenialReason Unverified { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get => _unique_Unverified; }

        /// <summary>
        /// Unverified
        /// </summary>
        public bool IsUnverified => Tag == 0;

        /// <summary>
        /// Canceled
        /// </summary>
        public static PolicyDenialReason Canceled { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get => _unique_Canceled; }

        /// <summary>
        /// Canceled
        /// </summary>
        public bool IsCanceled => Tag == 1;

        /// <summary>
        /// Expired
        /// </summary>
        public static PolicyDenialReason Expired { [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get => _unique_Expired; }

        /// <summary>
        /// Expired
        /// </summary>
        public bool IsExpired => Tag == 2;

        /// <summary>
        /// Requirements not satisfied
        /// </summary>
        public static PolicyDenialReason RequirementsNotSatisfied { [CompilationMapping(SourceConstructFlags.UnionCase, 3)] get => _unique_RequirementsNotSatisfied; }

        /// <summary>
        /// Requirements not satisfied
        /// </summary>
        public bool IsRequirementsNotSatisfied => Tag == 3;

        /// <summary>
        /// Authenticator not supported
        /// </summary>
        public static PolicyDenialReason AuthenticatorNotSupported { [CompilationMapping(SourceConstructFlags.UnionCase, 4)] get => _unique_AuthenticatorNotSupported; }

        /// <summary>
        /// Authenticator not supported
        /// </summary>
        public bool IsAuthenticatorNotSupported => Tag == 4;

        /// <summary>
        /// BiometricNotSupported
        /// </summary>
        public static PolicyDenialReason BiometricNotSupported { [CompilationMapping(SourceConstructFlags.UnionCase, 5)] get => _unique_BiometricNotSupported; }

        /// <summary>
        /// BiometricNotSupported
        /// </summary>
        public bool IsBiometricNotSupported => Tag == 5;

        /// <summary>
        /// BiometricNotEnrolled
        /// </summary>
        public static PolicyDenialReason BiometricNotEnrolled { [CompilationMapping(SourceConstructFlags.UnionCase, 6)] get => _unique_BiometricNotEnrolled; }

        /// <summary>
        /// BiometricNotEnrolled
        /// </summary>
        public bool IsBiometricNotEnrolled => Tag == 6;

        /// <summary>
        /// BiometricNotAvailable
        /// </summary>
        public static PolicyDenialReason BiometricNotAvailable { [CompilationMapping(SourceConstructFlags.UnionCase, 7)] get => _unique_BiometricNotAvailable; }

        /// <summary>
        /// BiometricNotAvailable
        /// </summary>
        public bool IsBiometricNotAvailable => Tag == 7;

        /// <summary>
        /// Failed
        /// </summary>
        public static PolicyDenialReason Failed { [CompilationMapping(SourceConstructFlags.UnionCase, 8)] get => _unique_Failed; }

        /// <summary>
        /// Failed
        /// </summary>
        public bool IsFailed => Tag == 8;

        /// <summary>
        /// Each Is* property compares this value against its own case number.
        /// </summary>
        public int Tag => _tag;

        internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<PolicyDenialReason, string>>(new PrintfFormat<FSharpFunc<PolicyDenialReason, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);

        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<PolicyDenialReason, string>>(new PrintfFormat<FSharpFunc<PolicyDenialReason, string>, Unit, string, string, PolicyDenialReason>("%+A")).Invoke(this);

        /// <summary>
        /// The ordering follows declaration order because the tags rise from Unverified (0) to
        /// Failed (8).
        /// </summary>
        public int CompareTo(PolicyDenialReason obj)
        {
            if (obj == null)
            {
                // A null argument is ranked lower than any instance.
                return 1;
            }
            // For example, Failed (8) against Unverified (0) gives 8, so Failed sorts after
            // Unverified.
            return _tag - obj._tag;
        }

        /// <summary>
        /// A wrong-typed argument throws InvalidCastException, and null returns 1.
        /// </summary>
        public int CompareTo(object obj) => CompareTo((PolicyDenialReason)obj);

        public int CompareTo(object obj, IComparer comp) => CompareTo((PolicyDenialReason)obj);

        /// <summary>
        /// Returning the tag keeps the hash consistent with tag-based Equals.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) => _tag;

        public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// The comparer argument is not used, and only the tags are compared.
        /// </summary>
        public bool Equals(PolicyDenialReason obj, IEqualityComparer comp) => obj != null && _tag == obj._tag;

        public bool Equals(object obj, IEqualityComparer comp) => obj is PolicyDenialReason other && Equals(other, comp);

        /// <summary>
        /// Equal tags mean equal values, even for separately constructed instances.
        /// </summary>
        public bool Equals(PolicyDenialReason obj) => obj != null && _tag == obj._tag;

        public override bool Equals(object obj) => obj is PolicyDenialReason other && Equals(other);
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class PolicyOutcome : IEquatable<PolicyOutcome>, IStructuralEquatable, IComparable<PolicyOutcome>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// The backing fields are not readonly, so code inside the assembly can change them after
        /// construction.
        /// </summary>
        internal PolicyDecision _decision;

        /// <summary>
        /// The reason is an F# option, so None is represented as null at runtime and readers must
        /// check for it before use.
        /// </summary>
        internal FSharpOption<PolicyDenialReason> _reason;

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public PolicyDecision decision => _decision;

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpOption<PolicyDenialReason> reason => _reason;

        /// <summary>
        /// Both arguments are stored as given without checks, so a null decision is accepted.
        /// </summary>
        public PolicyOutcome(PolicyDecision decision, FSharpOption<PolicyDenialReason> reason)
        {
            _decision = decision;
            _reason = reason;
        }

        /// <summary>
        /// The "%+A" format prints the record with its field names and the nested union cases.
        /// </summary>
        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<PolicyOutcome, string>>(new PrintfFormat<FSharpFunc<PolicyOutcome, string>, Unit, string, string, PolicyOutcome>("%+A")).Invoke(this);
    }
}
