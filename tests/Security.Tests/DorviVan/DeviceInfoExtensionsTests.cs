using System.Linq;
using DorviVan;
using KmLocalization;
using SelleTia;
using Xunit;
using Software = DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo;

namespace Security.Tests.DorviVan
{
    public class DeviceInfoExtensionsTests
    {
        private static Answer Value => new() { Type = AnswerType.Value };
        private static Answer Error(string e) => new() { Type = AnswerType.Error, Error = e };
        private static StringMaybe S(string v) => new() { Answer = Value, Value = v };
        private static BoolMaybe B(bool v) => new() { Answer = Value, Value = v };

        /// <summary>
        /// One entry per displayed row: its label, with its row texts joined by |, in display
        /// order.
        /// </summary>
        private static (string, string)[] Texts(DeviceInfo info) =>
            info.GetInfo().Select(i => (i.Label, string.Join("|", i.Rows.Select(r => r.Text)))).ToArray();

        [Fact]
        public void GivesTheValuesOrTheErrorOfEachAnswer()
        {
            // A section shows its values when Answer is Value and its error text when Error. A
            // default Answer gives an empty text here.
            var info = new DeviceInfo
            {
                AppVersion = S("1.2.3"),
                OsVersion = new() { Answer = Error("no version") },
                Authentication = new()
                {
                    Answer = Value, LoginProviderName = new() { Answer = Error("denied") }, LoginProviderGuid = S("{g}"),
                    IsTpmAvailable = B(false), IsBiometricsSet = new() { Answer = new Answer() },
                },
                Volumes = new() { Answer = Value },
                SecuritySoftware = new() { Answer = Value },
            };
            info.Volumes.Volumes_.Add(new DeviceInfo.Types.Volumes.Types.VolumeInfo
            {
                Answer = Value, Name = S(@"C:\"), IsSystemDrive = B(true), IsBitlockerEnabled = new() { Answer = Error("locked") },
            });
            info.SecuritySoftware.Software.Add(new Software
            {
                Answer = Value, Name = S("Defender"),
                Category = new() { Answer = Value, Value = Software.Types.Category.Antivirus },
                Status = new() { Answer = Value, Value = Software.Types.Status.Snoozed },
            });
            // A failed software entry has no name, so its label is formatted with an empty name
            // and its text is the error.
            info.SecuritySoftware.Software.Add(new Software { Answer = Error("wsc") });

            // The GUID shows even though the provider name beside it failed. A false TPM flag
            // reads as not available, and biometrics with a default Answer gives an empty text.
            Assert.Equal(new[]
            {
                (Localization.deviceInfoSubsectionTitleAppVersion, "1.2.3"),
                (Localization.deviceInfoSubsectionTitleOSVersion, "no version"),
                (Localization.deviceInfoLoginProviderName, "denied"),
                (Localization.deviceInfoLoginProviderGUID, "{g}"),
                (Localization.deviceInfoTPMHardware, Localization.deviceInfoTPMNotAvailable),
                (Localization.deviceInfoSubsectionTitleBiometrics, ""),
                (string.Format(Localization.deviceInfoVolume, @"C:\"), Localization.deviceInfoWindowsSystemDrive + "|" + string.Format(Localization.deviceInfoBitLockerError, "locked")),
                ("Defender", Localization.deviceInfoSoftwareCategoryAntiVirus + "|" + Localization.deviceInfoSoftwareStatusSnoozed),
                (string.Format(Localization.deviceInfoSoftwareNameError, ""), "wsc"),
            }, Texts(info));
        }

        [Fact]
        public void JoinsTheOsVersionAndReportsFailedSections()
        {
            // Minor has no value and prints as 0, which gives 10.0.19045.2. The service pack and
            // server edition follow, separated by |.
            var info = new DeviceInfo
            {
                AppVersion = new() { Answer = new Answer() },
                OsVersion = new()
                {
                    Answer = Value, Major = new() { Value = 10 }, Minor = new(), Build = S("19045"), Revision = new() { Value = 2 },
                    ServicePack = S("1"), IsServer = B(true),
                },
                Authentication = new() { Answer = Error("auth") },
                Volumes = new() { Answer = Error("vol") },
                SecuritySoftware = new() { Answer = new Answer() },
            };

            // A failed Authentication or Volumes section becomes one row titled with the section
            // name and Error. SecuritySoftware with a default Answer adds no row at all.
            Assert.Equal(new[]
            {
                (Localization.deviceInfoSubsectionTitleAppVersion, ""),
                (Localization.deviceInfoSubsectionTitleOSVersion, "10.0.19045.2|Service Pack 1|Server Edition"),
                ("Authentication Error", "auth"),
                ("Volumes Error", "vol"),
            }, Texts(info));
        }
    }
}
