/*
 * Holds the process-wide table of pending verification callbacks and the counter that numbers
 * them.
 */
using System;
using Microsoft.FSharp.Collections;
using CaltaBex;


namespace AuthPerformance
{

    internal static class VerificationStore
    {
        internal static FSharpMap<ulong, Action<Result<bool, string>>> pendingCallbacks = MapModule.Empty<ulong, Action<Result<bool, string>>>();
        internal static ulong nextVerifyId = 0UL;
    }


}
