// Stand-in for the device side of BINativeOps (C++/CLI over SMBIOS, WMI root\SecurityCenter2 and the
// BitLocker API): the SMBIOS UUID and serial come from /sys/class/dmi/id where the machine has them,
// no security product is registered with a Security Center, and there is no BitLocker.
using System;
using System.IO;

namespace BINativeOps;

/// <summary>A failed Windows call: its error code and message.</summary>
public sealed class WindowsError
{
    public int Code { get; }
    public string Message { get; }

    public WindowsError(int code, string message) { Code = code; Message = message; }

    public override string ToString() => $"{Message} (0x{Code:X8})";
}

/// <summary>A security product as Security Center lists it.</summary>
public sealed class Product
{
    public string DisplayName { get; set; }
    public int ProductState { get; set; }
}

public static class SystemInfo
{
    internal const int ErrorNotSupported = 50;

    private static (string, WindowsError) ReadDmi(string name)
    {
        var path = Path.Combine("/sys/class/dmi/id", name);
        try
        {
            return File.Exists(path) ? (File.ReadAllText(path).Trim(), null) : (null, new WindowsError(ErrorNotSupported, "SMBIOS information is not available"));
        }
        catch (Exception e)
        {
            return (null, new WindowsError(e.HResult, e.Message));
        }
    }

    public static (string, WindowsError) GetHardwareUUID() => ReadDmi("product_uuid");

    public static (string, WindowsError) GetSerialNumber() => ReadDmi("product_serial");

    public static (Product[], WindowsError) GetAntiVirusProducts() => (Array.Empty<Product>(), null);

    public static (Product[], WindowsError) GetAntispywareProducts() => (Array.Empty<Product>(), null);

    public static (Product[], WindowsError) GetFirewallProducts() => (Array.Empty<Product>(), null);
}

public static class BitLocker
{
    public static (bool, WindowsError) IsDeviceEncrypted(string drivePath) =>
        (false, new WindowsError(SystemInfo.ErrorNotSupported, $"BitLocker is not available for {drivePath}"));
}
