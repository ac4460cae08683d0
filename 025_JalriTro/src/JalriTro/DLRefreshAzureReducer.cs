/*
 * Runs an Azure enrollment refresh as a reducer. Each step takes the optional refresh state and
 * one DLRefreshAzureAction, and returns the next state plus a list of effects whose results come
 * back as further actions. StartRefresh seeds the state and requests user validation. A true
 * validation starts publishing the stored key bytes, and a successful publish ends with
 * RefreshComplete(true). An authentication error, a publish error, or a false validation whose
 * join type tag is 3 or 4 schedules a retry that asks for validation again after the delay.
 * RefreshComplete drops the state, and every other action needs the state present.
 */
using System;
using System.Diagnostics;
using AppStateHolders;
using ZendaLix.ServiceMessages;
using KmEnvironment;
using DaldaBex;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static DaldaBex.Effect;
using Environment = KmEnvironment.Environment;

namespace JalriTro
{
    /// <summary>
    /// Holds static functions and singleton function objects with no fields of their own. State is
    /// always passed in and returned. The only outside state read is Environment.Current, for
    /// logging, fatal reports, the main scheduler and the enrollment-refreshed effect.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class DLRefreshAzureReducer
    {
        /// <summary>
        /// Prefixes the message twice, so logRefreshAzureError("JoinType is not set??") logs "DL
        /// Enrollment: Refresh Azure Enrollment Error: JoinType is not set??". It returns an
        /// Effect&lt;Nothing&gt;, so callers pass it through map with one of the mapper classes
        /// below before it fits a list of Effect&lt;DLRefreshAzureAction&gt;.
        /// </summary>
        internal static Effect<Nothing> logRefreshAzureError(string msg)
        {
            string text = "Refresh Azure Enrollment Error: " + msg;
            return Environment.Current.log.Invoke("DL Enrollment: " + text);
        }

        /// <summary>
        /// Exposes the reducer held by RefreshAzureReducers. Its type pairs the optional refresh
        /// state with DLRefreshAzureAction, the same pair that RefreshStartReducerFunction and
        /// ReduceAction work on.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static DaldaBex.Reducer.Reducer<FSharpOption<DLRefreshAzureState>, DLRefreshAzureAction> baseDLRefreshAzureReducer => RefreshAzureReducers.RefreshReducer;

        /// <summary>
        /// Handles an Ok validation result. ReduceAction calls this only after ruling out the Error
        /// case, so ResultValue here never meets an Error. state is the option being reduced and s
        /// its unwrapped value. On true the refresh moves to publishing; on false the join type
        /// decides between retrying and stopping.
        /// </summary>
        internal static Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>> HandleUserValidated(FSharpOption<DLRefreshAzureState> state, DLRefreshAzureState s, FSharpResult<bool, string> result, Unit unitVar)
        {
            bool resultValue = result.ResultValue;
            // A false result never changes the state; the branch below only picks the follow-up
            // effects.
            if (!resultValue)
            {
                FSharpOption<DLEnrollmentUserState> ain = s.ain;
                // With no enrollment user state there is no join type to check, so the refresh is
                // logged as an error and ended with RefreshComplete(false).
                if (ain == null)
                {
                    return new Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>>(state, FSharpList<Effect<DLRefreshAzureAction>>.Cons(logRefreshAzureError("JoinType is not set??").map(JoinTypeMissingLogMapper.Instance), FSharpList<Effect<DLRefreshAzureAction>>.Cons(Effect.pureEffect(DLRefreshAzureAction.NewRefreshComplete(false)), FSharpList<Effect<DLRefreshAzureAction>>.Empty)));
                }

                DLEnrollmentUserState value = ain.Value;
                // Only tags 3 and 4 earn a retry. A false result with tag 3 yields just
                // ScheduleRetry. Any other tag logs "JoinType is not Hybrid or AzureAD" and emits
                // RefreshComplete(false).
                switch (value.JoinTypeValue.Tag)
                {
                    case 3:
                    case 4:
                        return new Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>>(state, FSharpList<Effect<DLRefreshAzureAction>>.Cons(Effect.pureEffect(DLRefreshAzureAction.ScheduleRetry), FSharpList<Effect<DLRefreshAzureAction>>.Empty));
                    default:
                        return new Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>>(state, FSharpList<Effect<DLRefreshAzureAction>>.Cons(logRefreshAzureError("JoinType is not Hybrid or AzureAD").map(JoinTypeInvalidLogMapper.Instance), FSharpList<Effect<DLRefreshAzureAction>>.Cons(Effect.pureEffect(DLRefreshAzureAction.NewRefreshComplete(false)), FSharpList<Effect<DLRefreshAzureAction>>.Empty)));
                }
            }

            // A true result requires both ain and its UserInfoOption to be Some, since both are
            // unwrapped with .Value. The new publish state takes that user info and the key bytes
            // kept in aim.
            DLAzurePublishState value2 = new DLAzurePublishState(s.ain.Value.UserInfoOption.Value, s.aim, "");
            FSharpOption<DLAzurePublishState> fSharpOption = FSharpOption<DLAzurePublishState>.Some(value2);
            // The state is rebuilt with aio set to the new publish state, while aik, ail, aim and
            // ain are carried over. The only effect is a StartPublish wrapped in PublishAzureCert,
            // carrying the same user info and key bytes.
            return new Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>>(FSharpOption<DLRefreshAzureState>.Some(new DLRefreshAzureState(s.aik, s.ail, s.aim, s.ain, fSharpOption)), FSharpList<Effect<DLRefreshAzureAction>>.Cons(Effect.pureEffect(DLRefreshAzureAction.NewPublishAzureCert(DLAzurePublishAction.NewStartPublish(s.ain.Value.UserInfoOption.Value, s.aim))), FSharpList<Effect<DLRefreshAzureAction>>.Empty));
        }

        /// <summary>
        /// Handles every action except the start request. It is reached only from
        /// RefreshStartReducerFunction after that has checked the state is not None, and the .Value
        /// just below relies on that. Only RefreshComplete and the true validation path change the
        /// state; every other branch returns it as it came.
        /// </summary>
        internal static Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>> ReduceAction(FSharpOption<DLRefreshAzureState> state, DLRefreshAzureAction action, Unit unitVar)
        {
            FSharpOption<DLRefreshAzureState> fSharpOption = state;
            DLRefreshAzureState value = fSharpOption.Value;
            // Tags follow the splitters below: 1 is ValidateUser and 2 is PublishAzureCert. Cases
            // 0, 2, 3, 4 and 5 are listed, and the default branch casts to ValidateUser, so only
            // tag 1 may reach it.
            switch (action.Tag)
            {
                default:
                    {
                        DLRefreshAzureAction.ValidateUser validateUser = (DLRefreshAzureAction.ValidateUser)action;
                        DLUserAction item = validateUser.item;
                        // Only UserValidated (tag 9) is acted on here. Any other user sub-action
                        // returns the state with no effects.
                        if (item.Tag == 9)
                        {
                            DLUserAction.UserValidated userValidated = (DLUserAction.UserValidated)item;
                            FSharpResult<bool, string> item2 = userValidated.item;
                            FSharpResult<bool, string> val = item2;
                            // Tag 1 of an FSharpResult is Error. The error text is appended to
                            // "Failed to authenticate user ", logged, and followed by
                            // ScheduleRetry, with the state unchanged.
                            if (val.Tag == 1)
                            {
                                string errorValue = val.ErrorValue;
                                FSharpOption<DLRefreshAzureState> state2 = state;
                                string msg = "Failed to authenticate user " + errorValue;
                                return new Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>>(state2, FSharpList<Effect<DLRefreshAzureAction>>.Cons(Environment.Current.log.Invoke(msg).map(AuthFailedLogMapper.Instance), FSharpList<Effect<DLRefreshAzureAction>>.Cons(Effect.pureEffect(DLRefreshAzureAction.ScheduleRetry), FSharpList<Effect<DLRefreshAzureAction>>.Empty)));
                            }

                            // An Ok result, whether true or false, is handed on to
                            // HandleUserValidated with the unwrapped state.
                            return HandleUserValidated(state, value, val, null);
                        }

                        return new Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>>(state, FSharpList<Effect<DLRefreshAzureAction>>.Empty);
                    }
                case 2:
                    {
                        DLRefreshAzureAction.PublishAzureCert publishAzureCert = (DLRefreshAzureAction.PublishAzureCert)action;
                        DLAzurePublishAction item3 = publishAzureCert.item;
                        // Only PublishAzureCertResult (tag 5) matters here. Other publish
                        // sub-actions leave the state as it is and add no effects.
                        if (item3.Tag == 5)
                        {
                            DLAzurePublishAction.PublishAzureCertResult publishAzureCertResult = (DLAzurePublishAction.PublishAzureCertResult)item3;
                            FSharpResult<Unit, string> item2 = publishAzureCertResult.item;
                            FSharpResult<Unit, string> val2 = item2;
                            // A failed key write is logged and retried the same way as a failed
                            // authentication. The Ok case below completes the refresh with true.
                            if (val2.Tag == 1)
                            {
                                string errorValue2 = val2.ErrorValue;
                                FSharpOption<DLRefreshAzureState> state3 = state;
                                string msg2 = "Failed to write key to Azure " + errorValue2;
                                return new Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>>(state3, FSharpList<Effect<DLRefreshAzureAction>>.Cons(Environment.Current.log.Invoke(msg2).map(KeyWriteFailedLogMapper.Instance), FSharpList<Effect<DLRefreshAzureAction>>.Cons(Effect.pureEffect(DLRefreshAzureAction.ScheduleRetry), FSharpList<Effect<DLRefreshAzureAction>>.Empty)));
                            }

                            return new Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>>(state, FSharpList<Effect<DLRefreshAzureAction>>.Cons(Effect.pureEffect(DLRefreshAzureAction.NewRefreshComplete(true)), FSharpList<Effect<DLRefreshAzureAction>>.Empty));
                        }

                        return new Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>>(state, FSharpList<Effect<DLRefreshAzureAction>>.Empty);
                    }
                case 3:
                    {
                        // The delay is fixed at 300000. The minutes shown in the log are 300000 /
                        // 60000 = 5 by integer division. Changing only the delay to 90000 would
                        // still log 1 minute, so keep the two values in step.
                        int num = 60000;
                        int val3 = 300000 / num;
                        FSharpOption<DLRefreshAzureState> item2 = state;
                        string val4 = PrintfModule.PrintFormatToStringThen(new PrintfFormat<string, Unit, string, string, int>("Scheduling an Azure Refresh Enrollment retry after %P() minutes", new object[1] { val3 }, null));
                        // Builds two effects: this log line, and the Timer action delayed on the
                        // main scheduler. The state is returned untouched.
                        Effect<DLRefreshAzureAction> fst = Environment.Current.log.Invoke(val4).map(RetryScheduledLogMapper.Instance);
                        Effect<DLRefreshAzureAction> snd = Effect.pureEffect(DLRefreshAzureAction.Timer);
                        return new Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>>(item2, FSharpList<Effect<DLRefreshAzureAction>>.Cons(fst, FSharpList<Effect<DLRefreshAzureAction>>.Cons(Scheduler.subscribeOnDelay(Environment.Current.mainScheduler, When.NewAfter(300000), snd), FSharpList<Effect<DLRefreshAzureAction>>.Empty)));
                    }
                // When Timer arrives, validation is requested again with the AzureRefresh usage,
                // as StartRefresh does. The state is not rebuilt, so the earlier ain and aio stay
                // in place.
                case 4:
                    {
                        return new Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>>(state, FSharpList<Effect<DLRefreshAzureAction>>.Cons(Effect.pureEffect(DLRefreshAzureAction.NewValidateUser(DLUserAction.NewStartValidation(DLEnrollmentUserUsage.AzureRefresh))), FSharpList<Effect<DLRefreshAzureAction>>.Empty));
                    }
                // Returns null, which is None, so the refresh state is dropped. After this, every
                // action but StartRefresh hits the fatal branch in RefreshStartReducerFunction.
                // setAzureEnrollmentRefreshed is emitted whether the flag is true or false; the
                // flag only reaches the log message.
                case 5:
                    {
                        DLRefreshAzureAction.RefreshComplete refreshComplete = (DLRefreshAzureAction.RefreshComplete)action;
                        bool obj = refreshComplete.item;
                        string msg3 = PrintfModule.PrintFormatToStringThen(new PrintfFormat<string, Unit, string, string, bool>("Azure Refresh Complete success=%P()", new object[1] { obj }, null));
                        return new Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>>(null, FSharpList<Effect<DLRefreshAzureAction>>.Cons(Environment.Current.log.Invoke(msg3).map(RefreshCompleteLogMapper.Instance), FSharpList<Effect<DLRefreshAzureAction>>.Cons(Environment.Current.setAzureEnrollmentRefreshed.map(EnrollmentRefreshedMapper.Instance), FSharpList<Effect<DLRefreshAzureAction>>.Empty)));
                    }
                // StartRefresh is consumed in RefreshStartReducerFunction before ReduceAction is
                // called, so arriving here reports a fatal error through Environment.Current.fatal
                // and keeps the state.
                case 0:
                    {
                        string specialFormatString = PrintfModule.PrintFormatToStringThen(new PrintfFormat<string, Unit, string, string, DLRefreshAzureAction>("%P() handled above", new object[1] { action }, null));
                        return new Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>>(state, FSharpList<Effect<DLRefreshAzureAction>>.Cons(Environment.Current.fatal.Invoke(specialFormatString).map(UnhandledActionLogMapper.Instance), FSharpList<Effect<DLRefreshAzureAction>>.Empty));
                    }
            }
        }

        /// <summary>
        /// Exposes RefreshAzureReducers.UserActionPrism. Its type focuses a DLRefreshAzureAction on
        /// a DLUserAction, the same pair that ValidateUserActionWrapper and
        /// ValidateUserActionSplitter convert between.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static DaldaBex.Optics.PrismP<DLRefreshAzureAction, DLRefreshAzureAction, DLUserAction, DLUserAction> _DLRefreshUserAction => RefreshAzureReducers.UserActionPrism;

        /// <summary>
        /// Exposes RefreshAzureReducers.EnrollmentUserLens. Its type relates the optional refresh
        /// state to an optional DLEnrollmentUserState, the pair that EnrollmentUserSelector reads
        /// and EnrollmentUserSetter writes.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static DaldaBex.Optics.LensP<FSharpOption<DLRefreshAzureState>, FSharpOption<DLRefreshAzureState>, FSharpOption<DLEnrollmentUserState>, FSharpOption<DLEnrollmentUserState>> _DLRefreshUserState => RefreshAzureReducers.EnrollmentUserLens;

        /// <summary>
        /// Exposes RefreshAzureReducers.AzurePublishActionPrism. Its type matches the pair that
        /// PublishCertActionWrapper and PublishCertActionSplitter convert between.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static DaldaBex.Optics.PrismP<DLRefreshAzureAction, DLRefreshAzureAction, DLAzurePublishAction, DLAzurePublishAction> _DLRefreshAzurePublishAction => RefreshAzureReducers.AzurePublishActionPrism;

        /// <summary>
        /// Exposes RefreshAzureReducers.AzurePublishStateLens. Its type matches the pair that
        /// PublishStateSelector reads and PublishStateSetter writes.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static DaldaBex.Optics.LensP<FSharpOption<DLRefreshAzureState>, FSharpOption<DLRefreshAzureState>, FSharpOption<DLAzurePublishState>, FSharpOption<DLAzurePublishState>> _DLRefreshAzurePublishState => RefreshAzureReducers.AzurePublishStateLens;

        /// <summary>
        /// Exposes RefreshAzureReducers.ComposedRefreshReducer, typed on the same state and action
        /// as baseDLRefreshAzureReducer.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static DaldaBex.Reducer.Reducer<FSharpOption<DLRefreshAzureState>, DLRefreshAzureAction> CombinedReducer => RefreshAzureReducers.ComposedRefreshReducer;

        /// <summary>
        /// This and the mapper classes after it let an Effect&lt;Nothing&gt; sit in a list of
        /// Effect&lt;DLRefreshAzureAction&gt;. Each is a shared singleton whose Invoke throws, so a
        /// mapped effect must never produce a value. This one retypes the start-of-refresh log
        /// line.
        /// </summary>
        [Serializable]
        internal sealed class StartLogMapper : FSharpFunc<Nothing, DLRefreshAzureAction>
        {
            internal static readonly StartLogMapper Instance = new StartLogMapper();

            [DebuggerNonUserCode]
            internal StartLogMapper()
            {
            }

            public override DLRefreshAzureAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
        }

        /// <summary>
        /// Retypes the fatal report sent when an action other than StartRefresh arrives while the
        /// state is None.
        /// </summary>
        [Serializable]
        internal sealed class StateMissingMapper : FSharpFunc<Nothing, DLRefreshAzureAction>
        {
            internal static readonly StateMissingMapper Instance = new StateMissingMapper();

            [DebuggerNonUserCode]
            internal StateMissingMapper()
            {
            }

            public override DLRefreshAzureAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
        }

        /// <summary>
        /// Retypes the log of a failed user authentication, which is followed by ScheduleRetry.
        /// </summary>
        [Serializable]
        internal sealed class AuthFailedLogMapper : FSharpFunc<Nothing, DLRefreshAzureAction>
        {
            internal static readonly AuthFailedLogMapper Instance = new AuthFailedLogMapper();

            [DebuggerNonUserCode]
            internal AuthFailedLogMapper()
            {
            }

            public override DLRefreshAzureAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
        }

        /// <summary>
        /// Retypes the error log for a false validation that finds no enrollment user state, which
        /// is followed by RefreshComplete(false).
        /// </summary>
        [Serializable]
        internal sealed class JoinTypeMissingLogMapper : FSharpFunc<Nothing, DLRefreshAzureAction>
        {
            internal static readonly JoinTypeMissingLogMapper Instance = new JoinTypeMissingLogMapper();

            [DebuggerNonUserCode]
            internal JoinTypeMissingLogMapper()
            {
            }

            public override DLRefreshAzureAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
        }

        /// <summary>
        /// Retypes the error log for a false validation whose join type tag is neither 3 nor 4.
        /// </summary>
        [Serializable]
        internal sealed class JoinTypeInvalidLogMapper : FSharpFunc<Nothing, DLRefreshAzureAction>
        {
            internal static readonly JoinTypeInvalidLogMapper Instance = new JoinTypeInvalidLogMapper();

            [DebuggerNonUserCode]
            internal JoinTypeInvalidLogMapper()
            {
            }

            public override DLRefreshAzureAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
        }

        /// <summary>
        /// Retypes the log of a failed key write to Azure, which is followed by ScheduleRetry.
        /// </summary>
        [Serializable]
        internal sealed class KeyWriteFailedLogMapper : FSharpFunc<Nothing, DLRefreshAzureAction>
        {
            internal static readonly KeyWriteFailedLogMapper Instance = new KeyWriteFailedLogMapper();

            [DebuggerNonUserCode]
            internal KeyWriteFailedLogMapper()
            {
            }

            public override DLRefreshAzureAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
        }

        /// <summary>
        /// Retypes the log that announces the delayed retry, listed before the delayed Timer
        /// effect.
        /// </summary>
        [Serializable]
        internal sealed class RetryScheduledLogMapper : FSharpFunc<Nothing, DLRefreshAzureAction>
        {
            internal static readonly RetryScheduledLogMapper Instance = new RetryScheduledLogMapper();

            [DebuggerNonUserCode]
            internal RetryScheduledLogMapper()
            {
            }

            public override DLRefreshAzureAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
        }

        /// <summary>
        /// Retypes the completion log emitted when RefreshComplete clears the state.
        /// </summary>
        [Serializable]
        internal sealed class RefreshCompleteLogMapper : FSharpFunc<Nothing, DLRefreshAzureAction>
        {
            internal static readonly RefreshCompleteLogMapper Instance = new RefreshCompleteLogMapper();

            [DebuggerNonUserCode]
            internal RefreshCompleteLogMapper()
            {
            }

            public override DLRefreshAzureAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
        }

        /// <summary>
        /// Retypes setAzureEnrollmentRefreshed, so that effect must also have Nothing as its
        /// element type and yield no value.
        /// </summary>
        [Serializable]
        internal sealed class EnrollmentRefreshedMapper : FSharpFunc<Nothing, DLRefreshAzureAction>
        {
            internal static readonly EnrollmentRefreshedMapper Instance = new EnrollmentRefreshedMapper();

            [DebuggerNonUserCode]
            internal EnrollmentRefreshedMapper()
            {
            }

            public override DLRefreshAzureAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
        }

        /// <summary>
        /// Retypes the fatal report for a StartRefresh that reaches ReduceAction.
        /// </summary>
        [Serializable]
        internal sealed class UnhandledActionLogMapper : FSharpFunc<Nothing, DLRefreshAzureAction>
        {
            internal static readonly UnhandledActionLogMapper Instance = new UnhandledActionLogMapper();

            [DebuggerNonUserCode]
            internal UnhandledActionLogMapper()
            {
            }

            public override DLRefreshAzureAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }
        }

