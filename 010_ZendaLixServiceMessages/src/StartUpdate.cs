/*
 * Carries a SID, a version string and a ForceUpdateErrorType, and converts them to and from JSON.
 * ForceUpdateErrorType comes from the imported DalriLio namespace.
 */
using System;
using System.Runtime.Serialization;
using DalriLio;
using Newtonsoft.Json;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class StartUpdate
    {
        [DataMember]
        public String SID;

        [DataMember]
        public String Version;

        [DataMember]
        public ForceUpdateErrorType ErrorType;

        /// <summary>
        /// Values are stored unchanged; Version is not parsed or checked.
        /// </summary>
        public StartUpdate(string sid, string version, ForceUpdateErrorType errorType)
        {
            SID = sid;
            Version = version;
            ErrorType = errorType;

        }

        /// <summary>
        /// Returns null on any deserialization exception.
        /// </summary>
        public static StartUpdate FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<StartUpdate>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(StartUpdate query)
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
