using System;
using System.IO;
using Microsoft.FSharp.Core;
using Xunit;
using global::JalriTro;
using global::KmEnvironment;
using static global::KmEnvironment.RemoteConfigEnvironment;
using Effect = global::DaldaBex.Effect;

namespace Security.Tests.JalriTro
{
    /// <summary>
    /// The app's remote config as its store runs it: over the live file, client and feature
    /// effects, with the cache file in a folder of the test's own and the download (the network)
    /// answered by the test.
    /// </summary>
    [Collection("JalriTro")]
    public class RemoteConfigTests
    {
        /// <summary>
        /// One feature, toast_duration, whose duration variable defaults to 5000 while its
        /// rollout's variation sets 3000. The tests read 3000 back, so the rollout's value is the
        /// one taken.
        /// </summary>
        private const string Datafile = @"{
            ""featureFlags"": [ { ""id"": ""f1"", ""key"": ""toast_duration"", ""rolloutId"": ""r1"", ""variables"": [ { ""id"": ""v1"", ""key"": ""duration"", ""type"": ""integer"", ""defaultValue"": ""5000"" } ] } ],
            ""rollouts"": [ { ""id"": ""r1"", ""experiments"": [ { ""variations"": [ { ""featureEnabled"": true, ""variables"": [ { ""id"": ""v1"", ""value"": ""3000"" } ] } ] } ] } ] }";

        /// <summary>
        /// Runs once before any test here, so EndPointVars holds its configuration before the store
        /// starts.
        /// </summary>
        static RemoteConfigTests() => global::DorraFen.EndPointVars.EndPointVars.InitJsonConfig();

        /// <summary>Starts the remote config as the app instance id starts it, over this answer of the download.</summary>
        static global::KmEnvironment.RemoteConfig.RemoteConfig Run(RemoteConfigStartEvent download, string cache)
        {
            // A new mock scheduler for each start, so work queued by an earlier start never runs
            // in this one.
            MockScheduler.mockScheduler = MockScheduler.makeMockScheduler;
            // The datafile path answers the test's own cache file, so no run reads or writes the
            // app's real cache.
            var rc = MockApp.With(RemoteConfigEffects.live, "dataFileUrlEffect", Effect.pureEffect(FSharpResult<string, Exception>.NewOk(cache)));
            rc = MockApp.With(rc, "startListeningFunc", RemoteConfigEffects.mock.StartListeningForUpdates);
            // Every start without a datafile gets the given download answer, so the network is
            // never reached.
            rc = MockApp.With(rc, "startWithoutDataFileFunc", FuncConvert.FromFunc((RemoteConfigClient c) => Effect.pureEffect(download)));
            global::KmEnvironment.Environment.Current = MockApp.With(new MockApp().Build(), "remoteConfigEnvironment", rc);
            NetMap.programIStore.Send(ProgramAction.Initialize);
            // Run is called twice in one test, so the application is initialized only if it is not
            // yet active.
            if (!NetMap.applicationIStore.State.Mode.IsActive)
                NetMap.applicationIStore.Send(ApplicationAction.Initialize);
            // Needs appInstanceId, which is set only once the application has been initialized.
            NetMap.applicationIStore.Send(ApplicationAction.NewRemoteConfig(RemoteConfigAction.NewInitialize(NetMap.applicationIStore.State.appInstanceId.Value)));
            // Each zero-time tick runs what is queued now. Twenty ticks leave room for actions
            // that queue further actions before the state is read.
            for (int i = 0; i < 20; i++)
                MockScheduler.addTime(TimeSpan.Zero);
            return NetMap.applicationIStore.State.RemoteConfig.Config;
        }

        [Fact]
        public void AFailedDownloadStartsTheClientFromTheCachedFile()
        {
            var cache = Path.Combine(Directory.CreateTempSubdirectory().FullName, "remoteConfigDataFile.json");
            var failed = RemoteConfigStartEvent.NewException(new System.Net.Http.HttpRequestException("unreachable"));
            // With no cache file yet, a failed download has nothing to fall back on.
            Assert.True(Run(failed, cache).clientStartType.IsFailedToDownloadFile);

            File.WriteAllText(cache, Datafile);
            var config = Run(failed, cache);
            Assert.True(config.clientStartType.IsReadFromCachedFile);
            Assert.Contains("\"duration\": \"3000\"", config.latestFeatures.Item["toast_duration"]);
        }

        [Fact]
        public void ADownloadedDatafileStartsTheClientAndBecomesTheCache()
        {
            var cache = Path.Combine(Directory.CreateTempSubdirectory().FullName, "remoteConfigDataFile.json");
            var config = Run(RemoteConfigStartEvent.NewDataFile(Datafile), cache);
            Assert.Equal(global::KmEnvironment.RemoteConfig.RemoteConfigClientStartType.NewDownloadedFile(true), config.clientStartType);
            Assert.Equal(new[] { "toast_duration" }, config.latestFeatures.Item.Keys);
            // The downloaded datafile is written to the cache exactly as it came.
            Assert.Equal(Datafile, File.ReadAllText(cache));
        }
    }
}
