/*
 * Keeps one shared starting fleet state and one reducer that wraps the singleton reducer function,
 * both fixed for the life of the process.
 */
using JalriTro;

namespace AppStateHolders
{
    internal static class FleetStateStore
    {
        internal static readonly SecureFleetState InitialState;

        internal static readonly DaldaBex.Reducer.Reducer<SecureFleetState, SecureFleetAction> StateReducer;

        internal static int Counter;

        /// <summary>
        /// Runs once before any member is first used, so code reading these fields always sees them
        /// already set.
        /// </summary>
        static FleetStateStore()
        {
            InitialState = new SecureFleetState(null, false, false);
            StateReducer = new DaldaBex.Reducer.Reducer<SecureFleetState, SecureFleetAction>(
                SecureFleetReducer.SecureFleetReducerFunction.Instance);
        }
    }
}
