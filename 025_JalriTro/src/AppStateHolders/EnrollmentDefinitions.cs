/*
 * Holds the enrollment flow's starting state, its reducers, and the optics that tie four child
 * features (user validation, PIN capture, fingerprint capture, Azure publish) to the parent
 * enrollment state and action types. Each prism pairs a mapper and a matcher between a parent
 * action and one child action type, and each lens pairs a selector and a setter for one optional
 * child slot in the parent state. The composed reducer chains the base enrollment reducer with
 * each child reducer, pulled back so it reads and writes only its own slot and reacts only to its
 * own actions. All fields are static readonly, so they are built once, in declaration order, when
 * the class is first used.
 */
using System.Security;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using KmEnvironment;
using JalriTro;
using static DaldaBex.Optics;
using static DaldaBex.Reducer;
using static JalriTro.DLCapturePIN;
using static JalriTro.DLCaptureFingerprints;
using static JalriTro.DLUserValidate;
using static JalriTro.DLAzurePublish;

namespace AppStateHolders;

/// <summary>
/// Only static members, so every consumer shares the same reducer and optic instances.
/// </summary>
internal static class EnrollmentDefinitions {
    /// <summary>
    /// F# represents None as null, so the null arguments start each optional slot empty; the false
    /// and the empty string list are the other non-optional starting values.
    /// </summary>
    internal static readonly DLEnrollmentState InitialState = new DLEnrollmentState(
        null,
        null,
        null,
        null,
        null,
        null,
        null,
        false,
        null,
        ListModule.Empty<string>(),
        null);

    /// <summary>
    /// Built from the BeginReducer singleton alone, with none of the child reducers composed in.
    /// </summary>
    internal static readonly Reducer<DLEnrollmentState, DLEnrollmentAction> EnrollmentReducer =
        new Reducer<DLEnrollmentState, DLEnrollmentAction>(DLEnrollmentReducer.BeginReducer.Instance);

    // Pullbacks and partial iso's for parent/child state

    internal static readonly PrismP<
        DLEnrollmentAction, DLEnrollmentAction,
        DLUserAction, DLUserAction> UserActionPrism
            = new PrismP<
                DLEnrollmentAction, DLEnrollmentAction,
                DLUserAction, DLUserAction>(
                    DLEnrollmentReducer.ValidateUserMapper.Instance,
                    DLEnrollmentReducer.ValidateUserPrism.Instance);

    /// <summary>
    /// The slot is optional: None means no user-validation state exists yet, and the setter writes
    /// Some or None back into a new parent state.
    /// </summary>
    internal static readonly LensP<
        DLEnrollmentState, DLEnrollmentState,
        FSharpOption<DLEnrollmentUserState>, FSharpOption<DLEnrollmentUserState>> UserStateLens
            = new LensP<
                DLEnrollmentState, DLEnrollmentState,
                FSharpOption<DLEnrollmentUserState>, FSharpOption<DLEnrollmentUserState>>(
                    DLEnrollmentReducer.UserStateSelector.Instance,
                    DLEnrollmentReducer.UserStateSetter.Instance);

    /// <summary>
    /// Links a parent action to a PIN-capture action, so PIN logic can be written against its own
    /// action type.
    /// </summary>
    internal static readonly PrismP<
        DLEnrollmentAction, DLEnrollmentAction,
        DLCapturePINAction, DLCapturePINAction> CapturePinPrism
            = new PrismP<
                DLEnrollmentAction, DLEnrollmentAction,
                DLCapturePINAction, DLCapturePINAction>(
                    DLEnrollmentReducer.CapturePinMapper.Instance,
                    DLEnrollmentReducer.CapturePinPrism.Instance);

