/*
 * Identifies an enrollment by profile handle, credential id and SID, and converts these to and
 * from JSON.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class QueryEnrollment
    {
        [DataMember]
        public string ProfileHandle;

        [DataMember]
        public string CredentialId;

        [DataMember]
        public String SID;


        /// <summary>
        /// The argument order is profile handle, credential id, SID. All three are strings, so
        /// swapping them compiles without error.
        /// </summary>
        public QueryEnrollment(string profileHandle, string credentialId, string sid)
        {
            ProfileHandle = profileHandle;
            CredentialId = credentialId;
            SID = sid;
        }

        /// <summary>
        /// Returns null when deserialization throws.
        /// </summary>
        public static QueryEnrollment FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<QueryEnrollment>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(QueryEnrollment query)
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
