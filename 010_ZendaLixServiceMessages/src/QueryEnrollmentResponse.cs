/*
 * Wraps one BIEnrollmentState value and converts it to and from JSON.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class QueryEnrollmentResponse
    {
        [DataMember]
        public BIEnrollmentState Enrollment;

        /// <summary>
        /// Stores the state exactly as given.
        /// </summary>
        public QueryEnrollmentResponse(BIEnrollmentState state)
        {
            Enrollment = state;
        }

        /// <summary>
        /// Any Json.NET exception ends in a null result.
        /// </summary>
        public static QueryEnrollmentResponse FromJSON(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<QueryEnrollmentResponse>(json);
            }
            catch
            {
                return null;
            }
        }

        public static string ToJSON(QueryEnrollmentResponse query)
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
