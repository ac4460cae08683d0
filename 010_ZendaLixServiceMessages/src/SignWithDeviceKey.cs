/*
 * Carries one payload string and converts it to and from JSON, returning null on failure.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class SignWithDeviceKey
    {
        [DataMember]
        public string Payload;

        /// <summary>
        /// The payload is stored as given. No encoding is applied here, so the caller decides the
        /// string form.
        /// </summary>
        public SignWithDeviceKey(string payload)
        {
            Payload = payload;
        }

        public static SignWithDeviceKey FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<SignWithDeviceKey>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(SignWithDeviceKey query)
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
