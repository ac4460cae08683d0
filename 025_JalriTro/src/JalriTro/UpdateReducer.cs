/*
 * Runs the app's update check as a reducer: each UpdateAction yields a new UpdateState plus
 * effects whose outcomes come back as further actions. A pass starts from a ScheduleInterval tick
 * or a user CheckForUpdates, asks whether updates are disabled, fetches the manifest and hands the
 * response to ReduceRequestUpdate. That method chains manifest parsing, version checks and release
 * selection as results, and each failure becomes a log effect. The status field records whether
 * the pass is manual or automatic, and that decides whether "no update" shows an alert.
 */
namespace JalriTro
{
using System;
using System.Linq;
using TelleNex;
using static TelleNex.UpdateMonad;
using KmEnvironment;
using KmLocalization;
using DaldaBex;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static DaldaBex.Effect;
using Environment = KmEnvironment.Environment;

public static partial class UpdateReducer {
  /// <summary>
  /// These three properties forward to AppStateHolders.UpdateStore on every read, so the initial
  /// state, interval effect and reducer instance are defined there.
  /// </summary>
  public static UpdateState makeUpdateState => AppStateHolders.UpdateStore.InitialUpdateState;

  public static Effect<FSharpFunc<DateTime, UpdateAction>> updateInterval => AppStateHolders.UpdateStore.UpdateEffect;

  public static Reducer.Reducer<UpdateState, UpdateAction> updateReducer => AppStateHolders.UpdateStore.UpdateReducerInstance;

  /// <summary>
  /// On Ok the value passes through; on Error the message becomes a single log effect. The map to c
  /// only adapts the type, and its converter throws if it is ever invoked.
  /// </summary>
  private static FSharpResult<a, FSharpList<Effect<c>>>
  ResultToEffects<a, c>(FSharpResult<a, string> x) => (x.IsOk
    ? FSharpResult<a, FSharpList<Effect<c>>>.NewOk(x.ResultValue)
    : FSharpResult<a, FSharpList<Effect<c>>>.NewError(FSharpList<Effect<c>>.Cons(Environment.Current.log.Invoke(x.ErrorValue).map<c>(FSharpFunc<Nothing, c>.FromConverter(__ => throw new Exception("never called"))), FSharpList<Effect<c>>.Empty)));

  /// <summary>
  /// Lifts a string-error step into the form ResultModule.Bind needs in ReduceRequestUpdate's
  /// chain, where a failure is carried as a list of effects.
  /// </summary>
  private static FSharpFunc<a, FSharpResult<b, FSharpList<Effect<c>>>>
  CreateResultPipeline<a, b, c>(FSharpFunc<a, FSharpResult<b, string>> f) => FSharpFunc<a, FSharpResult<b, FSharpList<Effect<c>>>>.FromConverter(to => ResultToEffects<b, c>(f.Invoke(to)));

  /// <summary>
  /// A Unit error has no message, so it becomes an empty effect list and the chain stops without
  /// logging.
  /// </summary>
  private static FSharpResult<a, FSharpList<Effect<c>>>
  UnitResultToEffects<a, c>(FSharpResult<a, Unit> x) => (x.IsOk
    ? FSharpResult<a, FSharpList<Effect<c>>>.NewOk(x.ResultValue)
    : FSharpResult<a, FSharpList<Effect<c>>>.NewError(FSharpList<Effect<c>>.Empty));

  /// <summary>
  /// Unlike UnitResultToEffects, a Unit error here is reported as one log effect carrying the fixed
  /// message s.
  /// </summary>
  private static FSharpFunc<FSharpResult<a, Unit>, FSharpResult<a, FSharpList<Effect<c>>>>
  CreateUnitErrorLogger<a, c>(string s) => FSharpFunc<FSharpResult<a, Unit>, FSharpResult<a, FSharpList<Effect<c>>>>.FromConverter(x => (x.IsError
    ? FSharpResult<a, FSharpList<Effect<c>>>.NewError(FSharpList<Effect<c>>.Cons(Environment.Current.log.Invoke(s).map<c>(FSharpFunc<Nothing, c>.FromConverter(__ => throw new Exception("never called"))), FSharpList<Effect<c>>.Empty))
    : FSharpResult<a, FSharpList<Effect<c>>>.NewOk(x.ResultValue)));

