/*
 * Builds the reducer setup for a state made of a DLState paired with an optional CoreConfig: an
 * initial state, a root reducer, action prisms, state lenses and one combined reducer. The static
 * constructor starts from the base DL reducer and composes onto it, in turn, the enrollment,
 * edit-settings and unenroll reducers. Each one is pulled back so it works on the whole tuple
 * while seeing only its own slice of state and its own kind of action.
 */
using static EltaRio.Basic;
using JalriTro;
using static DaldaBex.Optics;
using static DaldaBex.Reducer;
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;

namespace AppStateHolders
{
  internal static class DlReducerRegistry
  {
    /// <summary>
    /// The first slot is null; the other three take the starting sub-states exposed by the
    /// enrollment, edit-settings and unenroll reducers.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DLState InitialState = new DLState(null, DLEnrollmentReducer.mkDLEnrollmentState, DLEditSettingsReducer.mkDLEditState, DLUnenrollReducer.mkDLUnenroll);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Reducer<Tuple<DLState, FSharpOption<CoreConfig>>, DLAction> RootReducer = new Reducer<Tuple<DLState, FSharpOption<CoreConfig>>, DLAction>(DLReducer.DLActionReducerFunc.Singleton);
    /// <summary>
    /// Each prism pairs a wrapper, which lifts a sub-action into DLAction, with a split, which
    /// tries to take that sub-action back out; the next two prisms have the same shape.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly PrismP<DLAction, DLAction, DLEnrollmentAction, DLEnrollmentAction> EnrollmentActionPrism = new PrismP<DLAction, DLAction, DLEnrollmentAction, DLEnrollmentAction>(DLReducer.EnrollActionWrapper.Singleton, DLReducer.SplitEnrollAction.Singleton);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly PrismP<DLAction, DLAction, DLEditSettingsAction, DLEditSettingsAction> EditSettingsActionPrism = new PrismP<DLAction, DLAction, DLEditSettingsAction, DLEditSettingsAction>(DLReducer.EditSettingsActionWrapper.Singleton, DLReducer.SplitEditSettingsAction.Singleton);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly PrismP<DLAction, DLAction, DLUnenrollAction, DLUnenrollAction> UnenrollActionPrism = new PrismP<DLAction, DLAction, DLUnenrollAction, DLUnenrollAction>(DLReducer.UnenrollActionWrapper.Singleton, DLReducer.SplitUnenrollAction.Singleton);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Reducer<Tuple<DLState, FSharpOption<CoreConfig>>, DLAction> CombinedReducer;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly LensP<Tuple<DLState, FSharpOption<CoreConfig>>, Tuple<DLState, FSharpOption<CoreConfig>>, DLEnrollmentState, DLEnrollmentState> EnrollmentStateLens;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly LensP<Tuple<DLState, FSharpOption<CoreConfig>>, Tuple<DLState, FSharpOption<CoreConfig>>, DLEditSettingsState, DLEditSettingsState> EditSettingsStateLens;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly LensP<Tuple<DLState, FSharpOption<CoreConfig>>, Tuple<DLState, FSharpOption<CoreConfig>>, DLUnenrollState, DLUnenrollState> UnenrollStateLens;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static int Generation;

    static DlReducerRegistry()
    {
      // Each step wraps the chain built so far: a is the base, b adds enrollment, c adds edit
      // settings, and the last adds unenroll.
      Reducer<Tuple<DLState, FSharpOption<CoreConfig>>, DLAction> a = DLReducer.baseDLReducer;
      DlReducerRegistry.EnrollmentStateLens = DLReducer._DLEnrollmentState<FSharpOption<CoreConfig>>();
      // The pullback pairs the enrollment state lens with the enrollment action member, so this
      // sub-reducer can be composed with one that takes the full tuple and DLAction.
      Reducer<Tuple<DLState, FSharpOption<CoreConfig>>, DLAction> b = a.Compose(DLEnrollmentReducer.EnrollmentStateReducer.Pullback<Tuple<DLState, FSharpOption<CoreConfig>>, DLAction>(DLReducer._DLEnrollmentState<FSharpOption<CoreConfig>>(), DLReducer._DLEnrollmentAction));
      DlReducerRegistry.EditSettingsStateLens = DLReducer._DLEditSettingsState<FSharpOption<CoreConfig>>();
      Reducer<Tuple<DLState, FSharpOption<CoreConfig>>, DLAction> c = b.Compose(DLEditSettingsReducer.buk.Pullback<Tuple<DLState, FSharpOption<CoreConfig>>, DLAction>(DLReducer._DLEditSettingsState<FSharpOption<CoreConfig>>(), DLReducer._DLEditSettingsAction));
      DlReducerRegistry.UnenrollStateLens = DLReducer._DLUnenrollState<FSharpOption<CoreConfig>>();
      // Same pattern as the two steps above, with the unenroll state lens and action member.
      DlReducerRegistry.CombinedReducer = c.Compose(DLUnenrollReducer.UserVerificationReducer.Pullback<Tuple<DLState, FSharpOption<CoreConfig>>, DLAction>(DLReducer._DLUnenrollState<FSharpOption<CoreConfig>>(), DLReducer._DLUnenrollAction));
    }
  }
}
