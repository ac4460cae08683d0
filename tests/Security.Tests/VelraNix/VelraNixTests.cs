using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DorraFen.EndPointVars;
using Newtonsoft.Json;
using VelraNix;
using Xunit;

namespace Security.Tests.VelraNix
{
    public class BiometricTests
    {
        [Fact]
        public void PositionNameNamesFingersAndNumbersUnspecifiedSlots()
        {
            Assert.Equal("Right index finger", new EnrolledFingerprint(2).PositionName);
            Assert.Equal("Left little finger", new EnrolledFingerprint(10).PositionName);
            // A slot without a finger name is numbered rather than rejected.
            Assert.Equal("Unspecified 3", new EnrolledFingerprint(247).PositionName);
        }

        [Fact]
        public void BioProbeGuardReturnsTheFallbackForAHungOrFailingProbe()
        {
            // The last number is the timeout in seconds, as the 900–4000 ms range below shows. -1
            // is the fallback.
            Assert.Equal(7, BioProbeGuard.RunBounded(() => 7, -1, "Fingerprint", 5, out bool timedOut));
            Assert.False(timedOut);

            using var hung = new ManualResetEventSlim();
            var clock = Stopwatch.StartNew();
            // The probe blocks for up to 10 s, so the 1 s timeout must return the fallback. The
            // range leaves room for scheduling.
            Assert.Equal(-1, BioProbeGuard.RunBounded(() => { hung.Wait(10000); return 7; }, -1, "Fingerprint", 1, out timedOut));
            Assert.True(timedOut);
            Assert.InRange(clock.ElapsedMilliseconds, 900, 4000);
            // Releases the abandoned probe thread.
            hung.Set();

            // A throwing probe also gives the fallback but leaves timedOut false. That keeps a
            // failure apart from a hang.
            Assert.Equal(-1, BioProbeGuard.RunBounded<int>(() => throw new InvalidOperationException("driver"), -1, "Facial", 5, out timedOut));
            Assert.False(timedOut);
        }

        [Fact]
        public void VerifierWithoutAReaderInitializesAsUnavailableWithoutTimingOut()
        {
            var log = new List<string>();
            using var verifier = new BIFingerprintVerifier(log.Add);
            // With no reader, Initialize fails without timing out, and the log names the SID it
            // was asked for.
            Assert.False(verifier.Initialize("S-1-5-21-1-2-3-1001"));
            Assert.False(verifier.LastInitializeTimedOut);
            Assert.False(verifier.IsAvailable);
            Assert.False(verifier.BeginVerification((r, e) => { }));
            Assert.Contains(log, m => m.Contains("S-1-5-21-1-2-3-1001"));
            Assert.Equal(0, Biometric.GetNumberOfFingerprints());
            Assert.True(Biometric.GetFingerprints(Biometric.GetDefaultFingerprintUnitId()).IsError);
        }
    }

    // EndPointVars is process-wide: this test points SyroFenPipeName at a pipe of its own, apart from the other tests.
    [CollectionDefinition("EndPointVars", DisableParallelization = true)]
    public class EndPointVarsCollection { }

    [Collection("EndPointVars")]
    public class NetPipeRequestsTests
    {
        [Fact]
        public void SendRequestWithoutAServiceFailsWithinItsTimeout()
        {
            // A pipe name of its own, so no service (or run of these tests) answers.
            var dir = Directory.CreateTempSubdirectory().FullName;
            // Copies the shipped config and replaces only the pipe name with a unique one.
            var vars = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "EndPointVars.json")));
            vars["SyroFenPipeName"] = "VelraNixTest-" + Guid.NewGuid().ToString("N");
            File.WriteAllText(Path.Combine(dir, "EndPointVars.json"), JsonConvert.SerializeObject(vars));
            Assert.True(EndPointVars.InitJsonConfig(Path.Combine(dir, "EndPointVars.json")));
            try
            {
                var clock = Stopwatch.StartNew();
                Assert.True(NetPipeRequests.SendRequest("QueryEnrollment", "{}", "QueryEnrollmentResponse", 500).IsError);
                // The 3000 ms bound leaves slack over the 500 ms request timeout for connect
                // overhead.
                Assert.InRange(clock.ElapsedMilliseconds, 0, 3000);
            }
            finally
            {
                // Reloads the default config, even after a failure, so later tests get the usual
                // pipe name.
                EndPointVars.InitJsonConfig();
                Directory.Delete(dir, true);
            }
        }
    }
}
