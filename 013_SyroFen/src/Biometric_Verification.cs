/*
 * Tracks at most one running biometric verifier per biometric type, together with the pipe client
 * that asked for it, in a static dictionary. Every public method locks that dictionary.
 * AlreadyListening and the nested StopListening calls take the same lock again, which works
 * because the C# lock can be entered again by the thread that holds it. Each BiometricVerifier
 * sends its capture results back through OnBiometricGesture or OnBiometricDeviceStopped. Those
 * methods read the client, handle and SID under the lock, then send the pipe message after
 * releasing it. A Suspended flag on the verifier makes its callbacks log only, which lets a
 * capture be paused or restarted without the client being told.
 */
using VelraNix;
using CaltaBex;
using ZendaLix.ServiceMessages;
using SyroFen.PipeMessages;
using System;
using System.Collections.Generic;

namespace SyroFen
{
    public class BiometricVerification
    {
        /// <summary>
        /// Key is the biometric type, so a second request for the same type has to either fail or
        /// replace the first one; Item1 is the requesting client and Item2 its verifier.
        /// </summary>
        static Dictionary<BiometricType, Tuple<ServicePipeClient, BiometricVerifier>> _biometricListeners = new Dictionary<BiometricType, Tuple<ServicePipeClient,BiometricVerifier>>();

        public static bool AlreadyListening(BiometricType bioType)
        {
            lock (_biometricListeners)
            {
                return _biometricListeners.ContainsKey(bioType);
            }
        }

        /// <summary>
        /// Example: a fingerprint verifier is already registered. With force false the call returns
        /// the "Another ... is currently running" error. With force true the old verifier is
        /// stopped and removed, then a new one is created for this handle and sid.
        /// </summary>
        public static Result<Unit, string> StartListening(BiometricType bioType, long handle, string sid, ServicePipeClient client, bool force)
        {
            Result<Unit, string> result;
            lock (_biometricListeners)
            {
                // Already listening for this type?
                bool BeenStarted = AlreadyListening(bioType);


                if (!BeenStarted || force )
                {
                    if ( BeenStarted)
                    {
                        var PreviousClient = _biometricListeners[bioType].Item1;
                        var PopPreviousClient = _biometricListeners[bioType].Item2;
                        // The PID comparison only changes the log text; the old verifier is
                        // replaced either way.
                        if (client.PID == PreviousClient.PID)
                        {
                            BILogging.Log.Write("Previously listening for " + bioType.ToString() + " verification for SID:" + PopPreviousClient.SID + " on the same PID:" + PreviousClient.PID.ToString());
                        }
                        else
                        {
                            BILogging.Log.Write("Previously listening for " + bioType.ToString() + " verification for SID:" + PopPreviousClient.SID + " PID:" + PreviousClient.PID.ToString());
                        }
                        BILogging.Log.Write("New listening PID:" + client.PID.ToString());
                        PopPreviousClient.StopVerification();
                        _biometricListeners.Remove(bioType);
                        BILogging.Log.Write("Stopped the previous " + bioType.ToString() + " verification and removing from our list of verifiers");
                    }

                    // Create biometric verifier
                    BiometricVerifier Verifier = new BiometricVerifier(bioType, handle, sid);
                    // The new verifier is registered only if it started. When force replaced an
                    // old one and the start fails, the type is left with no listener at all.
                    result = Verifier.StartVerification();
                    if (result.IsSuccess)
                    {
                        _biometricListeners.Add(bioType, Tuple.Create(client, Verifier));
                    }
                }
                else
                {
                    result = Result<Unit, string>.NewError("Another " + bioType.ToString() + " verification process is currently running");
                }
            }

            // Logged after the lock is released so that logging does not hold up other callers.
            if (result.IsError)
            {
                BILogging.Log.Write("StartListening returned an error - " + result.Error.ToString());
            }
            return result;
        }

