using System;
using System.IO.Pipes;
using System.Threading.Tasks;

namespace BIPipes
{
    /// <summary>What both ends share: the frame written for a packet, and the read loop.</summary>
    internal static class Pipe
    {
        /// <summary>
        /// A packet goes out as its length (8 bytes, machine byte order) and then its bytes, in one
        /// write under the stream's lock so packets from several threads never interleave.
        /// </summary>
        public static PipeResult Write(PipeStream stream, byte[] data, Action<uint> onWrite)
        {
            if (stream == null)
            {
                return new PipeResult("Pipe is not connected.");
            }

            byte[] frame = new byte[sizeof(ulong) + data.Length];
            BitConverter.TryWriteBytes(frame, (ulong)data.Length);
            data.CopyTo(frame, sizeof(ulong));

            try
            {
                lock (stream)
                {
                    stream.Write(frame);
                    stream.Flush();
                }
            }
            catch (Exception e)
            {
                return new PipeResult(e.Message);
            }

            onWrite((uint)frame.Length);
            return PipeResult.Success;
        }

        /// <summary>
        /// Hands every chunk read to onRead as it comes (the readers put the frames back together),
        /// until the other end closes; a failed read goes to onError first.
        /// </summary>
        public static async Task ReadLoop(PipeStream stream, Action<byte[]> onRead, Action<uint> onError)
        {
            byte[] buffer = new byte[65536];

            try
            {
                int count;
                while ((count = await stream.ReadAsync(buffer)) > 0)
                {
                    onRead(buffer.AsSpan(0, count).ToArray());
                }
            }
            catch (ObjectDisposedException)
            {
                // Closed on this side.
            }
            catch (Exception e)
            {
                onError((uint)e.HResult);
            }
        }
    }
}
