using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Xunit;
using global::JalriTro;

namespace Security.Tests.JalriTro
{
    [Collection("JalriTro")]
    public class DLAzurePublishTests
    {
        /// <summary>The publish reducer fed back the actions of its own effects, as the store does.</summary>
        [Fact]
        public void APublishForAUserNeitherAzureNorHybridJoinedEndsWithNoState()
        {
            // The mock environment is in place before any effect runs.
            global::KmEnvironment.Environment.Current = new MockApp().Build();
            var reduce = DLAzurePublish.DLAzurePublishReducer.reduce;
            var start = DLAzurePublishAction.NewStartPublish(global::KmEnvironment.User.DomainDirectoryUserMock, new byte[] { 1, 2, 3 });
            // None: there is no publish state before the start.
            var started = reduce.Invoke(FSharpOption<DLAzurePublishState>.None).Invoke(start);
            var state = started.Item1;
            var sent = new List<DLAzurePublishAction>();
            // Each effect's actions are only recorded here; they are fed back in order once all
            // effects have run.
            foreach (var effect in started.Item2)
                effect.run.Invoke(FuncConvert.FromAction((DLAzurePublishAction action) => sent.Add(action)));
            foreach (var action in sent)
                state = reduce.Invoke(state).Invoke(action).Item1;
            // Exactly one action comes back, the publish result, and after it the reducer keeps no
            // state.
            Assert.True(Assert.Single(sent).IsPublishAzureCertResult);
            Assert.Null(state);
        }
    }
}
