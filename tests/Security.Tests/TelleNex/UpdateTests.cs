using System;
using DorraFen.EndPointVars;
using TelleNex;
using Xunit;

namespace Security.Tests.TelleNex
{
    public class UpdateTests
    {
        static ManifestRelease Release(string channel, string notes) =>
            new ManifestRelease(channel, "t", "s", "u", new DateTime(2026, 1, 1), notes, "n", new[] { new ManifestFile("DesktopLoginSetup", "http://localhost/s.exe", "AB", "s.exe", "/q") });

        [Fact]
        public void PicksTheNewestReleaseForTheChannel()
        {
            // The config must load before parsing. Asserting the result makes a missing file fail
            // here.
            Assert.True(EndPointVars.InitJsonConfig());
            var json = Manifest.ToJSON(new Manifest(new[]
            {
                new ManifestUpdate("1.5.0.0", true, new[] { Release("development", "1.5") }),
                new ManifestUpdate("bad", false, new[] { Release("development", "bad") }),
                new ManifestUpdate("2.1.0.0", false, new[] { Release("beta", "2.1 beta"), Release("Development", "2.1") }),
                new ManifestUpdate("2.0.0.0", true, new[] { Release("development", "2.0") }),
            }));

            var updates = Update.sortUpdates(Update.parseManifest(json).ResultValue.Updates);

            // Newest version first. "bad" does not parse as a version and sorts last, and the
            // boolean flag does not affect the order.
            Assert.Equal(new[] { "2.1.0.0", "2.0.0.0", "1.5.0.0", "bad" }, Array.ConvertAll(updates, u => u.Version));
            Assert.Equal(new Version(2, 1, 0, 0), Update.versionFilter(new Version(2, 1, 0, 0), new Version(1, 0, 0, 0)).Value);
            // versionFilter gives the candidate only when it is strictly newer. An equal version
            // gives null.
            Assert.Null(Update.versionFilter(new Version(2, 1, 0, 0), new Version(2, 1, 0, 0)));
            var release = Update.selectRelease(updates[0]).Value;
            // "Development" is chosen over "beta", so channel names compare without case. An
            // update with only a beta release gives null.
            Assert.Equal("2.1", release.Notes);
            Assert.Equal("DesktopLoginSetup", release.ManifestFiles[0].Type);
            Assert.Null(Update.selectRelease(new ManifestUpdate("3.0.0.0", false, new[] { Release("beta", "b") })));
            Assert.True(Update.parseManifest("{ not json").IsError);
        }
    }
}
