/*
 * Carries a recovery-key check: a request holding a SID and a key, and a reply saying whether the
 * key is valid and how many attempts remain. Each class turns itself to and from JSON with
 * Newtonsoft.Json, which, because of DataContract, handles only the DataMember properties. Every
 * FromJSON and ToJSON catches any exception and returns null, so callers must check both results
 * for null.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class ValidateRecoveryKey
    {
        [DataMember]
        public string SID { get; set; }
        [DataMember]
        public string RecoveryKey { get; set; }

        private ValidateRecoveryKey()
        {
            SID = String.Empty;
            RecoveryKey = String.Empty;
        }

        public ValidateRecoveryKey(string sid, string recoveryKey)
        {
            SID = sid;
            RecoveryKey = recoveryKey;
        }

        public static ValidateRecoveryKey FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<ValidateRecoveryKey>(json);
            }
            catch
            {
                // A null or malformed json string ends here, so null means the text could not be
                // parsed, not that the request was empty.
                return null;
            }
        }

        public static string ToJSON(ValidateRecoveryKey query)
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

    [DataContract]
    public class ValidateRecoveryKeyResponse
    {
        [DataMember]
        public bool? ValidRecoveryKey { get; set; }
        [DataMember]
        public uint? AttemptsRemaining { get; set; }

        private ValidateRecoveryKeyResponse()
        {
            ValidRecoveryKey = false;
        }

        public ValidateRecoveryKeyResponse(bool? validValue, uint? attemptsRemaining)
        {
            ValidRecoveryKey = validValue;
            AttemptsRemaining = attemptsRemaining;
        }

        public static ValidateRecoveryKeyResponse FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<ValidateRecoveryKeyResponse>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(ValidateRecoveryKeyResponse query)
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
