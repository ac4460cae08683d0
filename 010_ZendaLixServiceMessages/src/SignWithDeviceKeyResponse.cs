/*
 * Holds one signature string and converts it to and from JSON, returning null on failure.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class SignWithDeviceKeyResponse
    {
        [DataMember]
        public string Signature { get; set; }

        /// <summary>
        /// Stored unchanged; the string form of the signature is whatever the producer supplied.
        /// </summary>
        public SignWithDeviceKeyResponse(string signature)
        {
            Signature = signature;
        }

        public static SignWithDeviceKeyResponse FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<SignWithDeviceKeyResponse>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(SignWithDeviceKeyResponse query)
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
