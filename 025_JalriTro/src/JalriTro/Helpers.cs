using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using BIEventClient;
using BIEventClient.Models;
using JalriTro;
using DirectoryUser = KmEnvironment.User.DirectoryUser;

namespace AppStateHolders
{
    /// <summary>
    /// F# structural equality, hashing and ordering over a record's or union case's fields, in
    /// declaration order from the base class down (so a union's tag comes first).
    /// </summary>
    internal static class Structural
    {
        /// <summary>
        /// The field lists are cached per type. GetOrAdd may run the factory twice under
        /// contention, but both runs build the same list.
        /// </summary>
        static readonly ConcurrentDictionary<Type, FieldInfo[]> fields = new();

        static FieldInfo[] Fields(Type t) => fields.GetOrAdd(t, type =>
        {
            var chain = new List<Type>();
            // The loop walks base types up to, but not including, object, and inserts each at the
            // front. Base-class fields, such as a union's tag, are thus listed first.
            for (; type != null && type != typeof(object); type = type.BaseType)
                chain.Insert(0, type);
            // DeclaredOnly keeps inherited fields from being listed twice. NonPublic brings in the
            // private backing fields of properties.
            return chain.SelectMany(c => c.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)).ToArray();
        });

        /// <summary>
        /// The runtime types must match exactly, so two different union cases never compare equal,
        /// even with the same field values. A null comparer falls back to the ER comparer, under
        /// which NaN equals NaN.
        /// </summary>
        internal static bool Eq(object a, object b, IEqualityComparer c) =>
            ReferenceEquals(a, b) || a != null && b != null && a.GetType() == b.GetType() &&
            Fields(a.GetType()).All(f => LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(c ?? LanguagePrimitives.GenericEqualityERComparer, f.GetValue(a), f.GetValue(b)));

        /// <summary>
        /// a must not be null. The hash starts from the type's hash and folds each field as h * 31
        /// + fieldHash: with one field hashing to 5, the result is typeHash * 31 + 5. Overflow
        /// wraps, since the arithmetic is unchecked.
        /// </summary>
        internal static int Hash(object a, IEqualityComparer c) =>
            Fields(a.GetType()).Aggregate(a.GetType().GetHashCode(), (h, f) => h * 31 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(c ?? LanguagePrimitives.GenericEqualityComparer, f.GetValue(a)));

