using System;
using System.Security.Cryptography;
using CaltaBex;

namespace TelroRel {
    /// <summary>An AES-256 key held by the service store.</summary>
    public class SecureKeyAES {
        public byte[] Key { get; }

        public SecureKeyAES(byte[] key) {
            Key = key;
        }
    }

    public static partial class ServiceStore {
        /// <summary>Eight groups of six random digits, e.g. "012345-678901-...".</summary>
        public static Result<string, string> GenerateRecoveryKey() {
            try {
                var groups = new string[8];
                for (int i = 0; i < groups.Length; i++)
                    groups[i] = RandomNumberGenerator.GetInt32(1000000).ToString("D6");
                return Result<string, string>.NewResult(string.Join("-", groups));
            } catch (Exception e) {
                return Result<string, string>.NewError(e.Message);
            }
        }

        /// <summary>AES-GCM: the output is nonce (12) + tag (16) + ciphertext.</summary>
        public static Result<byte[], string> EncryptData(SecureKeyAES key, byte[] data) {
            try {
                // 28 = 12 nonce + 16 tag, so 100 bytes of data give 128.
                var output = new byte[28 + data.Length];
                // Each call gets a new random nonce, which travels in clear ahead of the tag.
                RandomNumberGenerator.Fill(output.AsSpan(0, 12));
                // The key must be 16, 24 or 32 bytes, or the constructor throws and the error is
                // returned.
                using (var aes = new AesGcm(key.Key, 16))
                    aes.Encrypt(output.AsSpan(0, 12), data, output.AsSpan(28), output.AsSpan(12, 16));
                return Result<byte[], string>.NewResult(output);
            } catch (Exception e) {
                return Result<byte[], string>.NewError("failed to encrypt data: " + e.Message);
            }
        }

        public static Result<byte[], string> DecryptData(SecureKeyAES key, byte[] data) {
            try {
                // Under 28 bytes there is no room for the nonce and tag. Exactly 28 bytes give
                // empty data.
                if (data == null || data.Length < 28)
                    return Result<byte[], string>.NewError("failed to decrypt data: data too short");
                var output = new byte[data.Length - 28];
                using (var aes = new AesGcm(key.Key, 16))
                    aes.Decrypt(data.AsSpan(0, 12), data.AsSpan(28), data.AsSpan(12, 16), output);
                return Result<byte[], string>.NewResult(output);
            } catch (Exception e) {
                return Result<byte[], string>.NewError("failed to decrypt data: " + e.Message);
            }
        }
    }
}
