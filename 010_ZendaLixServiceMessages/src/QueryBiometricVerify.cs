/*
 * Pairs a biometric type with a user SID and converts them to and from JSON.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class QueryBiometricVerify
    {

        /// <summary>
        /// Not nullable, unlike BioType in BiometricGestureInput, so it always holds some
        /// BiometricType value.
        /// </summary>
        [DataMember]
        public BiometricType BioType;

        [DataMember]
        public String SID;


        public QueryBiometricVerify(BiometricType bioType, string sid)
        {
            BioType = bioType;
            SID = sid;
        }

        public static QueryBiometricVerify FromJSON(string json)
        {
            try
            {
                // The result passes through a local before it is returned; any exception gives
                // null instead.
                var o = JsonConvert.DeserializeObject<QueryBiometricVerify>(json);
                return o;
            }
            catch
            {
                return null;
            }

        }

        public static string ToJSON(QueryBiometricVerify query)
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
