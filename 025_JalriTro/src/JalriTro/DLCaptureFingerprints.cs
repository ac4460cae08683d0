/*
 * Runs a fingerprint enrollment flow as a reducer. CaptureReducerFunc takes the current state and
 * an action and returns the next state with a list of effects, and those effects feed more actions
 * back into it. The state is an F# option of a result: None before a reader is chosen, Error after
 * a failure, and otherwise Ok holding a unit id, the digit scan in progress and an array of
 * Available/InUse finger states. Bio calls through Environment.Current.bio select a reader, read
 * enrolled fingers, enroll, delete, cancel and end the session, and the nested FSharpFunc
 * singletons turn their results back into actions. A normal run goes StartFingerprintsCapture,
 * SelectFingerprintReader, SelectFingerprint, ScanFingerprint, then a stream of
 * ScanFingerprintUpdate, and most failure paths emit CancelFingerprintsCapture, whose handling
 * ends with an endBio effect.
 */
namespace JalriTro
{
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using VelraNix;
    using DaldaBex;
    using KmEnvironment;
    using BILogging;

    public static partial class DLCaptureFingerprints
    {
        /// <summary>
        /// Finger-state array placed in the fresh Ok state built by SelectFingerprintReader, before
        /// the reader's actual enrolled fingers arrive through SelectFingerprint. Each read returns
        /// whatever AppStateHolders.FingerprintReducers holds at that moment.
        /// </summary>
        public static DLEnrollFingerprintState[] defaultFingerprints =>
            AppStateHolders.FingerprintReducers.EnrollStates;

        /// <summary>
        /// Exposes the capture reducer held in AppStateHolders.FingerprintReducers. Its state and
        /// action types are the ones CaptureReducerFunc.Invoke below works on.
        /// </summary>
        public static Reducer.Reducer<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, DLCaptureFingerprintsAction> DLCaptureFingerprintsReducer =>
            AppStateHolders.FingerprintReducers.CaptureFingerprintsReducer;

        /// <summary>
        /// Recursively appends one state per finger until index passes 9, so a call with index 0
        /// and an empty array returns ten entries. Indexes 0–4 read leftHand[index] and 5–9 read
        /// rightHand[index - 5]; a 0 entry becomes Available and any other value becomes InUse. For
        /// example, leftHand [0,2,0,0,0] with an all-zero rightHand gives InUse only at index 1.
        /// ArrayModule.Append builds a new array on each step, so the array passed in is not
        /// changed.
        /// </summary>
        internal static DLEnrollFingerprintState[] BuildFingerStates(BIEnrolledFingers fingerprints, int index, DLEnrollFingerprintState[] fingers) => 
            index > 9 ?
            fingers :
            index < 5 ?
                fingerprints.leftHand[index] == 0 ?
                    BuildFingerStates(fingerprints, index + 1, Microsoft.FSharp.Collections.ArrayModule.Append(fingers, new[] { DLEnrollFingerprintState.Available })) :
                    BuildFingerStates(fingerprints, index + 1, Microsoft.FSharp.Collections.ArrayModule.Append(fingers, new[] { DLEnrollFingerprintState.InUse })) :
                fingerprints.rightHand[index - 5] == 0 ?
                    BuildFingerStates(fingerprints, index + 1, Microsoft.FSharp.Collections.ArrayModule.Append(fingers, new[] { DLEnrollFingerprintState.Available })) :
                    BuildFingerStates(fingerprints, index + 1, Microsoft.FSharp.Collections.ArrayModule.Append(fingers, new[] { DLEnrollFingerprintState.InUse }));

