using System;
using System.IO.Pipes;
using System.Threading.Tasks;

namespace BIPipes
{
    /// <summary>
    /// The client's end of a named pipe. After Connect the hooks run on the read loop: OnConnected
    /// once, OnRead for every chunk as it arrives, OnDisconnected once when the pipe closes.
    /// </summary>
    public class PipeConnection
    {
        private NamedPipeClientStream stream;

        /// <summary>Returns null once connected, or why it could not connect within timeoutMs.</summary>
        public string Connect(string pipeName, uint timeoutMs)
        {
            var pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
            try
            {
                pipe.Connect((int)Math.Min(timeoutMs, int.MaxValue));
            }
            catch (Exception e)
            {
                pipe.Dispose();
                return e.Message;
            }

            stream = pipe;
            OnConnected();
            Task.Run(() => Read(pipe));
            return null;
        }

        public bool IsConnected()
        {
            return stream != null && stream.IsConnected;
        }

        /// <summary>Closes the pipe; the read loop then ends with OnDisconnected.</summary>
        public void Close()
        {
            stream?.Dispose();
        }

        public PipeResult WritePacket(byte[] data)
        {
            return Pipe.Write(stream, data, _ => { });
        }

        public virtual void OnRead(byte[] buffer)
        {
        }

        public virtual void OnConnected()
        {
        }

        public virtual void OnError(uint nCode)
        {
        }

        public virtual void OnDisconnected()
        {
        }

        private async Task Read(NamedPipeClientStream pipe)
        {
            try
            {
                await Pipe.ReadLoop(pipe, OnRead, OnError);
            }
            finally
            {
                stream = null;
                pipe.Dispose();
                OnDisconnected();
            }
        }
    }
}
