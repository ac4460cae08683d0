/*
 * Bounds biometric driver probes so that a hung driver cannot stall the caller. RunBounded runs a
 * probe on a thread-pool task and returns a caller-supplied fallback when the probe throws or runs
 * past its time limit, and it logs which of those happened. MaybeSimulateHang blocks the calling
 * thread when an environment variable is set, so the timeout path can be tested without a broken
 * driver.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace VelraNix
{
    public static class BioProbeGuard
    {
        // Default bound, in seconds, for a Biometric probe.
        public const int DefaultProbeSeconds = 3;

        /// <summary>
        /// Picks the variable by tag substring. A tag containing "Fingerprint" checks the
        /// fingerprint variable; otherwise a tag containing "Fac" (as in "Facial") checks the face
        /// one. A null or unmatched tag returns at once.
        /// </summary>
        public static void MaybeSimulateHang(string tag)
        {
            if (tag != null)
            {
                string envName = null;
                if (tag.Contains("Fingerprint"))
                {
                    envName = "BI_SIMULATE_FINGERPRINT_HANG";
                }
                else if (tag.Contains("Fac"))
                {
                    envName = "BI_SIMULATE_FACE_HANG";
                }
                if (envName != null)
                {
                    string value = Environment.GetEnvironmentVariable(envName);
                    if (!string.IsNullOrEmpty(value))
                    {
                        int seconds = 0;
                        // Clamps the sleep to 1..3600 s: "5" sleeps 5 s; "abc", "0" and "-2" sleep
                        // 3600 s; "9000" is cut to 3600.
                        if (!int.TryParse(value, out seconds) || seconds <= 0)
                        {
                            seconds = 3600;
                        }
                        else if (seconds > 3600)
                        {
                            seconds = 3600;
                        }
                        BILogging.Log.Write(string.Format("BioProbeGuard: {0} set -- blocking {1} for {2}s to simulate a hung biometric driver", envName, tag, seconds));
                        Thread.Sleep(seconds * 1000);
                    }
                }
            }
        }

        // Runs probe on a background thread and waits at most `seconds`. If it does not
        // complete in time, or throws, returns onTimeout instead of waiting for the driver.
        public static T RunBounded<T>(Func<T> probe, T onTimeout, string tag, int seconds, out bool timedOut)
        {
            timedOut = false;
            Stopwatch sw = Stopwatch.StartNew();
            // A timeout does not cancel the task. The probe keeps running in the background and
            // its eventual result is dropped.
            Task<T> task = Task.Run(probe);
            try
            {
                TimeSpan timeout = TimeSpan.FromSeconds(seconds);
                // A probe exception comes out of Wait and lands in the catch, so timedOut stays
                // false for a failure and becomes true only for a timeout.
                if (task.Wait(timeout))
                {
                    return task.Result;
                }
            }
            catch (Exception ex)
            {
                BILogging.Log.Write(string.Format("{0}: probe threw {1}; treating biometric info as unavailable", tag, ex.Message));
                return onTimeout;
            }
            timedOut = true;
            BILogging.Log.Write(string.Format("{0}: timed out after {1}; biometric info treated as unavailable (WinBio/driver not responding)", tag, sw.Elapsed));
            return onTimeout;
        }

        /// <summary>
        /// Overload for callers that do not need to tell a timeout apart from the fallback value.
        /// </summary>
        public static T RunBounded<T>(Func<T> probe, T onTimeout, string tag, int seconds)
        {
            bool ignored = false;
            return RunBounded(probe, onTimeout, tag, seconds, out ignored);
        }
    }
}
