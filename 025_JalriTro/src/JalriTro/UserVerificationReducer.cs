/*
 * Runs a user-verification flow as a reducer whose state is Unit. Each step returns the state
 * unchanged, so all progress travels in the actions, each carrying the same
 * UserVerificationInternalRequest forward. The stepper dispatches on the action tag and returns a
 * list of effects: log messages first, then either an immediate follow-up action or an environment
 * call whose result is paired with the request and mapped into the next action. The chain runs
 * from VerifyUser through the Windows Hello check, SID lookup and desktop-login enrollment query
 * to a CredUI or UserConsentVerifier prompt, whose outcome becomes a VerificationResult action.
 */
using DaldaBex;
using static DaldaBex.Effect;
using static DaldaBex.Reducer;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;

namespace JalriTro
{
    /// <summary>
    /// Holds the public reducer accessor, the enrollment-result step that the stepper delegates to,
    /// and the singleton function objects used to turn effects of other result types into effects
    /// that yield UserVerificationAction.
    /// </summary>
    public static class UserVerificationReducer
    {
        /// <summary>
        /// Returns the reducer stored in AppStateHolders.UserVerificationReducers rather than
        /// building one. Each read returns whatever that holder has at that moment.
        /// </summary>
        public static Reducer<Unit, UserVerificationAction> userVerificationReducer
        {
            get
            {
                return AppStateHolders.UserVerificationReducers.UserVerificationReducer;
            }
        }

        /// <summary>
        /// Handles the DLEnrollmentResult action. Ok(true) leads to CredUI, while Ok(false) and any
        /// Error lead to the UserConsentVerifier prompt. The third parameter is never read; the
        /// stepper passes null for it.
        /// </summary>
        internal static Tuple<Unit, FSharpList<Effect<UserVerificationAction>>> DesktopLoginEnrollmentReduce(Unit state, UserVerificationAction action, Unit unitVar)
        {
            // The cast throws InvalidCastException for any other action case, so only the
            // stepper's tag-4 branch should call this method.
            UserVerificationAction.DLEnrollmentResult dLEnrollmentResult = (UserVerificationAction.DLEnrollmentResult)action;
            FSharpResult<bool, string> result = dLEnrollmentResult.item2;
            UserVerificationInternalRequest item8 = dLEnrollmentResult.item1;
            // An Error result is handled like Ok(false), falling back to the consent verifier, but
            // it logs the error text first and then an extra line stating the assumption.
            if (result.IsOk)
            {
                if (result.ResultValue)
                {
                    // Example: for Ok(true) the list holds three effects in this order: the
                    // enrollment log, the CredUI log, then a pure effect that emits PerformCredUI
                    // with the same request. That pure effect is what lets the stepper's tag-5
                    // branch run next.
                    return new Tuple<Unit, FSharpList<Effect<UserVerificationAction>>>
                        (state, FSharpList<Effect<UserVerificationAction>>.Cons(
                            KmEnvironment.Environment.Current.log.Invoke("User enrolled in desktop login.")
                            .map(EnrolledLogMapper.Instance),
                            FSharpList<Effect<UserVerificationAction>>.Cons(
                                KmEnvironment.Environment.Current.log.Invoke("Using CredUI to prompt for credentials.")
                                .map(EnrolledCredUiLogMapper.Instance),
                                FSharpList<Effect<UserVerificationAction>>.Cons(
                                    Effect.pureEffect<UserVerificationAction>(UserVerificationAction.NewPerformCredUI(item8)),
                                    FSharpList<Effect<UserVerificationAction>>.Empty))));
                }
                else
                {
                    // Same three-effect shape as the enrolled branch, but the final pure effect
                    // emits PerformUserConsentVerifier, so the stepper's tag-6 branch runs next.
                    return new Tuple<Unit, FSharpList<Effect<UserVerificationAction>>>
                        (state, FSharpList<Effect<UserVerificationAction>>.Cons(
                            KmEnvironment.Environment.Current.log.Invoke("User not enrolled in desktop login.")
                            .map(NotEnrolledLogMapper.Instance),
                            FSharpList<Effect<UserVerificationAction>>.Cons(
                                KmEnvironment.Environment.Current.log.Invoke("Using UserConsentVerifier to prompt for credentials.")
                                .map(NotEnrolledConsentLogMapper.Instance),
                                FSharpList<Effect<UserVerificationAction>>.Cons(
                                    Effect.pureEffect<UserVerificationAction>(UserVerificationAction.NewPerformUserConsentVerifier(item8)),
                                    FSharpList<Effect<UserVerificationAction>>.Empty))));
                }
            }
            else
            {
                // ErrorValue is read only on this branch, after IsOk was false, so it is the
                // message carried by the failed enrollment query.
                string msg = result.ErrorValue;
                // Four effects: the error log with the message interpolated, the assumption log,
                // the consent-verifier log, then the PerformUserConsentVerifier action for the
                // same request.
                return new Tuple<Unit, FSharpList<Effect<UserVerificationAction>>>
                    (state, FSharpList<Effect<UserVerificationAction>>.Cons(
                        KmEnvironment.Environment.Current.log.Invoke($"Unable to determine desktop login enrollment status: {msg}")
                        .map(EnrollmentErrorLogMapper.Instance),
                        FSharpList<Effect<UserVerificationAction>>.Cons(
                            KmEnvironment.Environment.Current.log.Invoke("Assuming user is not enrolled in desktop login.")
                            .map(AssumeNotEnrolledLogMapper.Instance),
                            FSharpList<Effect<UserVerificationAction>>.Cons(
                                KmEnvironment.Environment.Current.log.Invoke("Using UserConsentVerifier to prompt for credentials.")
                                .map(AssumeNotEnrolledConsentLogMapper.Instance),
                                FSharpList<Effect<UserVerificationAction>>.Cons(
                                    Effect.pureEffect<UserVerificationAction>(UserVerificationAction.NewPerformUserConsentVerifier(item8)),
                                    FSharpList<Effect<UserVerificationAction>>.Empty)))));
            }
        }

