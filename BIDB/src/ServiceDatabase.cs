using System;
using System.Data.SQLite;
using System.Text;
using CaltaBex;

namespace BIDB
{
    /// <summary>
    /// The service's user store: enrolled users, legacy enrolments, the names of enrolled SIDs and
    /// events. With an Encryption set, PINs, admin keys and recovery keys are kept encrypted.
    /// Reads answer null when there is no such row.
    /// </summary>
    public class ServiceDatabase : QuaveVan
    {
        /// <summary>
        /// Rows written while Encryption is null hold plain bytes, and once it is set every
        /// non-null PIN, admin key or recovery key read is passed to Decrypt. Event json and data,
        /// public keys, SIDs and names are stored as given either way.
        /// </summary>
        public IDatabaseEncryption Encryption { get; set; }

        /// <summary>
        /// The order fixes the indexes ReadUser reads (pin 6, admin_key 11, recovery_keys 14,
        /// recovery_attempts 15) and the order of the REPLACE values, so all three change together.
        /// </summary>
        private const string UserColumns = "id, user, domain, upn, sid, reader, pin, container_name, instance_id, profile_handle, credential_id, admin_key, public_key, created, recovery_keys, recovery_attempts";
        /// <summary>
        /// ReadLegacy reads by these positions (pin 3, created 9), so keep it and the REPLACE
        /// values in step.
        /// </summary>
        private const string LegacyColumns = "id, sid, reader, pin, container_name, instance_id, profile_handle, admin_key, public_key, created";

        /// <summary>
        /// IF NOT EXISTS leaves an existing table as it is, so a column added here never reaches an
        /// older file. Since id is INTEGER PRIMARY KEY, a null id gets a fresh row id. Because
        /// users.sid is UNIQUE, writing an entry with Id 0 and a known SID deletes the old row and
        /// inserts one under a new id. NOCASE makes user, domain and upn lookups ignore ASCII case.
        /// </summary>
        protected override Result<Unit, string> CreateTables() =>
            ExecuteUnit("CREATE TABLE IF NOT EXISTS users (id INTEGER PRIMARY KEY, user TEXT COLLATE NOCASE, domain TEXT COLLATE NOCASE, upn TEXT COLLATE NOCASE, sid TEXT UNIQUE, reader TEXT, pin BLOB, container_name TEXT, instance_id TEXT, profile_handle TEXT, credential_id TEXT, admin_key BLOB, public_key BLOB, created INTEGER, recovery_keys BLOB, recovery_attempts INTEGER)")
            .Bind(_ => ExecuteUnit("CREATE TABLE IF NOT EXISTS legacy_users (id INTEGER PRIMARY KEY, sid TEXT, reader TEXT, pin BLOB, container_name TEXT, instance_id TEXT, profile_handle TEXT, admin_key BLOB, public_key BLOB, created INTEGER)"))
            .Bind(_ => ExecuteUnit("CREATE TABLE IF NOT EXISTS sids (sid TEXT PRIMARY KEY, user TEXT COLLATE NOCASE, domain TEXT COLLATE NOCASE, upn TEXT COLLATE NOCASE)"))
            .Bind(_ => ExecuteUnit("CREATE TABLE IF NOT EXISTS events (id INTEGER PRIMARY KEY, type INTEGER, date INTEGER, json TEXT, data BLOB)"));

        /// <summary>
        /// A null string stays null, and so is stored as NULL, not as an empty blob. Recovery keys
        /// come through here joined by '\n'. Reading splits them and drops empty parts, so a key
        /// holding a newline comes back as two and an empty key is lost.
        /// </summary>
        private Result<byte[], string> Seal(string text) => Seal(text == null ? null : Encoding.UTF8.GetBytes(text));

        /// <summary>
        /// NULL is never encrypted, so a missing value reads back as null with or without
        /// Encryption.
        /// </summary>
        private Result<byte[], string> Seal(byte[] plain) =>
            plain == null || Encryption == null ? Result<byte[], string>.NewResult(plain) : Encryption.Encrypt(plain);

