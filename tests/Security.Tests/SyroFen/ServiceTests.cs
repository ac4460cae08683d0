using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using CaltaBex;
using Newtonsoft.Json;
using Service = global::SyroFen.Service;
using SvcUpdateMgr = global::SyroFen.SvcUpdateMgr;
using SyroFenLogic;
using TalveLio;
using VelraNix;
using Xunit;
using ZendaLix.ServiceMessages;
using EndPointVars = DorraFen.EndPointVars.EndPointVars;

namespace Security.Tests.SyroFen
{
    /// <summary>
    /// The service running in this process, on a pipe, mutex, database and software TPM of its own
    /// (EndPointVars.json with its own SyroFenPipeName/SyroFenMutexName and an absolute KeyMakerFolder).
    /// </summary>
    public sealed class RunningService : IDisposable
    {
        private readonly string _dir = Directory.CreateTempSubdirectory().FullName;
        private readonly Thread _thread;

        [DllImport("libc")]
        private static extern uint getuid();

        /// <summary>This process's own SID, as the pipe sees it.</summary>
        public string SID { get; } = "S-1-22-1-" + getuid();

        public RunningService()
        {
            var vars = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "EndPointVars.json")));
            string name = "SyroFenTest-" + Guid.NewGuid().ToString("N");
            vars["SyroFenPipeName"] = name;
            vars["SyroFenMutexName"] = name;
            vars["KeyMakerFolder"] = _dir;
            File.WriteAllText(Path.Combine(_dir, "EndPointVars.json"), JsonConvert.SerializeObject(vars));
            Assert.True(EndPointVars.InitJsonConfig(Path.Combine(_dir, "EndPointVars.json")));
            TelroRel.SoftwareTPM.Folder = Path.Combine(_dir, "tpm");

            _thread = new Thread(() => new Service().Start());
            _thread.Start();
            string socket = Path.Combine(Path.GetTempPath(), "CoreFxPipe_" + name);
            for (int i = 0; i < 100 && !File.Exists(socket); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(File.Exists(socket));
        }

        public void Dispose()
        {
            Sync.Shutdown();
            _thread.Join(10000);
            EndPointVars.InitJsonConfig();
            Directory.Delete(_dir, true);
        }
    }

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

        private static Result<string, string> Send(string type, string message, string responseType) =>
            NetPipeRequests.SendRequest(type, message, responseType, 5000);

        private static string Ok(Result<string, string> reply)
        {
            Assert.True(reply.IsSuccess, reply.IsError ? reply.Error : null);
            return reply.Success;
        }

        private CertificateRequestResponse Enroll()
        {
            var request = new CertificateRequest(_sid, "alice@corp.example", "alice", "", null, Pin, "CN=alice", "handle1", "cred1", CertificateRequestType.CreateVSC);
            return CertificateRequestResponse.FromJSON(Ok(Send("CertificateRequest", CertificateRequest.ToJSON(request), "CertificateRequestResponse")));
        }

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
                Assert.Equal(10, enrolled.RecoveryKeys.Length);
                Assert.StartsWith("B:", enrolled.EnrollmentKey);
                Assert.EndsWith(":alice@corp.example", enrolled.EnrollmentKey);

                var state = Send("QueryEnrollment", QueryEnrollment.ToJSON(new QueryEnrollment("handle1", "cred1", _sid)), "QueryEnrollmentResponse");
                Assert.Equal(BIEnrollmentState.VALID_ENROLLMENT, QueryEnrollmentResponse.FromJSON(Ok(state)).Enrollment);
                var other = Send("QueryEnrollment", QueryEnrollment.ToJSON(new QueryEnrollment("handle1", "cred2", _sid)), "QueryEnrollmentResponse");
                Assert.Equal(BIEnrollmentState.WRONG_ENROLLMENT, QueryEnrollmentResponse.FromJSON(Ok(other)).Enrollment);

                var user = Send("QueryUserEnrollment", QueryUserEnrollment.ToJSON(new QueryUserEnrollment(_sid)), "QueryUserEnrollmentResponse");
                var found = QueryUserEnrollmentResponse.FromJSON(Ok(user));
                Assert.Equal(("alice@corp.example", "cred1", enrolled.PubKey), (found.Upn, found.CredentialId, found.CertPubKey));

                var any = Send("QueryAnyEnrollment", "", "QueryAnyEnrollmentResponse");
                Assert.True(QueryAnyEnrollmentResponse.FromJSON(Ok(any)).Enrollment);

                var upn = Send("QueryUPNFromSID", QueryUPNFromSID.ToJSON(new QueryUPNFromSID(_sid)), "QueryUPNFromSIDResponse");
                Assert.Equal("alice@corp.example", QueryUPNFromSIDResponse.FromJSON(Ok(upn)).UPN);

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
                string key = Enroll().RecoveryKeys[0];
                var reply = Send("PerformPINRecovery", PerformPINRecovery.ToJSON(new PerformPINRecovery(_sid, "2468", key)), "PerformPINRecoveryResponse");
                Assert.True(PerformPINRecoveryResponse.FromJSON(Ok(reply)).RecoverySuccess);
                Assert.True(VerifyPin("2468"));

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
                for (uint attempt = 1; attempt <= 5; attempt++)
                {
                    var failed = Validate("000000-000000");
                    Assert.Equal((false, attempt), (failed.ValidRecoveryKey.Value, failed.AttemptsRemaining.Value));
                }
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

            SvcUpdateMgr.RequestedUpdateVersion = "9.9.9";
            Ok(Send("CancelUpdate", CancelUpdate.ToJSON(new CancelUpdate(_sid)), "Unit"));
            Assert.False(SvcUpdateMgr.HasRequestedUpdate);
        }

        [Fact]
        public void RequestForAnotherUsersSidIsRefused()
        {
            var reply = Send("VerifyPIN", VerifyPIN.ToJSON(new VerifyPIN("S-1-22-1-4242", Pin)), "VerifyPINResponse");
            Assert.Equal($"Client SID '{_sid}' may not act for SID 'S-1-22-1-4242'", reply.Error);
        }
    }
}
