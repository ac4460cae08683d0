using System.IO.Pipes;
using Xunit;
using ZendaLix;

namespace Security.Tests.ZendaLix
{
    public class MessageSerializerTests
    {
        [Fact]
        public void BIMessageRoundTripsThroughAPipe()
        {
            // One-way pair on one thread: the server end only writes and the client end only
            // reads.
            using var server = new AnonymousPipeServerStream(PipeDirection.Out);
            using var client = new AnonymousPipeClientStream(PipeDirection.In, server.ClientSafePipeHandle);
            server.Serialize(new BIMessage { ProcessorId = "ping", MessageData = "{\"a\":1}" });

            var received = client.Deserialize<BIMessage>();

            Assert.Equal("ping", received.ProcessorId);
            Assert.Equal("{\"a\":1}", received.MessageData);
        }
    }
}
