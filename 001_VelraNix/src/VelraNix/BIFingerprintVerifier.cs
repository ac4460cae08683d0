/*
 * Initializes a fingerprint verifier under a time limit and tears down its native implementation
 * pointer on disposal or finalization. Initialize saves the user SID and then runs InitializeRaw
 * through BioProbeGuard.RunBounded, bounded by Biometric.GetBioNotRespondingSec. The timeout
 * result is exposed through LastInitializeTimedOut, and a timeout sets a flag saying an abandoned
 * probe may exist. Deleting the native pointer always goes through
 * DeleteImplUnlessProbeOutstanding. Explicit disposal first frees the pinned callback handle.
 */
namespace VelraNix;

using System;
using System.Runtime.InteropServices;
#nullable enable
    public partial class BIFingerprintVerifier : IDisposable
    {
        private bool _lastInitializeTimedOut;

        private unsafe FingerprintVerifier* m_Impl;

        private BILoggingInterface m_Logger;

        private GCHandle m_VerificationCallbackRef;

        /// <summary>
        /// Assigned ahead of the bounded call, so the value is in place for the whole time
        /// InitializeRaw runs.
        /// </summary>
        private string? _pendingSid;
        // Set when a bounded probe timed out.
        private bool _abandonedProbePossible;

        private void CleanupOnDispose()
        {
              // Freeing an unallocated GCHandle throws, so this guard lets disposal proceed when
              // no callback was ever registered.
              if (m_VerificationCallbackRef.IsAllocated)
              {
                  m_VerificationCallbackRef.Free();
              }

              DeleteImplUnlessProbeOutstanding();
        }

        public bool LastInitializeTimedOut
        {
            get
            {
                return _lastInitializeTimedOut;
            }
            set
            {
                _lastInitializeTimedOut = value;
            }
        }

        public bool Initialize(string userSid)
        {
            _pendingSid = userSid;
            {
                bool timedOut = false;
                bool result = BioProbeGuard.RunBounded(InitializeRaw, false,
                    "BIFingerprintVerifier::Initialize", Biometric.GetBioNotRespondingSec(),
                    out timedOut);
                _lastInitializeTimedOut = timedOut;
                // This flag is never reset in this class, so one timed-out initialization marks
                // the instance permanently.
                if (timedOut) _abandonedProbePossible = true;
                return result;
            }
        }

        private void CleanupOnFinalize()
        {
              DeleteImplUnlessProbeOutstanding();
        }

        ~BIFingerprintVerifier()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            CleanupOnDispose();
        }
        else
        {
            // During finalization the callback handle is not freed; only the native pointer is
            // handled.
            DeleteImplUnlessProbeOutstanding();
        }
    }

        public void Dispose()
        {
            Dispose(true);
            // Prevents the finalizer from repeating the native deletion. KeepAlive holds the
            // object reachable through the end of disposal.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
