/*
 * Defines a closed set of actions for a settings-editing flow covering PIN verification and
 * change, fingerprint capture, cancellation and navigation, shaped as an F# discriminated union.
 * Each value carries an integer tag. Cases with data are nested subclasses that pass their tag to
 * the base constructor, and cases without data are shared static instances. Equality and hashing
 * read the tag first and then compare or hash only the fields of that case, so two actions match
 * only when they are the same case with equal payloads. `ToString` hands the value to F#'s
 * structured printer.
 */
using static EltaRio.Basic;
using ZendaLix.ServiceMessages;
using Microsoft.FSharp.Core;
using System;
using System.Collections;
using System.Security;

namespace JalriTro
{
    /// <summary>
    /// Union root type. Callers build values through the `New…` factories or the singleton
    /// properties and tell cases apart with `Tag`, the `Is…` properties or type patterns on the
    /// nested classes.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class DLEditSettingsAction : IEquatable<DLEditSettingsAction>, IStructuralEquatable
    {
        /// <summary>
        /// The numbers match the case indices in the `CompilationMapping` attributes below. The
        /// last four names are aliases, so `Tags.EditPIN` and `Tags.BeginEditPIN` are both 1 and
        /// `Tags.Cancel` and `Tags.CancelEditFingerprints` are both 12. A switch that uses an alias
        /// and its original as two labels will not compile, because they are duplicate constant
        /// cases.
        /// </summary>
        public static class Tags { public const int Begin = 0, BeginEditPIN = 1, RetryVerifyPIN = 2, VerifyPIN = 3, VerifyPINResult = 4, CapturePIN = 5, ChangePIN = 6, ChangePINResult = 7, BeginEditFingerprints = 8, CaptureFingerprints = 9, FingerprintsInitialized = 10, FingerprintsCheck = 11, Cancel = 12, Navigate = 13, EditPIN = BeginEditPIN, RequestVerifyPIN = RetryVerifyPIN, EditFingerprints = BeginEditFingerprints, CancelEditFingerprints = Cancel; }

        /// <summary>
        /// Set once by the constructor and never changed. Both `Equals` overloads compare it before
        /// anything else, and `GetHashCode` returns it unchanged for the cases that carry no data.
        /// </summary>
        internal readonly int _tag;

        /// <summary>
        /// Shared instances for the five cases without data (tags 1, 2, 6, 8, 12). Every read of
        /// `BeginEditPIN`, for example, returns this same object.
        /// </summary>
        internal static readonly DLEditSettingsAction _unique_BeginEditPIN = new DLEditSettingsAction(1);
        internal static readonly DLEditSettingsAction _unique_RetryVerifyPIN = new DLEditSettingsAction(2);
        internal static readonly DLEditSettingsAction _unique_ChangePIN = new DLEditSettingsAction(6);
        internal static readonly DLEditSettingsAction _unique_BeginEditFingerprints = new DLEditSettingsAction(8);
        internal static readonly DLEditSettingsAction _unique_Cancel = new DLEditSettingsAction(12);

        /// <summary>
        /// Callers outside the assembly cannot create values directly. Each subclass passes its own
        /// fixed tag, and the tag must agree with the runtime subclass because `Equals` casts `obj`
        /// to the subclass after only a tag check.
        /// </summary>
        internal DLEditSettingsAction(int tag)
        {
            _tag = tag;
        }

        public int Tag => _tag;

        /// <summary>
        /// Creates a new `Begin` on every call. The string and config are stored as given.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static DLEditSettingsAction NewBegin(string item1, CoreConfig item2) => new Begin(item1, item2);
        public bool IsBegin => Tag == 0;

        /// <summary>
        /// Returns the shared instance, so the getter itself creates nothing.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static DLEditSettingsAction BeginEditPIN => _unique_BeginEditPIN;
        public bool IsBeginEditPIN => Tag == 1;

        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        public static DLEditSettingsAction RetryVerifyPIN => _unique_RetryVerifyPIN;
        public bool IsRetryVerifyPIN => Tag == 2;

        /// <summary>
        /// Stores the given `SecureString` reference in a `VerifyPIN`.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
        public static DLEditSettingsAction NewVerifyPIN(SecureString item) => new VerifyPIN(item);
        public bool IsVerifyPIN => Tag == 3;

        /// <summary>
        /// Pairs a string with an F# `Result` that holds either a `VerifyPINResponse` or an error
        /// string.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
        public static DLEditSettingsAction NewVerifyPINResult(string item1, FSharpResult<VerifyPINResponse, string> item2) => new VerifyPINResult(item1, item2);
        public bool IsVerifyPINResult => Tag == 4;

        /// <summary>
        /// Wraps an action of the nested PIN-capture flow so it can travel through this action
        /// type.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
        public static DLEditSettingsAction NewCapturePIN(DLCapturePINAction item) => new CapturePIN(item);
        public bool IsCapturePIN => Tag == 5;

        [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
        public static DLEditSettingsAction ChangePIN => _unique_ChangePIN;
        public bool IsChangePIN => Tag == 6;

        /// <summary>
        /// Like `VerifyPINResult`, except a successful change carries only `Unit`.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
        public static DLEditSettingsAction NewChangePINResult(string item1, FSharpResult<Unit, string> item2) => new ChangePINResult(item1, item2);
        public bool IsChangePINResult => Tag == 7;

        [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
        public static DLEditSettingsAction BeginEditFingerprints => _unique_BeginEditFingerprints;
        public bool IsBeginEditFingerprints => Tag == 8;

        /// <summary>
        /// Wraps an action of the nested fingerprint-capture flow.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
        public static DLEditSettingsAction NewCaptureFingerprints(DLCaptureFingerprintsAction item) => new CaptureFingerprints(item);
        public bool IsCaptureFingerprints => Tag == 9;

        /// <summary>
        /// The three flags are kept in argument order as `Item1`–`Item3`, and equality compares
        /// each one by position.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
        public static DLEditSettingsAction NewFingerprintsInitialized(bool item1, bool item2, bool item3) => new FingerprintsInitialized(item1, item2, item3);
        public bool IsFingerprintsInitialized => Tag == 10;

        [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
        public static DLEditSettingsAction NewFingerprintsCheck(int item) => new FingerprintsCheck(item);
        public bool IsFingerprintsCheck => Tag == 11;

        [CompilationMapping(SourceConstructFlags.UnionCase, 12)]
        public static DLEditSettingsAction Cancel => _unique_Cancel;
        public bool IsCancel => Tag == 12;

        /// <summary>
        /// Carries the target `DLEditSettingsView`, which takes part in equality and hashing
        /// through its own `Equals` and `GetHashCode`.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
        public static DLEditSettingsAction NewNavigate(DLEditSettingsView item) => new Navigate(item);
        public bool IsNavigate => Tag == 13;

        /// <summary>
        /// Builds the F# `%+A` formatter for this type and applies it to the current value, so the
        /// text depends on the case and its fields.
        /// </summary>
        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DLEditSettingsAction, string>>(
                new PrintfFormat<FSharpFunc<DLEditSettingsAction, string>, Unit, string, string, DLEditSettingsAction>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Mixes one value into a running hash by adding a fixed constant, the new hash and a
        /// shifted form of the accumulator. Example: `acc` 11 and `hash` 5 give 704 + 2 + 5 = 711,
        /// then -1640531527 + 711 = -1640530816. Large inputs wrap around in an unchecked context.
        /// </summary>
        private static int Combine(int acc, int hash)
        {
            return -1640531527 + (hash + ((acc << 6) + (acc >> 2)));
        }

        /// <summary>
        /// Maps a null string to 0 and otherwise uses the string's own hash code.
        /// </summary>
        private static int StringHash(string value)
        {
            return value == null ? 0 : value.GetHashCode();
        }

        /// <summary>
        /// Seeds the hash with the case's tag and then folds in each field through `Combine`.
        /// Nested values receive `comp` so their hashing follows the same comparer that
        /// `Equals(object, IEqualityComparer)` uses.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            switch (this)
            {
                case Begin begin:
                    // `Begin`'s seed of 0 is also its tag. The config is folded in before the
                    // string.
                    return Combine(Combine(0, begin.item2.GetHashCode(comp)), StringHash(begin.item1));
                case VerifyPIN verifyPin:
                    // The `SecureString` is hashed through F#'s generic hash helper with the
                    // supplied comparer.
                    return Combine(3, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<SecureString>(comp, verifyPin.item));
                case VerifyPINResult verifyResult:
                    return Combine(Combine(4, verifyResult.item2.GetHashCode(comp)), StringHash(verifyResult.item1));
                case CapturePIN capturePin:
                    return Combine(5, capturePin.item.GetHashCode(comp));
                case ChangePINResult changeResult:
                    return Combine(Combine(7, changeResult.item2.GetHashCode(comp)), StringHash(changeResult.item1));
                case CaptureFingerprints captureFingerprints:
                    return Combine(9, captureFingerprints.item.GetHashCode(comp));
                // Fields are folded in reverse order (`item3`, then `item2`, then `item1`) with
                // each flag as 0 or 1. Swapping two differing flags therefore changes the hash.
                case FingerprintsInitialized initialized:
                    {
                        int hash = 10;
                        hash = Combine(hash, initialized.item3 ? 1 : 0);
                        hash = Combine(hash, initialized.item2 ? 1 : 0);
                        return Combine(hash, initialized.item1 ? 1 : 0);
                    }
                case FingerprintsCheck check:
                    // The integer payload goes into `Combine` as is. `FingerprintsCheck(5)` hashes
                    // to -1640530816, as in the `Combine` example.
                    return Combine(11, check.item);
                case Navigate navigate:
                    return Combine(13, navigate.item.GetHashCode(comp));
                // Reached only by the data-less singletons, so for example every `Cancel` hashes
                // to 12.
                default:
                    return _tag;
            }
        }

        /// <summary>
        /// Sealed so the case classes cannot change it. It passes F#'s generic equality comparer to
        /// the comparer-taking overload.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Structural equality under a caller-supplied comparer, which is handed down to the
        /// config, result, nested-action and view fields.
        /// </summary>
        public bool Equals(DLEditSettingsAction obj, IEqualityComparer comp)
        {
            // A null argument or a different case ends the comparison. Equal tags mean `obj` is
            // the same subclass, which keeps the casts below from failing.
            if (obj == null || _tag != obj._tag)
            {
                return false;
            }

            switch (this)
            {
                case Begin begin:
                    {
                        var other = (Begin)obj;
                        // `string.Equals` compares by ordinal and treats two nulls as equal. The
                        // config is compared only after the strings match.
                        return string.Equals(begin.item1, other.item1) && begin.item2.Equals((object)other.item2, comp);
                    }
                case VerifyPIN verifyPin:
                    // Uses F#'s generic equality helper with the comparer for the `SecureString`
                    // payload.
                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<SecureString>(comp, verifyPin.item, ((VerifyPIN)obj).item);
                case VerifyPINResult verifyResult:
                    {
                        var other = (VerifyPINResult)obj;
                        return string.Equals(verifyResult.item1, other.item1) && verifyResult.item2.Equals((object)other.item2, comp);
                    }
                case CapturePIN capturePin:
                    return capturePin.item.Equals(((CapturePIN)obj).item, comp);
                case ChangePINResult changeResult:
                    {
                        var other = (ChangePINResult)obj;
                        return string.Equals(changeResult.item1, other.item1) && changeResult.item2.Equals((object)other.item2, comp);
                    }
                case CaptureFingerprints captureFingerprints:
                    return captureFingerprints.item.Equals(((CaptureFingerprints)obj).item, comp);
                case FingerprintsInitialized initialized:
                    {
                        var other = (FingerprintsInitialized)obj;
                        // All three flags must match in position. `(true,false,false)` and
                        // `(false,true,false)` are unequal.
                        return initialized.item1 == other.item1 && initialized.item2 == other.item2 && initialized.item3 == other.item3;
                    }
                case FingerprintsCheck check:
                    return check.item == ((FingerprintsCheck)obj).item;
                case Navigate navigate:
                    return navigate.item.Equals(((Navigate)obj).item, comp);
                default:
                    // Tags already match and these cases carry no fields, so any two values of the
                    // same data-less case are equal.
                    return true;
            }
        }

        /// <summary>
        /// Returns false when `obj` is not a `DLEditSettingsAction`, null included, and otherwise
        /// delegates to the typed comparer overload.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            return obj is DLEditSettingsAction action && Equals(action, comp);
        }

        /// <summary>
        /// Same case-by-case structure as the comparer overload, but it uses each field's own
        /// `Equals` or F#'s equivalence-relation generic equality instead of a passed-in comparer.
        /// </summary>
        public bool Equals(DLEditSettingsAction obj)
        {
            if (obj == null || _tag != obj._tag)
            {
                return false;
            }

            switch (this)
            {
                case Begin begin:
                    {
                        var other = (Begin)obj;
                        return string.Equals(begin.item1, other.item1) && begin.item2.Equals(other.item2);
                    }
                case VerifyPIN verifyPin:
                    // The `SecureString` payloads are compared with F#'s equivalence-relation
                    // generic equality, not with a supplied comparer.
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<SecureString>(verifyPin.item, ((VerifyPIN)obj).item);
                case VerifyPINResult verifyResult:
                    {
                        var other = (VerifyPINResult)obj;
                        return string.Equals(verifyResult.item1, other.item1)
                            && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<VerifyPINResponse, string>>(verifyResult.item2, other.item2);
                    }
                case CapturePIN capturePin:
                    return capturePin.item.Equals(((CapturePIN)obj).item);
                case ChangePINResult changeResult:
                    {
                        var other = (ChangePINResult)obj;
                        return string.Equals(changeResult.item1, other.item1)
                            && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<Unit, string>>(changeResult.item2, other.item2);
                    }
                case CaptureFingerprints captureFingerprints:
                    return captureFingerprints.item.Equals(((CaptureFingerprints)obj).item);
                case FingerprintsInitialized initialized:
                    {
                        var other = (FingerprintsInitialized)obj;
                        return initialized.item1 == other.item1 && initialized.item2 == other.item2 && initialized.item3 == other.item3;
                    }
                case FingerprintsCheck check:
                    return check.item == ((FingerprintsCheck)obj).item;
                case Navigate navigate:
                    return navigate.item.Equals(((Navigate)obj).item);
                default:
                    return true;
            }
        }

        /// <summary>
        /// Sealed like `GetHashCode()`, so `object.Equals` always goes through the typed overload
        /// above.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            return obj is DLEditSettingsAction action && Equals(action);
        }

        /// <summary>
        /// Case 0, which carries a string and a `CoreConfig`. The properties expose the fields in
        /// constructor order.
        /// </summary>
        [Serializable]
        public class Begin : DLEditSettingsAction
        {
            internal readonly string item1;
            internal readonly CoreConfig item2;

            internal Begin(string item1, CoreConfig item2) : base(0)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            public string Item1 => item1;
            [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
            public CoreConfig Item2 => item2;
        }

        [Serializable]
        public class VerifyPIN : DLEditSettingsAction
        {
            /// <summary>
            /// Holds the `SecureString` reference as given. This type stores it and never reads or
            /// disposes it.
            /// </summary>
            internal readonly SecureString item;

            internal VerifyPIN(SecureString item) : base(3)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            public SecureString Item => item;
        }

        [Serializable]
        public class VerifyPINResult : DLEditSettingsAction
        {
            internal readonly string item1;
            internal readonly FSharpResult<VerifyPINResponse, string> item2;

            internal VerifyPINResult(string item1, FSharpResult<VerifyPINResponse, string> item2) : base(4)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            public string Item1 => item1;
            [CompilationMapping(SourceConstructFlags.Field, 4, 1)]
            public FSharpResult<VerifyPINResponse, string> Item2 => item2;
        }

        [Serializable]
        public class CapturePIN : DLEditSettingsAction
        {
            /// <summary>
            /// The nested capture action is compared and hashed with its own `Equals(…, comp)` and
            /// `GetHashCode(comp)`.
            /// </summary>
            internal readonly DLCapturePINAction item;

            internal CapturePIN(DLCapturePINAction item) : base(5)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
            public DLCapturePINAction Item => item;
        }

        [Serializable]
        public class ChangePINResult : DLEditSettingsAction
        {
            internal readonly string item1;
            /// <summary>
            /// `Unit` on the Ok side means a successful change carries no value, while the Error
            /// side carries a string.
            /// </summary>
            internal readonly FSharpResult<Unit, string> item2;

            internal ChangePINResult(string item1, FSharpResult<Unit, string> item2) : base(7)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
            public string Item1 => item1;
            [CompilationMapping(SourceConstructFlags.Field, 7, 1)]
            public FSharpResult<Unit, string> Item2 => item2;
        }

        [Serializable]
        public class CaptureFingerprints : DLEditSettingsAction
        {
            internal readonly DLCaptureFingerprintsAction item;

            internal CaptureFingerprints(DLCaptureFingerprintsAction item) : base(9)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
            public DLCaptureFingerprintsAction Item => item;
        }

        /// <summary>
        /// Case 10, with three positional flags. Their meaning is not set here, only their order.
        /// </summary>
        [Serializable]
        public class FingerprintsInitialized : DLEditSettingsAction
        {
            internal readonly bool item1;
            internal readonly bool item2;
            internal readonly bool item3;

            internal FingerprintsInitialized(bool item1, bool item2, bool item3) : base(10)
            {
                this.item1 = item1;
                this.item2 = item2;
                this.item3 = item3;
            }

            [CompilationMapping(SourceConstructFlags.Field, 10, 0)]
            public bool Item1 => item1;
            [CompilationMapping(SourceConstructFlags.Field, 10, 1)]
            public bool Item2 => item2;
            [CompilationMapping(SourceConstructFlags.Field, 10, 2)]
            public bool Item3 => item3;
        }

        [Serializable]
        public class FingerprintsCheck : DLEditSettingsAction
        {
            /// <summary>
            /// A plain integer payload that equality compares with `==` and hashing uses directly.
            /// </summary>
            internal readonly int item;

            internal FingerprintsCheck(int item) : base(11)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 11, 0)]
            public int Item => item;
        }

        [Serializable]
        public class Navigate : DLEditSettingsAction
        {
            /// <summary>
            /// The view to navigate to. It must support `Equals` and
            /// `GetHashCode(IEqualityComparer)`, because both are called on it above.
            /// </summary>
            internal readonly DLEditSettingsView item;

            internal Navigate(DLEditSettingsView item) : base(13)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 13, 0)]
            public DLEditSettingsView Item => item;
        }
    }
}
