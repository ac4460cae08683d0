/*
 * Defines the data types the biometric layer passes around: a logging callback wrapper, enrolled
 * finger positions, the per-unit record with its capability flags, per-device bus details and a
 * simple fingerprint unit descriptor. The capability masks tested by BiometricUnit's properties
 * are the same ones Biometric.WriteCapabilitiesToLog decodes for logging.
 */
using System;
using System.Runtime.InteropServices;

namespace VelraNix
{
    /// <summary>
    /// Wraps a managed logging callback; Log forwards each message straight to it.
    /// </summary>
    public class BILoggingInterface : IDisposable
    {
        private unsafe LoggingInterface* m_Impl;
        private BILoggingCallback m_Logger;
        private GCHandle m_Ptr;

        public BILoggingInterface(BILoggingCallback logger)
        {
            m_Logger = logger;
        }
        private void ReleaseNative()
        {
        }
        public void Log(string msg)
        {
            m_Logger(msg);
            // Keeps this wrapper reachable until the callback has returned.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Returns the stored native pointer unchanged.
        /// </summary>
        public unsafe LoggingInterface* GetLoggingInterface()
        {
            return m_Impl;
        }
        protected virtual void Dispose(bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Position stores the sub-type byte passed to the constructor.
    /// </summary>
    public class EnrolledFingerprint
    {
        public byte Position;
        public EnrolledFingerprint(byte subType)
        {
            Position = subType;
        }
        public bool IsUnspecifiedPosition
        {
            get
            {
                byte position = Position;
                // Bytes 245..254 are the ten unspecified slots.
                return position >= 245 && position <= 254;
            }
        }
        // -1 when the finger was enrolled at a specific position (thumb, index, ...)
        public int UnspecifiedPositionIndex
        {
            get
            {
                if (IsUnspecifiedPosition)
                {
                    // Maps 245..254 to 0..9; for example, 247 gives 2.
                    return Position - 245;
                }
                return -1;
            }
        }
        // WinBio ANSI 381 positions 1..10, then the unspecified slots 01..10
        private static readonly string[] Names = { "Unknown", "Right thumb", "Right index finger", "Right middle finger", "Right ring finger", "Right little finger", "Left thumb", "Left index finger", "Left middle finger", "Left ring finger", "Left little finger" };
        public string PositionName
        {
            get
            {
                if (IsUnspecifiedPosition)
                {
                    // The index is shown one-based: 247 becomes "Unspecified 3".
                    return "Unspecified " + (UnspecifiedPositionIndex + 1);
                }
                // Positions 0, 11..244 and 255 fall back to "Unknown"; 7 gives "Left index
                // finger".
                return Position < Names.Length ? Names[Position] : "Unknown";
            }
        }
    }

    public partial class BiometricUnit
    {
        public uint UnitId;
        public uint PoolType;
        public uint BiometricType;
        public uint SensorSubType;
        public uint Capabilities;
        public string DeviceInstanceId;
        public string Description;
        public string Manufacturer;
        public string Model;
        public string SerialNumber;
        public Version FirmwareVersion;
        public bool IsExternal;
        public EnrolledFingerprint[] Fingerprints;
        public bool HasEnrolledFace;
        /// <summary>
        /// WriteUnitsToLog reads a negative value as "any unit" and zero or more as this unit.
        /// </summary>
        public int NumFaces;
        // Capabilities
        public bool HasDatabase
        {
            get
            {
                return ((Capabilities & 4) != 0);
            }
        }
        public bool HasWake
        {
            get
            {
                return ((Capabilities & 1024) != 0);
            }
        }
        public bool HasMatching
        {
            get
            {
                return ((Capabilities & 2) != 0);
            }
        }
        public bool HasProcessing
        {
            get
            {
                return ((Capabilities & 8) != 0);
            }
        }
        public bool HasNavigation
        {
            get
            {
                return ((Capabilities & 32) != 0);
            }
        }
        public bool HasIndicator
        {
            get
            {
                return ((Capabilities & 64) != 0);
            }
        }
        public bool IsSensor
        {
            get
            {
                return ((Capabilities & 1) != 0);
            }
        }
        public bool IsSecureSensor
        {
            get
            {
                return ((Capabilities & 256) != 0);
            }
        }
        public bool IsVirtualSensor
        {
            get
            {
                return ((Capabilities & 128) != 0);
            }
        }
        public bool IsSCPV1
        {
            get
            {
                return ((Capabilities & 512) != 0);
            }
        }
        public bool IsEncryption
        {
            get
            {
                return ((Capabilities & 16) != 0);
            }
        }

        /// <summary>
        /// Clears the enrollment state first, so a unit whose BiometricType is neither 8 nor 2 ends
        /// up with an empty fingerprint array and no face.
        /// </summary>
        private void InitUnit()
        {
            Fingerprints		= new EnrolledFingerprint[0];
            HasEnrolledFace		= false;
            NumFaces			= 0;
            switch (BiometricType)
            {
                case 8:
                    InitFingerprints();
                    break;
                case 2:
                    InitFaces();
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Per-device details, held in Biometric's device map keyed by DeviceInstanceId. IsExternal
    /// feeds IsDeviceExternal, and IsUSB controls whether Location is logged.
    /// </summary>
    public class BiometricDeviceInfo
    {
        public string DeviceInstanceId;
        public string BusType;
        public string Service;
        public string Location;
        public string HardwareID;
        public bool   IsExternal;
        public bool   IsUSB;
        public bool   IsBluetooth;
    }

    /// <summary>
    /// Read-only descriptor fixed at construction. Its UnitId is an int, unlike BiometricUnit's
    /// uint.
    /// </summary>
    public class BIFingerprintUnit
    {
        protected int _UnitId;
        protected string _UnitDescription;
        protected string _UnitManufacturer;
        protected string _UnitModel;

        public BIFingerprintUnit(int unitId, string unitDescription, string unitManufacturer, string unitModel)
        {
            _UnitId = unitId;
            _UnitDescription = unitDescription;
            _UnitManufacturer = unitManufacturer;
            _UnitModel = unitModel;
        }
        public int UnitId
        {
            get
            {
                return _UnitId;
            }
        }
        public string UnitDescription
        {
            get
            {
                return _UnitDescription;
            }
        }
        public string UnitManufacturer
        {
            get
            {
                return _UnitManufacturer;
            }
        }
        public string UnitModel
        {
            get
            {
                return _UnitModel;
            }
        }
    }

    public partial class BIFingerprintEnroll : IDisposable
    {
        private unsafe FingerprintEnroll* m_Impl;
        private BILoggingInterface m_Logger;
        private GCHandle m_EnrollmentCallbackRef;

        /// <summary>
        /// ReleaseNative runs only when disposing is true, that is, on an explicit Dispose call.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseNative();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            // Keeps the object reachable until disposal has finished.
            GC.KeepAlive(this);
        }
    }
}
