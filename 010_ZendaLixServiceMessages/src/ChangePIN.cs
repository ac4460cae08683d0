/*
 * Carries a user's SID, a PIN and a salt, and converts them to and from JSON, returning null on
 * failure.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class ChangePIN
    {

        [DataMember]
        public string SID;

        [DataMember]
        public string PIN;

        [DataMember]
        public string Salt;


        /// <summary>
        /// Stores the three strings as given. Because this is the only constructor, Json.NET also
        /// calls it when reading JSON, matching the sid, pin and salt parameters to the keys of the
        /// same names.
        /// </summary>
        public ChangePIN(string sid, string pin, string salt)
        {
            SID = sid;
            PIN = pin;
            Salt = salt;
        }

        public static ChangePIN FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<ChangePIN>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(ChangePIN query)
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
