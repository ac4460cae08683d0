/*
 * Routes application actions to follow-up effects without ever building a new state. Every reducer
 * here returns the incoming ApplicationState unchanged, paired with an F# list of
 * Effect<ApplicationAction>. ReduceDesktopLoginAction is the entry for desktop-login actions and
 * hands enrollment and edit-settings cases to ReduceEnrollmentAction and ReduceEditSettingsAction.
 * ReduceCredentialsAction and ReduceServiceConnectionAction handle credential results and service
 * messages. Most branches re-dispatch another ApplicationAction through pureEffect, a few call
 * services on KmEnvironment.Environment.Current, and unmatched tags yield an empty list.
 * IsNoneOrEmpty is the shared test for optional collections.
 */
using System;
using System.Collections.Generic;
using static EltaRio.Basic;
using QuavaLin;
using ZendaLix.ServiceMessages;
using DaldaBex;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using static DaldaBex.Effect;

namespace JalriTro
{
    public static partial class ApplicationReducer
    {
        /// <summary>
        /// Expects a to be the DLAction.EnrollAction case, because the cast below throws
        /// InvalidCastException for any other case. ReduceDesktopLoginAction calls it only for tag
        /// 3. The result is chosen by the inner DLEnrollmentAction tag, and the state passes
        /// through untouched.
        /// </summary>
        internal static Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>> ReduceEnrollmentAction(ApplicationState state, DLAction a, Unit unitVar)
        {
            DLAction.EnrollAction enrollAction = (DLAction.EnrollAction)a;
            DLEnrollmentAction item = enrollAction.item;
            switch (item.Tag)
            {
                // Validation runs only against the credential currently selected in state.alj. If
                // there is no credentials state or no selection, effects stays empty and nothing
                // is dispatched.
                case 3:
                    {
                        DLEnrollmentAction.ValidateCredential validateCredential = (DLEnrollmentAction.ValidateCredential)item;
                        string credentialId = validateCredential.item;
                        FSharpFunc<bool, ApplicationAction> toAction = CredentialValidationFuncs.aqf;
                        FSharpOption<CredentialsState> credentialsState = state.alj;
                        // An F# None option is null here, so each null check stands for "None" at
                        // that level of the nesting.
                        FSharpOption<SelectedCredential> selected = credentialsState != null ? credentialsState.Value.selectedCredential : null;
                        FSharpList<Effect<ApplicationAction>> effects = FSharpList<Effect<ApplicationAction>>.Empty;
                        if (selected != null)
                        {
                            ICredential credential = selected.Value.chosenCredential;
                            // string.Equals is an ordinal comparison, and two null IDs count as
                            // equal. Only an exact match reaches the environment's
                            // validateCredential service.
                            if (string.Equals(credential.ID, credentialId))
                            {
                                // The bool that the validation effect produces is turned into an
                                // ApplicationAction by toAction, so the reducer never sees the
                                // result directly.
                                effects = FSharpList<Effect<ApplicationAction>>.Cons(Effect.effectMap<bool, ApplicationAction>(toAction, KmEnvironment.Environment.Current.dlEnroll.validateCredential.Invoke(credential)), FSharpList<Effect<ApplicationAction>>.Empty);
                            }
                            else
                            {
                                // A mismatched ID never calls the service. The effect is built
                                // from the constant false and mapped through the same toAction, so
                                // the rest of the app receives a false result.
                                effects = FSharpList<Effect<ApplicationAction>>.Cons(Effect.effectMap<bool, ApplicationAction>(toAction, Effect<bool>.__n0e9efe4d1b1b67cd996719c2(false)), FSharpList<Effect<ApplicationAction>>.Empty);
                            }
                        }
                        return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, effects);
                    }
                // Tag 18 only asks the credentials reducer to re-check enrollment by dispatching
                // CredentialsAction.CheckEnrollment.
                case 18:
                    {
                        return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Cons(Effect.pureEffect<ApplicationAction>(ApplicationAction.NewCredentials(CredentialsAction.CheckEnrollment)), FSharpList<Effect<ApplicationAction>>.Empty));
                    }
                case 19:
                    {
                        // Tag 19 is handled entirely by apa, whose tuple is returned as is.
                        return apa(state, item, null);
                    }
                case 20:
                    {
                        // Tag 20 unpacks the three fields of PublishRecoveryKeys and hands them to
                        // the recovery-keys reducer as ApplyKeys in the same item1, item2, item3
                        // order.
                        DLEnrollmentAction.PublishRecoveryKeys publishRecoveryKey = (DLEnrollmentAction.PublishRecoveryKeys)item;
                        string[] item3 = publishRecoveryKey.item3;
                        string item2 = publishRecoveryKey.item2;
                        string item1 = publishRecoveryKey.item1;
                        return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Cons(Effect.pureEffect<ApplicationAction>(ApplicationAction.NewDLRecoveryKeys(DLRecoveryKeysAction.NewApplyKeys(item1, item2, item3))), FSharpList<Effect<ApplicationAction>>.Empty));
                    }
                // Every other enrollment tag is ignored: the state comes back with no effects.
                default:
                    {
                        return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Empty);
                    }
            }
        }

        /// <summary>
        /// Expects the DLEditSettingsAction.Navigate case, because the cast throws otherwise.
        /// ReduceDesktopLoginAction calls it only when the tag is 13. It translates the requested
        /// settings view into a main-window navigation.
        /// </summary>
        internal static Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>> ReduceEditSettingsAction(ApplicationState state, DLEditSettingsAction action, Unit unitVar)
        {
            DLEditSettingsAction.Navigate navigate = (DLEditSettingsAction.Navigate)action;
            DLEditSettingsView item = navigate.item;
            switch (item.Tag)
            {
                // View tag 1 goes to the VerifyPIN page.
                case 1:
                    {
                        return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Cons(Effect.pureEffect<ApplicationAction>(ApplicationAction.NewMainWindow(MainWindowAction.NewNavigate(MainWindowPage.VerifyPIN))), FSharpList<Effect<ApplicationAction>>.Empty));
                    }
                case 2:
                    {
                        DLEditSettingsView.DLCapturePIN dLCapturePIN = (DLEditSettingsView.DLCapturePIN)item;
                        // For PIN capture, the inner tag picks the step: tag 1 goes to ConfirmPIN,
                        // and every other inner tag goes to CreatePIN.
                        if (dLCapturePIN.item.Tag == 1)
                        {
                            return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Cons(Effect.pureEffect<ApplicationAction>(ApplicationAction.NewMainWindow(MainWindowAction.NewNavigate(MainWindowPage.ConfirmPIN))), FSharpList<Effect<ApplicationAction>>.Empty));
                        }
                        return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Cons(Effect.pureEffect<ApplicationAction>(ApplicationAction.NewMainWindow(MainWindowAction.NewNavigate(MainWindowPage.CreatePIN))), FSharpList<Effect<ApplicationAction>>.Empty));
                    }
                case 3:
                    {
                        DLEditSettingsView.DLCaptureFingerprints dLCaptureFingerprint = (DLEditSettingsView.DLCaptureFingerprints)item;
                        // For fingerprint capture, inner tag 1 opens EnrollFingerprint and tag 2
                        // opens EnrollFingerprintScan. Any other inner tag dispatches nothing,
                        // unlike the PIN branch, which always navigates.
                        switch (dLCaptureFingerprint.item.Tag)
                        {
                            case 1:
                                {
                                    return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Cons(Effect.pureEffect<ApplicationAction>(ApplicationAction.NewMainWindow(MainWindowAction.NewNavigate(MainWindowPage.EnrollFingerprint))), FSharpList<Effect<ApplicationAction>>.Empty));
                                }
                            case 2:
                                {
                                    return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Cons(Effect.pureEffect<ApplicationAction>(ApplicationAction.NewMainWindow(MainWindowAction.NewNavigate(MainWindowPage.EnrollFingerprintScan))), FSharpList<Effect<ApplicationAction>>.Empty));
                                }
                            default:
                                {
                                    return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Empty);
                                }
                        }
                    }
                // Tag 0 and any tag not matched above fall back to the EditEnrollment page.
                default:
                    {
                        return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Cons(Effect.pureEffect<ApplicationAction>(ApplicationAction.NewMainWindow(MainWindowAction.NewNavigate(MainWindowPage.EditEnrollment))), FSharpList<Effect<ApplicationAction>>.Empty));
                    }
            }
        }

        /// <summary>
        /// Entry point for ApplicationAction.DesktopLogin, because the cast throws for any other
        /// case. It switches on the wrapped DLAction tag, and tags other than 3, 4, 5 and 7 produce
        /// no effects.
        /// </summary>
        internal static Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>> ReduceDesktopLoginAction(ApplicationState state, ApplicationAction action, Unit unitVar)
        {
            ApplicationAction.DesktopLogin desktopLogin = (ApplicationAction.DesktopLogin)action;
            DLAction item = desktopLogin.item;
            switch (item.Tag)
            {
                case 3:
                    {
                        return ReduceEnrollmentAction(state, item, null);
                    }
                case 4:
                    {
                        DLAction.EditSettingsAction editSettingsAction = (DLAction.EditSettingsAction)item;
                        DLEditSettingsAction dLEditSettingsAction = editSettingsAction.item;
                        // Only inner tag 13, which ReduceEditSettingsAction casts as Navigate, is
                        // forwarded. Every other edit-settings action is dropped here.
                        if (dLEditSettingsAction.Tag == 13)
                        {
                            return ReduceEditSettingsAction(state, dLEditSettingsAction, null);
                        }
                        return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Empty);
                    }
                case 5:
                    {
                        DLAction.UnenrollAction unenrollAction = (DLAction.UnenrollAction)item;
                        DLUnenrollAction dLUnenrollAction = unenrollAction.item;
                        // Only the UnenrollSuccess case (tag 12) does anything. Other unenroll
                        // outcomes produce no effects.
                        if (dLUnenrollAction.Tag == 12)
                        {
                            DLUnenrollAction.UnenrollSuccess unenrollSuccess = (DLUnenrollAction.UnenrollSuccess)dLUnenrollAction;
                            string item1 = unenrollSuccess.item;
                            FSharpOption<CredentialsState> credentialsState = state.alj;
                            FSharpOption<SelectedCredential> selected = credentialsState != null ? credentialsState.Value.selectedCredential : null;
                            // Enrollment is re-checked only when the unenrolled ID matches the
                            // selected credential. With no selection, or with a different ID, the
                            // list stays empty.
                            if (selected != null && string.Equals(selected.Value.chosenCredential.ID, item1))
                            {
                                return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Cons(Effect.pureEffect<ApplicationAction>(ApplicationAction.NewCredentials(CredentialsAction.CheckEnrollment)), FSharpList<Effect<ApplicationAction>>.Empty));
                            }
                            return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Empty);
                        }
                        return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Empty);
                    }
                case 7:
                    {
                        // Tag 7 navigates home only while the main window mode is Opened. In any
                        // other mode nothing is dispatched.
                        if (state.alh.akh is MainWindowMode.Opened)
                        {
                            return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Cons(Effect.pureEffect<ApplicationAction>(ApplicationAction.NewMainWindow(MainWindowAction.NavigateHome)), FSharpList<Effect<ApplicationAction>>.Empty));
                        }
                        return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Empty);
                    }
                default:
                    {
                        return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Empty);
                    }
            }
        }

        /// <summary>
        /// Treats a missing option (null, i.e. None) and a present but empty collection the same
        /// way. For example, None and Some of an empty array both return true, while Some of a
        /// one-item array returns false. TItem must be given explicitly, because it cannot be
        /// inferred from the option type.
        /// </summary>
        internal static bool IsNoneOrEmpty<TCollection, TItem>(FSharpOption<TCollection> x)
        where TCollection : IEnumerable<TItem>
        {
            if (x == null)
            {
                return true;
            }
            return SeqModule.IsEmpty<TItem>(x.Value);
        }

        /// <summary>
        /// Expects the ApplicationAction.Credentials case. Only tags 3, 7 and 10 are handled, and
        /// every other tag reaches the empty return at the end.
        /// </summary>
        internal static Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>> ReduceCredentialsAction(ApplicationState state, ApplicationAction action, Unit unitVar)
        {
            ApplicationAction.Credentials credential = (ApplicationAction.Credentials)action;
            CredentialsAction item = credential.item;
            switch (item.Tag)
            {
                case 3:
                    {
                        CredentialsAction.AllCredentialsResult allCredentialsResult = (CredentialsAction.AllCredentialsResult)item;
                        FSharpOption<ICredential[]> r = allCredentialsResult.item;
                        FSharpOption<CredentialsState> fSharpOption = state.alj;
                        // The previous credentials are read from the state before the new result
                        // is applied. With no credentials state they are None, and IsNoneOrEmpty
                        // treats that like an empty array.
                        FSharpOption<ICredential[]> previousCredentials = fSharpOption != null ? FSharpOption<ICredential[]>.Some(fSharpOption.Value.credentialArray) : null;
                        ApplicationAction applicationAction = ApplicationAction.NewMainWindow(MainWindowAction.NewOnboarding(OnboardingAction.NewSetSkip(true)));
                        ApplicationAction applicationAction1 = ApplicationAction.NewMainWindow(MainWindowAction.NewNavigate(MainWindowPage.Credentials));
                        bool flag = IsNoneOrEmpty<ICredential[], ICredential>(previousCredentials);
                        bool flag1 = IsNoneOrEmpty<ICredential[], ICredential>(r);
                        MainWindowMode mainWindowMode = state.alh.akh;
                        FSharpList<Effect<ApplicationAction>> fSharpLists;
                        // Effects are emitted only on the step from "no credentials" to "some
                        // credentials": previous empty or None, and the new result non-empty. For
                        // example, previous Some([]) with a result of Some([c]) gives flag true
                        // and flag1 false, so the else branch runs. Previous Some([c]) with any
                        // result, or a result that is None or empty, dispatches nothing.
                        if (!flag || flag1)
                        {
                            fSharpLists = FSharpList<Effect<ApplicationAction>>.Empty;
                        }
                        else
                        {
                            if (mainWindowMode is MainWindowMode.Opened)
                            {
                                // With the window open, SetSkip(true) is dispatched first and
                                // navigation to the Credentials page second. With the window not
                                // open, only SetSkip is dispatched, so onboarding is still skipped
                                // without forcing a page change.
                                fSharpLists = FSharpList<Effect<ApplicationAction>>.Cons(Effect.pureEffect<ApplicationAction>(applicationAction), FSharpList<Effect<ApplicationAction>>.Cons(Effect.pureEffect<ApplicationAction>(applicationAction1), FSharpList<Effect<ApplicationAction>>.Empty));
                            }
                            else
                            {
                                fSharpLists = FSharpList<Effect<ApplicationAction>>.Cons(Effect.pureEffect<ApplicationAction>(applicationAction), FSharpList<Effect<ApplicationAction>>.Empty);
                            }
                        }
                        return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, fSharpLists);
                    }
                case 7:
                    {
                        CredentialsAction.UpdateAllCredentialInfoResponse updateAllCredentialInfoResponse = (CredentialsAction.UpdateAllCredentialInfoResponse)item;
                        FSharpResult<RetirementResponse, string> r1 = updateAllCredentialInfoResponse.item;
                        // Tag 7 passes the retirement result through unchanged, error or not, as a
                        // RetirementResult action.
                        return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Cons(Effect.pureEffect<ApplicationAction>(ApplicationAction.NewRetirementResult(r1)), FSharpList<Effect<ApplicationAction>>.Empty));
                    }
                case 10:
                    {
                        CredentialsAction.AzureRefreshEnrollmentResult azureRefreshEnrollmentResult = (CredentialsAction.AzureRefreshEnrollmentResult)item;
                        FSharpResult<QueryUserEnrollmentResponse, string> queryUserEnrollmentResponse = azureRefreshEnrollmentResult.item;
                        // FSharpResult tag 0 is Ok. An Error result is dropped without logging or
                        // any effect.
                        if (queryUserEnrollmentResponse.Tag != 0)
                        {
                            return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Empty);
                        }
                        QueryUserEnrollmentResponse resultValue = queryUserEnrollmentResponse.ResultValue;
                        // The successful enrollment query starts the Azure refresh flow through
                        // StartRefresh.
                        return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Cons(Effect.pureEffect<ApplicationAction>(ApplicationAction.NewRefreshAzureEnrollment(DLRefreshAzureAction.NewStartRefresh(resultValue))), FSharpList<Effect<ApplicationAction>>.Empty));
                    }
            }
            return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Empty);
        }

        internal static Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>> ReduceServiceConnectionAction(ApplicationState state, ApplicationAction action, Unit unitVar)
        {
            // The collector is filled only in the password-changed branch, where effects are added
            // conditionally. Close turns what was added into the F# list, keeping the order of the
            // Add calls.
            ListCollector<Effect<ApplicationAction>> listCollector = new ListCollector<Effect<ApplicationAction>>();
            ApplicationAction.ServiceConnection serviceConnection = (ApplicationAction.ServiceConnection)action;
            ServiceConnectionAction item = serviceConnection.item;
            // Only the Message case (tag 3) carries a service message. Every other connection
            // action yields no effects.
            if (item.Tag != 3)
            {
                return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Empty);
            }
            ServiceConnectionAction.Message message = (ServiceConnectionAction.Message)item;
            // Item1 is the message name, compared ordinally below, and Item2 is its payload
            // string.
            string item1 = message.item.Item1;
            string item2 = message.item.Item2;
            if (string.Equals(item1, "UpdateRecoveryKeys"))
            {
                // Recovery-key updates are forwarded with the raw payload. Parsing is left to the
                // recovery-keys reducer.
                return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Cons(Effect.pureEffect<ApplicationAction>(ApplicationAction.NewDLRecoveryKeys(DLRecoveryKeysAction.NewRecoveryKeysMessage(item2))), FSharpList<Effect<ApplicationAction>>.Empty));
            }
            else if (string.Equals(item1, "NotifyPasswordChanged"))
            {
                NotifyPasswordChanged nonNull = NotifyPasswordChanged.FromJSON(item2);
                // F# generic equality against null detects a payload that FromJSON could not turn
                // into an object. That case yields a single log effect and nothing else.
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<NotifyPasswordChanged>(nonNull, null))
                {
                    return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Cons(log<ApplicationAction>("Failed to parse password changed message."), FSharpList<Effect<ApplicationAction>>.Empty));
                }
                ApplicationState applicationState = state;
                // The %P() placeholder is filled from the object array, so the log line carries
                // the parsed Success value. The log is added before the toast, so it comes first
                // in the resulting list.
                listCollector.Add(log<ApplicationAction>(PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, bool>("Received password changed message. Success: %P()", new object[] { nonNull.Success }, null))));
                // The error toast is added only on failure. A successful change yields just the
                // log effect.
                if (!nonNull.Success)
                {
                    listCollector.Add(Effect.pureEffect<ApplicationAction>(ApplicationAction.NewToast(ToastAction.NewShowToast(EltaRio.Notifications.Toast.NewError(KmLocalization.Localization.passwordChangedFailure)))));
                }
                return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(applicationState, listCollector.Close());
            }
            else if (!string.Equals(item1, "UpdateProgress"))
            {
                return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Empty);
            }
            // UpdateProgress hands the payload to the environment's updateProgress service. The
            // effect it returns is mapped through UpdateProgressMapper.aqg so that it yields
            // ApplicationAction values.
            return new Tuple<ApplicationState, FSharpList<Effect<ApplicationAction>>>(state, FSharpList<Effect<ApplicationAction>>.Cons(KmEnvironment.Environment.Current.kmc.updateProgress.Invoke(item2).map<ApplicationAction>(UpdateProgressMapper.aqg), FSharpList<Effect<ApplicationAction>>.Empty));
        }

        /// <summary>
        /// Wraps icon in a ToastIconHandler, which as an FSharpFunc takes an optional string and
        /// returns a list of effects. What it produces is decided inside that class.
        /// </summary>
        internal static FSharpFunc<FSharpOption<string>, FSharpList<Effect<ApplicationAction>>> CreateToastIconHandler(EltaRio.Notifications.ToastIcon icon)
        {
            return new ToastIconHandler(icon);
        }
    }
}
