using System;
using System.Linq;
using System.Security.Cryptography;
using CaltaBex;
using TelroRel;

namespace BIDB
{
    /// <summary>A user enrolled on this machine: their card, profile, credential and recovery keys.</summary>
    public class UserEntry
    {
        /// <summary>
        /// Only code in this assembly can set it. Every other value comes from the constructor.
        /// </summary>
        public long Id { get; internal set; }
        public string User { get; }
        public string Domain { get; }
        public string UPN { get; }
        public string SID { get; }
        public string Reader { get; }
        public string PIN { get; set; }
        public string ContainerName { get; }
        public string InstanceID { get; }
        public string ProfileHandle { get; }
        public string CredentialId { get; }
        public byte[] AdminKey { get; }
        public byte[] PublicKey { get; }
        public long Created { get; }
        public string[] RecoveryKeys { get; set; }
        public uint RecoveryAttempts { get; set; }

        /// <summary>
        /// The login argument becomes User.
        /// </summary>
        public UserEntry(string login, string domain, string upn, string sid, string reader, string PIN, string containerName, string instanceID,
            string profileHandle, string credentialID, byte[] adminKey, byte[] publicKey, long created, string[] recoveryKeys, uint recoveryAttempts)
        {
            User = login;
            Domain = domain;
            UPN = upn;
            SID = sid;
            Reader = reader;
            this.PIN = PIN;
            ContainerName = containerName;
            InstanceID = instanceID;
            ProfileHandle = profileHandle;
            CredentialId = credentialID;
            AdminKey = adminKey;
            PublicKey = publicKey;
            Created = created;
            // A null array becomes an empty one, so HasRecoveryKey and RemoveRecoveryKey never see
            // a null RecoveryKeys.
            RecoveryKeys = recoveryKeys ?? new string[0];
            RecoveryAttempts = recoveryAttempts;
        }

        /// <summary>
        /// A null key never matches, even when the array holds a null entry. The comparison is the
        /// default string equality, which is case-sensitive.
        /// </summary>
        public bool HasRecoveryKey(string key) => key != null && RecoveryKeys.Contains(key);

        /// <summary>
        /// This removes every copy of key and assigns a new array. An absent key still produces a
        /// new array with the same contents. Anyone holding the old array keeps the old keys.
        /// </summary>
        public void RemoveRecoveryKey(string key) => RecoveryKeys = RecoveryKeys.Where(k => k != key).ToArray();
    }

    /// <summary>An enrolment of an older version, whose admin key is encrypted with the profile's salt.</summary>
    public class LegacyUserEntry
    {
        public long Id { get; }
        public string SID { get; }
        public string Reader { get; }
        public string PIN { get; set; }
        public string ContainerName { get; }
        public string InstanceID { get; }
        public string ProfileHandle { get; }
        public byte[] EncryptedAdminKey { get; }
        public byte[] PublicKey { get; }
        public long Created { get; }

        /// <summary>
        /// Unlike UserEntry, the id is set here and stays fixed.
        /// </summary>
        public LegacyUserEntry(long id, string sid, string reader, string PIN, string containerName, string instanceID, string profileHandle,
            byte[] encryptedAdminKey, byte[] publicKey, long created)
        {
            Id = id;
            SID = sid;
            Reader = reader;
            this.PIN = PIN;
            ContainerName = containerName;
            InstanceID = instanceID;
            ProfileHandle = profileHandle;
            EncryptedAdminKey = encryptedAdminKey;
            PublicKey = publicKey;
            Created = created;
        }

        /// <summary>The admin key, decrypted with the AES key that is the SHA-256 of the profile's salt.</summary>
        public Result<byte[], string> DecryptedAdminKey(byte[] salt) =>
            ServiceStore.DecryptData(new SecureKeyAES(SHA256.HashData(salt)), EncryptedAdminKey);
    }

    /// <summary>The names an enrolled SID is known by.</summary>
    public class SIDEntry
    {
        public string User { get; }
        public string Domain { get; }
        public string UPN { get; }
        public string SID { get; }

        public SIDEntry(string user, string domain, string upn, string sid)
        {
            User = user;
            Domain = domain;
            UPN = upn;
            SID = sid;
        }
    }

    /// <summary>
    /// A recorded event with its date, a JSON text and a byte payload. SystemEvent is the only type
    /// defined.
    /// </summary>
    public class EventEntry
    {
        public enum EventEntryType
        {
            SystemEvent
        }

        public long Id { get; }
        public EventEntryType Type { get; }
        public DateTime Date { get; }
        public string Json { get; }
        public byte[] Data { get; }

        public EventEntry(long id, EventEntryType type, DateTime date, string json, byte[] data)
        {
            Id = id;
            Type = type;
            Date = date;
            Json = json;
            Data = data;
        }
    }

    /// <summary>A credential's logo as downloaded from url, and when it was last refreshed (MinValue when cleared).</summary>
    public class CredentialImage
    {
        public string Url { get; }
        public byte[] Image { get; }
        /// <summary>
        /// After a round trip through ClientDatabase this has DateTimeKind.Utc. It is MinValue when
        /// the stored date is NULL.
        /// </summary>
        public DateTime LastRefreshDate { get; }

        public CredentialImage(string url, byte[] image, DateTime refreshDate)
        {
            Url = url;
            Image = image;
            LastRefreshDate = refreshDate;
        }
    }

    /// <summary>A git repository set to sign with a credential's key.</summary>
    public class RepositoryInfo
    {
        /// <summary>
        /// This is the primary key of repository_infos. Writing another info with the same RepoId
        /// replaces the stored row.
        /// </summary>
        public string RepoId { get; }
        public string CredentialId { get; }
        public string Fingerprint { get; }
        public string RepoPath { get; }
        /// <summary>
        /// The three flags are stored as 0 or 1.
        /// </summary>
        public bool AlwaysSign { get; }
        public bool SetEmail { get; }
        public bool SetName { get; }

        public RepositoryInfo(string repoId, string credentialId, string fingerprint, string repoPath, bool alwaysSign, bool setEmail, bool setName)
        {
            RepoId = repoId;
            CredentialId = credentialId;
            Fingerprint = fingerprint;
            RepoPath = repoPath;
            AlwaysSign = alwaysSign;
            SetEmail = setEmail;
            SetName = setName;
        }
    }
}
