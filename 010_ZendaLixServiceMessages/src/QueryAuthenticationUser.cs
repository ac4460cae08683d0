/*
 * Identifies a user by SID, UPN, domain and user name, and converts these to and from JSON.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class QueryAuthenticationUser
    {

        [DataMember]
        public String SID;

        [DataMember]
        public string Upn;

        [DataMember]
        public string Domain;

        [DataMember]
        public string Username;

        /// <summary>
        /// Json.NET uses this public parameterless constructor when reading JSON, so any field
        /// missing from the input stays null.
        /// </summary>
        public QueryAuthenticationUser()
        {

        }

        /// <summary>
        /// Stores all four values as given, without validation.
        /// </summary>
        public QueryAuthenticationUser(string sid, string upn, string domain, string username)
        {
            SID = sid;
            Upn = upn;
            Domain = domain;
            Username = username;
        }

        /// <summary>
        /// Returns null when the JSON cannot be read.
        /// </summary>
        public static QueryAuthenticationUser FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<QueryAuthenticationUser>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(QueryAuthenticationUser query)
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
