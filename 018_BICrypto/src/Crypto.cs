/*
 * Detects the TPM at startup and reconciles what it finds with the TPM record kept in a key
 * database file. initializeCrypto queries the TPM; on failure tpmDeviceFailed logs, reports and
 * checks whether a TPM was stored earlier, and on success tpmDeviceFound reads the stored record
 * and either writes the new one or hands both records to tpmCompare. Each database access opens
 * its own KeyDatabase through openDatabase and disposes it through Operators.Using, so no
 * connection is shared between calls. Results travel as FSharpResult values with string errors,
 * and each layer adds its own prefix to the error text.
 */
using System;
using System.Linq;
using BIDB;
using BILogging;
using CaltaBex;
using TelroRel;
using Microsoft.FSharp.Core;
using Unit = Microsoft.FSharp.Core.Unit;

namespace BICrypto
{
    public delegate bool SharedProfilesDelegate();

    public static partial class Crypto
    {
        static public bool forceSoftware { get; set; } = false;

        /// <summary>
        /// Defaults to a delegate that returns false until a caller assigns another.
        /// </summary>
        public static SharedProfilesDelegate sharedProfiles { get; set; } = () => false;


        /// <summary>
        /// On success the caller owns the open connection and must dispose it, as readTPMInfo and
        /// writeTPMInfo do through Operators.Using.
        /// </summary>
        public static FSharpResult<KeyDatabase, string> openDatabase(string path)
        {
            var _conn = new KeyDatabase();
            FSharpResult<CaltaBex.Unit, string> opened = _conn.Open(path).ToFSharp();
            if (opened.IsError)
                return FSharpResult<KeyDatabase, string>.NewError(opened.ErrorValue);
            return FSharpResult<KeyDatabase, string>.NewOk(_conn);
        }

        public static FSharpResult<FSharpOption<SecureStoreTPM>, string> readTPMInfo(string secureStoreDbPath)
        {
            FSharpResult<KeyDatabase, string> db = openDatabase(secureStoreDbPath);
            if (db.IsError)
                return FSharpResult<FSharpOption<SecureStoreTPM>, string>.NewError(db.ErrorValue);
            // Using disposes the connection once the lambda returns, whether it returns an Ok or
            // an Error result.
            return Operators.Using(db.ResultValue, FSharpFunc<KeyDatabase, FSharpResult<FSharpOption<SecureStoreTPM>, string>>.FromConverter(conn =>
            {
                FSharpResult<SecureStoreTPM, string> read = conn.ReadTPMInfo().ToFSharp();
                if (read.IsError)
                    return FSharpResult<FSharpOption<SecureStoreTPM>, string>.NewError(read.ErrorValue);
                SecureStoreTPM ssInfo = read.ResultValue;
                // A null record is mapped to None, which F# represents as null, so callers test
                // ResultValue == null to mean nothing is stored.
                return FSharpResult<FSharpOption<SecureStoreTPM>, string>.NewOk(ssInfo == null ? (FSharpOption<SecureStoreTPM>)null : FSharpOption<SecureStoreTPM>.Some(ssInfo));
            }));
        }

        static public FSharpResult<Unit, string> writeTPMInfo(string secureStoreDbPath, SecureStoreTPM info)
        {
            FSharpResult<KeyDatabase, string> db = openDatabase(secureStoreDbPath);
            if (db.IsError)
                return FSharpResult<Unit, string>.NewError(db.ErrorValue);
            return Operators.Using(db.ResultValue, FSharpFunc<KeyDatabase, FSharpResult<Unit, string>>.FromConverter(conn =>
            {
                FSharpResult<CaltaBex.Unit, string> written = conn.WriteTPMInfo(info).ToFSharp();
                if (written.IsError)
                    return FSharpResult<Unit, string>.NewError(written.ErrorValue);
                // F# unit is represented by null, so null here is the success value.
                return FSharpResult<Unit, string>.NewOk(null);
            }));
        }

        /// <summary>
        /// Records count as the same when the vendor IDs match by ordinal comparison and the EK
        /// certificates are equal byte for byte. No other field is compared. Both EKCert arrays
        /// must be non-null, because SequenceEqual throws on a null argument.
        /// </summary>
        public static bool isTPMSame(SecureStoreTPM info, SecureStoreTPM infob)
        {
            if (!string.Equals(info.VendorID, infob.VendorID))
                return false;
            if (!info.EKCert.SequenceEqual(infob.EKCert))
                return false;
            return true;
        }

