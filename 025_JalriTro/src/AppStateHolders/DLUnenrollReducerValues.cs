/*
 * Sets up the fixed values for the unenroll feature's state handling. It builds an empty starting
 * state, the feature's own reducer, an optic that links its actions to user-verification actions,
 * and a reducer that joins the feature's reducer with the user-verification reducer. The joined
 * reducer reaches the user-verification part of the state through a lens, so both reducers work on
 * one DLUnenrollState.
 */
namespace AppStateHolders {
    /// <summary>
    /// The static constructor sets every readonly field. The runtime runs it once, before any
    /// member is first used, and it assigns the fields in the order written.
    /// </summary>
    internal static class DLUnenrollReducerValues
    {
        // Fields
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::JalriTro.DLUnenrollState InitialState;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::DaldaBex.Reducer.Reducer<global::JalriTro.DLUnenrollState, global::JalriTro.DLUnenrollAction> BaseReducer;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::DaldaBex.Optics.PrismP<global::JalriTro.DLUnenrollAction, global::JalriTro.DLUnenrollAction, global::JalriTro.UserVerificationAction, global::JalriTro.UserVerificationAction> UserVerificationPrism;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::DaldaBex.Reducer.Reducer<global::JalriTro.DLUnenrollState, global::JalriTro.DLUnenrollAction> ComposedReducer;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::DaldaBex.Optics.LensP<global::JalriTro.DLUnenrollState, global::JalriTro.DLUnenrollState, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> UserVerificationStateLens;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int InitTrigger;
        
        // Constructors
        static DLUnenrollReducerValues() {
            // In the starting state every slot is null except the seventh, which starts as an
            // empty list of strings.
            DLUnenrollReducerValues.InitialState = new global::JalriTro.DLUnenrollState(null, null, null, null, null, null, global::Microsoft.FSharp.Collections.FSharpList<System.String>.Empty, null);
            DLUnenrollReducerValues.BaseReducer = new global::DaldaBex.Reducer.Reducer<global::JalriTro.DLUnenrollState, global::JalriTro.DLUnenrollAction>(global::JalriTro.DLUnenrollReducer.ReducerInvoker.Instance);
            // As a prism over these types, it can take a UserVerificationAction out of a
            // DLUnenrollAction and can also wrap one back into a DLUnenrollAction.
            DLUnenrollReducerValues.UserVerificationPrism = new global::DaldaBex.Optics.PrismP<global::JalriTro.DLUnenrollAction, global::JalriTro.DLUnenrollAction, global::JalriTro.UserVerificationAction, global::JalriTro.UserVerificationAction>(global::JalriTro.DLUnenrollReducer.UserVerificationWrapper.Instance, global::JalriTro.DLUnenrollReducer.ActionSplitter.Instance);
            {
                // The composition uses the reducer held on DLUnenrollReducer itself, not the
                // BaseReducer field built above from ReducerInvoker.
                global::DaldaBex.Reducer.Reducer<global::JalriTro.DLUnenrollState, global::JalriTro.DLUnenrollAction> baseDLUnenrollReducer =
                  global::JalriTro.DLUnenrollReducer.baseDLUnenrollReducer;
                DLUnenrollReducerValues.UserVerificationStateLens = global::JalriTro.DLUnenrollReducer._UserVerificationState<global::JalriTro.DLUnenrollState, global::Microsoft.FSharp.Core.Unit>();
                // Pullback lifts the user-verification reducer onto DLUnenrollState and
                // DLUnenrollAction through the state lens and the action optic. Compose then joins
                // it with the base reducer into one reducer.
                DLUnenrollReducerValues.ComposedReducer = baseDLUnenrollReducer.Compose(global::JalriTro.UserVerificationReducer.userVerificationReducer.Pullback<global::JalriTro.DLUnenrollState, global::JalriTro.DLUnenrollAction>(global::JalriTro.DLUnenrollReducer._UserVerificationState<global::JalriTro.DLUnenrollState, global::Microsoft.FSharp.Core.Unit>(), global::JalriTro.DLUnenrollReducer._UserVerificationAction));
            }
        }
        
    }
}
