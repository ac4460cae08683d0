/*
 * A message with no data members: its JSON form is an empty object, and its type alone carries the
 * request.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class GetDeviceKeyCertificate
    {
        /// <summary>
        /// Public and parameterless, so Json.NET can construct it directly; there is no state to
        /// set.
        /// </summary>
        public GetDeviceKeyCertificate()
        {
        }

        /// <summary>
        /// Returns null rather than throwing on bad JSON.
        /// </summary>
        public static GetDeviceKeyCertificate FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<GetDeviceKeyCertificate>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(GetDeviceKeyCertificate query)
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
