using System;
using System.IO;
using System.Security.Cryptography;
using BIDB;
using CaltaBex;
using TelroRel;
using Xunit;

namespace Security.Tests.BIDB
{
    public class DatabaseTests : IDisposable
    {
        private readonly string _dir = Directory.CreateTempSubdirectory().FullName;

        public void Dispose() => Directory.Delete(_dir, true);

        // The same as 013's ServiceDBEncryption (internal to 013):
        // ServiceStore with the one AES key it is given.
        private class TestEncryption : IDatabaseEncryption
        {
            private readonly SecureKeyAES _key = new SecureKeyAES(RandomNumberGenerator.GetBytes(32));
            public Result<byte[], string> Encrypt(byte[] decrypted) => ServiceStore.EncryptData(_key, decrypted);
            public Result<byte[], string> Decrypt(byte[] encrypted) => ServiceStore.DecryptData(_key, encrypted);
        }

        private static UserEntry NewUser(string[] recoveryKeys) =>
            new UserEntry("alice", "CORP", "alice@corp.example", "S-1-5-21-1", "Software Smart Card 0", "12345678", "c1", "i1",
                "h1", "cred1", new byte[] { 1, 2, 3 }, new byte[] { 4 }, 42, recoveryKeys, 0u);

        [Fact]
        public void UserEntryIsKeptEncryptedAndFoundBySidUpnAndDomainUntilDeleted()
        {
            var path = Path.Combine(_dir, "service.db");
            using var db = new ServiceDatabase { Encryption = new TestEncryption() };
            Assert.True(db.Open(path).IsSuccess);
            Assert.True(db.WriteUserEntry(NewUser(new[] { "k1" })).IsSuccess);
            foreach (var read in new[] { db.ReadUserEntryBySID("S-1-5-21-1"), db.ReadUserEntryByUPN("alice@corp.example"), db.ReadUserEntryByDomain("alice", "CORP") })
            {
                Assert.Equal("12345678", read.Success.PIN);
                Assert.Equal(new byte[] { 1, 2, 3 }, read.Success.AdminKey);
                Assert.Equal(new[] { "k1" }, read.Success.RecoveryKeys);
            }

            using (var plain = new ServiceDatabase())
            {
                Assert.True(plain.Open(path, QuaveVanOpen.ReadOnly).IsSuccess);
                var raw = plain.ReadUserEntryBySID("S-1-5-21-1").Success;
                Assert.NotEqual("12345678", raw.PIN);
                Assert.NotEqual(new byte[] { 1, 2, 3 }, raw.AdminKey);
                plain.Encryption = new TestEncryption();
                Assert.True(plain.ReadUserEntryBySID("S-1-5-21-1").IsError);
            }

            Assert.True(db.DeleteUserEntryBySID("S-1-5-21-1").IsSuccess);
            Assert.Null(db.ReadUserEntryBySID("S-1-5-21-1").Success);
        }

        [Fact]
        public void RecoveryKeyIsAcceptedOnceThenRemoved()
        {
            var key = ServiceStore.GenerateRecoveryKey().Success;
            var other = ServiceStore.GenerateRecoveryKey().Success;
            using var db = new ServiceDatabase();
            Assert.True(db.Open(Path.Combine(_dir, "service.db")).IsSuccess);
            db.WriteUserEntry(NewUser(new[] { key, other }));

            var user = db.ReadUserEntryBySID("S-1-5-21-1").Success;
            Assert.True(user.HasRecoveryKey(key));
            user.RemoveRecoveryKey(key);
            Assert.True(db.WriteUserEntry(user).IsSuccess);

            user = db.ReadUserEntryBySID("S-1-5-21-1").Success;
            Assert.False(user.HasRecoveryKey(key));
            Assert.True(user.HasRecoveryKey(other));
            Assert.Equal(1, db.QueryUserEntryCount().Success);
        }

        [Fact]
        public void ClientDatabaseKeepsCredentialImagesAndRepositoryInfos()
        {
            var path = Path.Combine(_dir, "Authenticator.db");
            using var db = new ClientDatabase();
            Assert.True(db.Open(path, QuaveVanOpen.ExistingOnly).IsError);
            Assert.True(db.Open(path, QuaveVanOpen.AutoCreate).IsSuccess);

            var date = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            Assert.True(db.WriteCredentialImage(new CredentialImage("https://img/1", new byte[] { 9, 8 }, date)).IsSuccess);
            var image = db.ReadCredentialImage("https://img/1").Success;
            Assert.Equal(new byte[] { 9, 8 }, image.Image);
            Assert.Equal(date, image.LastRefreshDate);
            db.ClearCredentialImageRefreshDate("https://img/1");
            Assert.Equal(DateTime.MinValue, db.ReadCredentialImage("https://img/1").Success.LastRefreshDate);
            Assert.Null(db.ReadCredentialImage("https://img/2").Success);

            Assert.True(db.WriteRepositoryInfo(new RepositoryInfo("r1", "cred1", "FP", "/src/repo", true, false, true)).IsSuccess);
            var repo = Assert.Single(db.ReadRepositoryInfos().Success);
            Assert.Equal(("r1", "/src/repo", true, false, true), (repo.RepoId, repo.RepoPath, repo.AlwaysSign, repo.SetEmail, repo.SetName));
            db.DeleteRepositoryInfo("r1");
            Assert.Empty(db.ReadRepositoryInfos().Success);
        }

        [Fact]
        public void KeyDatabaseWithoutItsSchemaRowOpensAgain()
        {
            var path = Path.Combine(_dir, "SecureStore.db");
            using (var db = new KeyDatabase())
            {
                Assert.True(db.Open(path).IsSuccess);
                // As after an initialization that stopped before the schema row was written.
                Assert.True(db.DeleteMetaValue("schema").IsSuccess);
            }
            using var reopened = new KeyDatabase();
            Assert.True(reopened.Open(path).IsSuccess);
            Assert.Equal("1", reopened.QueryMetaValue("schema").Success);
        }
    }
}
