/*
 * Carries a biometric gesture result for one user between processes as JSON: the sender builds it
 * with the public constructor and calls ToJSON, and the receiver calls FromJSON. Json.NET writes
 * only the DataMember members, and the converter attribute makes the nested VerifyState enum
 * appear as a string using its EnumMember names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class BiometricGestureInput
    {
        [DataMember]
        public BiometricType? BioType;

        [DataMember]
        public String SID { get; set; }

        // Allow the enumerator to write the state as a string.
        [JsonConverter(typeof(StringEnumConverter))]
        public enum VerifyState
        {
            [EnumMember(Value = "verified")] Verified,
            [EnumMember(Value = "invalidScan")] InvalidScan,

            // The service's names (013 MsgBiometricGestureInput).
            GreenGesture = Verified,
            /// <summary>
            /// GreenGesture and YellowGesture reuse the values of Verified and InvalidScan, so at
            /// runtime they are the same values, and a switch cannot have separate cases for a name
            /// and its alias.
            /// </summary>
            YellowGesture = InvalidScan
        }

        [DataMember]
        public VerifyState? VerificationState;

        [DataMember]
        public String UserPIN { get; set; }

        /// <summary>
        /// Json.NET builds the object through this constructor. SID and UserPIN therefore read as
        /// empty strings when the JSON lacks them, while BioType and VerificationState stay null.
        /// </summary>
        [JsonConstructor]
        private BiometricGestureInput()
        {
            SID = "";
            UserPIN = "";
        }
  

        public BiometricGestureInput(BiometricType bioType, string sid, VerifyState state, string pin)
        {
            BioType = bioType;
            SID = sid;
            VerificationState = state;
            UserPIN = pin;
        }

        /// <summary>
        /// Any Json.NET exception is swallowed and null is returned, so callers must check for null
        /// and cannot tell malformed JSON from other failures.
        /// </summary>
        public static BiometricGestureInput FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<BiometricGestureInput>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(BiometricGestureInput query)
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