        /// <summary>
        /// Entry step of the reducer. StartRefresh is accepted in any state, including while a
        /// refresh is in progress, and replaces that state. Every other action needs an existing
        /// state.
        /// </summary>
        [Serializable]
        internal sealed class RefreshStartReducerFunction : OptimizedClosures.FSharpFunc<FSharpOption<DLRefreshAzureState>, DLRefreshAzureAction, Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>>>
        {
            internal static readonly RefreshStartReducerFunction Instance = new RefreshStartReducerFunction();

            [DebuggerNonUserCode]
            internal RefreshStartReducerFunction()
            {
            }

            public override Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>> Invoke(FSharpOption<DLRefreshAzureState> state, DLRefreshAzureAction action)
            {
                if (action.Tag == 0)
                {
                    DLRefreshAzureAction.StartRefresh startRefresh = (DLRefreshAzureAction.StartRefresh)action;
                    QueryUserEnrollmentResponse item = startRefresh.item;
                    // CertPubKey arrives as Base64 text and is decoded to raw bytes kept as aim.
                    // Convert.FromBase64String throws FormatException on malformed text, and the
                    // exception leaves this step.
                    byte[] certPubKey = Convert.FromBase64String(item.CertPubKey);
                    // SID and Upn fill aik and ail. ain and aio start as None and are set later,
                    // through EnrollmentUserSetter and through HandleUserValidated or
                    // PublishStateSetter.
                    DLRefreshAzureState value = new DLRefreshAzureState(item.SID, item.Upn, certPubKey, null, null);
                    FSharpOption<DLRefreshAzureState> fSharpOption = FSharpOption<DLRefreshAzureState>.Some(value);
                    // The effects log the start, then request validation with the AzureRefresh
                    // usage, the same request the Timer branch sends again.
                    return new Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>>(fSharpOption, FSharpList<Effect<DLRefreshAzureAction>>.Cons(Environment.Current.log.Invoke("Start of Azure Refresh Enrollment process").map(StartLogMapper.Instance), FSharpList<Effect<DLRefreshAzureAction>>.Cons(Effect.pureEffect(DLRefreshAzureAction.NewValidateUser(DLUserAction.NewStartValidation(DLEnrollmentUserUsage.AzureRefresh))), FSharpList<Effect<DLRefreshAzureAction>>.Empty)));
                }

                // None here means no StartRefresh has arrived since the last RefreshComplete. The
                // action gets a fatal report instead of reaching ReduceAction, which unwraps the
                // state with .Value.
                if (state == null)
                {
                    return new Tuple<FSharpOption<DLRefreshAzureState>, FSharpList<Effect<DLRefreshAzureAction>>>(state, FSharpList<Effect<DLRefreshAzureAction>>.Cons(Environment.Current.fatal.Invoke("state should always have a value").map(StateMissingMapper.Instance), FSharpList<Effect<DLRefreshAzureAction>>.Empty));
                }

                return ReduceAction(state, action, null);
            }
        }

