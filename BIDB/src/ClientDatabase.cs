using System;
using System.Collections.Generic;
using CaltaBex;

namespace BIDB
{
    /// <summary>
    /// The desktop client's per-user database (Authenticator.db): profile salts, the last
    /// biometric verification, credential images and git repository settings.
    /// </summary>
    public class ClientDatabase : QuaveVan
    {
        /// <summary>
        /// Each statement runs only after the one before succeeds. IF NOT EXISTS keeps the tables
        /// and rows of an existing file when it is reopened. refresh_date holds UTC ticks.
        /// </summary>
        protected override Result<Unit, string> CreateTables() =>
            ExecuteUnit("CREATE TABLE IF NOT EXISTS profile_salts (handle TEXT PRIMARY KEY, salt BLOB)")
            .Bind(_ => ExecuteUnit("CREATE TABLE IF NOT EXISTS credential_images (url TEXT PRIMARY KEY, image BLOB, refresh_date INTEGER)"))
            .Bind(_ => ExecuteUnit("CREATE TABLE IF NOT EXISTS repository_infos (repo_id TEXT PRIMARY KEY, credential_id TEXT, fingerprint TEXT, repo_path TEXT, always_sign INTEGER, set_email INTEGER, set_name INTEGER)"));

        /// <summary>The profile's salt, or null when it has none.</summary>
        public Result<byte[], string> ReadProfileSalt(string handle) =>
            QueryOne("SELECT salt FROM profile_salts WHERE handle=$handle", r => Result<byte[], string>.NewResult(Blob(r, 0)), "handle", handle);

        /// <summary>
        /// REPLACE overwrites any salt already stored under the same handle, because handle is the
        /// primary key.
        /// </summary>
        public Result<Unit, string> WriteProfileSalt(string handle, byte[] salt) =>
            ExecuteUnit("REPLACE INTO profile_salts (handle, salt) VALUES($handle, $salt)", "handle", handle, "salt", salt);

        /// <summary>When biometrics last verified the user (a UTC file time), or null when never.</summary>
        public Result<ulong?, string> ReadBiometricTimestamp() =>
            QueryMetaValue("biometric_timestamp").Map(v => v == null ? (ulong?)null : ulong.Parse(v));

        /// <summary>
        /// Stored in the meta table as decimal text, which ReadBiometricTimestamp reads back with
        /// ulong.Parse.
        /// </summary>
        public Result<Unit, string> WriteBiometricTimestamp(ulong timestamp) =>
            SetMetaValue("biometric_timestamp", timestamp.ToString());

        /// <summary>The image kept for url, or null when there is none.</summary>
        public Result<CredentialImage, string> ReadCredentialImage(string url) =>
            QueryOne("SELECT url, image, refresh_date FROM credential_images WHERE url=$url",
                r => Result<CredentialImage, string>.NewResult(new CredentialImage(Text(r, 0), Blob(r, 1),
                    r.IsDBNull(2) ? DateTime.MinValue : new DateTime(r.GetInt64(2), DateTimeKind.Utc))), "url", url);

        /// <summary>
        /// The date is stored as UTC ticks, and ReadCredentialImage reads it back with
        /// DateTimeKind.Utc. A local time therefore returns as its UTC equivalent. One second is
        /// 10,000,000 ticks.
        /// </summary>
        public Result<Unit, string> WriteCredentialImage(CredentialImage image) =>
            ExecuteUnit("REPLACE INTO credential_images (url, image, refresh_date) VALUES($url, $image, $refresh_date)",
                "url", image.Url, "image", image.Image, "refresh_date", image.LastRefreshDate.ToUniversalTime().Ticks);

        /// <summary>
        /// This only updates an existing row. When there is no image for url, nothing changes and
        /// the call still succeeds.
        /// </summary>
        public Result<Unit, string> WriteCredentialImageRefreshDate(string url, DateTime refreshDate) =>
            ExecuteUnit("UPDATE credential_images SET refresh_date=$refresh_date WHERE url=$url", "url", url, "refresh_date", refreshDate.ToUniversalTime().Ticks);

        /// <summary>
        /// A NULL refresh_date reads back as DateTime.MinValue.
        /// </summary>
        public Result<Unit, string> ClearCredentialImageRefreshDate(string url) =>
            ExecuteUnit("UPDATE credential_images SET refresh_date=NULL WHERE url=$url", "url", url);

        /// <summary>
        /// Each flag is stored as an integer, and any nonzero value reads as true. A NULL flag
        /// makes GetInt64 throw, and Query returns that as an error.
        /// </summary>
        public Result<List<RepositoryInfo>, string> ReadRepositoryInfos() =>
            Query("SELECT repo_id, credential_id, fingerprint, repo_path, always_sign, set_email, set_name FROM repository_infos",
                r => Result<RepositoryInfo, string>.NewResult(new RepositoryInfo(Text(r, 0), Text(r, 1), Text(r, 2), Text(r, 3),
                    r.GetInt64(4) != 0, r.GetInt64(5) != 0, r.GetInt64(6) != 0)));

        /// <summary>Adds the repository, or replaces the one with its RepoId.</summary>
        public Result<Unit, string> WriteRepositoryInfo(RepositoryInfo info) =>
            ExecuteUnit("REPLACE INTO repository_infos (repo_id, credential_id, fingerprint, repo_path, always_sign, set_email, set_name) VALUES($repo_id, $credential_id, $fingerprint, $repo_path, $always_sign, $set_email, $set_name)",
                "repo_id", info.RepoId, "credential_id", info.CredentialId, "fingerprint", info.Fingerprint, "repo_path", info.RepoPath,
                "always_sign", info.AlwaysSign, "set_email", info.SetEmail, "set_name", info.SetName);

        /// <summary>
        /// Deleting an absent repo_id changes no rows and still succeeds.
        /// </summary>
        public Result<Unit, string> DeleteRepositoryInfo(string repoId) =>
            ExecuteUnit("DELETE FROM repository_infos WHERE repo_id=$repo_id", "repo_id", repoId);
    }

    /// <summary>The client's profile database: the credential id of each profile.</summary>
    public class AuthenticatorDatabase : QuaveVan
    {
        /// <summary>
        /// The table is created only when the file is opened for writing. IF NOT EXISTS keeps
        /// existing profiles.
        /// </summary>
        protected override Result<Unit, string> CreateTables() =>
            ExecuteUnit("CREATE TABLE IF NOT EXISTS profiles (handle TEXT PRIMARY KEY, id TEXT)");

        /// <summary>The profile's credential id, or null when there is no such profile.</summary>
        public Result<string, string> QueryProfileID(string handle) =>
            QueryOne("SELECT id FROM profiles WHERE handle=$handle", r => Result<string, string>.NewResult(Text(r, 0)), "handle", handle);
    }
}
