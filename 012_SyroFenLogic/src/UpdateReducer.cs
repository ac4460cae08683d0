/*
 * Drives the update check as a reducer: each UpdateAction and the current UpdateState produce a
 * new UpdateState plus a list of effects, and actions those effects yield come back through the
 * reducer. Effects that reach the outside world (logging, time, update flags, fetching the
 * manifest, progress reports) are all taken from EnvironmentModule.Current. A fetched manifest
 * goes through a chain of Result binds: parse, pick the newest update, validate its version, keep
 * it only if newer, then pick a release. The first failure stops the chain and becomes log and
 * ManifestError effects. UpdateState is never mutated; each case builds a new one, copying the
 * fields it leaves alone.
 */
using DaldaBex;
using System;
using System.Linq;
using Tuple = System.Tuple;
using ZendaLix.ServiceMessages;
using SyroFenEnvironment;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core.CompilerServices;
using TelleNex;
using KmEnvironment;
using static TelleNex.UpdateMonad;

namespace SyroFenLogic
{
    public static partial class UpdateReducer
    {

        /// <summary>
        /// Expression-bodied, so every read goes back to ReducerWiring.UpdateStore rather than
        /// caching a value here.
        /// </summary>
        public static UpdateState makeUpdateState => ReducerWiring.UpdateStore.InitialState;

        public static Effect.Effect<FSharpFunc<DateTime, UpdateAction>> updateInterval => ReducerWiring.UpdateStore.TimedEffect;

        public static DaldaBex.Reducer.Reducer<UpdateState, UpdateAction> updateReducer => ReducerWiring.UpdateStore.Reducer;

        /// <summary>
        /// Turns a string-error result into one whose error is a one-element effect list that logs
        /// the message. An Ok value passes through unchanged.
        /// </summary>
        private static FSharpResult<a, FSharpList<Effect.Effect<b>>> LogErrorToEffects<a, b>(FSharpResult<a, string> x)
        {
            if (x.IsError)
            {
                var s = x.ErrorValue;
                // The mapping only retypes the log effect's element type to b;
                // NeverCalledResultFunc throws if it is ever invoked, so this relies on the log
                // effect never emitting a value.
                return FSharpResult<a, FSharpList<Effect.Effect<b>>>.NewError(
                    FSharpList<Effect.Effect<b>>.Cons(
                        EnvironmentModule.Current.log.Invoke(s).map<b>(NeverCalledResultFunc<b>.Instance),
                    FSharpList<Effect.Effect<b>>.Empty));
            }
            else
            {
                return FSharpResult<a, FSharpList<Effect.Effect<b>>>.NewOk(x.ResultValue);
            }
        }

        /// <summary>
        /// Lifts a step that fails with a string into one that fails with a logging effect, so it
        /// can be used directly in ResultModule.Bind.
        /// </summary>
        private static FSharpFunc<a, FSharpResult<b, FSharpList<Effect.Effect<c>>>> MapAndLogErrors<a, b, c>(FSharpFunc<a, FSharpResult<b, string>> f)
        {
            return new ResultEffectPipeline<a, b, c>(f);
        }

        /// <summary>
        /// A Unit error carries no message, so it becomes an Error with an empty effect list: the
        /// chain stops with nothing logged or dispatched.
        /// </summary>
        private static FSharpResult<a, FSharpList<Effect.Effect<b>>> UnitResultToEffects<a, b>(FSharpResult<a, Unit> x)
        {
            if (x.IsError)
            {
                return FSharpResult<a, FSharpList<Effect.Effect<b>>>.NewError(FSharpList<Effect.Effect<b>>.Empty);
            }
            else
            {
                return FSharpResult<a, FSharpList<Effect.Effect<b>>>.NewOk(x.ResultValue);
            }
        }