        /// <summary>
        /// Wraps a user sub-action back into ValidateUser. Used with ValidateUserActionSplitter it
        /// round-trips: splitting the wrapped action returns Right of the same DLUserAction.
        /// </summary>
        [Serializable]
        internal sealed class ValidateUserActionWrapper : FSharpFunc<DLUserAction, DLRefreshAzureAction>
        {
            internal static readonly ValidateUserActionWrapper Instance = new ValidateUserActionWrapper();

            [DebuggerNonUserCode]
            internal ValidateUserActionWrapper()
            {
            }

            public override DLRefreshAzureAction Invoke(DLUserAction Item)
            {
                return DLRefreshAzureAction.NewValidateUser(Item);
            }
        }

        [Serializable]
        internal sealed class ValidateUserActionSplitter : FSharpFunc<DLRefreshAzureAction, Either<DLRefreshAzureAction, DLUserAction>>
        {
            internal static readonly ValidateUserActionSplitter Instance = new ValidateUserActionSplitter();

            [DebuggerNonUserCode]
            internal ValidateUserActionSplitter()
            {
            }

            public override Either<DLRefreshAzureAction, DLUserAction> Invoke(DLRefreshAzureAction s)
            {
                // Tag 1 is ValidateUser, whose payload goes Right. Every other action goes Left
                // unchanged.
                if (s.Tag == 1)
                {
                    DLRefreshAzureAction.ValidateUser validateUser = (DLRefreshAzureAction.ValidateUser)s;
                    return Either<DLRefreshAzureAction, DLUserAction>.NewRight(validateUser.item);
                }

                return Either<DLRefreshAzureAction, DLUserAction>.NewLeft(s);
            }
        }

