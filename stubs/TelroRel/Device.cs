// Stand-in for the device side of TelroRel (C++/CLI over the TPM's key provider, tpmvscmgr and
// the Azure AD device key): a software TPM (RSA keys and an endorsement certificate kept as files
// in SoftwareTPM.Folder; no folder = no TPM) and software virtual smart cards kept beside them.
// The device's Azure AD join is the record AzureADJoin in the folder (device id, then tenant id, a
// line each), which netapi32's stand-in (stubs/native/netapi32.c) reports; no record = not joined.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using CaltaBex;

namespace TelroRel {
    public static class SoftwareTPM {
        private static string folder =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TelroRel");

        /// <summary>
        /// Where the software TPM keeps its keys; null when the machine has no TPM. Assigning it sets
        /// TELROREL_FOLDER ("" for none) in the process's own environment, where netapi32's stand-in looks.
        /// </summary>
        public static string Folder {
            get => folder;
            set { folder = value; setenv("TELROREL_FOLDER", value ?? "", 1); }
        }

        [DllImport("libc")]
        private static extern int setenv(string name, string value, int overwrite);

        internal static string PathOf(string name) => Path.Combine(Folder, name);

        /// <summary>The recorded Azure AD join: device id and tenant id; null when there is none.</summary>
        internal static string[] AzureADJoin() {
            var path = Folder == null ? null : PathOf("AzureADJoin");
            return path != null && File.Exists(path) ? File.ReadAllLines(path) : null;
        }

        /// <summary>The named certificate of a key, self-signed for the subject the first time it is asked for.</summary>
        internal static byte[] Certificate(string name, string subject, RSA key) {
            var path = PathOf(name + ".cer");
            if (!File.Exists(path)) {
                var request = new CertificateRequest(subject, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                File.WriteAllBytes(path, request.CreateSelfSigned(DateTimeOffset.UtcNow, DateTimeOffset.UtcNow.AddYears(30)).RawData);
            }
            return File.ReadAllBytes(path);
        }

        internal static RSA Key(string name, bool create) {
            var path = PathOf(name + ".key");
            var rsa = RSA.Create(2048);
            if (File.Exists(path))
                rsa.ImportPkcs8PrivateKey(File.ReadAllBytes(path), out _);
            else if (create) {
                Directory.CreateDirectory(Folder);
                File.WriteAllBytes(path, rsa.ExportPkcs8PrivateKey());
            } else
                return null;
            return rsa;
        }
    }

    public static class TPM {
        public static Result<SecureStoreTPM, string> GetTPMInfo() {
            if (SoftwareTPM.Folder == null)
                return Result<SecureStoreTPM, string>.NewError("no TPM found on this device");
            try {
                using var ek = SoftwareTPM.Key("EK", true);
                using var srk = SoftwareTPM.Key("SRK", true);
                var info = new SecureStoreTPM(new Version(2, 0), "SW", new Version(1, 0), new Version(1, 59),
                    srk.ExportSubjectPublicKeyInfo(), SoftwareTPM.Certificate("EK", "CN=Software TPM EK", ek), new[] { "RSA", "AES", "SHA1", "SHA256" }) { Level = "0" };
                return Result<SecureStoreTPM, string>.NewResult(info);
            } catch (Exception e) {
                return Result<SecureStoreTPM, string>.NewError("failed to query TPM: " + e.Message);
            }
        }

        /// <summary>TPM 2.0 and later are supported; the version text is empty when there is no TPM.</summary>
        public static Tuple<bool, string> IsTPMVersionSupported() {
            var info = GetTPMInfo();
            if (info.IsError)
                return Tuple.Create(false, "");
            return Tuple.Create(info.Success.TPMVersion.Major >= 2, info.Success.TPMVersion.ToString());
        }
    }

    public static partial class VSC {
        private class Card {
            public string Reader { get; set; }
            public string ContainerName { get; set; }
            public string InstanceID { get; set; }
            public string SID { get; set; }
            public string PIN { get; set; }
            public byte[] AdminKey { get; set; }
            public byte[] Key { get; set; }
        }

        private static string CardFolder => SoftwareTPM.PathOf("cards");

        private static Card[] Cards() =>
            Directory.Exists(CardFolder)
                ? Directory.GetFiles(CardFolder, "*.json").Select(f => JsonSerializer.Deserialize<Card>(File.ReadAllText(f))).ToArray()
                : new Card[0];

        private static void Save(Card card) {
            Directory.CreateDirectory(CardFolder);
            File.WriteAllText(Path.Combine(CardFolder, card.ContainerName + ".json"), JsonSerializer.Serialize(card));
        }

