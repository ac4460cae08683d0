/*
 * Turns user login and logout sessions into JSON event records. UserLogin and UserLogout each copy
 * the fields of a WTSSession in their constructor and stamp the UTC time of capture.
 * SystemEvent.FromEvent wraps any ISystemEvent in a SystemEventEntry and stores Newtonsoft's JSON
 * of that wrapper as the payload of a new EventEntry. Because the wrapper exposes only EventType
 * and EventData as public properties, the payload has those two keys, and EventData holds the
 * event's own public properties.
 */
using VelraNix;
using BIDB;
using CaltaBex;
using Newtonsoft.Json;

namespace SyroFen.Events
{
    /// <summary>
    /// Shaped for serialization: Newtonsoft writes its two public properties, so a login becomes
    /// {"EventType":"UserLogin","EventData":{...}}, and the private field itself is not written.
    /// </summary>
    public class SystemEventEntry
    {
        private ISystemEvent _Event;
        public string EventType { get { return _Event.EventType; } }
        public ISystemEvent EventData { get { return _Event; } }

        public SystemEventEntry(ISystemEvent e)
        {
            _Event = e;
        }
    }

    public class SystemEvent
    {
        /// <summary>
        /// Builds the record from the fixed arguments 0 and EventEntryType.SystemEvent, the current
        /// UTC time and the wrapper's JSON. The timestamp is taken here, so it can differ from the
        /// event's own Date.
        /// </summary>
        public static EventEntry FromEvent(ISystemEvent e)
        {
            var entry = new SystemEventEntry(e);
            JsonConvert.SerializeObject(entry);
            return new EventEntry(
                0,
                EventEntry.EventEntryType.SystemEvent,
                DateTime.UtcNow,
                JsonConvert.SerializeObject(entry),
                null);
        }
    }

    /// <summary>
    /// Read-only snapshot of a login: every value is copied from the session in the constructor,
    /// and EventType is the constant that tells logins from logouts in the JSON.
    /// </summary>
    public class UserLogin : ISystemEvent
    {
        private bool _Remote;
        private uint _WTS;
        private string _SID;
        private string _Domain;
        private string _User;
        private DateTime _Date;
        private string _ProviderGUID;
        private string _ProviderName;

        public bool Remote { get { return _Remote; } }
        public uint WTS { get { return _WTS; } }
        public string SID { get { return _SID; } }
        public string Domain { get { return _Domain; } }
        public string User { get { return _User; } }
        public DateTime Date { get { return _Date; } }
        public string EventType { get { return "UserLogin"; } }
        public string ProviderGUID { get { return _ProviderGUID; } }
        public string ProviderName { get { return _ProviderName; } }

        public UserLogin(string providerGuid, string providerName, WTSSession user)
        {
            _ProviderGUID = providerGuid;
            _ProviderName = providerName;
            _Remote = user.IsRemote;
            _WTS = user.WTS;
            _SID = user.SID;
            _Domain = user.Domain;
            _User = user.Username;
            _Date = DateTime.UtcNow;
        }
    }

    /// <summary>
    /// Same shape and capture rules as UserLogin; only the EventType constant differs.
    /// </summary>
    public class UserLogout : ISystemEvent
    {
        private bool _Remote;
        private uint _WTS;
        private string _SID;
        private string _Domain;
        private string _User;
        private DateTime _Date;
        private string _ProviderGUID;
        private string _ProviderName;

        public bool Remote { get { return _Remote; } }
        public uint WTS { get { return _WTS; } }
        public string SID { get { return _SID; } }
        public string Domain { get { return _Domain; } }
        public string User { get { return _User; } }
        public DateTime Date { get { return _Date; } }
        public string EventType { get { return "UserLogout"; } }
        public string ProviderGUID { get { return _ProviderGUID; } }
        public string ProviderName { get { return _ProviderName; } }

        public UserLogout(string providerGuid, string providerName, WTSSession user)
        {
            _ProviderGUID = providerGuid;
            _ProviderName = providerName;
            _Remote = user.IsRemote;
            _WTS = user.WTS;
            _SID = user.SID;
            _Domain = user.Domain;
            _User = user.Username;
            _Date = DateTime.UtcNow;
        }
    }
}
