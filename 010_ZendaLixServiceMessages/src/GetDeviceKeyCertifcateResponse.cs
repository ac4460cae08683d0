/*
 * Holds one certificate string and converts itself to and from JSON, returning null instead of
 * throwing.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class GetDeviceKeyCertifcateResponse
    {
        [DataMember]
        public String Certificate { get; set; }

        /// <summary>
        /// This is the sole constructor, so Json.NET passes the JSON Certificate value in as cert;
        /// an absent key gives a null Certificate.
        /// </summary>
        public GetDeviceKeyCertifcateResponse(string cert)
        {
            Certificate = cert;
        }

        /// <summary>
        /// Returns null on any deserialization error, including malformed input.
        /// </summary>
        public static GetDeviceKeyCertifcateResponse FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<GetDeviceKeyCertifcateResponse>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(GetDeviceKeyCertifcateResponse query)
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
