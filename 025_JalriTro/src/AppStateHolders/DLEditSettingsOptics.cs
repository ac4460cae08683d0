/*
 * Builds a fixed set of reducers and optics for the settings-editing state once, in the static
 * constructor, and exposes them as read-only fields. Each optic pairs two singleton function
 * objects from DLEditSettingsReducer: prisms take an action function and a splitter, and lenses
 * take a selector and a setter. The composed reducer chains the base settings reducer with the
 * PIN-capture and fingerprint-capture reducers, each pulled back to the settings state and action
 * types.
 */
using JalriTro;
using static DaldaBex.Optics;
using static DaldaBex.Reducer;
using Microsoft.FSharp.Core;
using System.Security;

namespace AppStateHolders
{
    internal static class DLEditSettingsOptics
    {
        /// <summary>
        /// Holds a starting settings state in which every constructor slot is null except the
        /// sixth, which is 0.
        /// </summary>
        internal static readonly DLEditSettingsState EmptyEditSettingsState;

        internal static readonly Reducer<DLEditSettingsState, DLEditSettingsAction> EditSettingsReducer;

        /// <summary>
        /// Prism between a settings action and a PIN-capture action, built from a function and
        /// splitter pair.
        /// </summary>
        internal static readonly PrismP<DLEditSettingsAction, DLEditSettingsAction, DLCapturePINAction, DLCapturePINAction> CapturePinPrism;

        /// <summary>
        /// Lens onto the optional PIN result, where the result carries either a SecureString or a
        /// string.
        /// </summary>
        internal static readonly LensP<DLEditSettingsState, DLEditSettingsState, FSharpOption<FSharpResult<SecureString, string>>, FSharpOption<FSharpResult<SecureString, string>>> CapturePinResultLens;

        internal static readonly PrismP<DLEditSettingsAction, DLEditSettingsAction, DLCaptureFingerprintsAction, DLCaptureFingerprintsAction> CaptureFingerprintsPrism;

        /// <summary>
        /// Lens onto the optional fingerprint result, where the result carries either
        /// DLEnrolledFingerprints or a string.
        /// </summary>
        internal static readonly LensP<DLEditSettingsState, DLEditSettingsState, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>> EnrolledFingerprintsLens;

        internal static readonly Reducer<DLEditSettingsState, DLEditSettingsAction> ComposedEditSettingsReducer;

        /// <summary>
        /// Runs once, before the class's first use, so every field is assigned before any caller
        /// can read it.
        /// </summary>
        static DLEditSettingsOptics()
        {
            EmptyEditSettingsState = new DLEditSettingsState(null, null, null, null, null, 0, null);

            EditSettingsReducer = new Reducer<DLEditSettingsState, DLEditSettingsAction>(
                DLEditSettingsReducer.ReducerFunc.ReducerFuncInstance);

            CapturePinPrism = new PrismP<DLEditSettingsAction, DLEditSettingsAction, DLCapturePINAction, DLCapturePINAction>(
                DLEditSettingsReducer.CapturePinActionFunc.CapturePinActionFuncInstance,
                DLEditSettingsReducer.CapturePinActionSplitter.CapturePinActionSplitterInstance);

            CapturePinResultLens = new LensP<DLEditSettingsState, DLEditSettingsState, FSharpOption<FSharpResult<SecureString, string>>, FSharpOption<FSharpResult<SecureString, string>>>(
                DLEditSettingsReducer.EditPinStateSelector.EditPinStateSelectorInstance,
                DLEditSettingsReducer.EditPinStateSetter.EditPinStateSetterInstance);

            CaptureFingerprintsPrism = new PrismP<DLEditSettingsAction, DLEditSettingsAction, DLCaptureFingerprintsAction, DLCaptureFingerprintsAction>(
                DLEditSettingsReducer.CaptureFingerprintsActionFunc.CaptureFingerprintsActionFuncInstance,
                DLEditSettingsReducer.CaptureFingerprintsActionSplitter.CaptureFingerprintsActionSplitterInstance);

            EnrolledFingerprintsLens = new LensP<DLEditSettingsState, DLEditSettingsState, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>>(
                DLEditSettingsReducer.FingerprintsStateSelector.FingerprintsStateSelectorInstance,
                DLEditSettingsReducer.FingerprintsStateSetter.FingerprintsStateSetterInstance);

            // Each Pullback call gets its state and action optics from DLEditSettingsReducer, not
            // from the fields above, so changing those fields does not change this reducer.
            ComposedEditSettingsReducer = DLEditSettingsReducer.baseDLEditSettingsReducer
                .Compose(JalriTro.DLCapturePIN.DLCapturePINReducer.Pullback<DLEditSettingsState, DLEditSettingsAction>(
                    DLEditSettingsReducer._DLCaptureEditPINState, DLEditSettingsReducer._DLCaptureEditPINAction))
                .Compose(JalriTro.DLCaptureFingerprints.DLCaptureFingerprintsReducer.Pullback<DLEditSettingsState, DLEditSettingsAction>(
                    DLEditSettingsReducer._DLCaptureEditFingerprintsState, DLEditSettingsReducer._DLCaptureEditFingerprintsAction));
        }
    }
}
