using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelreTec;
using QuavaLin;
using Xunit;

namespace Security.Tests.PelreTec
{
    public class DeviceInfoTests
    {
        [Fact]
        public void CollectInfoWritesAReportThatConverterSettingsSerialises()
        {
            // ApplicationDelegates.updateCredentials (what 011 passes) needs WPF to load; its default is the same.
            var info = DeviceInfo.CollectInfo("1.2.3", "win-app", () => Array.Empty<ICredential>());

            // Serialised with the app's own Converter.Settings, then parsed so field names and
            // value types can be checked.
            var json = JObject.Parse(JsonConvert.SerializeObject(info, Converter.Settings));

            Assert.Equal("1.2.3", (string)json["_AppVersion"]);
            Assert.Equal("win-app", (string)json["_AppId"]);
            Assert.True(json.ContainsKey("_TpmInfo"));
            Assert.Empty(json["_CredentialKeyHandles"]);
            // No registry or WMI here: what the code gives for absent values, enums as numbers.
            Assert.Equal("Environment", (string)json["_OSVersion"]["Method"]);
            Assert.Equal(Environment.OSVersion.Version.Major, (int)json["_OSVersion"]["Major"]);
            // Enums are written as numbers.
            Assert.Equal((int)BatteryStatus.Unknown, (int)json["_Hardware"]["_BatteryStatus"]);
            Assert.Equal(JTokenType.Null, json["_Hardware"]["_SwapMemory"].Type);
            Assert.Equal(JTokenType.Null, json["_Domain"].Type);
            Assert.Equal(JTokenType.Null, json["_IntuneManagedDeviceID"].Type);
            // The agent id is an empty string where the other absent values are null.
            Assert.Equal("", (string)json["_CrowdStrikeAgentId"]);
            Assert.Empty(json["_Applications"]);
        }

        [Fact]
        public void DistinctIdIsANewWinGuidWhereNoneIsStored()
        {
            // With no id stored, a new one is "win-" followed by a lowercase GUID.
            Assert.Matches("^win-[0-9a-f]{8}-([0-9a-f]{4}-){3}[0-9a-f]{12}$", DistinctID.getDistinctID(@"Software\KeyMaker"));
        }
    }
}
