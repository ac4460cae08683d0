/*
 * Fingerprint statuses with explicit values zero to three; None is the default.
 */
namespace KeyMaker;

public enum FingerprintStatus
{
    None = 0,
    Available = 1,
    Selected = 2,
    InUse = 3
}
