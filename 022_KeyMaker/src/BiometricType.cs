/*
 * Kinds of biometric; Unset is zero, so an unassigned value reads as Unset.
 */
namespace KeyMaker;

public enum BiometricType
{
    Unset = 0,
    Fingerprint = 1,
    Face = 2
}
