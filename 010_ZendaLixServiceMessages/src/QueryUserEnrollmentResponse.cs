/*
 * Describes a user's enrollment by SID, UPN, profile handle, credential id and certificate public
 * key, and converts these to and from JSON.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class QueryUserEnrollmentResponse
    {
        [DataMember]
        public string SID;

        [DataMember]
        public string Upn;

        [DataMember]
        public string ProfileHandle;

        [DataMember]
        public string CredentialId;

        [DataMember]
        public string CertPubKey;


        /// <summary>
        /// Takes five strings in the order SID, UPN, handle, credential id, public key. Because all
        /// are strings, swapped arguments compile without error, so callers must keep this order.
        /// </summary>
        public QueryUserEnrollmentResponse(string sid, string upn, string profileHandle, string credentialId, string certPubKey)
        {
            SID = sid;
            Upn = upn;
            ProfileHandle = profileHandle;
            CredentialId = credentialId;
            CertPubKey = certPubKey;
        }

        /// <summary>
        /// Returns null when Json.NET throws.
        /// </summary>
        public static QueryUserEnrollmentResponse FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<QueryUserEnrollmentResponse>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(QueryUserEnrollmentResponse query)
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