    /// <summary>
    /// None means no PIN attempt has finished; Some Ok carries the captured PIN as a SecureString
    /// and Some Error carries a message string.
    /// </summary>
    internal static readonly LensP<
        DLEnrollmentState, DLEnrollmentState,
        FSharpOption<FSharpResult<SecureString, string>>, FSharpOption<FSharpResult<SecureString, string>>> PinResultLens
            = new LensP<
                DLEnrollmentState, DLEnrollmentState,
                FSharpOption<FSharpResult<SecureString, string>>, FSharpOption<FSharpResult<SecureString, string>>>(
                    DLEnrollmentReducer.PinStateSelector.Instance,
                    DLEnrollmentReducer.PinStateSetter.Instance);

    /// <summary>
    /// Links a parent action to a fingerprint-capture action.
    /// </summary>
    internal static readonly PrismP<
        DLEnrollmentAction, DLEnrollmentAction,
        DLCaptureFingerprintsAction, DLCaptureFingerprintsAction> CaptureFingerprintsPrism
            = new PrismP<
                DLEnrollmentAction, DLEnrollmentAction,
                DLCaptureFingerprintsAction, DLCaptureFingerprintsAction>(
                    DLEnrollmentReducer.CaptureFingerprintsMapper.Instance,
                    DLEnrollmentReducer.CaptureFingerprintsPrism.Instance);

    /// <summary>
    /// Same three-way meaning as the PIN slot: None before capture, Ok with the enrolled
    /// fingerprints, or Error with a message.
    /// </summary>
    internal static readonly LensP<
        DLEnrollmentState, DLEnrollmentState,
        FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>> FingerprintsResultLens
            = new LensP<
                DLEnrollmentState, DLEnrollmentState,
                FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>>(
                    DLEnrollmentReducer.FingerprintsStateSelector.Instance,
                    DLEnrollmentReducer.FingerprintsStateSetter.Instance);

    /// <summary>
    /// Links a parent action to an Azure-publish action.
    /// </summary>
    internal static readonly PrismP<
        DLEnrollmentAction, DLEnrollmentAction,
        DLAzurePublishAction, DLAzurePublishAction> AzurePublishPrism
            = new PrismP<
                DLEnrollmentAction, DLEnrollmentAction,
                DLAzurePublishAction, DLAzurePublishAction>(
                    DLEnrollmentReducer.PublishAzureCertMapper.Instance,
                    DLEnrollmentReducer.PublishAzureCertPrism.Instance);

    /// <summary>
    /// None until a publish state has been set in the parent.
    /// </summary>
    internal static readonly LensP<
        DLEnrollmentState, DLEnrollmentState,
        FSharpOption<DLAzurePublishState>, FSharpOption<DLAzurePublishState>> AzurePublishStateLens
            = new LensP<
                DLEnrollmentState, DLEnrollmentState,
                FSharpOption<DLAzurePublishState>, FSharpOption<DLAzurePublishState>>(
                    DLEnrollmentReducer.AzurePublishStateSelector.Instance,
                    DLEnrollmentReducer.AzurePublishStateSetter.Instance);

    /// <summary>
    /// Environment.Current.user is evaluated once, during type initialization, and that value is
    /// handed to the user-validation reducer, so a later change to the current user does not reach
    /// it. The pullbacks use the optics exposed by DLEnrollmentReducer rather than the fields
    /// declared above.
    /// </summary>
    internal static readonly Reducer<DLEnrollmentState, DLEnrollmentAction> ComposedEnrollmentReducer =
        DLEnrollmentReducer.baseDLEnrollmentReducer
            .Compose(DLUserValidateReducer(Environment.Current.user).Pullback(DLEnrollmentReducer._DLUserState, DLEnrollmentReducer._DLUserAction))
            .Compose(DLCapturePINReducer.Pullback(DLEnrollmentReducer._DLCaptureNewPINState, DLEnrollmentReducer._DLCaptureNewPINAction))
            .Compose(DLCaptureFingerprintsReducer.Pullback(DLEnrollmentReducer._DLCaptureNewFingerprintsState, DLEnrollmentReducer._DLCaptureNewFingerprintsAction))
            .Compose(DLAzurePublishReducer.Pullback(DLEnrollmentReducer._DLAzurePublishState, DLEnrollmentReducer._DLAzurePublishAction));
}
