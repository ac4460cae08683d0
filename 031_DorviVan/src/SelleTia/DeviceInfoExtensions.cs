/*
 * Turns a DeviceInfo record into a flat sequence of InfoItem entries, each a title with zero or
 * more display lines, for showing device details. GetInfo chains five section iterators in a fixed
 * order: app version, OS version, authentication, volumes, then security software. Sections branch
 * on each Answer's Type: a Value produces localized text from the data, an Error produces the
 * error message, and how any other type is handled differs per section. Every section is a lazy
 * iterator, so nothing is read until the result is enumerated.
 */
using DorviVan;
using QuavaLin;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using KmLocalization;

namespace SelleTia;

public static class DeviceInfoExtensions
{
    /// <summary>
    /// Always yields exactly one item; its line list comes from GetStrings, so it is empty when the
    /// version answer is neither Value nor Error.
    /// </summary>
    private static IEnumerable<InfoItem> GetApplicationInfo(this DeviceInfo deviceInfo)
    {
        yield return new InfoItem(Localization.deviceInfoSubsectionTitleAppVersion, deviceInfo.AppVersion.GetStrings());
    }

    private static IEnumerable<InfoItem> GetOperatingSystemInfo(this DeviceInfo deviceInfo)
    {
        var strings = new List<string>();
        var osVersion = deviceInfo.OsVersion;

        // Any non-Value type, not only Error, falls to the else branch and shows Answer.Error as
        // the single line.
        if (osVersion.Answer.Type == AnswerType.Value)
        {
            // Joins the four parts with dots, e.g. Major 10, Minor 0, Build 19045, Revision 0
            // gives "10.0.19045.0"; the service pack and server lines are added after it only when
            // present.
            strings.Add(string.Join(".", osVersion.Major.Value, osVersion.Minor.Value, osVersion.Build.Value, osVersion.Revision.Value));

            if (!string.IsNullOrEmpty(osVersion.ServicePack.Value))
            {
                strings.Add($"Service Pack {osVersion.ServicePack.Value}");
            }

            if (osVersion.IsServer.Value)
            {
                strings.Add("Server Edition");
            }
        }
        else
        {
            strings.Add(osVersion.Answer.Error);
        }

        yield return new InfoItem(Localization.deviceInfoSubsectionTitleOSVersion, strings.ToArray());
    }

    /// <summary>
    /// Yields four items when the answer is a Value; any other type, including ones that are not
    /// Error, yields one item with a fixed English title and the answer's Error text.
    /// </summary>
    public static IEnumerable<InfoItem> GetAuthenticationInfo(this DeviceInfo deviceInfo)
    {
        var authentication = deviceInfo.Authentication;

        if (authentication.Answer.Type == AnswerType.Value)
        {
            yield return new InfoItem(Localization.deviceInfoLoginProviderName, authentication.LoginProviderName.GetStrings());
            yield return new InfoItem(Localization.deviceInfoLoginProviderGUID, authentication.LoginProviderGuid.GetStrings());
            // Each bool picks one of the two localized labels for true and false; an error answer
            // shows its message instead.
            yield return new InfoItem(Localization.deviceInfoTPMHardware, authentication.IsTpmAvailable.GetStrings(Localization.deviceInfoTPMAvailable, Localization.deviceInfoTPMNotAvailable));
            yield return new InfoItem(Localization.deviceInfoSubsectionTitleBiometrics, authentication.IsBiometricsSet.GetStrings(Localization.deviceInfoBiometricsAvailable, Localization.deviceInfoBiometricsNotAvailable));
        }
        else
        {
            yield return new InfoItem("Authentication Error", new string[] { authentication.Answer.Error });
        }
    }

    /// <summary>
    /// Yields one item per volume; when the volume list itself failed, one "Volumes Error" item
    /// carries the message, and an answer of any other type yields nothing.
    /// </summary>
    public static IEnumerable<InfoItem> GetSystemVolumeInfo(this DeviceInfo deviceInfo)
    {
        var culture = CultureInfo.CurrentCulture;
        var volumes = deviceInfo.Volumes;

        if (volumes.Answer.Type == AnswerType.Value)
        {
            foreach (var volume in volumes.Volumes_)
            {
                // The name's answer decides the template argument (the name, its error text, or an
                // empty string), so every volume still gets a title.
                var title = volume.Name.Answer.Type switch
                {
                    AnswerType.Error => string.Format(culture, Localization.deviceInfoVolume, volume.Name.Answer.Error),
                    AnswerType.Value => string.Format(culture, Localization.deviceInfoVolume, volume.Name.Value),
                    _ => string.Format(culture, Localization.deviceInfoVolume, ""),
                };

                var strings = new List<string>();

                // A volume whose own answer is neither Value nor Error still yields its titled
                // item, but with no lines.
                if (volume.Answer.Type == AnswerType.Value)
                {
                    if (volume.IsSystemDrive.Answer.Type == AnswerType.Value)
                    {
                        // Only a true flag adds a line; a non-system drive adds nothing, unlike
                        // BitLocker below, which shows both states.
                        if (volume.IsSystemDrive.Value)
                        {
                            strings.Add(Localization.deviceInfoWindowsSystemDrive);
                        }
                    }
                    else if (volume.IsSystemDrive.Answer.Type == AnswerType.Error)
                    {
                        strings.Add(string.Format(culture, Localization.deviceInfoWindowsSystemDriveError, volume.IsSystemDrive.Answer.Error));
                    }

                    if (volume.IsBitlockerEnabled.Answer.Type == AnswerType.Value)
                    {
                        strings.Add(volume.IsBitlockerEnabled.Value ? Localization.deviceInfoBitLockerEnabled : Localization.deviceInfoBitLockerDisabled);
                    }
                    else if (volume.IsBitlockerEnabled.Answer.Type == AnswerType.Error)
                    {
                        strings.Add(string.Format(culture, Localization.deviceInfoBitLockerError, volume.IsBitlockerEnabled.Answer.Error));
                    }
                }
                else if (volume.Answer.Type == AnswerType.Error)
                {
                    strings.Add(volume.Answer.Error);
                }

                yield return new InfoItem(title, strings.ToArray());
            }
        }
        else if (volumes.Answer.Type == AnswerType.Error)
        {
            yield return new InfoItem("Volumes Error", new string[] { volumes.Answer.Error });
        }
    }


