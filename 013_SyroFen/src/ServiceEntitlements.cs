/*
 * Keeps a table of entitlement flags; CaptureEntitlements grants desktop login, and any query
 * before it runs, or for a key never captured, returns false.
 */
using BILogging;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace SyroFen
{
    public class ServiceEntitlements
    {
        Dictionary<EntitlementKey, bool> _Entitlements;

        public ServiceEntitlements()
        {
            _Entitlements = new Dictionary<EntitlementKey, bool>();
        }

        public void CaptureEntitlements()
        {
            _Entitlements[EntitlementKey.DesktopLogin] = true;
        }

        public bool IsDesktopLoginAllowed()
        {
            return _IsAllowed(EntitlementKey.DesktopLogin);
        }

        /// <summary>
        /// A key absent from the table yields false instead of the indexer's KeyNotFoundException.
        /// </summary>
        private bool _IsAllowed(EntitlementKey key)
        {
            if (!_Entitlements.ContainsKey(key))
            {
                return false;
            }

            return _Entitlements[key];
        }
    }
}