        /// <summary>
        /// Builds a new ProgressErrorMapper on each call. Its errors produce a log effect and a
        /// ManifestError action carrying progressState.
        /// </summary>
        private static FSharpFunc<FSharpResult<a, Unit>, FSharpResult<a, FSharpList<Effect.Effect<UpdateAction>>>> CreateProgressErrorHandler<a>(String s, ProgressState progressState)
        {
            return new ProgressErrorMapper<a>(s, progressState);
        }

        /// <summary>
        /// Returns a curried two-argument closure. Invoking it with a step function gives a
        /// function of that step's input, which is the shape ResultModule.Bind expects.
        /// </summary>
        private static FSharpFunc<FSharpFunc<a, FSharpResult<b, Unit>>, FSharpFunc<a, FSharpResult<b, FSharpList<Effect.Effect<UpdateAction>>>>> CreateProgressErrorApplier<a, b>(String s, ProgressState progressState)
        {
            return new ProgressErrorApplier<a, b>(s, progressState);
        }

        /// <summary>
        /// Processes the manifest response through five bound steps; once any step fails, later
        /// steps are skipped and that step's error effects are returned.
        /// </summary>
        private static Tuple<UpdateState, FSharpList<Effect.Effect<UpdateAction>>> ReduceRequestUpdateResult(UpdateState state, UpdateAction action, Unit unitVar)
        {
            var response = (UpdateAction.RequestUpdateResult)action;
            var e = response.item;

            FSharpFunc<string, FSharpResult<Manifest, string>> parseM = ManifestParser.Instance;
            FSharpFunc<Manifest, FSharpResult<ManifestUpdate, string>> selectU = LatestUpdateSelector.Instance;

            // Whatever error toUnitResult gives for the response becomes an Error with no effects,
            // so a missing response ends the reduction silently.
            var manResult = UnitResultToEffects<string, UpdateAction>(toUnitResult<string>(e));

            // Parse and latest-update failures only log their string, with no ManifestError
            // action, unlike the three version and release steps below.
            var parsedManifest = ResultModule.Bind(MapAndLogErrors<string, Manifest, UpdateAction>(parseM), manResult);

            var manifestResult = ResultModule.Bind(MapAndLogErrors<Manifest, ManifestUpdate, UpdateAction>(selectU), parsedManifest);

            var versionValidationResult = ResultModule.Bind(
                CreateProgressErrorApplier<ManifestUpdate, Tuple<ManifestUpdate, Version>>("Invalid version number.", ProgressState.Errored)
                    .Invoke(VersionValidator.Instance),
                manifestResult);

            // The filter captures the incoming state so it compares against state.currentVersion.
            // For example, if Update.versionFilter rejects the newest version, this step fails.
            // The error list is then a log of "Version is up-to-date" followed by
            // ManifestError(Complete, same message).
            var isNewerVersion = ResultModule.Bind(
                CreateProgressErrorApplier<Tuple<ManifestUpdate, Version>, Tuple<ManifestUpdate, Version>>("Version is up-to-date", ProgressState.Complete)
                    .Invoke(new VersionFilter(state)),
                versionValidationResult);

            var releaseResult = ResultModule.Bind(
                CreateProgressErrorApplier<Tuple<ManifestUpdate, Version>, Tuple<Version, ManifestRelease, bool>>("Release not found.", ProgressState.Errored)
                    .Invoke(ReleaseSelector.Instance),
                isNewerVersion);
            // On any failure the stored release is reset to None, so a release from an earlier
            // check doesn't survive a failed one. The other four fields are copied unchanged.
            if(releaseResult.IsError)
                return Tuple.Create(new UpdateState(FSharpOption<Tuple<Version, ManifestRelease, bool>>.None, state.currentVersion, state.sid, state.forceUpdateError, state.requestedVersion), releaseResult.ErrorValue);

            var releaseValue = releaseResult.ResultValue;

            // Success stores (version, release, automatic flag) and emits no effects; nothing here
            // starts installing the release.
            var newState = new UpdateState(FSharpOption<Tuple<Version, ManifestRelease, bool>>.Some(releaseValue), 
                state.currentVersion, state.sid, state.forceUpdateError, state.requestedVersion);

            return Tuple.Create(newState, 
                FSharpList<Effect.Effect<UpdateAction>>.Empty);
        }

