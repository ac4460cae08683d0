using JalriTro;

namespace AppStateHolders
{
    /// <summary>The app's update store parts: no pending release, idle, the installed version.</summary>
    internal static class UpdateStore
    {
        /// <summary>
        /// appVersion is read once, at type initialization, and is not refreshed afterwards.
        /// </summary>
        internal static readonly UpdateState InitialUpdateState = new UpdateState(null, UpdateStatus.Idle, TelleNex.Update.appVersion);
        /// <summary>
        /// These are single shared instances. Every store built from them gets the same effect and
        /// reducer objects.
        /// </summary>
        internal static readonly DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpFunc<System.DateTime, UpdateAction>> UpdateEffect =
            new DaldaBex.Effect.Effect<Microsoft.FSharp.Core.FSharpFunc<System.DateTime, UpdateAction>>(UpdateReducer.IntervalCallbackInvoker.IntervalCallbackInvokerInstance);
        internal static readonly DaldaBex.Reducer.Reducer<UpdateState, UpdateAction> UpdateReducerInstance =
            new DaldaBex.Reducer.Reducer<UpdateState, UpdateAction>(UpdateReducer.UpdateTransition.UpdateTransitionInstance);
    }
}
