/*
 * Implements the application-level reducer as a two-argument F# function object: Invoke takes the
 * current ApplicationState and an ApplicationAction and returns a tuple of the resulting state and
 * an F# list of Effect values that produce further ApplicationAction values. Invoke switches on
 * the action's union tag. Some tags are passed whole to ReduceMainWindowAction, ReduceUpdateAction
 * and the other Reduce helpers, and the rest are handled inline. Inline branches either keep the
 * same state instance or build a new one by copying all 21 constructor arguments and replacing
 * one. Side work such as clipboard access, logging, file writes, prompts and updates is expressed
 * as KmEnvironment.Environment.Current effects, turned into actions by mapper objects. Slow calls
 * are subscribed on the background scheduler and observed on the main scheduler before mapping,
 * and state.sid is written only by the SID-result branch and read only by the biometric-changed
 * branch.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace JalriTro
{
    public static partial class ApplicationReducer
    {
        internal sealed partial class ApplicationReducerFunction : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::JalriTro.ApplicationState, global::JalriTro.ApplicationAction, global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>>
        {
            /// <summary>
            /// Never mutates the incoming state. Branches that change nothing return the same state
            /// object, and a change always produces a new ApplicationState. Effects are listed head
            /// first with FSharpList.Cons, so the outermost Cons is the first effect in the
            /// returned list. Environment.Current is read again on every call, so each effect is
            /// built from whatever environment is current at that moment.
            /// </summary>
            public override global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>> Invoke(global::JalriTro.ApplicationState state, global::JalriTro.ApplicationAction action)
            {
                // Tag is the F# union case index of the action. Each inline branch casts the
                // action to the case class that matches its tag, so a tag and its cast must stay
                // paired, or the cast throws InvalidCastException at run time.
                switch (action.Tag)
                {
                    // Leaves the state untouched and returns two effects in this order: first the
                    // user's getSID effect, mapped into an action by SidResultMapper, then an
                    // immediate Core Initialize action wrapped with pureEffect. Swapping the two
                    // Cons calls would reverse the order in the list.
                    case 1:
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.effectMap<global::Microsoft.FSharp.Core.FSharpResult<string, string>, global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.SidResultMapper.Instance, global::KmEnvironment.Environment.Current.user.getSID), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.pureEffect<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationAction.NewCore(global::JalriTro.CoreAction.Initialize)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty)));

                    case 2:
                    {
                        // Tag 2 is handled as SIDResult, whose item carries an FSharpResult of the
                        // SID string or an error string.
                        global::JalriTro.ApplicationAction.SIDResult sidAction = (global::JalriTro.ApplicationAction.SIDResult)action;
                        global::Microsoft.FSharp.Core.FSharpResult<string, string> sidResult = sidAction.item;
                        // For FSharpResult, tag 0 is the Ok case and any other tag is Error, so
                        // ResultValue is read only on this path and ErrorValue only on the other.
                        if (sidResult.Tag == 0)
                        {
                            // Copies every field positionally and puts the SID, wrapped in Some,
                            // as the last constructor argument. No other branch of this method
                            // sets sid. Because the arguments are positional, inserting or
                            // reordering a field in ApplicationState means updating every copy in
                            // this method.
                            return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(new global::JalriTro.ApplicationState(state.mode, state.core, state.toast, state.mainWindow, state.network, state.credentials, state.retirement, state.update, state.remoteConfig, state.desktopLogin, state.desktopLogin2, state.secureFleet, state.appInstanceId, state.serviceConnection, state.userVerification, state.importCredentials, state.exportCredential, state.isRedesign, state.recoveryKeys, state.refreshAzure, global::Microsoft.FSharp.Core.FSharpOption<string>.Some(sidResult.ResultValue)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty);
                        }
                        // On failure the state, including any earlier sid, is kept, and a single
                        // log effect is emitted. For example, an error value of "denied" logs
                        // "Failed to get SID: denied". If sid was never set, later
                        // biometric-changed actions take the missing-SID path.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::KmEnvironment.Environment.Current.log.Invoke(string.Concat("Failed to get SID: ", sidResult.ErrorValue)).map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.SidErrorLogMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    case 3:
                        // Passes the outer action, not an unwrapped inner value, so
                        // ReduceMainWindowAction does its own unwrapping.
                        return global::JalriTro.ApplicationReducer.ReduceMainWindowAction(state, action, null);

                    case 4:
                    {
                        // While the mode's union tag is 2 the request is ignored: the same state
                        // comes back with an empty effect list and no alert is shown.
                        if (state.mode.Tag == 2)
                        {
                            return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty);
                        }
                        // Joins the two localized bodies with a blank line between them.
                        // string.Format still parses the text even with an empty argument array,
                        // so a single brace in either localized string throws FormatException, and
                        // a doubled brace appears as one.
                        string message = string.Format(string.Concat(global::KmLocalization.Localization.shutdownAlertBody, "\n\n", global::KmLocalization.Localization.ShutdownCompletelyAlertBody), global::System.Array.Empty<object>());
                        // Switches mode to ExitConfirmation and copies every other field, then
                        // emits exactly one effect, the Alerts.AskToExit prompt built from the
                        // joined message.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(new global::JalriTro.ApplicationState(global::JalriTro.ApplicationMode.ExitConfirmation, state.core, state.toast, state.mainWindow, state.network, state.credentials, state.retirement, state.update, state.remoteConfig, state.desktopLogin, state.desktopLogin2, state.secureFleet, state.appInstanceId, state.serviceConnection, state.userVerification, state.importCredentials, state.exportCredential, state.isRedesign, state.recoveryKeys, state.refreshAzure, state.sid), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::JalriTro.Alerts.AskToExit(message), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    case 5:
                        // Moves straight to Exit mode without checking the current mode, so the
                        // exit happens even when no confirmation was shown. It then dispatches
                        // DesktopLogin Cancel as the only follow-up action.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(new global::JalriTro.ApplicationState(global::JalriTro.ApplicationMode.Exit, state.core, state.toast, state.mainWindow, state.network, state.credentials, state.retirement, state.update, state.remoteConfig, state.desktopLogin, state.desktopLogin2, state.secureFleet, state.appInstanceId, state.serviceConnection, state.userVerification, state.importCredentials, state.exportCredential, state.isRedesign, state.recoveryKeys, state.refreshAzure, state.sid), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.pureEffect<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationAction.NewDesktopLogin(global::JalriTro.DLAction.Cancel)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));

                    case 6:
                        // Update-related work is delegated entirely, and the helper returns the
                        // full state and effect tuple itself.
                        return global::JalriTro.ApplicationReducer.ReduceUpdateAction(state, action, null);

                    case 7:
                    {
                        // Tag 7 is the Core case, whose item is a CoreAction union.
                        global::JalriTro.ApplicationAction.Core coreAction = (global::JalriTro.ApplicationAction.Core)action;
                        global::JalriTro.CoreAction innerAction = coreAction.item;
                        // The && short-circuits, so the cast to FinishInitialization runs only
                        // after the inner tag is confirmed as 7. Without that order, any other
                        // core action would throw on the cast. A FinishInitialization carrying
                        // false fails the test.
                        if (innerAction.Tag == 7 && ((global::JalriTro.CoreAction.FinishInitialization)innerAction).item)
                        {
                            // After core initialization completes, the service connection and
                            // credentials are initialized in that order, and then the app instance
                            // id is fetched. The core is up, so the app becomes Active.
                            return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state with { mode = global::JalriTro.ApplicationMode.Active }, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.pureEffect<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationAction.NewServiceConnection(global::JalriTro.ServiceConnectionAction.Initialize)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.pureEffect<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationAction.NewCredentials(global::JalriTro.CredentialsAction.InitializeCredentials)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.effectMap<string, global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.AppInstanceIdMapper.Instance, global::KmEnvironment.Environment.Current.getAppInstanceId), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty))));
                        }
                        // Every other core action, and a FinishInitialization with a false flag,
                        // leaves the state unchanged with no effects here.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty);
                    }

                    case 9:
                        // Remote configuration actions go unchanged to their own reducer.
                        return global::JalriTro.ApplicationReducer.ReduceRemoteConfigAction(state, action, null);

                    case 11:
                        // Desktop login actions are delegated. The DesktopLogin2 case below is
                        // handled inline instead.
                        return global::JalriTro.ApplicationReducer.ReduceDesktopLoginAction(state, action, null);

                    case 12:
                    {
                        // Only the navigation outcomes of the second desktop-login flow are
                        // handled here, and every other inner tag is ignored.
                        global::JalriTro.ApplicationAction.DesktopLogin2 desktopLogin2Action = (global::JalriTro.ApplicationAction.DesktopLogin2)action;
                        global::JalriTro.DL2Action dl2Action = desktopLogin2Action.item;
                        switch (dl2Action.Tag)
                        {
                            // Inner tags 4 and 5 share one result: a MainWindow Navigate to the
                            // InsertSecurityKey page, with the state unchanged.
                            case 4:
                            case 5:
                                return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.pureEffect<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationAction.NewMainWindow(global::JalriTro.MainWindowAction.NewNavigate(global::JalriTro.MainWindowPage.InsertSecurityKey))), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                            case 7:
                            {
                                // Tag 7 is Cancel, which may carry a MainWindowAction to run after
                                // cancelling.
                                global::JalriTro.DL2Action.Cancel cancelAction = (global::JalriTro.DL2Action.Cancel)dl2Action;
                                global::Microsoft.FSharp.Core.FSharpOption<global::JalriTro.MainWindowAction> nextAction = cancelAction.item;
                                // In F# interop an FSharpOption of None is null, so this test
                                // separates Some from None. Some dispatches the carried action,
                                // and None falls back to NavigateHome.
                                if (nextAction != null)
                                {
                                    // Wraps the carried MainWindowAction back into an
                                    // ApplicationAction so it re-enters this reducer through the
                                    // MainWindow tag.
                                    return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.pureEffect<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationAction.NewMainWindow(nextAction.Value)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                                }
                                // With no follow-up action supplied, cancelling always returns to
                                // the home page.
                                return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.pureEffect<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationAction.NewMainWindow(global::JalriTro.MainWindowAction.NavigateHome)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                            }
                            default:
                                // Remaining DesktopLogin2 inner actions produce no change and no
                                // effects.
                                return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty);
                        }
                    }

                    case 16:
                        // Reads the clipboard through the environment and maps the read result
                        // into an action with ClipboardContentsMapper. The state itself is not
                        // touched.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::KmEnvironment.Environment.Current.readClipboard.map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.ClipboardContentsMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));

                    case 17:
                    {
                        global::JalriTro.ApplicationAction.WatchClipboard watchAction = (global::JalriTro.ApplicationAction.WatchClipboard)action;
                        global::System.IntPtr windowHandle = watchAction.item;
                        // The window handle is forwarded unchanged to watchClipboard, and the
                        // result of starting the watch becomes an action through
                        // WatchClipboardMapper.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::KmEnvironment.Environment.Current.watchClipboard.Invoke(windowHandle).map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.WatchClipboardMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    case 18:
                    {
                        global::JalriTro.ApplicationAction.UnwatchClipboard unwatchAction = (global::JalriTro.ApplicationAction.UnwatchClipboard)action;
                        global::System.IntPtr windowHandle = unwatchAction.item;
                        // Mirrors the watch branch: the handle carried by the action goes to
                        // unwatchClipboard, and the outcome is mapped by UnwatchClipboardMapper.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::KmEnvironment.Environment.Current.unwatchClipboard.Invoke(windowHandle).map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.UnwatchClipboardMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    case 19:
                    {
                        global::JalriTro.ApplicationAction.PastedContents pastedAction = (global::JalriTro.ApplicationAction.PastedContents)action;
                        global::Microsoft.FSharp.Core.FSharpOption<string> pasted = pastedAction.item;
                        // The null test runs first so that Value is never read on None. StartsWith
                        // with one string argument compares using the current culture. Pasted text
                        // that does not begin with KeyMakerURIScheme, or no pasted text at all,
                        // leaves everything unchanged.
                        if (pasted != null && pasted.Value.StartsWith(global::DorraFen.EndPointVars.EndPointVars.KeyMakerURIScheme))
                        {
                            // The whole pasted string, scheme included, is handed to
                            // ReducePastedUri, which returns the resulting tuple.
                            return global::JalriTro.ApplicationReducer.ReducePastedUri(state, pasted.Value, null);
                        }
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty);
                    }

                    case 20:
                        // Clearing has no argument, and its outcome is turned into an action by
                        // ClearClipboardMapper.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::KmEnvironment.Environment.Current.clearClipboard.map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.ClearClipboardMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));

                    case 22:
                        // Credentials actions are delegated whole.
                        return global::JalriTro.ApplicationReducer.ReduceCredentialsAction(state, action, null);

                    case 23:
                    {
                        global::JalriTro.ApplicationAction.RetirementResult retirementAction = (global::JalriTro.ApplicationAction.RetirementResult)action;
                        global::Microsoft.FSharp.Core.FSharpResult<global::EltaRio.Basic.RetirementResponse, string> retirementResult = retirementAction.item;
                        // Any non-Ok retirement result clears the retirement field by passing null
                        // as the seventh constructor argument. It then emits a log of the error
                        // text, so a stale retirement value is not kept after a failed fetch.
                        if (retirementResult.Tag != 0)
                        {
                            return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(new global::JalriTro.ApplicationState(state.mode, state.core, state.toast, state.mainWindow, state.network, state.credentials, null, state.update, state.remoteConfig, state.desktopLogin, state.desktopLogin2, state.secureFleet, state.appInstanceId, state.serviceConnection, state.userVerification, state.importCredentials, state.exportCredential, state.isRedesign, state.recoveryKeys, state.refreshAzure, state.sid), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::JalriTro.ApplicationReducer.log<global::JalriTro.ApplicationAction>(retirementResult.ErrorValue), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                        }
                        // On Ok the whole result, not just its value, goes to
                        // ReduceRetirementResult together with the unchanged state.
                        return global::JalriTro.ApplicationReducer.ReduceRetirementResult(state, retirementResult, null);
                    }

                    case 24:
                    {
                        global::JalriTro.ApplicationAction.PowerChanged powerAction = (global::JalriTro.ApplicationAction.PowerChanged)action;
                        // Only PowerModes.Resume is acted on. Suspend and StatusChange events, and
                        // any other value, fall through to the unchanged, effect-free return.
                        if (powerAction.item == global::Microsoft.Win32.PowerModes.Resume)
                        {
                            // The log effect is listed first and the update request second. The
                            // update request is not dispatched directly: it is wrapped in
                            // subscribeOnDelay on the main scheduler with When.NewAfter(60000), so
                            // RequestUpdate is issued only after that delay.
                            global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction> logEffect = global::JalriTro.ApplicationReducer.log<global::JalriTro.ApplicationAction>("Power Resumed. Checking for update.");
                            global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction> requestUpdate = global::DaldaBex.Effect.pureEffect<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationAction.NewUpdate(global::JalriTro.UpdateAction.RequestUpdate));
                            return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(logEffect, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::KmEnvironment.Scheduler.subscribeOnDelay<global::JalriTro.ApplicationAction>(global::KmEnvironment.Environment.Current.mainScheduler, global::KmEnvironment.When.NewAfter(60000), requestUpdate), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty)));
                        }
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty);
                    }

                    case 25:
                    {
                        global::JalriTro.ApplicationAction.DeviceInfoRetrieved deviceInfoAction = (global::JalriTro.ApplicationAction.DeviceInfoRetrieved)action;
                        global::PelreTec.DeviceInfo deviceInfo = deviceInfoAction.item;
                        // The target path is derived only when core paths are known:
                        // DeviceInfo.json is combined with appDataPath, and combinePaths itself
                        // returns an option.
                        global::Microsoft.FSharp.Core.FSharpOption<global::JalriTro.CorePaths> corePaths = state.core.paths;
                        global::Microsoft.FSharp.Core.FSharpOption<string> deviceInfoPath = corePaths == null ? null : global::EltaRio.StringEx.combinePaths(corePaths.Value.appDataPath, "DeviceInfo.json");
                        // Without core paths, or if combining fails, the device info is dropped.
                        // Nothing is written, and this branch does not retry.
                        if (deviceInfoPath == null)
                        {
                            return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty);
                        }
                        // The JSON is produced with the PelreTec converter settings. Anything that
                        // reads DeviceInfo.json back has to use the same settings.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::KmEnvironment.Environment.Current.writeToFile.Invoke(new global::System.Tuple<string, string>(deviceInfoPath.Value, global::Newtonsoft.Json.JsonConvert.SerializeObject(deviceInfo, global::PelreTec.Converter.Settings))).map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.DeviceInfoWriteMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    case 26:
                    {
                        global::JalriTro.ApplicationAction.EnrollInDesktopLogin enrollAction = (global::JalriTro.ApplicationAction.EnrollInDesktopLogin)action;
                        // A fresh event logger is requested from the environment, and the mapper
                        // is built with item2 first and item1 second. Its constructor order
                        // decides how those values are read, so reordering either side changes the
                        // meaning.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.effectMap<global::BIEventClient.IEventLogger, global::JalriTro.ApplicationAction>(new global::JalriTro.ApplicationReducer.EnrollLoggerMapper(enrollAction.item2, enrollAction.item1), global::KmEnvironment.Environment.Current.@event.newLogger), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    case 27:
                    {
                        global::JalriTro.ApplicationAction.UnEnrollInDesktopLogin unEnrollAction = (global::JalriTro.ApplicationAction.UnEnrollInDesktopLogin)action;
                        // Like the enroll branch, but UnEnrollLoggerMapper receives item1 first
                        // and item2 second, the reverse of the enroll branch.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.effectMap<global::BIEventClient.IEventLogger, global::JalriTro.ApplicationAction>(new global::JalriTro.ApplicationReducer.UnEnrollLoggerMapper(unEnrollAction.item1, unEnrollAction.item2), global::KmEnvironment.Environment.Current.@event.newLogger), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    case 28:
                    {
                        global::JalriTro.ApplicationAction.EditDesktopLoginEnrollment editAction = (global::JalriTro.ApplicationAction.EditDesktopLoginEnrollment)action;
                        // Converts the request into a DesktopLogin EditSettings action carrying
                        // the same item, leaving the desktop-login reducer to handle the edit.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.pureEffect<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationAction.NewDesktopLogin(global::JalriTro.DLAction.NewEditSettings(editAction.item))), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    case 29:
                        // Service connection actions are delegated. They are also the target of
                        // the Initialize dispatched after core start-up.
                        return global::JalriTro.ApplicationReducer.ReduceServiceConnectionAction(state, action, null);

                    case 30:
                        // Import actions are delegated whole, while export actions are partly
                        // handled inline below.
                        return global::JalriTro.ApplicationReducer.ReduceImportCredentialsAction(state, action, null);

                    case 31:
                    {
                        global::JalriTro.ApplicationAction.ExportCredential exportAction = (global::JalriTro.ApplicationAction.ExportCredential)action;
                        global::JalriTro.ExportCredentialAction exportCredentialAction = exportAction.item;
                        // Each handled export tag maps to a page change on the main window. Tag 10
                        // goes to the export reducer, and every other tag is ignored.
                        switch (exportCredentialAction.Tag)
                        {
                            case 1:
                                // Inner tag 1 opens the ExportCredential page.
                                return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.pureEffect<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationAction.NewMainWindow(global::JalriTro.MainWindowAction.NewNavigate(global::JalriTro.MainWindowPage.ExportCredential))), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                            case 3:
                                // Inner tag 3 returns to the home page.
                                return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.pureEffect<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationAction.NewMainWindow(global::JalriTro.MainWindowAction.NavigateHome)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                            case 5:
                            {
                                global::JalriTro.ExportCredentialAction.NavigateExportV3 navigateAction = (global::JalriTro.ExportCredentialAction.NavigateExportV3)exportCredentialAction;
                                // For NavigateExportV3, the ExportCamera page opens only when
                                // item1's union tag is 0. Any other tag for item1 leaves the state
                                // unchanged with no effects.
                                if (navigateAction.item1.Tag == 0)
                                {
                                    return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.pureEffect<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationAction.NewMainWindow(global::JalriTro.MainWindowAction.NewNavigate(global::JalriTro.MainWindowPage.ExportCamera))), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                                }
                                return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty);
                            }
                            case 7:
                                // Inner tag 7 navigates to the Credentials page.
                                return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.pureEffect<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationAction.NewMainWindow(global::JalriTro.MainWindowAction.NewNavigate(global::JalriTro.MainWindowPage.Credentials))), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                            case 10:
                                // Unlike the outer delegations, this call passes the unwrapped
                                // ExportCredentialAction rather than the ApplicationAction.
                                return global::JalriTro.ApplicationReducer.ReduceExportCredentialAction(state, exportCredentialAction, null);
                            default:
                                // Other export actions change nothing here.
                                return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty);
                        }
                    }

                    case 32:
                    {
                        global::JalriTro.ApplicationAction.SetApplicationRedesign redesignAction = (global::JalriTro.ApplicationAction.SetApplicationRedesign)action;
                        bool isRedesign = redesignAction.item;
                        // Updates isRedesign in the copied state and, in the same step, sends the
                        // same flag to the environment's setApplicationRedesign. The stored flag
                        // and the environment setting therefore come from one value, and that
                        // call's outcome is mapped by RedesignSetMapper.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(new global::JalriTro.ApplicationState(state.mode, state.core, state.toast, state.mainWindow, state.network, state.credentials, state.retirement, state.update, state.remoteConfig, state.desktopLogin, state.desktopLogin2, state.secureFleet, state.appInstanceId, state.serviceConnection, state.userVerification, state.importCredentials, state.exportCredential, isRedesign, state.recoveryKeys, state.refreshAzure, state.sid), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::KmEnvironment.Environment.Current.setApplicationRedesign.Invoke(isRedesign).map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.RedesignSetMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    case 35:
                        // Runs the kmc mockPasswordChanged effect without touching the state, and
                        // maps its completion with MockPasswordChangedMapper.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::KmEnvironment.Environment.Current.kmc.mockPasswordChanged.map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.MockPasswordChangedMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));

                    case 36:
                    {
                        global::JalriTro.ApplicationAction.MockAzureRefresh mockAzureAction = (global::JalriTro.ApplicationAction.MockAzureRefresh)action;
                        global::ZendaLix.ServiceMessages.QueryUserEnrollmentResponse enrollmentResponse = mockAzureAction.item;
                        // Wraps the supplied enrollment response in a RefreshAzureEnrollment
                        // StartRefresh action, so the refresh flow runs through its own tag.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.pureEffect<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationAction.NewRefreshAzureEnrollment(global::JalriTro.DLRefreshAzureAction.NewStartRefresh(enrollmentResponse))), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    case 37:
                    {
                        global::JalriTro.ApplicationAction.StartUpdate startUpdateAction = (global::JalriTro.ApplicationAction.StartUpdate)action;
                        // Builds the start-update call from the action's string and
                        // ForceUpdateErrorType, packed as a tuple.
                        global::DaldaBex.Effect.Effect<global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string>> startUpdate = global::KmEnvironment.Environment.Current.kmc.startUpdate.Invoke(new global::System.Tuple<string, global::DalriLio.ForceUpdateErrorType>(startUpdateAction.item1, startUpdateAction.item2));
                        // subscribeOn moves the start-update work to the background scheduler.
                        global::DaldaBex.Effect.Effect<global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string>> backgroundStartUpdate = global::KmEnvironment.Scheduler.subscribeOn<global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string>>(global::KmEnvironment.Environment.Current.backgroundScheduler, startUpdate);
                        // observeOn delivers the result back on the main scheduler before
                        // StartUpdateResultMapper turns the Unit-or-error result into an action.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.effectMap<global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string>, global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.StartUpdateResultMapper.Instance, global::KmEnvironment.Scheduler.observeOn<global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string>>(global::KmEnvironment.Environment.Current.mainScheduler, backgroundStartUpdate)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    case 38:
                    {
                        global::JalriTro.ApplicationAction.StartUpdateCompleted startCompletedAction = (global::JalriTro.ApplicationAction.StartUpdateCompleted)action;
                        // The completion outcome is only logged, with one message for error and
                        // one for success. Neither path stores anything in state.
                        if (startCompletedAction.item.Tag != 0)
                        {
                            return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::JalriTro.ApplicationReducer.log<Nothing>("Error staring update").map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.StartUpdateErrorLogMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                        }
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::JalriTro.ApplicationReducer.log<Nothing>("StartUpdate completed successfully.").map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.StartUpdateSuccessLogMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    case 39:
                    {
                        global::DaldaBex.Effect.Effect<global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string>> cancelUpdate = global::KmEnvironment.Environment.Current.kmc.cancelUpdate;
                        // Same scheduling as start-update: the cancel work runs on the background
                        // scheduler and its result is observed on the main scheduler.
                        global::DaldaBex.Effect.Effect<global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string>> backgroundCancelUpdate = global::KmEnvironment.Scheduler.subscribeOn<global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string>>(global::KmEnvironment.Environment.Current.backgroundScheduler, cancelUpdate);
                        // CancelUpdateResultMapper turns the Unit-or-error result of the cancel
                        // call into an action.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.effectMap<global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string>, global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.CancelUpdateResultMapper.Instance, global::KmEnvironment.Scheduler.observeOn<global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string>>(global::KmEnvironment.Environment.Current.mainScheduler, backgroundCancelUpdate)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    case 40:
                    {
                        global::JalriTro.ApplicationAction.CancelUpdateCompleted cancelCompletedAction = (global::JalriTro.ApplicationAction.CancelUpdateCompleted)action;
                        // Either outcome of cancelling produces a single log effect and no state
                        // change.
                        if (cancelCompletedAction.item.Tag != 0)
                        {
                            return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::JalriTro.ApplicationReducer.log<Nothing>("Error cancelling update").map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.CancelUpdateErrorLogMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                        }
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::JalriTro.ApplicationReducer.log<Nothing>("Cancel update completed successfully.").map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.CancelUpdateSuccessLogMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    case 41:
                    {
                        global::JalriTro.ApplicationAction.UserVerification verificationAction = (global::JalriTro.ApplicationAction.UserVerification)action;
                        global::JalriTro.UserVerificationAction userVerificationAction = verificationAction.item;
                        // Only inner tag 7, VerificationResult, is handled here. Other user
                        // verification actions produce nothing in this reducer.
                        if (userVerificationAction.Tag == 7)
                        {
                            global::JalriTro.UserVerificationAction.VerificationResult verificationResult = (global::JalriTro.UserVerificationAction.VerificationResult)userVerificationAction;
                            global::Microsoft.FSharp.Core.FSharpResult<bool, string> result = verificationResult.item2;
                            global::JalriTro.UserVerificationInternalRequest request = verificationResult.item1;
                            // Two effects in order, both keyed by request.contextId: first
                            // callPromptAction is called with the id and the bool-or-error result,
                            // then the prompt entry is removed. Swapping them would put the
                            // removal ahead of the call in the list.
                            return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::Microsoft.FSharp.Core.FSharpFunc<ulong, global::Microsoft.FSharp.Core.FSharpResult<bool, string>>.InvokeFast<global::DaldaBex.Effect.Effect<Nothing>>(global::KmEnvironment.Environment.Current.callPromptAction, request.contextId, result).map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.PromptCalledMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::KmEnvironment.Environment.Current.removePromptAction.Invoke(request.contextId).map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.PromptRemovedMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty)));
                        }
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty);
                    }

                    case 42:
                    {
                        global::JalriTro.ApplicationAction.VerifyUser verifyAction = (global::JalriTro.ApplicationAction.VerifyUser)action;
                        global::JalriTro.UserVerificationRequest request = verifyAction.item1;
                        global::System.Action<global::CaltaBex.Result<bool, string>> callback = verifyAction.item2;
                        // allocatePromptAction registers the caller's callback and yields an id of
                        // type ulong. PromptAllocatedMapper pairs that id with the original
                        // request to form the next action.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.effectMap<ulong, global::JalriTro.ApplicationAction>(new global::JalriTro.ApplicationReducer.PromptAllocatedMapper(request), global::KmEnvironment.Environment.Current.allocatePromptAction.Invoke(callback)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    case 43:
                    {
                        global::JalriTro.ApplicationAction.VerifyUserWithCredUI credUIAction = (global::JalriTro.ApplicationAction.VerifyUserWithCredUI)action;
                        global::JalriTro.UserVerificationRequest request = credUIAction.item1;
                        global::System.Action<global::CaltaBex.Result<bool, string>> callback = credUIAction.item2;
                        // Same allocation as VerifyUser. Only the mapper differs, so
                        // CredUIPromptAllocatedMapper decides what follows once the id is known.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.effectMap<ulong, global::JalriTro.ApplicationAction>(new global::JalriTro.ApplicationReducer.CredUIPromptAllocatedMapper(request), global::KmEnvironment.Environment.Current.allocatePromptAction.Invoke(callback)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    case 44:
                    {
                        global::JalriTro.ApplicationAction.VerifyUserWithUserConsent consentAction = (global::JalriTro.ApplicationAction.VerifyUserWithUserConsent)action;
                        global::JalriTro.UserVerificationRequest request = consentAction.item1;
                        global::System.Action<global::CaltaBex.Result<bool, string>> callback = consentAction.item2;
                        // Same allocation again, with UserConsentPromptAllocatedMapper choosing
                        // the follow-up for the user-consent path.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.effectMap<ulong, global::JalriTro.ApplicationAction>(new global::JalriTro.ApplicationReducer.UserConsentPromptAllocatedMapper(request), global::KmEnvironment.Environment.Current.allocatePromptAction.Invoke(callback)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    case 45:
                    {
                        global::JalriTro.ApplicationAction.BiometricChangedEvent biometricAction = (global::JalriTro.ApplicationAction.BiometricChangedEvent)action;
                        string eventSid = biometricAction.item2;
                        global::Microsoft.FSharp.Core.FSharpOption<string> sid = state.sid;
                        // Without a stored SID, the event cannot be matched, so it is only logged
                        // and no update runs.
                        if (sid == null)
                        {
                            return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::KmEnvironment.Environment.Current.log.Invoke("SID not set for biometric changed event.").map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.MissingSidLogMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                        }
                        // string.Equals compares ordinally and is case-sensitive. For example, a
                        // stored sid of "S-1" and an event sid of "s-1" do not match, and the
                        // event is silently ignored.
                        if (!string.Equals(eventSid, sid.Value))
                        {
                            return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty);
                        }
                        // When the SIDs match, this log effect comes first in the list.
                        global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction> logEffect = global::KmEnvironment.Environment.Current.log.Invoke("Biometric Changed Event triggered.").map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.BiometricChangedLogMapper.Instance);
                        global::DaldaBex.Effect.Effect<global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string>> updateBiometricTime = global::KmEnvironment.Environment.Current.updateBiometricTime;
                        global::DaldaBex.Effect.Effect<global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string>> backgroundUpdate = global::KmEnvironment.Scheduler.subscribeOn<global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string>>(global::KmEnvironment.Environment.Current.backgroundScheduler, updateBiometricTime);
                        // updateBiometricTime runs on the background scheduler, and its result is
                        // observed on the main scheduler and mapped with
                        // BiometricUpdateResultMapper. The state is never changed by this branch.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(logEffect, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::DaldaBex.Effect.effectMap<global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string>, global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.BiometricUpdateResultMapper.Instance, global::KmEnvironment.Scheduler.observeOn<global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string>>(global::KmEnvironment.Environment.Current.mainScheduler, backgroundUpdate)), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty)));
                    }

                    case 46:
                    {
                        global::JalriTro.ApplicationAction.BiometricTimestampResult timestampAction = (global::JalriTro.ApplicationAction.BiometricTimestampResult)action;
                        global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string> timestampResult = timestampAction.item;
                        // A failed timestamp write logs its error text after the fixed prefix.
                        // Success logs a fixed message, and neither path changes state.
                        if (timestampResult.Tag != 0)
                        {
                            return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::KmEnvironment.Environment.Current.log.Invoke(string.Concat("Biometric timestamp write error: ", timestampResult.ErrorValue)).map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.BiometricTimestampErrorLogMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                        }
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Cons(global::KmEnvironment.Environment.Current.log.Invoke("Biometric timestamp successfully updated.").map<global::JalriTro.ApplicationAction>(global::JalriTro.ApplicationReducer.BiometricTimestampLogMapper.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty));
                    }

                    default:
                        // Tags with no case of their own, such as 0, 8, 10, 13 to 15, 21, 33 and
                        // 34, return the same state and an empty effect list.
                        return new global::System.Tuple<global::JalriTro.ApplicationState, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::DaldaBex.Effect.Effect<global::JalriTro.ApplicationAction>>.Empty);
                }
            }
        }
    }
}
