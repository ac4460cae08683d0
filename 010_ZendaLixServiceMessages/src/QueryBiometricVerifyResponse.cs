/*
 * Replies with a single Available flag and converts it to and from JSON.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class QueryBiometricVerifyResponse
    {
        [DataMember]
        public bool Available;

        /// <summary>
        /// This is the only constructor, so reading JSON also goes through it.
        /// </summary>
        public QueryBiometricVerifyResponse(bool available)
        {
            Available = available;
        }

        public static QueryBiometricVerifyResponse FromJSON(string json)
        {
            try
            {
                // A failure while parsing yields null.
                var o = JsonConvert.DeserializeObject<QueryBiometricVerifyResponse>(json);
                return o;
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(QueryBiometricVerifyResponse query)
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
