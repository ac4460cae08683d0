/*
 * Declares serializable enums and plain data classes whose internal fields hold device and
 * application state, with no behaviour of their own.
 */
using System;

namespace PelreTec
{
    [Serializable]
    public enum ApplicationStatus
    {
        /// <summary>
        /// Unknown is 0, so a default-initialized field of this enum reads as Unknown.
        /// </summary>
        Unknown = 0,
        Installed = 1,
        Running = 2
    }

    [Serializable]
    public enum BatteryStatus
    {
        Unknown = 0,
        NotPresent = 1,
        Present = 2
    }

    [Serializable]
    public enum BiometricType
    {
        Unknown = 0,
        Facial = 1,
        Fingerprint = 2
    }

    [Serializable]
    public enum SecurityApplicationStatus
    {
        /// <summary>
        /// Explicit values fix each member's number, so reordering members keeps serialized data
        /// meaning the same.
        /// </summary>
        Unknown = 0,
        Expired = 1,
        Off = 2,
        On = 3,
        Snoozed = 4
    }

    [Serializable]
    public enum SecurityApplicationType
    {
        /// <summary>
        /// No Unknown member exists here, so the default value 0 means AntiMalware.
        /// </summary>
        AntiMalware = 0,
        AntiSpyware = 1,
        AntiVirus = 2,
        Firewall = 3
    }

    [Serializable]
    public class Application
    {
        /// <summary>
        /// [Serializable] covers these internal fields too, so they are included when instances are
        /// serialized.
        /// </summary>
        internal MetaData _MetaData;
        internal string _Name;
        internal ApplicationStatus _Status;
        internal string _UniqueIdentifier;
    }

    [Serializable]
    public class SecureElement
    {
        internal MetaData _MetaData;
    }

    [Serializable]
    public class SwapMemory
    {
        internal ulong _TotalBytes;
        internal ulong _AvailableBytes;
    }
}
