/*
 * Holds a single UPN string and converts it to and from JSON, returning null on failure.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class QueryUPNFromSIDResponse
    {
        [DataMember]
        public string UPN;

        /// <summary>
        /// The upn is stored unchanged. A null value is allowed and is written as a JSON null.
        /// </summary>
        public QueryUPNFromSIDResponse(string upn)
        {
            UPN = upn;
        }

        public static QueryUPNFromSIDResponse FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<QueryUPNFromSIDResponse>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(QueryUPNFromSIDResponse query)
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
