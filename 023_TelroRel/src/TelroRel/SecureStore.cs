using System;

namespace TelroRel {
    /// <summary>
    /// Where keys are kept. A TPM that passed the checks is Ready, which is the TPM device itself
    /// (one name set: Ready = TPM).
    /// </summary>
    public enum SecureStoreDevice {
        NotDetected = 0,
        Software = 1,
        TPM = 2,
        Ready = TPM
    }

    /// <summary>
    /// What the key store knows of a TPM: its versions, vendor, storage root public key,
    /// endorsement certificate and the algorithms it offers.
    /// </summary>
    public class SecureStoreTPM {
        public Version TPMVersion { get; }
        public string VendorID { get; }
        public Version FirmwareVersion { get; }
        public Version Specification { get; }
        public byte[] SRKPub { get; }
        public byte[] EKCert { get; }
        public string[] Algorithms { get; }
        public string Level { get; set; } = "";

        public SecureStoreTPM(Version tpm, string vendorId, Version firmware, Version spec, byte[] srkPub, byte[] ekCert, string[] algorithms) {
            TPMVersion = tpm;
            VendorID = vendorId;
            FirmwareVersion = firmware;
            Specification = spec;
            SRKPub = srkPub;
            EKCert = ekCert;
            Algorithms = algorithms;
        }
    }

    /// <summary>
    /// How the device is joined to a directory; flags, so DOMAIN | AZUREJOINED = HYBRIDJOINED.
    /// </summary>
    [Flags]
    public enum DirectoryJoinType {
        UnknownJoinType = 0,
        NotJoined = 1,
        WorkgroupJoined = 2,
        DomainJoined = 4,
        DOMAIN = DomainJoined,
        AzureADRegistered = 8,
        AzureADJoinedOnPrem = 16,
        AzureADJoined = 32,
        AZUREJOINED = AzureADJoined,
        HYBRIDJOINED = DomainJoined | AzureADJoined
    }

    /// <summary>
    /// A virtual smart card as created for a user: its reader, key container, device instance,
    /// PIN, administrator key, public key and the salt that resets it.
    /// </summary>
    public class VSCInfo {
        public string Reader { get; set; }
        public string ContainerName { get; set; }
        public string InstanceID { get; set; }
        public string PIN { get; set; }
        public byte[] AdminKey { get; set; }
        public byte[] PubKey { get; set; }
        public byte[] ResetSalt { get; set; }
    }

    public static partial class VSC {
        public enum EnrollmentProfileResult {
            NO_ENROLLMENT,
            VALID_ENROLLMENT,
            SYSTEM_NOT_PREPARED,
            WRONG_ENROLLMENT
        }
    }
}