        /// <summary>
        /// The stop is refused unless the registered client's PID matches. A null handle matches
        /// any handle. Example: registered PID 40 and handle 7; the call (40, null) stops it, (40,
        /// 8) returns the Handle error, and (41, 7) returns the process error.
        /// </summary>
        public static Result<Unit, string> StopListening(BiometricType bioType, uint processId, long? handle)
        {
            Result<Unit, string> result;
            lock(_biometricListeners)
            {
                // Already listening for this type?
                if (AlreadyListening(bioType))
                {
                    BiometricVerifier verifier = _biometricListeners[bioType].Item2;

                    // Match the process id?
                    if (_biometricListeners[bioType].Item1.PID != processId)
                    {

                        result = Result<Unit, string>.NewError("No " + bioType.ToString() + " verification process is currently running associated for the specified process");
                    }
                    else 
                    if (handle != null && handle.Value != verifier.Handle)
                    {
                        result = Result<Unit, string>.NewError("No " + bioType.ToString() + " verification process is currently running for the specified Handle");
                    }
                    else
                    {
                        verifier.StopVerification();
                        _biometricListeners.Remove(bioType);
                        result = Result<Unit, string>.NewResult(new Unit());
                    }

                }
                else
                {
                    result = Result<Unit, string>.NewError("No " + bioType.ToString() + " verification process is currently running");
                }
            }
            if (result.IsError)
            {
                BILogging.Log.Write("Unable to locate " + bioType.ToString() + " verifier ProcessId: " + processId.ToString() + (handle == null ? "" : ("  Handle: " + handle.Value.ToString())));
            }

            return result;

        }

        /// <summary>
        /// Used at shutdown and covers only the fingerprint entry. It passes the registered
        /// client's own PID, so the PID check in StopListening always passes here.
        /// </summary>
        public static void StopListening()
        {
            lock (_biometricListeners)
            {
                // Already listening for this type?
                if (AlreadyListening(BiometricType.Fingerprint))
                {
                    BILogging.Log.Write("Shutting down - Stop listening for " + BiometricType.Fingerprint.ToString() + " gestures");
                    StopListening(BiometricType.Fingerprint, _biometricListeners[BiometricType.Fingerprint].Item1.PID, null);
                }
            }
        }

        /// <summary>
        /// Stops the fingerprint listener only if it belongs to the given process, for example when
        /// that client goes away; other processes' listeners are left running.
        /// </summary>
        public static void StopListening(uint processId)
        {
            lock (_biometricListeners)
            {
                // Already listening for this type and it matches the process id?
                if (AlreadyListening(BiometricType.Fingerprint) &&
                    _biometricListeners[BiometricType.Fingerprint].Item1.PID == processId)
                {
                    BILogging.Log.Write("Stop listening for " + BiometricType.Fingerprint.ToString() + " gestures for PID:" + processId.ToString());
                    StopListening(BiometricType.Fingerprint, processId, null);
                }
            }
        }

        // Suspend the current biometric verification (used when performing authentication so the app can maintain control of the Windows Biometric Framework session
        public static void SuspendBiometrics()
        {
            // The entry stays registered and the capture keeps running. Only the verifier's
            // Suspended flag is set, so its results are logged and not forwarded.
            lock (_biometricListeners)
            {
                // Is the fingerprint verification current running?
                if (!AlreadyListening(BiometricType.Fingerprint))
                {
                    BILogging.Log.Write($"SuspendBiometrics:: Not currently listening for {BiometricType.Fingerprint} gestures");
                    return;
                }

                // Get the verifier
                BiometricVerifier verifier = _biometricListeners[BiometricType.Fingerprint].Item2;
                BILogging.Log.Write($"SuspendBiometrics:: Suspending the listening for {BiometricType.Fingerprint} gestures for SID: {verifier.SID}");
                verifier.SuspendVerification();
            }
        }