        /// <summary>
        /// Reads ain. A None parent yields None, so a reader cannot tell a missing refresh state
        /// from a missing user state.
        /// </summary>
        [Serializable]
        internal sealed class EnrollmentUserSelector : FSharpFunc<FSharpOption<DLRefreshAzureState>, FSharpOption<DLEnrollmentUserState>>
        {
            internal static readonly EnrollmentUserSelector Instance = new EnrollmentUserSelector();

            [DebuggerNonUserCode]
            internal EnrollmentUserSelector()
            {
            }

            public override FSharpOption<DLEnrollmentUserState> Invoke(FSharpOption<DLRefreshAzureState> s)
            {
                if (s == null)
                {
                    return null;
                }

                FSharpOption<DLRefreshAzureState> fSharpOption = s;
                return fSharpOption.Value.ain;
            }
        }

        [Serializable]
        internal sealed class EnrollmentUserSetter : OptimizedClosures.FSharpFunc<FSharpOption<DLRefreshAzureState>, FSharpOption<DLEnrollmentUserState>, FSharpOption<DLRefreshAzureState>>
        {
            internal static readonly EnrollmentUserSetter Instance = new EnrollmentUserSetter();

            [DebuggerNonUserCode]
            internal EnrollmentUserSetter()
            {
            }

