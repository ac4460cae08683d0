/*
 * Holds one user SID and converts it to and from JSON, returning null when either direction fails.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class QueryUserEnrollment
    {

        [DataMember]
        public String SID;


        /// <summary>
        /// This is the only constructor, so Json.NET also uses it when deserializing.
        /// </summary>
        public QueryUserEnrollment(string sid)
        {
            SID = sid;
        }

        /// <summary>
        /// Returns null on any exception.
        /// </summary>
        public static QueryUserEnrollment FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<QueryUserEnrollment>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(QueryUserEnrollment query)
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
