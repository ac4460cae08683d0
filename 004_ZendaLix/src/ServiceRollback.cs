/*
 * Rollback request and reply; the request carries a user SID, a message and a profile handle and
 * routes to the Rollback processor.
 */
using System.Runtime.Serialization;

namespace ZendaLix
{
    public class SyroFenRollbackResponse
    {
        public string Message { get; set; }
        public int Response { get; set; }
    }

    public class SyroFenRollbackMessage : IMessageContent
    {
        [DataMember]
        public string UserSid { get; set; }
        public string InstanceId { get => SupportedMessageTypes.Rollback; set { } }
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string ProfileHandle { get; set; }
    }
}
