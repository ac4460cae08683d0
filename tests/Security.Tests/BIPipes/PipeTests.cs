using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using BIPipes;
using Xunit;

namespace Security.Tests.BIPipes
{
    public class PipeTests
    {
        private class Server : PipeServer
        {
            public Server(string name) : base(name, false) { }
            public Link Last;
            public override PipeClient OnNewClient(ulong handle) => Last = new Link(this, handle);
        }

        private class Link : PipeClient
        {
            public Link(PipeServer server, ulong handle) : base(server, handle) { }
            public readonly MemoryStream Read = new MemoryStream();
            public readonly ManualResetEventSlim Connected = new ManualResetEventSlim(), Disconnected = new ManualResetEventSlim();
            protected override void OnRead(byte[] buffer) { lock (Read) Read.Write(buffer); }
            protected override void OnConnected() => Connected.Set();
            protected override void OnDisconnected() => Disconnected.Set();
        }

        private class Connection : PipeConnection
        {
            public readonly MemoryStream Read = new MemoryStream();
            public override void OnRead(byte[] buffer) { lock (Read) Read.Write(buffer); }
        }

        /// <summary>
        /// Expected wire form of one packet: the payload length as an 8-byte ulong in machine byte
        /// order, then the payload. A 3-byte payload frames to 11 bytes.
        /// </summary>
        private static byte[] Frame(byte[] data) => BitConverter.GetBytes((ulong)data.Length).Concat(data).ToArray();

        private static long Length(MemoryStream read) { lock (read) return read.Length; }

        /// <summary>
        /// Polls every 10 ms until at least length bytes have arrived or 5 s have passed, then
        /// returns whatever is there. A short read then fails the equality check instead of hanging
        /// the test.
        /// </summary>
        private static byte[] WaitFor(MemoryStream read, int length)
        {
            var clock = Stopwatch.StartNew();
            while (Length(read) < length && clock.ElapsedMilliseconds < 5000) Thread.Sleep(10);
            lock (read) return read.ToArray();
        }

        [Fact]
        public void PacketsArriveFramedAndWholeBothWaysAndDisconnectReachesTheServer()
        {
            // A fresh pipe name per run keeps any other server from answering this client.
            string name = "bipipes-" + Guid.NewGuid().ToString("N");
            var server = new Server(name);
            Assert.True(server.Start().Succeeded);
            try
            {
                var client = new Connection();
                Assert.Null(client.Connect(name, 2000));
                Assert.True(client.IsConnected());

                // A 1 MiB payload followed by a small one checks that packet boundaries survive a
                // large write.
                byte[] big = new byte[1 << 20];
                new Random(5).NextBytes(big);
                byte[] small = System.Text.Encoding.UTF8.GetBytes("{\"Type\":\"QueryEnrollment\"}");
                Assert.True(client.WritePacket(big).Succeeded);
                Assert.True(client.WritePacket(small).Succeeded);

                SpinWait.SpinUntil(() => server.Last != null, 5000);
                Link link = server.Last;
                Assert.True(link.Connected.Wait(5000));
                byte[] expected = Frame(big).Concat(Frame(small)).ToArray();
                Assert.Equal(expected, WaitFor(link.Read, expected.Length));
                Assert.Equal((uint)Environment.ProcessId, link.PID);
                Assert.Equal(Environment.ProcessPath, link.Path);
                Assert.Same(link, Assert.Single(server.Clients));

                byte[] reply = System.Text.Encoding.UTF8.GetBytes("{\"type\":\"url_success\"}");
                Assert.True(server.WritePacketToClient(link.Handle, reply).Succeeded);
                Assert.Equal(Frame(reply), WaitFor(client.Read, reply.Length + 8));

                // A raw pipe client that never sends a frame. It is used only to check that
                // dropping it removes its own link and leaves the first one.
                var other = new NamedPipeClientStream(".", name, PipeDirection.InOut);
                other.Connect(2000);
                Assert.True(SpinWait.SpinUntil(() => server.Last != link, 5000));
                Link otherLink = server.Last;
                other.Dispose();
                Assert.True(otherLink.Disconnected.Wait(5000));
                Assert.Same(link, Assert.Single(server.Clients));
                // Writing to the handle of a client that is gone has to fail.
                Assert.True(server.WritePacketToClient(otherLink.Handle, reply).Failed);
            }
            finally
            {
                server.Close();
            }
        }

        [Fact]
        public void ConnectToAPipeNoServerHoldsFailsWithinItsTimeout()
        {
            var clock = Stopwatch.StartNew();
            // With a 300 ms timeout, the 3 s bound leaves slack for a slow machine but still
            // catches a connect that ignores its timeout.
            string error = new Connection().Connect("bipipes-none-" + Guid.NewGuid().ToString("N"), 300);
            Assert.NotNull(error);
            Assert.InRange(clock.ElapsedMilliseconds, 0, 3000);
        }
    }
}