        // Reset the biometric verification verification (used when done performing authentication)
        public static void ResetBiometrics()
        {
            // Restarts the suspended capture through ResetVerification and clears the suspension.
            // An error is only logged, and the entry stays registered either way.
            lock (_biometricListeners)
            {
                // Is the fingerprint verification current running?
                if (!AlreadyListening(BiometricType.Fingerprint))
                {
                    BILogging.Log.Write($"ResetBiometrics:: Not currently listening for {BiometricType.Fingerprint} gestures");
                    return;
                }


                // Get the verifier
                BiometricVerifier verifier = _biometricListeners[BiometricType.Fingerprint].Item2;
                BILogging.Log.Write($"ResetBiometrics:: Restoring the listening for {BiometricType.Fingerprint} gestures for SID: {verifier.SID}");
                var result = verifier.ResetVerification();
                if (result.IsError)
                {
                    BILogging.Log.Write($"ResetBiometrics:: ResetVerification for {BiometricType.Fingerprint} gestures returned an error: {result.Error}");
                }
            }
        }

        /// <summary>
        /// A valid gesture stops and removes the listener before the message is sent, so any later
        /// callback finds no listener and is dropped. An invalid gesture leaves the listener in
        /// place for another try.
        /// </summary>
        public static void OnBiometricGesture(BiometricType bioType, bool validGesture)
        {
            long Handle;
            string Sid;
            ServicePipeClient PopClient;

            lock (_biometricListeners)
            {
                if (AlreadyListening(bioType))
                {
                    PopClient = _biometricListeners[bioType].Item1;
                    Handle = _biometricListeners[bioType].Item2.Handle;
                    Sid = _biometricListeners[bioType].Item2.SID;
                    // if this is a valid gesture then stop listening for the gesture.
                    // This will also remove it from the collection
                    if (validGesture)
                    {
                        StopListening(bioType, _biometricListeners[bioType].Item1.PID, null);
                    }
                }
                else
                {
                    BILogging.Log.Write("Received a " + (validGesture ? "valid" : "invalid") + " gesture but no one currently listening for it");
                    return;
                }
            }

            // Sent outside the lock, using the values copied while it was held.
            MsgBiometricGestureInput.Execute(PopClient, Handle, bioType, Sid, validGesture);
        }


        /// <summary>
        /// Unlike a valid gesture, a device stop does not remove the entry; the listener stays
        /// registered until StopListening is called.
        /// </summary>
        public static void OnBiometricDeviceStopped(BiometricType bioType, bool canceled, string reason)
        {

            BILogging.Log.Write("OnBiometricDeviceStopped - " + bioType.ToString() + " " + (canceled ? "canceled" : "Error") + " Reason:" + reason);

            long Handle;
            string Sid;
            ServicePipeClient PopClient;

            lock (_biometricListeners)
            {
                if (AlreadyListening(bioType))
                {
                    PopClient = _biometricListeners[bioType].Item1;
                    Handle = _biometricListeners[bioType].Item2.Handle;
                    Sid = _biometricListeners[bioType].Item2.SID;
                }
                else
                {
                    BILogging.Log.Write("Received a OnBiometricDeviceStopped callback but no one currently listening for it");
                    return;
                }
            }

            MsgBiometricVerifyStopped.Execute(PopClient, Handle, bioType, Sid, canceled, reason);
        }

    }



    /// <summary>
    /// Wraps one capture session. Only the fingerprint type gets a BIFingerprintVerifier, so for
    /// any other type StartVerification returns an error and the stop, suspend and reset methods do
    /// nothing.
    /// </summary>
    class BiometricVerifier
    {
        // Fingerprint verifier
        private BiometricType BioType;
        public string SID;
        public long Handle;
        bool Suspended;

        private BIFingerprintVerifier _fv;

