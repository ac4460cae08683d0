using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using EltaRio;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace PelreTec
{
    [Serializable]
    public class MetaData
    {
    }

    public static class Converter
    {
        /// <summary>
        /// The report's records are [Serializable] with internal fields: they are written field by field.
        /// Enums are written as their numbers.
        /// </summary>
        public static JsonSerializerSettings Settings { get; } = new JsonSerializerSettings
        {
            ContractResolver = new DefaultContractResolver { IgnoreSerializableAttribute = false }
        };
    }

    public static class Shared
    {
        /// <summary>Runs a WMI query; throws PlatformNotSupportedException where there is no WMI.</summary>
        internal static List<ManagementBaseObject> wmi(string query)
        {
            using var searcher = new ManagementObjectSearcher(query);
            return searcher.Get().Cast<ManagementBaseObject>().ToList();
        }

        /// <summary>The domain (or workgroup) the computer belongs to.</summary>
        public static string getDomain() => (string)wmi("SELECT Domain FROM Win32_ComputerSystem").First()["Domain"];
    }

    public static class DistinctID
    {
        /// <summary>
        /// The ID kept under HKCU\keyMakerRegistry as "DistinctID", so it stays the same across runs; when there is
        /// none a new win-&lt;GUID&gt; is made and stored there (where the key exists).
        /// </summary>
        public static string getDistinctID(string keyMakerRegistry)
        {
            using var key = Registry.CurrentUser?.OpenSubKey(keyMakerRegistry, true);
            if (key?.GetValue("DistinctID") is string stored)
            {
                return stored;
            }

            var id = "win-" + Guid.NewGuid();
            key?.SetValue("DistinctID", id);
            return id;
        }
    }

    public class OSVersion
    {
        public int Major { get; private set; }
        public int Minor { get; private set; }
        public int Build { get; private set; }
        public int Revision { get; private set; }
        public string Edition { get; private set; } = "";
        public string FeatureUpdate { get; private set; } = "";
        public string ServicePack { get; private set; } = "";
        public string Method { get; private set; }
        public bool IsServer { get; private set; }

        /// <summary>
        /// From the CurrentVersion registry key, which also holds the edition, feature update and update revision;
        /// without it, from Environment.OSVersion.
        /// </summary>
        public static OSVersion CollectInfo()
        {
            using var key = Registry.LocalMachine?.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
            if (key == null)
            {
                var os = Environment.OSVersion;
                return new OSVersion
                {
                    Major = os.Version.Major, Minor = os.Version.Minor, Build = os.Version.Build, Revision = os.Version.Revision,
                    ServicePack = os.ServicePack, Method = "Environment"
                };
            }

            string text(string name) => key.GetValue(name)?.ToString() ?? "";
            int.TryParse(text("CurrentBuildNumber"), out var build);
            return new OSVersion
            {
                Major = key.GetValue("CurrentMajorVersionNumber") as int? ?? 0,
                Minor = key.GetValue("CurrentMinorVersionNumber") as int? ?? 0,
                Build = build,
                Revision = key.GetValue("UBR") as int? ?? 0,
                Edition = text("EditionID"),
                FeatureUpdate = key.GetValue("DisplayVersion")?.ToString() ?? text("ReleaseId"),
                ServicePack = text("CSDVersion"),
                Method = "Registry",
                IsServer = text("InstallationType").Contains("Server")
            };
        }
    }

    [Serializable]
    public class Hardware
    {
        internal BatteryStatus _BatteryStatus;
        internal SwapMemory _SwapMemory;

        /// <summary>Battery and page-file sizes from WMI; without WMI the battery is Unknown and swap is absent.</summary>
        public static Hardware CollectInfo()
        {
            var hardware = new Hardware();
            try
            {
                hardware._BatteryStatus = Shared.wmi("SELECT Status FROM Win32_Battery").Count > 0 ? BatteryStatus.Present : BatteryStatus.NotPresent;
                var os = Shared.wmi("SELECT SizeStoredInPagingFiles, FreeSpaceInPagingFiles FROM Win32_OperatingSystem").FirstOrDefault();
                if (os != null)
                {
                    // WMI gives kilobytes.
                    hardware._SwapMemory = new SwapMemory
                    {
                        _TotalBytes = Convert.ToUInt64(os["SizeStoredInPagingFiles"]) * 1024,
                        _AvailableBytes = Convert.ToUInt64(os["FreeSpaceInPagingFiles"]) * 1024
                    };
                }
            }
            catch (PlatformNotSupportedException)
            {
            }
            return hardware;
        }
    }

    /// <summary>The device report the app writes to DeviceInfo.json (with Converter.Settings).</summary>
    [Serializable]
    public class DeviceInfo
    {
        internal string _AppVersion;
        internal string _AppId;
        internal OSVersion _OSVersion;
        internal string _Domain;
        internal Hardware _Hardware;
        internal TpmInfo _TpmInfo;
        internal string _IntuneManagedDeviceName;
        internal string _IntuneManagedDeviceID;
        internal string _CrowdStrikeAgentId;
        internal Application[] _Applications;
        internal string[] _CredentialKeyHandles;

        public static DeviceInfo CollectInfo(string fullVersion, string appId, UpdateCredentialsDelegate updateCredentials)
        {
            var info = new DeviceInfo
            {
                _AppVersion = fullVersion,
                _AppId = appId,
                _OSVersion = OSVersion.CollectInfo(),
                _Hardware = Hardware.CollectInfo(),
                _TpmInfo = TpmInfo.CollectInfo(),
                _IntuneManagedDeviceName = MDM.getIntuneManagedDeviceName()?.Value,
                _IntuneManagedDeviceID = MDM.getIntuneManagedDeviceID()?.Value,
                _CrowdStrikeAgentId = MDM.getCrowdStrikeAgentId(),
                _Applications = UninstallRegistry.Applications.QueryApplications()
                    .Select(e => new Application { _Name = e.Name?.Value, _Status = ApplicationStatus.Installed, _UniqueIdentifier = e.Key })
                    .ToArray(),
                _CredentialKeyHandles = updateCredentials().Select(c => c.KeyHandle).ToArray()
            };
            // No domain where there is no WMI (or no computer system entry), as in 031's device info.
            try
            {
                info._Domain = Shared.getDomain();
            }
            catch (Exception e) when (e is PlatformNotSupportedException || e is InvalidOperationException)
            {
            }
            return info;
        }
    }
}
