using System;
using System.Security;
using System.Threading;
using Microsoft.FSharp.Core;
using Security.Tests.SyroFen;
using VelraNix;
using Xunit;
using ZendaLix.ServiceMessages;
using global::JalriTro;
using global::KmEnvironment;
using Effect = global::DaldaBex.Effect;

namespace Security.Tests.JalriTro
{
    /// <summary>
    /// A desktop-login enrolment as the app drives it, over the service running in this process:
    /// the app runs as this process's user (the SID the service sees), with no fingerprint reader.
    /// </summary>
    [Collection("SyroFen service")]
    public class DesktopLoginEnrolmentTests
    {
        private readonly string _sid;

        public DesktopLoginEnrolmentTests(RunningService service) => _sid = service.SID;

        /// <summary>The PIN pages' check: PINManagement over the PIN policy.</summary>
        private static bool PolicyTakes(string pin)
        {
            var type = typeof(global::KeyMaker.LimitedQueue<string>).Assembly.GetType("KeyMaker.PINManagement");
            return (bool)type.GetMethod("Validate").Invoke(Activator.CreateInstance(type, true), new object[] { pin });
        }

        /// <summary>Next on a PIN page: the action is sent only for a PIN the policy takes.</summary>
        private static void Next(string pin, Func<SecureString, DLCapturePINAction> action)
        {
            var secure = new SecureString();
            foreach (var c in pin)
                secure.AppendChar(c);
            if (PolicyTakes(pin))
                NetMap.DLNewPINIStore.Send(action(secure));
        }

        private static MainWindowMode Page => NetMap.mainWindowIStore.State.Item1.Mode;

        /// <summary>Lets the app run until done holds; the service answers on its own thread.</summary>
        private static bool Until(Func<bool> done)
        {
            for (int i = 0; i < 250 && !done(); i++)
            {
                JalriTroTests.Settle();
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// Starts the app over the running service, as this process's user, and enrols the
        /// credential from its page. The directory's user is the mock's (the enrolment's user
        /// reducer keeps the first environment it saw).
        /// </summary>
        private void Enrol(string handle, string credentialId)
        {
            var app = JalriTroTests.WithCredentials(MockApp.Credential("cred-1", "handle-1"), MockApp.Credential("cred-2", "handle-2"));
            app.User = MockApp.With(app.User, "sidEffect", Effect.pureEffect(FSharpResult<string, string>.NewOk(_sid)));
            app.Service = Service.ServiceEnvironment.live;
            app.DLEnroll = DLEnroll.DLEnrollEnvironment.live;
            app.Events = Eventing.EventEnvironment.live;
            app.Bio = global::KmEnvironment.Biometric.BioEnvironment.live;
            JalriTroTests.Start(app);
            // A new pipe to this service, as the app makes on starting: an app already running (an
            // earlier test's) kept its own.
            NetMap.applicationIStore.Send(ApplicationAction.NewServiceConnection(ServiceConnectionAction.Initialize));
            NetMap.credentialsIStore.Send(CredentialsAction.UpdateCredentials);
            NetMap.mainWindowIStore.Send(MainWindowAction.Open);
            NetMap.credentialsIStore.Send(CredentialsAction.NewSelectCredential(FSharpOption<string>.Some(credentialId)));
            JalriTroTests.Settle();
            NetMap.applicationIStore.Send(ApplicationAction.NewEnrollInDesktopLogin(handle, credentialId));
        }

        [Fact]
        public void AFirstEnrolmentTakesThePinThePolicyTakesToTheServicesCertificateRequest()
        {
            try
            {
                Enrol("handle-1", "cred-1");
                Assert.True(Until(() => Page.Equals(MainWindowMode.NewOpened(MainWindowPage.CreatePIN))), NetMap.DesktopLoginIStore.State.EnrollState.Error?.Value);

                Next("123", DLCapturePINAction.NewSetPIN);
                Assert.Equal(MainWindowMode.NewOpened(MainWindowPage.CreatePIN), Page);
                Assert.Null(NetMap.DLNewPINIStore.State);

                Next("482916", DLCapturePINAction.NewSetPIN);
                Assert.Equal(MainWindowMode.NewOpened(MainWindowPage.ConfirmPIN), Page);
                Next("482916", _ => DLCapturePINAction.PINCaptured);
                Assert.True(Until(() => Page.Equals(MainWindowMode.NewOpened(MainWindowPage.EnrollError))));
                // The service's CertificateRequest answers: this process may not enrol the directory's user.
                Assert.Equal($"Client SID '{_sid}' may not act for SID '{User.DomainDirectoryUserMock.Sid}'", NetMap.DesktopLoginIStore.State.EnrollState.Error.Value);
            }
            finally
            {
                ServiceConnection.servicePipe?.Value.Close();
            }
        }

        [Fact]
        public void ACredentialOtherThanTheOneTheUserIsEnrolledWithIsRefused()
        {
            try
            {
                var request = new CertificateRequest(_sid, "alice@corp.example", "alice", "", null, "1234", "CN=alice", "handle-1", "cred-1", CertificateRequestType.CreateVSC);
                Assert.True(NetPipeRequests.SendRequest("CertificateRequest", CertificateRequest.ToJSON(request), "CertificateRequestResponse", 5000).IsSuccess);

                Enrol("handle-2", "cred-2");
                Assert.True(Until(() => Page.Equals(MainWindowMode.NewOpened(MainWindowPage.EnrollError))));
                Assert.Equal(global::KmLocalization.Localization.enrollmentCredentialMismatchError, NetMap.DesktopLoginIStore.State.EnrollState.Error.Value);
            }
            finally
            {
                NetPipeRequests.SendRequest("Rollback", Rollback.ToJSON(new Rollback("cred-1", _sid)), "Unit", 5000);
                ServiceConnection.servicePipe?.Value.Close();
            }
        }
    }
}
