/*
 * Holds a user's SID, name and domain, set once in the constructor and exposed through read-only
 * properties.
 */
namespace VelraNix;

#nullable enable
public class WTSUser
    {
        private string _User;

        private string _SID;

        private string _Domain;

        /// <summary>
        /// Takes its arguments in the order sid, user, domain, which WTSSession follows when it
        /// builds one.
        /// </summary>
        public WTSUser(string sid, string user, string domain)
        {
            _User = user;
            _SID = sid;
            _Domain = domain;
        }

        public string User
        {
            get
            {
                return _User;
            }
        }

        public string Domain
        {
            get
            {
                return _Domain;
            }
        }

        public string SID
        {
            get
            {
                return _SID;
            }
        }
    }
