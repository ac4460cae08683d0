/*
 * Runs the service in this process on a private pipe, mutex, folder and software TPM
 * (RunningService, shared through a collection fixture) and sends it client JSON requests through
 * NetPipeRequests. The tests check the replies for enrolment, PIN, recovery keys, rollback,
 * updates, device-key signing and refusal of another SID. Tests that enrol roll back in finally,
 * so the shared service has no enrolment for this SID between tests. Push tests compile a small C
 * client that connects to the Unix socket behind the pipe and prints each length-prefixed frame,
 * and NextPush picks frames by type. The update test also serves a manifest and installer from a
 * local HttpListener and rewrites UpdateURL.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CaltaBex;
using Newtonsoft.Json;
using Service = global::SyroFen.Service;
using SvcUpdateMgr = global::SyroFen.SvcUpdateMgr;
using SyroFenLogic;
using TalveLio;
using TelleNex;
using VelraNix;
using Xunit;
using ZendaLix.ServiceMessages;
using EndPointVars = DorraFen.EndPointVars.EndPointVars;
using X509CertificateLoader = System.Security.Cryptography.X509Certificates.X509CertificateLoader;

namespace Security.Tests.SyroFen
{
    /// <summary>
    /// The service running in this process, on a pipe, mutex, database and software TPM of its own
    /// (EndPointVars.json with its own SyroFenPipeName/SyroFenMutexName and an absolute KeyMakerFolder).
    /// </summary>
    public sealed class RunningService : IDisposable
    {
        /// <summary>
        /// A temporary folder that becomes KeyMakerFolder and holds the config copy and the
        /// software TPM folder. Dispose deletes it.
        /// </summary>
        private readonly string _dir = Directory.CreateTempSubdirectory().FullName;
        private readonly Thread _thread;

        /// <summary>
        /// Serves on a free local port a manifest offering version with one DesktopLoginSetup file
        /// (setup, run as command with args), and points the configuration's UpdateURL at it.
        /// </summary>
        internal static HttpListener ServeUpdate(string version, string name, byte[] setup, string command, string args)
        {
            // Binding to port 0 lets the OS pick a free port. The listener is stopped so
            // HttpListener can take that port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // The hash is computed over the exact bytes served for name, so the downloaded file
            // matches it.
            var file = new ManifestFile("DesktopLoginSetup", $"http://127.0.0.1:{port}/{name}", Convert.ToBase64String(SHA256.HashData(setup)), command, args);
            byte[] manifest = Encoding.UTF8.GetBytes(Manifest.ToJSON(new Manifest(new[] { new ManifestUpdate(version, false,
                new[] { new ManifestRelease(EndPointVars.Channel, "t", "s", "", new DateTime(2026, 1, 1), "n", "", new[] { file }) }) })));
            var http = new HttpListener();
            http.Prefixes.Add($"http://127.0.0.1:{port}/");
            http.Start();
            // Serves setup for /name and the manifest for any other path, until the listener is
            // stopped.
            Task.Run(() =>
            {
                while (http.IsListening)
                {
                    var c = http.GetContext();
                    c.Response.OutputStream.Write(c.Request.Url.AbsolutePath == "/" + name ? setup : manifest);
                    c.Response.Close();
                }
            });
            // Rewrites the running service's config copy in KeyMakerFolder and reloads it, so the
            // in-process service reads the new UpdateURL.
            string config = Path.Combine(EndPointVars.KeyMakerFolder, "EndPointVars.json");
            var vars = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(config));
            vars["UpdateURL"] = $"http://127.0.0.1:{port}/manifest.json";
            File.WriteAllText(config, JsonConvert.SerializeObject(vars));
            Assert.True(EndPointVars.InitJsonConfig(config));
            return http;
        }

        [DllImport("libc")]
        private static extern uint getuid();

        /// <summary>This process's own SID, as the pipe sees it.</summary>
        public string SID { get; } = "S-1-22-1-" + getuid();

        public RunningService()
        {
            var vars = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "EndPointVars.json")));
            // A GUID in "N" form makes the pipe and mutex names unique, so this service does not
            // collide with another instance.
            string name = "SyroFenTest-" + Guid.NewGuid().ToString("N");
            vars["SyroFenPipeName"] = name;
            vars["SyroFenMutexName"] = name;
            vars["KeyMakerFolder"] = _dir;
            File.WriteAllText(Path.Combine(_dir, "EndPointVars.json"), JsonConvert.SerializeObject(vars));
            Assert.True(EndPointVars.InitJsonConfig(Path.Combine(_dir, "EndPointVars.json")));
            // Placed under _dir so the TPM state is deleted along with the folder.
            TelroRel.SoftwareTPM.Folder = Path.Combine(_dir, "tpm");
            // The service runs on the live environment. Store tests run before it leave their mock in place, and
            // its fatal (which only logs) for the program store they already started.
            var (env, live) = (SyroFenEnvironment.EnvironmentModule.Current, SyroFenEnvironment.Environment.live);
            // Keeps the current fatal handler and takes every other member from the live
            // environment, in the constructor's order.
            SyroFenEnvironment.EnvironmentModule.Current = new SyroFenEnvironment.Environment(env.fatal, live.requestUpdate, live.getUpdatesDisabled,
                live.getCurrentTime, live.getNextUpdateTime, live.setNextUpdateTime, live.log, live.mainScheduler, live.backgroundScheduler, live.sendUpdateProgress);

            // Service.Start runs on its own thread so the constructor can go on and wait for the
            // pipe.
            _thread = new Thread(() => new Service().Start());
            _thread.Start();
            // On Unix, .NET named pipes are Unix domain sockets in the temp folder named
            // CoreFxPipe_ plus the pipe name. The loop waits up to 100 × 100 ms = 10 s for the
            // socket to appear.
            string socket = Path.Combine(Path.GetTempPath(), "CoreFxPipe_" + name);
            for (int i = 0; i < 100 && !File.Exists(socket); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(File.Exists(socket));
        }

        public void Dispose()
        {
            // Shuts the service down and waits up to 10 s for its thread. The default config is
            // then reloaded so later tests don't see this service's paths.
            Sync.Shutdown();
            _thread.Join(10000);
            EndPointVars.InitJsonConfig();
            Directory.Delete(_dir, true);
        }
    }

    /// <summary>
    /// One RunningService is made before the collection's first test and disposed after its last,
    /// and the tests run one at a time.
    /// </summary>
    [CollectionDefinition("SyroFen service", DisableParallelization = true)]
    public class ServiceCollection : ICollectionFixture<RunningService>
    {
    }

    [Collection("SyroFen service")]
    public class ServiceTests
    {
        private const string Pin = "1234";
        private readonly string _sid;

        public ServiceTests(RunningService service)
        {
            _sid = service.SID;
        }

        /// <summary>
        /// Sends one request over the service pipe and names the reply type expected. The timeout
        /// defaults to 5000 ms.
        /// </summary>
        private static Result<string, string> Send(string type, string message, string responseType, uint timeoutMs = 5000) =>
            NetPipeRequests.SendRequest(type, message, responseType, timeoutMs);

        private static string Ok(Result<string, string> reply)
        {
            // Fails with the service's error text as the message and otherwise returns the success
            // payload.
            Assert.True(reply.IsSuccess, reply.IsError ? reply.Error : null);
            return reply.Success;
        }

        private CertificateRequestResponse Enroll()
        {
            // PIN "1234" with handle1/cred1. The service refuses a second enrolment for the same
            // SID, so every test that enrols must roll back.
            var request = new CertificateRequest(_sid, "alice@corp.example", "alice", "", null, Pin, "CN=alice", "handle1", "cred1", CertificateRequestType.CreateVSC);
            return CertificateRequestResponse.FromJSON(Ok(Send("CertificateRequest", CertificateRequest.ToJSON(request), "CertificateRequestResponse")));
        }

        /// <summary>
        /// The reply is ignored, so a finally block with nothing to roll back does not throw.
        /// </summary>
        private void RollBack() => Send("Rollback", Rollback.ToJSON(new Rollback("cred1", _sid)), "Unit");

        private bool VerifyPin(string pin)
        {
            return VerifyPINResponse.FromJSON(Ok(Send("VerifyPIN", VerifyPIN.ToJSON(new VerifyPIN(_sid, pin)), "VerifyPINResponse"))).ValidPIN;
        }

        [Fact]
        public void EnrolledUserIsFoundByEnrollmentUserAndUpnQueries()
        {
            try
            {
                var enrolled = Enroll();
                // Enrolment returns 10 recovery keys and an enrolment key that starts with "B:"
                // and ends with ":" plus the UPN.
                Assert.Equal(10, enrolled.RecoveryKeys.Length);
                Assert.StartsWith("B:", enrolled.EnrollmentKey);
                Assert.EndsWith(":alice@corp.example", enrolled.EnrollmentKey);

                var state = Send("QueryEnrollment", QueryEnrollment.ToJSON(new QueryEnrollment("handle1", "cred1", _sid)), "QueryEnrollmentResponse");
                Assert.Equal(BIEnrollmentState.VALID_ENROLLMENT, QueryEnrollmentResponse.FromJSON(Ok(state)).Enrollment);
                // The same handle with a different credential reports WRONG_ENROLLMENT rather than
                // no enrolment.
                var other = Send("QueryEnrollment", QueryEnrollment.ToJSON(new QueryEnrollment("handle1", "cred2", _sid)), "QueryEnrollmentResponse");
                Assert.Equal(BIEnrollmentState.WRONG_ENROLLMENT, QueryEnrollmentResponse.FromJSON(Ok(other)).Enrollment);

                var user = Send("QueryUserEnrollment", QueryUserEnrollment.ToJSON(new QueryUserEnrollment(_sid)), "QueryUserEnrollmentResponse");
                var found = QueryUserEnrollmentResponse.FromJSON(Ok(user));
                Assert.Equal(("alice@corp.example", "cred1", enrolled.PubKey), (found.Upn, found.CredentialId, found.CertPubKey));

                // QueryAnyEnrollment takes an empty message.
                var any = Send("QueryAnyEnrollment", "", "QueryAnyEnrollmentResponse");
                Assert.True(QueryAnyEnrollmentResponse.FromJSON(Ok(any)).Enrollment);

                var upn = Send("QueryUPNFromSID", QueryUPNFromSID.ToJSON(new QueryUPNFromSID(_sid)), "QueryUPNFromSIDResponse");
                Assert.Equal("alice@corp.example", QueryUPNFromSIDResponse.FromJSON(Ok(upn)).UPN);

                // A second request for the same SID is refused even with entirely different
                // details.
                Assert.Equal("Enrollment already exists", Send("CertificateRequest",
                    CertificateRequest.ToJSON(new CertificateRequest(_sid, "a", "a", "", null, Pin, "CN=a", "h", "c", CertificateRequestType.CreateVSC)), "CertificateRequestResponse").Error);
            }
            finally
            {
                RollBack();
            }
        }

        [Fact]
        public void EnrollmentRefusesAPinOutsideThePolicy()
        {
            // A three-digit PIN fails the policy. Nothing is enrolled, so this test needs no
            // rollback.
            var request = new CertificateRequest(_sid, "alice@corp.example", "alice", "", null, "123", "CN=alice", "handle1", "cred1", CertificateRequestType.CreateVSC);
            var reply = Send("CertificateRequest", CertificateRequest.ToJSON(request), "CertificateRequestResponse");
            Assert.Equal("Failed to enroll user. PIN does not validate against policy.", reply.Error);
        }

        [Fact]
        public void VerifyPinAnswersWhetherThePinIsTheEnrolledOne()
        {
            try
            {
                Enroll();
                Assert.True(VerifyPin(Pin));
                Assert.False(VerifyPin("9999"));
            }
            finally
            {
                RollBack();
            }
        }

        [Fact]
        public void ChangePinSetsTheNewPin()
        {
            try
            {
                Enroll();
                // Only the reply's success is checked. The effect shows in the next two VerifyPin
                // calls.
                Ok(Send("ChangePIN", ChangePIN.ToJSON(new ChangePIN(_sid, "5678", Convert.ToBase64String(new byte[16]))), "Unit"));
                Assert.True(VerifyPin("5678"));
                Assert.False(VerifyPin(Pin));
            }
            finally
            {
                RollBack();
            }
        }

        [Fact]
        public void PinRecoveryTakesARecoveryKeyOnce()
        {
            try
            {
                // The first of the ten recovery keys is used for the recovery.
                string key = Enroll().RecoveryKeys[0];
                var reply = Send("PerformPINRecovery", PerformPINRecovery.ToJSON(new PerformPINRecovery(_sid, "2468", key)), "PerformPINRecoveryResponse");
                Assert.True(PerformPINRecoveryResponse.FromJSON(Ok(reply)).RecoverySuccess);
                Assert.True(VerifyPin("2468"));

                // Reusing the key fails, but the reply is still a success whose response carries
                // PinRecoveryError.
                var again = Send("PerformPINRecovery", PerformPINRecovery.ToJSON(new PerformPINRecovery(_sid, "1357", key)), "PerformPINRecoveryResponse");
                Assert.Equal("Invalid recovery key", PerformPINRecoveryResponse.FromJSON(Ok(again)).PinRecoveryError);
            }
            finally
            {
                RollBack();
            }
        }

        [Fact]
        public void RecoveryKeyValidationLocksOutAfterFiveFailures()
        {
            try
            {
                string key = Enroll().RecoveryKeys[0];
                ValidateRecoveryKeyResponse Validate(string k) => ValidateRecoveryKeyResponse.FromJSON(
                    Ok(Send("ValidateRecoveryKey", ValidateRecoveryKey.ToJSON(new ValidateRecoveryKey(_sid, k)), "ValidateRecoveryKeyResponse")));

                Assert.True(Validate(key).ValidRecoveryKey);
                // Five wrong keys in a row. The asserted AttemptsRemaining equals the attempt
                // number, 1 through 5.
                for (uint attempt = 1; attempt <= 5; attempt++)
                {
                    var failed = Validate("000000-000000");
                    Assert.Equal((false, attempt), (failed.ValidRecoveryKey.Value, failed.AttemptsRemaining.Value));
                }
                // After five failures even the right key gets a null ValidRecoveryKey, and PIN
                // recovery is refused as well.
                var locked = Validate(key);
                Assert.Null(locked.ValidRecoveryKey);

                var recovery = Send("PerformPINRecovery", PerformPINRecovery.ToJSON(new PerformPINRecovery(_sid, "2468", key)), "PerformPINRecoveryResponse");
                Assert.Equal("Too many recovery attempts.", PerformPINRecoveryResponse.FromJSON(Ok(recovery)).PinRecoveryError);
            }
            finally
            {
                RollBack();
            }
        }

        [Fact]
        public void RollbackRemovesTheUser()
        {
            // This test's own rollback is what it checks, so it is not in a finally. A second
            // rollback for the same SID fails with "User not found."
            Enroll();
            Ok(Send("Rollback", Rollback.ToJSON(new Rollback("cred1", _sid)), "Unit"));
            var user = Send("QueryUserEnrollment", QueryUserEnrollment.ToJSON(new QueryUserEnrollment(_sid)), "QueryUserEnrollmentResponse");
            Assert.Equal("Not enrolled", user.Error);
            Assert.Equal("User not found.", Send("Rollback", Rollback.ToJSON(new Rollback("cred1", _sid)), "Unit").Error);
        }

        [Fact]
        public void StartAndCancelUpdateReachTheUpdateStore()
        {
            using var requested = new ManualResetEventSlim();
            // Subscribes in-process to the update store and sets the event once RequestedVersion
            // becomes 9.9.9. Disposing the subscription after the wait stops the callback.
            using (NetMap.updateIStore.Subscribe(state =>
            {
                if (state.RequestedVersion?.Value == "9.9.9")
                {
                    requested.Set();
                }
            }))
            {
                Ok(Send("StartUpdate", StartUpdate.ToJSON(new StartUpdate(_sid, "9.9.9", DalriLio.ForceUpdateErrorType.NoUpdateError)), "Unit"));
                Assert.True(requested.Wait(5000));
            }

            // Sets a requested version directly so that CancelUpdate has one to clear.
            // HasRequestedUpdate must then be false.
            SvcUpdateMgr.RequestedUpdateVersion = "9.9.9";
            Ok(Send("CancelUpdate", CancelUpdate.ToJSON(new CancelUpdate(_sid)), "Unit"));
            Assert.False(SvcUpdateMgr.HasRequestedUpdate);
        }

        // The authenticator (DraraFen) is a WPF app; this client of that name reads the service's frames for it.
        private const string AuthenticatorC = @"#include <sys/socket.h>
#include <sys/un.h>
#include <stdio.h>
#include <string.h>
int main(int c, char **v) {
  struct sockaddr_un a = { AF_UNIX }; static char b[65536]; unsigned long long n;
  strncpy(a.sun_path, v[1], sizeof a.sun_path - 1);
  int s = socket(AF_UNIX, SOCK_STREAM, 0);
  if (connect(s, (struct sockaddr *)&a, sizeof a)) return 1;
  while (recv(s, &n, 8, MSG_WAITALL) == 8 && n < sizeof b && recv(s, b, n, MSG_WAITALL) == n) { printf(""%.*s\n"", (int)n, b); fflush(stdout); }
  return 0;
}";

        /// <summary>The authenticator, built in dir and connected to the service's pipe.</summary>
        private Process StartAuthenticator(string dir)
        {
            // gcc must be on PATH. The binary is named DraraFen and given the socket path as its
            // only argument.
            string app = Path.Combine(dir, "DraraFen");
            File.WriteAllText(app + ".c", AuthenticatorC);
            Process.Start("gcc", $"-o {app} {app}.c").WaitForExit();
            var authenticator = Process.Start(new ProcessStartInfo(app, Path.Combine(Path.GetTempPath(), "CoreFxPipe_" + EndPointVars.SyroFenPipeName)) { RedirectStandardOutput = true });
            // Polls up to 50 × 100 ms until the service lists an authenticator client for this
            // SID. It returns either way, and a later NextPush then runs into its deadline.
            for (int i = 0; i < 50 && Service.GetAuthenticatorPipeClients(_sid).Length == 0; i++)
            {
                Thread.Sleep(100);
            }
            return authenticator;
        }

        /// <summary>The message of the next push of that type the authenticator reads.</summary>
        private static string NextPush(Process authenticator, string type, DateTime deadline)
        {
            // Skips frames of other types. Every read shares the one deadline, so several skipped
            // frames use up the same time budget.
            Dictionary<string, string> push;
            do
            {
                var line = authenticator.StandardOutput.ReadLineAsync();
                Assert.True(line.Wait(deadline - DateTime.Now));
                push = JsonConvert.DeserializeObject<Dictionary<string, string>>(line.Result);
            } while (push["Type"] != type);
            return push["Message"];
        }

        [Fact]
        public void MockPasswordChangedNotifiesTheUsersAuthenticator()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            using var authenticator = StartAuthenticator(dir);
            try
            {
                Enroll();
                // A 200 ms timeout, and the reply is not checked; only the push that follows is.
                Send("MockPasswordChanged", MockPasswordChanged.ToJSON(new MockPasswordChanged(_sid)), "Unit", 200);

                var notified = NotifyPasswordChanged.FromJSON(NextPush(authenticator, "NotifyPasswordChanged", DateTime.Now.AddSeconds(5)));
                // The push names this SID and reports Success as false.
                Assert.Equal((_sid, false), (notified.SID, notified.Success));
            }
            finally
            {
                authenticator.Kill();
                RollBack();
                Directory.Delete(dir, true);
            }
        }

        [DllImport("libc")]
        private static extern uint umask(uint mask);

        [Fact]
        public void UpdateWithTheRightHashStartsItsInstallerUnlessOthersMayWriteTheDownload()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            // The served installer is a shell script that exits with status 0, run by /bin/sh with
            // $DOWNLOAD as its argument.
            using var http = RunningService.ServeUpdate("9.9.9.9", "setup.sh", Encoding.UTF8.GetBytes("exit 0\n"), "/bin/sh", "$DOWNLOAD");

            using var authenticator = StartAuthenticator(dir);
            // Starts an update and collects UpdateProgress pushes until one reaches until, all
            // within 10 s.
            List<UpdateProgress> RunUpdate(ProgressState until)
            {
                Ok(Send("StartUpdate", StartUpdate.ToJSON(new StartUpdate(_sid, "9.9.9.9", DalriLio.ForceUpdateErrorType.NoUpdateError)), "Unit"));
                var pushes = new List<UpdateProgress>();
                var deadline = DateTime.Now.AddSeconds(10);
                do
                {
                    pushes.Add(UpdateProgress.FromJSON(NextPush(authenticator, "UpdateProgress", deadline)));
                } while (pushes[^1].ProgressState != until);
                return pushes;
            }
            try
            {
                // The installer's exit is awaited (it ends the update) before the next one starts.
                var started = RunUpdate(ProgressState.FailedToInstall).SkipWhile(p => p.ProgressState == ProgressState.Downloading).ToList();
                Assert.Equal(new[] { ProgressState.Verifying, ProgressState.Installing, ProgressState.StartedInstall },
                    started.Take(3).Select(p => p.ProgressState));
                Assert.True(started[2].PID > 0);

                // The downloaded file is saved writable by anyone.
                uint mask = umask(0);
                try
                {
                    // With the download writable by anyone, the run ends at InvalidCertificate and
                    // never reaches Installing.
                    Assert.DoesNotContain(RunUpdate(ProgressState.InvalidCertificate), p => p.ProgressState == ProgressState.Installing);
                }
                finally
                {
                    umask(mask);
                }
            }
            finally
            {
                authenticator.Kill();
                http.Stop();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void DeviceKeySignsOnlyWhileTheDeviceIsAzureADJoined()
        {
            // The join record is a file of two GUID lines in the software TPM folder. Signing and
            // the certificate work only while it exists.
            string record = Path.Combine(TelroRel.SoftwareTPM.Folder, "AzureADJoin");
            Result<string, string> Sign() => Send("SignWithDeviceKey", SignWithDeviceKey.ToJSON(new SignWithDeviceKey("payload")), "SignWithDeviceKeyResponse");
            Result<string, string> Certificate() => Send("GetDeviceKeyCertificate", GetDeviceKeyCertificate.ToJSON(new GetDeviceKeyCertificate()), "GetDeviceKeyCertifcateResponse");
            File.WriteAllLines(record, new[] { Guid.NewGuid().ToString(), Guid.NewGuid().ToString() });
            try
            {
                var signature = Convert.FromBase64String(SignWithDeviceKeyResponse.FromJSON(Ok(Sign())).Signature);
                var certificate = Convert.FromBase64String(GetDeviceKeyCertifcateResponse.FromJSON(Ok(Certificate())).Certificate);
                // Checks the signature over "payload" with the certificate's RSA key, using
                // SHA-256 and PKCS#1 padding.
                using var key = X509CertificateLoader.LoadCertificate(certificate).PublicKey.GetRSAPublicKey();
                Assert.True(key.VerifyData(Encoding.UTF8.GetBytes("payload"), signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            }
            finally
            {
                File.Delete(record);
            }
            // Once the record is deleted, both requests fail with the same message.
            Assert.Equal(("Failed to get azure Device ID.", "Failed to get azure Device ID."), (Sign().Error, Certificate().Error));
        }

        [Fact]
        public void RequestForAnotherUsersSidIsRefused()
        {
            // A SID for another uid is refused, and the error names both SIDs. Two request types
            // are checked for the same refusal.
            var reply = Send("VerifyPIN", VerifyPIN.ToJSON(new VerifyPIN("S-1-22-1-4242", Pin)), "VerifyPINResponse");
            Assert.Equal($"Client SID '{_sid}' may not act for SID 'S-1-22-1-4242'", reply.Error);
            var biometric = Send("QueryBiometricVerify", QueryBiometricVerify.ToJSON(new QueryBiometricVerify(BiometricType.Fingerprint, "S-1-22-1-4242")), "QueryBiometricVerifyResponse");
            Assert.Equal($"Client SID '{_sid}' may not act for SID 'S-1-22-1-4242'", biometric.Error);
        }
    }
}
