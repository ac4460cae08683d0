using System;
using Microsoft.FSharp.Core;
using Xunit;
using global::KmEnvironment;
using static global::KmEnvironment.RemoteConfigEnvironment;

namespace Security.Tests.KmEnvironment
{
    /// <summary>The app's remoteConfig effects (RemoteConfigEffects.live).</summary>
    [Collection("KmEnvironment")]
    public class RemoteConfigTests
    {
        private const string Datafile = @"{
            ""featureFlags"": [
                { ""id"": ""f1"", ""key"": ""toast_duration"", ""rolloutId"": ""r1"", ""variables"": [ { ""id"": ""v1"", ""key"": ""duration"", ""type"": ""integer"", ""defaultValue"": ""5000"" } ] },
                { ""id"": ""f2"", ""key"": ""secure_fleet"", ""rolloutId"": ""r2"", ""variables"": [] } ],
            ""rollouts"": [
                { ""id"": ""r1"", ""experiments"": [ { ""variations"": [ { ""featureEnabled"": true, ""variables"": [ { ""id"": ""v1"", ""value"": ""3000"" } ] } ] } ] },
                { ""id"": ""r2"", ""experiments"": [ { ""variations"": [ { ""featureEnabled"": false, ""variables"": [] } ] } ] } ] }";

        public RemoteConfigTests(KmEnvironmentFixture env) { }

        [Fact]
        public void WhenTheDownloadFailsTheClientStartsFromTheCachedFile()
        {
            var rc = RemoteConfigEffects.live;
            string path = KmEnvironmentFixture.First(rc.DataFileURL).ResultValue;
            Assert.True(KmEnvironmentFixture.First(rc.SaveDataFile.Invoke(Tuple.Create(path, Datafile))).IsOk);
            var client = KmEnvironmentFixture.First(rc.CreateClient.Invoke(Tuple.Create("sdk-key", 60.0)).Invoke(null));

            // The configured datafile URL answers nothing here, so the download fails...
            Assert.True(KmEnvironmentFixture.First(rc.StartWithoutDataFile.Invoke(client)).IsException);
            // ...and the file cached by an earlier run starts the client instead.
            var cached = KmEnvironmentFixture.First(rc.LoadDataFile.Invoke(path));
            Assert.True(KmEnvironmentFixture.First(rc.StartWithDataFile.Invoke(Tuple.Create(client, cached.ResultValue))).IsStarted);

            var features = KmEnvironmentFixture.First(rc.GetEnabledFeatures.Invoke(Tuple.Create(client, new RemoteConfigAttributes("app-1", false, "windows", "1.0.0"))));
            Assert.Equal(new[] { "toast_duration" }, features.Keys);
            Assert.Contains("\"duration\": \"3000\"", features["toast_duration"]);
        }

        [Fact]
        public void AMissingCacheFileIsAnErrorNotAnException()
        {
            var missing = KmEnvironmentFixture.First(RemoteConfigEffects.live.LoadDataFile.Invoke(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"))));
            Assert.True(missing.IsError);
        }
    }
}