        /// <summary>
        /// Starts a scan for one digit (0–9, the same index BuildFingerStates uses) and returns the
        /// next state with its effects. The reducer calls it only after ruling out None and Error,
        /// which is why ResultValue is read without a check.
        /// </summary>
        internal static System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>> ScanFingerprintDigit(int digit, FSharpResult<DLEnrolledFingerprints, string> s, Unit unitVar)
        {
            DLEnrolledFingerprints fs = s.ResultValue;
            // An out-of-range digit turns the state into an Error and queues
            // CancelFingerprintsCapture. For example, digit 10 gives the "Invalid digit" error,
            // and CancelCapture then takes its IsError branch and ends bio through
            // EndBioAfterErrorMapper.
            if (digit < 0 || digit > 9)
            {
                return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                    FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewError("Invalid digit: digit must be between 0 and 9")),
                    FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.CancelFingerprintsCapture), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
            }
            // A finger already InUse starts no enrollment. The scan is recorded with progress 0
            // and errorFlag true, and the view moves to the scan screen. A later
            // ScanFingerprintRetry sees that flag and deletes the existing enrollment for the
            // digit before scanning again.
            if (fs.fingerprintsValue[digit].Equals(DLEnrollFingerprintState.InUse))
            {
                return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                    FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewOk(new DLEnrolledFingerprints(fs.unitIdValue, FSharpOption<DLFingerprintScan>.Some(new DLFingerprintScan(digit, 0, false, true)), fs.fingerprintsValue))),
                    FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.NewNavigate(DLCaptureFingerprintsView.DLViewFingerprintScan)), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
            }
            // Builds the enrollment effect for this unit id and digit. The effect is only built
            // here; it is handed back in the effect list below.
            Effect.Effect<BIFingerprintEnrollmentResult> enroll = Environment.Current.bio.bioEnroll.Invoke(new System.Tuple<int, int>(fs.unitIdValue, digit));
            // The new scan starts at progress 0 with no cancel or error flag. The effects are a
            // navigation to the scan view and the enrollment, observed on the main scheduler, with
            // each enrollment result mapped to ScanFingerprintUpdate so that it comes back through
            // UpdateFingerprintScan.
            return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewOk(new DLEnrolledFingerprints(fs.unitIdValue, FSharpOption<DLFingerprintScan>.Some(new DLFingerprintScan(digit, 0, false, false)), fs.fingerprintsValue))),
                FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.NewNavigate(DLCaptureFingerprintsView.DLViewFingerprintScan)),
                    FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.effectMap<BIFingerprintEnrollmentResult, DLCaptureFingerprintsAction>(EnrollmentResultMapper.SharedEnrollmentResult, Scheduler.observeOn<BIFingerprintEnrollmentResult>(Environment.Current.mainScheduler, enroll)), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty)));
        }

        /// <summary>
        /// Handles ScanFingerprintRetry once the state is known to be Ok. It branches on the scan
        /// in progress: no scan is an error, a flagged scan deletes the digit first, and otherwise
        /// the same digit is enrolled again.
        /// </summary>
        internal static System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>> RetryFingerprintScan(FSharpResult<DLEnrolledFingerprints, string> s, Unit unitVar)
        {
            DLEnrolledFingerprints fs = s.ResultValue;
            FSharpOption<DLFingerprintScan> scanOption = fs.fingerScanValue;
            // An F# None option is represented as null, so this test means no digit scan is in
            // progress. The retry then has nothing to act on, and the state becomes an Error
            // followed by a cancel.
            if (scanOption is null)
            {
                Log.Write("ScanFingerprintRetry Invalid state: No digit in progress");
                return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                    FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewError("Invalid state: No digit in progress")),
                    FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.CancelFingerprintsCapture), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
            }
            DLFingerprintScan scan = scanOption.Value;
            // After a failure or an InUse finger, the existing enrollment for the digit is deleted
            // first and the state is left unchanged. The bool result comes back as
            // ScanFingerprintRemove, and RemoveFingerprintScan then decides whether to re-enroll
            // or fail.
            if (scan.errorFlag)
            {
                Log.Write(LogMode.Verbose, "ScanFingerprintRetry delete the enrollment");
                Effect.Effect<bool> delete = Environment.Current.bio.bioEnrollDeleteDigit.Invoke(new System.Tuple<int, int>(fs.unitIdValue, scan.digitValue));
                return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                    FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewOk(fs)),
                    FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.effectMap<bool, DLCaptureFingerprintsAction>(RemoveResultMapper.SharedRemoveResult, Scheduler.observeOn<bool>(Environment.Current.mainScheduler, delete)), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
            }
            // With no error flag, the same digit is enrolled again from progress 0. Results go
            // through EnrollmentRetryMapper, which yields the same ScanFingerprintUpdate action as
            // a first scan.
            Log.Write(LogMode.Verbose, "ScanFingerprintRetry start the enrollment");
            Effect.Effect<BIFingerprintEnrollmentResult> enroll = Environment.Current.bio.bioEnroll.Invoke(new System.Tuple<int, int>(fs.unitIdValue, scan.digitValue));
            return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewOk(new DLEnrolledFingerprints(fs.unitIdValue, FSharpOption<DLFingerprintScan>.Some(new DLFingerprintScan(scan.digitValue, 0, false, false)), fs.fingerprintsValue))),
                FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.NewNavigate(DLCaptureFingerprintsView.DLViewFingerprintScan)),
                    FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.effectMap<BIFingerprintEnrollmentResult, DLCaptureFingerprintsAction>(EnrollmentRetryMapper.SharedEnrollmentRetry, Scheduler.observeOn<BIFingerprintEnrollmentResult>(Environment.Current.mainScheduler, enroll)), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty)));
        }

        /// <summary>
        /// Continues a retry after bioEnrollDeleteDigit has reported its result. The caller has
        /// checked that matchValue is Some, so .Value here does not see None.
        /// </summary>
        internal static System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>> RemoveFingerprintScan(bool removed, DLEnrolledFingerprints fs, FSharpOption<DLFingerprintScan> matchValue, Unit unitVar)
        {
            DLFingerprintScan scan = matchValue.Value;
            // When the delete succeeded, the digit is marked Available again and a fresh
            // enrollment starts on it at progress 0.
            if (removed)
            {
                Log.Write("ScanFingerprintRemove the enrollment was removed; start over");
                // states refers to the same array held by fs. The digit's slot is set to Available
                // in that array, and the new state is built around it.
                DLEnrollFingerprintState[] states = fs.fingerprintsValue;
                states[scan.digitValue] = DLEnrollFingerprintState.Available;
                Effect.Effect<BIFingerprintEnrollmentResult> enroll = Environment.Current.bio.bioEnroll.Invoke(new System.Tuple<int, int>(fs.unitIdValue, scan.digitValue));
                // The effects are, in list order: navigation to the scan view, a bioEnrollCancel
                // on the unit whose bool result is dropped by fireAndIgnore, and the new
                // enrollment, whose results come back as ScanFingerprintUpdate through
                // EnrollmentRemoveMapper.
                return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                    FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewOk(new DLEnrolledFingerprints(fs.unitIdValue, FSharpOption<DLFingerprintScan>.Some(new DLFingerprintScan(scan.digitValue, 0, false, false)), states))),
                    FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.NewNavigate(DLCaptureFingerprintsView.DLViewFingerprintScan)),
                        FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.fireAndIgnore<bool, DLCaptureFingerprintsAction>(Environment.Current.bio.bioEnrollCancel.Invoke(fs.unitIdValue)),
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.effectMap<BIFingerprintEnrollmentResult, DLCaptureFingerprintsAction>(EnrollmentRemoveMapper.SharedEnrollmentRemove, Scheduler.observeOn<BIFingerprintEnrollmentResult>(Environment.Current.mainScheduler, enroll)),
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty))));
            }
            // When the delete failed, the state becomes an Error naming the digit and
            // CancelFingerprintsCapture follows. For example, digit 3 gives "Unable to remove
            // fingerprint scan for digit 3", and CancelCapture then ends bio on its error branch.
            Log.Write("ScanFingerprintRemove Unable to remove fingerprint scan for digit");
            return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewError("Unable to remove fingerprint scan for digit " + scan.digitValue.ToString())),
                FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.CancelFingerprintsCapture), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
        }

        /// <summary>
        /// Applies one enrollment result to the scan in progress. The caller passes the whole state
        /// so that the branches that change nothing can return it as is, and it has checked that
        /// matchValue is Some.
        /// </summary>
        internal static System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>> UpdateFingerprintScan(
            FSharpOption<FSharpResult<DLEnrolledFingerprints, string>> state, BIFingerprintEnrollmentResult result, DLEnrolledFingerprints fs, FSharpOption<DLFingerprintScan> matchValue, Unit unitVar)
        {
            DLFingerprintScan scan = matchValue.Value;
            Log.Write(LogMode.Debug, "ScanFingerprintUpdate EnrollmentResult:" + result.ToString());
            // The switch has no default. The two fail cases, EnrollRetryDuplicate and any enum
            // value not listed here all fall through to the final return, which sets errorFlag.
            switch (result)
            {
                // A finished enrollment sets progress to 100 and emits no effect. At 100,
                // CancelCapture skips bioEnrollCancel, and a later EnrollCanceled keeps this
                // state.
                case BIFingerprintEnrollmentResult.EnrollCompleted:
                    return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                        FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewOk(new DLEnrolledFingerprints(fs.unitIdValue, FSharpOption<DLFingerprintScan>.Some(new DLFingerprintScan(scan.digitValue, 100, false, false)), fs.fingerprintsValue))),
                        FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty);
                case BIFingerprintEnrollmentResult.EnrollFail:
                case BIFingerprintEnrollmentResult.EnrollFailNoFinger:
                    break;
                // Each progress event adds 5 while progress is below 95. Starting from 0, nineteen
                // events reach 95, and any events after that leave the state unchanged. Only
                // EnrollCompleted or MatchCompleted bring progress to 100.
                case BIFingerprintEnrollmentResult.EnrollProgress:
                    if (scan.progressValue < 95)
                    {
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewOk(new DLEnrolledFingerprints(fs.unitIdValue, FSharpOption<DLFingerprintScan>.Some(new DLFingerprintScan(scan.digitValue, scan.progressValue + 5, false, false)), fs.fingerprintsValue))),
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty);
                    }
                    return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                        state,
                        FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty);
                // These retry results keep the state and its progress unchanged and emit no
                // effect.
                case BIFingerprintEnrollmentResult.EnrollRetryLowQuality:
                case BIFingerprintEnrollmentResult.EnrollRetryTooFast:
                    return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                        state,
                        FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty);
                // A duplicate finger breaks out to the error branch. The next ScanFingerprintRetry
                // therefore deletes the digit before enrolling again.
                case BIFingerprintEnrollmentResult.EnrollRetryDuplicate:
                    break;
                // Handled the same way as EnrollCompleted: progress 100 with no effect.
                case BIFingerprintEnrollmentResult.MatchCompleted:
                    return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                        FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewOk(new DLEnrolledFingerprints(fs.unitIdValue, FSharpOption<DLFingerprintScan>.Some(new DLFingerprintScan(scan.digitValue, 100, false, false)), fs.fingerprintsValue))),
                        FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty);
                // A cancel after completion (progress 100) keeps the state. Otherwise the scan is
                // cleared (null is None) and the enrolled fingers are read again. That result
                // comes back as SelectFingerprint, which rebuilds the finger array and navigates
                // to the select view.
                case BIFingerprintEnrollmentResult.EnrollCanceled:
                    if (scan.progressValue == 100)
                    {
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            state,
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty);
                    }
                    return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                        FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewOk(new DLEnrolledFingerprints(fs.unitIdValue, null, fs.fingerprintsValue))),
                        FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.effectMap<BIEnrolledFingers, DLCaptureFingerprintsAction>(EnrolledFingersMapper.SharedEnrolledFingers, Environment.Current.bio.bioFingerprints.Invoke(fs.unitIdValue)), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
            }
            // Marks the scan as failed by setting errorFlag and keeps its digit, progress and
            // cancelingFlag. CancelCapture then skips bioEnrollCancel, and ScanFingerprintRetry
            // deletes the digit before scanning again.
            return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewOk(new DLEnrolledFingerprints(fs.unitIdValue, FSharpOption<DLFingerprintScan>.Some(new DLFingerprintScan(scan.digitValue, scan.progressValue, scan.cancelingFlag, true)), fs.fingerprintsValue))),
                FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty);
        }

        /// <summary>
        /// Chooses how to end the capture for a state the reducer has checked is Some. Each of the
        /// four outcomes emits endBio through a different mapper, and none of them changes the
        /// state.
        /// </summary>
        internal static System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>> CancelCapture(FSharpOption<FSharpResult<DLEnrolledFingerprints, string>> state, Unit unitVar)
        {
            FSharpResult<DLEnrolledFingerprints, string> current = state.Value;
            // An Error state goes straight to endBio through EndBioAfterErrorMapper. This is the
            // path taken after the Error results produced by ScanFingerprintDigit,
            // RetryFingerprintScan and RemoveFingerprintScan.
            if (current.IsError)
            {
                return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                    state,
                    FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Environment.Current.bio.endBio.map<DLCaptureFingerprintsAction>(EndBioAfterErrorMapper.SharedEndBioAfterError), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
            }
            DLEnrolledFingerprints fs = current.ResultValue;
            FSharpOption<DLFingerprintScan> scanOption = fs.fingerScanValue;
            // An Ok state with no scan in progress, for example while the select view is shown,
            // ends with endBio through EndBioDefaultMapper.
            if (scanOption is null)
            {
                return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                    state,
                    FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Environment.Current.bio.endBio.map<DLCaptureFingerprintsAction>(EndBioDefaultMapper.SharedEndBioDefault), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
            }
            DLFingerprintScan scan = scanOption.Value;
            // Only a live scan (progress below 100 and no error) also gets a bioEnrollCancel, with
            // its bool dropped, before endBio. For example, progress 40 with no error takes this
            // branch, while progress 100 or a flagged scan falls to the final return.
            if (scan.progressValue < 100 && !scan.errorFlag)
            {
                Log.Write(LogMode.Verbose, "CancelFingerprintsCapture canceling enrollment in progress");
                return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                    state,
                    FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.fireAndIgnore<bool, DLCaptureFingerprintsAction>(Environment.Current.bio.bioEnrollCancel.Invoke(fs.unitIdValue)),
                        FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Environment.Current.bio.endBio.map<DLCaptureFingerprintsAction>(EndBioCancelMapper.SharedEndBioCancel), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty)));
            }
            return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                state,
                FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Environment.Current.bio.endBio.map<DLCaptureFingerprintsAction>(EndBioAfterCancelMapper.SharedEndBioAfterCancel), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
        }

        /// <summary>
        /// Wraps the bioSelectReader result, either an Ok reader id or an Error text, into
        /// SelectFingerprintReader. The reducer passes its single shared instance to
        /// Effect.effectMap.
        /// </summary>
        internal sealed class SelectReaderResultMapper : FSharpFunc<FSharpResult<int, string>, DLCaptureFingerprintsAction>
        {
            internal SelectReaderResultMapper() { }
            public override DLCaptureFingerprintsAction Invoke(FSharpResult<int, string> item) => DLCaptureFingerprintsAction.NewSelectFingerprintReader(item);
            internal static readonly SelectReaderResultMapper SharedSelectReader = new SelectReaderResultMapper();
        }

        /// <summary>
        /// Wraps the enrolled-finger data returned by bioFingerprints into SelectFingerprint. The
        /// reducer uses it after a reader is selected.
        /// </summary>
        internal sealed class SelectFingerprintMapper : FSharpFunc<BIEnrolledFingers, DLCaptureFingerprintsAction>
        {
            internal SelectFingerprintMapper() { }
            public override DLCaptureFingerprintsAction Invoke(BIEnrolledFingers item) => DLCaptureFingerprintsAction.NewSelectFingerprint(item);
            internal static readonly SelectFingerprintMapper SharedSelectFingerprint = new SelectFingerprintMapper();
        }

        /// <summary>
        /// Wraps each enrollment result from a first scan into ScanFingerprintUpdate. It produces
        /// the same action as EnrollmentRetryMapper and EnrollmentRemoveMapper; the three differ
        /// only in the call site that passes them.
        /// </summary>
        internal sealed class EnrollmentResultMapper : FSharpFunc<BIFingerprintEnrollmentResult, DLCaptureFingerprintsAction>
        {
            internal EnrollmentResultMapper() { }
            public override DLCaptureFingerprintsAction Invoke(BIFingerprintEnrollmentResult item) => DLCaptureFingerprintsAction.NewScanFingerprintUpdate(item);
            internal static readonly EnrollmentResultMapper SharedEnrollmentResult = new EnrollmentResultMapper();
        }

        /// <summary>
        /// Wraps the bool returned by bioEnrollDeleteDigit into ScanFingerprintRemove. That action
        /// is then handled by RemoveFingerprintScan.
        /// </summary>
        internal sealed class RemoveResultMapper : FSharpFunc<bool, DLCaptureFingerprintsAction>
        {
            internal RemoveResultMapper() { }
            public override DLCaptureFingerprintsAction Invoke(bool item) => DLCaptureFingerprintsAction.NewScanFingerprintRemove(item);
            internal static readonly RemoveResultMapper SharedRemoveResult = new RemoveResultMapper();
        }

        /// <summary>
        /// Maps the results of an enrollment restarted by RetryFingerprintScan into
        /// ScanFingerprintUpdate.
        /// </summary>
        internal sealed class EnrollmentRetryMapper : FSharpFunc<BIFingerprintEnrollmentResult, DLCaptureFingerprintsAction>
        {
            internal EnrollmentRetryMapper() { }
            public override DLCaptureFingerprintsAction Invoke(BIFingerprintEnrollmentResult item) => DLCaptureFingerprintsAction.NewScanFingerprintUpdate(item);
            internal static readonly EnrollmentRetryMapper SharedEnrollmentRetry = new EnrollmentRetryMapper();
        }

        /// <summary>
        /// Maps the results of the enrollment started by RemoveFingerprintScan after a delete into
        /// ScanFingerprintUpdate.
        /// </summary>
        internal sealed class EnrollmentRemoveMapper : FSharpFunc<BIFingerprintEnrollmentResult, DLCaptureFingerprintsAction>
        {
            internal EnrollmentRemoveMapper() { }
            public override DLCaptureFingerprintsAction Invoke(BIFingerprintEnrollmentResult item) => DLCaptureFingerprintsAction.NewScanFingerprintUpdate(item);
            internal static readonly EnrollmentRemoveMapper SharedEnrollmentRemove = new EnrollmentRemoveMapper();
        }

        /// <summary>
        /// Wraps the enrolled fingers that are read again after an early EnrollCanceled into
        /// SelectFingerprint. The finger array is then rebuilt and the view returns to the select
        /// screen.
        /// </summary>
        internal sealed class EnrolledFingersMapper : FSharpFunc<BIEnrolledFingers, DLCaptureFingerprintsAction>
        {
            internal EnrolledFingersMapper() { }
            public override DLCaptureFingerprintsAction Invoke(BIEnrolledFingers item) => DLCaptureFingerprintsAction.NewSelectFingerprint(item);
            internal static readonly EnrolledFingersMapper SharedEnrolledFingers = new EnrolledFingersMapper();
        }

        /// <summary>
        /// Produces SelectFingerprint from enrolled-finger data, the same action as
        /// EnrolledFingersMapper.
        /// </summary>
        internal sealed class EnrolledFingersRetryMapper : FSharpFunc<BIEnrolledFingers, DLCaptureFingerprintsAction>
        {
            internal EnrolledFingersRetryMapper() { }
            public override DLCaptureFingerprintsAction Invoke(BIEnrolledFingers item) => DLCaptureFingerprintsAction.NewSelectFingerprint(item);
            internal static readonly EnrolledFingersRetryMapper SharedEnrolledFingersRetry = new EnrolledFingersRetryMapper();
        }

        /// <summary>
        /// Produces SelectFingerprint from enrolled-finger data, the same action as
        /// EnrolledFingersMapper.
        /// </summary>
        internal sealed class EnrolledFingersRemoveMapper : FSharpFunc<BIEnrolledFingers, DLCaptureFingerprintsAction>
        {
            internal EnrolledFingersRemoveMapper() { }
            public override DLCaptureFingerprintsAction Invoke(BIEnrolledFingers item) => DLCaptureFingerprintsAction.NewSelectFingerprint(item);
            internal static readonly EnrolledFingersRemoveMapper SharedEnrolledFingersRemove = new EnrolledFingersRemoveMapper();
        }

        /// <summary>
        /// Invoke throws instead of returning an action. The reducer passes this instance to
        /// endBio.map when FingerprintsCaptured arrives and when CancelFingerprintsCapture finds
        /// the state None.
        /// </summary>
        internal sealed class EndBioEnrollMapper : FSharpFunc<Nothing, DLCaptureFingerprintsAction>
        {
            internal EndBioEnrollMapper() { }
            public override DLCaptureFingerprintsAction Invoke(Nothing x) => throw new System.Exception("never called");
            internal static readonly EndBioEnrollMapper SharedEndBioEnroll = new EndBioEnrollMapper();
        }

        /// <summary>
        /// Invoke throws instead of returning an action. CancelCapture passes it to endBio.map when
        /// the state is an Error.
        /// </summary>
        internal sealed class EndBioAfterErrorMapper : FSharpFunc<Nothing, DLCaptureFingerprintsAction>
        {
            internal EndBioAfterErrorMapper() { }
            public override DLCaptureFingerprintsAction Invoke(Nothing x) => throw new System.Exception("never called");
            internal static readonly EndBioAfterErrorMapper SharedEndBioAfterError = new EndBioAfterErrorMapper();
        }

        /// <summary>
        /// Invoke throws instead of returning an action. CancelCapture passes it to endBio.map
        /// after queuing bioEnrollCancel for a scan still in progress.
        /// </summary>
        internal sealed class EndBioCancelMapper : FSharpFunc<Nothing, DLCaptureFingerprintsAction>
        {
            internal EndBioCancelMapper() { }
            public override DLCaptureFingerprintsAction Invoke(Nothing x) => throw new System.Exception("never called");
            internal static readonly EndBioCancelMapper SharedEndBioCancel = new EndBioCancelMapper();
        }

        /// <summary>
        /// Invoke throws instead of returning an action. CancelCapture passes it to endBio.map when
        /// the scan has reached 100 or carries errorFlag.
        /// </summary>
        internal sealed class EndBioAfterCancelMapper : FSharpFunc<Nothing, DLCaptureFingerprintsAction>
        {
            internal EndBioAfterCancelMapper() { }
            public override DLCaptureFingerprintsAction Invoke(Nothing x) => throw new System.Exception("never called");
            internal static readonly EndBioAfterCancelMapper SharedEndBioAfterCancel = new EndBioAfterCancelMapper();
        }

        /// <summary>
        /// Invoke throws instead of returning an action. CancelCapture passes it to endBio.map when
        /// no scan is in progress.
        /// </summary>
        internal sealed class EndBioDefaultMapper : FSharpFunc<Nothing, DLCaptureFingerprintsAction>
        {
            internal EndBioDefaultMapper() { }
            public override DLCaptureFingerprintsAction Invoke(Nothing x) => throw new System.Exception("never called");
            internal static readonly EndBioDefaultMapper SharedEndBioDefault = new EndBioDefaultMapper();
        }

        /// <summary>
        /// Invoke throws instead of returning an action. The reducer passes it to endBio.map for
        /// any action that none of its checks matched.
        /// </summary>
        internal sealed class EndBioFallbackMapper : FSharpFunc<Nothing, DLCaptureFingerprintsAction>
        {
            internal EndBioFallbackMapper() { }
            public override DLCaptureFingerprintsAction Invoke(Nothing x) => throw new System.Exception("never called");
            internal static readonly EndBioFallbackMapper SharedEndBioFallback = new EndBioFallbackMapper();
        }

        /// <summary>
        /// The reducer itself, a two-argument F# closure from state and action to a tuple of the
        /// next state and its effects. Invoke tests the action cases one by one and returns at the
        /// first match, so the order of the checks does not matter as long as each case appears
        /// once.
        /// </summary>
        internal sealed class CaptureReducerFunc : OptimizedClosures.FSharpFunc<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, DLCaptureFingerprintsAction, System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>>
        {
            internal CaptureReducerFunc() { }

            public override System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>> Invoke(FSharpOption<FSharpResult<DLEnrolledFingerprints, string>> state, DLCaptureFingerprintsAction action)
            {
                // Starting a capture leaves the state as it is and only asks bioSelectReader for
                // the given unit. The unit id here is not stored; the state later takes the id the
                // reader selection returns.
                if (action.IsStartFingerprintsCapture)
                {
                    int unitId = (action as DLCaptureFingerprintsAction.StartFingerprintsCapture).item;
                    return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                        state,
                        FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.effectMap<FSharpResult<int, string>, DLCaptureFingerprintsAction>(SelectReaderResultMapper.SharedSelectReader, Environment.Current.bio.bioSelectReader.Invoke(unitId)), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                }
                if (action.IsSelectFingerprintReader)
                {
                    FSharpResult<int, string> reader = (action as DLCaptureFingerprintsAction.SelectFingerprintReader).item;
                    // A reader error keeps the state, which is usually still None at this point,
                    // and queues a cancel. With None, the cancel then ends bio through
                    // EndBioEnrollMapper.
                    if (reader.IsError)
                    {
                        Log.Write("SelectFingerprintReader Error: " + reader.ErrorValue);
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            state,
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.CancelFingerprintsCapture), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                    }
                    // The returned reader id becomes unitIdValue, the id every later bio call in
                    // this flow uses. The new state starts with no scan and defaultFingerprints,
                    // and then the reader's enrolled fingers are read.
                    int readerId = reader.ResultValue;
                    return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                        FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewOk(new DLEnrolledFingerprints(readerId, null, defaultFingerprints))),
                        FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.effectMap<BIEnrolledFingers, DLCaptureFingerprintsAction>(SelectFingerprintMapper.SharedSelectFingerprint, Environment.Current.bio.bioFingerprints.Invoke(readerId)), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                }
                // Rebuilds the finger array from the reader's data and keeps the unit id and any
                // scan, then navigates to the select view. This runs after reader selection and
                // again after an early EnrollCanceled.
                if (action.IsSelectFingerprint)
                {
                    BIEnrolledFingers fingers = (action as DLCaptureFingerprintsAction.SelectFingerprint).item;
                    // With no state, there is nothing to attach the finger data to, so the state
                    // stays None and the capture is cancelled.
                    if (state is null)
                    {
                        Log.Write(LogMode.Verbose, "SelectFingerprint state = None");
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            state,
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.CancelFingerprintsCapture), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                    }
                    // An existing Error is carried forward with the same message, and a cancel is
                    // queued so that CancelCapture ends bio on its error branch.
                    if (state.Value.IsError)
                    {
                        string error = state.Value.ErrorValue;
                        Log.Write("SelectFingerprint Error: " + error);
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewError(error)),
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.CancelFingerprintsCapture), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                    }
                    DLEnrolledFingerprints s = state.Value.ResultValue;
                    return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                        FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewOk(new DLEnrolledFingerprints(s.unitIdValue, s.fingerScanValue, BuildFingerStates(fingers, 0, System.Array.Empty<DLEnrollFingerprintState>())))),
                        FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.NewNavigate(DLCaptureFingerprintsView.DLViewFingerprintSelect)), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                }
                if (action.IsFingerprintsCaptured)
                {
                    // The fingers are done: the bio session ends (re-sending FingerprintsCaptured here looped forever).
                    return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                        state,
                        FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Environment.Current.bio.endBio.map<DLCaptureFingerprintsAction>(EndBioEnrollMapper.SharedEndBioEnroll), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                }
                // Scanning a digit needs an Ok state. The None and Error guards here follow the
                // same pattern as SelectFingerprint, and ScanFingerprintDigit does the rest,
                // including the 0–9 range check.
                if (action.IsScanFingerprint)
                {
                    int digit = (action as DLCaptureFingerprintsAction.ScanFingerprint).item;
                    if (state is null)
                    {
                        Log.Write(LogMode.Verbose, "ScanFingerprint state = None");
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            state,
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.CancelFingerprintsCapture), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                    }
                    if (state.Value.IsError)
                    {
                        string error = state.Value.ErrorValue;
                        Log.Write("ScanFingerprint Error: " + error);
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewError(error)),
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.CancelFingerprintsCapture), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                    }
                    return ScanFingerprintDigit(digit, state.Value, null);
                }
                // A retry takes no data from the action; it works entirely from the scan stored in
                // the state, after the same None and Error guards.
                if (action.IsScanFingerprintRetry)
                {
                    if (state is null)
                    {
                        Log.Write(LogMode.Verbose, "ScanFingerprintRetry state = None");
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            state,
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.CancelFingerprintsCapture), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                    }
                    if (state.Value.IsError)
                    {
                        string error = state.Value.ErrorValue;
                        Log.Write("ScanFingerprintRetry Error: " + error);
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewError(error)),
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.CancelFingerprintsCapture), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                    }
                    return RetryFingerprintScan(state.Value, null);
                }
                // Besides the None and Error guards, this case also needs a scan in progress.
                // RemoveFingerprintScan reads its digit without checking again.
                if (action.IsScanFingerprintRemove)
                {
                    bool removed = (action as DLCaptureFingerprintsAction.ScanFingerprintRemove).item;
                    if (state is null)
                    {
                        Log.Write(LogMode.Verbose, "ScanFingerprintRemove state = None");
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            state,
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.CancelFingerprintsCapture), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                    }
                    if (state.Value.IsError)
                    {
                        string error = state.Value.ErrorValue;
                        Log.Write("ScanFingerprintRemove Error: " + error);
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewError(error)),
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.CancelFingerprintsCapture), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                    }
                    DLEnrolledFingerprints s = state.Value.ResultValue;
                    // With no scan in progress, there is no digit to re-enroll, so the state
                    // becomes an Error and the capture is cancelled.
                    if (s.fingerScanValue is null)
                    {
                        Log.Write("ScanFingerprintRemove Invalid state: No digit in progress");
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewError("Invalid state: No digit in progress")),
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.CancelFingerprintsCapture), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                    }
                    return RemoveFingerprintScan(removed, s, s.fingerScanValue, null);
                }
                // Unlike the other scan actions, these guards emit no effects. A result that
                // arrives when the state is None, Error or has no scan changes at most the state
                // and never queues a cancel.
                if (action.IsScanFingerprintUpdate)
                {
                    BIFingerprintEnrollmentResult result = (action as DLCaptureFingerprintsAction.ScanFingerprintUpdate).item;
                    if (state is null)
                    {
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            state,
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty);
                    }
                    // The Error is rebuilt with the same message, which leaves it unchanged in
                    // content. A late enrollment result after a failure is ignored.
                    if (state.Value.IsError)
                    {
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewError(state.Value.ErrorValue)),
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty);
                    }
                    DLEnrolledFingerprints s = state.Value.ResultValue;
                    if (s.fingerScanValue is null)
                    {
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewError("Invalid state: No digit in progress")),
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty);
                    }
                    // The full state goes along with the unpacked value, because several branches
                    // in UpdateFingerprintScan return it unchanged.
                    return UpdateFingerprintScan(state, result, s, s.fingerScanValue, null);
                }
                // Ending a scan uses the same None, Error and no-scan guards as
                // ScanFingerprintRemove, each followed by a cancel, before passing the Ok value
                // and its scan on.
                if (action.IsScanFingerprintEnd)
                {
                    if (state is null)
                    {
                        Log.Write(LogMode.Verbose, "ScanFingerprintEnd state = None");
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            state,
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.CancelFingerprintsCapture), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                    }
                    // Unlike the other cases, the Error state is returned as it is rather than
                    // rebuilt, and the capture is still cancelled.
                    if (state.Value.IsError)
                    {
                        Log.Write("ScanFingerprintEnd Error: " + state.Value.ErrorValue);
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            state,
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.CancelFingerprintsCapture), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                    }
                    DLEnrolledFingerprints s = state.Value.ResultValue;
                    if (s.fingerScanValue is null)
                    {
                        Log.Write("ScanFingerprintEnd Invalid state: No digit in progress");
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>.Some(FSharpResult<DLEnrolledFingerprints, string>.NewError("Invalid state: No digit in progress")),
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Effect.pureEffect<DLCaptureFingerprintsAction>(DLCaptureFingerprintsAction.CancelFingerprintsCapture), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                    }
                    // Hands the Ok value and its scan, which has been checked to be Some, to
                    // EndFingerprintScan.
                    return EndFingerprintScan(s, s.fingerScanValue, null);
                }
                // Cancelling never changes the state. With None, no reader or scan exists, so only
                // endBio is emitted, through EndBioEnrollMapper. Any other state goes to
                // CancelCapture to choose its exit.
                if (action.IsCancelFingerprintsCapture)
                {
                    Log.Write(LogMode.Verbose, "CancelFingerprintsCapture endBio");
                    if (state is null)
                    {
                        return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                            state,
                            FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Environment.Current.bio.endBio.map<DLCaptureFingerprintsAction>(EndBioEnrollMapper.SharedEndBioEnroll), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
                    }
                    return CancelCapture(state, null);
                }
                // Navigate actions, which the scan paths emit, leave this state untouched and
                // produce no effects here.
                if (action.IsNavigate)
                {
                    return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                        state,
                        FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty);
                }
                // Any action not matched above keeps the state and ends bio through
                // EndBioFallbackMapper.
                return new System.Tuple<FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>>(
                    state,
                    FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Cons(Environment.Current.bio.endBio.map<DLCaptureFingerprintsAction>(EndBioFallbackMapper.SharedEndBioFallback), FSharpList<Effect.Effect<DLCaptureFingerprintsAction>>.Empty));
            }

            /// <summary>
            /// The single stateless instance of the reducer function.
            /// </summary>
            internal static readonly CaptureReducerFunc SharedCaptureReducer = new CaptureReducerFunc();
        }
    }
}