        internal static int Cmp(object a, object b, IComparer c)
        {
            // null sorts before any value, and two nulls are equal.
            if (a == null || b == null)
                return a == null ? (b == null ? 0 : -1) : 1;
            // Only fields present in both lists are compared, in a's order. Values of different
            // types whose shared fields are all equal give 0.
            foreach (var f in Fields(a.GetType()).Intersect(Fields(b.GetType())))
            {
                // The first field that differs decides, so fields listed earlier weigh more.
                int r = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(c ?? LanguagePrimitives.GenericComparer, f.GetValue(a), f.GetValue(b));
                if (r != 0)
                    return r;
            }
            return 0;
        }
    }

    internal static class ComparisonHelpers
    {
        /// <summary>
        /// These entry points ignore their Unit argument. The forms without a comparer pass null,
        /// so Structural uses the F# default comparers.
        /// </summary>
        internal static bool AreAzurePublishActionsEqual(object a, object b, Unit _) => Structural.Eq(a, b, null);
        internal static bool AzurePublishActionsEqualWithComparer(object a, object b, IEqualityComparer c, Unit _) => Structural.Eq(a, b, c);
        internal static int CompareAzurePublishActions(object a, object b, Unit _) => Structural.Cmp(a, b, null);
        internal static int CompareAzurePublishActionsWithComparer(IComparer c, object a, object b, Unit _) => Structural.Cmp(a, b, c);
        internal static int GetAzurePublishActionHash(IEqualityComparer c, object a, Unit _) => Structural.Hash(a, c);
        internal static int CompareFingerprintScans(object a, object b, Unit _) => Structural.Cmp(a, b, null);
        internal static int CompareFingerprintScansBoxed(object a, object boxed, object b, Unit _) => Structural.Cmp(a, b, null);
        internal static bool AreEnrollmentStatesEqual(object a, object b, Unit _) => Structural.Eq(a, b, null);
        internal static bool EnrollmentStatesEqualWithComparer(object a, object b, IEqualityComparer c, Unit _) => Structural.Eq(a, b, c);
        internal static int GetEnrollmentStateHash(IEqualityComparer c, object a, Unit _) => Structural.Hash(a, c);
    }

    internal static class CoreComparers
    {
        internal static int CompareCoreActions(object a, object b, Unit _) => Structural.Cmp(a, b, null);
        internal static int CompareCoreActionsWithComparer(IComparer c, object a, object b, Unit _) => Structural.Cmp(a, b, c);
        internal static bool CoreActionsEqual(object a, object b, Unit _) => Structural.Eq(a, b, null);
        internal static bool CoreActionsEqualWithComparer(object a, object b, IEqualityComparer c, Unit _) => Structural.Eq(a, b, c);
        internal static int GetCoreActionHashCode(IEqualityComparer c, object a, Unit _) => Structural.Hash(a, c);
    }

    internal static class CredentialsActionEquality
    {
        internal static bool CredentialsActionEquals(object a, object b, Unit _) => Structural.Eq(a, b, null);
        internal static bool CredentialsActionEqualsWithComparer(object a, object b, IEqualityComparer c, Unit _) => Structural.Eq(a, b, c);
        internal static int GetCredentialsActionHashCode(IEqualityComparer c, object a, Unit _) => Structural.Hash(a, c);
    }

    internal static class RecoveryKeysActionComparer
    {
        internal static int CompareRecoveryKeysAction(object a, object b, Unit _) => Structural.Cmp(a, b, null);
        internal static int CompareRecoveryKeysActionWithComparer(IComparer c, object a, object b, Unit _) => Structural.Cmp(a, b, c);
        internal static bool EqualRecoveryKeysAction(object a, object b, IEqualityComparer c, Unit _) => Structural.Eq(a, b, c);
        internal static int GetRecoveryKeysActionHash(IEqualityComparer c, object a, Unit _) => Structural.Hash(a, c);
    }

    internal static class UnenrollEqualityHelpers
    {
        internal static bool ActionEquals(object a, object b, Unit _) => Structural.Eq(a, b, null);
        internal static bool ActionEqualsWithComparer(object a, object b, IEqualityComparer c, Unit _) => Structural.Eq(a, b, c);
        internal static int ActionHashCode(IEqualityComparer c, object a, Unit _) => Structural.Hash(a, c);
        internal static bool StateEqualsWithComparer(object a, object b, IEqualityComparer c, Unit _) => Structural.Eq(a, b, c);
        internal static int StateHashCode(IEqualityComparer c, object a, Unit _) => Structural.Hash(a, c);
    }

    internal static class EnrollPayloadOps
    {
        /// <summary>The pin was compared already: a greater pin decides, an equal one leaves it to the other fields.</summary>
        internal static int CompareAllFields(object a, object b, int pinOrder, Unit _) => pinOrder > 0 ? pinOrder : Structural.Cmp(a, b, null);
        /// <summary>
        /// Only a positive pinOrder is returned as it is. Zero or a negative value falls through to
        /// the full field comparison.
        /// </summary>
        internal static int CompareAllFieldsOrdinal(object a, object b, int pinOrder, Unit _) => pinOrder > 0 ? pinOrder : Structural.Cmp(a, b, null);
        internal static int GetCombinedHash(IEqualityComparer c, object a, Unit _) => Structural.Hash(a, c);
        internal static bool FieldsEqual(object a, object b, Unit _) => Structural.Eq(a, b, null);
        internal static bool AllFieldsEqualWithOptionKey(object a, object b, Unit _) => Structural.Eq(a, b, null);
    }

    /// <summary>Length of a transfer code.</summary>
    internal static class ExportCodeEnvironment
    {
        internal const int ExportCredential = 9;
    }
}

