/*
 * Holds one SID and converts it to and from JSON, returning null on failure in either direction.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class QueryUPNFromSID
    {

        [DataMember]
        public String SID;


        /// <summary>
        /// This is the sole constructor, so Json.NET calls it when reading JSON.
        /// </summary>
        public QueryUPNFromSID(string sid)
        {
            SID = sid;
        }

        /// <summary>
        /// Returns null rather than throwing.
        /// </summary>
        public static QueryUPNFromSID FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<QueryUPNFromSID>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(QueryUPNFromSID query)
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
