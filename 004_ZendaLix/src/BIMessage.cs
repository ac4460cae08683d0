using System.Runtime.Serialization;

namespace ZendaLix
{
    [DataContract]
    public class BIResponse
    {       
        [DataMember]
        public BIResponseType ResponseType { get; set; }
        [DataMember]
        public string ResponseData { get; set; }
        /// <summary>
        /// Builds a new instance on every read, so callers may change it freely.
        /// </summary>
        public static BIResponse Unsupported => new BIResponse { ResponseType = BIResponseType.Unsupported, ResponseData = "Unsupported" };       
    }
    
    [DataContract]
    public class BIMessage
    {
        [DataMember]
        public string ProcessorId { get; set; } //required to find the correct processor that can handle the message
        [DataMember]
        public string MessageData { get; set; } //data need for the processor to handle the message
        /// <summary>
        /// Prints the routing id only, never the payload.
        /// </summary>
        public override string ToString()
        {
            return ProcessorId;
        }
    }
}
