/*
 * Defines the program-level reducer, which creates the application state on the first
 * non-application action and guards against actions that arrive too early or against a second
 * initialisation. It also defines the prisms that link the optional state and the wrapped actions
 * to the application level. The public members return values built once in ReducerWiring.
 */
using System;
using Microsoft.FSharp.Core;
using AppStateHolders;
using EffectList = Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<JalriTro.ProgramAction>>;
using ProgramStep = System.Tuple<Microsoft.FSharp.Core.FSharpOption<JalriTro.ApplicationState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<JalriTro.ProgramAction>>>;

namespace JalriTro
{
    public static class ProgramReducer
    {
        public static DaldaBex.Reducer.Reducer<FSharpOption<ApplicationState>, ProgramAction> baseProgramReducer =>
            ReducerWiring.ProgramBaseReducer;

        /// <summary>
        /// F# represents None as null, so a null input matches as Left with itself and Some(x)
        /// matches as Right(x). Building the other way wraps the value in Some.
        /// </summary>
        public static DaldaBex.Optics.PrismP<FSharpOption<T>, FSharpOption<T>, T, T> _ApplicationState<T>()
        {
            return new DaldaBex.Optics.PrismP<FSharpOption<T>, FSharpOption<T>, T, T>(
                FSharpFunc<T, FSharpOption<T>>.FromConverter(value => FSharpOption<T>.Some(value)),
                FSharpFunc<FSharpOption<T>, Either<FSharpOption<T>, T>>.FromConverter(s =>
                    s is null
                        ? Either<FSharpOption<T>, T>.NewLeft(s)
                        : Either<FSharpOption<T>, T>.NewRight(s.Value)));
        }

        public static DaldaBex.Optics.PrismP<ProgramAction, ProgramAction, ApplicationAction, ApplicationAction> _ApplicationAction =>
            ReducerWiring.ApplicationActionPrism;

        public static DaldaBex.Reducer.Reducer<FSharpOption<ApplicationState>, ProgramAction> programReducer =>
            ReducerWiring.ProgramComposedReducer;

        internal static DaldaBex.Optics.PrismP<FSharpOption<ApplicationState>, FSharpOption<ApplicationState>, ApplicationState, ApplicationState> ProgramStatePrism =>
            ReducerWiring.ApplicationStatePrism;

        internal static ProgramStep ReduceProgram(FSharpOption<ApplicationState> state, ProgramAction action)
        {
            if (action is ProgramAction.Application application)
            {
                // With a state present, nothing changes here and no effects are returned; the
                // application reducer composed in ReducerWiring deals with the wrapped action.
                if (state is not null)
                {
                    return new ProgramStep(state, EffectList.Empty);
                }

                // Without a state, the action is logged and a fatal effect is raised, and the
                // state stays None.
                string message = $"Error: {application.Item} received before initialization.";
                return new ProgramStep(state,
                    EffectList.Cons(KmEnvironment.Environment.Current.log.Invoke(message).map<ProgramAction>(NeverCalled()),
                        EffectList.Cons(KmEnvironment.Environment.Current.fatal.Invoke(message).map<ProgramAction>(NeverCalled()),
                            EffectList.Empty)));
            }

            // Every non-Application action is treated as initialisation, so a repeat only logs an
            // error and keeps the existing state.
            if (state is not null)
            {
                return new ProgramStep(state,
                    EffectList.Cons(KmEnvironment.Environment.Current.log.Invoke("Error: Program already initialized.").map<ProgramAction>(NeverCalled()),
                        EffectList.Empty));
            }

            return new ProgramStep(FSharpOption<ApplicationState>.Some(ApplicationReducer.mkApplicationState), EffectList.Empty);
        }

        internal static ProgramAction WrapApplicationAction(ApplicationAction item)
        {
            return ProgramAction.NewApplication(item);
        }

        /// <summary>
        /// For the Application case, Right carries the inner ApplicationAction. Every other case
        /// comes back unchanged as Left, which the prism reads as no match.
        /// </summary>
        internal static Either<ProgramAction, ApplicationAction> UnwrapApplicationAction(ProgramAction action)
        {
            if (action is ProgramAction.Application application)
            {
                return Either<ProgramAction, ApplicationAction>.NewRight(application.Item);
            }
            return Either<ProgramAction, ApplicationAction>.NewLeft(action);
        }

        /// <summary>
        /// The log and fatal effects yield Nothing, so the map only fixes the action type; this
        /// function throws if it is ever run.
        /// </summary>
        private static FSharpFunc<Nothing, ProgramAction> NeverCalled()
        {
            return FSharpFunc<Nothing, ProgramAction>.FromConverter(_ => throw new Exception("never called"));
        }
    }
}
