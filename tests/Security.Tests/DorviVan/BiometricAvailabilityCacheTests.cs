using System;
using System.Threading;
using SelleTia;
using Xunit;

namespace Security.Tests.DorviVan
{
    public class BiometricAvailabilityCacheTests
    {
        [Fact]
        public void ProbesOnceAndServesTheCachedAnswerUntilItExpires()
        {
            int calls = 0;
            var refresh = new ManualResetEventSlim();
            // The first probe answers true. Later probes block until refresh is set and then
            // answer false, so the stale value stays visible while a refresh runs.
            var cache = new BiometricAvailabilityCache(() => Interlocked.Increment(ref calls) == 1 || !refresh.Wait(5000), null,
                ttl: TimeSpan.FromSeconds(1), initialProbeWait: TimeSpan.FromSeconds(5));

            Assert.True(cache.GetCachedValue());
            Assert.True(cache.GetCachedValue());
            // The second call falls within the 1 s ttl and is served without probing.
            Assert.Equal(1, calls);

            Thread.Sleep(1100);
            // Expired: the cached answer is served while a refresh runs in the background.
            Assert.True(cache.GetCachedValue());
            refresh.Set();
            Assert.True(SpinWait.SpinUntil(() => calls == 2 && !cache.ProbeInFlight, 5000));
            Assert.False(cache.GetCachedValue());
            Assert.Equal(2, calls);
        }

        [Fact]
        public void FailedProbeAnswersUnavailableAndIsRetriedOnTheNextCall()
        {
            int calls = 0;
            var cache = new BiometricAvailabilityCache(() => Interlocked.Increment(ref calls) == 1 ? throw new InvalidOperationException("no reader") : true,
                null, initialProbeWait: TimeSpan.FromSeconds(5));

            // A probe that throws gives false, not an exception.
            Assert.False(cache.GetCachedValue());
            Assert.True(SpinWait.SpinUntil(() => !cache.ProbeInFlight, 5000));
            // This call only starts the retry. Its answer is not checked because the probe may
            // still be running.
            cache.GetCachedValue();
            Assert.True(SpinWait.SpinUntil(() => cache.LastSuccessTicks > 0, 5000));
            Assert.True(cache.GetCachedValue());
            Assert.Equal(2, calls);
        }
    }
}
