/*
 * An empty message type with no members and no JSON helpers of its own.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace ZendaLix.ServiceMessages
{
    [DataContract]
    public class QueryAnyEnrollment
    {

        public QueryAnyEnrollment()
        {
        }
    }
}