        private Result<byte[], string> Unseal(byte[] stored) =>
            stored == null || Encryption == null ? Result<byte[], string>.NewResult(stored) : Encryption.Decrypt(stored);

        /// <summary>
        /// The decoded bytes are read as UTF-8, matching Seal(string).
        /// </summary>
        private Result<string, string> UnsealText(SQLiteDataReader r, int col) =>
            Unseal(Blob(r, col)).Map(b => b == null ? null : Encoding.UTF8.GetString(b));

        //
        // users
        //

        private Result<UserEntry, string> ReadUser(SQLiteDataReader r) =>
            UnsealText(r, 6).Bind(pin => Unseal(Blob(r, 11)).Bind(adminKey => UnsealText(r, 14).Map(keys =>
                new UserEntry(login: Text(r, 1), domain: Text(r, 2), upn: Text(r, 3), sid: Text(r, 4), reader: Text(r, 5), PIN: pin,
                    containerName: Text(r, 7), instanceID: Text(r, 8), profileHandle: Text(r, 9), credentialID: Text(r, 10),
                    adminKey: adminKey, publicKey: Blob(r, 12), created: r.GetInt64(13),
                    recoveryKeys: (keys ?? "").Split('\n', StringSplitOptions.RemoveEmptyEntries), recoveryAttempts: (uint)r.GetInt64(15))
                { Id = r.GetInt64(0) })));

        /// <summary>
        /// sid is UNIQUE, so at most one row matches.
        /// </summary>
        public Result<UserEntry, string> ReadUserEntryBySID(string sid) =>
            QueryOne("SELECT " + UserColumns + " FROM users WHERE sid=$sid", ReadUser, "sid", sid);

        /// <summary>
        /// upn is not unique and is compared without regard to ASCII case.
        /// </summary>
        public Result<UserEntry, string> ReadUserEntryByUPN(string upn) =>
            QueryOne("SELECT " + UserColumns + " FROM users WHERE upn=$upn", ReadUser, "upn", upn);

        /// <summary>
        /// Both parts are compared without regard to ASCII case.
        /// </summary>
        public Result<UserEntry, string> ReadUserEntryByDomain(string user, string domain) =>
            QueryOne("SELECT " + UserColumns + " FROM users WHERE user=$user AND domain=$domain", ReadUser, "user", user, "domain", domain);

        /// <summary>
        /// Counts the users table only; legacy enrolments are not included.
        /// </summary>
        public Result<int, string> QueryUserEntryCount() =>
            QueryOne("SELECT COUNT(*) FROM users", r => Result<int, string>.NewResult(r.GetInt32(0)));

        /// <summary>Adds the entry, or replaces the one with its Id or SID; the entry then holds its row id.</summary>
        public Result<Unit, string> WriteUserEntry(UserEntry e) =>
            Seal(e.PIN).Bind(pin => Seal(e.AdminKey).Bind(adminKey => Seal(string.Join("\n", e.RecoveryKeys)).Bind(keys =>
                Execute("REPLACE INTO users (" + UserColumns + ") VALUES($id, $user, $domain, $upn, $sid, $reader, $pin, $container_name, $instance_id, $profile_handle, $credential_id, $admin_key, $public_key, $created, $recovery_keys, $recovery_attempts)",
                    "id", e.Id == 0 ? null : (object)e.Id, "user", e.User, "domain", e.Domain, "upn", e.UPN, "sid", e.SID, "reader", e.Reader,
                    "pin", pin, "container_name", e.ContainerName, "instance_id", e.InstanceID, "profile_handle", e.ProfileHandle,
                    "credential_id", e.CredentialId, "admin_key", adminKey, "public_key", e.PublicKey, "created", e.Created,
                    "recovery_keys", keys, "recovery_attempts", (long)e.RecoveryAttempts))))
            .Map(_ => { e.Id = Connection.LastInsertRowId; return Unit.Default; });

        public Result<Unit, string> DeleteUserEntryBySID(string sid) =>
            ExecuteUnit("DELETE FROM users WHERE sid=$sid", "sid", sid);

        //
        // legacy users
        //