            /// <summary>
            /// Setting on a None parent returns None, so user state can never create a refresh
            /// state. Otherwise a new DLRefreshAzureState is built with only ain replaced.
            /// </summary>
            public override FSharpOption<DLRefreshAzureState> Invoke(FSharpOption<DLRefreshAzureState> s, FSharpOption<DLEnrollmentUserState> a)
            {
                if (s == null)
                {
                    return null;
                }

                FSharpOption<DLRefreshAzureState> fSharpOption = s;
                DLRefreshAzureState value = fSharpOption.Value;
                DLRefreshAzureState value2 = new DLRefreshAzureState(value.aik, value.ail, value.aim, a, value.aio);
                return FSharpOption<DLRefreshAzureState>.Some(value2);
            }
        }

        /// <summary>
        /// Wraps a publish sub-action back into PublishAzureCert. It round-trips with
        /// PublishCertActionSplitter the same way the user pair does.
        /// </summary>
        [Serializable]
        internal sealed class PublishCertActionWrapper : FSharpFunc<DLAzurePublishAction, DLRefreshAzureAction>
        {
            internal static readonly PublishCertActionWrapper Instance = new PublishCertActionWrapper();

            [DebuggerNonUserCode]
            internal PublishCertActionWrapper()
            {
            }

            public override DLRefreshAzureAction Invoke(DLAzurePublishAction Item)
            {
                return DLRefreshAzureAction.NewPublishAzureCert(Item);
            }
        }

