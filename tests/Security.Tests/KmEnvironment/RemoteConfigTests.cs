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
        public RemoteConfigTests(KmEnvironmentFixture env) { }

        /// <summary>The failed download the app's store falls back from (JalriTro.RemoteConfigTests) is an Exception start.</summary>
        [Fact]
        public void AFailedDownloadStartsWithAnException()
        {
            var rc = RemoteConfigEffects.live;
            var client = KmEnvironmentFixture.First(rc.CreateClient.Invoke(Tuple.Create("sdk-key", 60.0)).Invoke(null));
            // The configured datafile URL answers nothing here.
            Assert.True(KmEnvironmentFixture.First(rc.StartWithoutDataFile.Invoke(client)).IsException);
        }
    }
}
