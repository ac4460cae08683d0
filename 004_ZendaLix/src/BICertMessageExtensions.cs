/*
 * Wraps any message content in a BIMessage routed by its InstanceId, with the content's JSON as
 * MessageData.
 */
using Newtonsoft.Json;

namespace ZendaLix
{
    public static class BICertMessageExtensions
    {
        public static BIMessage Envelope<T>(this T req) where T : IMessageContent
        {
            return new BIMessage
            {
                ProcessorId = req.InstanceId,
                MessageData = JsonConvert.SerializeObject(req)
            };
        }
    }
}
