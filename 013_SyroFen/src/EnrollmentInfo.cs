/*
 * Holds one user's enrollment details and saves them as a SID entry through the service database,
 * logging the outcome. The constructor starts every instance in the Indeterminant state with empty
 * strings. The checks in SaveEnrollment therefore see empty values rather than null unless a
 * caller assigns null.
 */
using BIDB;
using BILogging;
using CaltaBex;

namespace SyroFen
{
    public class EnrollmentInfo
    {
        public bool IsEnrolled { get; set; }      // user is enrolled
        public string UserSid { get; set; }       // user's security id
        public string Domain { get; set; }        // user's domain
        public string Username { get; set; }      // user's name
        public string Upn { get; set; }           // user's email
	    public EnrollmentState State { get; set; }
        public string Error { get; set; }

        public EnrollmentInfo()
        {
	        State = EnrollmentState.Indeterminant;

            IsEnrolled = false;
            UserSid = "";
            Domain = "";
            Username = "";
            Upn = "";
            Error = "";
        }

        public bool SaveEnrollment()
        {
            // A save needs either a UPN or both a domain and a username. For example, an empty Upn
            // with Domain set and Username empty skips the write and returns false.
            if (string.IsNullOrEmpty(Upn) && (string.IsNullOrEmpty(Domain) || string.IsNullOrEmpty(Username)))
            {
                Log.Write("Nothing to cache for enrolled SID: " + UserSid);
                return false;
            }

            var newEntry = new SIDEntry(Username, Domain, Upn, UserSid);

            // The write result reports failure through IsError and Error. A failure is logged
            // below instead of thrown, and the bool return passes it on to the caller.
            var wRes = Service.ServiceDB.WriteSIDEntry(newEntry);

            if (wRes.IsError)
            {
                Log.Write("Saving Enrollment Info failed for user: " +
                     newEntry.User + "  domain: " + newEntry.Domain +
                     "  upn: " + newEntry.UPN
                     + "  sid: " + newEntry.SID + "  Error: " + wRes.Error);
            }
            else
            {
                Log.Write("Saving Enrollment Info for user: " +
                     newEntry.User + "  domain: " + newEntry.Domain +
                     "  upn: " + newEntry.UPN
                     + "  sid: " + newEntry.SID);
            }

            // Returns true only when the database write succeeds. The early return above
            // also yields false.
            return !wRes.IsError;
        }

        public enum EnrollmentState
        {
	        Indeterminant = 0,
	        NotEnrolled   = 1,
	        Enrolled      = 2
        }
    }
}
