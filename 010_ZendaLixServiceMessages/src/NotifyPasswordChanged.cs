/*
 * Pairs a user SID with a success flag and converts both to and from JSON.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class NotifyPasswordChanged
    {

        [DataMember]
        public string SID;

        /// <summary>
        /// A plain bool, so it is false whenever nothing sets it.
        /// </summary>
        [DataMember]
        public bool Success;


        public NotifyPasswordChanged(string sid, bool success)
        {
            SID = sid;
            Success = success;
        }

        /// <summary>
        /// Swallows any exception and returns null.
        /// </summary>
        public static NotifyPasswordChanged FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<NotifyPasswordChanged>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(NotifyPasswordChanged query)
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
