/*
 * Read-only pairing of a WTSSession with the provider GUID and provider name given at
 * construction. The constructor stores the three values, and the properties only return them, with
 * no validation or lookup.
 */
using VelraNix;
using SelleTia;
using BIDB;
using BILogging;
using System.Diagnostics.Eventing.Reader;
using System.ServiceProcess;

namespace SyroFen
{
    public class SessionUser
    {
        private WTSSession _Session;
        private string _ProviderGUID;
        private string _ProviderName;

        public WTSSession Session
        {
            get { return _Session; }
        }

        public string ProviderGUID
        {
            get { return _ProviderGUID; }
        }

        public string ProviderName
        {
            get { return _ProviderName; }
        }

        public SessionUser(string providerGuid, string providerName, WTSSession session)
        {
            _Session = session;
            _ProviderGUID = providerGuid;
            _ProviderName = providerName;
        }

    }
}
