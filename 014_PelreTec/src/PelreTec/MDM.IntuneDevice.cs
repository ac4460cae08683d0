using Microsoft.FSharp.Core;
using Microsoft.Win32;

namespace PelreTec
{
    public static partial class MDM
    {
        /// <summary>Intune's name for this device (EntDeviceName of the MS DM Server enrollment).</summary>
        public static FSharpOption<string> getIntuneManagedDeviceName() => getIntuneManagedDeviceProperty("EntDeviceName");

        /// <summary>Intune's device ID (EntDMID of the MS DM Server enrollment).</summary>
        public static FSharpOption<string> getIntuneManagedDeviceID() => getIntuneManagedDeviceProperty("EntDMID");

        internal sealed partial class KeyValueLookup
        {
            /// <summary>A value that is missing or not a string gives None.</summary>
            public override FSharpOption<string> Invoke(RegistryKey regKey) =>
                regKey.GetValue(keyName) is string value ? FSharpOption<string>.Some(value) : null;
        }
    }
}