        static public FSharpResult<SecureStoreDevice, string> tpmWriteInfo(string secureStoreDbPath, SecureStoreTPM info)
        {
            FSharpResult<Unit, string> written = writeTPMInfo(secureStoreDbPath, info);
            FSharpResult<SecureStoreDevice, string> device = written.IsError
                ? FSharpResult<SecureStoreDevice, string>.NewError(written.ErrorValue)
                : FSharpResult<SecureStoreDevice, string>.NewOk(SecureStoreDevice.Ready);
            // For example, a write error "locked" comes back as "Failed to write TPM info to
            // database: locked".
            if (device.IsError)
                return FSharpResult<SecureStoreDevice, string>.NewError(
                    "Failed to write TPM info to database: " + device.ErrorValue);
            return FSharpResult<SecureStoreDevice, string>.NewOk(device.ResultValue);
        }

        public static FSharpResult<SecureStoreDevice, string> tpmDeviceFailed(string secureStoreDbPath, string text)
        {
            Log.Write("Unable to get TPMInfo: " + text);
            tpmReportError(text);
            FSharpResult<FSharpOption<SecureStoreTPM>, string> stored = readTPMInfo(secureStoreDbPath);
            FSharpResult<SecureStoreDevice, string> device;
            // There are three outcomes. A database error is passed on. No stored record means no
            // TPM was ever seen, so the result is NotDetected. A stored record means a TPM existed
            // before but cannot be queried now, so the result is an error.
            if (stored.IsError)
            {
                device = FSharpResult<SecureStoreDevice, string>.NewError(stored.ErrorValue);
            }
            else if (stored.ResultValue == null)
            {
                device = FSharpResult<SecureStoreDevice, string>.NewOk(SecureStoreDevice.NotDetected);
            }
            else
            {
                SecureStoreTPM _info = stored.ResultValue.Value;
                Log.Write("Failed to query TPM Info but previously discovered TPM: ");
                logTPM(_info);
                device = FSharpResult<SecureStoreDevice, string>.NewError(
                    "Failed to query TPM Info but previously discovered TPM: " + text);
            }

            // Every error from the branches above gets this prefix. A previously stored TPM with
            // text "x" therefore ends as "unable to query database for TPMInfo: Failed to query
            // TPM Info but previously discovered TPM: x".
            if (device.IsError)
                return FSharpResult<SecureStoreDevice, string>.NewError(
                    "unable to query database for TPMInfo: " + device.ErrorValue);
            return FSharpResult<SecureStoreDevice, string>.NewOk(device.ResultValue);
        }

        public static FSharpResult<SecureStoreDevice, string> tpmDeviceFound(string secureStoreDbPath, SecureStoreTPM info)
        {
            Log.Write("-------------------");
            Log.Write("TPM Info");
            logTPM(info);
            Log.Write("-------------------");

            FSharpResult<FSharpOption<SecureStoreTPM>, string> result = readTPMInfo(secureStoreDbPath);

            if (result.IsError)
            {
                string e = result.ErrorValue;
                return FSharpResult<SecureStoreDevice, string>.NewError(
                    "unable to query database for TPMInfo: " + e);
            }

            FSharpOption<SecureStoreTPM> oinfo = result.ResultValue;

            // When nothing is stored yet, the live record is written and Ready is returned.
            if (oinfo == null)
                return tpmWriteInfo(secureStoreDbPath, info);

            // Otherwise the live record and the stored record are passed to tpmCompare together.
            return tpmCompare(secureStoreDbPath, info, oinfo.Value);
        }

        public static FSharpResult<SecureStoreDevice, string> initializeCrypto(string secureStoreDbPath)
        {
            // Any error from the TPM query is sent to tpmDeviceFailed with its text, and no
            // exception is raised here.
            FSharpResult<SecureStoreTPM, string> tpmInfo = TPM.GetTPMInfo().ToFSharp();
            if (tpmInfo.IsError)
                return tpmDeviceFailed(secureStoreDbPath, tpmInfo.ErrorValue);
            return tpmDeviceFound(secureStoreDbPath, tpmInfo.ResultValue);
        }
    }
}
