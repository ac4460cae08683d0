using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using BIPipes;
using CaltaBex;
using DorraFen.EndPointVars;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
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
            Assert.Equal("Unspecified 3", new EnrolledFingerprint(247).PositionName);
        }

        [Fact]
        public void BioProbeGuardReturnsTheFallbackForAHungOrFailingProbe()
        {
            Assert.Equal(7, BioProbeGuard.RunBounded(() => 7, -1, "Fingerprint", 5, out bool timedOut));
            Assert.False(timedOut);

            using var hung = new ManualResetEventSlim();
            var clock = Stopwatch.StartNew();
            Assert.Equal(-1, BioProbeGuard.RunBounded(() => { hung.Wait(10000); return 7; }, -1, "Fingerprint", 1, out timedOut));
            Assert.True(timedOut);
            Assert.InRange(clock.ElapsedMilliseconds, 900, 4000);
            hung.Set();

            Assert.Equal(-1, BioProbeGuard.RunBounded<int>(() => throw new InvalidOperationException("driver"), -1, "Facial", 5, out timedOut));
            Assert.False(timedOut);
        }

        [Fact]
        public void VerifierWithoutAReaderInitializesAsUnavailableWithoutTimingOut()
        {
            var log = new List<string>();
            using var verifier = new BIFingerprintVerifier(log.Add);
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
        // Answers like the service's ServicePipeClient: after connecting it pushes a message of its
        // own, then answers each request with a Result carrying the request's Context.
        private class Service : PipeServer
        {
            public Service(string name) : base(name, true) { }
            public override PipeClient OnNewClient(ulong handle) => new Client(this, handle);
        }

        private class Client : PipeClient
        {
            private byte[] pending = new byte[0];
            public Client(PipeServer server, ulong handle) : base(server, handle) { }

            private void Send(Dictionary<string, string> values) => WritePacket(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(values)));

            protected override void OnConnected() => Send(new Dictionary<string, string> { ["Type"] = "UpdateRecoveryKeys", ["Message"] = "{}" });

            protected override void OnRead(byte[] buffer)
            {
                pending = pending.Concat(buffer).ToArray();
                while (pending.Length >= 8 && pending.Length - 8 >= (int)BitConverter.ToUInt64(pending, 0))
                {
                    int size = (int)BitConverter.ToUInt64(pending, 0);
                    JObject request = JObject.Parse(Encoding.UTF8.GetString(pending, 8, size));
                    pending = pending[(8 + size)..];
                    var result = (string)request["Type"] == "QueryEnrollment"
                        ? new Dictionary<string, string> { ["Result"] = "Success", ["Type"] = "QueryEnrollmentResponse", ["Success"] = "enrolled:" + (string)request["Message"] }
                        : new Dictionary<string, string> { ["Result"] = "Error", ["Error"] = "User not found." };
                    Send(new Dictionary<string, string> { ["Type"] = "Result", ["Context"] = (string)request["Context"], ["Message"] = JsonConvert.SerializeObject(result) });
                }
            }
        }

        [Fact]
        public void SendRequestReturnsTheServiceReplyOrItsErrorAndTimesOutWithoutAService()
        {
            // A pipe name of its own, so no other service (or run of these tests) answers.
            var dir = Directory.CreateTempSubdirectory().FullName;
            var vars = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "EndPointVars.json")));
            vars["SyroFenPipeName"] = "VelraNixTest-" + Guid.NewGuid().ToString("N");
            File.WriteAllText(Path.Combine(dir, "EndPointVars.json"), JsonConvert.SerializeObject(vars));
            Assert.True(EndPointVars.InitJsonConfig(Path.Combine(dir, "EndPointVars.json")));
            var service = new Service(EndPointVars.SyroFenPipeName);
            try
            {
                Assert.True(service.Start().Succeeded);
                Result<string, string> reply = NetPipeRequests.SendRequest("QueryEnrollment", "{\"SID\":\"S-1\"}", "QueryEnrollmentResponse", 3000);
                Assert.True(reply.IsSuccess, reply.IsError ? reply.Error : null);
                Assert.Equal("enrolled:{\"SID\":\"S-1\"}", reply.Success);

                Assert.Equal("Unexpected type 'QueryEnrollmentResponse' while parsing 'Unit'",
                    NetPipeRequests.SendRequest("QueryEnrollment", "{}", "Unit", 3000).Error);
                Assert.Equal("User not found.", NetPipeRequests.SendRequest("Rollback", "{}", "Unit", 3000).Error);

                service.Close();
                var clock = Stopwatch.StartNew();
                Assert.True(NetPipeRequests.SendRequest("QueryEnrollment", "{}", "QueryEnrollmentResponse", 500).IsError);
                Assert.InRange(clock.ElapsedMilliseconds, 0, 3000);
            }
            finally
            {
                service.Close();
                EndPointVars.InitJsonConfig();
                Directory.Delete(dir, true);
            }
        }
    }
}
