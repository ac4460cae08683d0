/*
 * Carries a user SID, a new PIN and a recovery key for PIN recovery. Its JSON conversion returns
 * null instead of throwing.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class PerformPINRecovery
    {
        [DataMember]
        public String SID { get; set; }

        [DataMember]
        public String NewPIN { get; set; }

        [DataMember]
        public String RecoveryKey { get; set; }

        /// <summary>
        /// Constructs a new PerformPINRecovery object
        /// </summary>
        private PerformPINRecovery()
        {
            // The defaults are empty strings, not null, so an object built this way has no null
            // members until they are assigned.
            SID = string.Empty;
            NewPIN = string.Empty;
            RecoveryKey = string.Empty;

        }

        /// <summary>
        /// Assigns the arguments unchanged; null arguments stay null.
        /// </summary>
        public PerformPINRecovery(String sid, String newPin, String recoveryKey)
        {
            SID = sid;
            NewPIN = newPin;
            RecoveryKey = recoveryKey;
        }

        /// <summary>
        /// Any Json.NET exception yields null.
        /// </summary>
        public static PerformPINRecovery FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<PerformPINRecovery>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(PerformPINRecovery query)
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
