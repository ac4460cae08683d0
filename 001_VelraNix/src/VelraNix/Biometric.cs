/*
 * Discovers fingerprint and face units and answers queries about them from static caches. Each
 * Read call re-probes through ReadSpecificUnits, which runs the raw read under
 * BioProbeGuard.RunBounded, so a driver that hangs or throws yields an empty array instead of
 * blocking. Most public queries re-read before answering and overwrite the shared static arrays.
 * Type code 8 selects fingerprint units and 2 selects facial units throughout. The log writers and
 * IsDeviceExternal read the caches without refreshing them, so ReadBiometricUnits or the matching
 * Read calls must run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;
using CaltaBex;

namespace VelraNix
{
    public partial class Biometric
    {
        /// <summary>
        /// Holds the id of the first fingerprint unit from the latest read, or uint.MaxValue when
        /// none was found. Set by ReadFingerprintUnits.
        /// </summary>
        protected static uint _defaultFingerprintUnitId;
        /// <summary>
        /// Only stored and returned by the accessors below.
        /// </summary>
        protected static uint _lastFingerprintUnitId;
        protected static BiometricUnit[] _facialUnits;
        protected static BiometricUnit[] _fingerprintUnits;
        /// <summary>
        /// When set, HasExternalFingerprintReaders reports true without probing any hardware.
        /// </summary>
        protected static bool _forceExternalFingerprintReader = false;
        /// <summary>
        /// Keyed by device instance id. IsDeviceExternal and WriteDeviceInfoToLog both dereference
        /// it without a null check.
        /// </summary>
        protected static Dictionary<string, BiometricDeviceInfo> _biometricDeviceInfo;

        /// <summary>
        /// Device info is read before the units, the same order HasExternalFingerprintReaders uses.
        /// </summary>
        public static void ReadBiometricUnits()
        {
            ReadDeviceInfo();
            ReadFacialUnits();
            ReadFingerprintUnits();
        }
        /// <summary>
        /// The hash depends only on the sorted identities of the fingerprint readers plus
        /// updateTimestamp. It changes when a reader is added, removed or swapped, or when the
        /// timestamp changes; enrolled fingers do not enter it.
        /// </summary>
        public static Result<string, string> GetBiometricHash(ulong updateTimestamp)
        {
            int num;
            ReadDeviceInfo();
            ReadFingerprintUnits();
            string text = "";
            if (_fingerprintUnits.Length > 0)
            {
                // SortedList orders the keys, so the hash does not depend on the order the driver
                // reports units. Two units with identical manufacturer, model and serial produce
                // the same key, and SortedList.Add throws on a duplicate key.
                SortedList sortedList = new SortedList(_fingerprintUnits.Length);
                for (int i = 0; i < _fingerprintUnits.Length; i = i + 1)
                {
                    BiometricUnit biometricUnit = _fingerprintUnits[i];
                    string key = string.Format("{0}:{1}:{2}:", biometricUnit.Manufacturer, biometricUnit.Model, biometricUnit.SerialNumber);
                    sortedList.Add(key, biometricUnit);
                }
                StringBuilder stringBuilder = new StringBuilder("");
                for (num = 0; num < sortedList.Count; num = num + 1)
                {
                    object key2 = sortedList.GetKey(num);
                    stringBuilder.Append(key2);
                }
                text = stringBuilder.ToString();
            }
            // Example: keys "A:M1:S1:" and "B:M2:S2:" with timestamp 255 hash the UTF-8 of
            // "A:M1:S1:B:M2:S2:00000000000000FF". With no readers, only the 16-digit hex timestamp
            // is hashed. The Base64 of a SHA-256 digest is 44 characters.
            string text2 = string.Format("{0}{1:X16}", text, updateTimestamp);
            using (SHA256 sHA = SHA256.Create())
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text2);
                return Result<string, string>.NewResult(Convert.ToBase64String(sHA.ComputeHash(bytes)));
            }
        }
        /// <summary>
        /// Returns the array that the fresh read just stored in the static field.
        /// </summary>
        public static BiometricUnit[] GetFingerprintUnits()
        {
            ReadFingerprintUnits();
            return _fingerprintUnits;
        }
        public static BiometricUnit[] GetFacialUnits()
        {
            ReadFacialUnits();
            return _facialUnits;
        }
        /// <summary>
        /// Linear search after a fresh read. Returns the first unit with the id, or null when none
        /// matches or the read timed out.
        /// </summary>
        public static BiometricUnit GetFingerprintUnit(uint unitId)
        {
            ReadFingerprintUnits();
            if (_fingerprintUnits != null && _fingerprintUnits.Length > 0)
            {
                for (int i = 0; i < _fingerprintUnits.Length; i = i + 1)
                {
                    BiometricUnit biometricUnit = _fingerprintUnits[i];
                    if (biometricUnit.UnitId == unitId)
                    {
                        return biometricUnit;
                    }
                }
            }
            return null;
        }
        public static BiometricUnit GetFacialUnit(uint unitId)
        {
            ReadFacialUnits();
            if (_facialUnits != null && _facialUnits.Length > 0)
            {
                for (int i = 0; i < _facialUnits.Length; i = i + 1)
                {
                    BiometricUnit biometricUnit = _facialUnits[i];
                    if (biometricUnit.UnitId == unitId)
                    {
                        return biometricUnit;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Unlike GetFingerprintUnit, this reports a missing unit as an error Result rather than
        /// null. A found unit's Fingerprints array is returned as it is and may be empty.
        /// </summary>
        public static Result<EnrolledFingerprint[], string> GetFingerprints(uint unitId)
        {
            object[] values = new object[0];
            ReadFingerprintUnits();
            if (_fingerprintUnits != null && _fingerprintUnits.Length > 0)
            {
                for (int i = 0; i < _fingerprintUnits.Length; i = i + 1)
                {
                    BiometricUnit biometricUnit = _fingerprintUnits[i];
                    if (biometricUnit.UnitId == unitId)
                    {
                        return Result<EnrolledFingerprint[], string>.NewResult(_fingerprintUnits[i].Fingerprints);
                    }
                }
            }
            // values is empty and the format string has no placeholders, so the message appears
            // exactly as written.
            return Result<EnrolledFingerprint[], string>.NewError(string.Format("VelraNix::GetFingerprints: No fingerprints readers found.", values));
        }
        /// <summary>
        /// Any value other than 8 is named "Facial", including codes that are neither type.
        /// </summary>
        public static string GetBioTypeAsString(uint type)
        {
            string result;
            if (type == 8)
            {
                result = "Fingerprint";
            }
            else
            {
                result = "Facial";
            }
            return result;
        }
        public static bool RequiresHelloPin()
        {
            return true;
        }
        /// <summary>
        /// Device info and both unit arrays are refreshed before the scan, even though only
        /// fingerprint units are inspected.
        /// </summary>
        public static bool HasExternalFingerprintReaders()
        {
            if (_forceExternalFingerprintReader)
            {
                return true;
            }
            ReadDeviceInfo();
            ReadFacialUnits();
            ReadFingerprintUnits();
            if (_fingerprintUnits != null && _fingerprintUnits.Length > 0)
            {
                for (int i = 0; i < _fingerprintUnits.Length; i = i + 1)
                {
                    BiometricUnit biometricUnit = _fingerprintUnits[i];
                    if (biometricUnit.IsExternal)
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }
        public static void ForceExternalFingerprintReader(bool force)
        {
            _forceExternalFingerprintReader = force;
        }
        public static bool IsForceExternalFingerprintReader()
        {
            return _forceExternalFingerprintReader;
        }
        /// <summary>
        /// Refreshes device info and both unit kinds through ReadBiometricUnits, then reports
        /// whether any facial unit is flagged external.
        /// </summary>
        public static bool HasExternalCameras()
        {
            ReadBiometricUnits();
            if (_facialUnits != null && _facialUnits.Length > 0)
            {
                for (int i = 0; i < _facialUnits.Length; i = i + 1)
                {
                    BiometricUnit biometricUnit = _facialUnits[i];
                    if (biometricUnit.IsExternal)
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Short-circuits: cameras are probed only when no external fingerprint reader is found,
        /// and a forced external reader skips them entirely.
        /// </summary>
        public static bool HasExternalUnits()
        {
            bool flag = HasExternalFingerprintReaders();
            if (!flag)
            {
                flag = HasExternalCameras();
            }
            return flag;
        }
        public static void ShowWindowsSettings(WindowsSettingsPage page)
        {
            string text = null;
            // Only the two pages below map to a URI. Any other page leaves text null, and nothing
            // is launched.
            switch (page)
            {
                case WindowsSettingsPage.HelloSignInOptions:
                    {
                        text = "ms-settings:signinoptions";
                        break;
                    }
                case WindowsSettingsPage.HelloFingerprintEnroll:
                    {
                        text = "ms-settings:signinoptions-launchfingerprintenrollment";
                        break;
                    }
            }
            if (text != null)
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo(text);
                // Shell execution hands the ms-settings: URI to its protocol handler instead of
                // treating it as an executable path.
                processStartInfo.UseShellExecute = true;
                Process.Start(processStartInfo);
            }
        }
        /// <summary>
        /// Sums the per-unit counts. Each per-unit call goes through GetFingerprints, which
        /// re-reads the units, so N readers cost N+1 bounded probes, and the counts can come from
        /// later reads than the loop's array.
        /// </summary>
        public static int GetNumberOfFingerprints()
        {
            int num = 0;
            ReadFingerprintUnits();
            BiometricUnit[] array = _fingerprintUnits;
            if (array == null)
            {
                return 0;
            }
            for (int num2 = 0; num2 < array.Length; num2 = num2 + 1)
            {
                num = GetNumberOfFingerprints(array[num2].UnitId) + num;
            }
            return num;
        }
        /// <summary>
        /// A unit that is missing, or whose Fingerprints is null, counts as 0.
        /// </summary>
        public static int GetNumberOfFingerprints(uint unitId)
        {
            Result<EnrolledFingerprint[], string> result = GetFingerprints(unitId);
            if (result.IsSuccess)
            {
                EnrolledFingerprint[] success = result.Success;
                if (success != null)
                {
                    return success.Length;
                }
            }
            return 0;
        }
        public static bool HasEnrolledFingerprints()
        {
            return GetNumberOfFingerprints() > 0;
        }
        /// <summary>
        /// True as soon as any facial unit's flag is set. An empty or timed-out read gives false.
        /// </summary>
        public static bool HasEnrolledFaces()
        {
            BiometricUnit[] array = GetFacialUnits();
            if (array == null)
            {
                return false;
            }
            for (int i = 0; i < array.Length; i = i + 1)
            {
                if (array[i].HasEnrolledFace)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Logs the cached arrays without re-reading them. If no read has happened yet, a null
        /// array makes WriteUnitsToLog throw on units.Length.
        /// </summary>
        public static void WriteToLog(string header)
        {
            WriteUnitsToLog(header, 8, _fingerprintUnits);
            WriteUnitsToLog(header, 2, _facialUnits);
        }
        public static uint GetDefaultFingerprintUnitId()
        {
            return _defaultFingerprintUnitId;
        }
        public static uint GetLastFingerprintUnitID()
        {
            return _lastFingerprintUnitId;
        }
        /// <summary>
        /// Stores the id without checking that such a unit exists.
        /// </summary>
        public static void SetLastFingerprintUnitID(uint unitId)
        {
            _lastFingerprintUnitId = unitId;
        }
        /// <summary>
        /// Device info wins when present. Otherwise an id beginning with "USB\" counts as external
        /// and any other id as internal.
        /// </summary>
        public static bool IsDeviceExternal(string deviceInstanceId)
        {
            BiometricDeviceInfo value = null;
            if (_biometricDeviceInfo.TryGetValue(deviceInstanceId, out value))
            {
                return value.IsExternal;
            }
            return deviceInstanceId.StartsWith("USB\\");
        }
        protected static void ReadFacialUnits()
        {
            _facialUnits = ReadSpecificUnits(2);
        }
        /// <summary>
        /// Reading fingerprint units also resets the default unit id, so the default always follows
        /// the latest read.
        /// </summary>
        protected static void ReadFingerprintUnits()
        {
            _fingerprintUnits = ReadSpecificUnits(8);
            uint num;
            if (_fingerprintUnits.Length > 0)
            {
                num = _fingerprintUnits[0].UnitId;
            }
            else
            {
                // uint.MaxValue is what GetDefaultFingerprintUnitId returns when no fingerprint
                // reader was found.
                num = uint.MaxValue;
            }
            _defaultFingerprintUnitId = num;
        }
        protected static BiometricUnit[] ReadSpecificUnits(uint type)
        {
            Func<BiometricUnit[]> probe;
            if (type == 8)
            {
                probe = new Func<BiometricUnit[]>(ReadFingerprintUnitsRaw);
            }
            else
            {
                probe = new Func<BiometricUnit[]>(ReadFacialUnitsRaw);
            }
            // The time limit is fetched on each call. The tag names the unit kind, so timeout log
            // lines show which kind of probe stalled.
            int bioNotRespondingSec = GetBioNotRespondingSec();
            string text;
            if (type == 8)
            {
                text = "Fingerprint";
            }
            else
            {
                text = "Facial";
            }
            string tag = string.Format("Biometric::ReadSpecificUnits({0})", text);
            // The empty array serves as both the timeout and the failure value, so callers cannot
            // tell a stalled driver from a system with no units of this type.
            BiometricUnit[] array = new BiometricUnit[0];
            return BioProbeGuard.RunBounded<BiometricUnit[]>(probe, array, tag, bioNotRespondingSec);
        }
        protected static BiometricUnit[] ReadFingerprintUnitsRaw()
        {
            return ReadSpecificUnitsRaw(8);
        }
        protected static BiometricUnit[] ReadFacialUnitsRaw()
        {
            return ReadSpecificUnitsRaw(2);
        }
        /// <summary>
        /// type picks the heading and which enrollment details are logged, while each unit's own
        /// BiometricType picks its per-unit label.
        /// </summary>
        protected static void WriteUnitsToLog(string header, uint type, BiometricUnit[] units)
        {
            int items = units.Length;
            string text;
            if (type == 8)
            {
                text = "Fingerprint";
            }
            else
            {
                text = "Facial";
            }
            BILogging.Log.Write(string.Format("{0}: Number of {1} units: {2}", header, text, items));
            for (int num = 0; num < units.Length; num = num + 1)
            {
                BiometricUnit biometricUnit = units[num];
                string text2;
                if (biometricUnit.BiometricType == 8)
                {
                    text2 = "Fingerprint";
                }
                else
                {
                    text2 = "Facial";
                }
                BILogging.Log.Write(string.Format("{0}: Unit {1}: Type: {2}", header, num, text2));
                BILogging.Log.Write(string.Format("{0}: Unit {1}: Manufacturer: {2}", header, num, biometricUnit.Manufacturer));
                BILogging.Log.Write(string.Format("{0}: Unit {1}: Model: {2}", header, num, biometricUnit.Model));
                BILogging.Log.Write(string.Format("{0}: Unit {1}: Description: {2}", header, num, biometricUnit.Description));
                BILogging.Log.Write(string.Format("{0}: Unit {1}: Device Instance ID: {2}", header, num, biometricUnit.DeviceInstanceId));
                BILogging.Log.Write(string.Format("{0}: Unit {1}: Pool Type: {2}", header, num, biometricUnit.PoolType));
                BILogging.Log.Write(string.Format("{0}: Unit {1}: Version: {2}", header, num, biometricUnit.FirmwareVersion));
                BILogging.Log.Write(string.Format("{0}: Unit {1}: IsExternal: {2}", header, num, biometricUnit.IsExternal));
                WriteCapabilitiesToLog(header, num, biometricUnit);
                WriteDeviceInfoToLog(header, num, biometricUnit.DeviceInstanceId);
                if (type == 8)
                {
                    EnrolledFingerprint[] fingerprints = biometricUnit.Fingerprints;
                    if (fingerprints == null)
                    {
                        BILogging.Log.Write(string.Format("{0}: Unit {1}: Number of enrolled fingerprints: 0", header, num));
                    }
                    else
                    {
                        BILogging.Log.Write(string.Format("{0}: Unit {1}: Number of enrolled fingerprints: {2}", header, num, fingerprints.Length));
                        EnrolledFingerprint[] fingerprints2 = biometricUnit.Fingerprints;
                        for (int i = 0; i < fingerprints2.Length; i = i + 1)
                        {
                            string positionName = fingerprints2[i].PositionName;
                            BILogging.Log.Write(header + ": Unit " + num.ToString() + ": Fingerprint: " + i.ToString() + ": Position: " + positionName);
                        }
                    }
                }
                else if (type == 2)
                {
                    // A NumFaces of zero or more is labelled as applying to this unit; a negative
                    // value labels the flag as applying to any unit.
                    if (biometricUnit.NumFaces >= 0)
                    {
                        BILogging.Log.Write(string.Format("{0}: Unit {1}: HasEnrolledFace: {2} (ThisUnit)", header, num, biometricUnit.HasEnrolledFace));
                    }
                    else
                    {
                        BILogging.Log.Write(string.Format("{0}: Unit {1}: HasEnrolledFace: {2} (AnyUnit)", header, num, biometricUnit.HasEnrolledFace));
                    }
                }
            }
        }
        /// <summary>
        /// Labels are appended in a fixed order, not bit order. Capabilities 0x6 logs "0x6
        /// (Database, Matching)", 0x5 logs "0x5 (Sensor, Database)", and 0 logs just "0x0". Bits
        /// without a label appear only in the hex value.
        /// </summary>
        protected static void WriteCapabilitiesToLog(string header, int index, BiometricUnit unit)
        {
            string text = string.Format("{0}: Unit {1}: Capabilities: 0x{2:X}", header, index, unit.Capabilities);
            string text2 = "";
            if ((unit.Capabilities & 1) != 0)
            {
                // The separator is added only once a label exists, so the list never starts with a
                // comma.
                if (!string.IsNullOrEmpty(text2))
                {
                    text2 += ", ";
                }
                text2 += "Sensor";
            }
            if ((unit.Capabilities & 16) != 0)
            {
                if (!string.IsNullOrEmpty(text2))
                {
                    text2 += ", ";
                }
                text2 += "Encryption";
            }
            if ((unit.Capabilities & 512) != 0)
            {
                if (!string.IsNullOrEmpty(text2))
                {
                    text2 += ", ";
                }
                text2 += "SCPV1";
            }
            if ((unit.Capabilities & 256) != 0)
            {
                if (!string.IsNullOrEmpty(text2))
                {
                    text2 += ", ";
                }
                text2 += "SecureSensor";
            }
            if ((unit.Capabilities & 128) != 0)
            {
                if (!string.IsNullOrEmpty(text2))
                {
                    text2 += ", ";
                }
                text2 += "VirtualSensor";
            }
            if ((unit.Capabilities & 4) != 0)
            {
                if (!string.IsNullOrEmpty(text2))
                {
                    text2 += ", ";
                }
                text2 += "Database";
            }
            if ((unit.Capabilities & 2) != 0)
            {
                if (!string.IsNullOrEmpty(text2))
                {
                    text2 += ", ";
                }
                text2 += "Matching";
            }
            if ((unit.Capabilities & 1024) != 0)
            {
                if (!string.IsNullOrEmpty(text2))
                {
                    text2 += ", ";
                }
                text2 += "Wake";
            }
            if ((unit.Capabilities & 64) != 0)
            {
                if (!string.IsNullOrEmpty(text2))
                {
                    text2 += ", ";
                }
                text2 += "Indicator";
            }
            if ((unit.Capabilities & 32) != 0)
            {
                if (!string.IsNullOrEmpty(text2))
                {
                    text2 += ", ";
                }
                text2 += "Navigation";
            }
            if ((unit.Capabilities & 8) != 0)
            {
                if (!string.IsNullOrEmpty(text2))
                {
                    text2 += ", ";
                }
                text2 += "Processing";
            }
            if (!string.IsNullOrEmpty(text2))
            {
                text += string.Format(" ({0})", text2);
            }
            BILogging.Log.Write(text);
        }
        protected static void WriteDeviceInfoToLog(string header, int index, string deviceInstanceId)
        {
            BiometricDeviceInfo value = null;
            // Units whose instance id is absent from the device map get no device lines at all.
            if (_biometricDeviceInfo.TryGetValue(deviceInstanceId, out value))
            {
                BILogging.Log.Write(string.Format("{0}: Unit {1}: BusType: {2}", header, index, value.BusType));
                BILogging.Log.Write(string.Format("{0}: Unit {1}: Service: {2}", header, index, value.Service));
                // Location is logged only for USB devices.
                if (value.IsUSB)
                {
                    BILogging.Log.Write(string.Format("{0}: Unit {1}: Location: {2}", header, index, value.Location));
                }
                BILogging.Log.Write(string.Format("{0}: Unit {1}: HardwareID: {2}", header, index, value.HardwareID));
                BILogging.Log.Write(string.Format("{0}: Unit {1}: IsUSB: {2}", header, index, value.IsUSB));
                BILogging.Log.Write(string.Format("{0}: Unit {1}: IsBluetooth: {2}", header, index, value.IsBluetooth));
            }
        }
    }
}
