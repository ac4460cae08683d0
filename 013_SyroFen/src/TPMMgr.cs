/*
 * Holds the TPM state for the service and checks whether the TPM has changed since it was last
 * seen. Init reads TPM information through TPM.GetTPMInfo and logs it. It sets IsValid only for a
 * non-null result with major version 2 or higher, and it keeps the endorsement certificate and SRK
 * public key in static fields. CheckIntegrity, meant to run after Init, compares the Base64 of
 * those keys with values stored in the database meta table. When a key has changed it deletes the
 * DBAESKey meta value and the BeyondServiceRSA service key, and it stores the current keys for the
 * next run.
 */
using System.Text;
using BILogging;
using TelroRel;
using CaltaBex;
using BIDB;

namespace SyroFen;

public class TPMMgr
{
    static SecureStoreTPM? _Info = null;
    static byte[]? _EKPub = null;
    static byte[]? _SRKPub = null;
    static ServiceDatabase _DB;
    public static bool IsValid { get; private set; }

    public static void Init(ServiceDatabase db)
    {
        // Every field is reset before the query, so a failed or repeated Init leaves IsValid false
        // and both keys null rather than keeping values from an earlier call.
        _DB = db;
        IsValid = false;
        _Info = null;
        _EKPub = null;
        _SRKPub = null;
        Log.Write("Querying TPM Information.");
        var errorOrInfo = TPM.GetTPMInfo();
        if (errorOrInfo.IsError)
        {
            Log.Write(errorOrInfo.Error);
            return;
        }
        else if (errorOrInfo.Success == null)
        {
            Log.Write("Error: Received null TPM Info from SecureStore");
            return;
        }
        _Info = errorOrInfo.Success;
        var sb = new StringBuilder();
        sb.AppendLine($"TPM Information:");
        sb.AppendLine($"    Version: {_Info.TPMVersion}");
        sb.AppendLine($"    Vendor: {_Info.VendorID}");
        sb.AppendLine($"    Firmware: {_Info.FirmwareVersion}");
        sb.AppendLine($"    Specification: {_Info.Specification}");
        sb.AppendLine($"    Level: {_Info.Level}");
        Log.Write(sb.ToString());

        // A version such as 1.2 stops here, with IsValid false and no keys kept.
        if (_Info.TPMVersion.Major < 2)
        {
            Log.Write("Error: TPM version less than 2.0 is unsupported.");
            return;
        }

        // A null EKCert or SRKPub is only logged; IsValid still becomes true, and CheckIntegrity
        // then reports the missing key as an error.
        if (_Info.EKCert == null)
        {
            Log.Write("Error: EKCert is null.");
        }

        if (_Info.SRKPub == null)
        {
            Log.Write("Error: SRKPub is null.");
        }

        _EKPub = _Info.EKCert;
        _SRKPub = _Info.SRKPub;
        IsValid = true;
    }

