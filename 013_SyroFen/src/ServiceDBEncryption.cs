/*
 * Adapts the database encryption interface to ServiceStore's AES routines, holding the one
 * SecureKeyAES given at construction and passing it with each buffer to encrypt or decrypt.
 */
using BIDB;
using CaltaBex;
using TelroRel;

namespace SyroFen
{
    internal class ServiceDBEncryption : IDatabaseEncryption
    {
        private SecureKeyAES _Key;

        public ServiceDBEncryption(SecureKeyAES key)
        {
            _Key = key;
        }

        public Result<byte[], string> Decrypt(byte[] encrypted)
        {
            return ServiceStore.DecryptData(_Key, encrypted);
        }

        public Result<byte[], string> Encrypt(byte[] decrypted)
        {
            return ServiceStore.EncryptData(_Key, decrypted);
        }
    }
}