    /// <summary>
    /// Yields one item per reported product; a failed product or a failed overall answer becomes an
    /// item titled with the software-name-error template given an empty argument.
    /// </summary>
    public static IEnumerable<InfoItem> GetSecuritySoftwareInfo(this DeviceInfo deviceInfoData)
    {
        if (deviceInfoData.SecuritySoftware.Answer.Type == AnswerType.Value)
        {
            foreach (var software in deviceInfoData.SecuritySoftware.Software)
            {

                if (software.Answer.Type == AnswerType.Value)
                {
                    var name = software.Name.Answer.Type switch
                    {
                        AnswerType.Error => string.Format(Localization.deviceInfoSoftwareNameError, software.Name.Answer.Error),
                        AnswerType.Value => software.Name.Value,
                        _ => string.Format(Localization.deviceInfoSoftwareNameError, ""),
                    };

                    // Category and status become null for answer types that are neither Value nor
                    // Error; enum values not listed map to the localized Unknown labels.
                    var category = software.Category.Answer.Type switch
                    {
                        AnswerType.Error => string.Format(Localization.deviceInfoSoftwareCategoryError, software.Category.Answer.Error),
                        AnswerType.Value => software.Category.Value switch
                        {
                            DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Category.Antimalware => Localization.deviceInfoSoftwareCategoryAntiMalware,
                            DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Category.Antispyware => Localization.deviceInfoSoftwareCategoryAntiSpyware,
                            DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Category.Antivirus => Localization.deviceInfoSoftwareCategoryAntiVirus,
                            DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Category.Firewall => Localization.deviceInfoSoftwareCategoryFirewall,
                            _ => Localization.deviceInfoSoftwareCategoryUnknown,
                        },
                        _ => null,
                    };

                    var status = software.Status.Answer.Type switch
                    {
                        AnswerType.Error => string.Format(Localization.deviceInfoSoftwareStatusError, software.Status.Answer.Error),
                        AnswerType.Value => software.Status.Value switch
                        {
                            DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Status.Expired => Localization.deviceInfoSoftwareStatusExpired,
                            DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Status.Off => Localization.deviceInfoDisabled,
                            DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Status.On => Localization.deviceInfoEnabled,
                            DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Status.Snoozed => Localization.deviceInfoSoftwareStatusSnoozed,
                            _ => Localization.deviceInfoSoftwareStatusUnknown,
                        },
                        _ => null,
                    };

                    // Nulls are dropped, so an item carries zero, one or two lines, with category
                    // before status.
                    yield return new InfoItem(name, new string?[] { category, status }.Where(x => x != null).ToArray());
                }
                else if (software.Answer.Type == AnswerType.Error)
                {
                    yield return new InfoItem(string.Format(Localization.deviceInfoSoftwareNameError, ""), new string[] { software.Answer.Error });
                }
            }
        }
        else if (deviceInfoData.SecuritySoftware.Answer.Type == AnswerType.Error)
        {
            yield return new InfoItem(string.Format(Localization.deviceInfoSoftwareNameError, ""), new string[] { deviceInfoData.SecuritySoftware.Answer.Error });
        }
    }

    /// <summary>
    /// Concatenation is lazy and keeps this order; each section runs only when enumeration reaches
    /// it.
    /// </summary>
    public static IEnumerable<InfoItem> GetInfo(this DeviceInfo deviceInfo)
    {
        return GetApplicationInfo(deviceInfo)
            .Concat(GetOperatingSystemInfo(deviceInfo))
            .Concat(deviceInfo.GetAuthenticationInfo())
            .Concat(deviceInfo.GetSystemVolumeInfo())
            .Concat(deviceInfo.GetSecuritySoftwareInfo());
    }

    /// <summary>
    /// Returns at most one string: the value, the error message, or an empty array for any other
    /// answer type.
    /// </summary>
    private static string[] GetStrings(this StringMaybe stringMaybe)
    {
        return stringMaybe.Answer.Type switch
        {
            AnswerType.Error => new string[] { stringMaybe.Answer.Error },
            AnswerType.Value => new string[] { stringMaybe.Value },
            _ => Array.Empty<string>(),
        };
    }

    /// <summary>
    /// Same shape as the string variant, with the bool translated through the caller's two labels.
    /// </summary>
    private static string[] GetStrings(this BoolMaybe boolMaybe, string trueString, string falseString)
    {
        return boolMaybe.Answer.Type switch
        {
            AnswerType.Error => new string[] { boolMaybe.Answer.Error },
            AnswerType.Value => new string[] { boolMaybe.Value ? trueString : falseString },
            _ => Array.Empty<string>(),
        };
    }
}