  /// <summary>
  /// Curried: given a message, wraps a step a -&gt; Result&lt;b, Unit&gt; so that its failure logs
  /// that message; used for the version and release stages.
  /// </summary>
  private static FSharpFunc<FSharpFunc<a, FSharpResult<b, Unit>>, FSharpFunc<a, FSharpResult<b, FSharpList<Effect<c>>>>>
  CreateErrorLogger<a, b, c>(string s) => FSharpFunc<FSharpFunc<a, FSharpResult<b, Unit>>, FSharpFunc<a, FSharpResult<b, FSharpList<Effect<c>>>>>.FromConverter(f => FSharpFunc<a, FSharpResult<b, FSharpList<Effect<c>>>>.FromConverter(to => CreateUnitErrorLogger<b, c>(s).Invoke(f.Invoke(to))));

  /// <summary>
  /// Handles RequestUpdateResult. Each stage binds on the previous one, so the first failure skips
  /// the rest, and its effects (possibly none) reach the error branch.
  /// </summary>
  private static Tuple<UpdateState, FSharpList<Effect<UpdateAction>>>
  ReduceRequestUpdate(UpdateState state, UpdateAction action, Unit unitVar) {
    // The cast holds because the transition sends only RequestUpdateResult here.
    var res = ((UpdateAction.RequestUpdateResult)action).item;

    // Takes the first entry after sortUpdates; an empty Updates array gives the logged "No updates
    // found." error.
    var latestUpdate = FSharpFunc<Manifest, FSharpResult<ManifestUpdate, string>>.FromConverter(man => (man.Updates.Length > 0
      ? FSharpResult<ManifestUpdate, string>.NewOk(Update.sortUpdates(man.Updates)[0])
      : FSharpResult<ManifestUpdate, string>.NewError("No updates found.")));

    // A failed response becomes an empty error list: nothing is logged, but MarkUpToDate is still
    // dispatched below.
    var response = UnitResultToEffects<string, UpdateAction>(toUnitResult<string>(res));

    var manifest = ResultModule.Bind(
      CreateResultPipeline<string, Manifest, UpdateAction>(FSharpFunc<string, FSharpResult<Manifest, string>>.FromConverter(json => Update.parseManifest(json))),
      response);

    var update = ResultModule.Bind(
      CreateResultPipeline<Manifest, ManifestUpdate, UpdateAction>(latestUpdate),
      manifest);

    // pairWith keeps the update next to its parsed version; a failed parse logs "Invalid version
    // number."
    var versioned = ResultModule.Bind(
      CreateErrorLogger<ManifestUpdate, Tuple<ManifestUpdate, Version>, UpdateAction>("Invalid version number.").Invoke(
        FSharpFunc<ManifestUpdate, FSharpResult<Tuple<ManifestUpdate, Version>, Unit>>.FromConverter(u => toUnitResult<Tuple<ManifestUpdate, Version>>(pairWith<ManifestUpdate, Version>(u, Update.parseVersion(u.Version))))),
      update);

    // versionFilter compares against state.appVersion; when it rejects the version, "Version is
    // up-to-date" is logged and the pass ends as up to date.
    var newer = ResultModule.Bind(
      CreateErrorLogger<Tuple<ManifestUpdate, Version>, Tuple<ManifestUpdate, Version>, UpdateAction>("Version is up-to-date").Invoke(
        FSharpFunc<Tuple<ManifestUpdate, Version>, FSharpResult<Tuple<ManifestUpdate, Version>, Unit>>.FromConverter(tupledArg => toUnitResult<Tuple<ManifestUpdate, Version>>(pairWith<ManifestUpdate, Version>(tupledArg.Item1, Update.versionFilter(tupledArg.Item2, state.appVersion))))),
      versioned);

    var release = ResultModule.Bind(
      CreateErrorLogger<Tuple<ManifestUpdate, Version>, Tuple<Version, ManifestRelease, bool, bool>, UpdateAction>("Release not found.").Invoke(
        FSharpFunc<Tuple<ManifestUpdate, Version>, FSharpResult<Tuple<Version, ManifestRelease, bool, bool>, Unit>>.FromConverter(tupledArg => {
          var u = tupledArg.Item1;
          var version = tupledArg.Item2;
          var selected = Update.selectRelease(u);
          // selectRelease returning null means no release fits, so toUnitResult turns it into the Unit
          // error that the "Release not found." logger reports. The last tuple field records
          // whether this pass was started by the user.
          return toUnitResult<Tuple<Version, ManifestRelease, bool, bool>>(selected == null
            ? null
            : FSharpOption<Tuple<Version, ManifestRelease, bool, bool>>.Some(new Tuple<Version, ManifestRelease, bool, bool>(version, selected.Value, u.Automatic, state.status.Equals(UpdateStatus.ManualChecking))));
        })),
      newer);

    // State stays unchanged; MarkUpToDate comes first, then the failing stage's log effects.
    // Example: a manifest with zero updates gives [MarkUpToDate, log "No updates found."].
    if (release.IsError)
      return Tuple.Create(state, ListModule.Append(ListModule.OfArray(new[] { pureEffect(UpdateAction.MarkUpToDate) }), release.ErrorValue));

    var r = release.ResultValue;
    // The found tuple is stored in state and FoundUpdate is dispatched; that handler then clears
    // it again and resets to Idle.
    return Tuple.Create(
      new UpdateState(FSharpOption<Tuple<Version, ManifestRelease, bool, bool>>.Some(r), state.status, state.appVersion),
      ListModule.OfArray(new[] { pureEffect(UpdateAction.NewFoundUpdate(r)) }));
  }

