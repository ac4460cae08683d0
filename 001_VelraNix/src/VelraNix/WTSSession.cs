/*
 * Describes one session by a numeric identifier, a local-or-remote flag and an optional user. The
 * first constructor builds a WTSUser from the sid, user and domain arguments, while the second
 * leaves the user null. Username, Domain and SID read through that user and return null when there
 * is none. Callers can therefore query a session that has no user without checking User first.
 */
namespace VelraNix;

#nullable enable
public class WTSSession
    {
        private WTSUser? _User;

        private uint _WTS;

        private bool _Local;

        public WTSSession(uint wts, bool local, string sid, string user, string domain)
        {
            _User = new WTSUser(sid, user, domain);
            _WTS = wts;
            _Local = local;
        }

        /// <summary>
        /// Used for sessions that have no associated user, so every user-derived property returns
        /// null.
        /// </summary>
        public WTSSession(uint wts, bool local)
        {
            _User = null;
            _WTS = wts;
            _Local = local;
        }

        public WTSUser? User
        {
            get
            {
                 return _User;
            }
        }

        public string? Username
        {
            get
            {
                 WTSUser? user = _User;
                 if (user == null)
                 {
                    return null;
                 }
                 return user.User;
            }
        }

        public string? Domain
        {
            get
            {
                 WTSUser? user = _User;
                 if (user == null)
                 {
                    return null;
                 }
                 return user.Domain;
            }
        }

        public string? SID
        {
            get
            {
                 WTSUser? user = _User;
                 if (user == null)
                 {
                    return null;
                 }
                 return user.SID;
            }
        }

        public uint WTS
        {
            get
            {
                return _WTS;
            }
        }

        public bool IsLocal
        {
            get
            {
                return _Local;
            }
        }

        public bool IsRemote
        {
            // Always the negation of IsLocal, so every session is either local or remote.
            get
            {
                return !_Local;
            }
        }
    }