        /// <summary>
        /// Wraps a timestamp as a ScheduleInterval action; one shared instance is reused since it
        /// holds no state.
        /// </summary>
        internal sealed class ScheduleIntervalMapper : FSharpFunc<DateTime, UpdateAction>
        {
            internal ScheduleIntervalMapper()
            {
            }

            public override UpdateAction Invoke(DateTime item)
            {
                return UpdateAction.NewScheduleInterval(item);
            }

            internal static readonly ScheduleIntervalMapper Instance = new ScheduleIntervalMapper();
        }

        /// <summary>
        /// Hands the shared ScheduleIntervalMapper to a callback and returns that callback's
        /// result.
        /// </summary>
        internal sealed class ApplyScheduleIntervalMapper : FSharpFunc<FSharpFunc<FSharpFunc<DateTime, UpdateAction>, Unit>, Unit>
        {
            internal ApplyScheduleIntervalMapper()
            {
            }

            public override Unit Invoke(FSharpFunc<FSharpFunc<DateTime, UpdateAction>, Unit> cb)
            {
                return cb.Invoke(ScheduleIntervalMapper.Instance);
            }

            internal static readonly ApplyScheduleIntervalMapper Instance = new ApplyScheduleIntervalMapper();
        }

        internal sealed class LatestUpdateSelector : FSharpFunc<Manifest, FSharpResult<ManifestUpdate, string>>
        {
            internal LatestUpdateSelector()
            {
            }

            public override FSharpResult<ManifestUpdate, string> Invoke(Manifest man)
            {
                // An empty Updates array is the only error case. Otherwise element 0 of
                // Update.sortUpdates wins, so the ordering that function produces decides which
                // update is checked.
                return man.Updates.Length == 0 ? FSharpResult<ManifestUpdate, string>.NewError("No updates found.") :
                    FSharpResult<ManifestUpdate, string>.NewOk(Update.sortUpdates(man.Updates)[0]);
            }

            internal static readonly LatestUpdateSelector Instance = new LatestUpdateSelector();
        }

        /// <summary>
        /// Used only to change an effect's type parameter; calling it throws, so it must only be
        /// mapped over effects that produce no value.
        /// </summary>
        internal sealed class NeverCalledResultFunc<c> : FSharpFunc<Nothing, c>
        {
            internal NeverCalledResultFunc()
            {
            }

            public override c Invoke(Nothing x)
            {
                throw new Exception("never called");
            }

            internal static readonly NeverCalledResultFunc<c> Instance = new NeverCalledResultFunc<c>();
        }

        /// <summary>
        /// Closure form of MapAndLogErrors: holds the step in Transform and routes its result
        /// through LogErrorToEffects.
        /// </summary>
        internal sealed class ResultEffectPipeline<a, b, c> : FSharpFunc<a, FSharpResult<b, FSharpList<Effect.Effect<c>>>>
        {
            public FSharpFunc<a, FSharpResult<b, string>> Transform;

            internal ResultEffectPipeline(FSharpFunc<a, FSharpResult<b, string>> transform)
            {
                Transform = transform;
            }

            public override FSharpResult<b, FSharpList<Effect.Effect<c>>> Invoke(a s)
            {
                var u = Transform.Invoke(s);
                return LogErrorToEffects<b, c>(u);
            }
        }

        /// <summary>
        /// Converts a Unit error into exactly two effects, in order: a log of Message, then a pure
        /// ManifestError(progressState, Message) action. That action returns to the reducer's case
        /// 7, which reports progress when a sid is set.
        /// </summary>
        internal sealed class ProgressErrorMapper<a> : FSharpFunc<FSharpResult<a, Unit>, FSharpResult<a, FSharpList<Effect.Effect<UpdateAction>>>>
        {
            public string Message;
            public ProgressState progressState;

