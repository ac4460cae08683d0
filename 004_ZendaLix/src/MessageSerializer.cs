/*
 * Frames pipe messages as JSON strings written by BinaryWriter, so each message is a length prefix
 * followed by UTF-8 bytes, and reads them back the same way.
 */
using Newtonsoft.Json;
using System.IO;
using System.IO.Pipes;
using System.Security.Principal;
using System.Text;

namespace ZendaLix
{
    public static class MessageSerializer
    {
        public static void Serialize<T>(this PipeStream stream, T message)
        {
            // With leaveOpen set to true, the pipe stays usable after the writer is disposed.
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8, true))
            {
                var json = JsonConvert.SerializeObject(message);
                writer.Write(json);
            }
        }

        public static T Deserialize<T>(this PipeStream stream)
        {
            using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true))
            {
                var messageLines = reader.ReadString();
                return JsonConvert.DeserializeObject<T>(messageLines);
            }
        }
    }
}
