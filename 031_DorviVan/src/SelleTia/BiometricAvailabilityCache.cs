/*
 * Serves a boolean from a possibly slow probe function, so callers rarely block on it. The result,
 * the last-success time and an in-flight flag are shared between callers and a Task.Run worker.
 * They are accessed through volatile or Interlocked operations. At most one probe task runs at a
 * time. A failed probe keeps the previous result and timestamp, so the next call retries.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace SelleTia
{
    /// <summary>
    /// Caches biometric availability behind a TTL-gated background refresh.
    /// The constructor starts a probe; until the first probe has finished,
    /// callers wait for it up to a bounded time. Afterwards the last observed
    /// value is returned immediately, and an expired entry triggers a
    /// background refresh while the cached value is still returned.
    /// </summary>
    internal class BiometricAvailabilityCache
    {
        /// <summary>
        /// Set once, after the first probe ends, whether it succeeded or threw. It is never reset.
        /// </summary>
        private readonly ManualResetEventSlim _initialProbeDone = new ManualResetEventSlim(false);
        private readonly Func<bool> _probeFunc;
        private readonly Action<string> _log;
        private readonly TimeSpan _ttl;
        private readonly TimeSpan _initialProbeWait;
        /// <summary>
        /// False until a probe succeeds. It is volatile so that callers see the worker's write.
        /// </summary>
        private volatile bool _result;
        /// <summary>
        /// UTC ticks of the last successful probe. A value of 0 means none yet, which skips the TTL
        /// check so a probe always starts.
        /// </summary>
        private long _lastSuccessTicks;
        private int _probeInFlight;

        public BiometricAvailabilityCache(Func<bool> probeFunc, Action<string> log, TimeSpan? ttl = null, TimeSpan? initialProbeWait = null)
        {
            _probeFunc = probeFunc ?? throw new ArgumentNullException(nameof(probeFunc));
            // A null logger becomes a no-op, so later calls need no null checks.
            _log = log ?? (_ => { });
            _ttl = ttl ?? TimeSpan.FromMinutes(2);
            _initialProbeWait = initialProbeWait ?? TimeSpan.FromSeconds(2.5);
            KickOffProbe();
        }

        public bool GetCachedValue()
        {
            KickOffProbe();
            if (!_initialProbeDone.IsSet)
            {
                // If the wait times out, the current result is returned: false before any success.
                // With the default 2.5 s wait and a 4 s probe, the first caller gets false.
                _initialProbeDone.Wait(_initialProbeWait);
            }
            return _result;
        }

        /// <summary>
        /// CompareExchange with equal values is an atomic read.
        /// </summary>
        internal bool ProbeInFlight => Interlocked.CompareExchange(ref _probeInFlight, 0, 0) == 1;
        internal long LastSuccessTicks => Interlocked.Read(ref _lastSuccessTicks);
        internal bool InitialProbeDone => _initialProbeDone.IsSet;

        private void KickOffProbe()
        {
            var last = Interlocked.Read(ref _lastSuccessTicks);
            if (last > 0)
            {
                var lastUtc = new DateTime(last, DateTimeKind.Utc);
                // With the default 2-minute TTL, a success 90 s ago returns early, while one 150 s
                // ago starts a refresh.
                if (DateTime.UtcNow - lastUtc < _ttl)
                {
                    return;
                }
            }

            // Only the caller that flips the flag from 0 to 1 starts a task. Concurrent callers
            // return immediately.
            if (Interlocked.CompareExchange(ref _probeInFlight, 1, 0) != 0)
            {
                return;
            }

            Task.Run(() =>
            {
                try
                {
                    var sw = Stopwatch.StartNew();
                    var value = _probeFunc();
                    sw.Stop();
                    _log($"BiometricAvailabilityCache: probe completed: {sw.Elapsed}, result={value}");
                    _result = value;
                    // The timestamp is updated only on success, after the result is stored.
                    Interlocked.Exchange(ref _lastSuccessTicks, DateTime.UtcNow.Ticks);
                }
                catch (Exception ex)
                {
                    _log($"BiometricAvailabilityCache: probe exception: {ex.Message}");
                }
                finally
                {
                    // Setting the event even on failure releases the first waiters at once.
                    // Clearing the flag here lets a later call probe again.
                    _initialProbeDone.Set();
                    Interlocked.Exchange(ref _probeInFlight, 0);
                }
            });
        }
    }
}
