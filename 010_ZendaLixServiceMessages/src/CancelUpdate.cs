/*
 * Holds just a user SID and converts it to and from JSON; both conversions return null instead of
 * throwing.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class CancelUpdate
    {
        [DataMember]
        public String SID;

        /// <summary>
        /// Json.NET also uses this sole constructor when deserializing, so a missing SID key leaves
        /// SID null.
        /// </summary>
        public CancelUpdate(string sid)
        {
            SID = sid;
        }

        public static CancelUpdate FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<CancelUpdate>(json);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A null query serializes to the text null rather than failing.
        /// </summary>
        public static string ToJSON(CancelUpdate query)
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
