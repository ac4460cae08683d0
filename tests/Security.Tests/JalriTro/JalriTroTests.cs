/*
 * Drives NetMap's process-wide stores with the actions the UI would send, over a MockApp
 * environment whose effects are swapped one field at a time with MockApp.With, and then checks the
 * resulting state. Start installs a fresh mock scheduler and environment, initialises the program
 * and application stores, and settles. Each test then sends actions and calls Settle so that
 * scheduled effects run before it asserts. Helpers such as Binding and Enrol build environments
 * whose replaced effects record what they receive. Because the stores persist between tests, state
 * carries over, and the collection turns off parallel runs.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Xunit;
using global::JalriTro;
using global::KmEnvironment;
using Effect = global::DaldaBex.Effect;
using CoreMsg = global::CoreClient.CoreMsg;
using HostMsg = global::CoreClient.HostMsg;
using BindResult = Microsoft.FSharp.Core.FSharpResult<System.Tuple<global::EltaRio.BindCredentialType, Microsoft.FSharp.Core.FSharpOption<global::QuavaLin.CredentialV0>, Microsoft.FSharp.Core.FSharpOption<string>>, System.Tuple<Microsoft.FSharp.Core.FSharpOption<string>, string>>;

namespace Security.Tests.JalriTro
{
    /// <summary>An event logger that only exists; the events themselves are taken at emit.</summary>
    internal sealed class NoLogger : global::BIEventClient.IEventLogger
    {
        /// <summary>
        /// Returns null instead of a popper, so the pushed correlation and credential info go
        /// nowhere.
        /// </summary>
        public global::BIEventClient.DisposePopper PushCorrelationId(string correlationId) => null;
        public global::BIEventClient.DisposePopper PushCredentialInfo(string credentialId, string tenantId, string realmId, uint credentialVersion) => null;
        public void Pop() { }
        /// <summary>
        /// Does nothing. Enrol collects events through the emitFn it replaces, not through this
        /// logger.
        /// </summary>
        public void Emit(global::BIEventClient.ClientEvent clientEvent) { }
    }

    /// <summary>
    /// The app's state machine as the app drives it: actions sent to NetMap's stores, over the
    /// mock environment. The store is one for the process, so these tests run in order, alone.
    /// </summary>
    [Collection("JalriTro")]
    public class JalriTroTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the default endpoint configuration is
        /// reloaded before every test. Values used below, such as FullVersion and Channel, are read
        /// after this reload.
        /// </summary>
        public JalriTroTests() => global::DorraFen.EndPointVars.EndPointVars.InitJsonConfig();

        /// <summary>Lets the mock scheduler run what was queued, and what is due within ms.</summary>
        internal static void Settle(int ms = 0)
        {
            // Advances the clock by ms first, then makes 20 zero-length passes. Work that queues
            // further work on the current tick gets a turn on a later pass; a chain longer than 20
            // steps would still be pending when the caller asserts. For example, Settle(1000)
            // makes a 1000 ms delay due, and the effects that delay starts run in the passes that
            // follow.
            MockScheduler.addTime(TimeSpan.FromMilliseconds(ms));
            for (int i = 0; i < 20; i++)
                MockScheduler.addTime(TimeSpan.Zero);
        }

        /// <summary>Starts the app as App.xaml.cs does, over this environment.</summary>
        internal static ApplicationState Start(MockApp app = null)
        {
            // A new mock scheduler is made on each Start; Settle advances whichever one is
            // installed here.
            MockScheduler.mockScheduler = MockScheduler.makeMockScheduler;
            // With no argument, a default MockApp is built. Callers pass one from WithCredentials,
            // Binding or Enrol to replace particular effects.
            global::KmEnvironment.Environment.Current = (app ?? new MockApp()).Build();
            NetMap.programIStore.Send(ProgramAction.Initialize);
            // The application store outlives each test. Once an earlier test has made it Active, a
            // second Initialize is skipped, so only a store that is not Active is initialised
            // again.
            if (!NetMap.applicationIStore.State.Mode.IsActive)
                NetMap.applicationIStore.Send(ApplicationAction.Initialize);
            // Runs the startup effects queued by the two Initialize actions, so the state returned
            // already reflects them.
            Settle();
            return NetMap.applicationIStore.State;
        }

        /// <summary>
        /// Replaces the credential backing effect with one that always yields exactly these
        /// credentials. They reach the store only when UpdateCredentials is sent.
        /// </summary>
        internal static MockApp WithCredentials(params global::QuavaLin.ICredential[] credentials)
        {
            var app = new MockApp();
            app.Kmc = MockApp.With(app.Kmc, "updateCredentialsBacking", Effect.pureEffect(FSharpOption<global::QuavaLin.ICredential[]>.Some(credentials)));
            return app;
        }

        [Fact]
        public void StartUpInitialisesTheCoreAndMakesTheAppActive()
        {
            var state = Start();
            Assert.True(state.Mode.IsActive);
            Assert.True(state.Core.Mode.IsCoreReady);
            Assert.NotNull(state.Core.CoreConfig);
            // The id is a fixed value from the mock environment, so the same string is expected in
            // every run.
            Assert.Equal("win-236cf6c2-5f6e-4275-8fc9-59aa8bfe8fb7", state.appInstanceId.Value);
        }

        [Fact]
        public void TheAppInstanceIdBringsTheDeviceInfoToTheCoresAppDataFolder()
        {
            var state = Start();
            // As the live slot collects it, less the app's credential list (EltaRio's delegates load WPF).
            var env = MockApp.With(global::KmEnvironment.Environment.Current, "deviceInfoLookupFn", FuncConvert.FromFunc((string id) =>
                Effect.pureEffect(global::PelreTec.DeviceInfo.CollectInfo(global::DorraFen.EndPointVars.EndPointVars.FullVersion, id, () => new global::QuavaLin.ICredential[0]))));
            // Uses the live file-writing effect, so DeviceInfo.json really lands on disk, unlike
            // the other effects, which stay mocked.
            global::KmEnvironment.Environment.Current = MockApp.With(env, "tuplePairFn", MockApp.Live<FSharpFunc<Tuple<string, string>, global::DaldaBex.EffectTypes.Effect<Nothing>>>("WriteFileEffect"));
            // Initialising remote config with the instance id leads to the device info lookup and
            // the file write, and Settle lets both run.
            NetMap.applicationIStore.Send(ApplicationAction.NewRemoteConfig(RemoteConfigAction.NewInitialize(state.appInstanceId.Value)));
            Settle();
            // If the file was never written, ReadAllText throws and the test fails before the
            // assert.
            var deviceInfo = System.IO.File.ReadAllText(System.IO.Path.Combine(state.Core.Paths.Value.appDataPath, "DeviceInfo.json"));
            // Matching with the quotes around it checks that the id appears as a JSON string, not
            // just as a substring elsewhere.
            Assert.Contains($"\"{state.appInstanceId.Value}\"", deviceInfo);
        }

        [Fact]
        public void OpeningTheMainWindowShowsAPageAndNavigationChangesIt()
        {
            Start();
            // Closing first makes the Open below a real change from Closed, whatever mode an
            // earlier test left the window in. The toast store's IsMainWindowActive follows that
            // mode.
            NetMap.mainWindowIStore.Send(MainWindowAction.Close);
            Assert.True(NetMap.mainWindowIStore.State.Item1.Mode.IsClosed);
            Assert.False(NetMap.toastIStore.State.IsMainWindowActive);

            NetMap.mainWindowIStore.Send(MainWindowAction.Open);
            Assert.True(NetMap.mainWindowIStore.State.Item1.Mode.IsOpened);
            Assert.True(NetMap.toastIStore.State.IsMainWindowActive);

            // Navigation keeps the window Opened and only swaps the page it carries.
            NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.ImportCode));
            Assert.Equal(MainWindowMode.NewOpened(MainWindowPage.ImportCode), NetMap.mainWindowIStore.State.Item1.Mode);
        }

        [Fact]
        public void OnboardingBackReturnsToThePreviousStep()
        {
            Start();
            // What the onboarding page sends: Next twice from the first step, then Back twice.
            void Send(OnboardingAction action) => NetMap.mainWindowIStore.Send(MainWindowAction.NewOnboarding(action));
            // Restart resets onboarding to Introduction regardless of earlier tests. Two GoNext
            // calls go Introduction → NewToBI → SecureAccounts, and the two GoBack calls walk the
            // same steps in reverse.
            Send(OnboardingAction.Restart);
            Send(OnboardingAction.GoNext);
            Send(OnboardingAction.GoNext);
            Assert.Equal(OnboardingStep.SecureAccounts, NetMap.mainWindowIStore.State.Item1.Onboarding.step);
            Send(OnboardingAction.GoBack);
            Assert.Equal(OnboardingStep.NewToBI, NetMap.mainWindowIStore.State.Item1.Onboarding.step);
            Send(OnboardingAction.GoBack);
            Assert.Equal(OnboardingStep.Introduction, NetMap.mainWindowIStore.State.Item1.Onboarding.step);
        }

        [Fact]
        public void SelectingACredentialMakesItTheChosenOne()
        {
            Start(WithCredentials(MockApp.Credential("cred-1", "handle-1"), MockApp.Credential("cred-2", "handle-2")));
            // UpdateCredentials runs the replaced effect, and Settle delivers its two credentials
            // to the store.
            NetMap.credentialsIStore.Send(CredentialsAction.UpdateCredentials);
            Settle();
            Assert.Equal(2, NetMap.credentialsIStore.State.Value.Credentials.Length);

            // Selection is by credential ID. The Selected value then carries the full credential,
            // whose ID is checked.
            NetMap.credentialsIStore.Send(CredentialsAction.NewSelectCredential(FSharpOption<string>.Some("cred-2")));
            Settle();
            Assert.Equal("cred-2", NetMap.credentialsIStore.State.Value.Selected.Value.Credential.ID);
        }

        [Fact]
        public void AConfirmedExitEndsTheApp()
        {
            Start();
            // The Yes of the exit box (a WPF box, absent here) comes back as CloseApplication.
            NetMap.applicationIStore.Send(ApplicationAction.CloseApplication);
            // The exit mode is checked both through its Is property and through its tag constant.
            Assert.True(NetMap.applicationIStore.State.Mode.IsExit);
            Assert.Equal(ApplicationMode.Tags.Shutdown, NetMap.applicationIStore.State.Mode.Tag);
        }

        /// <summary>
        /// Every code the app tries to bind is appended to codes, and each call returns the same
        /// result. Tests can therefore check both how many binds happened and with which code.
        /// </summary>
        static MockApp Binding(List<string> codes, BindResult result)
        {
            var app = new MockApp();
            app.Kmc = MockApp.With(app.Kmc, "bindCredentialBacking", FuncConvert.FromFunc((string code) => { codes.Add(code); return Effect.pureEffect(result); }));
            return app;
        }

        [Fact]
        public void AnImportByCodeMovesThroughItsModesAndAWrongCodeShowsItsError()
        {
            var codes = new List<string>();
            // An Ok of type Import that carries no credential and no message.
            var ok = BindResult.NewOk(Tuple.Create(global::EltaRio.BindCredentialType.Import, FSharpOption<global::QuavaLin.CredentialV0>.None, FSharpOption<string>.None));
            Start(Binding(codes, ok));
            // Putting the import store into CodeMode with a fresh code state also moves the main
            // window to the ImportCode page.
            NetMap.importCredentialsIStore.Send(ImportCredentialsAction.NewSetMode(ImportCredentialsMode.NewCodeMode(FSharpOption<ImportCodeState>.Some(ImportCodeReducer.mkImportCode))));
            Assert.Equal(MainWindowMode.NewOpened(MainWindowPage.ImportCode), NetMap.mainWindowIStore.State.Item1.Mode);
            // Appends nine characters one at a time. Lower-case letters are stored upper-cased, so
            // "abcd12345" becomes "ABCD12345", and with nine characters in, the mode becomes
            // WaitingForProgress.
            foreach (var c in "abcd12345")
                NetMap.importCredentialsIStore.Send(ImportCredentialsAction.NewCode(ImportCodeAction.NewAppend(c)));
            var entry = (ImportCredentialsMode.CodeMode)NetMap.importCredentialsIStore.State.Mode;
            Assert.Equal(new ImportCodeState("ABCD12345", ImportCodeMode.WaitingForProgress), entry.Item.Value);

            // The bind does not run on the last Append itself. Only after Settle(1000) has a
            // single code been recorded and the mode reached Success.
            Settle(1000);
            Assert.Equal(new[] { "ABCD12345" }, codes);
            Assert.True(NetMap.importCredentialsIStore.State.Mode.IsSuccess);

            // Setting Environment.Current directly, without Start, keeps the stores' state and
            // only swaps the bind effect for one that fails with UnknownToken. The same codes list
            // is reused, so it gains an entry that is not checked here.
            global::KmEnvironment.Environment.Current = Binding(codes, BindResult.NewError(Tuple.Create(FSharpOption<string>.None, "UnknownToken"))).Build();
            NetMap.importCredentialsIStore.Send(ImportCredentialsAction.NewSetMode(ImportCredentialsMode.NewCodeMode(FSharpOption<ImportCodeState>.Some(ImportCodeReducer.mkImportCode))));
            // Set puts in the whole code at once instead of appending it character by character.
            NetMap.importCredentialsIStore.Send(ImportCredentialsAction.NewCode(ImportCodeAction.NewSet("WRONG0000")));
            Settle(1000);
            Assert.Equal(FSharpOption<ErrorType>.Some(ErrorType.UnknownToken), NetMap.importCredentialsIStore.State.Error);
            // After the error the entered code is cleared and the mode returns to AcceptingInput,
            // ready for a new try.
            Assert.Equal(new ImportCodeState("", ImportCodeMode.AcceptingInput), ((ImportCredentialsMode.CodeMode)NetMap.importCredentialsIStore.State.Mode).Item.Value);
        }

        [Fact]
        public void ExportingToACodeSendsTheCredentialAndTheCode()
        {
            var sent = new List<Tuple<string, string>>();
            var app = new MockApp();
            app.Kmc = MockApp.With(app.Kmc, "exportCredentialV3Backing", FuncConvert.FromFunc((Tuple<string, string> request) =>
            {
                sent.Add(request);
                // Ok(null) is an Ok holding F#'s None, since None is represented as null.
                return Effect.pureEffect(FSharpResult<FSharpOption<string>, string>.NewOk(null));
            }));
            Start(app);
            // The null here is F#'s None, meaning no code state yet. The credential id given here
            // is the one the export effect receives.
            NetMap.exportCredentialIStore.Send(ExportCredentialAction.NewNavigateExportV3(ExportV3Mode.NewCodeMode(null), "cred-1"));
            NetMap.exportCredentialIStore.Send(ExportCredentialAction.NewCode(ExportCodeAction.NewSet("XYZ987654")));
            Settle(1000);
            Assert.Equal(new[] { Tuple.Create("cred-1", "XYZ987654") }, sent);
            // After a successful export the store goes back to Idle.
            Assert.True(NetMap.exportCredentialIStore.State.Mode.IsIdle);
        }

        [Fact]
        public void AToastShowsInlineWhileTheWindowIsActiveUntilDismissed()
        {
            Start();
            // The window must be open: with IsMainWindowActive set, the toast is shown inline.
            NetMap.mainWindowIStore.Send(MainWindowAction.Open);
            var toast = global::EltaRio.Notifications.Toast.NewInfo("Saved");
            NetMap.toastIStore.Send(ToastAction.NewShowToast(toast));
            // The inline list holds just this toast, and the first mode is AnimatingDown.
            Assert.Equal(new InlineToastState(Microsoft.FSharp.Collections.ListModule.OfArray(new[] { toast }), InlineToastMode.AnimatingDown), NetMap.toastIStore.State.InlineToast);

            // The UI reports each animation's end. The mode runs AnimatingDown → Shown → (dismiss)
            // AnimatingUp, and after AnimatingUpComplete the inline state equals the store's
            // initial one.
            NetMap.toastIStore.Send(ToastAction.NewInlineToast(InlineToastAction.AnimatingDownComplete));
            Assert.True(NetMap.toastIStore.State.InlineToast.Mode.IsShown);
            NetMap.toastIStore.Send(ToastAction.NewInlineToast(InlineToastAction.DismissToast));
            Assert.True(NetMap.toastIStore.State.InlineToast.Mode.IsAnimatingUp);
            NetMap.toastIStore.Send(ToastAction.NewInlineToast(InlineToastAction.AnimatingUpComplete));
            Assert.Equal(InlineToastReducer.mkInlineToastState, NetMap.toastIStore.State.InlineToast);
        }

        /// <summary>
        /// Enrols cred-1 as the app does: the user is validated (the verification prompt answers
        /// yes), fingerprints are done, the PIN is typed, then the certificate is requested.
        /// </summary>
        static List<global::BIEventClient.ClientEvent> Enrol(FSharpResult<global::KmEnvironment.ServiceMessages.CertInfo, string> certificate)
        {
            // Every ClientEvent the app emits during this enrolment is collected here and returned
            // to the caller.
            var events = new List<global::BIEventClient.ClientEvent>();
            var app = WithCredentials(MockApp.Credential("cred-1", "handle-1"));
            // The logger effect yields a NoLogger, and emitFn ignores the logger and appends each
            // event to the list.
            app.Events = MockApp.With(MockApp.With(app.Events, "loggerEffect", Effect.pureEffect<global::BIEventClient.IEventLogger>(new NoLogger())), "emitFn",
                FuncConvert.FromFunc((global::BIEventClient.IEventLogger _) => FuncConvert.FromFunc((global::BIEventClient.ClientEvent e) => { events.Add(e); return global::DaldaBex.EffectTypes.Effect<Nothing>.empty; })));
            // Replaces the auto-property backing field of generateCert. The result pairs the
            // request's first item with the given certificate result, so the test chooses success
            // or failure.
            app.DLEnroll = MockApp.With(app.DLEnroll, "<generateCert>k__BackingField",
                FuncConvert.FromFunc((Tuple<string, string, System.Security.SecureString, User.DirectoryUser> request) => Effect.pureEffect(Tuple.Create(request.Item1, certificate))));
            Start(app);
            NetMap.credentialsIStore.Send(CredentialsAction.UpdateCredentials);
            NetMap.mainWindowIStore.Send(MainWindowAction.Open);
            NetMap.credentialsIStore.Send(CredentialsAction.NewSelectCredential(FSharpOption<string>.Some("cred-1")));
            // Loads the credential, opens the window and selects cred-1 before enrolling, which
            // the enrolment below relies on.
            Settle();

            NetMap.applicationIStore.Send(ApplicationAction.NewEnrollInDesktopLogin("handle-1", "cred-1"));
            Settle();
            // The enrolment first shows fingerprint selection. FingerprintsCaptured then moves it
            // to CreatePIN synchronously, with no Settle needed.
            Assert.Equal(MainWindowMode.NewOpened(MainWindowPage.FingerprintSelection), NetMap.mainWindowIStore.State.Item1.Mode);
            NetMap.DLNewFingerprintsIStore.Send(DLCaptureFingerprintsAction.FingerprintsCaptured);
            Assert.Equal(MainWindowMode.NewOpened(MainWindowPage.CreatePIN), NetMap.mainWindowIStore.State.Item1.Mode);
            var pin = new System.Security.SecureString();
            foreach (var c in "482916")
                pin.AppendChar(c);
            // The PIN is set before PINCaptured is sent. The final Settle runs the certificate
            // request.
            NetMap.DLNewPINIStore.Send(DLCapturePINAction.NewSetPIN(pin));
            NetMap.DLNewPINIStore.Send(DLCapturePINAction.PINCaptured);
            Settle();
            return events;
        }

        [Fact]
        public void ADesktopLoginEnrolmentEndsInSuccessOrWithTheServicesError()
        {
            // Arbitrary certificate contents: only whether the result is Ok or Error drives the
            // outcome.
            var cert = new global::KmEnvironment.ServiceMessages.CertInfo(new byte[] { 1, 2, 3 }, "ek", new byte[] { 9, 8, 7, 6 }, "device-1", "CN=alice", "1234", new string[0]);
            var events = Enrol(FSharpResult<global::KmEnvironment.ServiceMessages.CertInfo, string>.NewOk(cert));
            Assert.Equal(MainWindowMode.NewOpened(MainWindowPage.EnrollSuccess), NetMap.mainWindowIStore.State.Item1.Mode);
            // Exactly one event is emitted for a successful enrolment, with Outcome "success".
            Assert.Equal("success", Assert.Single(events).Outcome);

            // The second run reuses the same process-wide stores. events is a fresh list, so
            // Single counts only this run's event.
            events = Enrol(FSharpResult<global::KmEnvironment.ServiceMessages.CertInfo, string>.NewError("certificate request refused"));
            Assert.Equal(MainWindowMode.NewOpened(MainWindowPage.EnrollError), NetMap.mainWindowIStore.State.Item1.Mode);
            // The service's error text is stored verbatim in the enrol state and also becomes the
            // event's OutcomeDetail.
            Assert.Equal(FSharpOption<string>.Some("certificate request refused"), NetMap.DesktopLoginIStore.State.EnrollState.Error);
            var failure = Assert.Single(events);
            Assert.Equal(("failure", "certificate request refused"), (failure.Outcome, failure.OutcomeDetail));
        }

        /// <summary>The edit pages are the window's: EnrollEditView and the fingerprint pages the enrolment uses.</summary>
        [Fact]
        public void EditingADesktopLoginOpensTheEditPageAndItsFingerprintPages()
        {
            Start(WithCredentials(MockApp.Credential("cred-1", "handle-1")));
            NetMap.mainWindowIStore.Send(MainWindowAction.Open);
            NetMap.applicationIStore.Send(ApplicationAction.NewEditDesktopLoginEnrollment("handle-1"));
            Settle();
            Assert.Equal(MainWindowMode.NewOpened(MainWindowPage.EnrollEditView), NetMap.mainWindowIStore.State.Item1.Mode);
            // Navigating the edit settings to the fingerprint scan view changes the main window
            // page to FingerprintScan.
            NetMap.DesktopLoginIStore.Send(DLAction.NewEditSettingsAction(DLEditSettingsAction.NewNavigate(DLEditSettingsView.NewDLCaptureFingerprints(DLCaptureFingerprintsView.DLViewFingerprintScan))));
            Assert.Equal(MainWindowMode.NewOpened(MainWindowPage.FingerprintScan), NetMap.mainWindowIStore.State.Item1.Mode);
        }

        [Fact]
        public void AnAutomaticCheckFindsTheNewerReleaseOfTheManifest()
        {
            var release = new global::TelleNex.ManifestRelease(global::DorraFen.EndPointVars.EndPointVars.Channel, "New", "Summary", "http://localhost/setup.msi", new DateTime(2026, 1, 1), "", "", new global::TelleNex.ManifestFile[0]);
            var manifest = global::TelleNex.Manifest.ToJSON(new global::TelleNex.Manifest(new[] { new global::TelleNex.ManifestUpdate("99.0.0.0", true, new[] { release }) }));
            var offered = new List<Tuple<Version, global::TelleNex.ManifestRelease, bool, bool>>();
            // RequestUpdate yields the manifest JSON as if it had been downloaded. UpdateAvailable
            // records each offer instead of showing it.
            var app = new MockApp { RequestUpdate = Effect.pureEffect(FSharpOption<string>.Some(manifest)) };
            app.UpdateAvailable = FuncConvert.FromFunc((Tuple<Version, global::TelleNex.ManifestRelease, bool, bool> found) => { offered.Add(found); return global::DaldaBex.EffectTypes.Effect<Nothing>.empty; });
            Start(app);

            // Scheduling from the mock's current date makes the check due at once, and Settle runs
            // it.
            NetMap.updateIStore.Send(UpdateAction.NewScheduleInterval(MockScheduler.mockScheduler.Date));
            Settle();
            // One offer is expected: the parsed version, the release, the ManifestUpdate's flag
            // (true), and false.
            Assert.Equal(new[] { Tuple.Create(new Version(99, 0, 0, 0), release, true, false) }, offered);
            Assert.True(NetMap.updateIStore.State.status.IsIdle);
        }

        /// <summary>
        /// Every ToString here prints through F#'s "%+A", which calls ToString again on a value whose
        /// type it doesn't know as a union or record, until the stack overflows.
        /// </summary>
        [Fact]
        public void StatesActionsAndMessagesPrintThroughFSharpsFormat()
        {
            // Only supplies app.Kmc and app.Service to the list below.
            var app = new MockApp();
            var config = new global::EltaRio.Basic.CoreConfig("testing", "https://localhost", "", "9.9.9", "registry", "", "");
            var prompt = new HostMsg.AuthenticationPrompt("app", "id", new[] { new global::EltaRio.Basic.PromptDetails("label", "detail") });
            var outcome = new HostMsg.PolicyOutcome(null, FSharpOption<HostMsg.PolicyDenialReason>.Some(HostMsg.PolicyDenialReason.Failed));
            object[] values =
            {
                ImportCredentialsMode.CameraMode, DLEditSettingsAction.NewFingerprintsCheck(2), SecureFleetAction.NewSetEnabled(true),
                DLRecoveryKeysAction.NewRecoveryKeysMessage("keys"), DLCapturePINAction.ResetPIN, DLCapturePINView.DLViewCreatePIN,
                new CoreState(CoreMode.CoreReady, null, FSharpOption<global::EltaRio.Basic.CoreConfig>.Some(config), null),
                new ADUserInfo("ada@localhost", "localhost"), new DLUnenrollState(null, null, null, null, null, null, Microsoft.FSharp.Collections.FSharpList<string>.Empty, null),
                new DLEnrollPayload(null, "Ada", "tenant", "realm", "issuance", "ada@localhost", "target", "initiator", "subject", "correlation"),
                new DL2State(null, FSharpOption<string>.Some("identity"), null), new UserVerificationInternalRequest(new UserVerificationRequest("caption", "message", false), 1),
                app.Kmc, PerformanceEnvironment.mock, app.Service, Scheduler.Dispatcher.main(AsyncEnvironment.mock),
                new global::CoreClient.CoreClient.CallbackParams<Unit>(null, null), new CoreMsg.CreateCredentialV2Request(null),
                new CoreMsg.DeleteProfileRequest("profile"), new CoreMsg.DeleteCredentialRequest("credential"), new CoreMsg.DeleteAllProfilesRequest(null),
                new CoreMsg.DlUnenrollRequest(new CoreMsg.DlUnenroll("credential", "ada@localhost", "localhost", "https://localhost")),
                new CoreMsg.ModernWDLEnroll("type", "device", "id", "subject", "ada@localhost", "pin", "initiator", "tenant", "realm", "Ada"),
                new CoreMsg.ExportV3Request(null), new CoreMsg.HandleUrlRequest(new CoreMsg.HandleUrl("https://localhost", "", null, null, false)),
                CoreMsg.VerifyUserError.VerificationCanceled, new HostMsg.AuthenticationPromptRequest(prompt),
                new HostMsg.BiAuthenticate("operation", null, "https://localhost", "", "message", "", outcome), new HostMsg.CheckFeatureFlags(new[] { HostMsg.FeatureFlags.IsInternalBuild }),
                new HostMsg.GetFilePath(null), new HostMsg.ExportRequestReceivedRequest(Tuple.Create("request", new byte[] { 1 })),
                new HostMsg.ImportStartedRequest("started"), new HostMsg.ImportManifestReceivedRequest("manifest"), new HostMsg.ImportRequestsToSignRequest("requests"),
                new HostMsg.ImportReceivedSignedRequest("signed"), new HostMsg.MigrateDatabase("id"), new HostMsg.SelectCredentialRequest(new HostMsg.CoreCredentialV0[0]),
                new global::EltaRio.Basic.WebServerRequest("https://localhost", null, null),
                new global::DaldaBex.RecordingStore.StateRecord<int, string>(0, Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.RecordingStore.ActionRecord<int, string>>.Cons(new global::DaldaBex.RecordingStore.ActionRecord<int, string>("add", 1), Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.RecordingStore.ActionRecord<int, string>>.Empty)),
                global::SyroFenLogic.ApplicationAction.Initialize,
            };
            // A non-empty string also shows that ToString returned at all rather than overflowing
            // the stack.
            Assert.All(values, v => Assert.False(string.IsNullOrEmpty(v.ToString())));
            // A union case with no fields prints as its bare case name.
            Assert.Equal("CameraMode", ImportCredentialsMode.CameraMode.ToString());
        }
    }

    /// <summary>
    /// Names the collection used by JalriTroTests and keeps it from running in parallel with other
    /// tests.
    /// </summary>
    [CollectionDefinition("JalriTro", DisableParallelization = true)]
    public class JalriTroCollection { }
}
