using Xunit;
using global::KmEnvironment;

namespace Security.Tests.KmEnvironment
{
    /// <summary>The app's flags under its own registry key, which this run never creates.</summary>
    [Collection("KmEnvironment")]
    public class RegistryTests
    {
        /// <summary>
        /// Taking the fixture makes the registry key this run's own, a key that does not exist.
        /// </summary>
        public RegistryTests(KmEnvironmentFixture env) { }

        [Fact]
        public void AbsentFlagsReadAsTheirDefaults()
        {
            Assert.False(Registry.updatesDisabled());
            // Absent values read as null rather than throwing.
            Assert.Null(Registry.nextUpdateTime());
            Assert.Null(Registry.selectedCredential());
            Assert.False(Registry.applicationRedesign());
            Assert.False(Registry.queryRefreshAzurePolicy());
            Assert.False(Registry.hasAzureEnrollmentBeenRefreshed());
            Assert.False(Registry.gpgMigratedToExe());
        }
    }
}
