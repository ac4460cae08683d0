using System;
using System.IO;
using System.Security.Cryptography;

namespace SyroFen
{
    /// <summary>
    /// An NGC key as written to msDS-KeyCredentialLink (version 2): the version, then entries of
    /// (length, type, value); KeyID is the SHA-256 of the key material and KeyHash the SHA-256 of
    /// every entry after it. The card's reset salt travels in a ResetSalt entry.
    /// </summary>
    public class KeyCredential
    {
        public byte[] RawKeyMaterial { get; }
        public byte[] ResetSalt { get; }
        public Guid? DeviceId { get; }
        public string Owner { get; }
        public DateTime CreationTime { get; }

        /// <summary>
        /// publicKey is written as KeyMaterial and hashed for KeyID. A null deviceId or resetSalt
        /// leaves that entry out. CreationTime is fixed here, so every serialization of this
        /// instance carries the same timestamp.
        /// </summary>
        public KeyCredential(byte[] publicKey, Guid? deviceId, string owner, byte[] resetSalt)
        {
            RawKeyMaterial = publicKey;
            DeviceId = deviceId;
            Owner = owner;
            ResetSalt = resetSalt;
            CreationTime = DateTime.UtcNow;
        }

        /// <summary>
        /// Each entry is a 16-bit little-endian length, a one-byte type, then the value. The ushort
        /// cast keeps only the low 16 bits, so values must stay under 65536 bytes. A 32-byte hash
        /// is written as 20 00, then the type byte.
        /// </summary>
        private static void WriteEntry(BinaryWriter writer, KeyCredentialEntryType type, byte[] value)
        {
            writer.Write((ushort)value.Length);
            writer.Write((byte)type);
            writer.Write(value);
        }

        public byte[] ToByteArray()
        {
            var body = new MemoryStream();
            using (var writer = new BinaryWriter(body))
            {
                // One FILETIME value fills both the last-logon and the creation entries. It is 8
                // bytes in machine byte order.
                byte[] time = BitConverter.GetBytes(CreationTime.ToFileTimeUtc());
                WriteEntry(writer, KeyCredentialEntryType.KeyMaterial, RawKeyMaterial);
                WriteEntry(writer, KeyCredentialEntryType.KeyUsage, new[] { (byte)KeyUsage.NGC });
                WriteEntry(writer, KeyCredentialEntryType.KeySource, new[] { (byte)KeySource.AD });
                if (DeviceId.HasValue)
                {
                    WriteEntry(writer, KeyCredentialEntryType.DeviceId, DeviceId.Value.ToByteArray());
                }
                // Two bytes: 1, then the flags byte, here None.
                WriteEntry(writer, KeyCredentialEntryType.CustomKeyInformation, new byte[] { 1, (byte)KeyFlags.None });
                WriteEntry(writer, KeyCredentialEntryType.KeyApproximateLastLogonTimeStamp, time);
                WriteEntry(writer, KeyCredentialEntryType.KeyCreationTime, time);
                if (ResetSalt != null)
                {
                    WriteEntry(writer, KeyCredentialEntryType.ResetSalt, ResetSalt);
                }
            }

            // KeyHash covers exactly these entries, so all of them must be written first. KeyID
            // and KeyHash go ahead of them in the blob and are not covered by the hash.
            byte[] entries = body.ToArray();
            var blob = new MemoryStream();
            using (var writer = new BinaryWriter(blob))
            {
                // Version2 is 512, written as the uint bytes 00 02 00 00.
                writer.Write((uint)KeyCredentialVersion.Version2);
                WriteEntry(writer, KeyCredentialEntryType.KeyID, SHA256.HashData(RawKeyMaterial));
                WriteEntry(writer, KeyCredentialEntryType.KeyHash, SHA256.HashData(entries));
                writer.Write(entries);
            }
            return blob.ToArray();
        }

        /// <summary>The DN-With-Binary value of the attribute: "B:&lt;hex digits&gt;:&lt;hex&gt;:&lt;owner&gt;".</summary>
        public string ToDNWithBinary()
        {
            string hex = Convert.ToHexString(ToByteArray());
            // The middle field counts hex characters, twice the byte count. A 100-byte blob gives
            // "B:200:...".
            return $"B:{hex.Length}:{hex}:{Owner}";
        }
    }

    /// <summary>
    /// The serializer only ever writes Version2.
    /// </summary>
    public enum KeyCredentialVersion : UInt32
    {
        Version0 = 0,
        Version1 = 256,
        Version2 = 512
    }

    /// <summary>
    /// Type codes start at 1 and count up, so ResetSalt is 10. Reordering these members changes the
    /// bytes written.
    /// </summary>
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

    /// <summary>
    /// Implicit values: AdminKey 0, NGC 1, STK 2, BitlockerRecovery 3, Other 4. 5 and 6 are unused,
    /// then FIDO 7, FEK 8, DPAPI 9.
    /// </summary>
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

    /// <summary>
    /// AD is 0, the value the serializer writes as KeySource.
    /// </summary>
    public enum KeySource : byte
    {
        AD,
        AzureAD
    }
}
