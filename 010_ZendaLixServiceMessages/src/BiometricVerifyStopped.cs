/*
 * Reports that a biometric verification ended, with the biometric type, the user's SID, a device
 * error flag and a reason text, and converts itself to and from JSON.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class BiometricVerifyStopped
    {
        [DataMember]
        public BiometricType? BioType;

        [DataMember]
        public String SID { get; set; }

        [DataMember]
        public Boolean DeviceError;

        [DataMember]
        public String Reason;

        /// <summary>
        /// Defaults for an object built without arguments are an empty SID and Reason and
        /// DeviceError set to true. The stop therefore counts as a device error unless set
        /// otherwise, and BioType stays null.
        /// </summary>
        private BiometricVerifyStopped()
        {
            SID = "";
            DeviceError = true;
            Reason = "";
        }

        public BiometricVerifyStopped(BiometricType bioType, string sid, bool canceled, string reason)
        {
            BioType = bioType;
            SID = sid;
            // DeviceError is the inverse of canceled: canceled true gives DeviceError false, and
            // canceled false gives DeviceError true.
            DeviceError = !canceled;
            Reason = reason;
        }


        /// <summary>
        /// Returns null instead of throwing when Json.NET fails.
        /// </summary>
        public static BiometricVerifyStopped FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<BiometricVerifyStopped>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(BiometricVerifyStopped query)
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
