/*
 * Identifies a biometric verification by type and handle rather than by SID, and converts to and
 * from JSON.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class StopBiometricVerify
    {

        [DataMember]
        public BiometricType BioType;

        [DataMember]
        public String Handle;


        /// <summary>
        /// This is the sole constructor, so Json.NET also uses it when reading JSON.
        /// </summary>
        public StopBiometricVerify(BiometricType bioType, String handle)
        {
            BioType = bioType;
            Handle = handle;
        }

        public static StopBiometricVerify FromJSON(string json)
        {
            try
            {
                // Any exception yields null.
                var o = JsonConvert.DeserializeObject<StopBiometricVerify>(json);
                return o;
            }
            catch
            {
                return null;
            }

        }

        public static string ToJSON(StopBiometricVerify query)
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
