/*
 * Requests a biometric verification for a type and a SID, with an optional force flag, and
 * converts to and from JSON. Three constructors cover the default, two-argument and forced cases.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{

    [DataContract]
    public class StartBiometricVerify
    {

        [DataMember]
        public BiometricType BioType;

        [DataMember]
        public String SID;

        /// <summary>
        /// Nullable, though every constructor sets it to a bool. A JSON null sets it to null, so
        /// readers must handle null as a third state.
        /// </summary>
        [DataMember]
        public bool? Force;

        /// <summary>
        /// Json.NET picks this public parameterless constructor when reading JSON, so omitted
        /// members keep these defaults: Fingerprint, an empty SID and Force false.
        /// </summary>
        public StartBiometricVerify()
        {
            BioType = BiometricType.Fingerprint;
            SID = "";
            Force = false; 
        }

        /// <summary>
        /// Same as passing force as false to the three-argument constructor.
        /// </summary>
        public StartBiometricVerify(BiometricType bioType, string sid)
        {
            BioType = bioType;
            SID = sid;
            Force = false; 
        }

        public StartBiometricVerify(BiometricType bioType, string sid, bool force)
        {
            BioType = bioType;
            SID = sid;
            Force = force;
        }

        public static StartBiometricVerify FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<StartBiometricVerify>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(StartBiometricVerify query)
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