namespace JalriTro
{
    public static partial class Stores
    {
        /// <summary>
        /// state must be Some; None is null, and reading Value on it throws NullReferenceException.
        /// </summary>
        internal static T programToApplication<T>(FSharpOption<T> state) => state.Value;
    }

    public static partial class ImportCodeReducer
    {
        /// <summary>Codes are made of letters and digits.</summary>
        internal static bool isValidCharacter(char c) => char.IsAsciiLetterOrDigit(c);
    }

    public static partial class ExportCodeReducer
    {
        /// <summary>
        /// This is the same rule as ImportCodeReducer. char.IsAsciiLetterOrDigit accepts only A-Z,
        /// a-z and 0-9, so non-ASCII letters are rejected.
        /// </summary>
        internal static bool isValidCharacter(char c) => char.IsAsciiLetterOrDigit(c);
    }

    public static partial class CredentialsReducer
    {
        /// <summary>
        /// A None state gives None; otherwise the first match in array order wins.
        /// </summary>
        internal static FSharpOption<QuavaLin.ICredential> tryFindCredential(FSharpFunc<QuavaLin.ICredential, bool> predicate, FSharpOption<CredentialsState> state) =>
            state == null ? null : ArrayModule.TryFind(predicate, state.Value.credentialArray);

        /// <summary>The stored selection names a credential by ID, or by handle in older settings.</summary>
        internal static FSharpOption<string> getSelectedCredentialID(FSharpOption<CredentialsState> state, FSharpOption<KmEnvironment.Registry.CredentialIdentifier> identifier)
        {
            // With no stored identifier there is no selection.
            if (identifier == null)
                return null;
            var id = identifier.Value.Item;
            // c.ID != id keeps a credential whose ID already equals the stored value from counting
            // as a handle match. For example, with stored "h1" and a credential with ID "c7" and
            // Handle "h1", the result is "c7". With no handle match, the stored value is returned
            // as the ID.
            var byHandle = tryFindCredential(FuncConvert.FromFunc((QuavaLin.ICredential c) => c.ID != id && c.Handle == id), state);
            return FSharpOption<string>.Some(byHandle == null ? id : byHandle.Value.ID);
        }
    }

    public static partial class DLUserValidate
    {
        /// <summary>The tags of KmEnvironment.User.DirectoryUserJoinType that validation tells apart.</summary>
        internal static class JoinTags { internal const int Domain = 2, Hybrid = 3, Entra = 4; }

        /// <summary>User validation with its verification prompt: the prompt's actions run through the user-verification reducer.</summary>
        public static DaldaBex.Reducer.Reducer<FSharpOption<DLEnrollmentUserState>, DLUserAction> DLUserValidateReducer(KmEnvironment.User.UserEnvironment env) =>
            baseDLUserValidateReducer(env).Compose(UserVerificationReducer.userVerificationReducer.Pullback(_UserVerificationState<FSharpOption<DLEnrollmentUserState>, Unit>(), _UserVerificationAction));

        /// <summary>
        /// The action's ToString goes into the log line. Never keeps the effect from yielding an
        /// action.
        /// </summary>
        internal static DaldaBex.Effect.Effect<A> HandleInvalidState<A>(DLUserAction action) =>
            KmEnvironment.Environment.Current.log.Invoke("DL user validation: invalid state for " + action).map(ApplicationReducer.Never<A>.Instance);
    }

