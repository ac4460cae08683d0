/*
 * Ping request and reply; the reply reports enrollment state as a BIPingResponse.
 */
using System.Runtime.Serialization;

namespace ZendaLix
{
    public class SyroFenPingResponse
    {
        public string Message { get; set; }
        public BIPingResponse Response { get; set; }
    }

    public class SyroFenPingMessage : IMessageContent
    {
        [DataMember]
        public string UserSid { get; set; }
        /// <summary>
        /// Serialized like every other public property because the class lacks a DataContract; set
        /// values are discarded.
        /// </summary>
        public string InstanceId { get => SupportedMessageTypes.ServicePing; set { } }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public string ProfileHandle { get; set; }
    }
}