        public BiometricVerifier(BiometricType bioType, long handle, string sid)
        {
            BioType = bioType;
            SID = sid;
            Handle = handle;
            Suspended = false;
            if (bioType == BiometricType.Fingerprint)
            {
                _fv = new BIFingerprintVerifier(BILogging.Log.Write);
            }
        }

        /// <summary>
        /// Suspended is read once, so the forwarding choice and the log line agree for this
        /// callback. Error and Canceled map to a device stop and Failed and Confirmed to a gesture;
        /// none of them is forwarded while suspended.
        /// </summary>
        public void Callback(UserIdentityCaptureResult result, int error)
        {
            bool TmpSuspended = Suspended;
            // Log details
            string logDetails;
            switch (result)
            {
                case UserIdentityCaptureResult.Error:
                    logDetails = $"Biometric capture error = 0x{error:x}";
                    if (!TmpSuspended) BiometricVerification.OnBiometricDeviceStopped(BioType, false, "Gesture capture error:0x" + error.ToString("X8"));
                    break;

                case UserIdentityCaptureResult.Canceled:
                    logDetails = "Biometric verification canceled";
                    if (!TmpSuspended) BiometricVerification.OnBiometricDeviceStopped(BioType, true, "Biometric verification has been canceled");
                    break;

                case UserIdentityCaptureResult.Failed:
                    logDetails = "Biometric Failed";
                    if (!TmpSuspended) BiometricVerification.OnBiometricGesture(BioType, false);
                    break;

                case UserIdentityCaptureResult.Confirmed:
                    logDetails = "Biometric Confirmed";
                    if (!TmpSuspended) BiometricVerification.OnBiometricGesture(BioType, true);
                    break;

                default:
                    logDetails = "Unknown UserIdentityResult value";
                    break;
            }

            if (!TmpSuspended)
            {
                BILogging.Log.Write($"Callback called for {BioType} - Result - {logDetails}");
            }
            else
            {
                BILogging.Log.Write($"Callback called for {BioType} while suspended : {logDetails}");
            }
        }

        /// <summary>
        /// The fingerprint verifier is initialized for the SID first, then started with Callback as
        /// the result handler. Each of the two steps reports its own error text.
        /// </summary>
        public Result<Unit, string> StartVerification()
        {
            if (_fv == null)
                return Result<Unit, string>.NewError("Facial verification is not supported yet");

            if (_fv.Initialize(SID))
            {
                BILogging.Log.Write("Initialized fingerprint verification for SID: " + SID);
                if (_fv.BeginVerification(Callback))
                {
                    BILogging.Log.Write("Beginning fingerprint verification for SID: " + SID);
                    return Result<Unit, string>.NewResult(new Unit());
                }
                return Result<Unit, string>.NewError("Unable to begin fingerprint verification for SID: " + SID);
            }
            return Result<Unit, string>.NewError("Unable to initialize fingerprint verification for SID: " + SID);
        }

        // Suspends the verification (used for key login on wam process)
        public void SuspendVerification()
        {
            if (_fv == null) return;
            BILogging.Log.Write("Suspending fingerprint verification for SID: " + SID);
            Suspended = true;
        }

        // Resets the verification (used for key login on wam process)
        public Result<Unit,string> ResetVerification()
        {
            if (_fv == null) return Result<Unit, string>.NewResult(new Unit());
            // suspend the notifications first
            Suspended = true;
            BILogging.Log.Write("Stopping fingerprint verification for SID: " + SID);
            _fv.StopVerification();
            var result = StartVerification();
            // Cleared whether or not the restart succeeded.
            Suspended = false;
            return result;
        }



        /// <summary>
        /// Clearing the verifier makes any later stop, suspend or reset a no-op, and a later
        /// StartVerification returns an error.
        /// </summary>
        public void StopVerification()
        {
            if (_fv == null) return;
            BILogging.Log.Write("Stopping fingerprint verification for SID: " + SID);
            _fv.StopVerification();
            _fv = null;
        }

    }
}
