/*
 * Holds a single user SID and converts it to and from JSON, returning null when either conversion
 * fails.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class CacheCredential
    {

        [DataMember]
        public String SID;


        /// <summary>
        /// As the only constructor, this is the one Json.NET calls when reading JSON, passing the
        /// SID value in as sid.
        /// </summary>
        public CacheCredential(string sid)
        {
            SID = sid;
        }

        /// <summary>
        /// Swallows any deserialization exception and returns null.
        /// </summary>
        public static CacheCredential FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<CacheCredential>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(CacheCredential query)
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