    public static partial class DLEditSettingsReducer
    {
        /// <summary>The old PIN is valid: go on with what the user came to edit.</summary>
        internal static Tuple<DLEditSettingsState, FSharpList<DaldaBex.Effect.Effect<DLEditSettingsAction>>> bie(DLEditSettingsState state, Unit _)
        {
            // Only the fourth argument changes, to Some(true); the rest are copied in constructor
            // order, which must match DLEditSettingsState.
            var verified = new DLEditSettingsState(state.handle, state.config, state.editMode, FSharpOption<bool>.Some(true), state.pin, state.fingerprintReaderCount, state.fingerprints);
            // With no edit mode the enrol-edit view opens, and EditPIN opens PIN creation. Any
            // other mode starts fingerprint capture with the stored reader count.
            var next = state.editMode == null ? DLEditSettingsAction.NewNavigate(DLEditSettingsView.DLViewEnrollEdit)
                : state.editMode.Value.Equals(DLEditMode.EditPIN) ? DLEditSettingsAction.NewNavigate(DLEditSettingsView.NewDLCapturePIN(DLCapturePINView.DLViewCreatePIN))
                : DLEditSettingsAction.NewCaptureFingerprints(DLCaptureFingerprintsAction.NewStartFingerprintsCapture(state.fingerprintReaderCount));
            return Tuple.Create(verified, FSharpList<DaldaBex.Effect.Effect<DLEditSettingsAction>>.Cons(DaldaBex.Effect.pureEffect(next), FSharpList<DaldaBex.Effect.Effect<DLEditSettingsAction>>.Empty));
        }
    }

