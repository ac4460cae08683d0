/*
 * Static lookups of a user's enrollment record by SID, by UPN, or by username and domain. Each one
 * logs its arguments and returns the service's Result directly, so callers check IsError and
 * Success.
 */
using BIDB;
using BILogging;
using CaltaBex;

namespace SyroFen
{
    public class QueryUserEnrollment
    {
        public static Result<UserEntry, string> GetEnrollmentBySid(string userSid)
        {
            // Calling ToString on a null argument throws here, before any lookup runs.
            Log.Write("GetEnrollmentBySid sid: " + userSid.ToString());

            return Service.ReadUserEntryBySID(userSid);
        }

        public static Result<UserEntry, string> GetEnrollmentByUpn(string upn)
        {
            Log.Write("GetEnrollmentByUpn upn: " + upn.ToString());

            return Service.ReadUserEntryByUPN(upn);
        }

        public static Result<UserEntry, string> GetEnrollmentByDomainName(string username, string domain)
        {
            Log.Write("GetEnrollmentByDomainName domain: " + domain.ToString() + "  username: " + username.ToString());

            return Service.ReadUserEntryByDomain(username, domain);
        }
    }
}
