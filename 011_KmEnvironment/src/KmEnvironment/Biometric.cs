using System;
using Microsoft.FSharp.Core;
using VelraNix;
using static DaldaBex.Effect;
using static KmEnvironment.User.UserEnvironment;
using Bio = VelraNix.Biometric;

namespace KmEnvironment
{
    /// <summary>The fingerprint effects of the enrolment and settings screens, over VelraNix's readers.</summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Biometric
    {
        public static CaltaBex.Result<bool, string> QueryEnrollment(string sid) => Bio.QueryEnrollment(sid);

        [Serializable]
        public sealed class BioEnvironment
        {
            /// <summary>
            /// Arguments are positional and several share a type (Effect&lt;bool&gt;), so swapping
            /// two of them in live or mock still compiles.
            /// </summary>
            public BioEnvironment(Effect<bool> beginBio, Effect<Nothing> endBio, FSharpFunc<Tuple<int, int>, Effect<BIFingerprintEnrollmentResult>> bioEnroll,
                FSharpFunc<int, Effect<bool>> bioEnrollCancel, FSharpFunc<Tuple<int, int>, Effect<bool>> bioEnrollDeleteDigit, FSharpFunc<int, Effect<BIEnrolledFingers>> bioFingerprints,
                Effect<int> bioMultiple, Effect<bool> bioIsEnrolled, FSharpFunc<int, Effect<FSharpResult<int, string>>> bioSelectReader, Effect<bool> bioShowEnrollmentUI,
                FSharpFunc<bool, Effect<Nothing>> showFingerprintSignIn)
            {
                this.beginBio = beginBio;
                this.endBio = endBio;
                this.bioEnroll = bioEnroll;
                this.bioEnrollCancel = bioEnrollCancel;
                this.bioEnrollDeleteDigit = bioEnrollDeleteDigit;
                this.bioFingerprints = bioFingerprints;
                this.bioMultiple = bioMultiple;
                this.bioIsEnrolled = bioIsEnrolled;
                this.bioSelectReader = bioSelectReader;
                this.bioShowEnrollmentUI = bioShowEnrollmentUI;
                this.showFingerprintSignIn = showFingerprintSignIn;
            }

            public Effect<bool> beginBio { get; }
            public Effect<Nothing> endBio { get; }
            public FSharpFunc<Tuple<int, int>, Effect<BIFingerprintEnrollmentResult>> bioEnroll { get; }
            public FSharpFunc<int, Effect<bool>> bioEnrollCancel { get; }
            public FSharpFunc<Tuple<int, int>, Effect<bool>> bioEnrollDeleteDigit { get; }
            public FSharpFunc<int, Effect<BIEnrolledFingers>> bioFingerprints { get; }
            public Effect<int> bioMultiple { get; }
            public Effect<bool> bioIsEnrolled { get; }
            public FSharpFunc<int, Effect<FSharpResult<int, string>>> bioSelectReader { get; }
            public Effect<bool> bioShowEnrollmentUI { get; }
            public FSharpFunc<bool, Effect<Nothing>> showFingerprintSignIn { get; }

            /// <summary>
            /// Runs act when started and never calls back, so nothing waiting for its value
            /// continues.
            /// </summary>
            static Effect<Nothing> run(Action act) =>
                new Effect<Nothing>(FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>.FromConverter(_ => { act(); return null; }));

            /// <summary>The enrolled fingers of a reader; WinBio numbers them 1-5 right hand, 6-10 left, thumb first.</summary>
            static BIEnrolledFingers fingers(int unitId)
            {
                // Starts all zero, so any finger not listed, and every finger when reading fails,
                // reads as free.
                var result = new BIEnrolledFingers();
                // A negative unitId wraps to a large uint.
                var prints = Bio.GetFingerprints((uint)unitId).ToFSharp();
                // Positions 1-5 fill rightHand[0..4] and positions 6-10 fill leftHand[0..4];
                // position 7, for example, sets leftHand[1]. Other positions are ignored.
                if (prints.IsOk)
                    foreach (var p in prints.ResultValue)
                        if (p.Position >= 1 && p.Position <= 5) result.rightHand[p.Position - 1] = 1;
                        else if (p.Position >= 6 && p.Position <= 10) result.leftHand[p.Position - 6] = 1;
                return result;
            }

            /// <summary>
            /// A null unit list makes the comparison false, so it counts as no reader.
            /// </summary>
            static bool hasReader() => Bio.GetFingerprintUnits()?.Length > 0;

            /// <summary>
            /// Over the readers WinBio reports. VelraNix's enroller (BIFingerprintEnroll) offers no
            /// enrolment session, so enrolling fails and there is nothing to cancel or delete.
            /// </summary>
            public static BioEnvironment live => new BioEnvironment(
                effectOf(() => { Bio.ReadBiometricUnits(); return hasReader(); }),
                run(() => { AuthPerformance.EnrollmentState.FingerprintEnroller?.Dispose(); AuthPerformance.EnrollmentState.FingerprintEnroller = null; }),
                effectFunc((Tuple<int, int> _) => BIFingerprintEnrollmentResult.EnrollFail),
                effectFunc((int _) => false),
                effectFunc((Tuple<int, int> _) => false),
                effectFunc((int unitId) => fingers(unitId)),
                effectOf(() => Bio.GetNumberOfFingerprints()),
                effectOf(() => Bio.HasEnrolledFingerprints()),
                effectFunc((int unitId) =>
                {
                    // An unknown unit is reported as an error, and the last-used unit stays as it
                    // was.
                    if (Bio.GetFingerprintUnit((uint)unitId) == null)
                        return FSharpResult<int, string>.NewError("No fingerprint reader " + unitId);
                    // The unit is remembered only after it is confirmed to exist.
                    Bio.SetLastFingerprintUnitID((uint)unitId);
                    return FSharpResult<int, string>.NewOk(unitId);
                }),
                effectOf(hasReader),
                FSharpFunc<bool, Effect<Nothing>>.FromConverter(enroll => run(() => Bio.ShowWindowsSettings(enroll ? WindowsSettingsPage.HelloFingerprintEnroll : WindowsSettingsPage.HelloSignInOptions))));

            /// <summary>
            /// Every operation succeeds and one reader is reported. The returned map shows no
            /// finger enrolled even though bioIsEnrolled says true. endBio and
            /// showFingerprintSignIn never call back, as in live.
            /// </summary>
            public static BioEnvironment mock => new BioEnvironment(
                pureEffect(true),
                Effect<Nothing>.empty,
                effectFunc((Tuple<int, int> _) => BIFingerprintEnrollmentResult.EnrollCompleted),
                effectFunc((int _) => true),
                effectFunc((Tuple<int, int> _) => true),
                effectFunc((int _) => new BIEnrolledFingers()),
                pureEffect(1),
                pureEffect(true),
                effectFunc((int unitId) => FSharpResult<int, string>.NewOk(unitId)),
                pureEffect(true),
                FSharpFunc<bool, Effect<Nothing>>.FromConverter(_ => Effect<Nothing>.empty));
        }
    }
}
