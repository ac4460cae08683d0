/*
 * Drives the program's top-level state, which stays absent until a Start action arrives and then
 * holds an ApplicationState. The base reducer handles startup. It also reports, through the
 * environment's log and fatal effects, an application action that arrives before startup and a
 * second Start. The application reducer is lifted through two prisms onto the optional state and
 * program actions, then composed with the base reducer.
 */
using SyroFenEnvironment;
using static DaldaBex.Effect;
using static DaldaBex.Optics;
using static DaldaBex.Reducer;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System;
using SyroFenLogic;

namespace SyroFenLogic
{
    public static class ProgramReducer
    {

        /// <summary>
        /// An absent FSharpOption is null at runtime, so the null checks here test for None. An
        /// Application action before Start keeps the empty state and emits a log effect, then a
        /// fatal effect with the same message. After Start, this reducer leaves application actions
        /// alone. A repeated Start emits one fatal effect. A first Start creates Some
        /// ApplicationState from its payload plus makeUpdateState.
        /// </summary>
        public static Reducer<FSharpOption<ApplicationState>, ProgramAction> baseProgramReducer =>
          new(FuncConvert.FromFunc(
            Tuple<FSharpOption<ApplicationState>, FSharpList<Effect<ProgramAction>>> (FSharpOption<ApplicationState> state, ProgramAction action) => action switch
            {
                ProgramAction.Application applicationAction => state switch
                {
                    not null => new(
                                  state,
                                  ListModule.Empty<Effect<ProgramAction>>()),
                    null =>
                            ($"Error: {applicationAction.Item} received before initialization.") is String error ?
                            new(
                              state,
                              FSharpList<Effect<ProgramAction>>.Cons(
                                EnvironmentModule.Current.log.Invoke(error).map(FuncConvert.FromFunc(new Func<Nothing, ProgramAction>(x => throw new Exception("never called")))),
                                FSharpList<Effect<ProgramAction>>.Cons(
                                  EnvironmentModule.Current.fatal.Invoke(error).map(FuncConvert.FromFunc(new Func<Nothing, ProgramAction>(x => throw new Exception("never called")))),
                                  ListModule.Empty<Effect<ProgramAction>>()))) : null
                },
                ProgramAction.Start s =>
                  state != null
                    ? new(state, FSharpList<Effect<ProgramAction>>.Cons(EnvironmentModule.Current.fatal.Invoke("Error: Program already started.").map(FuncConvert.FromFunc(new Func<Nothing, ProgramAction>(x => throw new Exception("never called")))), FSharpList<Effect<ProgramAction>>.Empty))
                    : new(FSharpOption<ApplicationState>.Some(new ApplicationState(s.Item, UpdateReducer.makeUpdateState)), ListModule.Empty<Effect<ProgramAction>>()),
            }));

        /// <summary>
        /// Because None is null, the type pattern in the matcher succeeds only for Some, returning
        /// Right with its value; None gives Left.
        /// </summary>
        public static PrismP<FSharpOption<a>, FSharpOption<a>, a, a> _ApplicationState<a>()
        {
            return new PrismP<FSharpOption<a>, FSharpOption<a>, a, a>(FuncConvert.FromFunc((a Value) => FSharpOption<a>.Some(Value)), FuncConvert.FromFunc((FSharpOption<a> s) => s is FSharpOption<a> p ? Either<FSharpOption<a>,a>.NewRight(p.Value) : Either<FSharpOption<a>, a>.NewLeft(s)));
        }


        public static PrismP<ProgramAction, ProgramAction, ApplicationAction, ApplicationAction> _ApplicationAction =>
          new(FuncConvert.FromFunc((ApplicationAction Item) => ProgramAction.NewApplication(Item)), FuncConvert.FromFunc((ProgramAction s) => s is ProgramAction.Application p ? Either<ProgramAction, ApplicationAction>.NewRight(p.Item) : Either<ProgramAction, ApplicationAction>.NewLeft(s)));


        /// <summary>
        /// Application actions reach the lifted application reducer only when both prisms match,
        /// meaning the action is Application and the state is Some.
        /// </summary>
        public static Reducer<FSharpOption<ApplicationState>, ProgramAction> programReducer =>
  baseProgramReducer.Compose(
    ApplicationReducer.applicationReducer.PullbackOption(
      _ApplicationState<ApplicationState>(),
      _ApplicationAction));

        internal static PrismP<FSharpOption<ApplicationState>, FSharpOption<ApplicationState>, ApplicationState, ApplicationState> ApplicationStatePrism =>
          _ApplicationState<ApplicationState>();
    }
}