    public static partial class DLCaptureFingerprints
    {
        /// <summary>
        /// Ends the scan of the digit in progress: a scan still enrolling is cancelled on the
        /// reader (its EnrollCanceled reloads the fingers); a finished or failed one is dropped and
        /// the enrolled fingers are read again.
        /// </summary>
        internal static Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<DaldaBex.Effect.Effect<DLCaptureFingerprintsAction>>> EndFingerprintScan(DLEnrolledFingerprints s, FSharpOption<DLFingerprintScan> scan, Unit _)
        {
            // scan must be Some; reading Value on None throws.
            var sc = scan.Value;
            var bio = KmEnvironment.Environment.Current.bio;
            // Progress below 100 without an error is treated as still enrolling. Progress 40 with
            // an error, or progress 100, takes the reload branch instead.
            if (sc.progressValue < 100 && !sc.errorFlag)
                return Tuple.Create(FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewOk(
                        new DLEnrolledFingerprints(s.unitIdValue, FSharpOption<DLFingerprintScan>.Some(new DLFingerprintScan(sc.digitValue, sc.progressValue, true, sc.errorFlag)), s.fingerprintsValue))),
                    FSharpList<DaldaBex.Effect.Effect<DLCaptureFingerprintsAction>>.Cons(DaldaBex.Effect.fireAndIgnore<bool, DLCaptureFingerprintsAction>(bio.bioEnrollCancel.Invoke(s.unitIdValue)), FSharpList<DaldaBex.Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
            // The scan is cleared and the enrolled fingers are read again from the reader.
            return Tuple.Create(FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewOk(new DLEnrolledFingerprints(s.unitIdValue, null, s.fingerprintsValue))),
                FSharpList<DaldaBex.Effect.Effect<DLCaptureFingerprintsAction>>.Cons(DaldaBex.Effect.effectMap(EnrolledFingersMapper.SharedEnrolledFingers, bio.bioFingerprints.Invoke(s.unitIdValue)), FSharpList<DaldaBex.Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
        }
    }

    /// <summary>The desktop-login enrolment and unenrolment events.</summary>
    internal static class DLEvents
    {
        /// <summary>
        /// The event gets the outcome and the detail. Never mapping means no action comes back from
        /// it.
        /// </summary>
        internal static DaldaBex.Effect.Effect<A> Emit<A>(IEventLogger logger, EventType type, object data, string outcome, string detail) =>
            KmEnvironment.Environment.Current.@event.emit.Invoke(logger).Invoke(ClientEvent.Builder(type, data).Outcome(outcome).OutcomeDetail(detail).Build()).map(ApplicationReducer.Never<A>.Instance);

        /// <summary>
        /// No warnings give a null detail. ["a", "b"] gives "a; b".
        /// </summary>
        internal static string Join(FSharpList<string> warnings) => warnings.IsEmpty ? null : string.Join("; ", warnings);

        /// <summary>
        /// The pushed result is ignored.
        /// </summary>
        internal static DaldaBex.Effect.Effect<A> PushCredentialInfo<A>(IEventLogger logger, string credentialId, string handle) =>
            DaldaBex.Effect.fireAndIgnore<DisposePopper, A>(FSharpFunc<IEventLogger, string>.InvokeFast(KmEnvironment.Environment.Current.@event.pushV0CredentialInfo, logger, credentialId, handle));
    }

    public static partial class DLEnrollmentReducer
    {
        /// <summary>
        /// A missing user or missing user info wins over result, even when result is already an
        /// Error. Otherwise result passes through unchanged.
        /// </summary>
        internal static FSharpResult<T, string> validateUserDataResult<T>(FSharpOption<DLEnrollmentUserState> user, FSharpResult<T, string> result) =>
            user == null || user.Value.UserInfoOption == null ? FSharpResult<T, string>.NewError("No user information for the enrollment.") : result;

        /// <summary>
        /// So a missing user is reported before a missing PIN.
        /// </summary>
        internal static FSharpResult<SecureString, string> validateUserDataPin(FSharpOption<DLEnrollmentUserState> user, FSharpOption<FSharpResult<SecureString, string>> pin) =>
            validateUserDataResult(user, pin == null ? FSharpResult<SecureString, string>.NewError("No PIN was captured.") : pin.Value);

        /// <summary>
        /// With no user, the event data is built from null user info.
        /// </summary>
        internal static DaldaBex.Effect.Effect<A> emitFailureEvent<A>(IEventLogger logger, FSharpOption<DLEnrollmentUserState> user, string error) =>
            DLEvents.Emit<A>(logger, EventType.CLIENT_WDL_ENROLLMENT, createEnrollmentEventData(user == null ? null : user.Value.UserInfoOption), "failure", error);

        internal static DaldaBex.Effect.Effect<A> emitSuccessEvent<A>(IEventLogger logger, DirectoryUser user, FSharpList<string> warnings) =>
            DLEvents.Emit<A>(logger, EventType.CLIENT_WDL_ENROLLMENT, createEnrollmentEventData(FSharpOption<DirectoryUser>.Some(user)), "success", DLEvents.Join(warnings));

        internal static DaldaBex.Effect.Effect<A> pushEventCredentialInfo<A>(IEventLogger logger, string credentialId, string handle) => DLEvents.PushCredentialInfo<A>(logger, credentialId, handle);
    }

    public static partial class DLUnenrollReducer
    {
        internal static DaldaBex.Effect.Effect<A> emitFailureEvent<A>(IEventLogger logger, FSharpOption<DirectoryUser> user, string error) =>
            DLEvents.Emit<A>(logger, EventType.CLIENT_WDL_UNENROLLMENT, createUnenrollmentEventData(user), "failure", error);

        internal static DaldaBex.Effect.Effect<A> emitSuccessEvent<A>(IEventLogger logger, FSharpOption<DirectoryUser> user, FSharpList<string> warnings) =>
            DLEvents.Emit<A>(logger, EventType.CLIENT_WDL_UNENROLLMENT, createUnenrollmentEventData(user), "success", DLEvents.Join(warnings));

        internal static DaldaBex.Effect.Effect<A> pushEventCredentialInfo<A>(IEventLogger logger, string credentialId, string handle) => DLEvents.PushCredentialInfo<A>(logger, credentialId, handle);
    }
}
