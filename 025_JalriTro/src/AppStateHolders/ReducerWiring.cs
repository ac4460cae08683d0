/*
 * Builds, once at type initialisation, the reducer and prisms used by the program layer. These are
 * a base reducer over the optional application state, a prism between program and application
 * actions, and a composed reducer that adds the application reducer lifted through both prisms.
 */
using Microsoft.FSharp.Core;
using JalriTro;
using ProgramStep = System.Tuple<Microsoft.FSharp.Core.FSharpOption<JalriTro.ApplicationState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<JalriTro.ProgramAction>>>;

namespace AppStateHolders
{
    internal static class ReducerWiring
    {
        internal static readonly DaldaBex.Reducer.Reducer<FSharpOption<ApplicationState>, ProgramAction> ProgramBaseReducer;
        internal static readonly DaldaBex.Optics.PrismP<ProgramAction, ProgramAction, ApplicationAction, ApplicationAction> ApplicationActionPrism;
        internal static readonly DaldaBex.Reducer.Reducer<FSharpOption<ApplicationState>, ProgramAction> ProgramComposedReducer;
        internal static readonly DaldaBex.Optics.PrismP<FSharpOption<ApplicationState>, FSharpOption<ApplicationState>, ApplicationState, ApplicationState> ApplicationStatePrism;

        static ReducerWiring()
        {
            // ReduceProgram is turned into a curried F# function, so for each action the reducer
            // returns the new optional state together with its effect list.
            ProgramBaseReducer = new DaldaBex.Reducer.Reducer<FSharpOption<ApplicationState>, ProgramAction>(
                FuncConvert.FromFunc<FSharpOption<ApplicationState>, ProgramAction, ProgramStep>(ProgramReducer.ReduceProgram));
            ApplicationActionPrism = new DaldaBex.Optics.PrismP<ProgramAction, ProgramAction, ApplicationAction, ApplicationAction>(
                FSharpFunc<ApplicationAction, ProgramAction>.FromConverter(ProgramReducer.WrapApplicationAction),
                FSharpFunc<ProgramAction, Either<ProgramAction, ApplicationAction>>.FromConverter(ProgramReducer.UnwrapApplicationAction));
            // ProgramReducer.baseProgramReducer and ProgramReducer._ApplicationAction read fields
            // of this class, so the two assignments above must stay first; moved below, these
            // reads would see null.
            DaldaBex.Reducer.Reducer<FSharpOption<ApplicationState>, ProgramAction> baseReducer = ProgramReducer.baseProgramReducer;
            ApplicationStatePrism = ProgramReducer._ApplicationState<ApplicationState>();
            ProgramComposedReducer = baseReducer.Compose(
                ApplicationReducer.applicationReducer.PullbackOption<ProgramAction>(
                    ProgramReducer._ApplicationState<ApplicationState>(),
                    ProgramReducer._ApplicationAction));
        }
    }
}
