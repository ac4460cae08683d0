/*
 * Answers with a single Enrollment flag and converts itself to and from JSON.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class QueryAnyEnrollmentResponse
    {
        [DataMember]
        public bool Enrollment;

        /// <summary>
        /// The state argument becomes Enrollment unchanged.
        /// </summary>
        public QueryAnyEnrollmentResponse(bool state)
        {
            Enrollment = state;
        }

        public static QueryAnyEnrollmentResponse FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<QueryAnyEnrollmentResponse>(json);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null if serialization fails.
        /// </summary>
        public static string ToJSON(QueryAnyEnrollmentResponse query)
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
