using System;
using System.IO;
using System.Linq;
using BICrypto;
using Storage;
using TelroRel;
using Xunit;

namespace Security.Tests.BICrypto
{
    [Collection("SoftwareTPM")]
    public class CryptoTests : IDisposable
    {
        private readonly string _dir = Directory.CreateTempSubdirectory().FullName;
        private readonly string _tpmFolder = SoftwareTPM.Folder;

        public void Dispose()
        {
            SoftwareTPM.Folder = _tpmFolder;
            StorePaths.AppDataFolder = null;
            CryptoInterface.SetForceSoftware(false);
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void InitialisesToSoftwareWithoutTpmAndKeepsTheTpmRecordItWrote()
        {
            var db = Path.Combine(_dir, "SecureStore.db");
            SoftwareTPM.Folder = null;
            Assert.Equal(SecureStoreDevice.NotDetected, CryptoInterface.InitializeCrypto(db).ResultValue);
            CryptoInterface.SetForceSoftware(true);
            Assert.True(Crypto.forceSoftware);
            Assert.Equal(SecureStoreDevice.Software, CryptoInterface.InitializeCrypto(db).ResultValue);
            CryptoInterface.SetForceSoftware(false);

            SoftwareTPM.Folder = Path.Combine(_dir, "tpm");
            Assert.Equal(SecureStoreDevice.TPM, CryptoInterface.InitializeCrypto(db).ResultValue);
            var live = TPM.GetTPMInfo().Success;
            var stored = Crypto.readTPMInfo(db).ResultValue.Value;
            Assert.Equal(live.EKCert, stored.EKCert);
            Assert.Equal(live.Algorithms.OrderBy(a => a), stored.Algorithms.OrderBy(a => a));
            Assert.Equal(SecureStoreDevice.TPM, CryptoInterface.InitializeCrypto(db).ResultValue);

            // A TPM recorded before that can no longer be queried is an error, not a missing TPM.
            SoftwareTPM.Folder = null;
            Assert.True(CryptoInterface.InitializeCrypto(db).IsError);
        }

        [Fact]
        public void KeyRowIsCreatedAndDeletedByHandle()
        {
            StorePaths.AppDataFolder = _dir;
            Assert.Null(CryptoInterface.NewKey("h1"));
            using (var conn = QuaveVan.Database.openDatabase().ResultValue)
                Assert.Equal(32, QuaveVan.KeyStore.readKeyInfo("h1", conn).ResultValue.Value.AESKey.Length);
            Assert.Null(CryptoInterface.DeleteKey("h1"));
            Assert.NotNull(CryptoInterface.DeleteKey("h1"));
        }
    }
}
