using System.Runtime.InteropServices;

namespace VelraNix
{
    public delegate void BILoggingCallback(string msg);

    public delegate void BIVerificationCallback(UserIdentityCaptureResult result, int error);

    /// <summary>
    /// Outcome of one biometric capture; the service, the app and the developer menu each use their
    /// own names for the same four values.
    /// </summary>
    public enum UserIdentityCaptureResult
    {
        Success,
        Failed,
        Canceled,
        Error,
        /// <summary>
        /// The aliases share their underlying value, so one switch cannot list both Success and OK
        /// as cases; they are one constant.
        /// </summary>
        OK = Success,
        Confirmed = Success,
        Failure = Failed,
        CaptureExtendedError = Error,
    }

    public enum BIFingerprintEnrollmentResult
    {
        EnrollCompleted,
        EnrollFail,
        EnrollFailNoFinger,
        EnrollProgress,
        EnrollRetryLowQuality,
        EnrollRetryTooFast,
        EnrollRetryDuplicate,
        MatchCompleted,
        EnrollCanceled,
    }

    public enum WindowsSettingsPage
    {
        HelloSignInOptions,
        HelloFingerprintEnroll,
        /// <summary>
        /// Same value as HelloSignInOptions.
        /// </summary>
        pageWindowsHello = HelloSignInOptions,
    }

    /// <summary>
    /// Enrolled state of each finger as the native helper fills it; 0 marks a free finger.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class BIEnrolledFingers
    {
        /// <summary>
        /// SizeConst must match the array length. The marshaller copies exactly five ints per hand,
        /// left hand first as declared.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public int[] leftHand = new int[5];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public int[] rightHand = new int[5];
    }

    public partial class Biometric
    {
        public static int GetBioNotRespondingSec()
        {
            return BioProbeGuard.DefaultProbeSeconds;
        }
    }

    public partial class BIFingerprintVerifier
    {
        public BIFingerprintVerifier(BILoggingCallback logger)
        {
            m_Logger = new BILoggingInterface(logger);
        }
    }

    public partial class BIFaceVerifier
    {
        public BIFaceVerifier(BILoggingCallback logger)
        {
            m_Logger = new BILoggingInterface(logger);
        }
    }
}

namespace VelraNix
{
    public static partial class WinAuth
    {
        public static CaltaBex.Result<string, string> GetSID()
        {
            try
            {
                // Any failure comes back as the error case, prefixed with the method name, rather
                // than being thrown.
                return CaltaBex.Result<string, string>.NewResult(System.Security.Principal.WindowsIdentity.GetCurrent().User.Value);
            }
            catch (System.Exception ex)
            {
                return CaltaBex.Result<string, string>.NewError("WinAuth::GetSID: " + ex.Message);
            }
        }
    }
}