        private Result<LegacyUserEntry, string> ReadLegacy(SQLiteDataReader r) =>
            UnsealText(r, 3).Map(pin => new LegacyUserEntry(r.GetInt64(0), Text(r, 1), Text(r, 2), pin, Text(r, 4), Text(r, 5), Text(r, 6),
                Blob(r, 7), Blob(r, 8), r.GetInt64(9)));

        /// <summary>
        /// legacy_users.sid is not unique, so several rows may hold the SID.
        /// </summary>
        public Result<LegacyUserEntry, string> ReadLegacyUserEntryBySID(string sid) =>
            QueryOne("SELECT " + LegacyColumns + " FROM legacy_users WHERE sid=$sid", ReadLegacy, "sid", sid);

        /// <summary>
        /// Only the PIN is sealed here; the admin key is stored as the entry gives it. With Id 0
        /// every write adds a row, and e.Id is not updated afterwards.
        /// </summary>
        public Result<Unit, string> WriteLegacyUserEntry(LegacyUserEntry e) =>
            Seal(e.PIN).Bind(pin => ExecuteUnit("REPLACE INTO legacy_users (" + LegacyColumns + ") VALUES($id, $sid, $reader, $pin, $container_name, $instance_id, $profile_handle, $admin_key, $public_key, $created)",
                "id", e.Id == 0 ? null : (object)e.Id, "sid", e.SID, "reader", e.Reader, "pin", pin, "container_name", e.ContainerName,
                "instance_id", e.InstanceID, "profile_handle", e.ProfileHandle, "admin_key", e.EncryptedAdminKey, "public_key", e.PublicKey, "created", e.Created));

        public Result<Unit, string> DeleteLegacyUserEntry(long id) =>
            ExecuteUnit("DELETE FROM legacy_users WHERE id=$id", "id", id);

        /// <summary>
        /// Removes every legacy row of the SID, unlike DeleteLegacyUserEntry, which removes one.
        /// </summary>
        public Result<Unit, string> DeleteLegacyUserEntryBySID(string sid) =>
            ExecuteUnit("DELETE FROM legacy_users WHERE sid=$sid", "sid", sid);

        //
        // SIDs
        //

        private static Result<SIDEntry, string> ReadSID(SQLiteDataReader r) =>
            Result<SIDEntry, string>.NewResult(new SIDEntry(Text(r, 1), Text(r, 2), Text(r, 3), Text(r, 0)));

        /// <summary>
        /// ReadSID takes user, domain and upn from columns 1 to 3 and the SID from column 0, so
        /// keep this column order.
        /// </summary>
        public Result<SIDEntry, string> ReadSIDEntryBySID(string sid) =>
            QueryOne("SELECT sid, user, domain, upn FROM sids WHERE sid=$sid", ReadSID, "sid", sid);

        public Result<SIDEntry, string> ReadSIDEntryByUPN(string upn) =>
            QueryOne("SELECT sid, user, domain, upn FROM sids WHERE upn=$upn", ReadSID, "upn", upn);

        public Result<SIDEntry, string> ReadSIDEntryByDomain(string user, string domain) =>
            QueryOne("SELECT sid, user, domain, upn FROM sids WHERE user=$user AND domain=$domain", ReadSID, "user", user, "domain", domain);

        /// <summary>
        /// sid is the primary key, so this overwrites the names already held for the SID.
        /// </summary>
        public Result<Unit, string> WriteSIDEntry(SIDEntry e) =>
            ExecuteUnit("REPLACE INTO sids (sid, user, domain, upn) VALUES($sid, $user, $domain, $upn)", "sid", e.SID, "user", e.User, "domain", e.Domain, "upn", e.UPN);

        public Result<Unit, string> DeleteSIDEntryBySID(string sid) =>
            ExecuteUnit("DELETE FROM sids WHERE sid=$sid", "sid", sid);

        //
        // events
        //

        public Result<Unit, string> WriteEventEntry(EventEntry e) =>
            ExecuteUnit("INSERT INTO events (type, date, json, data) VALUES($type, $date, $json, $data)",
                "type", (int)e.Type, "date", e.Date.ToFileTimeUtc(), "json", e.Json, "data", e.Data);
    }
}
