/*
 * Static settings visible across the assembly: a fixed certificate record and salt bytes, plus a
 * writable initialization flag and retry counter.
 */
using static KmEnvironment.ServiceMessages;

namespace AuthPerformance;

internal static class CryptoSettings
{
    internal static bool Initialized = false;

    internal static readonly CertInfo Certificate = new CertInfo(
        new byte[] { 80, 85, 66, 20, 75, 69, 89 },
        "PUBLIC KEY:CERT OWNER",
        new byte[] { 83, 97, 108, 116 },
        "DEVICEID",
        "SUBJECT",
        "PIN",
        new[] { "SOME", "RECOVERY", "KEYS" });

    /// <summary>
    /// Holds the same byte values as the third CertInfo argument, but as a separate array.
    /// </summary>
    internal static readonly byte[] SaltBytes = { 83, 97, 108, 116 };

    /// <summary>
    /// Starts at zero because it has no initializer.
    /// </summary>
    internal static int RetryCount;
}
