using System;
using System.IO;
using System.IO.Pipes;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace BIPipes
{
    /// <summary>
    /// The server's end of one connection. The hooks run on the connection's read loop: OnConnected
    /// once, OnRead for every chunk as it arrives, OnDisconnected once at the end.
    /// </summary>
    public abstract class PipeClient
    {
        private readonly PipeServer server;

        protected PipeClient(PipeServer server, ulong handle)
        {
            this.server = server;
            Handle = handle;
        }

        public ulong Handle { get; }

        /// <summary>The process at the other end; 0 where the system can't tell.</summary>
        public uint PID { get; private set; }

        /// <summary>The other end's user: on Linux its uid as a Unix-user SID (S-1-22-1-uid); null where unknown.</summary>
        public string SID { get; private set; }

        /// <summary>The other end's executable; null where unknown.</summary>
        public string Path { get; private set; }

        internal NamedPipeServerStream Stream { get; private set; }

        public PipeResult WritePacket(byte[] data)
        {
            return Pipe.Write(Stream, data, OnWrite);
        }

        protected virtual void OnRead(byte[] buffer)
        {
        }

        protected virtual void OnConnected()
        {
        }

        protected virtual void OnWrite(uint nWritten)
        {
        }

        protected virtual void OnError(uint nCode)
        {
        }

        protected virtual void OnDisconnected()
        {
        }

        internal async Task Run(NamedPipeServerStream stream)
        {
            Stream = stream;
            ReadPeer();
            try
            {
                OnConnected();
                await Pipe.ReadLoop(stream, OnRead, OnError);
            }
            finally
            {
                server.Remove(Handle);
                stream.Dispose();
                OnDisconnected();
            }
        }

        /// <summary>Linux tells a Unix socket's peer (pid, uid, gid) through SO_PEERCRED.</summary>
        private void ReadPeer()
        {
            if (!OperatingSystem.IsLinux())
            {
                return;
            }

            try
            {
                byte[] cred = new byte[12];
                using (var socket = new Socket(new SafeSocketHandle(Stream.SafePipeHandle.DangerousGetHandle(), false)))
                {
                    socket.GetRawSocketOption(1, 17, cred);  // SOL_SOCKET, SO_PEERCRED
                }

                PID = BitConverter.ToUInt32(cred, 0);
                SID = "S-1-22-1-" + BitConverter.ToUInt32(cred, 4);
                Path = File.ResolveLinkTarget($"/proc/{PID}/exe", false)?.FullName;
            }
            catch (Exception)
            {
                // Another user's process may hide its executable.
            }
        }
    }
}
