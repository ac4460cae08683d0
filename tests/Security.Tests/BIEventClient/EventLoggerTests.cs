using System.Linq;
using global::BIEventBridge;
using global::BIEventClient;
using global::BIEventClient.Models;
using Xunit;

namespace Security.Tests.BIEventClient
{
    public class EventLoggerTests
    {
        [Fact]
        public void PushesEmitsAndPopsThroughTheBridge()
        {
            var logger = Global.NewLogger();
            var data = new ClientWdlEnrollment { JoinType = DirectoryUserJoinType.AZURE_AD_JOINED, Upn = "user@example.test" };
            var built = ClientEvent.Builder(EventType.CLIENT_WDL_ENROLLMENT, data).Outcome("success").Build();
            using (logger.PushCorrelationId("corr-1"))
            {
                using (logger.PushCredentialInfo("cred-1", "tenant-1", "realm-1", 2))
                    logger.Emit(built);
                logger.Emit(built);
            }
            logger.Emit(built);

            var kept = BIEvent.Events.Where(e => e.Json.Contains("user@example.test")).ToList();
            Assert.Equal(3, kept.Count);
            Assert.Equal(new[] { "correlation_id=corr-1", "credential=cred-1;tenant=tenant-1;realm=realm-1;version=2" }, kept[0].Context);
            Assert.Equal(new[] { "correlation_id=corr-1" }, kept[1].Context);
            Assert.Empty(kept[2].Context);
            Assert.Contains("\"event_type\":\"CLIENT_WDL_ENROLLMENT\"", kept[0].Json);
            Assert.Contains("\"join_type\":\"AZURE_AD_JOINED\"", kept[0].Json);
        }
    }
}