        [Serializable]
        internal sealed class PublishCertActionSplitter : FSharpFunc<DLRefreshAzureAction, Either<DLRefreshAzureAction, DLAzurePublishAction>>
        {
            internal static readonly PublishCertActionSplitter Instance = new PublishCertActionSplitter();

            [DebuggerNonUserCode]
            internal PublishCertActionSplitter()
            {
            }

            public override Either<DLRefreshAzureAction, DLAzurePublishAction> Invoke(DLRefreshAzureAction s)
            {
                // Tag 2 is PublishAzureCert, whose payload goes Right. Every other action goes
                // Left unchanged.
                if (s.Tag == 2)
                {
                    DLRefreshAzureAction.PublishAzureCert publishAzureCert = (DLRefreshAzureAction.PublishAzureCert)s;
                    return Either<DLRefreshAzureAction, DLAzurePublishAction>.NewRight(publishAzureCert.item);
                }

                return Either<DLRefreshAzureAction, DLAzurePublishAction>.NewLeft(s);
            }
        }

        [Serializable]
        internal sealed class PublishStateSelector : FSharpFunc<FSharpOption<DLRefreshAzureState>, FSharpOption<DLAzurePublishState>>
        {
            internal static readonly PublishStateSelector Instance = new PublishStateSelector();

