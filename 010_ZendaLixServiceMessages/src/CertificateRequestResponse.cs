/*
 * Carries the keys, reader details and PIN produced for a certificate request, and converts to and
 * from JSON. The constructor also derives PivDeviceId from the reader name, so that value never
 * has to be passed in.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class CertificateRequestResponse
    {
        [DataMember]
        public String PubKey { get; set; }

        [DataMember]
        public String EnrollmentKey { get; set; }

        [DataMember]
        public String ResetSalt { get; set; }

        [DataMember]
        public String[] RecoveryKeys { get; set; }

        [DataMember]
        public String ContainerName { get; set; }

        [DataMember]
        public String Reader { get; set; }

        [DataMember]
        public String InstanceId { get; set; }
        
        [DataMember]
        public String Subject { get; set; }

        [DataMember]
        public String Pin { get; set; }

        [DataMember]
        public String PivDeviceId { get; set; }

        public CertificateRequestResponse(String pub, String ek, string salt, string containerName,
                                    string reader, string instanceId, string subject, string pin,
                                    string[] recoveryKeys)
        {
            PubKey = pub;
            EnrollmentKey = ek;
            ResetSalt = salt;
            ContainerName = containerName;
            Reader = reader;
            InstanceId = instanceId;
            Subject = subject;
            Pin = pin;
            PivDeviceId = "pcsc://" + Reader;
            //Change the spaces of the Reader to the string %20 (HTML conversion of a space)
            PivDeviceId = PivDeviceId.Replace(" ", "%20");
            // The array is stored by reference, so later changes to the caller's array show up
            // here.
            RecoveryKeys = recoveryKeys;
        }

        /// <summary>
        /// Returns null on any Json.NET failure.
        /// </summary>
        public static CertificateRequestResponse FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<CertificateRequestResponse>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(CertificateRequestResponse query)
        {
            try
            {
                return JsonConvert.SerializeObject(query);
            }
            catch
            {
                return null;
            }
        }
    }
}
