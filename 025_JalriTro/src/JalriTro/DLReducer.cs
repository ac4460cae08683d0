/*
 * Reduces top-level DL actions over a pair of DLState and an optional CoreConfig, and exposes
 * lenses and prisms that give the enrollment, settings-editing and unenrollment parts access to
 * their own slice of that state. The public properties forward to
 * AppStateHolders.DlReducerRegistry, while the nested FSharpFunc classes do the work:
 * DLActionReducerFunc switches modes and emits follow-up actions as effects, the Split and Wrapper
 * classes unwrap and rewrap sub-actions, and the Getter/Setter pairs read and replace one
 * sub-state. Each function class is stateless and kept in a static Singleton. Sub-flows begin when
 * a top-level action is turned into a Begin action returned as an effect, so that sub-action is
 * delivered separately once the effect runs.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using DaldaBex;
using static DaldaBex.Optics;
using BIEventClient;
using static EltaRio.Basic;

namespace JalriTro
{
    public static class DLReducer
    {
        /// <summary>
        /// Initial DLState; the start branches below reuse its enrollState, editState and
        /// unenrollState to reset every sub-state whenever a new mode begins.
        /// </summary>
        public static DLState mkDLState
        {
            get
            {
                return AppStateHolders.DlReducerRegistry.InitialState;
            }
        }

        /// <summary>
        /// Prism from the registry that selects the EnrollAction case of DLAction; the
        /// edit-settings and unenroll prisms below follow the same pattern for their cases.
        /// </summary>
        public static PrismP<DLAction, DLAction, DLEnrollmentAction, DLEnrollmentAction> _DLEnrollmentAction
        {
            get
            {
                return AppStateHolders.DlReducerRegistry.EnrollmentActionPrism;
            }
        }

        /// <summary>
        /// Builds a lens onto the enrollment sub-state of a DLState paired with any second value:
        /// the getter reads Item1.enrollState, and the setter rebuilds DLState around a new one
        /// while keeping mode, the other sub-states and Item2. Each call creates a new lens object,
        /// but the getter and setter are shared singletons per type argument.
        /// </summary>
        public static LensP<Tuple<DLState, a>, Tuple<DLState, a>, DLEnrollmentState, DLEnrollmentState> _DLEnrollmentState<a>()
        {
            var get = EnrollmentStateGetter<a>.Singleton;
            var set = EnrollmentStateSetter<a>.Singleton;
            return new LensP<Tuple<DLState, a>, Tuple<DLState, a>, DLEnrollmentState, DLEnrollmentState>(get, set);
        }

        public static PrismP<DLAction, DLAction, DLEditSettingsAction, DLEditSettingsAction> _DLEditSettingsAction
        {
            get
            {
                return AppStateHolders.DlReducerRegistry.EditSettingsActionPrism;
            }
        }

        /// <summary>
        /// Same shape as _DLEnrollmentState, focused on editState instead.
        /// </summary>
        public static LensP<Tuple<DLState, a>, Tuple<DLState, a>, DLEditSettingsState, DLEditSettingsState> _DLEditSettingsState<a>()
        {
            var get = EditSettingsStateGetter<a>.Singleton;
            var set = EditSettingsStateSetter<a>.Singleton;
            return new LensP<Tuple<DLState, a>, Tuple<DLState, a>, DLEditSettingsState, DLEditSettingsState>(get, set);
        }

        public static PrismP<DLAction, DLAction, DLUnenrollAction, DLUnenrollAction> _DLUnenrollAction
        {
            get
            {
                return AppStateHolders.DlReducerRegistry.UnenrollActionPrism;
            }
        }

        /// <summary>
        /// Same shape again, focused on unenrollState.
        /// </summary>
        public static LensP<Tuple<DLState, a>, Tuple<DLState, a>, DLUnenrollState, DLUnenrollState> _DLUnenrollState<a>()
        {
            var get = UnenrollStateGetter<a>.Singleton;
            var set = UnenrollStateSetter<a>.Singleton;
            return new LensP<Tuple<DLState, a>, Tuple<DLState, a>, DLUnenrollState, DLUnenrollState>(get, set);
        }

        /// <summary>
        /// Root reducer held by the registry; ActionReducer below returns the registry's separate
        /// combined reducer.
        /// </summary>
        public static Reducer.Reducer<Tuple<DLState, FSharpOption<CoreConfig>>, DLAction> baseDLReducer
        {
            get
            {
                return AppStateHolders.DlReducerRegistry.RootReducer;
            }
        }

        /// <summary>
        /// Lenses fixed to the FSharpOption&lt;CoreConfig&gt; pairing that the reducer below works
        /// on.
        /// </summary>
        internal static LensP<Tuple<DLState, FSharpOption<CoreConfig>>, Tuple<DLState, FSharpOption<CoreConfig>>, DLEnrollmentState, DLEnrollmentState> EnrollmentStateLensWithConfig
        {
            get
            {
                return AppStateHolders.DlReducerRegistry.EnrollmentStateLens;
            }
        }

        internal static LensP<Tuple<DLState, FSharpOption<CoreConfig>>, Tuple<DLState, FSharpOption<CoreConfig>>, DLEditSettingsState, DLEditSettingsState> EditSettingsStateLensWithConfig
        {
            get
            {
                return AppStateHolders.DlReducerRegistry.EditSettingsStateLens;
            }
        }

        internal static LensP<Tuple<DLState, FSharpOption<CoreConfig>>, Tuple<DLState, FSharpOption<CoreConfig>>, DLUnenrollState, DLUnenrollState> UnenrollStateLensWithConfig
        {
            get
            {
                return AppStateHolders.DlReducerRegistry.UnenrollStateLens;
            }
        }

        public static Reducer.Reducer<Tuple<DLState, FSharpOption<CoreConfig>>, DLAction> ActionReducer
        {
            get
            {
                return AppStateHolders.DlReducerRegistry.CombinedReducer;
            }
        }

        /// <summary>
        /// Throwing mapper used in the Rollback branch to retype the log effect as
        /// Effect&lt;DLAction&gt; so it fits in the same effect list. The log effect must never
        /// produce a value, because Invoke raises an exception.
        /// </summary>
        internal sealed class NeverInvokedFunc : FSharpFunc<Nothing, DLAction>
        {
            internal NeverInvokedFunc()
            {
            }

            public override DLAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }

            internal static readonly NeverInvokedFunc Singleton = new NeverInvokedFunc();
        }

        /// <summary>
        /// Top-level reducer. It handles only mode switches and the cancel handshake; for any other
        /// action, or for a handled action whose condition fails, it returns the input state with
        /// an empty effect list.
        /// </summary>
        internal sealed class DLActionReducerFunc : OptimizedClosures.FSharpFunc<Tuple<DLState, FSharpOption<CoreConfig>>, DLAction, Tuple<Tuple<DLState, FSharpOption<CoreConfig>>, FSharpList<DaldaBex.Effect.Effect<DLAction>>>>
        {
            internal DLActionReducerFunc()
            {
            }

            public override Tuple<Tuple<DLState, FSharpOption<CoreConfig>>, FSharpList<DaldaBex.Effect.Effect<DLAction>>> Invoke(Tuple<DLState, FSharpOption<CoreConfig>> state, DLAction action)
            {
                var dls = state.Item1;
                var config = state.Item2;

                // Starting enrollment needs a config, because the Begin action carries
                // config.Value together with the uid, credential and logger.
                if (action.IsStartEnrollment)
                {
                    var sa = action as DLAction.StartEnrollment;
                    var dlCredential = sa.item2;
                    var uid = sa.item1;
                    var eventLogger = sa.item3;

                    // A None option is null at runtime, so without a config the action is ignored:
                    // the same state and no effects.
                    if (config == null)
                    {
                        return new Tuple<Tuple<DLState, FSharpOption<CoreConfig>>, FSharpList<DaldaBex.Effect.Effect<DLAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLAction>>.Empty);
                    }

                    // Selects Enrollment mode and resets all three sub-states to their initial
                    // values, which discards leftover progress from any earlier flow.
                    var newState = new DLState(FSharpOption<DLMode>.Some(DLMode.Enrollment), mkDLState.enrollState, mkDLState.editState, mkDLState.unenrollState);
                    // Begin is not reduced here; it is returned as a pure effect, so it arrives as
                    // a separate action once that effect runs.
                    var action1 = DLAction.NewEnrollAction(DLEnrollmentAction.NewBegin(uid, dlCredential, config.Value, eventLogger));

                    return new Tuple<Tuple<DLState, FSharpOption<CoreConfig>>, FSharpList<DaldaBex.Effect.Effect<DLAction>>>(
                        new Tuple<DLState, FSharpOption<CoreConfig>>(newState, config),
                        FSharpList<DaldaBex.Effect.Effect<DLAction>>.Cons(DaldaBex.Effect.pureEffect(action1),
                        FSharpList<DaldaBex.Effect.Effect<DLAction>>.Empty)
                    );
                }
                else if (action.IsEditSettings)
                {
                    // Same pattern as StartEnrollment, but this Begin takes only the credential
                    // and the config.
                    var sa = action as DLAction.EditSettings;
                    var dlCredential = sa.item;

                    if (config == null)
                    {
                        return new Tuple<Tuple<DLState, FSharpOption<CoreConfig>>, FSharpList<DaldaBex.Effect.Effect<DLAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLAction>>.Empty);
                    }

                    var newState = new DLState(FSharpOption<DLMode>.Some(DLMode.EditSettings), mkDLState.enrollState, mkDLState.editState, mkDLState.unenrollState);
                    var action1 = DLAction.NewEditSettingsAction(DLEditSettingsAction.NewBegin(dlCredential, config.Value));

                    return new Tuple<Tuple<DLState, FSharpOption<CoreConfig>>, FSharpList<DaldaBex.Effect.Effect<DLAction>>>(
                        new Tuple<DLState, FSharpOption<CoreConfig>>(newState, config),
                        FSharpList<DaldaBex.Effect.Effect<DLAction>>.Cons(DaldaBex.Effect.pureEffect(action1),
                        FSharpList<DaldaBex.Effect.Effect<DLAction>>.Empty)
                    );
                }
                else if (action.IsUnenroll)
                {
                    // Same pattern again, but here item1 is the credential and item2 the uid, the
                    // reverse of StartEnrollment.
                    var sa = action as DLAction.Unenroll;
                    var dlCredential = sa.item1;
                    var uid = sa.item2;
                    var eventLogger = sa.item3;
                    if (config == null)
                    {
                        return new Tuple<Tuple<DLState, FSharpOption<CoreConfig>>, FSharpList<DaldaBex.Effect.Effect<DLAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLAction>>.Empty);
                    }

                    var newState = new DLState(FSharpOption<DLMode>.Some(DLMode.Unenroll), mkDLState.enrollState, mkDLState.editState, mkDLState.unenrollState);
                    var action1 = DLAction.NewUnenrollAction(DLUnenrollAction.NewBegin(dlCredential, uid, config.Value, eventLogger));

                    return new Tuple<Tuple<DLState, FSharpOption<CoreConfig>>, FSharpList<DaldaBex.Effect.Effect<DLAction>>>(
                        new Tuple<DLState, FSharpOption<CoreConfig>>(newState, config),
                        FSharpList<DaldaBex.Effect.Effect<DLAction>>.Cons(DaldaBex.Effect.pureEffect(action1),
                        FSharpList<DaldaBex.Effect.Effect<DLAction>>.Empty)
                    );
                }
                else if (action.IsRollback)
                {
                    // Rollback leaves the state unchanged and returns two effects in order: a log
                    // line that names the credential, then the environment's rollback call. The
                    // rollback call runs on the background scheduler and is wrapped in
                    // fireAndIgnore so it fits the DLAction effect list.
                    var sa = action as DLAction.Rollback;
                    var dlCredential = sa.item;
                    // Environment.Current is read on every Rollback rather than captured, so the
                    // environment that is current at dispatch time is the one used.
                    var env = KmEnvironment.Environment.Current;
                    return new Tuple<Tuple<DLState, FSharpOption<CoreConfig>>, FSharpList<DaldaBex.Effect.Effect<DLAction>>>(state,
                            FSharpList<DaldaBex.Effect.Effect<DLAction>>.Cons(env.log.Invoke("DL Rollback of credential ID: " + dlCredential).map<DLAction>(NeverInvokedFunc.Singleton),
                            FSharpList<DaldaBex.Effect.Effect<DLAction>>.Cons(
                                KmEnvironment.Scheduler.subscribeOn<DLAction>(env.backgroundScheduler,
                                DaldaBex.Effect.fireAndIgnore<Tuple<string, FSharpResult<Unit, string>>, DLAction>(env.dlEnroll.rollback.Invoke(dlCredential)
                            )),
                            FSharpList<DaldaBex.Effect.Effect<DLAction>>.Empty)));
                }
                else if (action.IsCancel)
                {
                    // A top-level Cancel is forwarded to the active sub-flow as that flow's own
                    // Cancel, leaving the state unchanged. In Unenroll mode, or with no mode, no
                    // case matches and control falls through to the final return.
                    var mode = dls.mode;
                    if (mode != null)
                    {
                        switch (mode.Value.Tag)
                        {
                            case DLMode.Tags.Enrollment:
                                // Trace in Enrollment mode: Cancel emits EnrollAction(Cancel); the
                                // branch below clears the mode and emits Cancel again; that second
                                // Cancel finds mode None, so the chain ends.
                                return new Tuple<Tuple<DLState, FSharpOption<CoreConfig>>, FSharpList<DaldaBex.Effect.Effect<DLAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLAction>>.Cons(DaldaBex.Effect.pureEffect(DLAction.NewEnrollAction(DLEnrollmentAction.Cancel)), FSharpList<DaldaBex.Effect.Effect<DLAction>>.Empty));
                            case DLMode.Tags.EditSettings:
                                return new Tuple<Tuple<DLState, FSharpOption<CoreConfig>>, FSharpList<DaldaBex.Effect.Effect<DLAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLAction>>.Cons(DaldaBex.Effect.pureEffect(DLAction.NewEditSettingsAction(DLEditSettingsAction.Cancel)), FSharpList<DaldaBex.Effect.Effect<DLAction>>.Empty));
                        }
                    }
                }
                else if (action.IsEnrollAction)
                {
                    var enrollAction = (action as DLAction.EnrollAction).item;
                    // At this level only the sub-flow's Cancel is acted on; every other enrollment
                    // action reaches the final return unchanged.
                    if (enrollAction.IsCancel)
                    {
                        // Clears the mode and resets only the enrollment sub-state, keeping the
                        // edit and unenroll states, then emits DLAction.Cancel. Clearing the mode
                        // here is what keeps the Cancel round-trip from repeating.
                        var newState = new DLState(FSharpOption<DLMode>.None, DLEnrollmentReducer.mkDLEnrollmentState, dls.editState, dls.unenrollState);
                        return new Tuple<Tuple<DLState, FSharpOption<CoreConfig>>, FSharpList<DaldaBex.Effect.Effect<DLAction>>>(
                            new Tuple<DLState, FSharpOption<CoreConfig>>(newState, config),
                            FSharpList<DaldaBex.Effect.Effect<DLAction>>.Cons(DaldaBex.Effect.pureEffect(DLAction.Cancel), FSharpList<DaldaBex.Effect.Effect<DLAction>>.Empty)
                        );
                    }
                }
                else if (action.IsEditSettingsAction)
                {
                    var editSettingsAction = (action as DLAction.EditSettingsAction).item;
                    if (editSettingsAction.IsCancel)
                    {
                        // Mirrors the enrollment cancel: clears the mode, resets editState, keeps
                        // the other sub-states and emits Cancel.
                        var newState = new DLState(FSharpOption<DLMode>.None, dls.enrollState, DLEditSettingsReducer.mkDLEditState, dls.unenrollState);
                        return new Tuple<Tuple<DLState, FSharpOption<CoreConfig>>, FSharpList<DaldaBex.Effect.Effect<DLAction>>>(
                            new Tuple<DLState, FSharpOption<CoreConfig>>(newState, config),
                            FSharpList<DaldaBex.Effect.Effect<DLAction>>.Cons(DaldaBex.Effect.pureEffect(DLAction.Cancel), FSharpList<DaldaBex.Effect.Effect<DLAction>>.Empty)
                        );
                    }
                }

                // Default result: unhandled actions and unmatched cases leave the state untouched
                // and produce no effects.
                return new Tuple<Tuple<DLState, FSharpOption<CoreConfig>>, FSharpList<DaldaBex.Effect.Effect<DLAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLAction>>.Empty);
            }

            /// <summary>
            /// The reducer holds no state, so one shared instance serves every call.
            /// </summary>
            internal static readonly DLActionReducerFunc Singleton = new DLActionReducerFunc();
        }

        /// <summary>
        /// Rewraps an enrollment sub-action as DLAction.EnrollAction; this is the inverse of the
        /// Right case of SplitEnrollAction.
        /// </summary>
        internal sealed class EnrollActionWrapper : FSharpFunc<DLEnrollmentAction, DLAction>
        {
            internal EnrollActionWrapper()
            {
            }

            public override DLAction Invoke(DLEnrollmentAction item)
            {
                return DLAction.NewEnrollAction(item);
            }

            internal static readonly EnrollActionWrapper Singleton = new EnrollActionWrapper();
        }

        /// <summary>
        /// Splits a DLAction: an EnrollAction gives Right with its inner action, and any other
        /// action gives Left unchanged. Together with EnrollActionWrapper this forms the
        /// match/build pair that a prism needs.
        /// </summary>
        internal sealed class SplitEnrollAction : FSharpFunc<DLAction, Either<DLAction, DLEnrollmentAction>>
        {
            internal SplitEnrollAction()
            {
            }

            public override Either<DLAction, DLEnrollmentAction> Invoke(DLAction s)
            {
                if (s.IsEnrollAction)
                {
                    var enrollAction = (DLAction.EnrollAction)s;
                    return Either<DLAction, DLEnrollmentAction>.NewRight(enrollAction.item);
                }
                return Either<DLAction, DLEnrollmentAction>.NewLeft(s);
            }

            internal static readonly SplitEnrollAction Singleton = new SplitEnrollAction();
        }

        /// <summary>
        /// Reads enrollState from the DLState half of the pair; the type parameter a lets one
        /// getter serve any second element.
        /// </summary>
        internal sealed class EnrollmentStateGetter<a> : FSharpFunc<Tuple<DLState, a>, DLEnrollmentState>
        {
            internal EnrollmentStateGetter()
            {
            }

            public override DLEnrollmentState Invoke(Tuple<DLState, a> s)
            {
                return s.Item1.enrollState;
            }

            internal static readonly EnrollmentStateGetter<a> Singleton = new EnrollmentStateGetter<a>();
        }

        /// <summary>
        /// Builds a new DLState that takes the given enrollment state and copies mode, editState
        /// and unenrollState, then pairs it with the untouched Item2; neither input is modified.
        /// </summary>
        internal sealed class EnrollmentStateSetter<a> : OptimizedClosures.FSharpFunc<Tuple<DLState, a>, DLEnrollmentState, Tuple<DLState, a>>
        {
            internal EnrollmentStateSetter()
            {
            }

            public override Tuple<DLState, a> Invoke(Tuple<DLState, a> s, DLEnrollmentState x)
            {
                return new Tuple<DLState, a>(new DLState(s.Item1.mode, x, s.Item1.editState, s.Item1.unenrollState), s.Item2);
            }

            internal static readonly EnrollmentStateSetter<a> Singleton = new EnrollmentStateSetter<a>();
        }

        /// <summary>
        /// Rewraps an edit-settings sub-action as EditSettingsAction; the inverse of the Right case
        /// of SplitEditSettingsAction.
        /// </summary>
        internal sealed class EditSettingsActionWrapper : FSharpFunc<DLEditSettingsAction, DLAction>
        {
            internal EditSettingsActionWrapper()
            {
            }

            public override DLAction Invoke(DLEditSettingsAction item)
            {
                return DLAction.NewEditSettingsAction(item);
            }

            internal static readonly EditSettingsActionWrapper Singleton = new EditSettingsActionWrapper();
        }

        /// <summary>
        /// Gives Right with the inner action only for EditSettingsAction; every other action passes
        /// through as Left.
        /// </summary>
        internal sealed class SplitEditSettingsAction : FSharpFunc<DLAction, Either<DLAction, DLEditSettingsAction>>
        {
            internal SplitEditSettingsAction()
            {
            }

            public override Either<DLAction, DLEditSettingsAction> Invoke(DLAction s)
            {
                if (s.IsEditSettingsAction)
                {
                    var editSettingsAction = (DLAction.EditSettingsAction)s;
                    return Either<DLAction, DLEditSettingsAction>.NewRight(editSettingsAction.item);
                }
                return Either<DLAction, DLEditSettingsAction>.NewLeft(s);
            }

            internal static readonly SplitEditSettingsAction Singleton = new SplitEditSettingsAction();
        }

        /// <summary>
        /// Reads editState; it is paired with EditSettingsStateSetter in _DLEditSettingsState.
        /// </summary>
        internal sealed class EditSettingsStateGetter<a> : FSharpFunc<Tuple<DLState, a>, DLEditSettingsState>
        {
            internal EditSettingsStateGetter()
            {
            }

            public override DLEditSettingsState Invoke(Tuple<DLState, a> s)
            {
                return s.Item1.editState;
            }

            internal static readonly EditSettingsStateGetter<a> Singleton = new EditSettingsStateGetter<a>();
        }

        /// <summary>
        /// Replaces only editState, copying mode, enrollState and unenrollState and keeping Item2.
        /// </summary>
        internal sealed class EditSettingsStateSetter<a> : OptimizedClosures.FSharpFunc<Tuple<DLState, a>, DLEditSettingsState, Tuple<DLState, a>>
        {
            internal EditSettingsStateSetter()
            {
            }

            public override Tuple<DLState, a> Invoke(Tuple<DLState, a> s, DLEditSettingsState x)
            {
                return new Tuple<DLState, a>(new DLState(s.Item1.mode, s.Item1.enrollState, x, s.Item1.unenrollState), s.Item2);
            }

            internal static readonly EditSettingsStateSetter<a> Singleton = new EditSettingsStateSetter<a>();
        }

        /// <summary>
        /// Rewraps an unenroll sub-action as UnenrollAction; the inverse of the Right case of
        /// SplitUnenrollAction.
        /// </summary>
        internal sealed class UnenrollActionWrapper : FSharpFunc<DLUnenrollAction, DLAction>
        {
            internal UnenrollActionWrapper()
            {
            }

            public override DLAction Invoke(DLUnenrollAction item)
            {
                return DLAction.NewUnenrollAction(item);
            }

            internal static readonly UnenrollActionWrapper Singleton = new UnenrollActionWrapper();
        }

        /// <summary>
        /// Gives Right with the inner action only for UnenrollAction; any other action passes
        /// through as Left.
        /// </summary>
        internal sealed class SplitUnenrollAction : FSharpFunc<DLAction, Either<DLAction, DLUnenrollAction>>
        {
            internal SplitUnenrollAction()
            {
            }

            public override Either<DLAction, DLUnenrollAction> Invoke(DLAction s)
            {
                if (s.IsUnenrollAction)
                {
                    var unenrollAction = (DLAction.UnenrollAction)s;
                    return Either<DLAction, DLUnenrollAction>.NewRight(unenrollAction.item);
                }
                return Either<DLAction, DLUnenrollAction>.NewLeft(s);
            }

            internal static readonly SplitUnenrollAction Singleton = new SplitUnenrollAction();
        }

        /// <summary>
        /// Reads unenrollState; it is paired with UnenrollStateSetter in _DLUnenrollState.
        /// </summary>
        internal sealed class UnenrollStateGetter<a> : FSharpFunc<Tuple<DLState, a>, DLUnenrollState>
        {
            internal UnenrollStateGetter()
            {
            }

            public override DLUnenrollState Invoke(Tuple<DLState, a> s)
            {
                return s.Item1.unenrollState;
            }

            internal static readonly UnenrollStateGetter<a> Singleton = new UnenrollStateGetter<a>();
        }

        /// <summary>
        /// Replaces only unenrollState, keeping mode, the other two sub-states and Item2.
        /// </summary>
        internal sealed class UnenrollStateSetter<a> : OptimizedClosures.FSharpFunc<Tuple<DLState, a>, DLUnenrollState, Tuple<DLState, a>>
        {
            internal UnenrollStateSetter()
            {
            }

            public override Tuple<DLState, a> Invoke(Tuple<DLState, a> s, DLUnenrollState x)
            {
                return new Tuple<DLState, a>(new DLState(s.Item1.mode, s.Item1.enrollState, s.Item1.editState, x), s.Item2);
            }

            internal static readonly UnenrollStateSetter<a> Singleton = new UnenrollStateSetter<a>();
        }
    }
}
