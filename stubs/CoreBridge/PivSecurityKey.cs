// Stands in for the core bridge's PIV security-key access (smart cards reached by the native core).
// No smart card reader or security key is present here: GetKeys finds none and no connect event fires.
using System;

namespace CoreBridge
{
    public class PivSecurityKeyData
    {
        public string serialNumber, upn, distinguishedName, fingerprint, tenantId, realmId, userDisplayName, userId, deviceId, ID, vendor, model;
        public bool modifiable, containsWDLKey, containsKey, connected;

        public override bool Equals(object obj) =>
            obj is PivSecurityKeyData o && (serialNumber, upn, distinguishedName, fingerprint, tenantId, realmId, userDisplayName, userId, deviceId, ID, vendor, model, modifiable, containsWDLKey, containsKey, connected)
                .Equals((o.serialNumber, o.upn, o.distinguishedName, o.fingerprint, o.tenantId, o.realmId, o.userDisplayName, o.userId, o.deviceId, o.ID, o.vendor, o.model, o.modifiable, o.containsWDLKey, o.containsKey, o.connected));

        public override int GetHashCode() => HashCode.Combine(serialNumber, deviceId, upn);
    }

    public static class PivSecurityKey
    {
        static Action<PivSecurityKeyData> connectedCallback;

        /// <summary>(reader reached, keys present): no reader is here, so the list is empty.</summary>
        public static Tuple<bool, PivSecurityKeyData[]> GetKeys() => Tuple.Create(true, Array.Empty<PivSecurityKeyData>());

        public static void SetConnectedCallback(Action<PivSecurityKeyData> callback) => connectedCallback = callback;

        public static void ClearConnectedCallback() => connectedCallback = null;
    }
}
