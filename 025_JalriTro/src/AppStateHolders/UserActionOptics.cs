/*
 * Holds one shared prism from DLUserAction to UserVerificationAction, with the same types on input
 * and output. The static constructor creates it once, before the class is first used, and every
 * caller reuses that instance.
 */
using System.Diagnostics;
using static DaldaBex.Optics;

namespace AppStateHolders;

internal static class UserActionOptics
{
    /// <summary>
    /// DebuggerBrowsable Never hides this field, and Revision below, from the debugger's variable
    /// windows.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly PrismP<JalriTro.DLUserAction, JalriTro.DLUserAction, JalriTro.UserVerificationAction, JalriTro.UserVerificationAction> UserVerificationPrism;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static int Revision;

    static UserActionOptics()
    {
        // Combines the mapper and either-selector singleton instances; the runtime runs a static
        // constructor only once, so this assignment needs no locking.
        UserVerificationPrism = new PrismP<JalriTro.DLUserAction, JalriTro.DLUserAction, JalriTro.UserVerificationAction, JalriTro.UserVerificationAction>(JalriTro.DLUserValidate.UserVerificationActionMapper.Instance, JalriTro.DLUserValidate.UserVerificationEitherSelector.Instance);
    }
}
