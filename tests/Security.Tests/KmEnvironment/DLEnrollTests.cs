using System.IO;
using BIDB;
using Xunit;
using global::KmEnvironment;

namespace Security.Tests.KmEnvironment
{
    [Collection("KmEnvironment")]
    public class DLEnrollTests
    {
        private readonly KmEnvironmentFixture _env;

        public DLEnrollTests(KmEnvironmentFixture env) => _env = env;

        /// <summary>Changing the PIN needs the reset salt kept for the profile when its card was published.</summary>
        [Fact]
        public void TheResetSaltIsTheOneKeptForTheProfile()
        {
            string path = Path.Combine(_env.Dir, "Authenticator.db");
            // The using block closes the database before GetResetSalt opens the same file by its
            // path.
            using (var db = new ClientDatabase())
            {
                Assert.True(db.Open(path).IsSuccess);
                Assert.True(db.WriteProfileSalt("handle-1", new byte[] { 9, 8, 7, 6 }).IsSuccess);
            }

            Assert.Equal(new byte[] { 9, 8, 7, 6 }, DLEnroll.GetResetSalt("handle-1", path).ResultValue);
            // A handle with no stored salt gives an error, not an empty array.
            Assert.True(DLEnroll.GetResetSalt("handle-2", path).IsError);
        }
    }
}
