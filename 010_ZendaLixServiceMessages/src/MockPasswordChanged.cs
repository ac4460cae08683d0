/*
 * Holds a single user SID and converts it to and from JSON, returning null from either direction
 * on failure.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class MockPasswordChanged
    {

        [DataMember]
        public string SID;


        /// <summary>
        /// Json.NET also uses this when deserializing, since it is the only constructor.
        /// </summary>
        public MockPasswordChanged(string sid)
        {
            SID = sid;
        }

        public static MockPasswordChanged FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<MockPasswordChanged>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(MockPasswordChanged query)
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
