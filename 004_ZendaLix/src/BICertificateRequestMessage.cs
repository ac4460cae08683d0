/*
 * Carries a certificate request's user, device, PIN and profile fields, and Envelope routes it to
 * the CertificateGenerator processor.
 */
using System.Runtime.Serialization;

namespace ZendaLix
{
    [DataContract]
    public class BICertificateRequestMessage : IMessageContent
    {      
        /// <summary>
        /// Newtonsoft's DataContract opt-in leaves this non-DataMember out of the JSON, and the
        /// setter discards values so the id stays fixed.
        /// </summary>
        public string InstanceId { get => SupportedMessageTypes.CertificateGenerator; set { } }
        [DataMember]
        public string UserSid { get; set; }
        [DataMember]
        public string UserPrincipalName { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string DomainName { get; set; }
        [DataMember]
        public string DeviceId { get; set; }
        [DataMember]
        public string UserPIN { get; set; }
        [DataMember]
        public string DName { get; set; }

        [DataMember]
        public string ProfileHandle { get; set; }
    }
}
