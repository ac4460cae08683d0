/*
 * Gives F#-style structural ordering, equality and hashing to message types nested in CoreMsg.
 * ExportV3 orders and compares by its ach string and then its aci value. ExportV3Request wraps one
 * ExportV3 and hands every comparison, hash and equality check to that payload. VerifyUserError
 * and CoreMsgRequest are unions that hold only an integer tag, with one shared instance per
 * field-less case in static fields. For these unions, equality, hashing and ordering come down to
 * the tag. Each hash folds field hashes into an accumulator with the same shift-and-add mixing
 * step.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;

namespace CoreClient
{
    public static partial class CoreMsg
    {
        public sealed partial class ExportV3 : IEquatable<CoreMsg.ExportV3>, IStructuralEquatable, IComparable<CoreMsg.ExportV3>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Orders by ach first and uses aci only when the ach values tie, so "a" against "b"
            /// returns a negative result before aci is looked at. A null argument sorts below this
            /// instance, so the result is 1.
            /// </summary>
            public int CompareTo(CoreMsg.ExportV3 obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                // Ordinal comparison is culture-independent and case-sensitive, and
                // string.CompareOrdinal ranks a null string below any non-null one.
                int result = string.CompareOrdinal(ach, obj.ach);
                if (result != 0)
                {
                    return result;
                }
                // Reached only when ach ties; aci uses its own structural CompareTo with the F#
                // generic comparer as the default.
                return aci.CompareTo((object)obj.aci, LanguagePrimitives.GenericComparer);
            }

            /// <summary>
            /// The cast throws InvalidCastException for an object of another type. A null argument
            /// casts without error and gives 1 through the typed overload.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((CoreMsg.ExportV3)obj);
            }

            /// <summary>
            /// Same ordering as the typed overload, but the caller's comparer is passed to aci
            /// only; ach is always compared ordinally whatever comparer is supplied.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                CoreMsg.ExportV3 other = (CoreMsg.ExportV3)obj;
                if (other == null)
                {
                    return 1;
                }
                int result = string.CompareOrdinal(ach, other.ach);
                if (result != 0)
                {
                    return result;
                }
                return aci.CompareTo((object)other.aci, comp);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                // Each step adds the field hash, the shifted accumulator ((hash << 6) + (hash >>
                // 2)) and a fixed constant, wrapping on overflow. Starting from 0, the first step
                // gives just the constant plus aci's hash. Changing the field order changes every
                // hash value.
                int hash = 0;
                hash = -1640531527 + (aci.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                // A null ach hashes to 0. String hashing ignores comp, which matches the ordinal
                // string.Equals used by both Equals overloads.
                hash = -1640531527 + ((ach == null ? 0 : ach.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            /// <summary>
            /// Uses the same generic comparer as the default comparison path, so GetHashCode stays
            /// consistent with Equals(object).
            /// </summary>
            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(CoreMsg.ExportV3 obj, IEqualityComparer comp)
            {
                // Static string.Equals accepts null on either side, so two null ach values count
                // as equal.
                return obj != null && string.Equals(ach, obj.ach) && aci.Equals(obj.aci, comp);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                CoreMsg.ExportV3 other = obj as CoreMsg.ExportV3;
                return other != null && Equals(other, comp);
            }

            public bool Equals(CoreMsg.ExportV3 obj)
            {
                // Unlike the comparer overload, aci is tested with its own Equals and no external
                // comparer.
                return obj != null && string.Equals(ach, obj.ach) && aci.Equals(obj.aci);
            }

            /// <summary>
            /// The "as" cast yields null for a foreign type, so the result is false instead of an
            /// exception, unlike CompareTo(object).
            /// </summary>
            public override bool Equals(object obj)
            {
                CoreMsg.ExportV3 other = obj as CoreMsg.ExportV3;
                return other != null && Equals(other);
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class ExportV3Request : IEquatable<CoreMsg.ExportV3Request>, IStructuralEquatable, IComparable<CoreMsg.ExportV3Request>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Holds the payload exactly as passed to the constructor, with no null check. Every
            /// comparison, hashing and equality member below dereferences it directly.
            /// </summary>
            internal CoreMsg.ExportV3 _exportV3;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public CoreMsg.ExportV3 ExportV3
            {
                get { return _exportV3; }
            }

            public ExportV3Request(CoreMsg.ExportV3 exportV3)
            {
                _exportV3 = exportV3;
            }

            /// <summary>
            /// The F# "%+A" format prints the record in structured form with field names, including
            /// the nested ExportV3.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CoreMsg.ExportV3Request, string>>(
                    new PrintfFormat<FSharpFunc<CoreMsg.ExportV3Request, string>, Unit, string, string, CoreMsg.ExportV3Request>("%+A")).Invoke(this);
            }

            public int CompareTo(CoreMsg.ExportV3Request obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                // A request's ordering is exactly the ordering of its payload; the generic
                // comparer is passed on for aci.
                return _exportV3.CompareTo((object)obj._exportV3, LanguagePrimitives.GenericComparer);
            }

            public int CompareTo(object obj)
            {
                return CompareTo((CoreMsg.ExportV3Request)obj);
            }

            /// <summary>
            /// Passes the caller's comparer through, so a custom comparer reaches the nested aci
            /// comparison.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                CoreMsg.ExportV3Request other = (CoreMsg.ExportV3Request)obj;
                if (other == null)
                {
                    return 1;
                }
                return _exportV3.CompareTo((object)other._exportV3, comp);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                // A single mixing step over the payload hash, so the request's hash is the
                // constant plus the payload's hash.
                hash = -1640531527 + (_exportV3.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(CoreMsg.ExportV3Request obj, IEqualityComparer comp)
            {
                // Equality rests entirely on the payload, with the comparer forwarded to it.
                return obj != null && _exportV3.Equals(obj._exportV3, comp);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                CoreMsg.ExportV3Request other = obj as CoreMsg.ExportV3Request;
                return other != null && Equals(other, comp);
            }

            public bool Equals(CoreMsg.ExportV3Request obj)
            {
                return obj != null && _exportV3.Equals(obj._exportV3);
            }

            public override bool Equals(object obj)
            {
                CoreMsg.ExportV3Request other = obj as CoreMsg.ExportV3Request;
                return other != null && Equals(other);
            }
        }

        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [JsonConverter(typeof(EltaRio.CustomJsonConverter.UnionTypeConverter))]
        [RequireQualifiedAccess]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class VerifyUserError : IEquatable<CoreMsg.VerifyUserError>, IStructuralEquatable, IComparable<CoreMsg.VerifyUserError>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Identifies the case. Only the values 0 to 4 are created here, one per static
            /// instance below.
            /// </summary>
            internal readonly int _tag;

            /// <summary>
            /// One shared instance per case. Equals still compares tags, so a separately built
            /// instance with the same tag is equal as well.
            /// </summary>
            internal static readonly CoreMsg.VerifyUserError _unique_VerificationCanceled = new CoreMsg.VerifyUserError(0);
            internal static readonly CoreMsg.VerifyUserError _unique_VerificationTimedOut = new CoreMsg.VerifyUserError(1);
            internal static readonly CoreMsg.VerifyUserError _unique_BiometricNotSupported = new CoreMsg.VerifyUserError(2);
            internal static readonly CoreMsg.VerifyUserError _unique_BiometricNotEnrolled = new CoreMsg.VerifyUserError(3);
            internal static readonly CoreMsg.VerifyUserError _unique_BiometricNotAvailable = new CoreMsg.VerifyUserError(4);

            /// <summary>
            /// Internal, so code outside the assembly gets instances only through the static case
            /// properties.
            /// </summary>
            internal VerifyUserError(int _tag)
            {
                this._tag = _tag;
            }

            public static CoreMsg.VerifyUserError VerificationCanceled { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get => _unique_VerificationCanceled; }
            public bool IsVerificationCanceled => Tag == 0;

            public static CoreMsg.VerifyUserError VerificationTimedOut { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get => _unique_VerificationTimedOut; }
            public bool IsVerificationTimedOut => Tag == 1;

            public static CoreMsg.VerifyUserError BiometricNotSupported { [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get => _unique_BiometricNotSupported; }
            public bool IsBiometricNotSupported => Tag == 2;

            public static CoreMsg.VerifyUserError BiometricNotEnrolled { [CompilationMapping(SourceConstructFlags.UnionCase, 3)] get => _unique_BiometricNotEnrolled; }
            public bool IsBiometricNotEnrolled => Tag == 3;

            public static CoreMsg.VerifyUserError BiometricNotAvailable { [CompilationMapping(SourceConstructFlags.UnionCase, 4)] get => _unique_BiometricNotAvailable; }
            public bool IsBiometricNotAvailable => Tag == 4;

            /// <summary>
            /// The Is* properties read this tag and not object identity.
            /// </summary>
            public int Tag => _tag;

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<CoreMsg.VerifyUserError, string>>(
                    new PrintfFormat<FSharpFunc<CoreMsg.VerifyUserError, string>, Unit, string, string, CoreMsg.VerifyUserError>("%+A")).Invoke(this);
            }

            public int CompareTo(CoreMsg.VerifyUserError obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                // Tag difference gives the sign, so cases order by declaration. For example,
                // BiometricNotSupported (2) against VerificationCanceled (0) returns 2. Tags stay
                // between 0 and 4, so the subtraction cannot overflow.
                return _tag == obj._tag ? 0 : _tag - obj._tag;
            }

            public int CompareTo(object obj)
            {
                return CompareTo((CoreMsg.VerifyUserError)obj);
            }

            /// <summary>
            /// The comparer is ignored because the cases carry no fields for it to compare.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                return CompareTo((CoreMsg.VerifyUserError)obj);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                // The tag itself is the hash, so each case hashes to a distinct small integer and
                // comp is unused.
                return _tag;
            }

            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(CoreMsg.VerifyUserError obj, IEqualityComparer comp)
            {
                // Only the tags are compared; comp plays no part since there are no fields.
                return obj != null && _tag == obj._tag;
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                CoreMsg.VerifyUserError other = obj as CoreMsg.VerifyUserError;
                return other != null && Equals(other, comp);
            }

            public bool Equals(CoreMsg.VerifyUserError obj)
            {
                return obj != null && _tag == obj._tag;
            }

            public override bool Equals(object obj)
            {
                CoreMsg.VerifyUserError other = obj as CoreMsg.VerifyUserError;
                return other != null && Equals(other);
            }
        }

        [Serializable]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [JsonConverter(typeof(EltaRio.CustomJsonConverter.UnionTypeConverter))]
        public partial class CoreMsgRequest : IEquatable<CoreMsg.CoreMsgRequest>, IStructuralEquatable
        {
            /// <summary>
            /// The tag values created here are not contiguous (0, 1, 7, 8, 12, 13, 14, 22, 23, 25
            /// and 29). Checks must compare exact tag values, not ranges.
            /// </summary>
            internal readonly int _tag;

            /// <summary>
            /// Shared instances for field-less cases, returned by the static properties so callers
            /// reuse one object per case.
            /// </summary>
            internal static readonly CoreMsg.CoreMsgRequest _unique_AllCredentialsV2 = new CoreMsg.CoreMsgRequest(0);
            internal static readonly CoreMsg.CoreMsgRequest _unique_CrashTest = new CoreMsg.CoreMsgRequest(1);
            internal static readonly CoreMsg.CoreMsgRequest _unique_CheckRetire = new CoreMsg.CoreMsgRequest(7);
            internal static readonly CoreMsg.CoreMsgRequest _unique_Cancel = new CoreMsg.CoreMsgRequest(8);
            internal static readonly CoreMsg.CoreMsgRequest _unique_ContinuousAuth = new CoreMsg.CoreMsgRequest(12);
            internal static readonly CoreMsg.CoreMsgRequest _unique_ClearContinuousAuth = new CoreMsg.CoreMsgRequest(13);
            internal static readonly CoreMsg.CoreMsgRequest _unique_AllPgpKeysV2 = new CoreMsg.CoreMsgRequest(14);
            internal static readonly CoreMsg.CoreMsgRequest _unique_SecureFleetInit = new CoreMsg.CoreMsgRequest(22);
            internal static readonly CoreMsg.CoreMsgRequest _unique_SecureFleetAllCredentials = new CoreMsg.CoreMsgRequest(23);
            internal static readonly CoreMsg.CoreMsgRequest _unique_GetAuthNCredentials = new CoreMsg.CoreMsgRequest(25);
            internal static readonly CoreMsg.CoreMsgRequest _unique_ImportV3 = new CoreMsg.CoreMsgRequest(29);

            /// <summary>
            /// Internal, so outside code cannot create an instance with an arbitrary tag.
            /// </summary>
            internal CoreMsgRequest(int _tag)
            {
                this._tag = _tag;
            }

            public static CoreMsg.CoreMsgRequest AllCredentialsV2 { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get => _unique_AllCredentialsV2; }
            /// <summary>
            /// Tests Tag == 0, so any instance carrying tag 0 reports true, not only the shared
            /// one.
            /// </summary>
            public bool IsAllCredentialsV2 => Tag == 0;

            public static CoreMsg.CoreMsgRequest CrashTest { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get => _unique_CrashTest; }
            /// <summary>
            /// CrashTest is tag 1; like the other Is* properties it checks only the tag number.
            /// </summary>
            public bool IsCrashTest => Tag == 1;
        }
    }
}
