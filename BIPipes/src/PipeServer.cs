using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BIPipes
{
    /// <summary>
    /// A named pipe that many clients may open at once. Each connection gets a handle and the
    /// PipeClient that OnNewClient makes for it.
    /// </summary>
    public abstract class PipeServer
    {
        private readonly string name;
        private readonly bool secure;
        /// <summary>
        /// Handles start at 1 and are never reused while the server lives.
        /// </summary>
        private readonly ConcurrentDictionary<ulong, PipeClient> clients = new ConcurrentDictionary<ulong, PipeClient>();
        private readonly CancellationTokenSource closing = new CancellationTokenSource();
        private NamedPipeServerStream listener;
        private ulong lastHandle;

        /// <summary>A secure pipe may be opened by every user (the service's); otherwise only by its owner.</summary>
        protected PipeServer(string name, bool secure)
        {
            this.name = name;
            this.secure = secure;
        }

        public abstract PipeClient OnNewClient(ulong handle);

        /// <summary>The clients connected now.</summary>
        public PipeClient[] Clients => clients.Values.ToArray();

        public PipeResult Start()
        {
            try
            {
                // Made here rather than in Accept so a pipe that can't be created fails Start.
                listener = Listen();
                if (secure && !OperatingSystem.IsWindows())
                {
                    // On Unix the pipe is a socket file, and connecting to it needs write access.
                    File.SetUnixFileMode(Path.Combine(Path.GetTempPath(), "CoreFxPipe_" + name),
                        (UnixFileMode)0x1FF);
                }
            }
            catch (Exception e)
            {
                return new PipeResult(e.Message);
            }

            // Accept runs on the thread pool; Start returns once the first instance exists.
            Task.Run(Accept);
            return PipeResult.Success;
        }

        public PipeResult WritePacketToClient(ulong handle, byte[] data)
        {
            if (!clients.TryGetValue(handle, out PipeClient client))
            {
                return new PipeResult($"No pipe client {handle}.");
            }

            return client.WritePacket(data);
        }

        public void Close()
        {
            // Cancel comes before the disposals, so Accept treats the error they cause as closing
            // and logs nothing.
            closing.Cancel();
            listener?.Dispose();
            foreach (PipeClient client in clients.Values)
            {
                // Disposing the stream ends that client's read loop, which then removes it and
                // runs OnDisconnected.
                client.Stream.Dispose();
            }
        }

        internal void Remove(ulong handle)
        {
            clients.TryRemove(handle, out PipeClient _);
        }

        private NamedPipeServerStream Listen()
        {
            return new NamedPipeServerStream(name, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances,
                PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
        }

        private async Task Accept()
        {
            while (!closing.IsCancellationRequested)
            {
                NamedPipeServerStream stream = listener;
                try
                {
                    await stream.WaitForConnectionAsync(closing.Token);
                    // A new instance is made right after each connection so the next client can
                    // connect while this one is served. A failure creating it also ends accepting.
                    listener = Listen();
                }
                catch (Exception e)
                {
                    // A stop caused by Close is not logged.
                    if (!closing.IsCancellationRequested)
                    {
                        BILogging.Log.Write($"Pipe server '{name}' stopped accepting: {e.Message}");
                    }
                    return;
                }

                ulong handle = Interlocked.Increment(ref lastHandle);
                PipeClient client = OnNewClient(handle);
                // Added before Run, so the Remove in Run's finally finds it.
                clients[handle] = client;
                // Not awaited, so clients are served at the same time and the loop goes on to wait
                // for the next one.
                _ = client.Run(stream);
            }
        }
    }
}