    /// <summary>
    /// Returns null on success or an error string. Expects Init to have succeeded, because it
    /// reads _DB and the captured keys.
    /// </summary>
    public static string? CheckIntegrity()
    {
        Log.Write("Checking TPM Integrity.");
        // This is also the outcome when Init never ran or failed, since every failure path in Init
        // leaves these null; the check comes before _DB is used.
        if (_EKPub == null || _SRKPub == null)
        {
            return "TPM EKCert or SRKPub is null.";
        }
        // The keys are compared in their Base64 form, the same form written to the meta table, so
        // matching is plain string equality.
        var encodedEK = Convert.ToBase64String(_EKPub);
        var encodedSRK = Convert.ToBase64String(_SRKPub);
        // A null Success here is treated below as no key stored yet.
        var epkeyPub = _DB.QueryMetaValue("tpm_ek_pub");
        if (epkeyPub.IsError)
        {
            return epkeyPub.Error;
        }

        var srkPub = _DB.QueryMetaValue("tpm_srk_pub");
        if (srkPub.IsError)
        {
            return srkPub.Error;
        }

        var storedSRK = srkPub.Success;
        var storedEK = epkeyPub.Success;

        // Three flags decide the writes. No stored EK: write the EK and compare the SRK. EK equal:
        // compare the SRK only. EK different: delete the keys, write the EK, skip the SRK compare
        // and write the SRK through the else branch below.
        var shouldCheckSRK = false;
        var shouldWriteNewEK = false;
        var shouldWriteNewSRK = false;
        if (storedEK != null)
        {
            if (storedEK != encodedEK)
            {
                Log.Write("ERROR: TPM Endorsement Key mismatch. This is caused by the TPM device changing. A TPM device may change due to a CMOS setting, hardware being swapped out, virtual machine changes or similar actions. Keys on the system may not be available.");
                Log.Write("Writing new EK to DB to track future TPM changes and creating new encryption key for database.");
                // A failed deletion is only logged and does not stop the check; only a failed meta
                // write returns an error.
                var dbDeleteResult = _DB.DeleteMetaValue("DBAESKey");
                if (dbDeleteResult.IsError)
                {
                    Log.Write("Failed to delete database encryption key: " + dbDeleteResult.Error);
                }
                else
                {
                    Log.Write("Database encryption key successfully deleted.");
                }
                
                var svcKeyDeleteResult = ServiceStore.DeleteKey("BeyondServiceRSA");
                if (svcKeyDeleteResult.IsError)
                {
                    Log.Write("Failed to Delete Service Key Key: " + svcKeyDeleteResult.Error);
                }
                else
                {
                    Log.Write("Service Key successfully deleted.");
                }

                Log.Write("Database encryption key successfully deleted.");
                shouldWriteNewEK = true;
            }
            else
            {
                Log.Write("TPM Endorsement Key matches.");
                shouldCheckSRK = true;
            }
        }
        else
        {
            Log.Write("No previous TPM Endorsement Key stored. Storing TPM Endorsement Key to meta table.");
            shouldWriteNewEK = true;
            shouldCheckSRK = true;
        }

        if (shouldWriteNewEK)
        {
            var updateMeta = _DB.SetMetaValue("tpm_ek_pub", encodedEK);
            if (updateMeta.IsError)
            {
                return updateMeta.Error;
            }
            else
            {
                Log.Write("TPM Endorsement Key stored successfully.");
            }
        }

        // Example: an equal stored EK and a different stored SRK give one round of deletions, an
        // SRK write and no EK write, then a null return.
        if (shouldCheckSRK)
        {
            if (storedSRK != null)
            {
                if (storedSRK != encodedSRK)
                {
                    Log.Write("ERROR: TPM SRK mismatch. This is caused by a TPM being reset. A TPM may be reset because of an update to BIOS, System, or TPM Firmware. It may also be manually reset by Microsoft or manually by the user using TPM.MSC. This is a feature of a TPM to make certain private keys are not compromised by previous bugs or activity. Therefore, all keys on the system will be unavailable for use (This includes virtual smart cards). The keys are non-recoverable.");
                    Log.Write("Writing new SRK to DB to track future TPM changes and creating new encryption key for database.");
                    var dbDeleteResult = _DB.DeleteMetaValue("DBAESKey");
                    if (dbDeleteResult.IsError)
                    {
                        Log.Write("Failed to delete database encryption key: " + dbDeleteResult.Error);
                    }
                    else
                    {
                        Log.Write("Database encryption key successfully deleted.");
                    }

                    var svcKeyDeleteResult = ServiceStore.DeleteKey("BeyondServiceRSA");
                    if (svcKeyDeleteResult.IsError)
                    {
                        Log.Write("Failed to Delete Service Key Key: " + svcKeyDeleteResult.Error);
                    }
                    else
                    {
                        Log.Write("Service Key successfully deleted.");
                    }

                    shouldWriteNewSRK = true;
                }
                else
                {
                    Log.Write("TPM SRK matches.");
                }
            }
            else
            {
                Log.Write("No previous TPM SRK stored. Storing TPM SRK to meta table.");
                shouldWriteNewSRK = true;
            }
        }
        else
        {
            // Reached only after an EK mismatch, where the stored SRK belongs to the old TPM and
            // is replaced without comparison.
            Log.Write("Storing TPM SRK to meta table.");
            shouldWriteNewSRK = true;
        }

        // If the EK write above failed, the method has already returned and the SRK is not
        // written.
        if (shouldWriteNewSRK)
        {
            var updateMeta = _DB.SetMetaValue("tpm_srk_pub", encodedSRK);
            if (updateMeta.IsError)
            {
                return updateMeta.Error;
            }
            else
            {
                Log.Write("TPM SRK stored successfully.");
            }
        }

        Log.Write("TPM Integrity check complete.");
        return null;
    }
}
