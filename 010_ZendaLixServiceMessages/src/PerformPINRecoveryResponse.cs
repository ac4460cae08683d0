/*
 * Reports whether a PIN recovery succeeded, together with an error string, and converts to and
 * from JSON.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class PerformPINRecoveryResponse
    {
        [DataMember]
        public Boolean RecoverySuccess { get; set; }

        [DataMember]
        public String PinRecoveryError { get; set; }

        /// <summary>
        /// Creates new PerformPINRecoveryResponse object to be populated later via 
        /// serialization or property assignment
        /// </summary>
        private PerformPINRecoveryResponse()
        {
            // Only RecoverySuccess gets a default here and PinRecoveryError stays null, so a
            // default-built object reads as failed with no error text.
            RecoverySuccess = false;
        }

        /// <summary>
        /// Creates new PerformPINRecoveryResponse with passed configuration
        /// </summary>
        /// <param name="success"></param>
        /// <param name="error"></param>
        public PerformPINRecoveryResponse(Boolean success, String error)
        {
            // Nothing ties the two values together: success true with an error string, or false
            // with a null error, are both accepted as given.
            RecoverySuccess = success;
            PinRecoveryError = error;
        }

        /// <summary>
        /// Returns null on any deserialization exception.
        /// </summary>
        public static PerformPINRecoveryResponse FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<PerformPINRecoveryResponse>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(PerformPINRecoveryResponse query)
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
