/*
 * Builds one shared reducer that maps an optional publish state and a publish action through a
 * prebuilt closure instance.
 */
using System.Diagnostics;
using static DaldaBex.Reducer;
using Microsoft.FSharp.Core;
using JalriTro;

namespace AppStateHolders
{
    internal static class PublishReducers
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Reducer<FSharpOption<DLAzurePublishState>, DLAzurePublishAction> PublishReducer;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int Revision;

        static PublishReducers()
        {
            // The static constructor runs once, before any static member is first used, so every
            // caller gets this same reducer instance.
            PublishReducer = new Reducer<FSharpOption<DLAzurePublishState>, DLAzurePublishAction>(DLAzurePublish.ReducerClosure.ReducerClosureInstance);
        }
    }
}
