using System.IO;
using Xunit;
using Settings = DorraFen.EndPointVars.EndPointVars;

namespace Security.Tests.DorraFen
{
    public class EndPointVarsTests
    {
        [Fact]
        public void InitJsonConfigLoadsTheShippedFileBesideTheProgram()
        {
            // Without a path, the file beside the program is read. It points the gateway at
            // localhost and leaves Sentry off.
            Assert.True(Settings.InitJsonConfig());
            Assert.StartsWith("http://localhost", Settings.DeviceGatewayURL);
            Assert.False(string.IsNullOrEmpty(Settings.KeyMakerRegistry));
            Assert.False(string.IsNullOrEmpty(Settings.GetValue("ZEROENV_WINDOWS_USER_NOTIFY_ICON")));
            Assert.False(Settings.IsSentryEnabled);
        }

        [Fact]
        public void InitJsonConfigRefusesAMissingOrBrokenFile()
        {
            var dir = Directory.CreateTempSubdirectory().FullName;
            var broken = Path.Combine(dir, "EndPointVars.json");
            // Truncated JSON has to give false rather than throw, just like a file that does not
            // exist.
            File.WriteAllText(broken, "{ \"Channel\": ");
            Assert.False(Settings.InitJsonConfig(Path.Combine(dir, "missing.json")));
            Assert.False(Settings.InitJsonConfig(broken));
            Directory.Delete(dir, true);
        }
    }
}
