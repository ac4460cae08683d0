// Stand-in for the native (C++/CLI) half of VelraNix: WinBio (readers, enrolments, verification
// sessions), SetupAPI device info, WTS sessions and the CredUI / Windows Hello prompts. None of
// these exist on this host: there is no biometric reader, no WTS session and no sign-in prompt.
using System;
using System.Collections.Generic;
using CaltaBex;

namespace VelraNix
{
    // Opaque native pointees.
    public struct LoggingInterface { }
    public struct FingerprintEnroll { }
    public struct FingerprintVerifier { }
    public struct FaceVerifier { }
    public struct FingerprintHelper { }
    public struct EnrolledFingers { }

    public partial class Biometric
    {
        // No biometric device is enumerated here.
        protected static void ReadDeviceInfo()
        {
            _biometricDeviceInfo = new Dictionary<string, BiometricDeviceInfo>();
        }

        // WinBioEnumBiometricUnits: no reader of any type is present.
        protected static BiometricUnit[] ReadSpecificUnitsRaw(uint type)
        {
            return new BiometricUnit[0];
        }

        // Enrolments are kept by WinBio, which has none for any SID here.
        public static Result<bool, string> QueryEnrollment(string sid)
        {
            return Result<bool, string>.NewResult(false);
        }
    }

    public partial class BiometricUnit
    {
        // Only reached for a unit WinBio reported; with none, the cleared values from InitUnit stand.
        private void InitFingerprints() { }
        private void InitFaces() { }
    }

    public partial class BIFingerprintVerifier
    {
        public bool IsAvailable { get { unsafe { return m_Impl != null; } } }
        public bool IsEnrolled { get { unsafe { return m_Impl != null; } } }

        // No WinBio session can be opened: no reader is present.
        private bool InitializeRaw()
        {
            m_Logger.Log("BIFingerprintVerifier::Initialize: no fingerprint reader for SID " + _pendingSid);
            return false;
        }

        private unsafe void DeleteImplUnlessProbeOutstanding()
        {
            if (!_abandonedProbePossible) m_Impl = null;
        }

        public unsafe bool BeginVerification(BIVerificationCallback callback)
        {
            return m_Impl != null;
        }

        public void StopVerification() { }
    }

    public partial class BIFaceVerifier
    {
        public bool IsAvailable { get { unsafe { return m_Impl != null; } } }
        public bool IsEnrolled { get { unsafe { return m_Impl != null; } } }

        private bool InitializeRaw()
        {
            m_Logger.Log("BIFaceVerifier::Initialize: no face camera for SID " + _pendingSid);
            return false;
        }

        private unsafe void DeleteImplUnlessProbeOutstanding()
        {
            if (!_abandonedProbePossible) m_Impl = null;
        }

        public unsafe bool BeginVerification(BIVerificationCallback callback)
        {
            return m_Impl != null;
        }

        public void StopVerification() { }
    }

    public partial class BIFingerprintHelper
    {
        private void agc()
        {
            if (m_EnrollmentCallbackRef.IsAllocated) m_EnrollmentCallbackRef.Free();
            if (m_DeletionCallbackRef.IsAllocated) m_DeletionCallbackRef.Free();
            agd();
        }

        private unsafe void agd()
        {
            m_Impl = null;
        }
    }

    public partial class BIFingerprintEnroll
    {
        private unsafe void ReleaseNative()
        {
            if (m_EnrollmentCallbackRef.IsAllocated) m_EnrollmentCallbackRef.Free();
            m_Impl = null;
        }
    }

    public partial class WTSFunctions
    {
        // WTSQuerySessionInformation: there is no WTS session on this host.
        public static Result<WTSSession, string> QueryCurrentUserInformation()
        {
            return Result<WTSSession, string>.NewError("WTSFunctions::QueryCurrentUserInformation: no WTS session");
        }

        // The same for a given session (the service's session-change handling).
        public static Result<WTSSession, string> QueryUserInformation(uint wts)
        {
            return Result<WTSSession, string>.NewError("WTSFunctions::QueryUserInformation: no WTS session " + wts);
        }

        public static Result<bool, string> IsCurrentUserSessionRemote()
        {
            return Result<bool, string>.NewError("WTSFunctions::IsCurrentUserSessionRemote: no WTS session");
        }

        // WTSQueryUserToken + impersonation: no session, so no user token to run under.
        public static Result<T, string> RunAs<T>(uint wts, Func<T> func)
        {
            return Result<T, string>.NewError("WTSFunctions::RunAs: no WTS session " + wts);
        }
    }

    public static partial class WinAuth
    {
        // Windows Hello PIN prompt: not available here, so the PIN is never verified.
        public static bool VerifyHelloPIN()
        {
            BILogging.Log.Write("WinAuth::VerifyHelloPIN: Windows Hello is not available");
            return false;
        }

        // CredUIPromptForWindowsCredentials + LogonUser: not available here, so nothing is validated.
        public static bool ValidateUserWithCredUI(nint parent, string caption, string message)
        {
            BILogging.Log.Write("WinAuth::ValidateUserWithCredUI: CredUI is not available");
            return false;
        }
    }
}

// Native helper of BIFingerprintHelper.EnumEnrollments: WinBioEnumEnrollments, no reader here.
internal partial class Module1
{
    internal static unsafe bool wb(VelraNix.FingerprintHelper* helper, VelraNix.EnrolledFingers* fingers)
    {
        return false;
    }
}
