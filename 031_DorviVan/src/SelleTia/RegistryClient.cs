/*
 * Reads, writes and deletes values under the current user's registry hive while swallowing
 * failures. OpenRegistry opens a subkey path and returns null for a missing key or any exception;
 * GetRegistryValue, SetRegistryValue and DeleteRegistryValue each open their own key, dispose it
 * after one operation, and log any exception and report it to Sentry. Two further helpers work on
 * a RegistryKey the caller already holds.
 */
using BILogging;
using Microsoft.Win32;
using Sentry;
using System;

namespace SelleTia;

/// <summary>
/// This static class that does not rely on WeldaTo and includes everything we need for registry operations.
/// </summary>
public static class RegistryClient
{
    /// <summary>
    /// Returns null both when the key does not exist and when opening throws, so callers cannot
    /// tell the two apart.
    /// </summary>
    public static RegistryKey? OpenRegistry(string keyMakerRegistry, bool writeable)
    {
        RegistryKey? key = null;
        try
        {
            key = Registry.CurrentUser.OpenSubKey(keyMakerRegistry, writeable);
        }
        catch
        {
            // Ignore exceptions
        }

        return key;
    }

    /// <summary>
    /// Falls back to defaultValue when the key is missing, the value is absent, or reading or
    /// converting throws.
    /// </summary>
    public static T GetRegistryValue<T>(string keyMakerRegistry, string name, T defaultValue)
    {
        T value = defaultValue;
        using (var key = OpenRegistry(keyMakerRegistry, writeable: false))
        {
            if (key != null)
            {
                try
                {
                    var raw = key.GetValue(name, defaultValue);
                    raw ??= defaultValue!;
                    if (raw is not null)
                    {
                        if (raw.GetType() == typeof(Int32))
                        {
                            // if both are 32-bit, cast directly; otherwise convert the value to the requested type.
                            if (typeof(T) == typeof(Int32))
                            {
                                value = (T)raw;
                            }
                            else
                            {
                                // A stored DWORD of 1 becomes (UInt32)1 for a UInt32 caller; a
                                // negative stored value makes the conversion throw
                                // OverflowException, which is caught below and leaves the default.
                                value = (T)Convert.ChangeType((Int32)raw, typeof(T));
                            }
                        }
                        else
                        {
                            // Other types need an exact runtime match for the cast; a mismatch
                            // throws InvalidCastException, which is logged, and the default is
                            // kept.
                            value = (T)raw;
                        }
                    }
                    else
                    {
                        value = (T)raw!;
                    }
                }
                catch (Exception exc)
                {
                    var msg = $"GetRegistryValue exception reading '{name}': {exc}";
                    Log.Write(msg);

                    SentrySdk.CaptureException(exc);
                }
            }
        }

        return value;
    }

    /// <summary>
    /// Picks the registry kind from the runtime type: Int64 is written as QWORD, UInt32 as DWORD,
    /// and anything else lets SetValue infer the kind.
    /// </summary>
    public static void SetRegistryValue<T>(string keyMakerRegistry, string name, T value)
    {
        using (var key = OpenRegistry(keyMakerRegistry, writeable: true))
        {
            if (key != null)
            {
                try
                {
                    if (value.GetType() == typeof(Int64)) key.SetValue(name, value, RegistryValueKind.QWord);
                    else if (value.GetType() == typeof(UInt32)) key.SetValue(name, value, RegistryValueKind.DWord);
                    else key.SetValue(name, value);
                }
                catch (Exception exc)
                {
                    var msg = $"SetRegistryValue exception setting value '{name}': {exc}";
                    Log.Write(msg);

                    SentrySdk.CaptureException(exc);
                }
            }
        }
    }

    /// <summary>
    /// DeleteValue throws when the value is absent, so deleting a missing value is logged and
    /// reported like any other failure.
    /// </summary>
    public static void DeleteRegistryValue(string keyMakerRegistry, string name)
    {
        using (var key = OpenRegistry(keyMakerRegistry, writeable: true))
        {
            if (key != null)
            {
                try
                {
                    key.DeleteValue(name);
                }
                catch (Exception exc)
                {
                    var msg = $"DeleteRegistryValue exception deleting '{name}': {exc}";
                    Log.Write(msg);

                    SentrySdk.CaptureException(exc);
                }
            }
        }
    }

    /// <summary>
    /// Opens the subkey writable under the given key and creates it if absent; returns null only
    /// after logging a failure. The caller owns the returned key and must dispose it.
    /// </summary>
    public static RegistryKey? CreateRegistryKey(RegistryKey key, string path)
    {
        try
        {
            var result = key.OpenSubKey(path, true);
            if (result == null)
            {
                result = key.CreateSubKey(path, true);
            }
            return result;
        }
        catch (Exception ex)
        {
            var msg = $"CreateRegistryKey exception creating '{key.Name}\\{path}': {ex}";
            Log.Write(msg);

            SentrySdk.CaptureException(ex);
        }

        return null;
    }

    /// <summary>
    /// Writes data only when the value does not exist yet, so an existing setting is kept; returns
    /// true in that case too, and false only when an exception occurs.
    /// </summary>
    public static bool SetRegistryValue(RegistryKey key, string value, string data)
    {
        try
        {
            if (key.GetValue(value) == null)
                key.SetValue(value, data);
        }
        catch
        {
            return false;
        }

        return true;
    }
}
