using System;
using Microsoft.Win32;

namespace BINativeOps;

/// <summary>Why a registry setting could not be read or written: the Windows error code where there is one (2: not set).</summary>
public sealed class RegistryError
{
    public bool HasCode { get; }
    public int Code { get; }
    public string Context { get; }

    public RegistryError(int? code, string context)
    {
        HasCode = code.HasValue;
        Code = code ?? 0;
        Context = context;
    }

    public override string ToString() => Context;
}

/// <summary>
/// The app's settings in the registry: machine policy under HKLM\SOFTWARE\Policies\&lt;folder&gt;
/// (AutoProxy, WDLType, VerifyText) and the user's choice under HKCU\SOFTWARE\&lt;folder&gt; (AutoProxy).
/// Each read gives the value or the error, never both.
/// </summary>
public static class NetRegistrySettings
{
    private const int ErrorFileNotFound = 2;

    public static (bool, RegistryError) GetMachineAutoProxyEnabled(string folder) => ReadFlag(Registry.LocalMachine, PolicyPath(folder));

    public static (bool, RegistryError) GetUserAutoProxyEnabled(string folder) => ReadFlag(Registry.CurrentUser, UserPath(folder));

    public static RegistryError SetUserAutoProxyEnabled(string folder, bool enabled)
    {
        try
        {
            if (!OperatingSystem.IsWindows())
            {
                return new RegistryError(null, "The registry is not available on this system");
            }
            using RegistryKey key = Registry.CurrentUser.CreateSubKey(UserPath(folder));
            key.SetValue("AutoProxy", enabled ? 1 : 0, RegistryValueKind.DWord);
            return null;
        }
        catch (Exception ex)
        {
            return new RegistryError(ex.HResult & 0xFFFF, ex.Message);
        }
    }

    public static (string, RegistryError) GetWDLType(string folder) => Read<string>(Registry.LocalMachine, PolicyPath(folder), "WDLType");

    public static (string, RegistryError) GetVerifyText(string folder) => Read<string>(Registry.LocalMachine, PolicyPath(folder), "VerifyText");

    private static string PolicyPath(string folder) => @"SOFTWARE\Policies\" + folder;

    private static string UserPath(string folder) => @"SOFTWARE\" + folder;

    private static (bool, RegistryError) ReadFlag(RegistryKey hive, string path)
    {
        var (value, error) = Read<int>(hive, path, "AutoProxy");
        return (error == null && value != 0, error);
    }

    private static (T, RegistryError) Read<T>(RegistryKey hive, string path, string name)
    {
        if (!OperatingSystem.IsWindows())
        {
            return (default, new RegistryError(null, "The registry is not available on this system"));
        }
        try
        {
            using RegistryKey key = hive.OpenSubKey(path);
            return key?.GetValue(name) is T value
                ? (value, null)
                : (default, new RegistryError(ErrorFileNotFound, $@"{hive.Name}\{path}\{name} is not set"));
        }
        catch (Exception ex)
        {
            return (default, new RegistryError(ex.HResult & 0xFFFF, ex.Message));
        }
    }
}

/// <summary>The Microsoft Edge WebView2 runtime, found as Microsoft documents it: its version under EdgeUpdate's clients.</summary>
public static class NetWebView2
{
    private const string ClientKey = @"Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}";

    /// <summary>Whether it is installed, with its version, or why it was not found.</summary>
    public static (bool, string) IsInstalled()
    {
        if (!OperatingSystem.IsWindows())
        {
            return (false, "WebView2 runs on Windows only");
        }
        foreach (var (hive, path) in new[] { (Registry.LocalMachine, @"SOFTWARE\WOW6432Node\" + ClientKey), (Registry.LocalMachine, @"SOFTWARE\" + ClientKey), (Registry.CurrentUser, @"SOFTWARE\" + ClientKey) })
        {
            using RegistryKey key = hive.OpenSubKey(path);
            if (key?.GetValue("pv") is string version && version != "" && version != "0.0.0.0")
            {
                return (true, version);
            }
        }
        return (false, null);
    }
}