            internal ProgressErrorMapper(string s, ProgressState progressState)
            {
                Message = s;
                this.progressState = progressState;
            }

            public override FSharpResult<a, FSharpList<Effect.Effect<UpdateAction>>> Invoke(FSharpResult<a, Unit> x)
            {
                if (x.IsError)
                {
                    var logEffect = EnvironmentModule.Current.log.Invoke(Message).map<UpdateAction>(NeverCalledResultFunc<UpdateAction>.Instance);
                    var errorEffect = Effect.pureEffect(UpdateAction.NewManifestError(progressState, Message));

                    return FSharpResult<a, FSharpList<Effect.Effect<UpdateAction>>>.NewError(
                        FSharpList<Effect.Effect<UpdateAction>>.Cons(logEffect,
                            FSharpList<Effect.Effect<UpdateAction>>.Cons(errorEffect, FSharpList<Effect.Effect<UpdateAction>>.Empty)));
                }
                return FSharpResult<a, FSharpList<Effect.Effect<UpdateAction>>>.NewOk(x.ResultValue);
            }
        }

        /// <summary>
        /// Derives from the F# optimized two-argument closure, so both the curried Invoke(f) and
        /// the direct Invoke(f, c) forms work.
        /// </summary>
        internal sealed class ProgressErrorApplier<a, b> : OptimizedClosures.FSharpFunc<FSharpFunc<a, FSharpResult<b, Unit>>, a, FSharpResult<b, FSharpList<Effect.Effect<UpdateAction>>>>
        {
            public string Message;
            public ProgressState progressState;

            internal ProgressErrorApplier(string s, ProgressState progressState)
            {
                Message = s;
                this.progressState = progressState;
            }

            public override FSharpResult<b, FSharpList<Effect.Effect<UpdateAction>>> Invoke(FSharpFunc<a, FSharpResult<b, Unit>> f, a c)
            {
                var u = f.Invoke(c);
                // A fresh mapper per invocation; Message and progressState are copied from this
                // applier's fields.
                return CreateProgressErrorHandler<b>(Message, progressState).Invoke(u);
            }
        }

        internal sealed class ManifestParser : FSharpFunc<string, FSharpResult<Manifest, string>>
        {
            internal ManifestParser()
            {
            }

            /// <summary>
            /// Any parsing failure comes back as Update.parseManifest's string error, which
            /// MapAndLogErrors then logs.
            /// </summary>
            public override FSharpResult<Manifest, string> Invoke(string json)
            {
                return Update.parseManifest(json);
            }

            internal static readonly ManifestParser Instance = new ManifestParser();
        }

        internal sealed class VersionValidator : FSharpFunc<ManifestUpdate, FSharpResult<Tuple<ManifestUpdate, Version>, Unit>>
        {
            internal VersionValidator()
            {
            }

            /// <summary>
            /// Pairs the update with Update.parseVersion's result via pairWith; toUnitResult drops
            /// any error detail, so the message is supplied by the applier ("Invalid version
            /// number.").
            /// </summary>
            public override FSharpResult<Tuple<ManifestUpdate, Version>, Unit> Invoke(ManifestUpdate u)
            {
                return toUnitResult<Tuple<ManifestUpdate, Version>>(pairWith<ManifestUpdate, Version>(u, Update.parseVersion(u.Version)));
            }

            internal static readonly VersionValidator Instance = new VersionValidator();
        }

        /// <summary>
        /// Holds the state passed at construction, so the comparison uses currentVersion as it was
        /// when this reduction began.
        /// </summary>
        internal sealed class VersionFilter : FSharpFunc<Tuple<ManifestUpdate, Version>, FSharpResult<Tuple<ManifestUpdate, Version>, Unit>>
        {
            public UpdateState state;

