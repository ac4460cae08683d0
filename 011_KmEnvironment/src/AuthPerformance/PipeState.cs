/*
 * Keeps shared static state for one service pipe, an optional current pipe and an int version,
 * both hidden from debugger views.
 */
using System.Diagnostics;
using Microsoft.FSharp.Core;
using static KmEnvironment.ServiceConnection;

namespace AuthPerformance
{
    internal static class PipeState
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static FSharpOption<ServicePipe> CurrentPipe;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int PipeVersion;

        static PipeState()
        {
            // Null is F#'s None, so there is no pipe until one is assigned.
            CurrentPipe = null;
        }
    }
}
