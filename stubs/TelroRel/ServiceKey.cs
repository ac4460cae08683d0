// Stand-in for the service store's own TPM key (an RSA key of the TPM's key provider that seals the
// service database's AES key): the named key of the software TPM in SoftwareTPM.Folder, used with
// RSA-OAEP. With no TPM there is no key to seal with.
using System;
using System.Security.Cryptography;
using CaltaBex;

namespace TelroRel {
    public static partial class ServiceStore {
        /// <summary>Encrypts data with the TPM key of that name, creating the key when it is missing.</summary>
        public static Result<byte[], string> SealData(string keyName, byte[] data) {
            try {
                using var key = SoftwareTPM.Folder == null ? null : SoftwareTPM.Key(keyName, true);
                if (key == null)
                    return Result<byte[], string>.NewError("no TPM found on this device");
                return Result<byte[], string>.NewResult(key.Encrypt(data, RSAEncryptionPadding.OaepSHA256));
            } catch (Exception e) {
                return Result<byte[], string>.NewError("failed to seal data: " + e.Message);
            }
        }

        public static Result<byte[], string> UnsealData(string keyName, byte[] sealedData) {
            try {
                using var key = SoftwareTPM.Folder == null ? null : SoftwareTPM.Key(keyName, false);
                if (key == null)
                    return Result<byte[], string>.NewError("key '" + keyName + "' not found");
                return Result<byte[], string>.NewResult(key.Decrypt(sealedData, RSAEncryptionPadding.OaepSHA256));
            } catch (Exception e) {
                return Result<byte[], string>.NewError("failed to unseal data: " + e.Message);
            }
        }
    }
}