            [DebuggerNonUserCode]
            internal PublishStateSelector()
            {
            }

            /// <summary>
            /// Reads aio, returning None when the parent is None.
            /// </summary>
            public override FSharpOption<DLAzurePublishState> Invoke(FSharpOption<DLRefreshAzureState> s)
            {
                if (s == null)
                {
                    return null;
                }

                FSharpOption<DLRefreshAzureState> fSharpOption = s;
                return fSharpOption.Value.aio;
            }
        }

        [Serializable]
        internal sealed class PublishStateSetter : OptimizedClosures.FSharpFunc<FSharpOption<DLRefreshAzureState>, FSharpOption<DLAzurePublishState>, FSharpOption<DLRefreshAzureState>>
        {
            internal static readonly PublishStateSetter Instance = new PublishStateSetter();

            [DebuggerNonUserCode]
            internal PublishStateSetter()
            {
            }

            /// <summary>
            /// Like EnrollmentUserSetter, a None parent stays None. Otherwise only aio is replaced
            /// and the other four fields are copied.
            /// </summary>
            public override FSharpOption<DLRefreshAzureState> Invoke(FSharpOption<DLRefreshAzureState> s, FSharpOption<DLAzurePublishState> a)
            {
                if (s == null)
                {
                    return null;
                }

                FSharpOption<DLRefreshAzureState> fSharpOption = s;
                DLRefreshAzureState value = fSharpOption.Value;
                DLRefreshAzureState value2 = new DLRefreshAzureState(value.aik, value.ail, value.aim, value.ain, a);
                return FSharpOption<DLRefreshAzureState>.Some(value2);
            }
        }
    }
}
