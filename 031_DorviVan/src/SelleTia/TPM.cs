/*
 * Tracks which secure-store device the crypto layer uses, with a persisted registry flag that can
 * force the software device instead of the TPM. CheckTPM reads the flag first: when it is set,
 * software is forced without initializing crypto; otherwise crypto is initialized and the device
 * it reports is recorded. SetForceSoftware and ClearForceSoftware change the flag, the crypto
 * setting and the cached device together, and clearing reruns CheckTPM.
 */
using BILogging;
using KmClient;
using Sentry;
using System;

namespace SelleTia;

public class TPM
{
    private const string FORCE_SECURESTORE_SOFTWARE = "ForceSecureStoreSoftware";

    /// <summary>
    /// Keeps its default until CheckTPM or SetForceSoftware sets it; a failed check leaves the
    /// previous value.
    /// </summary>
    private static TelroRel.SecureStoreDevice _Device;

    public static bool TPMAvailable => _Device == TelroRel.SecureStoreDevice.TPM;

    public static bool ReadForceSoftware(string keyMakerRegistry)
    {
        // A missing value reads as 0; any nonzero DWORD counts as forced.
        var forceSoftware = RegistryClient.GetRegistryValue(keyMakerRegistry, FORCE_SECURESTORE_SOFTWARE, (UInt32)0);
        return forceSoftware != 0;
    }

    /// <summary>
    /// CheckTPM's error result is discarded here; a failed check is only logged inside it.
    /// </summary>
    public static void ClearForceSoftware(string keyMakerRegistry, string secureStoreDbPath)
    {
        Log.Write("Clearing forced Software key storage device. Updating TPM availability status.");
        RegistryClient.DeleteRegistryValue(keyMakerRegistry, FORCE_SECURESTORE_SOFTWARE);
        BICrypto.CryptoInterface.SetForceSoftware(false);
        // We've cleared the registry value, so we now try for TPM.
        CheckTPM(keyMakerRegistry, secureStoreDbPath);
    }

    public static void SetForceSoftware(string keyMakerRegistry)
    {
        Log.Write("Forcing key storage device to Software.");
        // Set registry key so this persists
        UInt32 forceSoftware = 1;
        // Stored as UInt32 so RegistryClient writes a DWORD, matching the UInt32 read in
        // ReadForceSoftware.
        RegistryClient.SetRegistryValue(keyMakerRegistry, FORCE_SECURESTORE_SOFTWARE, forceSoftware);
        Log.Write("Using software SecureStore.");
        _Device = TelroRel.SecureStoreDevice.Software;
        BICrypto.CryptoInterface.SetForceSoftware(true);
    }

    /// <summary>
    /// Returns null once a device is chosen, forced or detected, and the crypto error text
    /// otherwise.
    /// </summary>
    public static string? CheckTPM(string keyMakerRegistry, string secureStoreDbPath)
    {
        // Check if we need to force software version, return if true
        if (ReadForceSoftware(keyMakerRegistry))
        {
            BICrypto.CryptoInterface.SetForceSoftware(true);
            Log.Write("Force key storage device to Software is ENABLED. Skipping TPM check and using Software device.");
            Log.Write("Using software SecureStore.");
            _Device = TelroRel.SecureStoreDevice.Software;
            return null;
        }

        var result = BICrypto.CryptoInterface.InitializeCrypto(secureStoreDbPath);
        if (result.IsOk)
        {
            _Device = result.ResultValue;
            return null;
        }
        else
        {
            Log.Write("Error checking TPM: " + result.ErrorValue);
            return result.ErrorValue;
        }
    }
}
