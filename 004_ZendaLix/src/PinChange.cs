/*
 * Pin-change request and reply; the request routes to the PinChange processor.
 */
using System.Runtime.Serialization;

namespace ZendaLix
{
    public class BIPinChangeResponse
    {
        public string Message { get; set; }
        public int Response { get; set; }
    }

    public class BIPinChangeMessage : IMessageContent
    {
        [DataMember]
        public string UserSid { get; set; }
        public string PreviousPin { get; set; }
        public string NewPin { get; set; }
        /// <summary>
        /// Without a DataContract, the JSON includes every public property, and the setter discards
        /// incoming values.
        /// </summary>
        public string InstanceId { get => SupportedMessageTypes.PinChange; set { } }
    }
}
