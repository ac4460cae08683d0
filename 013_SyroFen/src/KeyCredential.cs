using System;

namespace SyroFen
{
    public enum KeyCredentialVersion : UInt32
    {
        Version0 = 0,
        Version1 = 256,
        Version2 = 512
    }

    public enum KeyCredentialEntryType : byte
    {
        KeyID = 1,
        KeyHash,
        KeyMaterial,
        KeyUsage,
        KeySource,
        DeviceId,
        CustomKeyInformation,
        KeyApproximateLastLogonTimeStamp,
        KeyCreationTime,
        ResetSalt
    }

    public enum KeyUsage : byte
    {
        AdminKey,
        NGC,
        STK,
        BitlockerRecovery,
        Other,
        FIDO = 7,
        FEK,
        DPAPI
    }

    [Flags]
    public enum KeyFlags : byte
    {
        None = 0,
        Attestation = 1,
        MFANotUsed = 2
    }
    public enum KeyStrength : byte
    {
        Unknown = 0,
        Weak,
        Normal
    }

    public enum KeySource : byte
    {
        AD,
        AzureAD
    }
}