  /// <summary>
  /// Single shared instance that maps a timestamp to ScheduleInterval, the same action that Init
  /// and the delayed tick produce.
  /// </summary>
  internal sealed class ScheduleIntervalFromDate : FSharpFunc<DateTime, UpdateAction> {
    internal static readonly ScheduleIntervalFromDate ScheduleIntervalFromDateInstance = new ScheduleIntervalFromDate();

    public override UpdateAction Invoke(DateTime item) => UpdateAction.NewScheduleInterval(item);
  }

  /// <summary>
  /// Passes ScheduleIntervalFromDate to a callback registrar, so each DateTime that registrar later
  /// supplies becomes a ScheduleInterval action.
  /// </summary>
  internal sealed class IntervalCallbackInvoker : FSharpFunc<FSharpFunc<FSharpFunc<DateTime, UpdateAction>, Unit>, Unit> {
    internal static readonly IntervalCallbackInvoker IntervalCallbackInvokerInstance = new IntervalCallbackInvoker();

    public override Unit Invoke(FSharpFunc<FSharpFunc<DateTime, UpdateAction>, Unit> cb) => cb.Invoke(ScheduleIntervalFromDate.ScheduleIntervalFromDateInstance);
  }

  /// <summary>
  /// Tests the action cases in order; an action that matches none of them throws "Invalid match."
  /// </summary>
  internal sealed class UpdateTransition : OptimizedClosures.FSharpFunc<UpdateState, UpdateAction, Tuple<UpdateState, FSharpList<Effect<UpdateAction>>>> {
    internal static readonly UpdateTransition UpdateTransitionInstance = new UpdateTransition();