        /// <summary>
        /// The log effect's result type is Nothing, so map needs a function from Nothing to give
        /// the effect the action type and place it in the same list. Invoke throws if it is ever
        /// reached, so this mapper only works while the log effect never produces a value to map.
        /// </summary>
        internal sealed class ValidatingUserLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal ValidatingUserLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            /// <summary>
            /// One shared instance per mapper is enough, because the class holds no fields and its
            /// behaviour does not depend on any call.
            /// </summary>
            internal static readonly ValidatingUserLogMapper Instance = new ValidatingUserLogMapper();
        }

        /// <summary>
        /// Retypes the log effect emitted when the stepper starts the Windows Hello check. It works
        /// the same way as the other Nothing mappers.
        /// </summary>
        internal sealed class CheckingHelloLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal CheckingHelloLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            internal static readonly CheckingHelloLogMapper Instance = new CheckingHelloLogMapper();
        }

        /// <summary>
        /// Receives the request paired with the Windows Hello query result, as produced by
        /// effectJoin, and rebuilds them into a CheckWindowsHello action. That action is what the
        /// stepper's tag-2 branch consumes.
        /// </summary>
        internal sealed class CheckWindowsHelloResultMapper : FSharpFunc<Tuple<UserVerificationInternalRequest, FSharpResult<bool, string>>, UserVerificationAction>
        {
            internal CheckWindowsHelloResultMapper() { }
            public override UserVerificationAction Invoke(Tuple<UserVerificationInternalRequest, FSharpResult<bool, string>> tupledArg)
            {
                UserVerificationInternalRequest item = tupledArg.Item1;
                FSharpResult<bool, string> result = tupledArg.Item2;
                // The request goes first and the result second, matching the item1 and item2
                // fields that the tag-2 branch reads.
                return UserVerificationAction.NewCheckWindowsHello(item, result);
            }
            internal static readonly CheckWindowsHelloResultMapper Instance = new CheckWindowsHelloResultMapper();
        }

        /// <summary>
        /// Retypes the log effect for the branch where Windows Hello is reported available, which
        /// then goes on to the SID lookup.
        /// </summary>
        internal sealed class HelloAvailableLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal HelloAvailableLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            internal static readonly HelloAvailableLogMapper Instance = new HelloAvailableLogMapper();
        }

        /// <summary>
        /// Pairs the request with the SID lookup result, either Ok with a string or Error with a
        /// message, and turns them into a UserSID action for the stepper's tag-3 branch.
        /// </summary>
        internal sealed class UserSidResultMapper : FSharpFunc<Tuple<UserVerificationInternalRequest, FSharpResult<string, string>>, UserVerificationAction>
        {
            internal UserSidResultMapper() { }
            public override UserVerificationAction Invoke(Tuple<UserVerificationInternalRequest, FSharpResult<string, string>> tupledArg)
            {
                UserVerificationInternalRequest item = tupledArg.Item1;
                FSharpResult<string, string> result = tupledArg.Item2;
                return UserVerificationAction.NewUserSID(item, result);
            }
            internal static readonly UserSidResultMapper Instance = new UserSidResultMapper();
        }

        /// <summary>
        /// Retypes the log effect for an Ok(false) Windows Hello result, the branch that goes
        /// straight to CredUI.
        /// </summary>
        internal sealed class HelloUnavailableLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal HelloUnavailableLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            internal static readonly HelloUnavailableLogMapper Instance = new HelloUnavailableLogMapper();
        }

        /// <summary>
        /// Retypes the CredUI log in the Hello-unavailable branch. A separate instance from
        /// ErrorCredUiLogMapper is kept even though both log the same text.
        /// </summary>
        internal sealed class UnavailableCredUiLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal UnavailableCredUiLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            internal static readonly UnavailableCredUiLogMapper Instance = new UnavailableCredUiLogMapper();
        }

        /// <summary>
        /// Retypes the log that carries the Windows Hello error message before the flow falls back
        /// to CredUI.
        /// </summary>
        internal sealed class HelloErrorLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal HelloErrorLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            internal static readonly HelloErrorLogMapper Instance = new HelloErrorLogMapper();
        }

        /// <summary>
        /// Retypes the CredUI log emitted after a Windows Hello error.
        /// </summary>
        internal sealed class ErrorCredUiLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal ErrorCredUiLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            internal static readonly ErrorCredUiLogMapper Instance = new ErrorCredUiLogMapper();
        }

        /// <summary>
        /// Retypes the log effect emitted just before the enrollment query that runs with the
        /// resolved SID.
        /// </summary>
        internal sealed class EnrollmentQueryLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal EnrollmentQueryLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            internal static readonly EnrollmentQueryLogMapper Instance = new EnrollmentQueryLogMapper();
        }

        /// <summary>
        /// Turns the request and the enrollment query result into a DLEnrollmentResult action. The
        /// stepper routes that action by tag 4 to DesktopLoginEnrollmentReduce.
        /// </summary>
        internal sealed class DLEnrollmentResultMapper : FSharpFunc<Tuple<UserVerificationInternalRequest, FSharpResult<bool, string>>, UserVerificationAction>
        {
            internal DLEnrollmentResultMapper() { }
            public override UserVerificationAction Invoke(Tuple<UserVerificationInternalRequest, FSharpResult<bool, string>> tupledArg)
            {
                UserVerificationInternalRequest item = tupledArg.Item1;
                FSharpResult<bool, string> result = tupledArg.Item2;
                return UserVerificationAction.NewDLEnrollmentResult(item, result);
            }
            internal static readonly DLEnrollmentResultMapper Instance = new DLEnrollmentResultMapper();
        }

        /// <summary>
        /// Retypes the log that carries the SID lookup error message.
        /// </summary>
        internal sealed class UserSidErrorLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal UserSidErrorLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            internal static readonly UserSidErrorLogMapper Instance = new UserSidErrorLogMapper();
        }

        /// <summary>
        /// Retypes the assumption log in the SID-failure branch. It is distinct from
        /// AssumeNotEnrolledLogMapper, which serves the enrollment-failure branch.
        /// </summary>
        internal sealed class AssumeNotEnrolledSidLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal AssumeNotEnrolledSidLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            internal static readonly AssumeNotEnrolledSidLogMapper Instance = new AssumeNotEnrolledSidLogMapper();
        }

        /// <summary>
        /// Retypes the consent-verifier log emitted after a failed SID lookup.
        /// </summary>
        internal sealed class SidErrorConsentLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal SidErrorConsentLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            internal static readonly SidErrorConsentLogMapper Instance = new SidErrorConsentLogMapper();
        }

        /// <summary>
        /// Retypes the first log of the enrolled branch in DesktopLoginEnrollmentReduce.
        /// </summary>
        internal sealed class EnrolledLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal EnrolledLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            internal static readonly EnrolledLogMapper Instance = new EnrolledLogMapper();
        }

        /// <summary>
        /// Retypes the CredUI log of the enrolled branch.
        /// </summary>
        internal sealed class EnrolledCredUiLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal EnrolledCredUiLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            internal static readonly EnrolledCredUiLogMapper Instance = new EnrolledCredUiLogMapper();
        }

        /// <summary>
        /// Retypes the first log of the not-enrolled branch.
        /// </summary>
        internal sealed class NotEnrolledLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal NotEnrolledLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            internal static readonly NotEnrolledLogMapper Instance = new NotEnrolledLogMapper();
        }

        /// <summary>
        /// Retypes the consent-verifier log of the not-enrolled branch.
        /// </summary>
        internal sealed class NotEnrolledConsentLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal NotEnrolledConsentLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            internal static readonly NotEnrolledConsentLogMapper Instance = new NotEnrolledConsentLogMapper();
        }

        /// <summary>
        /// Retypes the log carrying the enrollment query error message.
        /// </summary>
        internal sealed class EnrollmentErrorLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal EnrollmentErrorLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            internal static readonly EnrollmentErrorLogMapper Instance = new EnrollmentErrorLogMapper();
        }

        /// <summary>
        /// Retypes the not-enrolled assumption log used when the enrollment query failed.
        /// </summary>
        internal sealed class AssumeNotEnrolledLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal AssumeNotEnrolledLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            internal static readonly AssumeNotEnrolledLogMapper Instance = new AssumeNotEnrolledLogMapper();
        }

        /// <summary>
        /// Retypes the consent-verifier log used when the enrollment query failed.
        /// </summary>
        internal sealed class AssumeNotEnrolledConsentLogMapper : FSharpFunc<Nothing, UserVerificationAction>
        {
            internal AssumeNotEnrolledConsentLogMapper() { }
            public override UserVerificationAction Invoke(Nothing x) { throw new Exception("never called"); }
            internal static readonly AssumeNotEnrolledConsentLogMapper Instance = new AssumeNotEnrolledConsentLogMapper();
        }

        /// <summary>
        /// Maps the CredUI prompt outcome with its request into a VerificationResult action.
        /// ConsentVerifierResultMapper builds the same action, so a consumer of VerificationResult
        /// cannot tell which prompt produced it.
        /// </summary>
        internal sealed class CredUiResultMapper : FSharpFunc<Tuple<UserVerificationInternalRequest, FSharpResult<bool, string>>, UserVerificationAction>
        {
            internal CredUiResultMapper() { }
            public override UserVerificationAction Invoke(Tuple<UserVerificationInternalRequest, FSharpResult<bool, string>> tupledArg)
            {
                UserVerificationInternalRequest item = tupledArg.Item1;
                FSharpResult<bool, string> result = tupledArg.Item2;
                return UserVerificationAction.NewVerificationResult(item, result);
            }
            internal static readonly CredUiResultMapper Instance = new CredUiResultMapper();
        }

        /// <summary>
        /// Maps the UserConsentVerifier prompt outcome with its request into VerificationResult,
        /// the final action both prompt paths converge on.
        /// </summary>
        internal sealed class ConsentVerifierResultMapper : FSharpFunc<Tuple<UserVerificationInternalRequest, FSharpResult<bool, string>>, UserVerificationAction>
        {
            internal ConsentVerifierResultMapper() { }
            public override UserVerificationAction Invoke(Tuple<UserVerificationInternalRequest, FSharpResult<bool, string>> tupledArg)
            {
                UserVerificationInternalRequest item = tupledArg.Item1;
                FSharpResult<bool, string> result = tupledArg.Item2;
                return UserVerificationAction.NewVerificationResult(item, result);
            }
            internal static readonly ConsentVerifierResultMapper Instance = new ConsentVerifierResultMapper();
        }

        /// <summary>
        /// The reducer step as an optimized two-argument F# closure, so state and action can be
        /// passed in one Invoke call instead of through a curried chain.
        /// </summary>
        internal sealed class UserVerificationStepper : OptimizedClosures.FSharpFunc<Unit, UserVerificationAction, Tuple<Unit, FSharpList<Effect<UserVerificationAction>>>>
        {
            internal UserVerificationStepper() { }

            /// <summary>
            /// Every branch returns the incoming state unchanged, and effects are only described
            /// here. Environment calls such as getSID or the prompts run when the returned effects
            /// are executed, not during this call.
            /// </summary>
            public override Tuple<Unit, FSharpList<Effect<UserVerificationAction>>> Invoke(Unit state, UserVerificationAction action)
            {
                // Each tag number is tied to one union case, and the cast in each branch depends
                // on that pairing. If the union cases are reordered, these casts throw.
                switch (action.Tag)
                {
                    case 0:
                        {
                            // Entry point of the flow. It logs, then emits PerformOSVerification
                            // for the same request without touching the environment.
                            UserVerificationAction.VerifyUser _VerifyUser = (UserVerificationAction.VerifyUser)action;
                            UserVerificationInternalRequest item = _VerifyUser.item;
                            return new Tuple<Unit, FSharpList<Effect<UserVerificationAction>>>
                                (state, FSharpList<Effect<UserVerificationAction>>.Cons(
                                    KmEnvironment.Environment.Current.log.Invoke("Validating logged in user.")
                                    .map(ValidatingUserLogMapper.Instance),
                                    FSharpList<Effect<UserVerificationAction>>.Cons(
                                        Effect.pureEffect<UserVerificationAction>(UserVerificationAction.NewPerformOSVerification(item)),
                                        FSharpList<Effect<UserVerificationAction>>.Empty)));
                        }
                    case 1:
                        {
                            // Starts the Windows Hello check. getWindowsHelloEnrollment is joined
                            // with the request so that CheckWindowsHelloResultMapper receives both
                            // and can build the next action.
                            UserVerificationAction.PerformOSVerification item2 = (UserVerificationAction.PerformOSVerification)action;
                            UserVerificationInternalRequest item3 = item2.item;
                            return new Tuple<Unit, FSharpList<Effect<UserVerificationAction>>>
                                (state, FSharpList<Effect<UserVerificationAction>>.Cons(
                                    KmEnvironment.Environment.Current.log.Invoke("Checking for Windows Hello availability.")
                                    .map(CheckingHelloLogMapper.Instance),
                                    FSharpList<Effect<UserVerificationAction>>.Cons(
                                        Effect.effectMap(CheckWindowsHelloResultMapper.Instance,
                                            Effect.effectJoin(item3, KmEnvironment.Environment.Current.user.getWindowsHelloEnrollment)),
                                        FSharpList<Effect<UserVerificationAction>>.Empty)));
                        }
                    case 2:
                        {
                            UserVerificationAction.CheckWindowsHello checkWindowsHello = (UserVerificationAction.CheckWindowsHello)action;
                            // Three outcomes: Ok(true) goes on to the SID lookup, while Ok(false)
                            // and Error both fall back to CredUI after two logs. Only Windows
                            // Hello availability leads to the enrollment check.
                            FSharpResult<bool, string> result = checkWindowsHello.item2;
                            UserVerificationInternalRequest item4 = checkWindowsHello.item1;
                            if (result.IsOk)
                            {
                                if (result.ResultValue)
                                {
                                    // Two effects: the availability log, then getSID joined with
                                    // the request and mapped into a UserSID action.
                                    return new Tuple<Unit, FSharpList<Effect<UserVerificationAction>>>
                                        (state, FSharpList<Effect<UserVerificationAction>>.Cons(
                                            KmEnvironment.Environment.Current.log.Invoke("Windows Hello is available.")
                                            .map(HelloAvailableLogMapper.Instance)
                                            , FSharpList<Effect<UserVerificationAction>>.Cons(
                                                Effect.effectMap(UserSidResultMapper.Instance,
                                                    Effect.effectJoin(item4, KmEnvironment.Environment.Current.user.getSID)),
                                                FSharpList<Effect<UserVerificationAction>>.Empty)));
                                }
                                else
                                {
                                    // Example: for Ok(false) the list is the unavailable log, the
                                    // CredUI log, then the pure PerformCredUI action, three
                                    // effects in all.
                                    return new Tuple<Unit, FSharpList<Effect<UserVerificationAction>>>
                                        (state, FSharpList<Effect<UserVerificationAction>>.Cons(
                                            KmEnvironment.Environment.Current.log.Invoke("Windows Hello is not available.")
                                            .map(HelloUnavailableLogMapper.Instance)
                                            , FSharpList<Effect<UserVerificationAction>>.Cons(
                                                KmEnvironment.Environment.Current.log.Invoke("Using CredUI to prompt for credentials.")
                                                .map(UnavailableCredUiLogMapper.Instance),
                                                FSharpList<Effect<UserVerificationAction>>.Cons(
                                                    Effect.pureEffect<UserVerificationAction>(UserVerificationAction.NewPerformCredUI(item4)),
                                                    FSharpList<Effect<UserVerificationAction>>.Empty))));
                                }
                            }
                            else
                            {
                                // The error text is kept only in the log line; the flow continues
                                // with CredUI exactly as for Ok(false).
                                string msg = result.ErrorValue;
                                return new Tuple<Unit, FSharpList<Effect<UserVerificationAction>>>
                                    (state, FSharpList<Effect<UserVerificationAction>>.Cons(
                                        KmEnvironment.Environment.Current.log.Invoke($"Error checking for Windows Hello: {msg}")
                                        .map(HelloErrorLogMapper.Instance)
                                        , FSharpList<Effect<UserVerificationAction>>.Cons(
                                            KmEnvironment.Environment.Current.log.Invoke("Using CredUI to prompt for credentials.")
                                            .map(ErrorCredUiLogMapper.Instance),
                                            FSharpList<Effect<UserVerificationAction>>.Cons(
                                                Effect.pureEffect<UserVerificationAction>(UserVerificationAction.NewPerformCredUI(item4)),
                                                FSharpList<Effect<UserVerificationAction>>.Empty))));
                            }
                        }
                    case 3:
                        {
                            UserVerificationAction.UserSID item5 = (UserVerificationAction.UserSID)action;
                            // An Ok SID is passed into queryEnrollment. An Error skips the
                            // enrollment query and assumes the user is not enrolled, so the flow
                            // goes to UserConsentVerifier.
                            FSharpResult<string, string> item6 = item5.item2;
                            UserVerificationInternalRequest item4 = item5.item1;
                            if (item6.IsOk)
                            {
                                string item7 = item6.ResultValue;
                                // queryEnrollment is invoked with the SID string to build the
                                // effect, and the request is joined to its result so the tag-4
                                // branch can continue with it.
                                return new Tuple<Unit, FSharpList<Effect<UserVerificationAction>>>
                                    (state, FSharpList<Effect<UserVerificationAction>>.Cons(
                                        KmEnvironment.Environment.Current.log.Invoke("Getting user enrollment.")
                                        .map(EnrollmentQueryLogMapper.Instance),
                                        FSharpList<Effect<UserVerificationAction>>.Cons(
                                            Effect.effectMap(DLEnrollmentResultMapper.Instance,
                                                Effect.effectJoin(item4, KmEnvironment.Environment.Current.user.queryEnrollment.Invoke(item7))),
                                            FSharpList<Effect<UserVerificationAction>>.Empty)));
                            }
                            else
                            {
                                string msg = item6.ErrorValue;
                                // Four effects: the SID error log, the assumption log, the
                                // consent-verifier log, then the PerformUserConsentVerifier
                                // action. This matches the enrollment-error fallback.
                                return new Tuple<Unit, FSharpList<Effect<UserVerificationAction>>>
                                    (state, FSharpList<Effect<UserVerificationAction>>.Cons(
                                        KmEnvironment.Environment.Current.log.Invoke($"Unable to query user SID: {msg}.")
                                        .map(UserSidErrorLogMapper.Instance),
                                        FSharpList<Effect<UserVerificationAction>>.Cons(
                                            KmEnvironment.Environment.Current.log.Invoke("Assuming the user is not enrolled in Desktop Login.")
                                            .map(AssumeNotEnrolledSidLogMapper.Instance),
                                            FSharpList<Effect<UserVerificationAction>>.Cons(
                                            KmEnvironment.Environment.Current.log.Invoke("Using UserConsentVerifier to prompt for credentials.")
                                                    .map(SidErrorConsentLogMapper.Instance),
                                            FSharpList<Effect<UserVerificationAction>>.Cons(
                                                Effect.pureEffect(UserVerificationAction.NewPerformUserConsentVerifier(item4)),
                                                FSharpList<Effect<UserVerificationAction>>.Empty)))));
                            }
                        }
                    case 4:
                        {
                            // Delegates to the shared enrollment handler. The null stands for F#
                            // unit in C#, and the method never reads it.
                            return UserVerificationReducer.DesktopLoginEnrollmentReduce(state, action, null);
                        }
                    case 5:
                        {
                            // Final CredUI step, with no logs. The prompt receives agk, agl and
                            // agm from the wrapped request as a string, string, bool tuple.
                            UserVerificationAction.PerformCredUI performCredUI = (UserVerificationAction.PerformCredUI)action;
                            UserVerificationInternalRequest item9 = performCredUI.item;

                            // The single effect pairs the request with the prompt outcome, and
                            // CredUiResultMapper turns it into VerificationResult.
                            return new Tuple<Unit, FSharpList<Effect<UserVerificationAction>>>
                                (state, FSharpList<Effect<UserVerificationAction>>.Cons(
                                    Effect.effectMap(CredUiResultMapper.Instance,
                                        Effect.effectJoin(item9, KmEnvironment.Environment.Current.promptForCredUI.Invoke(new Tuple<string, string, bool>(item9.wrappedRequest.agk, item9.wrappedRequest.agl, item9.wrappedRequest.agm)))),
                                    FSharpList<Effect<UserVerificationAction>>.Empty));
                        }
                    case 6:
                        {
                            // Final consent step. It calls promptForWindowsHello with the same
                            // three fields of the wrapped request as the CredUI step.
                            UserVerificationAction.PerformUserConsentVerifier performUserConsentVerifier = (UserVerificationAction.PerformUserConsentVerifier)action;
                            UserVerificationInternalRequest item10 = performUserConsentVerifier.item;
                            return new Tuple<Unit, FSharpList<Effect<UserVerificationAction>>>
                                (state, FSharpList<Effect<UserVerificationAction>>.Cons(
                                    Effect.effectMap(ConsentVerifierResultMapper.Instance,
                                        Effect.effectJoin(item10, KmEnvironment.Environment.Current.promptForWindowsHello.Invoke(new Tuple<string, string, bool>(item10.wrappedRequest.agk, item10.wrappedRequest.agl, item10.wrappedRequest.agm)))),
                                    FSharpList<Effect<UserVerificationAction>>.Empty));
                        }
                    // Any other tag ends the step with the state unchanged and an empty effect
                    // list, so no further action is dispatched from it.
                    default:
                        {
                            return new Tuple<Unit, FSharpList<Effect<UserVerificationAction>>>(state, FSharpList<Effect<UserVerificationAction>>.Empty);
                        }
                }
            }

            /// <summary>
            /// Shared stepper instance. It holds no fields, so one instance serves every call.
            /// </summary>
            internal static readonly UserVerificationStepper Instance = new UserVerificationStepper();
        }
    }
}
