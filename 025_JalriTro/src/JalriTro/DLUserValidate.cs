/*
 * Runs the user-validation step of an enrollment flow as a reducer. Each DLUserAction, together
 * with the optional DLEnrollmentUserState, yields a new state and a list of effects, and each
 * effect's result comes back as a further action. The chain starts at StartValidation and fetches
 * the join type. It then either takes the refresh path or checks for a remote session and
 * enrollment eligibility, looks up the directory user, and obtains an Azure token or asks the user
 * to verify. It ends with UserValidated, which produces no further effects. Besides the state, the
 * code reads the UserEnvironment captured by EnrollmentReducerFunction and the global
 * environment's schedulers, log and fatal calls; the small FSharpFunc classes are stateless
 * singletons that wrap an effect's result into the next action.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static DaldaBex.Effect;
using static KmEnvironment.Scheduler;
using UserEnvironment = KmEnvironment.User.UserEnvironment;
using DirectoryUser = KmEnvironment.User.DirectoryUser;
using DirectoryUserJoinType = KmEnvironment.User.DirectoryUserJoinType;
using AzureToken = KmEnvironment.User.AzureToken;
using AzureTokenError = KmEnvironment.User.AzureTokenError;
using ReducerStep = System.Tuple<Microsoft.FSharp.Core.FSharpOption<JalriTro.DLEnrollmentUserState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<JalriTro.DLUserAction>>>;
using EffectList = Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<JalriTro.DLUserAction>>;

namespace JalriTro;

public static partial class DLUserValidate
{
    /// <summary>
    /// Chooses the next step for a directory user that was looked up successfully, based on the
    /// join type already held in state. Precondition: result is Ok, which the SetEnrollmentUser
    /// branch of Reduce checks before calling. For the three known join types the user is stored in
    /// the state, so ApplyAzureToken can read it back later. unitVar is not used.
    /// </summary>
    internal static ReducerStep ValidateDirectoryUser(UserEnvironment env, FSharpOption<DLEnrollmentUserState> state, FSharpResult<DirectoryUser, string> result, DLEnrollmentUserState s, Unit unitVar)
    {
        // ResultValue only holds a user on Ok; an Error result is outside this method's contract.
        DirectoryUser user = result.ResultValue;
        switch (s.JoinTypeValue.Tag)
        {
            // Entra and Hybrid both need the tenant id to request a token. A None option is null
            // in .NET, so the null test catches a missing tenant and ends validation with a
            // localized error while still keeping the user.
            case JoinTags.Entra:
                if (user.TenantId == null)
                {
                    return new ReducerStep(FSharpOption<DLEnrollmentUserState>.Some(new DLEnrollmentUserState(s.UsageValue, s.JoinTypeValue, FSharpOption<DirectoryUser>.Some(user))), EffectList.Cons(pureEffect(DLUserAction.NewUserValidated(FSharpResult<bool, string>.NewError(KmLocalization.Localization.errorDLMissingTenantId))), EffectList.Empty));
                }
                // Requests a token for the user's join type, tenant and UPN; the result returns
                // through AzureTokenResultMapper as an AzureTokenResult action.
                return new ReducerStep(FSharpOption<DLEnrollmentUserState>.Some(new DLEnrollmentUserState(s.UsageValue, s.JoinTypeValue, FSharpOption<DirectoryUser>.Some(user))), EffectList.Cons(effectMap(AzureTokenResultMapper.Instance, env.getAzureAccessToken.Invoke(new Tuple<DirectoryUserJoinType, string, string>(user.JoinType, user.TenantId.Value, user.Upn))), EffectList.Empty));
            // Same tenant check as Entra, but the token is requested through the interactive
            // environment call; a separate mapper wraps its result into the same AzureTokenResult
            // action.
            case JoinTags.Hybrid:
                if (user.TenantId == null)
                {
                    return new ReducerStep(FSharpOption<DLEnrollmentUserState>.Some(new DLEnrollmentUserState(s.UsageValue, s.JoinTypeValue, FSharpOption<DirectoryUser>.Some(user))), EffectList.Cons(pureEffect(DLUserAction.NewUserValidated(FSharpResult<bool, string>.NewError(KmLocalization.Localization.errorDLMissingTenantId))), EffectList.Empty));
                }
                return new ReducerStep(FSharpOption<DLEnrollmentUserState>.Some(new DLEnrollmentUserState(s.UsageValue, s.JoinTypeValue, FSharpOption<DirectoryUser>.Some(user))), EffectList.Cons(effectMap(AzureTokenResultInteractiveMapper.Instance, env.getAzureAccessTokenInteractively.Invoke(new Tuple<DirectoryUserJoinType, string, string>(user.JoinType, user.TenantId.Value, user.Upn))), EffectList.Empty));
            // Domain users get no token: the user is stored and the flow goes straight to local
            // user verification.
            case JoinTags.Domain:
                return new ReducerStep(FSharpOption<DLEnrollmentUserState>.Some(new DLEnrollmentUserState(s.UsageValue, s.JoinTypeValue, FSharpOption<DirectoryUser>.Some(user))), EffectList.Cons(pureEffect(DLUserAction.VerifyCurrentUser), EffectList.Empty));
            // Any other join type, for example Unknown, keeps the incoming state unchanged, so the
            // looked-up user is not stored. It re-runs the eligibility check, whose result comes
            // back as ValidateEnrollmentStatus and triggers another user lookup.
            default:
                return new ReducerStep(state, EffectList.Cons(effectMap(ValidateEnrollmentStatusAltMapper.Instance, env.canDLEnroll.Invoke(s.JoinTypeValue)), EffectList.Empty));
        }
    }

    /// <summary>
    /// Stores a successfully obtained token on the user held in state and picks the follow-up step.
    /// Preconditions: result is Ok, which the AzureTokenResult branch checks, and s.UserInfoOption
    /// is Some, because ValidateDirectoryUser stored the user before requesting the token. The
    /// DirectoryUser is rebuilt field by field, with only the final token field replaced.
    /// </summary>
    internal static ReducerStep ApplyAzureToken(FSharpResult<AzureToken, AzureTokenError> result, DLEnrollmentUserState s, Unit unitVar)
    {
        AzureToken token = result.ResultValue;
        // A token obtained interactively finishes validation with Ok true; otherwise the user must
        // still pass local verification. Example: a Hybrid user whose token comes back with
        // ObtainedInteractively set ends here with UserValidated Ok true and no prompt.
        if (token.ObtainedInteractively)
        {
            DirectoryUser u = s.UserInfoOption.Value;
            DirectoryUser v = new DirectoryUser(u.JoinType, u.UserName, u.Upn, u.DName, u.Sid, u.Domain, u.HostDomain, u.DeviceId, u.TenantId, FSharpOption<AzureToken>.Some(token));
            return new ReducerStep(FSharpOption<DLEnrollmentUserState>.Some(new DLEnrollmentUserState(s.UsageValue, s.JoinTypeValue, FSharpOption<DirectoryUser>.Some(v))), EffectList.Cons(pureEffect(DLUserAction.NewUserValidated(FSharpResult<bool, string>.NewOk(true))), EffectList.Empty));
        }
        else
        {
            // Same copy as above; the branches differ only in the effect, here VerifyCurrentUser,
            // which leads to the verification prompt.
            DirectoryUser u = s.UserInfoOption.Value;
            DirectoryUser v = new DirectoryUser(u.JoinType, u.UserName, u.Upn, u.DName, u.Sid, u.Domain, u.HostDomain, u.DeviceId, u.TenantId, FSharpOption<AzureToken>.Some(token));
            return new ReducerStep(FSharpOption<DLEnrollmentUserState>.Some(new DLEnrollmentUserState(s.UsageValue, s.JoinTypeValue, FSharpOption<DirectoryUser>.Some(v))), EffectList.Cons(pureEffect(DLUserAction.VerifyCurrentUser), EffectList.Empty));
        }
    }

    /// <summary>
    /// Handles every action other than StartValidation. Precondition: state is Some, because
    /// EnrollmentReducerFunction deals with StartValidation and the None case before calling. Each
    /// branch returns the state to keep and at most two effects. Those effects' results are fed
    /// back in as new actions, which is how the steps below follow one another.
    /// </summary>
    internal static ReducerStep Reduce(UserEnvironment env, FSharpOption<DLEnrollmentUserState> state, DLUserAction action, Unit unitVar)
    {
        FSharpOption<DLEnrollmentUserState> original = state;
        // Read up front although only the DirectoryJoinTypeResult branch uses it; this relies on
        // the caller's guarantee that state is Some.
        DLEnrollmentUserState current = original.Value;
        switch (action.Tag)
        {
            // StartValidation never reaches here because the reducer function intercepts it; if it
            // did, the environment's fatal effect is raised. FatalNeverCalledMapper only retypes
            // that effect to DLUserAction and throws if invoked.
            case DLUserAction.Tags.StartValidation:
                return new ReducerStep(state, EffectList.Cons(KmEnvironment.Environment.Current.fatal.Invoke($"{action} handled above").map<DLUserAction>(FatalNeverCalledMapper.Instance), EffectList.Empty));
            case DLUserAction.Tags.DirectoryJoinTypeResult:
            {
                DirectoryUserJoinType joinType = ((DLUserAction.DirectoryJoinTypeResult)action).Item;
                // Replaces only the join type, which StartValidation set to Unknown, and keeps the
                // usage and any stored user.
                DLEnrollmentUserState updated = new DLEnrollmentUserState(current.UsageValue, joinType, current.UserInfoOption);
                FSharpOption<DLEnrollmentUserState> next = FSharpOption<DLEnrollmentUserState>.Some(updated);
                // Usage is compared with F# structural equality. An AzureRefresh run skips the
                // remote-session and eligibility checks and goes straight to the user lookup.
                if (current.UsageValue.Equals(DLEnrollmentUserUsage.AzureRefresh, LanguagePrimitives.GenericEqualityComparer))
                {
                    switch (joinType.Tag)
                    {
                        case JoinTags.Entra:
                        case JoinTags.Hybrid:
                            // The lookup runs on the background scheduler, and its result is
                            // observed on the main scheduler before it becomes SetEnrollmentUser.
                            return new ReducerStep(next, EffectList.Cons(effectMap(SetEnrollmentUserMapper.Instance, observeOn(KmEnvironment.Environment.Current.mainScheduler, subscribeOn(KmEnvironment.Environment.Current.backgroundScheduler, env.getUserInfo.Invoke(joinType)))), EffectList.Empty));
                        default:
                            // For any other join type, a refresh ends validation at once with Ok
                            // false rather than an error.
                            return new ReducerStep(next, EffectList.Cons(pureEffect(DLUserAction.NewUserValidated(FSharpResult<bool, string>.NewOk(false))), EffectList.Empty));
                    }
                }
                // Runs that are not refreshes first ask whether the current session is remote; the
                // answer comes back as CheckIfRemoteEnrollment.
                return new ReducerStep(next, EffectList.Cons(effectMap(RemoteEnrollmentMapper.Instance, env.getCurrentSessionRemoteState), EffectList.Empty));
            }
            case DLUserAction.Tags.CheckIfRemoteEnrollment:
            {
                bool isRemote = ((DLUserAction.CheckIfRemoteEnrollment)action).Item;
                if (state == null)
                {
                    return new ReducerStep(state, EffectList.Cons(HandleInvalidState<DLUserAction>(action), EffectList.Empty));
                }
                DLEnrollmentUserState s = state.Value;
                // A remote session ends validation with the localized enrollmentRDPError message
                // and leaves the state as it was.
                if (isRemote)
                {
                    return new ReducerStep(state, EffectList.Cons(pureEffect(DLUserAction.NewUserValidated(FSharpResult<bool, string>.NewError(KmLocalization.Localization.enrollmentRDPError))), EffectList.Empty));
                }
                // Otherwise eligibility for the current join type is checked off the main
                // scheduler, and its Result returns as ValidateEnrollmentStatus.
                return new ReducerStep(state, EffectList.Cons(effectMap(ValidateEnrollmentStatusMapper.Instance, observeOn(KmEnvironment.Environment.Current.mainScheduler, subscribeOn(KmEnvironment.Environment.Current.backgroundScheduler, env.canDLEnroll.Invoke(s.JoinTypeValue)))), EffectList.Empty));
            }
            case DLUserAction.Tags.ValidateEnrollmentStatus:
            {
                FSharpResult<bool, string> status = ((DLUserAction.ValidateEnrollmentStatus)action).Item;
                if (state == null)
                {
                    return new ReducerStep(state, EffectList.Cons(HandleInvalidState<DLUserAction>(action), EffectList.Empty));
                }
                DLEnrollmentUserState s = state.Value;
                // An ineligible result passes its error text through unchanged as the final
                // UserValidated error.
                if (status.IsError)
                {
                    return new ReducerStep(state, EffectList.Cons(pureEffect(DLUserAction.NewUserValidated(FSharpResult<bool, string>.NewError(status.ErrorValue))), EffectList.Empty));
                }
                // If eligible, looks up the directory user for the join type, again on the
                // background scheduler and observed on main, and feeds the Result back as
                // SetEnrollmentUser.
                return new ReducerStep(state, EffectList.Cons(effectMap(SetEnrollmentUserLookupMapper.Instance, observeOn(KmEnvironment.Environment.Current.mainScheduler, subscribeOn(KmEnvironment.Environment.Current.backgroundScheduler, env.getUserInfo.Invoke(s.JoinTypeValue)))), EffectList.Empty));
            }
            case DLUserAction.Tags.SetEnrollmentUser:
            {
                FSharpResult<DirectoryUser, string> userResult = ((DLUserAction.SetEnrollmentUser)action).Item;
                if (state == null)
                {
                    return new ReducerStep(state, EffectList.Cons(HandleInvalidState<DLUserAction>(action), EffectList.Empty));
                }
                DLEnrollmentUserState s = state.Value;
                // A failed lookup ends validation with its error; the state is rewrapped but
                // unchanged.
                if (userResult.IsError)
                {
                    return new ReducerStep(FSharpOption<DLEnrollmentUserState>.Some(s), EffectList.Cons(pureEffect(DLUserAction.NewUserValidated(FSharpResult<bool, string>.NewError(userResult.ErrorValue))), EffectList.Empty));
                }
                // Passes both the original option and the unwrapped state, so the helper can
                // either store the user or, for an unhandled join type, return the option
                // untouched.
                return ValidateDirectoryUser(env, state, userResult, s, null);
            }
            case DLUserAction.Tags.AzureTokenResult:
            {
                FSharpResult<AzureToken, AzureTokenError> tokenResult = ((DLUserAction.AzureTokenResult)action).Item;
                if (state == null)
                {
                    return new ReducerStep(state, EffectList.Cons(HandleInvalidState<DLUserAction>(action), EffectList.Empty));
                }
                DLEnrollmentUserState s = state.Value;
                // Token errors end validation. An ErrorMsg case surfaces its text as an error,
                // while any other AzureTokenError case ends with Ok false, so the result reads as
                // not validated, with no message.
                if (tokenResult.IsError)
                {
                    if (tokenResult.ErrorValue is AzureTokenError.ErrorMsg errorMsg)
                    {
                        return new ReducerStep(state, EffectList.Cons(pureEffect(DLUserAction.NewUserValidated(FSharpResult<bool, string>.NewError(errorMsg.Item))), EffectList.Empty));
                    }
                    return new ReducerStep(state, EffectList.Cons(pureEffect(DLUserAction.NewUserValidated(FSharpResult<bool, string>.NewOk(false))), EffectList.Empty));
                }
                // On success, stores the token on the user and chooses between finishing and local
                // verification.
                return ApplyAzureToken(tokenResult, s, null);
            }
            case DLUserAction.Tags.VerifyCurrentUser:
            {
                // Builds the prompt from the localized app name and prompt text; the false flag
                // and the 0 passed below are fixed values whose meaning lies in the verification
                // types.
                UserVerificationRequest userVerificationRequest = new UserVerificationRequest(KmLocalization.Localization.appName, KmLocalization.Localization.biometricPromptWDLEnrollWindows, false);
                // The request goes out as a nested UserVerification action; its answer returns
                // through the UserVerification branch below.
                return new ReducerStep(state, EffectList.Cons(pureEffect(DLUserAction.NewUserVerification(UserVerificationAction.NewVerifyUser(new UserVerificationInternalRequest(userVerificationRequest, 0UL)))), EffectList.Empty));
            }
            case DLUserAction.Tags.VerifyCurrentUserResult:
            {
                FSharpResult<bool, string> verification = ((DLUserAction.VerifyCurrentUserResult)action).Item;
                // An Ok result carries the verification outcome as is; an error is logged and
                // treated as not verified. Example: Error "cancelled" logs "Error validating user:
                // cancelled" and then emits CurrentUserVerified false.
                if (verification.IsOk)
                {
                    return new ReducerStep(state, EffectList.Cons(pureEffect(DLUserAction.NewCurrentUserVerified(verification.ResultValue)), EffectList.Empty));
                }
                // The log effect comes first in the list, ahead of CurrentUserVerified false.
                // LogErrorNeverCalledMapper only retypes the log effect and throws if invoked.
                return new ReducerStep(state, EffectList.Cons(KmEnvironment.Environment.Current.log.Invoke("Error validating user: " + verification.ErrorValue).map<DLUserAction>(LogErrorNeverCalledMapper.Instance), EffectList.Cons(pureEffect(DLUserAction.NewCurrentUserVerified(false)), EffectList.Empty)));
            }
            case DLUserAction.Tags.CurrentUserVerified:
            {
                bool verified = ((DLUserAction.CurrentUserVerified)action).Item;
                if (state == null)
                {
                    return new ReducerStep(state, EffectList.Cons(HandleInvalidState<DLUserAction>(action), EffectList.Empty));
                }
                // Turns the verification outcome into the final UserValidated result, Ok true or
                // Ok false.
                return new ReducerStep(state, EffectList.Cons(pureEffect(DLUserAction.NewUserValidated(FSharpResult<bool, string>.NewOk(verified))), EffectList.Empty));
            }
            case DLUserAction.Tags.UserVerification:
            {
                UserVerificationAction verificationAction = ((DLUserAction.UserVerification)action).Item;
                // Among the nested verification actions, only a VerificationResult matters here;
                // its second item is the Result forwarded as VerifyCurrentUserResult.
                if (verificationAction.Tag == UserVerificationAction.Tags.VerificationResult)
                {
                    FSharpResult<bool, string> verificationResult = ((UserVerificationAction.VerificationResult)verificationAction).Item2;
                    return new ReducerStep(state, EffectList.Cons(pureEffect(DLUserAction.NewVerifyCurrentUserResult(verificationResult)), EffectList.Empty));
                }
                // Any other nested verification action, such as the VerifyUser request built
                // above, changes nothing here.
                return new ReducerStep(state, EffectList.Empty);
            }
            // UserValidated is the terminal action: no state change and no effects, so the chain
            // stops. Any unlisted tag is treated the same way.
            case DLUserAction.Tags.UserValidated:
            default:
                return new ReducerStep(state, EffectList.Empty);
        }
    }

    /// <summary>
    /// Wraps EnrollmentReducerFunction, which closes over env, into the library's Reducer type;
    /// this is the public way to obtain this reducer.
    /// </summary>
    public static DaldaBex.Reducer.Reducer<FSharpOption<DLEnrollmentUserState>, DLUserAction> baseDLUserValidateReducer(UserEnvironment env)
    {
        return new DaldaBex.Reducer.Reducer<FSharpOption<DLEnrollmentUserState>, DLUserAction>(new EnrollmentReducerFunction(env));
    }

    /// <summary>
    /// A lens whose getter always yields unit and whose setter returns the source unchanged, so it
    /// exposes no part of the source and ignores writes. Both type parameters are left free.
    /// </summary>
    public static DaldaBex.Optics.LensP<TSource, TSource, Unit, TValue> _UserVerificationState<TSource, TValue>()
    {
        return new DaldaBex.Optics.LensP<TSource, TSource, Unit, TValue>(UnitStateGetter<TSource>.Instance, StateSetter<TSource, TValue>.Instance);
    }

    /// <summary>
    /// Prism between DLUserAction and its nested UserVerificationAction, taken from the shared
    /// optics holder.
    /// </summary>
    public static DaldaBex.Optics.PrismP<DLUserAction, DLUserAction, UserVerificationAction, UserVerificationAction> _UserVerificationAction
    {
        get
        {
            return AppStateHolders.UserActionOptics.UserVerificationPrism;
        }
    }

    /// <summary>
    /// Wraps a fetched join type into DirectoryJoinTypeResult for the effect started by
    /// StartValidation. Each mapper class in this file is a stateless function with one shared
    /// Instance.
    /// </summary>
    [Serializable]
    internal sealed class DirectoryJoinTypeMapper : FSharpFunc<DirectoryUserJoinType, DLUserAction>
    {
        internal DirectoryJoinTypeMapper()
        {
        }

        public override DLUserAction Invoke(DirectoryUserJoinType item)
        {
            return DLUserAction.NewDirectoryJoinTypeResult(item);
        }

        internal static readonly DirectoryJoinTypeMapper Instance = new DirectoryJoinTypeMapper();
    }

    /// <summary>
    /// Retypes the fatal effect raised when the state is missing; Invoke throws if ever reached.
    /// </summary>
    [Serializable]
    internal sealed class NeverCalledStateMapper : FSharpFunc<Nothing, DLUserAction>
    {
        internal NeverCalledStateMapper()
        {
        }

        public override DLUserAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }

        internal static readonly NeverCalledStateMapper Instance = new NeverCalledStateMapper();
    }

    /// <summary>
    /// Wraps the user lookup result from the AzureRefresh path into SetEnrollmentUser.
    /// </summary>
    [Serializable]
    internal sealed class SetEnrollmentUserMapper : FSharpFunc<FSharpResult<DirectoryUser, string>, DLUserAction>
    {
        internal SetEnrollmentUserMapper()
        {
        }

        public override DLUserAction Invoke(FSharpResult<DirectoryUser, string> item)
        {
            return DLUserAction.NewSetEnrollmentUser(item);
        }

        internal static readonly SetEnrollmentUserMapper Instance = new SetEnrollmentUserMapper();
    }

    /// <summary>
    /// Turns the remote-session answer into CheckIfRemoteEnrollment.
    /// </summary>
    [Serializable]
    internal sealed class RemoteEnrollmentMapper : FSharpFunc<bool, DLUserAction>
    {
        internal RemoteEnrollmentMapper()
        {
        }

        public override DLUserAction Invoke(bool item)
        {
            return DLUserAction.NewCheckIfRemoteEnrollment(item);
        }

        internal static readonly RemoteEnrollmentMapper Instance = new RemoteEnrollmentMapper();
    }

    /// <summary>
    /// Wraps the result of the eligibility check started from CheckIfRemoteEnrollment into
    /// ValidateEnrollmentStatus.
    /// </summary>
    [Serializable]
    internal sealed class ValidateEnrollmentStatusMapper : FSharpFunc<FSharpResult<bool, string>, DLUserAction>
    {
        internal ValidateEnrollmentStatusMapper()
        {
        }

        public override DLUserAction Invoke(FSharpResult<bool, string> item)
        {
            return DLUserAction.NewValidateEnrollmentStatus(item);
        }

        internal static readonly ValidateEnrollmentStatusMapper Instance = new ValidateEnrollmentStatusMapper();
    }

    /// <summary>
    /// Same wrapping as SetEnrollmentUserMapper, for the lookup started after the eligibility check
    /// passes.
    /// </summary>
    [Serializable]
    internal sealed class SetEnrollmentUserLookupMapper : FSharpFunc<FSharpResult<DirectoryUser, string>, DLUserAction>
    {
        internal SetEnrollmentUserLookupMapper()
        {
        }

        public override DLUserAction Invoke(FSharpResult<DirectoryUser, string> item)
        {
            return DLUserAction.NewSetEnrollmentUser(item);
        }

        internal static readonly SetEnrollmentUserLookupMapper Instance = new SetEnrollmentUserLookupMapper();
    }

    /// <summary>
    /// Wraps the non-interactive token result requested for Entra users into AzureTokenResult.
    /// </summary>
    [Serializable]
    internal sealed class AzureTokenResultMapper : FSharpFunc<FSharpResult<AzureToken, AzureTokenError>, DLUserAction>
    {
        internal AzureTokenResultMapper()
        {
        }

        public override DLUserAction Invoke(FSharpResult<AzureToken, AzureTokenError> item)
        {
            return DLUserAction.NewAzureTokenResult(item);
        }

        internal static readonly AzureTokenResultMapper Instance = new AzureTokenResultMapper();
    }

    /// <summary>
    /// Same wrapping for the interactive token request made for Hybrid users, so both paths reach
    /// the one AzureTokenResult branch.
    /// </summary>
    [Serializable]
    internal sealed class AzureTokenResultInteractiveMapper : FSharpFunc<FSharpResult<AzureToken, AzureTokenError>, DLUserAction>
    {
        internal AzureTokenResultInteractiveMapper()
        {
        }

        public override DLUserAction Invoke(FSharpResult<AzureToken, AzureTokenError> item)
        {
            return DLUserAction.NewAzureTokenResult(item);
        }

        internal static readonly AzureTokenResultInteractiveMapper Instance = new AzureTokenResultInteractiveMapper();
    }

    /// <summary>
    /// Same as ValidateEnrollmentStatusMapper, for the eligibility check that
    /// ValidateDirectoryUser's default case re-runs.
    /// </summary>
    [Serializable]
    internal sealed class ValidateEnrollmentStatusAltMapper : FSharpFunc<FSharpResult<bool, string>, DLUserAction>
    {
        internal ValidateEnrollmentStatusAltMapper()
        {
        }

        public override DLUserAction Invoke(FSharpResult<bool, string> item)
        {
            return DLUserAction.NewValidateEnrollmentStatus(item);
        }

        internal static readonly ValidateEnrollmentStatusAltMapper Instance = new ValidateEnrollmentStatusAltMapper();
    }

    /// <summary>
    /// Retypes the log effect in VerifyCurrentUserResult's error path; Invoke throws if reached.
    /// </summary>
    [Serializable]
    internal sealed class LogErrorNeverCalledMapper : FSharpFunc<Nothing, DLUserAction>
    {
        internal LogErrorNeverCalledMapper()
        {
        }

        public override DLUserAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }

        internal static readonly LogErrorNeverCalledMapper Instance = new LogErrorNeverCalledMapper();
    }

    /// <summary>
    /// Retypes the fatal effect raised when StartValidation reaches Reduce; Invoke throws if
    /// reached.
    /// </summary>
    [Serializable]
    internal sealed class FatalNeverCalledMapper : FSharpFunc<Nothing, DLUserAction>
    {
        internal FatalNeverCalledMapper()
        {
        }

        public override DLUserAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }

        internal static readonly FatalNeverCalledMapper Instance = new FatalNeverCalledMapper();
    }

    /// <summary>
    /// The reducer function proper: it handles StartValidation and the missing-state case itself
    /// and passes every other action to Reduce.
    /// </summary>
    [Serializable]
    internal sealed class EnrollmentReducerFunction : OptimizedClosures.FSharpFunc<FSharpOption<DLEnrollmentUserState>, DLUserAction, ReducerStep>
    {
        /// <summary>
        /// The environment that supplies every join-type, lookup, eligibility, session and token
        /// call this reducer makes.
        /// </summary>
        public UserEnvironment env;

        internal EnrollmentReducerFunction(UserEnvironment env)
        {
            this.env = env;
        }

        public override ReducerStep Invoke(FSharpOption<DLEnrollmentUserState> state, DLUserAction action)
        {
            // StartValidation is accepted whatever the prior state is, so it replaces the state of
            // any earlier run.
            if (action.Tag == DLUserAction.Tags.StartValidation)
            {
                DLEnrollmentUserUsage usage = ((DLUserAction.StartValidation)action).Item;
                // Fresh state with the requested usage, join type Unknown and no user; later steps
                // fill in the user and token.
                FSharpOption<DLEnrollmentUserState> initial = FSharpOption<DLEnrollmentUserState>.Some(new DLEnrollmentUserState(usage, DirectoryUserJoinType.Unknown, FSharpOption<DirectoryUser>.None));
                // Fetches the join type on the background scheduler, observes it on main, and
                // feeds it back as DirectoryJoinTypeResult.
                return new ReducerStep(initial, EffectList.Cons(effectMap(DirectoryJoinTypeMapper.Instance, observeOn(KmEnvironment.Environment.Current.mainScheduler, subscribeOn(KmEnvironment.Environment.Current.backgroundScheduler, env.getJoinType))), EffectList.Empty));
            }
            // Every other action needs a state; without one, the environment's fatal effect is
            // raised and the state stays None.
            if (state == null)
            {
                return new ReducerStep(state, EffectList.Cons(KmEnvironment.Environment.Current.fatal.Invoke("state should always have a value").map<DLUserAction>(NeverCalledStateMapper.Instance), EffectList.Empty));
            }
            // From here on, state is Some, so Reduce may read state.Value.
            return Reduce(env, state, action, null);
        }
    }

    /// <summary>
    /// Getter half of _UserVerificationState: it returns null, which is how F# represents unit.
    /// </summary>
    [Serializable]
    internal sealed class UnitStateGetter<TSource> : FSharpFunc<TSource, Unit>
    {
        internal UnitStateGetter()
        {
        }

        public override Unit Invoke(TSource s)
        {
            return null;
        }

        internal static readonly UnitStateGetter<TSource> Instance = new UnitStateGetter<TSource>();
    }

    /// <summary>
    /// Setter half of _UserVerificationState: it returns s and drops c.
    /// </summary>
    [Serializable]
    internal sealed class StateSetter<TSource, TValue> : OptimizedClosures.FSharpFunc<TSource, TValue, TSource>
    {
        internal StateSetter()
        {
        }

        public override TSource Invoke(TSource s, TValue c)
        {
            return s;
        }

        internal static readonly StateSetter<TSource, TValue> Instance = new StateSetter<TSource, TValue>();
    }

    /// <summary>
    /// Wraps a UserVerificationAction back into DLUserAction.UserVerification, the inverse of the
    /// selector below.
    /// </summary>
    [Serializable]
    internal sealed class UserVerificationActionMapper : FSharpFunc<UserVerificationAction, DLUserAction>
    {
        internal UserVerificationActionMapper()
        {
        }

        public override DLUserAction Invoke(UserVerificationAction item)
        {
            return DLUserAction.NewUserVerification(item);
        }

        internal static readonly UserVerificationActionMapper Instance = new UserVerificationActionMapper();
    }

    /// <summary>
    /// Splits a DLUserAction: Right with the nested verification action when the tag is
    /// UserVerification, otherwise Left with the action unchanged.
    /// </summary>
    [Serializable]
    internal sealed class UserVerificationEitherSelector : FSharpFunc<DLUserAction, Either<DLUserAction, UserVerificationAction>>
    {
        internal UserVerificationEitherSelector()
        {
        }

        public override Either<DLUserAction, UserVerificationAction> Invoke(DLUserAction s)
        {
            if (s.Tag == DLUserAction.Tags.UserVerification)
            {
                return Either<DLUserAction, UserVerificationAction>.NewRight(((DLUserAction.UserVerification)s).Item);
            }
            return Either<DLUserAction, UserVerificationAction>.NewLeft(s);
        }

        internal static readonly UserVerificationEitherSelector Instance = new UserVerificationEitherSelector();
    }
}