    public override Tuple<UpdateState, FSharpList<Effect<UpdateAction>>> Invoke(UpdateState state, UpdateAction action) {
      // State is left as is. Reading the current time starts the ScheduleInterval loop, and the
      // webview list is read on the background scheduler with its result delivered on the main
      // scheduler.
      if (action.IsInit)
        return Tuple.Create(
          state,
          ListModule.OfArray(new[]{
            Environment.Current.getCurrentTime.map(FSharpFunc<DateTime, UpdateAction>.FromConverter(time => UpdateAction.NewScheduleInterval(time))),
            effectMap(FSharpFunc<FSharpOption<string>, UpdateAction>.FromConverter(__ => UpdateAction.NewWebViewListResult(__)), Scheduler.observeOn(Environment.Current.mainScheduler, Scheduler.subscribeOn(Environment.Current.backgroundScheduler, Environment.Current.requestWebViewList)))
          }));
      // Clears any stored update and goes Idle without effects.
      if (action.IsAutoCheck)
        return Tuple.Create(new UpdateState(null, UpdateStatus.Idle, state.appVersion), FSharpList<Effect<UpdateAction>>.Empty);
      // ManualChecking is what later lets ReduceRequestUpdate and MarkUpToDate tell that the user
      // asked for this check.
      if (action.IsCheckForUpdates)
        return Tuple.Create(
          new UpdateState(null, UpdateStatus.ManualChecking, state.appVersion),
          ListModule.OfArray(new[]{
            Environment.Current.getUpdatesDisabled.map(FSharpFunc<bool, UpdateAction>.FromConverter(__ => UpdateAction.NewGetDisabledResult(__)))
          }));
      // True means updates are disabled, so the pass ends Idle; otherwise state is kept, so the
      // checking status carries through to the fetch.
      if (action.IsGetDisabledResult) {
        var x = ((UpdateAction.GetDisabledResult)action).item;
        if (x == true)
          return Tuple.Create(new UpdateState(null, UpdateStatus.Idle, state.appVersion), FSharpList<Effect<UpdateAction>>.Empty);
        return Tuple.Create(state, ListModule.OfArray(new[]{ pureEffect(UpdateAction.RequestUpdate) }));
      }
      // The manifest is fetched on the background scheduler and its result observed on the main
      // scheduler as RequestUpdateResult.
      if (action.IsRequestUpdate)
        return Tuple.Create(
          state,
          ListModule.OfArray(new[]{
            effectMap(FSharpFunc<FSharpOption<string>, UpdateAction>.FromConverter(__ => UpdateAction.NewRequestUpdateResult(__)), Scheduler.observeOn(Environment.Current.mainScheduler, Scheduler.subscribeOn(Environment.Current.backgroundScheduler, Environment.Current.requestUpdate)))
          }));
      if (action.IsRequestUpdateResult)
        return ReduceRequestUpdate(state, action, null);
      // Both branches go Idle, but only a manual check shows the localized "no update" info alert;
      // an automatic one ends quietly.
      if (action.IsMarkUpToDate) {
        if (state.status.IsManualChecking)
          return Tuple.Create(
            new UpdateState(null, UpdateStatus.Idle, state.appVersion),
            ListModule.OfArray(new[]{ Alerts.Info<UpdateAction>(Localization.updateNoneAvailable) }));
        return Tuple.Create(
          new UpdateState(null, UpdateStatus.Idle, state.appVersion),
          FSharpList<Effect<UpdateAction>>.Empty);
      }
      // updateAvailable receives the found tuple; its effect emits no action, and the status
      // returns to Idle with the stored update cleared.
      if (action.IsFoundUpdate) {
        var x = ((UpdateAction.FoundUpdate)action).item;
        return Tuple.Create(new UpdateState(null, UpdateStatus.Idle, state.appVersion), ListModule.OfArray(new[]{ Environment.Current.updateAvailable.Invoke(x).map(FSharpFunc<Nothing, UpdateAction>.FromConverter(__ => throw new Exception("never called"))) }));
      }
      // Each tick sets AutomaticChecking, even if the disabled check then ends the pass. It also
      // clears the stored next-update time by passing None and runs the disabled check. Finally it
      // schedules another time read after When.NewAfter(3600000) on the main scheduler, so each
      // tick queues the next one.
      if (action.IsScheduleInterval) {
        return Tuple.Create(
          new UpdateState(null, UpdateStatus.AutomaticChecking, state.appVersion),
          ListModule.OfArray(new[]{
            Environment.Current.setNextUpdateTime.Invoke((FSharpOption<DateTime>)null).map(FSharpFunc<Nothing, UpdateAction>.FromConverter(__ => throw new Exception("never called"))),
            Environment.Current.getUpdatesDisabled.map(FSharpFunc<bool, UpdateAction>.FromConverter(__ => UpdateAction.NewGetDisabledResult(__))),
            Scheduler.subscribeOnDelay(Environment.Current.mainScheduler, When.NewAfter(3600000), Environment.Current.getCurrentTime.map(FSharpFunc<DateTime, UpdateAction>.FromConverter(time => UpdateAction.NewScheduleInterval(time))))
          }));
      }
      // When the read produced no list (None), nothing is written.
      if (action.IsWebViewListResult) {
        var x = ((UpdateAction.WebViewListResult)action).item;
        if (x != null) {
          var y = x.Value;
          return Tuple.Create(
            state,
            ListModule.OfArray(new[]{
              effectMap(FSharpFunc<FSharpResult<Unit, string>, UpdateAction>.FromConverter(__ => UpdateAction.NewWebViewListWriteResult(__)), Scheduler.observeOn(Environment.Current.mainScheduler, Scheduler.subscribeOn(Environment.Current.backgroundScheduler, Environment.Current.writeWebViewList.Invoke(y))))
            }));
        }
        return Tuple.Create(state, FSharpList<Effect<UpdateAction>>.Empty);
      }
      // The write outcome is only logged; state does not change.
      if (action.IsWebViewListWriteResult) {
        var x = ((UpdateAction.WebViewListWriteResult)action).item;
        return Tuple.Create(
          state,
          ListModule.OfArray(new[]{
            Environment.Current.log.Invoke(x.IsError ? "Write to webview.list failed: " + x.ErrorValue : "Write to webview.list was successful.").map(FSharpFunc<Nothing, UpdateAction>.FromConverter(__ => throw new Exception("never called")))
          }));
      }
      throw new Exception("Invalid match.");
    }
  }
}
}
