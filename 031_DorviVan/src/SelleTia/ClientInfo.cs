/*
 * Gathers facts about a Windows machine into a protobuf DeviceInfo message. The facts are OS
 * version, domain, locale, hardware and app IDs, installed applications, Intune and CrowdStrike
 * IDs, BIOS manufacturer and model, logon provider, TPM, security software and system-drive
 * encryption. Each field is wrapped in a "maybe" record whose Answer says whether it holds a Value
 * or is Unknown, Unsupported or an Error. GetDeviceInfoThread and GetServiceInfo both run the
 * queries in a fixed order inside a Sentry scope and log each step's duration; the service variant
 * marks app instance ID and authentication Unsupported. GetDeviceInfo lets concurrent callers
 * share one background run through a lock, an interlocked flag and a queue of wait handles. The
 * dictionary variants turn the message into protobuf JSON and parse it back as a Dictionary, or
 * return null.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Text.Json;
using System.Collections.Generic;
using System.Diagnostics;
using PelreTec;
using DalriLio;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using Google.Protobuf;
using DorviVan;
using DeviceInfo = DorviVan.DeviceInfo;
using Microsoft.FSharp.Core;
using BILogging;
using Sentry;

namespace SelleTia
{
    /// <summary>
    /// Every member is static. The only mutable shared state is the waiter queue, the running flag
    /// and its lock used by GetDeviceInfo, plus the biometric cache, so any change to those must
    /// keep both the lock and the flag consistent.
    /// </summary>
    public class ClientInfo
    {
        /* DllImports and structs */

        [DllImport("ntdll.dll", EntryPoint = "RtlGetVersion", CharSet = CharSet.Unicode, SetLastError = true)]
        [System.Security.SecurityCritical]
        private static extern int RtlGetVersion(ref OSVERSIONINFOEX versionInfo);

        /// <summary>
        /// Fields follow the native version record in order, and CSDVersion is marshalled as an
        /// inline 128-character buffer, so reordering, removing or resizing any field changes the
        /// layout the native routine reads and writes.
        /// </summary>
        private struct OSVERSIONINFOEX
        {
            internal int OSVersionInfoSize;
            internal int MajorVersion;
            internal int MinorVersion;
            internal int BuildNumber;
            internal int PlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            internal string CSDVersion;
            internal ushort ServicePackMajor;
            internal ushort ServicePackMinor;
            internal short SuiteMask;
            internal byte ProductType;
            internal byte Reserved;
        }

        // Shared Sentry scope for all Device Info queries.
        private static IDisposable CreateDeviceInfoSentryScope()
        {
            // PushScope returns a disposable, and the tag set below applies until it is disposed.
            // Both builders hold it with "using var", so the tag covers every query in a run and
            // is dropped when the builder returns.
            var scope = SentrySdk.PushScope();
            SentrySdk.ConfigureScope(s =>
            {
                // Events captured while the scope is open, such as the exceptions sent from
                // QueryOSDomainName or QueryLoginProvider, carry this tag and can be told apart
                // from events raised elsewhere in the process.
                s.SetTag("source", "device_info");
            });
            return scope;
        }

        /// <summary>
        /// Returns null on success and an error message otherwise, with guid and name as out
        /// values. It reads the last logon provider GUID from the current session's SessionData
        /// key, falls back to the SessionData key itself, then reads the provider's display name
        /// from the Credential Providers key named by that GUID. A failure to find the name still
        /// counts as success, leaving name null.
        /// </summary>
        public static string? QueryLoginProvider(out string? guid, out string? name)
        {
            // The session of the running process picks the subkey, so for session 1 the path ends
            // in "SessionData\1".
            var sessionId = Process.GetCurrentProcess().SessionId;
            string registryPath = $"SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Authentication\\LogonUI\\SessionData\\{sessionId}";

            try
            {
                // Opened read-only (writable false); a missing key returns null rather than
                // throwing, so it is handled as an error result instead of reaching the catch.
                RegistryKey? key = Registry.LocalMachine.OpenSubKey(registryPath, false);
                if (key == null)
                {
                    guid = null;
                    name = null;
                    return "unable to open session key.";
                }

                string? tempGuid = null;

                // The value's presence is checked first, and "as string" turns a value of another
                // registry type into null, so a missing or non-string entry both fall through to
                // the fallback lookup below.
                if (key.GetValueNames().Contains("LastLoggedOnProvider"))
                {
                    tempGuid = key.GetValue("LastLoggedOnProvider") as string;
                }

                key.Close();

                // Only required if the previous location was empty
                if (tempGuid == null)
                {
                    key.Close();

                    // The fallback reads LastLoggedOnProvider directly from the SessionData key
                    // rather than a per-session subkey.
                    registryPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\LogonUI\SessionData\";

                    key = Registry.LocalMachine.OpenSubKey(registryPath, false);
                    if (key == null)
                    {
                        guid = null;
                        name = null;
                        return "unable to open session list key.";
                    }

                    if (key.GetValueNames().Contains("LastLoggedOnProvider"))
                    {
                        tempGuid = key.GetValue("LastLoggedOnProvider") as String;
                    }

                    key.Close();
                }

                // No provider found
                if (tempGuid == null)
                {
                    // Both lookups came up empty, so the call reports an error and
                    // QueryAuthentication marks both provider fields as Error with this text.
                    guid = null;
                    name = null;
                    return "provider guid not found.";
                }

                // The GUID is committed before the name lookup, so a name failure still reports
                // the GUID to the caller.
                guid = tempGuid;

                // The GUID string is used verbatim as the subkey name under Credential Providers.
                registryPath = $@"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\Credential Providers\{tempGuid}";

                // This inner try keeps a failure in the name lookup from becoming an error result:
                // the method still returns null with guid set and name null, which
                // QueryAuthentication reports as a Value GUID and an Unknown name.
                try
                {
                    key = Registry.LocalMachine.OpenSubKey(registryPath, false);
                    if (key != null)
                    {
                        // An empty value name reads the key's default value, which holds the
                        // provider's display name; a non-string default yields null.
                        name = key.GetValue("") as string;
                        key.Close();
                    }
                    else
                    {
                        name = null;
                    }
                }
                catch
                {
                    name = null;
                }

                return null;
            }
            catch (Exception ex)
            {
                // Any other failure is sent to Sentry, clears both outputs and returns the
                // exception message as the error text.
                SentrySdk.CaptureException(ex);

                guid = null;
                name = null;
                return ex.Message;
            }
        }

        /// <summary>
        /// Reads the BIOS manufacturer string from the hardware description key. It returns null
        /// when the key or value is missing, when the value is not a string, or when any exception
        /// is thrown; the builders turn null into an Error answer with a fixed message.
        /// </summary>
        public static string? QuerySystemManufacturer()
        {
            string registryPath = @"HARDWARE\DESCRIPTION\System\BIOS";
            try
            {
                // The using block disposes the key on every exit, including the early returns
                // inside it.
                using (RegistryKey? key = Registry.LocalMachine.OpenSubKey(registryPath, false))
                {
                    if (key == null)
                    {
                        return null;
                    }

                    if (key.GetValueNames().Contains("SystemManufacturer"))
                    {
                        return key.GetValue("SystemManufacturer") as string;
                    }
                }
            }
            catch
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Same lookup as QuerySystemManufacturer but for the SystemProductName value, which the
        /// builders store as DeviceType.Model.
        /// </summary>
        public static string? QuerySystemProductName()
        {
            string registryPath = @"HARDWARE\DESCRIPTION\System\BIOS";
            try
            {
                using (RegistryKey? key = Registry.LocalMachine.OpenSubKey(registryPath, false))
                {
                    if (key == null)
                    {
                        return null;
                    }

                    if (key.GetValueNames().Contains("SystemProductName"))
                    {
                        return key.GetValue("SystemProductName") as string;
                    }
                }
            }
            catch
            {
                return null;
            }

            return null;
        }

        /* Helper Functions */

        public static Answer AnswerValue()
        {
            // Each call builds a new Answer, so a caller can change one instance, as
            // QueryAuthentication does, without touching answers held by other fields.
            return new Answer
            {
                Type = AnswerType.Value
            };
        }

        private static Answer AnswerUnsupported()
        {
            return new Answer
            {
                Type = AnswerType.Unsupported
            };
        }

        private static Answer AnswerUnknown()
        {
            return new Answer
            {
                Type = AnswerType.Unknown
            };
        }

        private static Answer AnswerError(string error)
        {
            return new Answer
            {
                Type = AnswerType.Error,
                Error = error
            };
        }

        /// <summary>
        /// The Maybe builders pair an Answer with an optional Value. Only the *Value variants
        /// assign Value, so Error, Unknown and Unsupported records leave it at the message default
        /// and readers must check Answer.Type first.
        /// </summary>
        private static StringMaybe StringMaybeError(string error)
        {
            var m = new StringMaybe();
            m.Answer = AnswerError(error);
            return m;
        }

        /// <summary>
        /// Public, unlike most helpers here, so code outside this class, such as QueryDrives'
        /// callers and other components, can build Value answers.
        /// </summary>
        public static StringMaybe StringMaybeValue(string value)
        {
            var m = new StringMaybe();
            m.Answer = AnswerValue();
            m.Value = value;
            return m;
        }

        private static StringMaybe StringMaybeUnknown()
        {
            var m = new StringMaybe();
            m.Answer = AnswerUnknown();
            return m;
        }

        private static StringMaybe StringMaybeUnsupported()
        {
            var m = new StringMaybe();
            m.Answer = AnswerUnsupported();
            return m;
        }

        /// <summary>
        /// Int32Maybe is used for the numeric OS version parts; the Build number is a StringMaybe
        /// instead.
        /// </summary>
        private static Int32Maybe Int32MaybeValue(int value)
        {
            var m = new Int32Maybe();
            m.Answer = AnswerValue();
            m.Value = value;
            return m;
        }

        private static Int32Maybe Int32MaybeError(string error)
        {
            var m = new Int32Maybe();
            m.Answer = AnswerError(error);
            return m;
        }

        private static BoolMaybe BoolMaybeValue(bool value)
        {
            var m = new BoolMaybe();
            m.Answer = AnswerValue();
            m.Value = value;
            return m;
        }

        private static BoolMaybe BoolMaybeError(string error)
        {
            var m = new BoolMaybe();
            m.Answer = AnswerError(error);
            return m;
        }

        /// <summary>
        /// Same pattern as the other *Value helpers, for the nested security-software Status enum;
        /// it is public so code outside this class can build these records.
        /// </summary>
        public static DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.StatusMaybe SoftwareStatusMaybeValue(DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Status value)
        {
            var m = new DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.StatusMaybe();
            m.Answer = AnswerValue();
            m.Value = value;
            return m;
        }

        /// <summary>
        /// Same pattern for the nested security-software Category enum.
        /// </summary>
        public static DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.CategoryMaybe SoftwareCategoryMaybeValue(DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Category value)
        {
            var m = new DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.CategoryMaybe();
            m.Answer = AnswerValue();
            m.Value = value;
            return m;
        }

        /* Device Information */

        private static DeviceInfo.Types.OSVersion QueryOSVersion()
        {
            OSVersion osVersion = OSVersion.CollectInfo();
            // The log records which method produced the version, which helps when the reported
            // numbers look wrong.
            Log.Write($"Device Info: OS Version {osVersion.Major}.{osVersion.Minor}.{osVersion.Build}.{osVersion.Revision}. Method: {osVersion.Method}");

            // The record is always a Value with every part filled: there is no error path here, so
            // an exception from CollectInfo propagates to the builder. Build is converted to text,
            // so build 19045 is stored as "19045".
            return new DeviceInfo.Types.OSVersion
            {
                Answer = AnswerValue(),
                Major = Int32MaybeValue(osVersion.Major),
                Minor = Int32MaybeValue(osVersion.Minor),
                Build = StringMaybeValue(osVersion.Build.ToString()),
                Revision = Int32MaybeValue(osVersion.Revision),
                ServicePack = StringMaybeValue(osVersion.ServicePack),
                IsServer = BoolMaybeValue(osVersion.IsServer)
            };
        }

        /// <summary>
        /// Only PlatformNotSupportedException and InvalidOperationException are turned into an
        /// Unknown answer and reported to Sentry; any other exception propagates to the builder and
        /// ends the run.
        /// </summary>
        private static StringMaybe QueryOSDomainName()
        {
            try
            {
                return StringMaybeValue(Shared.getDomain());
            }
            catch (PlatformNotSupportedException e)
            {
                SentrySdk.CaptureException(e);
                return StringMaybeUnknown();
            }
            catch (InvalidOperationException e)
            {
                SentrySdk.CaptureException(e);
                return StringMaybeUnknown();
            }
        }

        private static DeviceInfo.Types.Locale QueryLocale()
        {
            // The null-conditional guards against a missing culture. A culture such as en-US gives
            // "en", while the invariant culture gives "iv", which is still reported as a Value.
            var currentLanguage = System.Globalization.CultureInfo.CurrentCulture?.TwoLetterISOLanguageName;

            // A null or empty language makes the Locale Unsupported with no Current field set.
            if (!String.IsNullOrEmpty(currentLanguage))
            {
                return new DeviceInfo.Types.Locale
                {
                    Answer = AnswerValue(),
                    Current = StringMaybeValue(currentLanguage)
                };
            }

            return new DeviceInfo.Types.Locale
            {
                Answer = AnswerUnsupported(),
            };
        }

        /// <summary>
        /// The native call returns a value and an error together; any non-null error wins and its
        /// ToString text becomes the Error answer, with the returned value ignored.
        /// </summary>
        public static StringMaybe QueryHardwareUUID()
        {
            (string hardwareUuid, var windowsError) = BINativeOps.SystemInfo.GetHardwareUUID();

            if (windowsError != null)
            {
                return StringMaybeError(windowsError.ToString());
            }

            return StringMaybeValue(hardwareUuid);
        }

        /// <summary>
        /// Same value-or-error mapping as QueryHardwareUUID, applied to the hardware serial number.
        /// </summary>
        public static StringMaybe QuerySerialNumber()
        {
            (string serialNum, var error) = BINativeOps.SystemInfo.GetSerialNumber();

            if (error != null)
            {
                return StringMaybeError(error.ToString());
            }

            return StringMaybeValue(serialNum);
        }

        // Memoizes the biometric enrollment probe (see BiometricAvailabilityCache).
        private static readonly BiometricAvailabilityCache _biometricCache =
            new BiometricAvailabilityCache(
                probeFunc: () =>
                {
                    // Both checks run and are timed separately before their results are combined,
                    // so the face probe always runs even when fingerprints are enrolled. The
                    // result is true if either kind of enrollment is found.
                    var sw = Stopwatch.StartNew();
                    var fingerprintsEnrolled = VelraNix.Biometric.HasEnrolledFingerprints();
                    sw.Stop();
                    Log.Write($"Device Info: HasEnrolledFingerprints probe completed: {sw.Elapsed}, result={fingerprintsEnrolled}");

                    sw.Restart();
                    var facesEnrolled = VelraNix.Biometric.HasEnrolledFaces();
                    sw.Stop();
                    Log.Write($"Device Info: HasEnrolledFaces probe completed: {sw.Elapsed}, result={facesEnrolled}");

                    return fingerprintsEnrolled || facesEnrolled;
                },
                log: msg => Log.Write(msg));

        /// <summary>
        /// The memoisation and refresh rules live in BiometricAvailabilityCache; this only returns
        /// its cached value.
        /// </summary>
        private static bool IsBiometricAvailable()
        {
            return _biometricCache.GetCachedValue();
        }

        /// <summary>
        /// Builds the Authentication record from the logon provider lookup, TPM availability and
        /// biometric enrollment, timing each step. The provider lookup runs first, but its result
        /// is only turned into fields after the TPM and biometric steps.
        /// </summary>
        private static DeviceInfo.Types.Authentication QueryAuthentication()
        {
            var auth = new DeviceInfo.Types.Authentication();
            var sw = new Stopwatch();

            sw.Start();
            // The lookup's return value is null on success or an error message; the out values are
            // only meaningful when it is null.
            var result = QueryLoginProvider(out string? guid, out string? name);
            sw.Stop();
            Log.Write($"Device Info: Login provider query completed: {sw.Elapsed}");

            // The top-level Answer is always Value here; failures are reported only in the
            // provider fields.
            auth.Answer = AnswerValue();
            auth.Answer.Type = AnswerType.Value;
            auth.LoginProviderGuid = new StringMaybe();
            auth.LoginProviderGuid.Answer = new Answer();
            auth.LoginProviderName = new StringMaybe();
            auth.LoginProviderName.Answer = new Answer();

            sw.Restart();
            // TPM availability is wrapped as a Value with no error path, so a throw here
            // propagates to the builder.
            auth.IsTpmAvailable = BoolMaybeValue(TPM.TPMAvailable);
            sw.Stop();
            Log.Write($"Device Info: TPM available query completed: {sw.Elapsed}");

            sw.Restart();
            auth.IsBiometricsSet = BoolMaybeValue(IsBiometricAvailable());
            sw.Stop();
            Log.Write($"Device Info: Biometric available query completed: {sw.Elapsed}");

            // Both provider fields are assigned in every branch. A null result maps each field to
            // Value or, if that part was not found, Unknown. An error such as "unable to open
            // session key." puts that same text as Error in both fields.
            if (result == null)
            {
                if (guid != null)
                {
                    auth.LoginProviderGuid = StringMaybeValue(guid);
                }
                else
                {
                    auth.LoginProviderGuid = StringMaybeUnknown();
                }

                if (name != null)
                {
                    auth.LoginProviderName = StringMaybeValue(name);
                }
                else
                {
                    auth.LoginProviderName = StringMaybeUnknown();
                }
            }
            else
            {
                auth.LoginProviderGuid = StringMaybeError(result);
                auth.LoginProviderName = StringMaybeError(result);
            }

            return auth;
        }

        /// <summary>
        /// The service path reports authentication as Unsupported as a whole and sets no
        /// sub-fields.
        /// </summary>
        private static DeviceInfo.Types.Authentication QueryServiceAuthentication()
        {
            return new DeviceInfo.Types.Authentication
            {
                Answer = AnswerUnsupported()
            };
        }

        /// <summary>
        /// Init must run before the updates, and the aggregate is read back from
        /// SoftwareInfo.SecuritySoftware only after all three categories (firewall, antivirus,
        /// antispyware) have been updated in this order.
        /// </summary>
        private static DeviceInfo.Types.SecuritySoftware QuerySoftware()
        {
            SoftwareInfo.Init();

            SoftwareInfo.Update(DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Category.Firewall);
            SoftwareInfo.Update(DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Category.Antivirus);
            SoftwareInfo.Update(DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.Category.Antispyware);
            return SoftwareInfo.SecuritySoftware;
        }

        /// <summary>
        /// 90 000 ms. It is compared with the elapsed time only after the system-drive check has
        /// finished, and exceeding it just adds a Critical log entry; it does not interrupt the
        /// check.
        /// </summary>
        private static readonly long _queryVolumesTimeoutMsec = 1000 * 90; // 90 seconds

        /// <summary>
        /// The Volumes answer is Value even when the drive query fails; a failure leaves the volume
        /// list empty and is visible only in the log.
        /// </summary>
        private static DeviceInfo.Types.Volumes QueryVolumes()
        {
            var volumes = new DeviceInfo.Types.Volumes();
            volumes.Answer = AnswerValue();

            try
            {
                // QueryDrives catches its own exceptions, so this outer catch only sees anything
                // that escapes that handler.
                QueryDrives(volumes);
            }
            catch (Exception e)
            {
                Log.Write(LogMode.Critical, $"Device Info: QueryVolumes Exception: {e.Message}");
            }

            return volumes;
        }

        /// <summary>
        /// Only the system drive is examined, so at most one VolumeInfo is added. Its BitLocker
        /// state comes from a native call that takes the drive without a trailing backslash, while
        /// the reported Name keeps one.
        /// </summary>
        private static void QueryDrives(DeviceInfo.Types.Volumes volumes)
        {
            try
            {
                var stopWatch = new Stopwatch();
                stopWatch.Start();

                // Check the System drive for BitLocker status
                var systemDrive = Environment.GetEnvironmentVariable("SystemDrive");

                // Without a SystemDrive variable the method returns before adding any volume.
                if (String.IsNullOrEmpty(systemDrive))
                {
                    Log.Write("Device Info: Query Volume System drive is empty.");
                    return;
                }

                // The trailing-backslash handling gives drivePath none and systemDrive one. "C:"
                // becomes drivePath "C:" with Name "C:\", and "C:\" becomes drivePath "C:" with
                // Name "C:\" unchanged.
                var drivePath = String.Empty;

                // remove back slash from driveStr if present
                if (systemDrive[systemDrive.Length - 1] == '\\')
                {
                    // Do not modify systemDrive, add separately as not used anywhere else
                    drivePath = systemDrive.Substring(0, systemDrive.Length - 1);
                }
                else
                {
                    drivePath = systemDrive;
                    // Add trailing back slash to driveStr if required
                    systemDrive += @"\";
                }

                var volume = new DeviceInfo.Types.Volumes.Types.VolumeInfo();

                volume.Answer = ClientInfo.AnswerValue();
                volume.Name = ClientInfo.StringMaybeValue(systemDrive);
                volume.IsSystemDrive = ClientInfo.BoolMaybeValue(true);

                Log.Write($"Device Info: QueryVolumes Getting BitLocker status of system drive {systemDrive}");
                // The single encryption flag returned here fills both IsBitlockerEnabled and
                // IsEncrypted.
                var (isEncrypted, bitLockerError) = BINativeOps.BitLocker.IsDeviceEncrypted(drivePath);
                if (bitLockerError == null)
                {
                    Log.Write($"Device Info: QueryVolumes IsBitlockerEnabled/IsEncrypted: {isEncrypted}");
                    volume.IsBitlockerEnabled = ClientInfo.BoolMaybeValue(isEncrypted);
                    volume.IsEncrypted = ClientInfo.BoolMaybeValue(isEncrypted);
                }
                else
                {
                    Log.Write($"Device Info: QueryVolumes Error retrieving BitLocker status: {bitLockerError}");
                    // On error the same error text is stored in both flags, so readers see them
                    // fail together.
                    volume.IsBitlockerEnabled = ClientInfo.BoolMaybeError(bitLockerError.ToString());
                    volume.IsEncrypted = ClientInfo.BoolMaybeError(bitLockerError.ToString());
                }
                // The volume is added even when the BitLocker status failed, so the drive name is
                // still reported alongside the Error flags.
                volumes.Volumes_.Add(volume);

                stopWatch.Stop();
                Log.Write(LogMode.NonSensitive, $"Device Info: QueryVolumes checking system drive {systemDrive} completed in {stopWatch.ElapsedMilliseconds}msec");
                // The elapsed time covers the whole check, including the native BitLocker call.
                if (stopWatch.ElapsedMilliseconds > _queryVolumesTimeoutMsec)
                {
                    Log.Write(LogMode.Critical, $"Device Info: QueryVolumes Timed out.");
                }
            }
            catch (Exception e)
            {
                Log.Write($"Device Info: QueryVolumes Exception processing system drive: {e.Message}");
            }
        }

        /// <summary>
        /// Maps the registry entry's domain tag to the message enum; any tag other than User or
        /// Machine becomes DomainUnknown.
        /// </summary>
        private static DeviceInfo.Types.Applications.Types.InstallDomain GetInstallDomain(InstallDomain domain)
        {
            switch (domain.Tag)
            {
                case InstallDomain.Tags.User:
                    return DeviceInfo.Types.Applications.Types.InstallDomain.DomainUser;
                case InstallDomain.Tags.Machine:
                    return DeviceInfo.Types.Applications.Types.InstallDomain.DomainMachine;
                default:
                    return DeviceInfo.Types.Applications.Types.InstallDomain.DomainUnknown;
            }
        }

        /// <summary>
        /// Maps the architecture tag the same way; anything other than 32 or 64 bit becomes
        /// Unknown.
        /// </summary>
        private static DeviceInfo.Types.Applications.Types.Arch GetInstallArch(InstallArchitecture arch)
        {
            switch (arch.Tag)
            {
                case InstallArchitecture.Tags.Bit32:
                    return DeviceInfo.Types.Applications.Types.Arch.Bit32;
                case InstallArchitecture.Tags.Bit64:
                    return DeviceInfo.Types.Applications.Types.Arch.Bit64;
                default:
                    return DeviceInfo.Types.Applications.Types.Arch.Unknown;
            }
        }

        /// <summary>
        /// Turns each uninstall-registry entry into a Software record. The Answer is always Value
        /// and the Identifier comes from the entry key. Each optional F# string becomes Unknown
        /// when None and Value when present, so an entry with no Version gets Version Unknown but
        /// is still listed.
        /// </summary>
        private static DeviceInfo.Types.Applications QueryApplications()
        {
            var entries = UninstallRegistry.Applications.QueryApplications();
            var apps = new DeviceInfo.Types.Applications();
            apps.Answer = ClientInfo.AnswerValue();

            foreach (var entry in entries)
            {
                var s = new DeviceInfo.Types.Applications.Types.Software();

                s.Answer = ClientInfo.AnswerValue();
                s.Identifier = ClientInfo.StringMaybeValue(entry.Key);
                s.InstallDomain = GetInstallDomain(entry.Domain);
                s.Architecture = GetInstallArch(entry.Architecture);
                // The static get_IsNone is used because F# represents None as null at runtime, so
                // calling IsNone or Value on the instance itself would fail for absent fields.
                s.Name = FSharpOption<string>.get_IsNone(entry.Name) ? ClientInfo.StringMaybeUnknown() : ClientInfo.StringMaybeValue(entry.Name.Value);
                s.Version = FSharpOption<string>.get_IsNone(entry.Version) ? ClientInfo.StringMaybeUnknown() : ClientInfo.StringMaybeValue(entry.Version.Value);
                s.Publisher = FSharpOption<string>.get_IsNone(entry.Publisher) ? ClientInfo.StringMaybeUnknown() : ClientInfo.StringMaybeValue(entry.Publisher.Value);
                s.InstallLocation = FSharpOption<string>.get_IsNone(entry.InstallLocation) ? ClientInfo.StringMaybeUnknown() : ClientInfo.StringMaybeValue(entry.InstallLocation.Value);
                s.InstallDate = FSharpOption<string>.get_IsNone(entry.InstallDate) ? ClientInfo.StringMaybeUnknown() : ClientInfo.StringMaybeValue(entry.InstallDate.Value);
                s.Language = FSharpOption<string>.get_IsNone(entry.Language) ? ClientInfo.StringMaybeUnknown() : ClientInfo.StringMaybeValue(entry.Language.Value);

                apps.Software.Add(s);

            }
            return apps;
        }

        /// <summary>
        /// Maps the TPM query result three ways. Success gives dotted "Major.Minor" strings, so
        /// firmware 7 and 2 become "7.2". Error gives an Error answer with the error text and
        /// Unknown sub-fields. A result that is neither makes everything Unknown.
        /// </summary>
        private static DeviceInfo.Types.TPMInfo QueryTPM()
        {
            var info = new DeviceInfo.Types.TPMInfo();

            var tpmInfo = TelroRel.TPM.GetTPMInfo();
            if (tpmInfo.IsSuccess)
            {
                var tpm = tpmInfo.Success;

                info.Answer = AnswerValue();
                info.Firmware = StringMaybeValue(string.Format("{0}.{1}", tpm.FirmwareVersion.Major, tpm.FirmwareVersion.Minor));
                info.Level = StringMaybeValue(tpm.Level);
                info.Revision = StringMaybeValue(string.Format("{0}.{1}", tpm.Specification.Major, tpm.Specification.Minor));
                info.VendorID = StringMaybeValue(tpm.VendorID);
                info.Version = StringMaybeValue(string.Format("{0}.{1}", tpm.TPMVersion.Major, tpm.TPMVersion.Minor));
            }
            else if (tpmInfo.IsError)
            {
                info.Answer = AnswerError(string.Format("error querying TPM info: {0}", tpmInfo.Error));
                info.Firmware = StringMaybeUnknown();
                info.Level = StringMaybeUnknown();
                info.Revision = StringMaybeUnknown();
                info.VendorID = StringMaybeUnknown();
                info.Version = StringMaybeUnknown();
            }
            else
            {
                info.Answer = AnswerUnknown();
                info.Firmware = StringMaybeUnknown();
                info.Level = StringMaybeUnknown();
                info.Revision = StringMaybeUnknown();
                info.VendorID = StringMaybeUnknown();
                info.Version = StringMaybeUnknown();
            }

            return info;
        }

        /// <summary>
        /// Follows the same three-way mapping as QueryTPM; GetServiceInfo calls this one.
        /// </summary>
        private static DeviceInfo.Types.TPMInfo QueryServiceTPM()
        {
            var info = new DeviceInfo.Types.TPMInfo();

            var tpmInfo = TelroRel.TPM.GetTPMInfo();
            if (tpmInfo.IsSuccess)
            {
                var tpm = tpmInfo.Success;

                info.Answer = AnswerValue();
                info.Firmware = StringMaybeValue(string.Format("{0}.{1}", tpm.FirmwareVersion.Major, tpm.FirmwareVersion.Minor));
                info.Level = StringMaybeValue(tpm.Level);
                info.Revision = StringMaybeValue(string.Format("{0}.{1}", tpm.Specification.Major, tpm.Specification.Minor));
                info.VendorID = StringMaybeValue(tpm.VendorID);
                info.Version = StringMaybeValue(string.Format("{0}.{1}", tpm.TPMVersion.Major, tpm.TPMVersion.Minor));
            }
            else if (tpmInfo.IsError)
            {
                info.Answer = AnswerError(string.Format("error querying TPM info: {0}", tpmInfo.Error));
                info.Firmware = StringMaybeUnknown();
                info.Level = StringMaybeUnknown();
                info.Revision = StringMaybeUnknown();
                info.VendorID = StringMaybeUnknown();
                info.Version = StringMaybeUnknown();
            }
            else
            {
                info.Answer = AnswerUnknown();
                info.Firmware = StringMaybeUnknown();
                info.Level = StringMaybeUnknown();
                info.Revision = StringMaybeUnknown();
                info.VendorID = StringMaybeUnknown();
                info.Version = StringMaybeUnknown();
            }

            return info;
        }

        /// <summary>
        /// A present name becomes a Value, while an absent one yields null, which leaves the
        /// message field unset rather than marking it Unknown.
        /// </summary>
        public static StringMaybe? GetIntuneManagedDeviceName() => MDM.getIntuneManagedDeviceName().Map(StringMaybeValue).DefaultValue(null);

        /// <summary>
        /// Same present-or-null mapping for the Intune device ID.
        /// </summary>
        public static StringMaybe? GetIntuneManagedDeviceID() => MDM.getIntuneManagedDeviceID().Map(StringMaybeValue).DefaultValue(null);

        /// <summary>
        /// An empty agent ID string is treated as absent and leaves the field unset (null) instead
        /// of producing an Unknown answer.
        /// </summary>
        public static StringMaybe? GetCrowdStrikeAgentId()
        {
            var agentId = MDM.getCrowdStrikeAgentId();
            if (agentId != "")
            {
                return StringMaybeValue(agentId);
            }
            return null;
        }

        /// <summary>
        /// Runs every query one after another inside a Sentry scope tagged source=device_info, and
        /// logs how long each step takes. Not every step is guarded, so an exception from an
        /// unguarded query ends the background run early and its waiters keep their placeholders.
        /// </summary>
        private static DeviceInfo GetDeviceInfoThread(string productVersion, string keyMakerRegistry)
        {
            // The scope stays open until the method returns, so exceptions captured by any query
            // below carry the device_info tag.
            using var sentryScope = CreateDeviceInfoSentryScope();
            var info = new DeviceInfo
            {
                Platform = Platform.Windows,
                Core = Core.Rust,
                IsHalEnabled = BoolMaybeValue(true),
            };

            // One Stopwatch is reused: Restart zeroes and starts it for each step, and Stop fixes
            // the elapsed time before it is logged.
            var sw = new Stopwatch();

            sw.Start();
            info.OsVersion = QueryOSVersion();
            sw.Stop();
            Log.Write($"Device Info: OS version query completed: {sw.Elapsed}");

            sw.Restart();
            info.OsDomainName = QueryOSDomainName();
            sw.Stop();
            Log.Write($"Device Info: OS domain name query completed: {sw.Elapsed}");

            sw.Restart();
            info.Locale = QueryLocale();
            sw.Stop();
            Log.Write($"Device Info: Locale info query completed: {sw.Elapsed}");

            sw.Restart();
            info.HardwareUuid = QueryHardwareUUID();
            sw.Stop();
            Log.Write($"Device Info: Hardware UUID query completed: {sw.Elapsed}");

            sw.Restart();
            // The app instance ID is derived from the keyMakerRegistry argument; the service
            // variant reports this field as Unsupported instead.
            info.AppInstanceId = StringMaybeValue(DistinctID.getDistinctID(keyMakerRegistry));
            sw.Stop();
            Log.Write($"Device Info: App instance ID query completed: {sw.Elapsed}");

            // The host name is read directly and is not timed.
            info.Hostname = StringMaybeValue(Environment.MachineName.ToString());

            sw.Restart();
            info.Applications = QueryApplications();
            sw.Stop();
            Log.Write($"Device Info: Applications query completed: {sw.Elapsed}");

            // AppVersion is whatever the caller passed in, stored as a Value without checks.
            info.AppVersion = StringMaybeValue(productVersion);

            sw.Restart();
            info.IntuneManagedDeviceName = GetIntuneManagedDeviceName();

            // Temporary for backward compatibility
            info.IntuneManagedDeviceId = info.IntuneManagedDeviceName;
            sw.Stop();
            Log.Write($"Device Info: Intune managed device name query completed: {sw.Elapsed}");

            sw.Restart();
            info.IntuneDeviceId = GetIntuneManagedDeviceID();
            sw.Stop();
            Log.Write($"Device Info: Intune managed device ID query completed: {sw.Elapsed}");

            sw.Restart();
            info.CrowdstrikeAgentId = GetCrowdStrikeAgentId();
            sw.Stop();
            Log.Write($"Device Info: Crowdstrike Agent Id query completed: {sw.Elapsed}");

            sw.Restart();
            info.HardwareSerialNum = QuerySerialNumber();
            sw.Stop();
            Log.Write($"Device Info: Hardware serial number query completed: {sw.Elapsed}");

            // DeviceType's own Answer is Value even when manufacturer or model below end up as
            // Error.
            info.DeviceType = new DeviceInfo.Types.DeviceType();
            info.DeviceType.Answer = AnswerValue();

            sw.Restart();
            string? systemManufacturer = QuerySystemManufacturer();
            if (systemManufacturer != null)
            {
                info.DeviceType.Manufacturer = StringMaybeValue(systemManufacturer);
            }
            else
            {
                // QuerySystemManufacturer returns null for every failure, so this one fixed
                // message covers a missing key, a missing value and an exception alike.
                info.DeviceType.Manufacturer = StringMaybeError("Failed to query system manufacturer from registry");
            }
            sw.Stop();
            Log.Write($"Device Info: System manufacturer query completed: {sw.Elapsed}");

            sw.Restart();
            string? systemProductName = QuerySystemProductName();
            if (systemProductName != null)
            {
                info.DeviceType.Model = StringMaybeValue(systemProductName);
            }
            else
            {
                info.DeviceType.Model = StringMaybeError("Failed to query system product name from registry");
            }
            sw.Stop();
            Log.Write($"Device Info: System product name query completed: {sw.Elapsed}");

            sw.Restart();
            info.Authentication = QueryAuthentication();
            sw.Stop();
            Log.Write($"Device Info: Authentication query completed: {sw.Elapsed}");

            sw.Restart();
            info.SecuritySoftware = QuerySoftware();
            sw.Stop();
            Log.Write($"Device Info: Security software query completed: {sw.Elapsed}");

            sw.Restart();
            info.Volumes = QueryVolumes();
            sw.Stop();
            Log.Write($"Device Info: Volumes query completed: {sw.Elapsed}");

            // The top-level Answer is Value regardless of per-field errors; failures are carried
            // by each field's own Answer.
            info.Answer = AnswerValue();

            sw.Restart();
            info.TpmInfo = QueryTPM();
            sw.Stop();
            Log.Write($"Device Info: TPM query completed: {sw.Elapsed}");

            return info;
        }

        /// <summary>
        /// Goes through the shared GetDeviceInfo, so it can wait up to 90 seconds and may get the
        /// placeholder. The message is written with the protobuf JSON formatter, which omits
        /// default-valued fields, then parsed with System.Text.Json. Nested objects come back as
        /// JsonElement values, and a parse failure returns null.
        /// </summary>
        public static Dictionary<string, object>? GetDeviceInfoDictionary(string productVersion, string keyMakerRegistry)
        {
            DeviceInfo deviceInfo = GetDeviceInfo(productVersion, keyMakerRegistry);
            string jsonStr = JsonFormatter.Default.Format(deviceInfo);

            Dictionary<string, object>? deviceInfoObject = null;

            try
            {
                deviceInfoObject = JsonSerializer.Deserialize<Dictionary<string, object>>(jsonStr);
            }
            catch
            {
                // Ignore parse failures
            }

            return deviceInfoObject;
        }

        /// <summary>
        /// Runs the same sequence as GetDeviceInfoThread, but synchronously on the caller's thread,
        /// with no sharing between callers and no timeout. AppInstanceId and Authentication are
        /// Unsupported, and the TPM comes from QueryServiceTPM.
        /// </summary>
        public static DeviceInfo GetServiceInfo(string productVersion, string keyMakerRegistry)
        {
            using var sentryScope = CreateDeviceInfoSentryScope();
            var info = new DeviceInfo
            {
                Platform = Platform.Windows,
                Core = Core.Rust,
                IsHalEnabled = BoolMaybeValue(true),
            };

            var sw = new Stopwatch();

            sw.Start();
            info.OsVersion = QueryOSVersion();
            sw.Stop();
            Log.Write($"Device Info: OS version query completed: {sw.Elapsed}");

            sw.Restart();
            info.OsDomainName = QueryOSDomainName();
            sw.Stop();
            Log.Write($"Device Info: OS domain name query completed: {sw.Elapsed}");

            sw.Restart();
            info.Locale = QueryLocale();
            sw.Stop();
            Log.Write($"Device Info: Locale info query completed: {sw.Elapsed}");

            sw.Restart();
            info.HardwareUuid = QueryHardwareUUID();
            sw.Stop();
            Log.Write($"Device Info: Hardware UUID query completed: {sw.Elapsed}");

            sw.Restart();
            // The app instance ID is not derived on this path; the field is marked Unsupported so
            // readers can tell it was not attempted.
            info.AppInstanceId = StringMaybeUnsupported();
            sw.Stop();
            Log.Write($"Device Info: App instance ID query completed: {sw.Elapsed}");

            info.Hostname = StringMaybeValue(Environment.MachineName.ToString());

            sw.Restart();
            info.Applications = QueryApplications();
            sw.Stop();
            Log.Write($"Device Info: Applications query completed: {sw.Elapsed}");

            info.AppVersion = StringMaybeValue(productVersion);

            sw.Restart();
            info.IntuneManagedDeviceName = GetIntuneManagedDeviceName();

            // Temporary for backward compatibility
            info.IntuneManagedDeviceId = info.IntuneManagedDeviceName;
            sw.Stop();
            Log.Write($"Device Info: Intune managed device name query completed: {sw.Elapsed}");

            sw.Restart();
            info.IntuneDeviceId = GetIntuneManagedDeviceID();
            sw.Stop();
            Log.Write($"Device Info: Intune managed device ID query completed: {sw.Elapsed}");

            sw.Restart();
            info.CrowdstrikeAgentId = GetCrowdStrikeAgentId();
            sw.Stop();
            Log.Write($"Device Info: Crowdstrike Agent Id query completed: {sw.Elapsed}");

            sw.Restart();
            info.HardwareSerialNum = QuerySerialNumber();
            sw.Stop();
            Log.Write($"Device Info: Hardware serial number query completed: {sw.Elapsed}");

            info.DeviceType = new DeviceInfo.Types.DeviceType();
            info.DeviceType.Answer = AnswerValue();

            sw.Restart();
            string? systemManufacturer = QuerySystemManufacturer();
            if (systemManufacturer != null)
            {
                info.DeviceType.Manufacturer = StringMaybeValue(systemManufacturer);
            }
            else
            {
                info.DeviceType.Manufacturer = StringMaybeError("Failed to query system manufacturer from registry");
            }
            sw.Stop();
            Log.Write($"Device Info: System manufacturer query completed: {sw.Elapsed}");

            sw.Restart();
            string? systemProductName = QuerySystemProductName();
            if (systemProductName != null)
            {
                info.DeviceType.Model = StringMaybeValue(systemProductName);
            }
            else
            {
                info.DeviceType.Model = StringMaybeError("Failed to query system product name from registry");
            }
            sw.Stop();
            Log.Write($"Device Info: System product name query completed: {sw.Elapsed}");

            sw.Restart();
            // Authentication is reported as Unsupported here instead of querying the logon
            // provider, TPM availability and biometrics.
            info.Authentication = QueryServiceAuthentication();
            sw.Stop();
            Log.Write($"Device Info: Authentication query completed: {sw.Elapsed}");

            sw.Restart();
            info.SecuritySoftware = QuerySoftware();
            sw.Stop();
            Log.Write($"Device Info: Security software query completed: {sw.Elapsed}");

            sw.Restart();
            info.Volumes = QueryVolumes();
            sw.Stop();
            Log.Write($"Device Info: Volumes query completed: {sw.Elapsed}");

            info.Answer = AnswerValue();

            sw.Restart();
            info.TpmInfo = QueryServiceTPM();
            sw.Stop();
            Log.Write($"Device Info: TPM query completed: {sw.Elapsed}");

            return info;
        }

        /// <summary>
        /// Same JSON round trip as GetDeviceInfoDictionary but over GetServiceInfo, so it blocks
        /// for the whole collection and returns null only if parsing fails.
        /// </summary>
        public static Dictionary<string, object>? GetServiceInfoDictionary(string productVersion, string keyMakerRegistry)
        {
            DeviceInfo deviceInfo = GetServiceInfo(productVersion, keyMakerRegistry);
            string jsonStr = JsonFormatter.Default.Format(deviceInfo);

            Dictionary<string, object>? deviceInfoObject = null;

            try
            {
                deviceInfoObject = JsonSerializer.Deserialize<Dictionary<string, object>>(jsonStr);
            }
            catch
            {
                // Ignore parse failures
            }

            return deviceInfoObject;
        }

        /// <summary>
        /// One instance per caller of GetDeviceInfo. It holds the handle that caller waits on and
        /// the DeviceInfo it will return, which starts as a placeholder and is replaced only when a
        /// run succeeds.
        /// </summary>
        private class DeviceInfoData
        {
            public EventWaitHandle eventWaitHandle;
            public DeviceInfo deviceInfo;

            public DeviceInfoData()
            {
                // The handle starts unsignalled and is auto-reset; each waiter has its own handle,
                // so the one Set from the background task releases exactly that waiter.
                eventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
                deviceInfo = new DeviceInfo
                {
                    Platform = Platform.Windows,
                    Core = Core.Rust,
                    IsHalEnabled = ClientInfo.BoolMaybeValue(true),
                };
            }
        }

        /// <summary>
        /// Waiters for the current run. It is filled by callers and drained, then cleared, by the
        /// background task, always under _deviceInfoLock.
        /// </summary>
        private static Queue<DeviceInfoData> _deviceInfoList = new Queue<DeviceInfoData>();
        /// <summary>
        /// 0 means idle and 1 means a run is in progress. It is changed with Interlocked, and every
        /// change also happens under _deviceInfoLock.
        /// </summary>
        private static int _isDeviceInfoRunning = 0;
        /// <summary>
        /// 90 000 ms, the longest each caller waits on its handle before returning its placeholder.
        /// </summary>
        private static readonly int _deviceInfoTimeoutMsec = 1000 * 90; // 90 seconds

        private static object _deviceInfoLock = new object();

        /// <summary>
        /// Lets concurrent callers share one collection run. The first caller to find
        /// _isDeviceInfoRunning at 0 sets it to 1 and starts the background run; later callers only
        /// enqueue a waiter. When the run ends, every queued waiter gets the same DeviceInfo (or
        /// keeps its placeholder if the run threw) and its handle is signalled. A caller that
        /// times out gets back the placeholder DeviceInfo
        /// built in the DeviceInfoData constructor, which holds only Platform, Core and
        /// IsHalEnabled.
        /// </summary>
        public static DeviceInfo GetDeviceInfo(string productVersion, string keyMakerRegistry)
        {
            // The thread ID is used only to tie the log lines of one call together.
            var tid = Thread.CurrentThread.ManagedThreadId;
            var invokeData = new DeviceInfoData();
            bool isStarter = false;

            lock (_deviceInfoLock)
            {
                // Sets the flag to 1 only if it was 0 and returns the previous value, so exactly
                // one caller per run sees 0 and becomes the starter.
                int currentlyRunning = Interlocked.CompareExchange(ref _isDeviceInfoRunning, 1, 0);

                if (currentlyRunning == 0)
                {
                    Log.Write(LogMode.NonSensitive, $"Device Info: GetDeviceInfo Starting. Thread ID: {tid}");
                    isStarter = true;

                    // The task may start at once, but its completion step needs the same lock,
                    // which this caller still holds. It therefore cannot drain the queue before
                    // the starter's own Enqueue below runs.
                    Task.Run(() =>
                    {
                        // Staying null marks a failed run, and waiters then keep their
                        // placeholders while still being released.
                        DeviceInfo? deviceInfo = null;
                        try
                        {
                            deviceInfo = GetDeviceInfoThread(productVersion, keyMakerRegistry);
                        }
                        catch (Exception e)
                        {
                            Log.Write(LogMode.Critical, $"Device Info: GetDeviceInfo Exception: {e.Message}");
                            SentrySdk.CaptureException(e);
                        }

                        lock (_deviceInfoLock)
                        {
                            // Every queued waiter receives the same DeviceInfo instance, so a
                            // caller that changes its result changes it for the others too.
                            foreach (DeviceInfoData d in _deviceInfoList)
                            {
                                if (deviceInfo != null)
                                {
                                    d.deviceInfo = deviceInfo;
                                }
                                d.eventWaitHandle.Set();
                            }

                            // Clearing the queue and resetting the flag under the lock means a
                            // caller arriving afterwards starts a new run instead of joining one
                            // that has already finished.
                            _deviceInfoList.Clear();
                            Interlocked.Exchange(ref _isDeviceInfoRunning, 0);
                        }
                    });
                }
                else
                {
                    Log.Write(LogMode.NonSensitive, $"Device Info: GetDeviceInfo Waiting. Thread ID: {tid}");
                }

                _deviceInfoList.Enqueue(invokeData);
            }

            // The wait happens outside the lock so the background task can take it to hand out the
            // result.
            if (invokeData.eventWaitHandle.WaitOne(_deviceInfoTimeoutMsec))
            {
                Log.Write(LogMode.NonSensitive, $"Device Info: GetDeviceInfo Finished. ThreadID: {tid}");
            }
            else
            {
                Log.Write(LogMode.Critical, $"Device Info: GetDeviceInfo Error. Timed out. ThreadID: {tid}");

                // Only the starter reports the timeout to Sentry, giving one event per run rather
                // than one per waiting caller.
                if (isStarter)
                {
                    _ = SentrySdk.CaptureEvent(new SentryEvent { Message = "Device Info Exceeded Timeout" });
                }
            }

            // This is either the shared result of the run or, after a failure or timeout, the
            // placeholder built for this caller.
            return invokeData.deviceInfo;
        }
    }
}
