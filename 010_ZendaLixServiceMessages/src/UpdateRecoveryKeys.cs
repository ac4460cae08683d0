/*
 * Carries a set of recovery keys with the credential handle and id, and converts them to and from
 * JSON, returning null on failure.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class UpdateRecoveryKeys
    {
        [DataMember]
        public String[] Keys;

        [DataMember]
        public String CredentialHandle;

        [DataMember]
        public String CredentialId;

        /// <summary>
        /// Defaults to an empty key array rather than null, so an object built here can loop over
        /// Keys without a null check.
        /// </summary>
        private UpdateRecoveryKeys()
        {
            CredentialHandle = "";
            CredentialId = "";
            Keys = new string[] { };
        }

        public UpdateRecoveryKeys(String[] keys, String handle, string id)
        {
            CredentialHandle = handle;
            CredentialId = id;
            // The array is kept by reference, not copied, so later changes by the caller appear in
            // this object.
            Keys = keys;
        }

        /// <summary>
        /// Returns null when Json.NET throws.
        /// </summary>
        public static UpdateRecoveryKeys FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<UpdateRecoveryKeys>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(UpdateRecoveryKeys query)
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
