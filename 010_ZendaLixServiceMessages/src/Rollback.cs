/*
 * Names a credential id and a SID and converts them to and from JSON. FromJSON is declared static
 * public, which means the same as public static.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class Rollback
    {
        [DataMember]
        public string CredentialId;

        [DataMember]
        public String SID;


        /// <summary>
        /// The credential id comes before the SID here; both are strings, so swapped arguments are
        /// not caught by the compiler.
        /// </summary>
        public Rollback(string credentialId, string sid)
        {
            CredentialId = credentialId;
            SID = sid;
        }

        static public Rollback FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<Rollback>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(Rollback query)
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
