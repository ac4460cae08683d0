using System;
using DorviVan;
using Google.Protobuf;
using SelleTia;
using TelroRel;
using Xunit;

namespace Security.Tests.DorviVan
{
    // The software TPM's folder is process-wide: run apart from the tests that set it.
    [CollectionDefinition("SoftwareTPM", DisableParallelization = true)]
    public class ClientInfoCollection { }

    [Collection("SoftwareTPM")]
    public class ClientInfoTests
    {
        [Fact]
        public void GetDeviceInfoReadsTheOsAndSoftwareAndAnswersTheMissingTpmAsAnErrorAndRoundTrips()
        {
            var folder = SoftwareTPM.Folder;
            // Without a folder there is no software TPM, so the TPM section has to come back as an
            // error. The folder is put back in finally because it is process-wide.
            SoftwareTPM.Folder = null;
            DeviceInfo info;
            try { info = ClientInfo.GetDeviceInfo("1.2.3", @"Software\Security.Tests"); }
            finally { SoftwareTPM.Folder = folder; }

            // The top-level answer stays Value even though one section failed.
            Assert.Equal(AnswerType.Value, info.Answer.Type);
            Assert.Equal(Platform.Windows, info.Platform);
            Assert.Equal("1.2.3", info.AppVersion.Value);
            Assert.Equal(Environment.MachineName, info.Hostname.Value);
            Assert.Equal(AnswerType.Value, info.OsVersion.Answer.Type);
            Assert.Equal(Environment.OSVersion.Version.Major, info.OsVersion.Major.Value);
            Assert.Equal(AnswerType.Value, info.Applications.Answer.Type);
            // No Security Center here: the firewall check reports its error, the other categories find nothing.
            Assert.Equal(AnswerType.Value, info.SecuritySoftware.Answer.Type);
            Assert.Contains("Firewall", Assert.Single(info.SecuritySoftware.Software).Answer.Error);
            Assert.Equal(AnswerType.Error, info.TpmInfo.Answer.Type);
            // Without a TPM the version is Unknown, not an error.
            Assert.Equal(AnswerType.Unknown, info.TpmInfo.Version.Answer.Type);
            Assert.False(info.Authentication.IsTpmAvailable.Value);

            // The round trip through bytes has to keep every field, including the error text.
            var read = DeviceInfo.Parser.ParseFrom(info.ToByteArray());
            Assert.Equal(info, read);
            Assert.Equal(info.TpmInfo.Answer.Error, read.TpmInfo.Answer.Error);
        }
    }
}
