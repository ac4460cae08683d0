/*
 * Answers a user lookup with an enrollment flag, a lookup error code, the SID, a reader name and
 * whether recovery keys exist. The two constants name the error codes, and the parameterless
 * constructor starts from the unknown-user case.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class QueryAuthenticationUserResponse
    {
        public const ulong UNKNOWN_USER = 1332;
        public const ulong DOMAIN_UNREACHABLE = 1789;
        [DataMember]
        public bool Enrolled;

        [DataMember]
        public ulong LookupError;

        [DataMember]
        public string SID;

        [DataMember]
        public string ReaderName;

        [DataMember]
        public bool RecoveryKeysAvailable;

        /// <summary>
        /// Json.NET uses this public constructor when reading JSON. A message that omits
        /// LookupError therefore reads as UNKNOWN_USER (1332), not 0, and omitted flags read as
        /// false.
        /// </summary>
        public QueryAuthenticationUserResponse()
        {
            Enrolled = false;
            LookupError = UNKNOWN_USER; // UNKNOWN_USER
            RecoveryKeysAvailable = false;
        }

        public QueryAuthenticationUserResponse(bool enrolled, ulong lookupError, string sid, string readerName, bool recoveryKeysAvailable)
        {
            Enrolled = enrolled;
            LookupError = lookupError; // 1332 UNKNOWN_USER, 1789 DOMAIN_UNREACHABLE
            SID = sid;
            ReaderName = readerName;
            RecoveryKeysAvailable = recoveryKeysAvailable;
        }

        /// <summary>
        /// Returns null on any deserialization failure.
        /// </summary>
        public static QueryAuthenticationUserResponse FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<QueryAuthenticationUserResponse>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(QueryAuthenticationUserResponse query)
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
