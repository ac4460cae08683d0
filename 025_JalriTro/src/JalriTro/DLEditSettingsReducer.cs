/*
 * Turns each DLEditSettingsAction into a new DLEditSettingsState plus a list of effects, covering
 * a PIN edit flow and a fingerprint edit flow. ReducerFunc is the entry point: it handles Begin
 * itself, ignores everything else until a handle is stored, and then hands off to ReduceAction,
 * which switches on the action tag and passes the larger cases to helper methods. Slow service
 * calls (PIN verification, PIN change, biometric queries) are built as effects: they are
 * subscribed on the background scheduler, observed on the main scheduler, and mapped back into
 * result actions by the small FSharpFunc classes. State is never mutated here; each change builds
 * a new DLEditSettingsState that copies every field it does not change. The splitter, selector and
 * setter classes are the parts that prisms and lenses over the PIN and fingerprint sub-actions and
 * sub-state are built from.
 */
using System.Security;
using System.Windows;
using static EltaRio.Basic;
using ZendaLix.ServiceMessages;
using DaldaBex;
using Microsoft.FSharp.Core;
using EffectList = Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<JalriTro.DLEditSettingsAction>>;
using ReduceResult = System.Tuple<JalriTro.DLEditSettingsState, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<JalriTro.DLEditSettingsAction>>>;
using VerifyPinOutcome = System.Tuple<string, Microsoft.FSharp.Core.FSharpResult<ZendaLix.ServiceMessages.VerifyPINResponse, string>>;
using ChangePinOutcome = System.Tuple<string, Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit, string>>;

namespace JalriTro
{
    public static partial class DLEditSettingsReducer
    {
        /// <summary>
        /// Returns the shared empty state from AppStateHolders.DLEditSettingsOptics. ReducerFunc
        /// reads it on Begin to reset every field except handle and config.
        /// </summary>
        public static DLEditSettingsState mkDLEditState
        {
            get
            {
                return AppStateHolders.DLEditSettingsOptics.EmptyEditSettingsState;
            }
        }

        /// <summary>
        /// Returns the edit-settings reducer held by AppStateHolders.DLEditSettingsOptics; this
        /// class only passes it through.
        /// </summary>
        public static DaldaBex.Reducer.Reducer<DLEditSettingsState, DLEditSettingsAction> baseDLEditSettingsReducer
        {
            get
            {
                return AppStateHolders.DLEditSettingsOptics.EditSettingsReducer;
            }
        }

        /// <summary>
        /// Handles the VerifyPINResult action produced by VerifyPinResultFunc. A service error and
        /// a response with ValidPIN false end the same way: pinVerified becomes Some(false), the
        /// captured PIN is cleared, a log line is written, and the user is sent back to the
        /// verify-PIN view. Only a valid PIN goes on to bie. The cast is safe only because
        /// ReduceAction calls this method just for the VerifyPINResult tag.
        /// </summary>
        internal static ReduceResult OnVerifyPinResult(DLEditSettingsState state, DLEditSettingsAction action, Unit unitVar)
        {
            DLEditSettingsAction.VerifyPINResult verifyPinResult = (DLEditSettingsAction.VerifyPINResult)action;

            FSharpResult<VerifyPINResponse, string> result = verifyPinResult.item2;

            // A failed call (for example, the service could not be reached) is treated like a
            // wrong PIN, so the user can simply try again from the same screen.
            if (result.IsError)
            {
                string error = result.ErrorValue;

                // The fifth argument is pin; null is how F# represents None, so any PIN captured
                // earlier is dropped. pinVerified is set to Some(false) rather than None, which
                // records that a check was made and failed.
                DLEditSettingsState dLEditSettingsState = new DLEditSettingsState(state.handle, state.config, state.editMode, FSharpOption<bool>.Some(false), null, state.fingerprintReaderCount, state.fingerprints);

                string message = "Edit Desktop Enrollment: Validate PIN Error: " + error;

                // The log effect produces no actions of its own. The map only changes its element
                // type so it fits in the action effect list, and the mapping function throws if it
                // is ever invoked.
                DaldaBex.Effect.Effect<DLEditSettingsAction> logEffect = KmEnvironment.Environment.Current.log.Invoke(message).map<DLEditSettingsAction>(VerifyPinErrorLogIgnored.VerifyPinErrorLogIgnoredInstance);

                // pureEffect wraps a ready-made action, so the reducer gets this Navigate back as
                // its next action. That returns the view to the verify-PIN screen.
                DaldaBex.Effect.Effect<DLEditSettingsAction> navigateEffect = DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewNavigate(DLEditSettingsView.DLViewVerifyPIN));

                return new ReduceResult(dLEditSettingsState, EffectList.Cons(logEffect, EffectList.Cons(navigateEffect, EffectList.Empty)));
            }

            // The call itself succeeded. ValidPIN then decides whether the entered PIN matched.
            VerifyPINResponse verifyPINResponse = result.ResultValue;

            if (verifyPINResponse.ValidPIN)
            {
                // A matching PIN is passed on to bie together with the current state, and its
                // result is returned unchanged.
                return bie(state, null);
            }

            // This builds the same state as the error branch; only the log text differs, so the
            // two failure causes can be told apart in the log.
            DLEditSettingsState notValidatedState = new DLEditSettingsState(state.handle, state.config, state.editMode, FSharpOption<bool>.Some(false), null, state.fingerprintReaderCount, state.fingerprints);

            DaldaBex.Effect.Effect<DLEditSettingsAction> effect = KmEnvironment.Environment.Current.log.Invoke("Edit Enrollment: Old PIN not validated").map<DLEditSettingsAction>(OldPinNotValidatedLogIgnored.OldPinNotValidatedLogIgnoredInstance);

            DaldaBex.Effect.Effect<DLEditSettingsAction> effect2 = DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewNavigate(DLEditSettingsView.DLViewVerifyPIN));

