/*
 * Builds the application-level reducer by combining a small base reducer with the update reducer,
 * lifted onto the application's state and actions. The base reducer answers any action other than
 * Update by emitting Update(Initialize). Logging goes through the current environment.
 */
using ZendaLix;
using ZendaLix.Misc;
using SyroFenEnvironment;
using SyroFenLogic.ServiceClient;
using SyroFenLogic.UpdateMonad;
using DaldaBex.Dependencies;
using static DaldaBex.Effect;
using static DaldaBex.Optics;
using static DaldaBex.Reducer;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System;
using System.Text;

namespace SyroFenLogic
{
  public static class ApplicationReducer
  {
    /// <summary>
    /// Expression-bodied, so each read builds a new reducer. Update actions keep the state and add
    /// no effects. Any other action keeps the state and queues one pure effect that feeds
    /// Update(Initialize) back in.
    /// </summary>
    public static Reducer<ApplicationState, ApplicationAction> baseApplicationReducer =>
      new(FuncConvert.FromFunc(
        Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>> (ApplicationState state, ApplicationAction action) => action switch
        {
          ApplicationAction.Update applicationAction => new(state, ListModule.Empty<Effect<ApplicationAction>>()),
          _ => new(state, ListModule.OfSeq<Effect<ApplicationAction>>(new[] { pureEffect(ApplicationAction.NewUpdate(UpdateAction.Initialize)) })),
        }));

    /// <summary>
    /// The setter rebuilds ApplicationState, copying commandLine and replacing only the update
    /// part.
    /// </summary>
    public static LensP<ApplicationState, ApplicationState, UpdateState, UpdateState> _UpdateState =>
      new(FuncConvert.FromFunc((ApplicationState s) => s.update), FuncConvert.FromFunc((ApplicationState s, UpdateState a) => new ApplicationState(s.commandLine, a)));

    /// <summary>
    /// Matching yields Right with the inner UpdateAction for Update cases, and Left with the
    /// original action otherwise. Building wraps an UpdateAction back into Update.
    /// </summary>
    public static PrismP<ApplicationAction, ApplicationAction, UpdateAction, UpdateAction> _UpdateAction =>
      new(FuncConvert.FromFunc((UpdateAction Item) => ApplicationAction.NewUpdate(Item)), FuncConvert.FromFunc((ApplicationAction s) => s is ApplicationAction.Update p ? Either<ApplicationAction, UpdateAction>.NewRight(p.Item) : Either<ApplicationAction, UpdateAction>.NewLeft(s)));

    public static Reducer<ApplicationState, ApplicationAction> applicationReducer =>
      baseApplicationReducer.Compose(UpdateReducer.updateReducer.Pullback(_UpdateState, _UpdateAction));

    /// <summary>
    /// Prefixes the entry with "Application: ". The mapping function throws, so this depends on the
    /// Nothing-typed log effect never yielding a value.
    /// </summary>
    internal static Effect<a> log<a>(String entry)
    {
      return EnvironmentModule.Current.log.Invoke(new StringBuilder("Application: " + entry).ToString()).map(FuncConvert.FromFunc(new Func<Nothing, a>(x => throw new Exception("never called"))));
    }
  }
}
