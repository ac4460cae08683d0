using CoreClient;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Security.Tests.CoreClient
{
    public class JsonResponseTests
    {
        [Fact]
        public void AnExportBindReplyWithoutACustomMatchMessageIsAccepted()
        {
            // An Export with no fields must parse, with the optional custom_match_msg left null.
            var reply = JsonResponse.parseCredentialBindV0(JObject.Parse("{\"Export\":{}}"));

            // On failure, the parse error is shown as the assertion message.
            Assert.True(reply.IsOk, reply.IsError ? reply.ErrorValue.ToString() : null);
            var export = Assert.IsType<HostMsg.CredentialBindResponse.ExportV3BindResponse>(reply.ResultValue);
            Assert.Null(export.Item.custom_match_msg);
        }
    }
}
