/*
 * Runs an unenrollment as a reducer: each action and the current DLUnenrollState give a new state
 * plus a list of effects, and the results of those effects come back as further actions.
 * ReducerInvoker is the entry point. Begin opens a Yes/No prompt, and every later action needs
 * enrollmentId set before ReduceUnenrollAction sends it to a branch or a Handle* method.
 * Not-joined and domain-joined users pass user lookup and user verification before the local and
 * cloud unenroll calls, while Azure AD joins request an access token instead. Success or failure
 * resets to mkDLUnenroll, records an event and shows a message box.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace JalriTro;

[CompilationMapping(SourceConstructFlags.Module)]
public static partial class DLUnenrollReducer
{
    /// <summary>
    /// Converts the environment's join-type union into the event-model enum by testing the cases in
    /// order. Any case other than the four tested ones becomes HYBRID_AD_JOINED, so a new union
    /// case would also map there unless a branch is added for it.
    /// </summary>
    internal static BIEventClient.Models.DirectoryUserJoinType
    mapJoinType(KmEnvironment.User.DirectoryUserJoinType joinType)
    {
        var userJoinType = joinType;
        if (userJoinType.IsNotJoined)
        {
            return BIEventClient.Models.DirectoryUserJoinType.NOT_JOINED;
        }
        else if (userJoinType.IsAzureADJoined)
        {
            return BIEventClient.Models.DirectoryUserJoinType.AZURE_AD_JOINED;
        }
        else if (userJoinType.IsUnknown)
        {
            return BIEventClient.Models.DirectoryUserJoinType.UNKNOWN;
        }
        else if (userJoinType.IsDomainJoined)
        {
            return BIEventClient.Models.DirectoryUserJoinType.DOMAIN_JOINED;
        }
        else
        {
            return BIEventClient.Models.DirectoryUserJoinType.HYBRID_AD_JOINED;
        }
    }

    /// <summary>
    /// Builds the unenrollment event payload from an optional directory user. F# represents None as
    /// null, so a None argument returns a fresh ClientWdlUnenrollment with no fields assigned. Some
    /// copies the join type (through mapJoinType), user name, UPN, SID and device ID, and unwraps
    /// the optional host domain and tenant id to null when they are absent.
    /// </summary>
    internal static BIEventClient.Models.ClientWdlUnenrollment
    createUnenrollmentEventData(FSharpOption<KmEnvironment.User.DirectoryUser> userInfo)
    {
        // Created before the branch, so both outcomes return an object and never null.
        var eventData = new BIEventClient.Models.ClientWdlUnenrollment();
        if (userInfo is null)
        {
        }
        else
        {
            var someUser = userInfo;
            KmEnvironment.User.DirectoryUser user = someUser.Value;
            // The event model has its own join-type enum, so the environment's union is converted
            // rather than copied.
            eventData.JoinType = mapJoinType(user.JoinType);
            eventData.UserName = user.UserName;
            eventData.Upn = user.Upn;
            eventData.Sid = user.Sid;
            // The event's Domain comes from HostDomain, not from the user's Domain field. None
            // becomes null here, whereas the unenroll calls below send an empty string instead.
            eventData.Domain = ((user.HostDomain is not null) ? user.HostDomain.Value : null);
            eventData.DeviceId = user.DeviceId;
            // TenantId is optional, so this field is left null for users without one.
            eventData.AzureTenantId = ((user.TenantId is not null) ? user.TenantId.Value : null);
            return eventData;
        }

        return eventData;
    }

    /// <summary>
    /// Returns the environment's sendEvents effect for the given config, retyped to Effect&lt;T&gt;
    /// so it can sit in a list of action effects. Its result type is Nothing, and
    /// AbsurdNothingMapper only converts that type through NothingModule.absurd. UnenrollFailure
    /// and UnenrollSuccess call it right after recording their event, using the config that Begin
    /// stored.
    /// </summary>
    internal static DaldaBex.Effect.Effect<T>
    sendEvents<T>(EltaRio.Basic.CoreConfig config)
    {
        return KmEnvironment.Environment.Current.@event.sendEvents.Invoke(config).map(AbsurdNothingMapper<T>.Instance);
    }

    /// <summary>
    /// Initial state, read from AppStateHolders. Handlers return it to reset after a refused
    /// prompt, a failed authentication, a token error other than ErrorMsg, a terminal success or a
    /// terminal failure.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static DLUnenrollState mkDLUnenroll
    {
        get
        {
            return AppStateHolders.DLUnenrollReducerValues.InitialState;
        }
    }

    /// <summary>
    /// Returns the stored BaseReducer value. UserVerificationReducer below returns a separate
    /// ComposedReducer value from the same holder.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static DaldaBex.Reducer.Reducer<DLUnenrollState, DLUnenrollAction> baseDLUnenrollReducer
    {
        get
        {
            return AppStateHolders.DLUnenrollReducerValues.BaseReducer;
        }
    }

    /// <summary>
    /// Handles DirectoryJoinTypeResult, the answer to the getJoinType call made after the user
    /// confirms. Not-joined and domain-joined share one branch and Azure AD has another. Both
    /// record the join type and look up user info for it, and they differ only in the mapper that
    /// wraps the result, so the next action decides between user verification and an Azure token
    /// request. Any other join type leaves the state as it is, logs, and emits UnenrollFailure.
    /// </summary>
    internal static Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>
    HandleJoinTypeResult(DLUnenrollState state, DLUnenrollAction action, Unit unitVar)
    {
        // Callers route here only after IsDirectoryJoinTypeResult, so this cast always succeeds
        // for their input.
        var joinTypeResult = ((DLUnenrollAction.DirectoryJoinTypeResult)action);
        KmEnvironment.User.DirectoryUserJoinType joinType0 = joinTypeResult.item;
        var joinTypeCase = joinType0;
        if (joinTypeCase.IsNotJoined || joinTypeCase.IsDomainJoined)
        {
            // Copies every field and sets only joinType to Some of the received value. Every
            // DLUnenrollState construction in this file passes its arguments in the same order:
            // enrollmentId, handle, config, joinType, enrollmentUser, errorMessage, warningList,
            // eventLogger.
            var state0 = new DLUnenrollState(state.enrollmentId, state.handle, state.config, FSharpOption<KmEnvironment.User.DirectoryUserJoinType>.Some(joinType0), state.enrollmentUser, state.errorMessage, state.warningList, state.eventLogger);
            var background = KmEnvironment.Environment.Current.backgroundScheduler;
            var userInfo = KmEnvironment.Environment.Current.user.getUserInfo.Invoke(joinType0);
            // The lookup is subscribed on the background scheduler and its result observed on the
            // main scheduler. The user-info, unenroll and certificate-removal calls all get this
            // wrapping before their result becomes an action.
            var effect1 = KmEnvironment.Scheduler.subscribeOn(background, userInfo);
            // DomainResultMapper turns the lookup's Result into DirectoryUserDomainResult, whose
            // Ok branch starts user verification.
            var action0 = DomainResultMapper.Instance;
            var main = KmEnvironment.Environment.Current.mainScheduler;
            var effect2 = KmEnvironment.Scheduler.observeOn(main, effect1);
            var effect0 = DaldaBex.Effect.effectMap(action0, effect2);
            // Only one effect: the state update carries the join type forward while the lookup
            // runs.
            return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty));
        }
        else if (joinTypeCase.IsAzureADJoined)
        {
            // Same state update as the first branch; only the result mapper differs.
            var state1 = new DLUnenrollState(state.enrollmentId, state.handle, state.config, FSharpOption<KmEnvironment.User.DirectoryUserJoinType>.Some(joinType0), state.enrollmentUser, state.errorMessage, state.warningList, state.eventLogger);
            var background = KmEnvironment.Environment.Current.backgroundScheduler;
            var userInfo = KmEnvironment.Environment.Current.user.getUserInfo.Invoke(joinType0);
            var effect5 = KmEnvironment.Scheduler.subscribeOn(background, userInfo);
            // AzureUserResultMapper produces DirectoryUserAzureResult instead, whose Ok branch
            // requests an Azure access token and skips user verification.
            var action1 = AzureUserResultMapper.Instance;
            var main = KmEnvironment.Environment.Current.mainScheduler;
            var effect6 = KmEnvironment.Scheduler.observeOn(main, effect5);
            var effect4 = DaldaBex.Effect.effectMap(action1, effect6);
            return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state1, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect4, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty));
        }
        else
        {
            var state2 = state;
            // The state stays unchanged. The %P() placeholder is F# interpolated formatting, so
            // the logged text includes the join-type value itself.
            var msg = PrintfModule.PrintFormatToStringThen(new PrintfFormat<string,Unit,string,string,KmEnvironment.User.DirectoryUserJoinType>("Invalid join type for unenroll: %P()", new object[]{joinType0}, null));
            var effect7 = KmEnvironment.Environment.Current.log.Invoke(msg).map(InvalidJoinTypeLogMapper.Instance);
            // UnenrollFailure is emitted as an immediate action, so this path ends in the shared
            // failure handling: event, sendEvents, error dialog and reset.
            var effect8 = DaldaBex.Effect.pureEffect(DLUnenrollAction.NewUnenrollFailure(PrintfModule.PrintFormatToStringThen(new PrintfFormat<string,Unit,string,string,KmEnvironment.User.DirectoryUserJoinType>("Invalid join type: %P()", new object[]{joinType0}, null))));
            // The log effect is listed before the failure action.
            return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state2, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect7, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect8, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty)));
        }
    }

    /// <summary>
    /// Runs the unenrollment once an Azure access token has been obtained. Precondition: matchValue
    /// and state.enrollmentUser are both Some. The caller checks the second and passes it as the
    /// first, so both refer to the same user. The enrolled user is rebuilt with the token stored in
    /// it, and then two effects are returned. One is the local unEnroll, mapped to UnenrollResult.
    /// The other is the cloud dlUnenroll, which takes the credential ID, UPN and host domain and is
    /// mapped to UnenrollCloudResult.
    /// </summary>
    internal static Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>
    HandleAzureTokenUnenroll(DLUnenrollState state, string credentialID, KmEnvironment.User.AzureToken t, FSharpOption<KmEnvironment.User.DirectoryUser> matchValue, Unit unitVar)
    {
        var matchValue0 = matchValue;
        // Reads Value without a check; the caller guarantees Some.
        var user = matchValue0.Value;
        var hostDomain = user.HostDomain;
        // A missing host domain is sent to the cloud call as an empty string.
        var domain = (hostDomain is not null) ? hostDomain.Value : "";
        // Taken from state rather than from matchValue; the caller passes the same option for
        // both.
        var enrolled = state.enrollmentUser.Value;
        // Every field of the enrolled user is carried over, and only the last one changes to Some
        // of the new token. HandleUnenrollResult later passes this whole user to
        // removeCertFromAzure.
        var info = new KmEnvironment.User.DirectoryUser(enrolled.JoinType, enrolled.UserName, enrolled.Upn, enrolled.DName, enrolled.Sid, enrolled.Domain, enrolled.HostDomain, enrolled.DeviceId, enrolled.TenantId, FSharpOption<KmEnvironment.User.AzureToken>.Some(t));
        var state0 = new DLUnenrollState(state.enrollmentId, state.handle, state.config, state.joinType, FSharpOption<KmEnvironment.User.DirectoryUser>.Some(info), state.errorMessage, state.warningList, state.eventLogger);
        // The local unEnroll yields a pair of credential ID and Result, which UnenrollResultMapper
        // unpacks into UnenrollResult.
        var unenrollEffect = KmEnvironment.Environment.Current.dlEnroll.unEnroll.Invoke(credentialID);
        var effect0 = KmEnvironment.Scheduler.subscribeOn(KmEnvironment.Environment.Current.backgroundScheduler, unenrollEffect);
        var effect1 = DaldaBex.Effect.effectMap(UnenrollResultMapper.Instance, KmEnvironment.Scheduler.observeOn(KmEnvironment.Environment.Current.mainScheduler, effect0));
        // The cloud request's result is only logged by both reducers that receive it, so it never
        // decides success or failure.
        var effect2 = KmEnvironment.Environment.Current.dlEnroll.dlUnenroll.Invoke(new Tuple<string, string, string>(credentialID, user.Upn, domain));
        var effect3 = DaldaBex.Effect.effectMap(CloudUnenrollResultMapper.Instance, KmEnvironment.Scheduler.observeOn(KmEnvironment.Environment.Current.mainScheduler, KmEnvironment.Scheduler.subscribeOn(KmEnvironment.Environment.Current.backgroundScheduler, effect2)));
        // The local effect comes first and the cloud effect second; state0 carries the token.
        return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect1, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect3, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty)));
    }

    /// <summary>
    /// Handles Authenticate, which VerifyUserResult produces. False resets to mkDLUnenroll with no
    /// effects. True needs the enrollmentUser stored by DirectoryUserDomainResult: it starts the
    /// cloud dlUnenroll and the local unEnroll, whose results come back as UnenrollCloudResult and
    /// UnenrollResult. If enrollmentUser is missing, the state is kept and a log effect and a fatal
    /// effect carry the same message.
    /// </summary>
    internal static Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>
    HandleAuthenticate(DLUnenrollState state, DLUnenrollAction action, string credentialID, Unit unitVar)
    {
        var authenticate = ((DLUnenrollAction.Authenticate)action);
        bool authenticated = authenticate.item;
        // A refused or failed verification replaces the whole state with mkDLUnenroll. No failure
        // event, sendEvents or message box follows.
        if (!authenticated)
        {
            return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(mkDLUnenroll, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty);
        }
        else
        {
            var enrollmentUser = state.enrollmentUser;
            // On the non-Azure path, DirectoryUserDomainResult set this just before verification
            // started.
            if (enrollmentUser is not null)
            {
                var someUser = enrollmentUser;
                KmEnvironment.User.DirectoryUser info = someUser.Value;
                var hostDomain = info.HostDomain;
                var background = KmEnvironment.Environment.Current.backgroundScheduler;
                // As on the Azure path, a None host domain is sent as an empty string.
                var cloudUnenroll = KmEnvironment.Environment.Current.dlEnroll.dlUnenroll.Invoke(new Tuple<string, string, string>(credentialID, info.Upn, (hostDomain is not null) ? hostDomain.Value : ""));
                var effect1 = KmEnvironment.Scheduler.subscribeOn(background, cloudUnenroll);
                // CloudUnenrollResultRetryMapper and UnenrollResultPairMapper build the same
                // actions as the mappers in HandleAzureTokenUnenroll, so both paths continue in
                // the same result handling.
                var action0 = CloudUnenrollResultRetryMapper.Instance;
                var main = KmEnvironment.Environment.Current.mainScheduler;
                var effect2 = KmEnvironment.Scheduler.observeOn(main, effect1);
                var effect0 = DaldaBex.Effect.effectMap(action0, effect2);
                var background0 = KmEnvironment.Environment.Current.backgroundScheduler;
                var localUnenroll = KmEnvironment.Environment.Current.dlEnroll.unEnroll.Invoke(credentialID);
                var effect5 = KmEnvironment.Scheduler.subscribeOn(background0, localUnenroll);
                var action2 = UnenrollResultPairMapper.Instance;
                var main0 = KmEnvironment.Environment.Current.mainScheduler;
                var effect6 = KmEnvironment.Scheduler.observeOn(main0, effect5);
                var effect4 = DaldaBex.Effect.effectMap(action2, effect6);
                // Here the cloud effect is listed before the local one. The state is returned
                // unchanged because the user is already stored.
                return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect4, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty)));
            }
            else
            {
                // Both effects produce Nothing and are retyped by mappers whose Invoke throws if
                // it is ever called. The state is not reset.
                return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("Unexpected state in unenroll: EnrollmentUser not set.").map(EnrollmentUserLogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.fatal.Invoke("Unexpected state in unenroll: EnrollmentUser not set.").map(EnrollmentUserFatalMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty)));
            }
        }
    }

    /// <summary>
    /// Handles the local unenroll outcome. An error logs and emits UnenrollFailure with the
    /// message. On success, an enrollment user whose join type equals AzureADJoined first has its
    /// certificate removed from Azure, and the outcome arrives later as UnenrollAzureADResult. Any
    /// other case, including a None enrollmentUser, logs and emits UnenrollSuccess with the
    /// credential ID from the state straight away.
    /// </summary>
    internal static Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>
    HandleUnenrollResult(DLUnenrollState state, DLUnenrollAction action, string credentialID, Unit unitVar)
    {
        var unenrollResult = ((DLUnenrollAction.UnenrollResult)action);
        // item2 is the Result. The credential ID carried in item1 is not read; the credentialID
        // argument taken from state.enrollmentId is used instead.
        var result = unenrollResult.item2;
        if (result.IsError)
        {
            var msg0 = result.ErrorValue;
            var state0 = state;
            var msg = $"Error: Failed to un-enroll from Desktop Login :: {msg0}";
            var effect1 = KmEnvironment.Environment.Current.log.Invoke(msg).map(DesktopLoginErrorLogMapper.Instance);
            // The same error text is logged with one prefix and placed in UnenrollFailure with
            // another. For an error "x", the log reads "Error: Failed to un-enroll from Desktop
            // Login :: x" and the failure carries "Failed to unenroll: x".
            var effect2 = DaldaBex.Effect.pureEffect(DLUnenrollAction.NewUnenrollFailure($"Failed to unenroll: {msg0}"));
            return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect1, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect2, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty)));
        }
        else
        {
            if (state.enrollmentUser is not null)
            {
                // The check uses the join type stored on the enrollment user, not state.joinType,
                // and compares with F# generic structural equality.
                KmEnvironment.User.DirectoryUserJoinType directoryUserJoinType = state.enrollmentUser.Value.JoinType;
                KmEnvironment.User.DirectoryUserJoinType directoryUserJoinType0 = KmEnvironment.User.DirectoryUserJoinType.AzureADJoined;
                if (directoryUserJoinType.Equals(directoryUserJoinType0, LanguagePrimitives.GenericEqualityComparer))
                {
                    var state1 = state;
                    var background = KmEnvironment.Environment.Current.backgroundScheduler;
                    // On the Azure path, the user passed here carries the token that
                    // HandleAzureTokenUnenroll stored.
                    var removeCert = KmEnvironment.Environment.Current.dlEnroll.removeCertFromAzure.Invoke(state.enrollmentUser.Value);
                    var effect0 = KmEnvironment.Scheduler.subscribeOn(background, removeCert);
                    var action0 = AzureADResultMapper.Instance;
                    var main = KmEnvironment.Environment.Current.mainScheduler;
                    var effect1 = KmEnvironment.Scheduler.observeOn(main, effect0);
                    var effect2 = DaldaBex.Effect.effectMap(action0, effect1);
                    // State unchanged; success is announced only after the Azure certificate
                    // result arrives.
                    return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state1, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect2, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty));
                }
            }

            // Reached for users not joined to Azure AD and when enrollmentUser is None; both cases
            // log success and emit UnenrollSuccess immediately.
            return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("Unenrolled from Desktop Login successfully").map(UnenrollSuccessLogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(DaldaBex.Effect.pureEffect(DLUnenrollAction.NewUnenrollSuccess(credentialID)), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty)));
        }
    }

    /// <summary>
    /// Sends every action except Begin to its branch once ReducerInvoker has found an enrollmentId.
    /// matchValue is that option and must be Some, because its Value is read first. Cases are
    /// tested one at a time in a nested chain. An action with no branch, and any UserVerification
    /// sub-action other than VerificationResult, returns the state unchanged with no effects.
    /// Longer cases are split out into the Handle* methods.
    /// </summary>
    internal static Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>
    ReduceUnenrollAction(DLUnenrollState state, DLUnenrollAction action, FSharpOption<string> matchValue, Unit unitVar)
    {
        var matchValue0 = matchValue;
        // The credential ID used by every success, unenroll and event effect below.
        string credentialID = matchValue0.Value;
        var unenrollAction = action;
        // Confirm carries the Yes/No prompt result from Begin.
        if (unenrollAction.IsConfirm)
        {
            var confirm = ((DLUnenrollAction.Confirm)action);
            // Only Yes proceeds; any other MessageBoxResult resets to the initial state with no
            // effects.
            if (confirm.item == MessageBoxResult.Yes)
            {
                // Records the credential info through the event logger, passing state.handle,
                // which Begin filled from its first item. eventLogger and handle must be Some,
                // because Value is read without a check; Begin sets both.
                var effect0 = pushEventCredentialInfo<DLUnenrollAction>(state.eventLogger.Value, credentialID, state.handle.Value);
                // getJoinType is mapped to DirectoryJoinTypeResult without the scheduler wrapping
                // that the user-info lookups get.
                var effect1 = DaldaBex.Effect.effectMap(JoinTypeResultMapper.Instance, KmEnvironment.Environment.Current.user.getJoinType);
                // The state stays as Begin left it.
                return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect1, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty)));
            }
            else
            {
                return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(mkDLUnenroll, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty);
            }
        }

        if (unenrollAction.IsDirectoryJoinTypeResult)
        {
            return HandleJoinTypeResult(state, action, null);
        }
        else
        {
            if (unenrollAction.IsDirectoryUserDomainResult)
            {
                // Result of the user lookup for not-joined or domain-joined users. Ok stores the
                // user and moves on to verification; Error logs and fails the unenrollment.
                var domainResult = ((DLUnenrollAction.DirectoryUserDomainResult)action);
                var userResult = domainResult.item;
                if (userResult.IsOk)
                {
                    var user = userResult.ResultValue;
                    // Stores the user as enrollmentUser, which HandleAuthenticate and
                    // HandleUnenrollResult need later.
                    var state0 = new DLUnenrollState(state.enrollmentId, state.handle, state.config, state.joinType, FSharpOption<KmEnvironment.User.DirectoryUser>.Some(user), state.errorMessage, state.warningList, state.eventLogger);
                    // VerifyUser is first in the list, followed by two log effects.
                    return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(DaldaBex.Effect.pureEffect(DLUnenrollAction.VerifyUser), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("User information read correctly").map(UserInfoReadLogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("Performing user verification.").map(VerificationStartLogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty))));
                }
                else
                {
                    var msg1 = userResult.ErrorValue;
                    var state1 = state;
                    // For an error "x", the log reads "Error obtaining user information to
                    // unenroll from Desktop Login: x" and UnenrollFailure carries "Error obtaining
                    // user information: x".
                    var msg0 = $"Error obtaining user information to unenroll from Desktop Login: {msg1}";
                    return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state1, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke(msg0).map(UserInfoErrorLogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(DaldaBex.Effect.pureEffect(DLUnenrollAction.NewUnenrollFailure($"Error obtaining user information: {msg1}")), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty)));
                }
            }
            else
            {
                if (unenrollAction.IsVerifyUser)
                {
                    // The request carries the localized app name and biometric prompt text.
                    var message = new UserVerificationRequest(KmLocalization.Localization.appName, KmLocalization.Localization.biometricPromptWDLEnrollWindows, false);
                    // The request is wrapped as a UserVerification action. In this reducer only
                    // its VerificationResult sub-case gets a response, further down.
                    var effect0 = DaldaBex.Effect.pureEffect(DLUnenrollAction.NewUserVerification(UserVerificationAction.NewVerifyUser(new UserVerificationInternalRequest(message, 0UL))));
                    return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty));
                }
                else
                {
                    // VerifyUserResult comes from the UserVerification branch below. Ok passes its
                    // bool straight into Authenticate, so Ok(false) also resets.
                    if (unenrollAction.IsVerifyUserResult)
                    {
                        var verifyUserResult = ((DLUnenrollAction.VerifyUserResult)action);
                        var verifyResult = verifyUserResult.item;
                        if (verifyResult.IsOk)
                        {
                            bool t = verifyResult.ResultValue;
                            var effect0 = DaldaBex.Effect.pureEffect(DLUnenrollAction.NewAuthenticate(t));
                            return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty));
                        }
                        else
                        {
                            var msg1 = verifyResult.ErrorValue;
                            var state0 = state;
                            var logEffect = KmEnvironment.Environment.Current.log.Invoke($"Failed to verify user: {msg1}");
                            var action0 = VerifyFailureLogMapper.Instance;
                            var effect0 = logEffect.map(action0);
                            // A verification error is logged and then treated like a refusal:
                            // Authenticate(false) resets the state.
                            var effect1 = DaldaBex.Effect.pureEffect(DLUnenrollAction.NewAuthenticate(false));
                            return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect1, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty)));
                        }
                    }
                    else
                    {
                        // Result of the user lookup for Azure AD joins. Ok stores the user and
                        // asks for an access token interactively; Error logs and fails just as the
                        // domain branch does.
                        if (unenrollAction.IsDirectoryUserAzureResult)
                        {
                            var azureResult = ((DLUnenrollAction.DirectoryUserAzureResult)action);
                            var userResult = azureResult.item;
                            if (userResult.IsOk)
                            {
                                var user = userResult.ResultValue;
                                // Same state update as the domain branch; this enrollmentUser is
                                // what AzureTokenResult checks for.
                                var state1 = new DLUnenrollState(state.enrollmentId, state.handle, state.config, state.joinType, FSharpOption<KmEnvironment.User.DirectoryUser>.Some(user), state.errorMessage, state.warningList, state.eventLogger);
                                var action0 = AzureTokenResultMapper.Instance;
                                // The token request needs the join type, tenant id and UPN.
                                // TenantId.Value is read without a check, so the user must carry a
                                // tenant id. The request is not wrapped in scheduler calls.
                                var tokenRequest = KmEnvironment.Environment.Current.user.getAzureAccessTokenInteractively.Invoke(new Tuple<KmEnvironment.User.DirectoryUserJoinType, string, string>(user.JoinType, user.TenantId.Value, user.Upn));
                                var effect0 = DaldaBex.Effect.effectMap(action0, tokenRequest);
                                return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state1, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty));
                            }
                            else
                            {
                                var msg1 = userResult.ErrorValue;
                                var state2 = state;
                                var msg0 = $"Error obtaining user information to unenroll from Desktop Login: {msg1}";
                                return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state2, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke(msg0).map(AzureUserInfoErrorLogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(DaldaBex.Effect.pureEffect(DLUnenrollAction.NewUnenrollFailure($"Error obtaining user information: {msg1}")), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty)));
                            }
                        }
                        else
                        {
                            // Result of the interactive token request. Ok needs enrollmentUser and
                            // continues in HandleAzureTokenUnenroll; without it, the reducer emits
                            // a log effect and a fatal effect and keeps the state. An ErrorMsg
                            // error is turned into a failed UnenrollResult, so
                            // HandleUnenrollResult logs it again and emits UnenrollFailure. Any
                            // other token error resets after one log line.
                            if (unenrollAction.IsAzureTokenResult)
                            {
                                var azureTokenResult = ((DLUnenrollAction.AzureTokenResult)action);
                                var tokenResult = azureTokenResult.item;
                                if (tokenResult.IsOk)
                                {
                                    var t = tokenResult.ResultValue;
                                    var matchValue1 = state.enrollmentUser;
                                    // DirectoryUserAzureResult normally stores the user just
                                    // before the token request.
                                    if (matchValue1 is null)
                                    {
                                        return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("Unexpected state in unenroll: EnrollmentUser not set.").map(UnexpectedStateLogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.fatal.Invoke("Unexpected state in unenroll: EnrollmentUser not set.").map(UnexpectedStateFatalMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty)));
                                    }
                                    else
                                    {
                                        return HandleAzureTokenUnenroll(state, credentialID, t, matchValue1, null);
                                    }
                                }
                                else
                                {
                                    var tokenError = tokenResult.ErrorValue;
                                    if (tokenError.IsErrorMsg)
                                    {
                                        var msg1 = ((KmEnvironment.User.AzureTokenError.ErrorMsg)tokenError).Item;
                                        var state0 = state;
                                        var msg0 = $"Error: Failed to gain the AzureAD access token for the user from Desktop Login :: {msg1}";
                                        // The synthetic UnenrollResult uses
                                        // state.enrollmentId.Value, which ReducerInvoker has
                                        // already checked is Some, and wraps the message in an
                                        // Error result.
                                        return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke(msg0).map(AzureTokenErrorLogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(DaldaBex.Effect.pureEffect(DLUnenrollAction.NewUnenrollResult(state.enrollmentId.Value, FSharpResult<Unit, string>.NewError(msg1))), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty)));
                                    }
                                    else
                                    {
                                        // Any non-ErrorMsg token error is logged as a user
                                        // cancellation and resets the state. No UnenrollFailure is
                                        // emitted, so no failure event or error dialog appears.
                                        return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(mkDLUnenroll, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("Error: Failed to gain the AzureAD access token due to user cancellation").map(TokenCancelLogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty));
                                    }
                                }
                            }
                            else
                            {
                                if (unenrollAction.IsAuthenticate)
                                {
                                    return HandleAuthenticate(state, action, credentialID, null);
                                }
                                else
                                {
                                    // Cloud unenroll results only produce a log line in both
                                    // outcomes; the state never changes and no follow-up action is
                                    // emitted.
                                    if (unenrollAction.IsUnenrollCloudResult)
                                    {
                                        var cloudResult = ((DLUnenrollAction.UnenrollCloudResult)action);
                                        var result = cloudResult.item;
                                        if (result.IsError)
                                        {
                                            var msg1 = result.ErrorValue;
                                            var state0 = state;
                                            // For an error "x", the log reads "Failed to unenroll
                                            // desktop login from cloud: x".
                                            var msg0 = $"Failed to unenroll desktop login from cloud: {msg1}";
                                            return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke(msg0).map(CloudFailureLogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty));
                                        }
                                        else
                                        {
                                            return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("Desktop login Unenroll sent to cloud to successfully.").map(CloudSentSuccessLogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty));
                                        }
                                    }
                                    else
                                    {
                                        if (unenrollAction.IsUnenrollResult)
                                        {
                                            return HandleUnenrollResult(state, action, credentialID, null);
                                        }
                                        else
                                        {
                                            // Outcome of removing the certificate from Azure,
                                            // which runs only after the local unenroll succeeded
                                            // for an Azure AD-joined user.
                                            if (unenrollAction.IsUnenrollAzureADResult)
                                            {
                                                var azureADResult = ((DLUnenrollAction.UnenrollAzureADResult)action);
                                                var result = azureADResult.item;
                                                if (result.IsOk)
                                                {
                                                    // Same log text and UnenrollSuccess as the success
                                                    // branch in HandleUnenrollResult, with a different
                                                    // mapper instance.
                                                    return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("Unenrolled from Desktop Login successfully").map(UnenrollSuccessEventLogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(DaldaBex.Effect.pureEffect(DLUnenrollAction.NewUnenrollSuccess(credentialID)), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty)));
                                                }
                                                else
                                                {
                                                    var msg1 = result.ErrorValue;
                                                    var state1 = state;
                                                    // An Azure failure still ends in UnenrollFailure
                                                    // even though the local unenroll succeeded. The log
                                                    // text says so, and the failure carries "Failed to
                                                    // unenroll from AzureAD: " followed by the message.
                                                    var msg0 = $"Error: Unenrolled from Desktop Login but failed to un-enroll from AzureAD :: {msg1}";
                                                    return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state1, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke(msg0).map(AzureADFailureLogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(DaldaBex.Effect.pureEffect(DLUnenrollAction.NewUnenrollFailure($"Failed to unenroll from AzureAD: {msg1}")), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty)));
                                                }
                                            }
                                            else
                                            {
                                                // Terminal failure. The state resets to the initial
                                                // value and three effects run: a failure event built
                                                // from the old state's logger, user and message;
                                                // sendEvents with the old config; and an OK error
                                                // dialog whose button result is ignored. eventLogger
                                                // and config must be Some, because Value is read
                                                // without a check; Begin sets both.
                                                if (unenrollAction.IsUnenrollFailure)
                                                {
                                                    var failure = ((DLUnenrollAction.UnenrollFailure)action);
                                                    var msg = failure.item;
                                                    // The reset state is returned, but every effect
                                                    // below is built from the incoming state, which
                                                    // still holds the logger, user and config.
                                                    var state0 = mkDLUnenroll;
                                                    // enrollmentUser is passed as an option and may be
                                                    // None, for example when the user lookup failed.
                                                    var effect0 = emitFailureEvent<DLUnenrollAction>(state.eventLogger.Value, state.enrollmentUser, msg);
                                                    var effect1 = sendEvents<DLUnenrollAction>(state.config.Value);
                                                    // fireAndIgnore runs the message box and discards
                                                    // its MessageBoxResult. MessageBoxImage.Hand is the
                                                    // WPF error icon.
                                                    var effect2 = DaldaBex.Effect.fireAndIgnore<MessageBoxResult, DLUnenrollAction>(KmEnvironment.Environment.Current.messageBox.Invoke(new Tuple<string, MessageBoxButton, MessageBoxImage>(KmLocalization.Localization.errorDLUnenrollWindows, MessageBoxButton.OK, MessageBoxImage.Hand)));
                                                    return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect1, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect2, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty))));
                                                }
                                                else
                                                {
                                                    // Terminal success. Like the failure branch, it
                                                    // resets, records an event and calls sendEvents, but
                                                    // the event includes warningList. The dialog uses
                                                    // the success text with the Asterisk (information)
                                                    // icon, and cancelDL also runs, its Nothing result
                                                    // retyped by CancelDlMapper.
                                                    if (unenrollAction.IsUnenrollSuccess)
                                                    {
                                                        var state0 = mkDLUnenroll;
                                                        var effect0 = emitSuccessEvent<DLUnenrollAction>(state.eventLogger.Value, state.enrollmentUser, state.warningList);
                                                        var effect1 = sendEvents<DLUnenrollAction>(state.config.Value);
                                                        var messageBoxEffect = KmEnvironment.Environment.Current.messageBox.Invoke(new Tuple<string, MessageBoxButton, MessageBoxImage>(KmLocalization.Localization.successfulDLUnenrollWindows, MessageBoxButton.OK, MessageBoxImage.Asterisk));
                                                        var effect2 = DaldaBex.Effect.fireAndIgnore<MessageBoxResult, DLUnenrollAction>(messageBoxEffect);
                                                        // Listed last, after the event, the send and the
                                                        // dialog.
                                                        var effect3 = KmEnvironment.Environment.Current.cancelDL.map(CancelDlMapper.Instance);
                                                        return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect1, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect2, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect3, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty)))));
                                                    }
                                                    else
                                                    {
                                                        // Wrapped verification sub-actions. Only
                                                        // VerificationResult is answered, by turning its
                                                        // item2 into VerifyUserResult; other sub-actions
                                                        // cause no change here.
                                                        if (unenrollAction.IsUserVerification)
                                                        {
                                                            var userVerification = ((DLUnenrollAction.UserVerification)action);
                                                            var verificationAction = userVerification.item;
                                                            if (verificationAction.IsVerificationResult)
                                                            {
                                                                var verificationResult = ((UserVerificationAction.VerificationResult)verificationAction);
                                                                var result = verificationResult.item2;
                                                                return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(DaldaBex.Effect.pureEffect(DLUnenrollAction.NewVerifyUserResult(result)), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty));
                                                            }
                                                            else
                                                            {
                                                                return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Any action that none of the tests above match is
                                                            // ignored: state unchanged, no effects.
                                                            return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds a lens between the state and Unit from two functions. UnitIgnoreFunc returns Unit for
    /// any state, and StateSelectorFunc returns the state it was given and drops the value. A
    /// reducer focused through this lens can neither read anything from the state nor change it.
    /// </summary>
    public static DaldaBex.Optics.LensP<TState, TState, Unit, TValue>
    _UserVerificationState<TState, TValue>()
    {
        return new DaldaBex.Optics.LensP<TState,TState,Unit,TValue>(UnitIgnoreFunc<TState>.Instance, StateSelectorFunc<TState,TValue>.Instance);
    }

    /// <summary>
    /// Returns the stored UserVerificationPrism. Its types match ActionSplitter, which pulls
    /// UserVerificationAction out of a UserVerification action, and UserVerificationWrapper, which
    /// puts one back in.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static DaldaBex.Optics.PrismP<DLUnenrollAction, DLUnenrollAction, UserVerificationAction, UserVerificationAction>
    _UserVerificationAction
    {
        get
        {
            return AppStateHolders.DLUnenrollReducerValues.UserVerificationPrism;
        }
    }

    /// <summary>
    /// Returns the stored ComposedReducer value, which has the same state and action types as
    /// baseDLUnenrollReducer.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static DaldaBex.Reducer.Reducer<DLUnenrollState, DLUnenrollAction>
    UserVerificationReducer
    {
        get
        {
            return AppStateHolders.DLUnenrollReducerValues.ComposedReducer;
        }
    }

    /// <summary>
    /// Returns the stored UserVerificationStateLens: a lens from DLUnenrollState to Unit with the
    /// same shape as _UserVerificationState.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static DaldaBex.Optics.LensP<DLUnenrollState, DLUnenrollState, Unit, Unit> StateUnitLens
    {
        get
        {
            return AppStateHolders.DLUnenrollReducerValues.UserVerificationStateLens;
        }
    }

    /// <summary>
    /// Converts a Nothing value to any T through NothingModule.absurd. It has the same shape as
    /// AbsurdNothingMapper below.
    /// </summary>
    [Serializable]
    internal sealed class AbsurdNothingFunc<T> : FSharpFunc<Nothing, T> {
        [DebuggerNonUserCode]
        internal AbsurdNothingFunc() {}
        public override T Invoke(Nothing x)
        {
            return NothingModule.absurd<T>(x);
        }
        /// <summary>
        /// One shared instance per T; the class holds no fields.
        /// </summary>
        internal static readonly AbsurdNothingFunc<T> Instance = new AbsurdNothingFunc<T>();
    }


    /// <summary>
    /// Passed by sendEvents to map its Nothing-typed effect into Effect&lt;T&gt;.
    /// </summary>
    [Serializable]
    internal sealed class AbsurdNothingMapper<T> : FSharpFunc<Nothing, T> {
        [DebuggerNonUserCode]
        internal AbsurdNothingMapper() {}
        public override T Invoke(Nothing x)
        {
            return NothingModule.absurd<T>(x);
        }
        internal static readonly AbsurdNothingMapper<T> Instance = new AbsurdNothingMapper<T>();
    }


    /// <summary>
    /// Wraps the prompt's MessageBoxResult in Confirm. Begin maps its Yes/No message box through
    /// this.
    /// </summary>
    [Serializable]
    internal sealed class ConfirmActionMapper : FSharpFunc<MessageBoxResult,DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal ConfirmActionMapper() {}
        public override DLUnenrollAction Invoke(MessageBoxResult Item)
        {
            return DLUnenrollAction.NewConfirm(Item);
        }
        internal static readonly ConfirmActionMapper Instance = new ConfirmActionMapper();
    }


    /// <summary>
    /// Retypes the log effect that ReducerInvoker emits for a failed cloud result arriving without
    /// an enrollmentId. The log produces Nothing, so this only changes the effect's type; the body
    /// throws if it is ever invoked.
    /// </summary>
    [Serializable]
    internal sealed class CloudErrorLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal CloudErrorLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            // Thrown only if the effect actually produces a value, which a Nothing-typed effect
            // does not do for its caller here.
            throw new Exception("never called");
        }
        internal static readonly CloudErrorLogMapper Instance = new CloudErrorLogMapper();
    }


    /// <summary>
    /// Retypes the log effect for a successful cloud result that ReducerInvoker handles while
    /// enrollmentId is None.
    /// </summary>
    [Serializable]
    internal sealed class CloudSentLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal CloudSentLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly CloudSentLogMapper Instance = new CloudSentLogMapper();
    }


    /// <summary>
    /// Retypes the "No credential ID available" log effect that ReducerInvoker emits for any
    /// non-Begin, non-cloud action while enrollmentId is None.
    /// </summary>
    [Serializable]
    internal sealed class NoCredentialLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal NoCredentialLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly NoCredentialLogMapper Instance = new NoCredentialLogMapper();
    }


    /// <summary>
    /// Wraps the join type from getJoinType in DirectoryJoinTypeResult after a Yes confirmation.
    /// </summary>
    [Serializable]
    internal sealed class JoinTypeResultMapper : FSharpFunc<KmEnvironment.User.DirectoryUserJoinType,DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal JoinTypeResultMapper() {}
        public override DLUnenrollAction Invoke(KmEnvironment.User.DirectoryUserJoinType Item)
        {
            return DLUnenrollAction.NewDirectoryJoinTypeResult(Item);
        }
        internal static readonly JoinTypeResultMapper Instance = new JoinTypeResultMapper();
    }


    /// <summary>
    /// Wraps the user lookup for not-joined and domain-joined users in DirectoryUserDomainResult,
    /// which leads to verification.
    /// </summary>
    [Serializable]
    internal sealed class DomainResultMapper : FSharpFunc<FSharpResult<KmEnvironment.User.DirectoryUser, string>,DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal DomainResultMapper() {}
        public override DLUnenrollAction Invoke(FSharpResult<KmEnvironment.User.DirectoryUser, string> Item)
        {
            return DLUnenrollAction.NewDirectoryUserDomainResult(Item);
        }
        internal static readonly DomainResultMapper Instance = new DomainResultMapper();
    }


    /// <summary>
    /// Wraps the user lookup for Azure AD joins in DirectoryUserAzureResult, which leads to the
    /// token request.
    /// </summary>
    [Serializable]
    internal sealed class AzureUserResultMapper : FSharpFunc<FSharpResult<KmEnvironment.User.DirectoryUser, string>,DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal AzureUserResultMapper() {}
        public override DLUnenrollAction Invoke(FSharpResult<KmEnvironment.User.DirectoryUser, string> Item)
        {
            return DLUnenrollAction.NewDirectoryUserAzureResult(Item);
        }
        internal static readonly AzureUserResultMapper Instance = new AzureUserResultMapper();
    }


    /// <summary>
    /// Retypes the log effect that HandleJoinTypeResult emits for a join type it does not handle.
    /// </summary>
    [Serializable]
    internal sealed class InvalidJoinTypeLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal InvalidJoinTypeLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly InvalidJoinTypeLogMapper Instance = new InvalidJoinTypeLogMapper();
    }


    /// <summary>
    /// Retypes the "User information read correctly" log effect emitted with VerifyUser.
    /// </summary>
    [Serializable]
    internal sealed class UserInfoReadLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal UserInfoReadLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly UserInfoReadLogMapper Instance = new UserInfoReadLogMapper();
    }


    /// <summary>
    /// Retypes the "Performing user verification." log effect, the last of the three effects after
    /// a successful domain lookup.
    /// </summary>
    [Serializable]
    internal sealed class VerificationStartLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal VerificationStartLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly VerificationStartLogMapper Instance = new VerificationStartLogMapper();
    }


    /// <summary>
    /// Retypes the log effect for a failed domain-path user lookup, emitted before UnenrollFailure.
    /// </summary>
    [Serializable]
    internal sealed class UserInfoErrorLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal UserInfoErrorLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly UserInfoErrorLogMapper Instance = new UserInfoErrorLogMapper();
    }


    /// <summary>
    /// Retypes the log effect for a verification error, emitted before Authenticate(false).
    /// </summary>
    [Serializable]
    internal sealed class VerifyFailureLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal VerifyFailureLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly VerifyFailureLogMapper Instance = new VerifyFailureLogMapper();
    }


    /// <summary>
    /// Wraps the interactive token Result, token or AzureTokenError, in AzureTokenResult.
    /// </summary>
    [Serializable]
    internal sealed class AzureTokenResultMapper : FSharpFunc<FSharpResult<KmEnvironment.User.AzureToken, KmEnvironment.User.AzureTokenError>,DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal AzureTokenResultMapper() {}
        public override DLUnenrollAction Invoke(FSharpResult<KmEnvironment.User.AzureToken, KmEnvironment.User.AzureTokenError> Item)
        {
            return DLUnenrollAction.NewAzureTokenResult(Item);
        }
        internal static readonly AzureTokenResultMapper Instance = new AzureTokenResultMapper();
    }


    /// <summary>
    /// Retypes the log effect for a failed Azure-path user lookup.
    /// </summary>
    [Serializable]
    internal sealed class AzureUserInfoErrorLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal AzureUserInfoErrorLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly AzureUserInfoErrorLogMapper Instance = new AzureUserInfoErrorLogMapper();
    }


    /// <summary>
    /// Retypes the log effect for a token error other than ErrorMsg, the only effect on that
    /// resetting path.
    /// </summary>
    [Serializable]
    internal sealed class TokenCancelLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal TokenCancelLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly TokenCancelLogMapper Instance = new TokenCancelLogMapper();
    }


    /// <summary>
    /// Retypes the log effect for an ErrorMsg token error, emitted before the synthetic failed
    /// UnenrollResult.
    /// </summary>
    [Serializable]
    internal sealed class AzureTokenErrorLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal AzureTokenErrorLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly AzureTokenErrorLogMapper Instance = new AzureTokenErrorLogMapper();
    }


    /// <summary>
    /// Retypes the log effect for a successful token result that arrives without an enrollmentUser.
    /// </summary>
    [Serializable]
    internal sealed class UnexpectedStateLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal UnexpectedStateLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly UnexpectedStateLogMapper Instance = new UnexpectedStateLogMapper();
    }


    /// <summary>
    /// Retypes the fatal effect emitted next to UnexpectedStateLogMapper's log, with the same
    /// message.
    /// </summary>
    [Serializable]
    internal sealed class UnexpectedStateFatalMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal UnexpectedStateFatalMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly UnexpectedStateFatalMapper Instance = new UnexpectedStateFatalMapper();
    }


    /// <summary>
    /// Unpacks the local unEnroll pair of credential ID and Result into UnenrollResult on the Azure
    /// path.
    /// </summary>
    [Serializable]
    internal sealed class UnenrollResultMapper : FSharpFunc<Tuple<string,FSharpResult<Unit, string>>,DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal UnenrollResultMapper() {}
        public override DLUnenrollAction Invoke(Tuple<string,FSharpResult<Unit, string>> tupledArg)
        {
            // Item1 becomes the action's first item; HandleUnenrollResult does not read it.
            string credentialID0 = tupledArg.Item1;
            var result0 = tupledArg.Item2;
            return DLUnenrollAction.NewUnenrollResult(credentialID0, result0);
        }
        internal static readonly UnenrollResultMapper Instance = new UnenrollResultMapper();
    }


    /// <summary>
    /// Wraps the cloud dlUnenroll Result in UnenrollCloudResult on the Azure path.
    /// </summary>
    [Serializable]
    internal sealed class CloudUnenrollResultMapper : FSharpFunc<FSharpResult<Unit, string>,DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal CloudUnenrollResultMapper() {}
        public override DLUnenrollAction Invoke(FSharpResult<Unit, string> Item)
        {
            return DLUnenrollAction.NewUnenrollCloudResult(Item);
        }
        internal static readonly CloudUnenrollResultMapper Instance = new CloudUnenrollResultMapper();
    }


    /// <summary>
    /// Retypes the log effect that HandleAuthenticate emits when enrollmentUser is missing.
    /// </summary>
    [Serializable]
    internal sealed class EnrollmentUserLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal EnrollmentUserLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly EnrollmentUserLogMapper Instance = new EnrollmentUserLogMapper();
    }


    /// <summary>
    /// Retypes the fatal effect that HandleAuthenticate emits alongside that log.
    /// </summary>
    [Serializable]
    internal sealed class EnrollmentUserFatalMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal EnrollmentUserFatalMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly EnrollmentUserFatalMapper Instance = new EnrollmentUserFatalMapper();
    }


    /// <summary>
    /// Wraps the cloud dlUnenroll Result in UnenrollCloudResult on the verified path; it builds the
    /// same action as CloudUnenrollResultMapper.
    /// </summary>
    [Serializable]
    internal sealed class CloudUnenrollResultRetryMapper : FSharpFunc<FSharpResult<Unit, string>,DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal CloudUnenrollResultRetryMapper() {}
        public override DLUnenrollAction Invoke(FSharpResult<Unit, string> Item)
        {
            return DLUnenrollAction.NewUnenrollCloudResult(Item);
        }
        internal static readonly CloudUnenrollResultRetryMapper Instance = new CloudUnenrollResultRetryMapper();
    }


    /// <summary>
    /// Unpacks the local unEnroll pair into UnenrollResult on the verified path; it builds the same
    /// action as UnenrollResultMapper.
    /// </summary>
    [Serializable]
    internal sealed class UnenrollResultPairMapper : FSharpFunc<Tuple<string,FSharpResult<Unit, string>>,DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal UnenrollResultPairMapper() {}
        public override DLUnenrollAction Invoke(Tuple<string,FSharpResult<Unit, string>> tupledArg)
        {
            string credentialID0 = tupledArg.Item1;
            var result0 = tupledArg.Item2;
            return DLUnenrollAction.NewUnenrollResult(credentialID0, result0);
        }
        internal static readonly UnenrollResultPairMapper Instance = new UnenrollResultPairMapper();
    }


    /// <summary>
    /// Retypes the log effect for a failed cloud result inside ReduceUnenrollAction.
    /// </summary>
    [Serializable]
    internal sealed class CloudFailureLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal CloudFailureLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly CloudFailureLogMapper Instance = new CloudFailureLogMapper();
    }


    /// <summary>
    /// Retypes the log effect for a successful cloud result inside ReduceUnenrollAction.
    /// </summary>
    [Serializable]
    internal sealed class CloudSentSuccessLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal CloudSentSuccessLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly CloudSentSuccessLogMapper Instance = new CloudSentSuccessLogMapper();
    }


    /// <summary>
    /// Wraps the removeCertFromAzure Result in UnenrollAzureADResult.
    /// </summary>
    [Serializable]
    internal sealed class AzureADResultMapper : FSharpFunc<FSharpResult<Unit, string>,DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal AzureADResultMapper() {}
        public override DLUnenrollAction Invoke(FSharpResult<Unit, string> Item)
        {
            return DLUnenrollAction.NewUnenrollAzureADResult(Item);
        }
        internal static readonly AzureADResultMapper Instance = new AzureADResultMapper();
    }


    /// <summary>
    /// Retypes the success log effect that HandleUnenrollResult emits before UnenrollSuccess.
    /// </summary>
    [Serializable]
    internal sealed class UnenrollSuccessLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal UnenrollSuccessLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly UnenrollSuccessLogMapper Instance = new UnenrollSuccessLogMapper();
    }


    /// <summary>
    /// Retypes the log effect for a failed local unenroll, emitted before UnenrollFailure.
    /// </summary>
    [Serializable]
    internal sealed class DesktopLoginErrorLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal DesktopLoginErrorLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly DesktopLoginErrorLogMapper Instance = new DesktopLoginErrorLogMapper();
    }


    /// <summary>
    /// Retypes the success log effect emitted after a successful Azure certificate removal.
    /// </summary>
    [Serializable]
    internal sealed class UnenrollSuccessEventLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal UnenrollSuccessEventLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly UnenrollSuccessEventLogMapper Instance = new UnenrollSuccessEventLogMapper();
    }


    /// <summary>
    /// Retypes the log effect for a failed Azure certificate removal, emitted before
    /// UnenrollFailure.
    /// </summary>
    [Serializable]
    internal sealed class AzureADFailureLogMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal AzureADFailureLogMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly AzureADFailureLogMapper Instance = new AzureADFailureLogMapper();
    }


    /// <summary>
    /// Retypes the environment's cancelDL effect so UnenrollSuccess can list it with the other
    /// action effects.
    /// </summary>
    [Serializable]
    internal sealed class CancelDlMapper : FSharpFunc<Nothing, DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal CancelDlMapper() {}
        public override DLUnenrollAction Invoke(Nothing x)
        {
            throw new Exception("never called");
        }
        internal static readonly CancelDlMapper Instance = new CancelDlMapper();
    }


    /// <summary>
    /// The two-argument reducer function. Begin stores item2 as enrollmentId, item1 as handle, the
    /// config (item3) and the event logger (item4), then opens the localized Yes/No prompt mapped
    /// to Confirm. Every other action needs enrollmentId. If it is present, the action goes on to
    /// ReduceUnenrollAction. If it is absent, an UnenrollCloudResult is still logged, and any other
    /// action logs a missing-credential error; the state is left as it is in both cases.
    /// </summary>
    [Serializable]
    internal sealed class ReducerInvoker : OptimizedClosures.FSharpFunc<DLUnenrollState, DLUnenrollAction, Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>> {
        [DebuggerNonUserCode]
        internal ReducerInvoker() {}
        public override Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>
        Invoke(DLUnenrollState state, DLUnenrollAction action)
        {
            FSharpOption<string> matchValue;
            var unenrollAction = action;
            if (unenrollAction.IsBegin)
            {
                var begin = ((DLUnenrollAction.Begin)action);
                string msgTitle = begin.item1;
                BIEventClient.IEventLogger iEventLogger = begin.item4;
                string credentialID0 = begin.item2;
                EltaRio.Basic.CoreConfig coreConfig = begin.item3;
                // Begin does not clear joinType, enrollmentUser, errorMessage or warningList; they
                // carry over from the incoming state.
                var state0 = new DLUnenrollState(FSharpOption<string>.Some(credentialID0), FSharpOption<string>.Some(msgTitle), FSharpOption<EltaRio.Basic.CoreConfig>.Some(coreConfig), state.joinType, state.enrollmentUser, state.errorMessage, state.warningList, FSharpOption<BIEventClient.IEventLogger>.Some(iEventLogger));
                var prompt = KmEnvironment.Environment.Current.messageBox.Invoke(new Tuple<string,MessageBoxButton,MessageBoxImage>(KmLocalization.Localization.promptDLUnenrollWindows, MessageBoxButton.YesNo, MessageBoxImage.Question));
                var confirmMapper = ConfirmActionMapper.Instance;
                // Only one effect: the prompt. Nothing else happens until Confirm arrives.
                var effect0 = DaldaBex.Effect.effectMap(confirmMapper, prompt);
                return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(effect0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty));
            }
            else
            {
                var enrollmentId = state.enrollmentId;
                // An F# None option is null, so this test decides whether the action can proceed.
                if (enrollmentId is not null)
                {
                    matchValue = enrollmentId;
                }
                else
                {
                    // Cloud results are logged even without an enrollmentId, repeating the branch
                    // in ReduceUnenrollAction. A result that arrives after a reset is therefore
                    // still logged if the reset state has no enrollmentId.
                    if (unenrollAction.IsUnenrollCloudResult)
                    {
                        var cloudResult = ((DLUnenrollAction.UnenrollCloudResult)action);
                        var result = cloudResult.item;
                        if (result.IsError)
                        {
                            var msg0 = result.ErrorValue;
                            var state0 = state;
                            var msg = $"Failed to unenroll desktop login from cloud: {msg0}";
                            return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state0, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke(msg).map(CloudErrorLogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty));
                        }
                        else
                        {
                            return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("Desktop login Unenroll sent to cloud to successfully.").map(CloudSentLogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty));
                        }
                    }
                    else
                    {
                        // Any other action without an enrollmentId only produces this log line;
                        // the state stays unchanged.
                        return new Tuple<DLUnenrollState, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>>(state, FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Cons(KmEnvironment.Environment.Current.log.Invoke("Error: No credential ID available for unenrollment").map(NoCredentialLogMapper.Instance), FSharpList<DaldaBex.Effect.Effect<DLUnenrollAction>>.Empty));
                    }
                }

                // Reached only with matchValue set, because every branch that leaves it unset
                // returns earlier.
                return ReduceUnenrollAction(state, action, matchValue, null);
            }
        }
        internal static readonly ReducerInvoker Instance = new ReducerInvoker();
    }


    /// <summary>
    /// Returns Unit, which F# represents as null, for any state. It is one of the two functions
    /// _UserVerificationState passes to its lens.
    /// </summary>
    [Serializable]
    internal sealed class UnitIgnoreFunc<TState> : FSharpFunc<TState, Unit> {
        [DebuggerNonUserCode]
        internal UnitIgnoreFunc() {}
        public override Unit Invoke(TState state)
        {
            return null;
        }
        internal static readonly UnitIgnoreFunc<TState> Instance = new UnitIgnoreFunc<TState>();
    }


    /// <summary>
    /// Returns the state it receives and ignores the value, so writing through the lens in
    /// _UserVerificationState leaves the state unchanged.
    /// </summary>
    [Serializable]
    internal sealed class StateSelectorFunc<TState,TValue> : OptimizedClosures.FSharpFunc<TState, TValue, TState> {
        [DebuggerNonUserCode]
        internal StateSelectorFunc() {}
        public override TState Invoke(TState state, TValue value)
        {
            return state;
        }
        internal static readonly StateSelectorFunc<TState,TValue> Instance = new StateSelectorFunc<TState,TValue>();
    }


    /// <summary>
    /// Puts a UserVerificationAction back into DLUnenrollAction; it is the inverse of
    /// ActionSplitter's Right case.
    /// </summary>
    [Serializable]
    internal sealed class UserVerificationWrapper : FSharpFunc<UserVerificationAction,DLUnenrollAction> {
        [DebuggerNonUserCode]
        internal UserVerificationWrapper() {}
        public override DLUnenrollAction Invoke(UserVerificationAction Item)
        {
            return DLUnenrollAction.NewUserVerification(Item);
        }
        internal static readonly UserVerificationWrapper Instance = new UserVerificationWrapper();
    }


    /// <summary>
    /// Splits an action for the user-verification optics. UserVerification(VerificationResult …)
    /// becomes Right(VerificationResult …), while Confirm(Yes) becomes Left(Confirm(Yes)) with the
    /// whole action kept.
    /// </summary>
    [Serializable]
    internal sealed class ActionSplitter : FSharpFunc<DLUnenrollAction,Either<DLUnenrollAction, UserVerificationAction>> {
        [DebuggerNonUserCode]
        internal ActionSplitter() {}
        public override Either<DLUnenrollAction, UserVerificationAction>
        Invoke(DLUnenrollAction action)
        {
            if (action.IsUserVerification)
            {
                // Right carries only the inner verification action, not the wrapper.
                return Either<DLUnenrollAction, UserVerificationAction>.NewRight(((DLUnenrollAction.UserVerification)action).item);
            }
            else
            {
                // Every action that is not a UserVerification passes through unchanged as Left.
                return Either<DLUnenrollAction, UserVerificationAction>.NewLeft(action);
            }
        }
        internal static readonly ActionSplitter Instance = new ActionSplitter();
    }

}