        public static Result<VSCInfo, string> EnrollCard(string subject, string dName, string upn, string sid, string pin, string handle, string policyRegistry) {
            if (SoftwareTPM.Folder == null)
                return Result<VSCInfo, string>.NewError("cannot create a virtual smart card: no TPM found on this device");
            try {
                var used = Cards().Select(c => c.InstanceID).ToHashSet();
                int n = 0;
                while (used.Contains($"ROOT\\SMARTCARDREADER\\{n:D4}")) n++;
                using var rsa = RSA.Create(2048);
                var card = new Card {
                    Reader = $"Software Smart Card {n}", ContainerName = Guid.NewGuid().ToString(), InstanceID = $"ROOT\\SMARTCARDREADER\\{n:D4}",
                    SID = sid, PIN = pin, AdminKey = RandomNumberGenerator.GetBytes(24), Key = rsa.ExportPkcs8PrivateKey()
                };
                Save(card);
                return Result<VSCInfo, string>.NewResult(new VSCInfo {
                    Reader = card.Reader, ContainerName = card.ContainerName, InstanceID = card.InstanceID, PIN = pin,
                    AdminKey = card.AdminKey, PubKey = rsa.ExportRSAPublicKey(), ResetSalt = RandomNumberGenerator.GetBytes(16)
                });
            } catch (Exception e) {
                return Result<VSCInfo, string>.NewError("failed to create virtual smart card: " + e.Message);
            }
        }

        /// <summary>The card takes a new PIN only with its own administrator key.</summary>
        public static Result<Unit, string> ResetUserCardPin(string reader, string pin, byte[] adminKey) {
            var card = Cards().FirstOrDefault(c => c.Reader == reader);
            if (card == null)
                return Result<Unit, string>.NewError("smart card reader '" + reader + "' not found");
            if (adminKey == null || !CryptographicOperations.FixedTimeEquals(card.AdminKey, adminKey))
                return Result<Unit, string>.NewError("smart card administrator key authentication failed");
            card.PIN = pin;
            Save(card);
            return Result<Unit, string>.NewResult(Unit.Default);
        }

        public static Result<Unit, string> Rollback(Action<string> log, string instanceId, string containerName, uint pid) {
            var card = Cards().FirstOrDefault(c => c.InstanceID == instanceId && c.ContainerName == containerName);
            if (card == null)
                return Result<Unit, string>.NewError("virtual smart card '" + instanceId + "' not found");
            log("Removing virtual smart card '" + instanceId + "' for process " + pid);
            File.Delete(Path.Combine(CardFolder, card.ContainerName + ".json"));
            return Result<Unit, string>.NewResult(Unit.Default);
        }

        /// <summary>Azure AD joined when the software TPM records a join; joined to no directory otherwise.</summary>
        public static Result<DirectoryJoinType, string> GetDeviceJoinType() =>
            Result<DirectoryJoinType, string>.NewResult(SoftwareTPM.AzureADJoin() == null ? DirectoryJoinType.NotJoined : DirectoryJoinType.AzureADJoined);

        public static Result<bool, string> IsUserEnrolled(string sid) =>
            Result<bool, string>.NewResult(Cards().Any(c => c.SID == sid));
    }

    public static partial class ServiceStore {
        /// <summary>Removes a named key from the TPM's key provider.</summary>
        public static Result<Unit, string> DeleteKey(string name) {
            var path = SoftwareTPM.Folder == null ? null : SoftwareTPM.PathOf(name + ".key");
            if (path == null || !File.Exists(path))
                return Result<Unit, string>.NewError("key '" + name + "' not found");
            File.Delete(path);
            return Result<Unit, string>.NewResult(Unit.Default);
        }

        /// <summary>
        /// The Azure AD device key is the TPM key named after the recorded device id, with its certificate
        /// beside it; both are made the first time either is asked for. Any other device id has none.
        /// </summary>
        private static RSA AzureKey(string deviceId) {
            if (!string.Equals(SoftwareTPM.AzureADJoin()?.FirstOrDefault(), deviceId, StringComparison.OrdinalIgnoreCase))
                return null;
            var key = SoftwareTPM.Key(deviceId, true);
            SoftwareTPM.Certificate(deviceId, "CN=" + deviceId, key);
            return key;
        }

        public static Result<string, string> GetAzureCertificate(string deviceId) {
            using var key = AzureKey(deviceId);
            if (key == null)
                return Result<string, string>.NewError("no device certificate for '" + deviceId + "'");
            return Result<string, string>.NewResult(Convert.ToBase64String(File.ReadAllBytes(SoftwareTPM.PathOf(deviceId + ".cer"))));
        }

        public static Result<string, string> SignWithAzureKey(string deviceId, string payload) {
            using var key = AzureKey(deviceId);
            if (key == null)
                return Result<string, string>.NewError("no device key for '" + deviceId + "'");
            return Result<string, string>.NewResult(Convert.ToBase64String(
                key.SignData(Encoding.UTF8.GetBytes(payload), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)));
        }
    }
}