            return new ReduceResult(notValidatedState, EffectList.Cons(effect, EffectList.Cons(effect2, EffectList.Empty)));
        }

        /// <summary>
        /// Handles a captured-PIN sub-action. matchValue must be Some, and ReduceAction checks this
        /// before calling. Nothing happens unless the current edit mode is EditPIN, so PIN-capture
        /// actions that arrive during the fingerprint flow are ignored.
        /// </summary>
        internal static ReduceResult ReduceCapturePin(DLEditSettingsState state, DLCapturePINAction pinAction, FSharpOption<DLEditMode> matchValue, Unit unitVar)
        {
            DLEditMode value = matchValue.Value;
            DLEditMode eDITPIN = DLEditMode.EditPIN;
            // The modes are compared with F# generic structural equality, not by reference.
            if (!value.Equals(eDITPIN, LanguagePrimitives.GenericEqualityComparer))
            {
                return new ReduceResult(state, EffectList.Empty);
            }
            // Navigate only re-wraps the capture view as an edit-settings view. CapturePIN leaves
            // the flow and returns to the enroll-edit view. CapturePINComplete dispatches
            // ChangePIN. Any other tag changes nothing.
            switch (pinAction.Tag)
            {
                case DLCapturePINAction.Tags.Navigate:
                    {
                        DLCapturePINView v = ((DLCapturePINAction.Navigate)pinAction).item;

                        return new ReduceResult(state, EffectList.Cons(DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewNavigate(DLEditSettingsView.NewDLCapturePIN(v))), EffectList.Empty));
                    }
                case DLCapturePINAction.Tags.CapturePIN:
                    {
                        // editMode is cleared (set to null, i.e. None) while pinVerified and pin
                        // are kept. Later PIN-capture actions are therefore ignored until EditPIN
                        // is chosen again.
                        DLEditSettingsState dLEditSettingsState = new DLEditSettingsState(state.handle, state.config, null, state.pinVerified, state.pin, state.fingerprintReaderCount, state.fingerprints);

                        return new ReduceResult(dLEditSettingsState, EffectList.Cons(DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewNavigate(DLEditSettingsView.DLViewEnrollEdit)), EffectList.Empty));
                    }
                case DLCapturePINAction.Tags.CapturePINComplete:
                    {
                        // editMode is cleared here too, but pin is kept on purpose:
                        // ReduceChangePin reads state.pin and does not need editMode, so the
                        // ChangePIN action dispatched below can still use the captured PIN.
                        DLEditSettingsState dLEditSettingsState = new DLEditSettingsState(state.handle, state.config, null, state.pinVerified, state.pin, state.fingerprintReaderCount, state.fingerprints);

                        return new ReduceResult(dLEditSettingsState, EffectList.Cons(DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.ChangePIN), EffectList.Empty));
                    }
                default:
                    return new ReduceResult(state, EffectList.Empty);
            }
        }

        /// <summary>
        /// Handles FingerprintsInitialized, whose three flags come from the beginBio, bioIsEnrolled
        /// and bioShowEnrollmentUI effects zipped in the EditFingerprints case. The state is
        /// returned unchanged on every branch, and each branch returns only effects. Three outcomes
        /// end the capture at once through CancelFingerprintsCapture. Only the branch with a
        /// started reader and the enrollment UI flag set goes on to count fingerprints.
        /// </summary>
        internal static ReduceResult ReduceFingerprintsInitialized(DLEditSettingsState state, DLEditSettingsAction action, Unit unitVar)
        {
            DLEditSettingsAction.FingerprintsInitialized initialized = (DLEditSettingsAction.FingerprintsInitialized)action;

            // item3 is the enrollment UI flag, item2 is whether fingerprints are already enrolled,
            // and item1 (tested below) is the result of beginBio.
            bool showEnrollmentUI = initialized.item3;

            bool isEnrolled = initialized.item2;

            if (initialized.item1)
            {
                // When the enrollment UI flag is false, the edit is handed to the system sign-in
                // screens, and the second flag picks which one to show.
                if (!showEnrollmentUI)
                {
                    if (isEnrolled)
                    {
                        DaldaBex.Effect.Effect<DLEditSettingsAction> logEffect = KmEnvironment.Environment.Current.log.Invoke("Edit Enrollment with ShowEnrollmentUI=false and enrolled fingerprints: Showing Windows Sign-In Options").map<DLEditSettingsAction>(SignInOptionsLogIgnored.SignInOptionsLogIgnoredInstance);

                        // With fingerprints already enrolled, showFingerprintSignIn is called with
                        // false. The effects are listed as log, sign-in screen, then the cancel
                        // action, which clears editMode and returns to the enroll-edit view.
                        DaldaBex.Effect.Effect<DLEditSettingsAction> signInEffect = KmEnvironment.Environment.Current.bio.showFingerprintSignIn.Invoke(false).map<DLEditSettingsAction>(ShowFingerprintSignInFalseIgnored.ShowFingerprintSignInFalseIgnoredInstance);

                        DaldaBex.Effect.Effect<DLEditSettingsAction> cancelEffect = DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewCaptureFingerprints(DLCaptureFingerprintsAction.CancelFingerprintsCapture));

                        return new ReduceResult(state, EffectList.Cons(logEffect, EffectList.Cons(signInEffect, EffectList.Cons(cancelEffect, EffectList.Empty))));
                    }

                    // With no enrolled fingerprints, the same steps run with
                    // showFingerprintSignIn(true) instead, matching the log text that names the
                    // add-fingerprint screen.
                    DaldaBex.Effect.Effect<DLEditSettingsAction> effect = KmEnvironment.Environment.Current.log.Invoke("Edit Enrollment with ShowEnrollmentUI=false and no enrolled fingerprints: Showing Windows Add Fingerprint").map<DLEditSettingsAction>(AddFingerprintLogIgnored.AddFingerprintLogIgnoredInstance);

                    DaldaBex.Effect.Effect<DLEditSettingsAction> effect3 = KmEnvironment.Environment.Current.bio.showFingerprintSignIn.Invoke(true).map<DLEditSettingsAction>(ShowFingerprintSignInTrueIgnored.ShowFingerprintSignInTrueIgnoredInstance);

                    DaldaBex.Effect.Effect<DLEditSettingsAction> effect5 = DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewCaptureFingerprints(DLCaptureFingerprintsAction.CancelFingerprintsCapture));

                    return new ReduceResult(state, EffectList.Cons(effect, EffectList.Cons(effect3, EffectList.Cons(effect5, EffectList.Empty))));
                }

                // Reached whenever beginBio returned true and the enrollment UI flag is true,
                // whatever isEnrolled is. The flow stays in this reducer.
                DaldaBex.Effect.Effect<DLEditSettingsAction> dialogLogEffect = KmEnvironment.Environment.Current.log.Invoke("Edit Enrollment and enrolled fingerprints. Showing fingerprint dialog").map<DLEditSettingsAction>(FingerprintDialogLogIgnored.FingerprintDialogLogIgnoredInstance);

                // The int produced by bioMultiple becomes a FingerprintsCheck action. That case
                // stores the int as fingerprintReaderCount and moves on to the verify-PIN view.
                DaldaBex.Effect.Effect<DLEditSettingsAction> checkEffect = DaldaBex.Effect.effectMap<int, DLEditSettingsAction>(FingerprintsCheckFunc.FingerprintsCheckFuncInstance, KmEnvironment.Environment.Current.bio.bioMultiple);

                return new ReduceResult(state, EffectList.Cons(dialogLogEffect, EffectList.Cons(checkEffect, EffectList.Empty)));
            }

            // beginBio returned false. The state is left as it is, and the user sees an
            // informational message box before the capture is cancelled.
            DLEditSettingsState dLEditSettingsState = state;

            DaldaBex.Effect.Effect<DLEditSettingsAction> noReaderLogEffect = KmEnvironment.Environment.Current.log.Invoke("Edit Enrollment: No fingerprint reader found").map<DLEditSettingsAction>(NoFingerprintReaderLogIgnored.NoFingerprintReaderLogIgnoredInstance);

            string text = KmLocalization.Localization.editDLNoFingerprint;

            // fireAndIgnore runs the message box and throws away which button was pressed, so the
            // effect emits no action. Only OK is offered anyway.
            DaldaBex.Effect.Effect<DLEditSettingsAction> messageEffect = DaldaBex.Effect.fireAndIgnore<MessageBoxResult, DLEditSettingsAction>(KmEnvironment.Environment.Current.messageBox.Invoke(new System.Tuple<string, MessageBoxButton, MessageBoxImage>(text, MessageBoxButton.OK, MessageBoxImage.Information)));

            DaldaBex.Effect.Effect<DLEditSettingsAction> cancelCaptureEffect = DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewCaptureFingerprints(DLCaptureFingerprintsAction.CancelFingerprintsCapture));

            return new ReduceResult(dLEditSettingsState, EffectList.Cons(noReaderLogEffect, EffectList.Cons(messageEffect, EffectList.Cons(cancelCaptureEffect, EffectList.Empty))));
        }

        /// <summary>
        /// Handles ChangePIN with the handle stored at Begin. It reads the captured PIN from state,
        /// synchronously fetches a reset salt, and then starts the PIN change as a background
        /// effect whose outcome comes back as a ChangePINResult action. Every failure before the
        /// service call is also reported as a ChangePINResult error, so ReduceChangePinResult is
        /// the single place where success and failure are handled.
        /// </summary>
        internal static ReduceResult ReduceChangePin(DLEditSettingsState state, string handle, Unit unitVar)
        {
            FSharpOption<FSharpResult<SecureString, string>> fSharpOption = state.pin;
            // No PIN has been captured (None), so the action is ignored without feedback. The
            // state, including editMode, stays as it was.
            if (fSharpOption == null)
            {
                return new ReduceResult(state, EffectList.Empty);
            }
            FSharpResult<SecureString, string> value = fSharpOption.Value;

            // A capture error is forwarded with its text unchanged. For example, Error "too short"
            // becomes ChangePINResult(handle, Error "too short").
            if (value.IsError)
            {
                string v = value.ErrorValue;

                return new ReduceResult(state, EffectList.Cons(DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewChangePINResult(handle, FSharpResult<Unit, string>.NewError(v))), EffectList.Empty));
            }

            SecureString newPIN = value.ResultValue;

            // config.Value requires config to be Some. Begin always sets it, and ReducerFunc only
            // lets ChangePIN through after Begin has stored a handle.
            string clientStoreDbPath = state.config.Value.ClientStoreDbPath;

            // This call runs inside the reducer itself, not as an effect, so it blocks until the
            // salt is read from the client store database.
            FSharpResult<byte[], string> resetSalt = KmEnvironment.DLEnroll.GetResetSalt(handle, clientStoreDbPath);

            if (resetSalt.IsError)
            {
                string saltError = resetSalt.ErrorValue;

                // The salt error is appended straight after the colon with no space. For example,
                // "locked" yields "Unable to obtain salt Error:locked".
                return new ReduceResult(state, EffectList.Cons(DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewChangePINResult(handle, FSharpResult<Unit, string>.NewError("Unable to obtain salt Error:" + saltError))), EffectList.Empty));
            }

            byte[] salt = resetSalt.ResultValue;

            DLEditSettingsState state2 = state;

            ChangePinResultFunc resultFunc = ChangePinResultFunc.ChangePinResultFuncInstance;

            // The service receives the handle, the new PIN and the salt as one tuple, and its
            // outcome tuple carries a handle back together with the result.
            DaldaBex.Effect.Effect<ChangePinOutcome> changePin = KmEnvironment.Environment.Current.dlEnroll.changePIN.Invoke(new System.Tuple<string, SecureString, byte[]>(handle, newPIN, salt));

            // subscribeOn moves the PIN change onto the background scheduler so the UI thread is
            // not blocked while it runs.
            DaldaBex.Effect.Effect<ChangePinOutcome> backgroundChangePin = KmEnvironment.Scheduler.subscribeOn<ChangePinOutcome>(KmEnvironment.Environment.Current.backgroundScheduler, changePin);

            // observeOn brings the outcome back onto the main scheduler before ChangePinResultFunc
            // turns it into a ChangePINResult action, so the follow-up reduction and its message
            // box run on the UI side.
            DaldaBex.Effect.Effect<DLEditSettingsAction> effect = DaldaBex.Effect.effectMap<ChangePinOutcome, DLEditSettingsAction>(resultFunc, KmEnvironment.Scheduler.observeOn<ChangePinOutcome>(KmEnvironment.Environment.Current.mainScheduler, backgroundChangePin));

            return new ReduceResult(state2, EffectList.Cons(effect, EffectList.Empty));
        }

        /// <summary>
        /// Handles ChangePINResult. On success and on failure alike it clears editMode and the
        /// captured PIN, keeps pinVerified, logs, shows a message box and returns to the
        /// enroll-edit view. Only the log text, the message and the icon differ.
        /// </summary>
        internal static ReduceResult ReduceChangePinResult(DLEditSettingsState state, DLEditSettingsAction action, Unit unitVar)
        {
            DLEditSettingsAction.ChangePINResult a = (DLEditSettingsAction.ChangePINResult)action;

            FSharpResult<Unit, string> v = a.item2;

            if (v.IsError)
            {
                string v2 = v.ErrorValue;

                // The PIN is dropped even on failure, so a retry must start a new EditPIN flow and
                // capture the PIN again instead of resending the old one.
                DLEditSettingsState dLEditSettingsState = new DLEditSettingsState(state.handle, state.config, null, state.pinVerified, null, state.fingerprintReaderCount, state.fingerprints);

                string logText = "Edit Desktop Enrollment: Change PIN Error: " + v2;

                DaldaBex.Effect.Effect<DLEditSettingsAction> effect = KmEnvironment.Environment.Current.log.Invoke(logText).map<DLEditSettingsAction>(ChangePinErrorLogIgnored.ChangePinErrorLogIgnoredInstance);

                string text = KmLocalization.Localization.editDLPINErrorMessage;

                DaldaBex.Effect.Effect<DLEditSettingsAction> effect2 = DaldaBex.Effect.fireAndIgnore<MessageBoxResult, DLEditSettingsAction>(KmEnvironment.Environment.Current.messageBox.Invoke(new System.Tuple<string, MessageBoxButton, MessageBoxImage>(text, MessageBoxButton.OK, MessageBoxImage.Error)));

                DaldaBex.Effect.Effect<DLEditSettingsAction> effect3 = DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewNavigate(DLEditSettingsView.DLViewEnrollEdit));

                return new ReduceResult(dLEditSettingsState, EffectList.Cons(effect, EffectList.Cons(effect2, EffectList.Cons(effect3, EffectList.Empty))));
            }

            // Same state shape as the failure branch. After a successful change, the new PIN does
            // not stay in state.
            DLEditSettingsState changedState = new DLEditSettingsState(state.handle, state.config, null, state.pinVerified, null, state.fingerprintReaderCount, state.fingerprints);

            DaldaBex.Effect.Effect<DLEditSettingsAction> logEffect = KmEnvironment.Environment.Current.log.Invoke("Edit Enrollment: PIN successfully changed").map<DLEditSettingsAction>(PinChangedLogIgnored.PinChangedLogIgnoredInstance);

            string successText = KmLocalization.Localization.editDLPINSuccess;

            DaldaBex.Effect.Effect<DLEditSettingsAction> messageEffect = DaldaBex.Effect.fireAndIgnore<MessageBoxResult, DLEditSettingsAction>(KmEnvironment.Environment.Current.messageBox.Invoke(new System.Tuple<string, MessageBoxButton, MessageBoxImage>(successText, MessageBoxButton.OK, MessageBoxImage.Information)));

            DaldaBex.Effect.Effect<DLEditSettingsAction> navigateEffect = DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewNavigate(DLEditSettingsView.DLViewEnrollEdit));

            return new ReduceResult(changedState, EffectList.Cons(logEffect, EffectList.Cons(messageEffect, EffectList.Cons(navigateEffect, EffectList.Empty))));
        }

        /// <summary>
        /// Main dispatch for every action except Begin. matchValue must be Some, which ReducerFunc
        /// checks first, and its value is the handle passed to the PIN service calls. Any tag
        /// without a case below, such as Navigate, returns the state unchanged with no effects.
        /// </summary>
        internal static ReduceResult ReduceAction(DLEditSettingsState state, DLEditSettingsAction action, FSharpOption<string> matchValue, Unit unitVar)
        {
            string handle = matchValue.Value;
            switch (action.Tag)
            {
                case DLEditSettingsAction.Tags.EditPIN:
                    {
                        // Starting a PIN edit sets the mode and resets pinVerified to None, so a
                        // result from an earlier verification cannot carry over. The next screen
                        // is PIN verification.
                        FSharpOption<DLEditMode> mode = FSharpOption<DLEditMode>.Some(DLEditMode.EditPIN);

                        DLEditSettingsState dLEditSettingsState = new DLEditSettingsState(state.handle, state.config, mode, null, state.pin, state.fingerprintReaderCount, state.fingerprints);

                        return new ReduceResult(dLEditSettingsState, EffectList.Cons(DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewNavigate(DLEditSettingsView.DLViewVerifyPIN)), EffectList.Empty));
                    }
                case DLEditSettingsAction.Tags.RequestVerifyPIN:
                    {
                        // Asks for verification again without changing the mode. Resetting
                        // pinVerified to None keeps the screen from showing the previous attempt's
                        // result.
                        DLEditSettingsState dLEditSettingsState = new DLEditSettingsState(state.handle, state.config, state.editMode, null, state.pin, state.fingerprintReaderCount, state.fingerprints);

                        return new ReduceResult(dLEditSettingsState, EffectList.Cons(DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewNavigate(DLEditSettingsView.DLViewVerifyPIN)), EffectList.Empty));
                    }
                case DLEditSettingsAction.Tags.VerifyPIN:
                    {
                        // The entered PIN travels only inside the effect below and is not stored
                        // in state at this step.
                        SecureString pin = ((DLEditSettingsAction.VerifyPIN)action).item;

                        DLEditSettingsState dLEditSettingsState = state;

                        VerifyPinResultFunc resultFunc = VerifyPinResultFunc.VerifyPinResultFuncInstance;

                        DaldaBex.Effect.Effect<VerifyPinOutcome> verifyPin = KmEnvironment.Environment.Current.dlEnroll.verifyPIN.Invoke(new System.Tuple<string, SecureString>(handle, pin));

                        // verifyPIN runs on the background scheduler. Its result is observed on
                        // the main scheduler and mapped into VerifyPINResult, which
                        // OnVerifyPinResult then handles.
                        DaldaBex.Effect.Effect<VerifyPinOutcome> backgroundVerifyPin = KmEnvironment.Scheduler.subscribeOn<VerifyPinOutcome>(KmEnvironment.Environment.Current.backgroundScheduler, verifyPin);

                        DaldaBex.Effect.Effect<DLEditSettingsAction> effect = DaldaBex.Effect.effectMap<VerifyPinOutcome, DLEditSettingsAction>(resultFunc, KmEnvironment.Scheduler.observeOn<VerifyPinOutcome>(KmEnvironment.Environment.Current.mainScheduler, backgroundVerifyPin));

                        return new ReduceResult(dLEditSettingsState, EffectList.Cons(effect, EffectList.Empty));
                    }
                case DLEditSettingsAction.Tags.VerifyPINResult:
                    return OnVerifyPinResult(state, action, null);
                case DLEditSettingsAction.Tags.CapturePIN:
                    {
                        // Without an edit mode, PIN-capture sub-actions are ignored. When a mode
                        // is set, ReduceCapturePin further requires it to be EditPIN.
                        DLCapturePINAction pinAction = ((DLEditSettingsAction.CapturePIN)action).item;

                        FSharpOption<DLEditMode> mode = state.editMode;
                        if (mode == null)
                        {
                            return new ReduceResult(state, EffectList.Empty);
                        }
                        return ReduceCapturePin(state, pinAction, mode, null);
                    }
                // ChangePIN does not check editMode. CapturePINComplete clears the mode before it
                // dispatches this action.
                case DLEditSettingsAction.Tags.ChangePIN:
                    return ReduceChangePin(state, handle, null);
                case DLEditSettingsAction.Tags.ChangePINResult:
                    return ReduceChangePinResult(state, action, null);
                case DLEditSettingsAction.Tags.EditFingerprints:
                    {
                        // Starting a fingerprint edit sets the mode, resets pinVerified and keeps
                        // pin. No navigation happens yet, because the next step depends on the
                        // biometric checks.
                        FSharpOption<DLEditMode> mode = FSharpOption<DLEditMode>.Some(DLEditMode.EditFingerprints);

                        DLEditSettingsState dLEditSettingsState = new DLEditSettingsState(state.handle, state.config, mode, null, state.pin, state.fingerprintReaderCount, state.fingerprints);

                        // effectZip3 combines the three biometric queries into one tuple, in the
                        // order beginBio, bioIsEnrolled, bioShowEnrollmentUI.
                        // FingerprintsInitializedFunc keeps that order, so it matches item1, item2
                        // and item3 in ReduceFingerprintsInitialized.
                        DaldaBex.Effect.Effect<DLEditSettingsAction> effect = DaldaBex.Effect.effectMap<System.Tuple<bool, bool, bool>, DLEditSettingsAction>(FingerprintsInitializedFunc.FingerprintsInitializedFuncInstance, DaldaBex.Effect.effectZip3<bool, bool, bool>(KmEnvironment.Environment.Current.bio.beginBio, KmEnvironment.Environment.Current.bio.bioIsEnrolled, KmEnvironment.Environment.Current.bio.bioShowEnrollmentUI));

                        return new ReduceResult(dLEditSettingsState, EffectList.Cons(effect, EffectList.Empty));
                    }
                case DLEditSettingsAction.Tags.CaptureFingerprints:
                    {
                        // Fingerprint-capture sub-actions are handled inline. Unlike CapturePIN,
                        // they are accepted whatever the current edit mode is.
                        DLCaptureFingerprintsAction captureAction = ((DLEditSettingsAction.CaptureFingerprints)action).item;

                        switch (captureAction.Tag)
                        {
                            // Only re-wraps the capture view as an edit-settings view, with no
                            // state change.
                            case DLCaptureFingerprintsAction.Tags.Navigate:
                                {
                                    DLCaptureFingerprintsView by = ((DLCaptureFingerprintsAction.Navigate)captureAction).item;

                                    return new ReduceResult(state, EffectList.Cons(DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewNavigate(DLEditSettingsView.NewDLCaptureFingerprints(by))), EffectList.Empty));
                                }
                            case DLCaptureFingerprintsAction.Tags.FingerprintsCaptured:
                                {
                                    // A finished capture and a cancelled capture produce the same
                                    // result: editMode is cleared and the view returns to
                                    // enroll-edit. The captured fingerprints field is not changed
                                    // at this step.
                                    DLEditSettingsState dLEditSettingsState = new DLEditSettingsState(state.handle, state.config, null, state.pinVerified, state.pin, state.fingerprintReaderCount, state.fingerprints);

                                    return new ReduceResult(dLEditSettingsState, EffectList.Cons(DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewNavigate(DLEditSettingsView.DLViewEnrollEdit)), EffectList.Empty));
                                }
                            case DLCaptureFingerprintsAction.Tags.CancelFingerprintsCapture:
                                {
                                    // This is the common exit for the fingerprint flow.
                                    // ReduceFingerprintsInitialized and CancelEditFingerprints
                                    // both end here by dispatching CancelFingerprintsCapture.
                                    DLEditSettingsState cancelledState = new DLEditSettingsState(state.handle, state.config, null, state.pinVerified, state.pin, state.fingerprintReaderCount, state.fingerprints);

                                    DaldaBex.Effect.Effect<DLEditSettingsAction> navigateEffect = DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewNavigate(DLEditSettingsView.DLViewEnrollEdit));

                                    return new ReduceResult(cancelledState, EffectList.Cons(navigateEffect, EffectList.Empty));
                                }
                            default:
                                return new ReduceResult(state, EffectList.Empty);
                        }
                    }
                case DLEditSettingsAction.Tags.FingerprintsInitialized:
                    return ReduceFingerprintsInitialized(state, action, null);
                case DLEditSettingsAction.Tags.FingerprintsCheck:
                    {
                        // The int comes from bioMultiple through FingerprintsCheckFunc and is
                        // stored as fingerprintReaderCount. The user is then sent to PIN
                        // verification, with editMode still EditFingerprints.
                        int item = ((DLEditSettingsAction.FingerprintsCheck)action).item;

                        DLEditSettingsState dLEditSettingsState = new DLEditSettingsState(state.handle, state.config, state.editMode, state.pinVerified, state.pin, item, state.fingerprints);

                        return new ReduceResult(dLEditSettingsState, EffectList.Cons(DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewNavigate(DLEditSettingsView.DLViewVerifyPIN)), EffectList.Empty));
                    }
                case DLEditSettingsAction.Tags.CancelEditFingerprints:
                    {
                        // editMode is cleared here, and the CancelFingerprintsCapture action
                        // dispatched below clears it again and performs the navigation, so both
                        // cancel paths end the same way.
                        DLEditSettingsState dLEditSettingsState = new DLEditSettingsState(state.handle, state.config, null, state.pinVerified, state.pin, state.fingerprintReaderCount, state.fingerprints);

                        return new ReduceResult(dLEditSettingsState, EffectList.Cons(DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewCaptureFingerprints(DLCaptureFingerprintsAction.CancelFingerprintsCapture)), EffectList.Empty));
                    }
                default:
                    return new ReduceResult(state, EffectList.Empty);
            }
        }

        /// <summary>
        /// Returns the prism kept in AppStateHolders.DLEditSettingsOptics that picks the CapturePIN
        /// sub-action out of an edit-settings action. CapturePinActionSplitter and
        /// CapturePinActionFunc do the same split and wrap.
        /// </summary>
        public static DaldaBex.Optics.PrismP<DLEditSettingsAction, DLEditSettingsAction, DLCapturePINAction, DLCapturePINAction> _DLCaptureEditPINAction
        {
            get
            {
                return AppStateHolders.DLEditSettingsOptics.CapturePinPrism;
            }
        }

        /// <summary>
        /// Returns the lens over the pin field, which EditPinStateSelector and EditPinStateSetter
        /// read and write in the same way.
        /// </summary>
        public static DaldaBex.Optics.LensP<DLEditSettingsState, DLEditSettingsState, FSharpOption<FSharpResult<SecureString, string>>, FSharpOption<FSharpResult<SecureString, string>>> _DLCaptureEditPINState
        {
            get
            {
                return AppStateHolders.DLEditSettingsOptics.CapturePinResultLens;
            }
        }

        /// <summary>
        /// Returns the prism that picks the CaptureFingerprints sub-action out of an edit-settings
        /// action, matching CaptureFingerprintsActionSplitter and CaptureFingerprintsActionFunc.
        /// </summary>
        public static DaldaBex.Optics.PrismP<DLEditSettingsAction, DLEditSettingsAction, DLCaptureFingerprintsAction, DLCaptureFingerprintsAction> _DLCaptureEditFingerprintsAction
        {
            get
            {
                return AppStateHolders.DLEditSettingsOptics.CaptureFingerprintsPrism;
            }
        }

        /// <summary>
        /// Returns the lens over the fingerprints field, matching FingerprintsStateSelector and
        /// FingerprintsStateSetter.
        /// </summary>
        public static DaldaBex.Optics.LensP<DLEditSettingsState, DLEditSettingsState, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>> _DLCaptureEditFingerprintsState
        {
            get
            {
                return AppStateHolders.DLEditSettingsOptics.EnrolledFingerprintsLens;
            }
        }

        /// <summary>
        /// Returns ComposedEditSettingsReducer from AppStateHolders.DLEditSettingsOptics,
        /// unchanged.
        /// </summary>
        public static DaldaBex.Reducer.Reducer<DLEditSettingsState, DLEditSettingsAction> buk
        {
            get
            {
                return AppStateHolders.DLEditSettingsOptics.ComposedEditSettingsReducer;
            }
        }

        /// <summary>
        /// Turns the (handle, result) tuple from the verifyPIN service effect into a
        /// VerifyPINResult action. A single shared instance is used, since the class holds no
        /// state.
        /// </summary>
        internal sealed class VerifyPinResultFunc : FSharpFunc<VerifyPinOutcome, DLEditSettingsAction>
        {
            internal VerifyPinResultFunc()
            {
            }

            public override DLEditSettingsAction Invoke(VerifyPinOutcome tupledArg)
            {
                string handle = tupledArg.Item1;
                FSharpResult<VerifyPINResponse, string> result = tupledArg.Item2;
                return DLEditSettingsAction.NewVerifyPINResult(handle, result);
            }

            internal static readonly VerifyPinResultFunc VerifyPinResultFuncInstance = new VerifyPinResultFunc();
        }

        /// <summary>
        /// Retypes the action-less log effect in OnVerifyPinResult's error branch. Invoke throws,
        /// so this function is only good for effects that emit no values. The other *Ignored
        /// classes below do the same job for their own log or sign-in effects.
        /// </summary>
        internal sealed class VerifyPinErrorLogIgnored : FSharpFunc<Nothing, DLEditSettingsAction>
        {
            internal VerifyPinErrorLogIgnored()
            {
            }

            public override DLEditSettingsAction Invoke(Nothing x)
            {
                throw new System.Exception("never called");
            }

            internal static readonly VerifyPinErrorLogIgnored VerifyPinErrorLogIgnoredInstance = new VerifyPinErrorLogIgnored();
        }

        internal sealed class NeverCalledEffectFuncOne : FSharpFunc<Nothing, DLEditSettingsAction>
        {
            internal NeverCalledEffectFuncOne()
            {
            }

            public override DLEditSettingsAction Invoke(Nothing x)
            {
                throw new System.Exception("never called");
            }

            internal static readonly NeverCalledEffectFuncOne NeverCalledEffectFuncOneInstance = new NeverCalledEffectFuncOne();
        }

        internal sealed class NeverCalledEffectFuncTwo : FSharpFunc<Nothing, DLEditSettingsAction>
        {
            internal NeverCalledEffectFuncTwo()
            {
            }

            public override DLEditSettingsAction Invoke(Nothing x)
            {
                throw new System.Exception("never called");
            }

            internal static readonly NeverCalledEffectFuncTwo NeverCalledEffectFuncTwoInstance = new NeverCalledEffectFuncTwo();
        }

        /// <summary>
        /// Used with the log effect for a response whose ValidPIN is false.
        /// </summary>
        internal sealed class OldPinNotValidatedLogIgnored : FSharpFunc<Nothing, DLEditSettingsAction>
        {
            internal OldPinNotValidatedLogIgnored()
            {
            }

            public override DLEditSettingsAction Invoke(Nothing x)
            {
                throw new System.Exception("never called");
            }

            internal static readonly OldPinNotValidatedLogIgnored OldPinNotValidatedLogIgnoredInstance = new OldPinNotValidatedLogIgnored();
        }

        /// <summary>
        /// Unpacks the zipped biometric tuple into the three FingerprintsInitialized fields in the
        /// same positions, so the order of the zip decides what each flag means.
        /// </summary>
        internal sealed class FingerprintsInitializedFunc : FSharpFunc<System.Tuple<bool, bool, bool>, DLEditSettingsAction>
        {
            internal FingerprintsInitializedFunc()
            {
            }

            public override DLEditSettingsAction Invoke(System.Tuple<bool, bool, bool> tupledArg)
            {
                bool a = tupledArg.Item1;
                bool b = tupledArg.Item2;
                bool c = tupledArg.Item3;
                return DLEditSettingsAction.NewFingerprintsInitialized(a, b, c);
            }

            internal static readonly FingerprintsInitializedFunc FingerprintsInitializedFuncInstance = new FingerprintsInitializedFunc();
        }

        /// <summary>
        /// Used with the log effect written when fingerprints are enrolled and the enrollment UI
        /// flag is off.
        /// </summary>
        internal sealed class SignInOptionsLogIgnored : FSharpFunc<Nothing, DLEditSettingsAction>
        {
            internal SignInOptionsLogIgnored()
            {
            }

            public override DLEditSettingsAction Invoke(Nothing x)
            {
                throw new System.Exception("never called");
            }

            internal static readonly SignInOptionsLogIgnored SignInOptionsLogIgnoredInstance = new SignInOptionsLogIgnored();
        }

        /// <summary>
        /// Used with showFingerprintSignIn(false), whose result is never turned into an action.
        /// </summary>
        internal sealed class ShowFingerprintSignInFalseIgnored : FSharpFunc<Nothing, DLEditSettingsAction>
        {
            internal ShowFingerprintSignInFalseIgnored()
            {
            }

            public override DLEditSettingsAction Invoke(Nothing x)
            {
                throw new System.Exception("never called");
            }

            internal static readonly ShowFingerprintSignInFalseIgnored ShowFingerprintSignInFalseIgnoredInstance = new ShowFingerprintSignInFalseIgnored();
        }

        /// <summary>
        /// Used with the log effect written when no fingerprints are enrolled and the enrollment UI
        /// flag is off.
        /// </summary>
        internal sealed class AddFingerprintLogIgnored : FSharpFunc<Nothing, DLEditSettingsAction>
        {
            internal AddFingerprintLogIgnored()
            {
            }

            public override DLEditSettingsAction Invoke(Nothing x)
            {
                throw new System.Exception("never called");
            }

            internal static readonly AddFingerprintLogIgnored AddFingerprintLogIgnoredInstance = new AddFingerprintLogIgnored();
        }

        /// <summary>
        /// Used with showFingerprintSignIn(true).
        /// </summary>
        internal sealed class ShowFingerprintSignInTrueIgnored : FSharpFunc<Nothing, DLEditSettingsAction>
        {
            internal ShowFingerprintSignInTrueIgnored()
            {
            }

            public override DLEditSettingsAction Invoke(Nothing x)
            {
                throw new System.Exception("never called");
            }

            internal static readonly ShowFingerprintSignInTrueIgnored ShowFingerprintSignInTrueIgnoredInstance = new ShowFingerprintSignInTrueIgnored();
        }

        /// <summary>
        /// Used with the log effect written before bioMultiple is queried.
        /// </summary>
        internal sealed class FingerprintDialogLogIgnored : FSharpFunc<Nothing, DLEditSettingsAction>
        {
            internal FingerprintDialogLogIgnored()
            {
            }

            public override DLEditSettingsAction Invoke(Nothing x)
            {
                throw new System.Exception("never called");
            }

            internal static readonly FingerprintDialogLogIgnored FingerprintDialogLogIgnoredInstance = new FingerprintDialogLogIgnored();
        }

        /// <summary>
        /// Wraps the int produced by bioMultiple in a FingerprintsCheck action, which stores it as
        /// fingerprintReaderCount.
        /// </summary>
        internal sealed class FingerprintsCheckFunc : FSharpFunc<int, DLEditSettingsAction>
        {
            internal FingerprintsCheckFunc()
            {
            }

            public override DLEditSettingsAction Invoke(int Item)
            {
                return DLEditSettingsAction.NewFingerprintsCheck(Item);
            }

            internal static readonly FingerprintsCheckFunc FingerprintsCheckFuncInstance = new FingerprintsCheckFunc();
        }

        /// <summary>
        /// Used with the log effect written when beginBio returned false.
        /// </summary>
        internal sealed class NoFingerprintReaderLogIgnored : FSharpFunc<Nothing, DLEditSettingsAction>
        {
            internal NoFingerprintReaderLogIgnored()
            {
            }

            public override DLEditSettingsAction Invoke(Nothing x)
            {
                throw new System.Exception("never called");
            }

            internal static readonly NoFingerprintReaderLogIgnored NoFingerprintReaderLogIgnoredInstance = new NoFingerprintReaderLogIgnored();
        }

        /// <summary>
        /// Turns the (handle, result) tuple from the changePIN service effect into a
        /// ChangePINResult action, which ReduceChangePinResult handles.
        /// </summary>
        internal sealed class ChangePinResultFunc : FSharpFunc<ChangePinOutcome, DLEditSettingsAction>
        {
            internal ChangePinResultFunc()
            {
            }

            public override DLEditSettingsAction Invoke(ChangePinOutcome tupledArg)
            {
                string handle = tupledArg.Item1;
                FSharpResult<Unit, string> result = tupledArg.Item2;
                return DLEditSettingsAction.NewChangePINResult(handle, result);
            }

            internal static readonly ChangePinResultFunc ChangePinResultFuncInstance = new ChangePinResultFunc();
        }

        /// <summary>
        /// Used with the log effect for a failed PIN change.
        /// </summary>
        internal sealed class ChangePinErrorLogIgnored : FSharpFunc<Nothing, DLEditSettingsAction>
        {
            internal ChangePinErrorLogIgnored()
            {
            }

            public override DLEditSettingsAction Invoke(Nothing x)
            {
                throw new System.Exception("never called");
            }

            internal static readonly ChangePinErrorLogIgnored ChangePinErrorLogIgnoredInstance = new ChangePinErrorLogIgnored();
        }

        /// <summary>
        /// Used with the log effect for a successful PIN change.
        /// </summary>
        internal sealed class PinChangedLogIgnored : FSharpFunc<Nothing, DLEditSettingsAction>
        {
            internal PinChangedLogIgnored()
            {
            }

            public override DLEditSettingsAction Invoke(Nothing x)
            {
                throw new System.Exception("never called");
            }

            internal static readonly PinChangedLogIgnored PinChangedLogIgnoredInstance = new PinChangedLogIgnored();
        }

        /// <summary>
        /// Top-level reducer function taking state and action as two curried arguments. Begin works
        /// with or without a prior session. Every other action is ignored until Begin has stored a
        /// handle.
        /// </summary>
        internal sealed class ReducerFunc : OptimizedClosures.FSharpFunc<DLEditSettingsState, DLEditSettingsAction, ReduceResult>
        {
            internal ReducerFunc()
            {
            }

            public override ReduceResult Invoke(DLEditSettingsState state, DLEditSettingsAction action)
            {
                // Begin starts a session. Handle and config become Some, and every other field is
                // copied from the empty state, so leftovers from an earlier session (mode, PIN,
                // counts, fingerprints) are dropped.
                if (action.Tag == DLEditSettingsAction.Tags.Begin)
                {
                    DLEditSettingsAction.Begin begin = (DLEditSettingsAction.Begin)action;

                    string item = begin.item1;

                    CoreConfig item2 = begin.item2;

                    // mkDLEditState is read once per field. Each read returns
                    // AppStateHolders.DLEditSettingsOptics.EmptyEditSettingsState.
                    DLEditSettingsState dLEditSettingsState = new DLEditSettingsState(FSharpOption<string>.Some(item), FSharpOption<CoreConfig>.Some(item2), DLEditSettingsReducer.mkDLEditState.editMode, DLEditSettingsReducer.mkDLEditState.pinVerified, DLEditSettingsReducer.mkDLEditState.pin, DLEditSettingsReducer.mkDLEditState.fingerprintReaderCount, DLEditSettingsReducer.mkDLEditState.fingerprints);

                    return new ReduceResult(dLEditSettingsState, EffectList.Cons(DaldaBex.Effect.pureEffect<DLEditSettingsAction>(DLEditSettingsAction.NewNavigate(DLEditSettingsView.DLViewEnrollEdit)), EffectList.Empty));
                }

                FSharpOption<string> fSharpOption = state.handle;

                // With no handle there is no session yet, so the action is dropped without
                // effects. This also guarantees that matchValue.Value in ReduceAction is Some.
                if (fSharpOption == null)
                {
                    return new ReduceResult(state, EffectList.Empty);
                }

                return DLEditSettingsReducer.ReduceAction(state, action, fSharpOption, null);
            }

            internal static readonly ReducerFunc ReducerFuncInstance = new ReducerFunc();
        }

        /// <summary>
        /// Wraps a PIN-capture sub-action back into a CapturePIN edit-settings action, the reverse
        /// of CapturePinActionSplitter.
        /// </summary>
        internal sealed class CapturePinActionFunc : FSharpFunc<DLCapturePINAction, DLEditSettingsAction>
        {
            internal CapturePinActionFunc()
            {
            }

            public override DLEditSettingsAction Invoke(DLCapturePINAction Item)
            {
                return DLEditSettingsAction.NewCapturePIN(Item);
            }

            internal static readonly CapturePinActionFunc CapturePinActionFuncInstance = new CapturePinActionFunc();
        }

        /// <summary>
        /// Splits an edit-settings action for a prism: Right holds the inner PIN-capture action
        /// when the tag is CapturePIN, and Left returns any other action unchanged.
        /// </summary>
        internal sealed class CapturePinActionSplitter : FSharpFunc<DLEditSettingsAction, Either<DLEditSettingsAction, DLCapturePINAction>>
        {
            internal CapturePinActionSplitter()
            {
            }

            public override Either<DLEditSettingsAction, DLCapturePINAction> Invoke(DLEditSettingsAction s)
            {
                if (s.Tag == DLEditSettingsAction.Tags.CapturePIN)
                {
                    DLEditSettingsAction.CapturePIN capturePin = (DLEditSettingsAction.CapturePIN)s;
                    return Either<DLEditSettingsAction, DLCapturePINAction>.NewRight(capturePin.item);
                }
                return Either<DLEditSettingsAction, DLCapturePINAction>.NewLeft(s);
            }

            internal static readonly CapturePinActionSplitter CapturePinActionSplitterInstance = new CapturePinActionSplitter();
        }

        /// <summary>
        /// Reads the pin field for a lens getter.
        /// </summary>
        internal sealed class EditPinStateSelector : FSharpFunc<DLEditSettingsState, FSharpOption<FSharpResult<SecureString, string>>>
        {
            internal EditPinStateSelector()
            {
            }

            public override FSharpOption<FSharpResult<SecureString, string>> Invoke(DLEditSettingsState s)
            {
                return s.pin;
            }

            internal static readonly EditPinStateSelector EditPinStateSelectorInstance = new EditPinStateSelector();
        }

        /// <summary>
        /// Lens setter that returns a copy of the state with only pin replaced. Every other field,
        /// including editMode and pinVerified, is carried over as it is.
        /// </summary>
        internal sealed class EditPinStateSetter : OptimizedClosures.FSharpFunc<DLEditSettingsState, FSharpOption<FSharpResult<SecureString, string>>, DLEditSettingsState>
        {
            internal EditPinStateSetter()
            {
            }

            public override DLEditSettingsState Invoke(DLEditSettingsState s, FSharpOption<FSharpResult<SecureString, string>> a)
            {
                return new DLEditSettingsState(s.handle, s.config, s.editMode, s.pinVerified, a, s.fingerprintReaderCount, s.fingerprints);
            }

            internal static readonly EditPinStateSetter EditPinStateSetterInstance = new EditPinStateSetter();
        }

        /// <summary>
        /// Wraps a fingerprint-capture sub-action back into a CaptureFingerprints edit-settings
        /// action, the reverse of CaptureFingerprintsActionSplitter.
        /// </summary>
        internal sealed class CaptureFingerprintsActionFunc : FSharpFunc<DLCaptureFingerprintsAction, DLEditSettingsAction>
        {
            internal CaptureFingerprintsActionFunc()
            {
            }

            public override DLEditSettingsAction Invoke(DLCaptureFingerprintsAction Item)
            {
                return DLEditSettingsAction.NewCaptureFingerprints(Item);
            }

            internal static readonly CaptureFingerprintsActionFunc CaptureFingerprintsActionFuncInstance = new CaptureFingerprintsActionFunc();
        }

        /// <summary>
        /// Same split as CapturePinActionSplitter, but for the CaptureFingerprints tag. Right holds
        /// the inner action, and Left returns everything else unchanged.
        /// </summary>
        internal sealed class CaptureFingerprintsActionSplitter : FSharpFunc<DLEditSettingsAction, Either<DLEditSettingsAction, DLCaptureFingerprintsAction>>
        {
            internal CaptureFingerprintsActionSplitter()
            {
            }

            public override Either<DLEditSettingsAction, DLCaptureFingerprintsAction> Invoke(DLEditSettingsAction s)
            {
                if (s.Tag == DLEditSettingsAction.Tags.CaptureFingerprints)
                {
                    DLEditSettingsAction.CaptureFingerprints captureFingerprints = (DLEditSettingsAction.CaptureFingerprints)s;
                    return Either<DLEditSettingsAction, DLCaptureFingerprintsAction>.NewRight(captureFingerprints.item);
                }
                return Either<DLEditSettingsAction, DLCaptureFingerprintsAction>.NewLeft(s);
            }

            internal static readonly CaptureFingerprintsActionSplitter CaptureFingerprintsActionSplitterInstance = new CaptureFingerprintsActionSplitter();
        }

        /// <summary>
        /// Reads the fingerprints field for a lens getter.
        /// </summary>
        internal sealed class FingerprintsStateSelector : FSharpFunc<DLEditSettingsState, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>>
        {
            internal FingerprintsStateSelector()
            {
            }

            public override FSharpOption<FSharpResult<DLEnrolledFingerprints, string>> Invoke(DLEditSettingsState s)
            {
                return s.fingerprints;
            }

            internal static readonly FingerprintsStateSelector FingerprintsStateSelectorInstance = new FingerprintsStateSelector();
        }

        /// <summary>
        /// Lens setter that returns a copy of the state with only the fingerprints field replaced,
        /// leaving fingerprintReaderCount and the rest as they were.
        /// </summary>
        internal sealed class FingerprintsStateSetter : OptimizedClosures.FSharpFunc<DLEditSettingsState, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, DLEditSettingsState>
        {
            internal FingerprintsStateSetter()
            {
            }

            public override DLEditSettingsState Invoke(DLEditSettingsState s, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>> a)
            {
                return new DLEditSettingsState(s.handle, s.config, s.editMode, s.pinVerified, s.pin, s.fingerprintReaderCount, a);
            }

            internal static readonly FingerprintsStateSetter FingerprintsStateSetterInstance = new FingerprintsStateSetter();
        }
    }
}