            internal VersionFilter(UpdateState state)
            {
                this.state = state;
            }

            public override FSharpResult<Tuple<ManifestUpdate, Version>, Unit> Invoke(Tuple<ManifestUpdate, Version> tuple)
            {
                return toUnitResult<Tuple<ManifestUpdate, Version>>(
                    pairWith<ManifestUpdate, Version>(tuple.Item1, Update.versionFilter(tuple.Item2, state.currentVersion)));
            }
        }

        internal sealed class ReleaseSelector : FSharpFunc<Tuple<ManifestUpdate, Version>, FSharpResult<Tuple<Version, ManifestRelease, bool>, Unit>>
        {
            internal ReleaseSelector()
            {
            }

            /// <summary>
            /// Update.selectRelease returns an F# option, whose None is represented as null, hence
            /// the null check. A found release is packed with the validated version and the
            /// update's Automatic flag.
            /// </summary>
            public override FSharpResult<Tuple<Version, ManifestRelease, bool>, Unit> Invoke(Tuple<ManifestUpdate, Version> tuple)
            {
                var r = Update.selectRelease(tuple.Item1);
                FSharpOption<Tuple<Version, ManifestRelease, bool>> release = r == null
                    ? FSharpOption<Tuple<Version, ManifestRelease, bool>>.None
                    : FSharpOption<Tuple<Version, ManifestRelease, bool>>.Some(new Tuple<Version, ManifestRelease, bool>(
                        tuple.Item2,
                        r.Value,
                        tuple.Item1.Automatic));
                // A None here becomes the "Release not found." error with ProgressState.Errored.
                return toUnitResult<Tuple<Version, ManifestRelease, bool>>(release);
            }

            internal static readonly ReleaseSelector Instance = new ReleaseSelector();
        }

        /// <summary>
        /// Dispatches on action.Tag, the zero-based union case index; each case casts action to the
        /// case type it expects.
        /// </summary>
        internal sealed class UpdateStateReducer : OptimizedClosures.FSharpFunc<UpdateState, UpdateAction, Tuple<UpdateState, FSharpList<Effect.Effect<UpdateAction>>>>
        {
            internal UpdateStateReducer()
            {
            }

