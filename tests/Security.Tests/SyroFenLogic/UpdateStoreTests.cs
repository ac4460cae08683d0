using System;
using System.Collections.Generic;
using System.Linq;
using DaldaBex;
using DalriLio;
using DorraFen.EndPointVars;
using KmEnvironment;
using Microsoft.FSharp.Core;
using SyroFenEnvironment;
using SyroFenLogic;
using TelleNex;
using Xunit;
using ZendaLix.ServiceMessages;
using Environment = SyroFenEnvironment.Environment;

namespace Security.Tests.SyroFenLogic
{
    /// <summary>The service's update store under the mock environment and the mock scheduler.</summary>
    public class UpdateStoreTests
    {
        string manifest;
        readonly List<UpdateProgress> progress = new List<UpdateProgress>();

        /// <summary>
        /// xunit builds a new instance per test, so each test gets its own manifest and progress
        /// list. The mock environment is used as is, except for two parts. Fetching the manifest
        /// reads the manifest field, and null gives None. Reporting progress appends to the
        /// progress list.
        /// </summary>
        public UpdateStoreTests()
        {
            EndPointVars.InitJsonConfig();
            Environment m = Environment.mock;
            EnvironmentModule.Current = new Environment(m.fatal,
                new Effect.Effect<FSharpOption<string>>(FuncConvert.FromAction((FSharpFunc<FSharpOption<string>, Unit> cb) => cb.Invoke(manifest == null ? null : FSharpOption<string>.Some(manifest)))),
                m.getUpdatesDisabled, m.getCurrentTime, m.getNextUpdateTime, m.setNextUpdateTime, m.log, m.mainScheduler, m.backgroundScheduler,
                FuncConvert.FromFunc((UpdateProgress p) => new Effect.Effect<Nothing>(FuncConvert.FromAction((FSharpFunc<Nothing, Unit> _) => progress.Add(p)))));
            // A new mock scheduler per test, so actions queued by an earlier test never run in
            // this one.
            MockScheduler.mockScheduler = MockScheduler.makeMockScheduler;
            // The program store is process-wide, so it is started only once, by whichever test
            // comes first.
            if (NetMap.programIStore.State == null)
                NetMap.programIStore.Send(ProgramAction.NewStart(""));
        }

        /// <summary>
        /// Each version gets one "development" release whose notes are "notes " plus the version.
        /// The notes therefore show which version was picked.
        /// </summary>
        static string ManifestOf(params string[] versions) => Manifest.ToJSON(new Manifest(versions.Select(v =>
            new ManifestUpdate(v, true, new[] { new ManifestRelease("development", "t", "s", "u", DateTime.Today, "notes " + v, "n", new ManifestFile[0]) })).ToArray()));

        /// <summary>Runs what the mock scheduler has due now, and what that queues in turn.</summary>
        static void RunDue()
        {
            // addTime(Zero) runs what is due now. It loops because those actions may queue further
            // immediate ones.
            while (MockScheduler.mockScheduler.Actions.Any(a => a.When.IsImmediately))
                MockScheduler.addTime(TimeSpan.Zero);
        }

        static UpdateState State => NetMap.updateIStore.State;

        [Fact]
        public void AutomaticCheckFindsNewerRelease()
        {
            manifest = ManifestOf("1.5.0.0", "2.0.0.0", "0.9.0.0");
            NetMap.applicationIStore.Send(ApplicationAction.Initialize);
            RunDue();

            var (version, release, automatic) = State.PendingUpdate.Value;
            Assert.Equal(new Version(2, 0, 0, 0), version);
            Assert.Equal("notes 2.0.0.0", release.Notes);
            Assert.True(automatic);
            Assert.Empty(progress);
        }

        [Fact]
        public void AutomaticCheckWithoutNewerReleaseLeavesItEmptyUntilTheHourlyCheck()
        {
            manifest = ManifestOf("1.0.0.0", "0.9.0.0");
            NetMap.applicationIStore.Send(ApplicationAction.Initialize);
            RunDue();
            Assert.Null(State.PendingUpdate);

            // The manifest is swapped before the clock moves, so only the next scheduled check can
            // see 1.0.0.1.
            manifest = ManifestOf("1.0.0.1");
            // At 59 minutes no check has run yet. The 60th minute triggers it.
            MockScheduler.addTime(TimeSpan.FromMinutes(59));
            RunDue();
            Assert.Null(State.PendingUpdate);
            MockScheduler.addTime(TimeSpan.FromMinutes(1));
            RunDue();
            Assert.Equal(new Version(1, 0, 0, 1), State.PendingUpdate.Value.Item1);
        }

        [Fact]
        public void ManualCheckWithForcedErrorEndsInItsState()
        {
            manifest = ManifestOf("2.0.0.0");
            NetMap.updateIStore.Send(UpdateAction.NewManualCheckForUpdate("S-1-5-21-1", ForceUpdateErrorType.InvalidManifest, "2.0.0.0"));
            RunDue();
            NetMap.updateIStore.Send(UpdateAction.NewManualCheckForUpdate("S-1-5-21-1", ForceUpdateErrorType.UpToDate, "2.0.0.0"));
            RunDue();

            Assert.Equal(new[] { ProgressState.Errored, ProgressState.Complete }, progress.Select(p => p.ProgressState));
            Assert.All(progress, p => Assert.Equal("S-1-5-21-1", p.SID));
            Assert.Null(State.PendingUpdate);
        }

        [Fact]
        public void ManualCheckReportsAManifestThatDoesNotParse()
        {
            // "two" does not parse as a version, so the manual check reports "Invalid version
            // number." to the asking SID.
            manifest = ManifestOf("two");
            NetMap.updateIStore.Send(UpdateAction.NewManualCheckForUpdate("S-1-5-21-2", ForceUpdateErrorType.NoUpdateError, "two"));
            RunDue();

            var error = Assert.Single(progress);
            Assert.Equal((ProgressState.Errored, "Invalid version number.", "S-1-5-21-2"), (error.ProgressState, error.ErrorInfo, error.SID));
            Assert.Null(State.PendingUpdate);
        }
    }
}
