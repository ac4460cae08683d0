using System;
using System.Security.Cryptography;
using BILogging;
using QuaveVan;
using TelroRel;
using Microsoft.FSharp.Core;
using Sentry;

namespace BICrypto
{
    public static partial class Crypto
    {
        /// <summary>
        /// The live chip against the one recorded: the same chip is Ready; another chip is
        /// reported and recorded in its place.
        /// </summary>
        public static FSharpResult<SecureStoreDevice, string> tpmCompare(string secureStoreDbPath, SecureStoreTPM info, SecureStoreTPM stored)
        {
            // The same chip returns Ready without writing anything.
            if (isTPMSame(info, stored))
                return FSharpResult<SecureStoreDevice, string>.NewOk(SecureStoreDevice.Ready);
            Log.Write("TPM has changed since it was recorded. Previously discovered TPM: ");
            logTPM(stored);
            // The report goes out before the new chip is recorded, so it is sent even when
            // recording fails.
            tpmReportError("TPM has changed since it was recorded");
            // The write's result is returned, so a failed write becomes this call's error.
            return tpmWriteInfo(secureStoreDbPath, info);
        }

        public static void tpmReportError(string text)
        {
            SentrySdk.CaptureMessage("TPM error: " + text);
        }

        public static void logTPM(SecureStoreTPM info)
        {
            Log.Write("TPM Version: " + info.TPMVersion);
            Log.Write("Vendor ID: " + info.VendorID);
            Log.Write("Firmware Version: " + info.FirmwareVersion);
            Log.Write("Specification: " + info.Specification);
            Log.Write("Level: " + info.Level);
            // Null algorithms are logged as an empty list.
            Log.Write("Algorithms: " + string.Join(", ", info.Algorithms ?? new string[0]));
        }

        /// <summary>A new AES-256 key row under handle in the key database.</summary>
        public static FSharpResult<Unit, string> newKey(string handle)
        {
            // The database error is passed on unchanged, and no key is written then.
            var db = Database.openDatabase();
            if (db.IsError)
                return FSharpResult<Unit, string>.NewError(db.ErrorValue);
            // 32 random bytes make the 256-bit key. It is stored as a Software key stamped with
            // UTC time, and the connection is disposed after the write, also when it throws.
            using (var conn = db.ResultValue)
                return QuaveVan.KeyStore.writeKeyInfo(new KeyInfo(handle, SecureStoreDevice.Software, DateTime.UtcNow, RandomNumberGenerator.GetBytes(32)), conn);
        }

        public static FSharpResult<Unit, string> deleteKey(string handle)
        {
            var db = Database.openDatabase();
            if (db.IsError)
                return FSharpResult<Unit, string>.NewError(db.ErrorValue);
            using (var conn = db.ResultValue)
                return QuaveVan.KeyStore.deleteKeyInfo(handle, conn);
        }
    }

    public static partial class CryptoInterface
    {
        public static void SetForceSoftware(bool force)
        {
            // Only later InitializeCrypto calls see the change.
            Crypto.forceSoftware = force;
        }

        /// <summary>The software store when it is forced, else the device Crypto finds.</summary>
        public static FSharpResult<SecureStoreDevice, string> InitializeCrypto(string secureStoreDbPath)
        {
            // When forced, initializeCrypto never runs, so no device is looked for.
            if (Crypto.forceSoftware)
                return FSharpResult<SecureStoreDevice, string>.NewOk(SecureStoreDevice.Software);
            return Crypto.initializeCrypto(secureStoreDbPath);
        }
    }
}