            public override Tuple<UpdateState, FSharpList<Effect.Effect<UpdateAction>>> Invoke(UpdateState state, UpdateAction action)
            {
                // Only the default branch fills this collector; Close turns it into the returned
                // effect list.
                var effects = default(ListCollector<Effect.Effect<UpdateAction>>);

                switch (action.Tag)
                {
                    // Handles tag 0 and any tag without its own case. It reads the current time
                    // and turns it into a ScheduleInterval action, leaving state unchanged.
                    default:
                        EnvironmentModule.Current.log.Invoke("UpdateAction.Initialize state").map<object>(NeverCalledResultFunc<object>.Instance);

                        effects.Add(EnvironmentModule.Current.getCurrentTime.map<UpdateAction>(ScheduleIntervalMapper.Instance));

                        return Tuple.Create(state, effects.Close());

                    case 1:
                        {
                            // GetDisabledResult carries the flag read by getUpdatesDisabled in
                            // cases 3 and 8.
                            var disabled = ((UpdateAction.GetDisabledResult)action).item;

                            // When updates are disabled, the flow stops here with no effects;
                            // otherwise a RequestUpdate action continues it.
                            if (disabled)
                                return Tuple.Create(state, FSharpList<Effect.Effect<UpdateAction>>.Empty);

                            return Tuple.Create(state, FSharpList<Effect.Effect<UpdateAction>>.Cons(Effect.pureEffect(UpdateAction.RequestUpdate), FSharpList<Effect.Effect<UpdateAction>>.Empty));
                        }

                    case 3:
                        {
                            // Resets everything except currentVersion: no release, no sid, no
                            // requested version, and forceUpdateError set to NoUpdateError.
                            var newState = new UpdateState(FSharpOption<Tuple<Version, ManifestRelease, bool>>.None,
                            state.currentVersion, FSharpOption<string>.None, DalriLio.ForceUpdateErrorType.NoUpdateError, FSharpOption<string>.None);

                            // The disabled flag comes back as a GetDisabledResult action, handled
                            // by case 1.
                            var effect = EnvironmentModule.Current.getUpdatesDisabled.map<UpdateAction>(FSharpFunc<bool, UpdateAction>.FromConverter(UpdateAction.NewGetDisabledResult));

                            return Tuple.Create(newState, FSharpList<Effect.Effect<UpdateAction>>.Cons(effect, FSharpList<Effect.Effect<UpdateAction>>.Empty));
                        }

                    case 4:
                        {
                            var a = (UpdateAction.ManualCheckForUpdate)action;
                            var sid = a.item1;
                            var errorType = a.item2;
                            var requestedVersion = a.item3;

                            // Records the sid, forced error type and requested version from the
                            // ManualCheckForUpdate action and clears any stored release.
                            // HandleForceError then decides whether to simulate a result.
                            var newState = new UpdateState(FSharpOption<Tuple<Version, ManifestRelease, bool>>.None,
                                state.currentVersion, FSharpOption<string>.Some(sid), errorType, FSharpOption<string>.Some(requestedVersion));


                            var effects2 = FSharpList<Effect.Effect<UpdateAction>>.Cons(Effect.pureEffect(UpdateAction.HandleForceError), FSharpList<Effect.Effect<UpdateAction>>.Empty);

                            return Tuple.Create(
                                newState,
                                effects2);
                        }
                    case 8:
                        {
                            // Inner tags 8 and 6 of forceUpdateError short-circuit with a
                            // ManifestError carrying an empty message (Errored or Complete). Any
                            // other type proceeds to the normal disabled check.
                            switch (state.forceUpdateError.Tag)
                            {
                                case 8:
                                    return Tuple.Create(state, FSharpList<Effect.Effect<UpdateAction>>.Cons(Effect.pureEffect(UpdateAction.NewManifestError(ProgressState.Errored, "")), FSharpList<Effect.Effect<UpdateAction>>.Empty));

                                case 6:
                                    return Tuple.Create(state, FSharpList<Effect.Effect<UpdateAction>>.Cons(Effect.pureEffect(UpdateAction.NewManifestError(ProgressState.Complete, "")), FSharpList<Effect.Effect<UpdateAction>>.Empty));
                                default:
                                    var effect = EnvironmentModule.Current.getUpdatesDisabled.map<UpdateAction>(FSharpFunc<bool, UpdateAction>.FromConverter(UpdateAction.NewGetDisabledResult));

                                    return Tuple.Create(
                                    state,
                                    FSharpList<Effect.Effect<UpdateAction>>.Cons(effect, FSharpList<Effect.Effect<UpdateAction>>.Empty));
                            }
                        }

                    case 7:
                        {
                            var d = (UpdateAction.ManifestError)action;
                            var progressState = d.item1;
                            var msg = d.item2;

                            switch (state.sid)
                            {
                                // F# Some is a non-null instance and None is null, so this pattern
                                // matches only when a sid is set.
                                case FSharpOption<string> o:
                                    // Progress is reported with zeros in the three numeric slots
                                    // and the error message.
                                    var updateProgress = new UpdateProgress(o.Value, progressState, 0, 0, msg, 0);

                                    // The send effect is retyped with NeverCalledResultFunc, so it
                                    // must produce no action.
                                    var effect = EnvironmentModule.Current.sendUpdateProgress.Invoke(updateProgress).map<UpdateAction>(NeverCalledResultFunc<UpdateAction>.Instance);
                                    // Both branches clear the stored release; only the progress
                                    // report depends on sid.
                                    return Tuple.Create(new UpdateState(FSharpOption<Tuple<Version, ManifestRelease, bool>>.None, state.currentVersion, state.sid, state.forceUpdateError, state.requestedVersion), FSharpList<Effect.Effect<UpdateAction>>.Cons(effect, FSharpList<Effect.Effect<UpdateAction>>.Empty));
                                default:
                                    return Tuple.Create(new UpdateState(FSharpOption<Tuple<Version, ManifestRelease, bool>>.None, state.currentVersion, state.sid, state.forceUpdateError, state.requestedVersion), FSharpList<Effect.Effect<UpdateAction>>.Empty);
                            }
                        }


                    case 2:
                        {
                            var newState = state;

                            // Fetching is subscribed on the background scheduler and its result
                            // observed on the main scheduler, so the reducer receives
                            // RequestUpdateResult there. State is unchanged.
                            var response = EnvironmentModule.Current.requestUpdate;
                            var scheduledResponse = Scheduler.subscribeOn(EnvironmentModule.Current.backgroundScheduler, response);
                            var observedResponse = Scheduler.observeOn(EnvironmentModule.Current.mainScheduler, scheduledResponse);

                            return Tuple.Create(newState, FSharpList<Effect.Effect<UpdateAction>>.Cons(Effect.effectMap(FSharpFunc<FSharpOption<string>, UpdateAction>.FromConverter(UpdateAction.NewRequestUpdateResult), observedResponse), FSharpList<Effect.Effect<UpdateAction>>.Empty));
                        }

                    case 5:
                        {
                            // Tag 5 is RequestUpdateResult, which ReduceRequestUpdateResult casts
                            // to.
                            return ReduceRequestUpdateResult(state, action, null);
                        }

                    // Schedule interval and request update
                    case 6:
                        {
                            // The delayed effect reads the time again when it runs and yields a
                            // fresh ScheduleInterval action. The delay is the one given by
                            // When.NewAfter(3600000) on the main scheduler.
                            var scheduleInterval = EnvironmentModule.Current.getCurrentTime.map<UpdateAction>(ScheduleIntervalMapper.Instance);
                            var scheduleInterval2 = Scheduler.subscribeOnDelay(EnvironmentModule.Current.mainScheduler, When.NewAfter(3600000), scheduleInterval);
                            var effects2 = FSharpList<Effect.Effect<UpdateAction>>.Cons(scheduleInterval2, FSharpList<Effect.Effect<UpdateAction>>.Empty);

                            var effect = Effect.pureEffect(UpdateAction.AutomaticCheckForUpdate);
                            // Clears the stored next update time by passing None.
                            var cleared = EnvironmentModule.Current.setNextUpdateTime.Invoke(FSharpOption<DateTime>.None);


                            // Retyped with NeverCalledResultFunc, so setNextUpdateTime's effect
                            // must emit no value.
                            var effects3 = FSharpList<Effect.Effect<UpdateAction>>.Cons(cleared.map<UpdateAction>(NeverCalledResultFunc<UpdateAction>.Instance), FSharpList<Effect.Effect<UpdateAction>>.Empty);

                            // The release is cleared before the new check. Effects are ordered:
                            // clear next update time, then AutomaticCheckForUpdate, then the
                            // delayed reschedule.
                            return Tuple.Create(new UpdateState(FSharpOption<Tuple<Version, ManifestRelease, bool>>.None, state.currentVersion, state.sid, state.forceUpdateError, state.requestedVersion),
                                ListModule.Append(effects3, ListModule.Append(FSharpList<Effect.Effect<UpdateAction>>.Cons(effect, FSharpList<Effect.Effect<UpdateAction>>.Empty), effects2)));
                        }
                }
            }

            /// <summary>
            /// Stateless, so one shared instance serves every reduction.
            /// </summary>
            internal static readonly UpdateStateReducer Instance = new UpdateStateReducer();
        }
    }
}
