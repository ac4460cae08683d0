/*
 * Holds the process-wide security software collection and boot uptime, filling the collection
 * through a WSC lookup with a WMI fallback. Init must run before Update, since SecuritySoftware
 * starts null and both the WSC path and SetSoftwareError add entries to it.
 */
using DorviVan;
using BILogging;
using System;

namespace SelleTia;

public class SoftwareInfoResult
{
    public bool Success;

    public string ErrorMsg = string.Empty;
}

public static class SoftwareInfo
{
    public static DeviceInfo.Types.SecuritySoftware SecuritySoftware { get; private set; } = null;
    public static string TimeSinceBoot { get; private set; } = "Unknown";

    public static void Init()
    {
        SecuritySoftware = new DeviceInfo.Types.SecuritySoftware();
        SecuritySoftware.Answer = ClientInfo.AnswerValue();
        TimeSinceBoot = GetTimeSinceBoot();
    }

    /// <summary>
    /// Each call adds its results for one category, or a single error entry if both sources fail,
    /// to the shared list.
    /// </summary>
    public static void Update(DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Category category)
    {
        var result = WSCSoftwareInfo.Update(category);

        if (!result.Success)
        {
            result = WMISoftwareInfo.Update(category);
        }

        if (!result.Success)
        {
            // both WSC and WMI failed, so the error is added to the collection
            SetSoftwareError(result.ErrorMsg);
        }
    }

    private static void SetSoftwareError(string error)
    {
        var softwareInfo = new DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo();
        softwareInfo.Answer = new Answer();
        softwareInfo.Answer.Type = AnswerType.Error;
        softwareInfo.Answer.Error = error;

        SecuritySoftware.Software.Add(softwareInfo);
    }

    private static string GetTimeSinceBoot()
    {
        // TickCount64 counts milliseconds since boot; the "c" format turns 90061000 ms into
        // "1.01:01:01".
        var timeString = TimeSpan.FromMilliseconds(Environment.TickCount64).ToString("c");
        Log.Write(LogMode.All, "Device Info: Time since boot: " + timeString);
        return timeString;
    }
}
