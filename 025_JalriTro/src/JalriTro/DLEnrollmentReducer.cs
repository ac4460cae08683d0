/*
 * Runs an enrollment flow as a reducer: each call takes the current immutable DLEnrollmentState
 * and one DLEnrollmentAction, and returns a new state plus a list of effects whose results come
 * back as further actions. BeginReducer handles the Begin action by seeding the state with
 * credential info, config and an event logger. It routes every other action to
 * ReduceEnrollmentAction, but only once credential info is present. From there the actions chain
 * through user and credential validation, fingerprint setup, PIN capture, certificate generation
 * and publishing, an Azure AD publish for Azure AD or hybrid joins, EnrollResult, credential
 * caching and EnrollmentComplete. Slow calls are subscribed on the background scheduler and
 * observed on the main scheduler, and most failures become an EnrollResult error. The nested
 * classes are F# function objects used as effect mappers, prisms and lens getters and setters.
 */
using System;
using static KmEnvironment.ServiceMessages;
using static KmEnvironment.User;
using KmLocalization;
using BIEventClient;
using BIEventClient.Models;
using static EltaRio.Basic;
using KmEnvironment;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static DaldaBex.Effect;
using Effect = DaldaBex.Effect;
using Environment = KmEnvironment.Environment;

namespace JalriTro
{
    public static partial class DLEnrollmentReducer
    {
        /// <summary>
        /// Collapses three inputs into one result: the gathered user data, a cached certificate
        /// option and an earlier step's result. The checks run in a fixed order, so a missing user
        /// or user info wins over a missing certificate, which wins over the result's own error.
        /// For example, a present user and certificate with result Error "x" yields Error "x". Only
        /// when all three pass is the certificate returned as Ok.
        /// </summary>
        internal static FSharpResult<a, string> validateUserDataCert<a, b>(FSharpOption<DLEnrollmentUserState> userInfo, FSharpOption<a> cert, FSharpResult<b, string> result)
        {
            // An F# None option is represented as null in .NET, so these null tests are the None
            // cases of the two option arguments.
            if (userInfo == null) {
                return FSharpResult<a, string>.NewError("An unexpected error occurred. UserInfo not gathered.");
            } else if (userInfo.Value.UserInfoOption == null) {
                return FSharpResult<a, string>.NewError("An unexpected error occurred. UserInfo not gathered.");
            } else if (cert == null) {
                return FSharpResult<a, string>.NewError("An unexpected error occurred. Certificate not obtained.");
            } else if (result.IsError) {
                // Only the error text of result is forwarded; its Ok value of type b is dropped,
                // so b need not match the certificate type a.
                return FSharpResult<a, string>.NewError(result.ErrorValue);
            } else {
                // The Ok value is the certificate taken from cert, not anything carried by result.
                return FSharpResult<a, string>.NewOk(cert.Value);
            }
        }

        /// <summary>
        /// Builds the effect that logs msg with an "Enrollment Error: " prefix through the current
        /// environment's logger. The effect is typed over Nothing, so callers must map it before it
        /// can join a list of action effects.
        /// </summary>
        internal static Effect<Nothing> LogEnrollmentError(string msg)
        {
            string errorMsg = "Enrollment Error: " + msg;
            return Environment.Current.log.Invoke(errorMsg);
        }

        /// <summary>
        /// Same as LogEnrollmentError but with a "Enrollment Warning: " prefix. The hybrid Azure
        /// publish failure and the credential caching failure both use it, mapping the result with
        /// their own Nothing mappers.
        /// </summary>
        internal static Effect<Nothing> LogEnrollmentWarning(string msg)
        {
            string warningMsg = "Enrollment Warning: " + msg;
            return Environment.Current.log.Invoke(warningMsg);
        }

        /// <summary>
        /// Converts the environment's join type union into the event model's enum so it can be put
        /// on event data.
        /// </summary>
        internal static BIEventClient.Models.DirectoryUserJoinType mapJoinType(KmEnvironment.User.DirectoryUserJoinType joinType)
        {
            // The four named cases are tested in turn, and any join type that matches none of them
            // maps to DOMAIN_JOINED.
            if (joinType.IsUnknown)
                return BIEventClient.Models.DirectoryUserJoinType.UNKNOWN;
            else if (joinType.IsAzureADJoined)
                return BIEventClient.Models.DirectoryUserJoinType.AZURE_AD_JOINED;
            else if (joinType.IsHybridADJoined)
                return BIEventClient.Models.DirectoryUserJoinType.HYBRID_AD_JOINED;
            else if (joinType.IsNotJoined)
                return BIEventClient.Models.DirectoryUserJoinType.NOT_JOINED;
            else
                return BIEventClient.Models.DirectoryUserJoinType.DOMAIN_JOINED;
        }

        /// <summary>
        /// Builds the event payload for an enrollment from optional user data. When userInfo is
        /// None (null), the object is returned with whatever defaults ClientWdlEnrollment's
        /// constructor gives and no user fields filled.
        /// </summary>
        internal static ClientWdlEnrollment createEnrollmentEventData(
            FSharpOption<DirectoryUser> userInfo
        )
        {
            var data = new ClientWdlEnrollment();
            if (userInfo != null)
            {
                var user = userInfo.Value;
                data.JoinType = mapJoinType(user.JoinType);
                data.UserName = user.UserName;
                data.Upn = user.Upn;
                data.Sid = user.Sid;
                // HostDomain is itself an option; None becomes a null Domain instead of failing on
                // .Value. TenantId two lines below follows the same rule.
                data.Domain = user.HostDomain == null ? null : user.HostDomain.Value;
                data.DeviceId = user.DeviceId;
                data.AzureTenantId = user.TenantId == null ? null : user.TenantId.Value;
            }
            return data;
        }

        /// <summary>
        /// Wraps the environment's event send for the given config as an effect of any action type
        /// A. Its output is mapped through AbsurdEventFunc, which takes only Nothing, so the
        /// resulting effect is typed as if it could yield an A. This lets it sit in the same effect
        /// list as real action effects.
        /// </summary>
        internal static Effect<A> sendEvents<A>(CoreConfig config)
        {
            return Environment.Current.@event.sendEvents.Invoke(config).map(AbsurdEventFunc<A>.Instance);
        }

        /// <summary>
        /// Returns the initial state held by AppStateHolders.EnrollmentDefinitions. BeginReducer
        /// reads its fields to reset everything except credential info, config and logger.
        /// </summary>
        public static DLEnrollmentState mkDLEnrollmentState
        {
            get
            {
                return AppStateHolders.EnrollmentDefinitions.InitialState;
            }
        }

        /// <summary>
        /// Exposes the base enrollment reducer stored in AppStateHolders.EnrollmentDefinitions; the
        /// composed version is EnrollmentStateReducer at the end of the class.
        /// </summary>
        public static DaldaBex.Reducer.Reducer<DLEnrollmentState, DLEnrollmentAction> baseDLEnrollmentReducer
        {
            get
            {
                return AppStateHolders.EnrollmentDefinitions.EnrollmentReducer;
            }
        }

        /// <summary>
        /// Handles the CertResult action that comes back from certificate generation. On a valid
        /// result it stores the certificate in dlCertInfo and starts publishing it.
        /// HandlePublishCertResult later reads that certificate back from dlCertInfo, so the store
        /// must come first. On an invalid result it emits an EnrollResult error followed by
        /// Rollback and leaves the state as it was.
        /// </summary>
        internal static Tuple<DLEnrollmentState, FSharpList<Effect<DLEnrollmentAction>>> HandleCertResult(DLEnrollmentState state, DLEnrollmentAction action, DLEnrollCredentialInfo credInfo, Unit unitVar)
        {
            // Validate cert result
            var certResult = ((DLEnrollmentAction.CertResult)action).Item2;
            // coreConfig.Value throws if no config is set; BeginReducer always sets it, and no
            // action is reduced here before Begin has set credentialInfo.
            var dbPath = state.coreConfig.Value.ClientStoreDbPath;
            // The certificate result is checked together with the gathered user state, so missing
            // user data also fails here before any publish starts.
            var certResultV1 = validateUserDataResult(state.enrollmentUserState, certResult);
            // The error is passed on as an EnrollResult error, which HandleEnrollResult turns into
            // logging and the error view. Rollback is listed after it so the credential created so
            // far can be undone.
            if (certResultV1.IsError)
            {
                var errorMsg = certResultV1.ErrorValue;
                return Tuple.Create(
                    state,
                    FSharpList<Effect<DLEnrollmentAction>>.Cons(
                        Effect.pureEffect(
                            DLEnrollmentAction.NewEnrollResult(FSharpResult<Unit, string>.NewError(errorMsg))
                        ),
                        FSharpList<Effect<DLEnrollmentAction>>.Cons(
                            Effect.pureEffect(DLEnrollmentAction.Rollback),
                            FSharpList<Effect<DLEnrollmentAction>>.Empty
                        )
                    )
                );
            }

            var cert = certResultV1.ResultValue;
            // DLEnrollmentState is rebuilt positionally: credentialInfo, coreConfig,
            // enrollmentUserState, pinResult, fingerprintsResult, dlCertInfo, azurePublishState,
            // credentialCachedFlag, errorMessage, warningList, eventLoggerRef. Here only the sixth
            // argument, the certificate, changes; swapping two arguments of the same type would
            // compile but misroute state.
            var newState = new DLEnrollmentState(
                state.credentialInfo,
                state.coreConfig,
                state.enrollmentUserState,
                state.pinResult,
                state.fingerprintsResult,
                FSharpOption<CertInfo>.Some(cert),
                state.azurePublishState,
                state.credentialCachedFlag,
                state.errorMessage,
                state.warningList,
                state.eventLoggerRef
            );

            // publish cert
            var viewEffect = Effect.pureEffect(DLEnrollmentAction.NewNavigate(DLEnrollmentView.DLViewEnrollInProgress));
            var publishCertResultMapper = PublishCertResultMapper.Instance;
            // publishCert receives the credential handle, the credential id, the user from
            // enrollmentUserState, the new certificate and the client store database path. The
            // user lookup assumes validation above already confirmed user info is present.
            var publishCertEffect = Environment.Current.dlEnroll.publishCert.Invoke(
                new Tuple<string, string, DirectoryUser, CertInfo, string>(
                    credInfo.HandleValue,
                    credInfo.CredentialIdValue,
                    state.enrollmentUserState.Value.UserInfoOption.Value,
                    cert,
                    dbPath
                )
            );
            // The publish call is subscribed on the background scheduler and observed on the main
            // scheduler. PublishCertResultMapper then wraps its result as a PublishCertResult
            // action, so the reducer sees it on the main scheduler.
            var publishCertEffectMapped = Effect.effectMap(
                publishCertResultMapper,
                Scheduler.observeOn(
                    Environment.Current.mainScheduler,
                    Scheduler.subscribeOn(Environment.Current.backgroundScheduler, publishCertEffect))
            );
            // The navigate-to-in-progress effect is listed before the publish effect, and the new
            // state carries the certificate.
            return Tuple.Create(
                newState,
                FSharpList<Effect<DLEnrollmentAction>>.Cons(
                    viewEffect,
                    FSharpList<Effect<DLEnrollmentAction>>.Cons(publishCertEffectMapped, FSharpList<Effect<DLEnrollmentAction>>.Empty)
                )
            );
        }

        /// <summary>
        /// Handles the result of publishing the certificate. After validation it branches on the
        /// user's join type: Azure AD or hybrid joins continue to an Azure AD publish of the public
        /// key, and any other join type finishes with EnrollResult Ok. Validation failures emit an
        /// EnrollResult error plus Rollback.
        /// </summary>
        internal static Tuple<DLEnrollmentState, FSharpList<Effect<DLEnrollmentAction>>> HandlePublishCertResult(DLEnrollmentState state, DLEnrollmentAction action, Unit unitVar)
        {
            // Validate the result
            var publishCertResult = ((DLEnrollmentAction.PublishCertResult)action).Item;
            // validateUserDataCert checks user data, then the certificate stored by
            // HandleCertResult, then the publish result; the Ok value is that stored certificate.
            var certResult = validateUserDataCert(state.enrollmentUserState, state.dlCertInfo, publishCertResult);
            if (certResult.IsError)
            {
                var errorMsg = certResult.ErrorValue;
                return Tuple.Create(
                    state,
                    FSharpList<Effect<DLEnrollmentAction>>.Cons(
                        Effect.pureEffect(
                            DLEnrollmentAction.NewEnrollResult(FSharpResult<Unit, string>.NewError(errorMsg))
                        ),
                        FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.pureEffect(DLEnrollmentAction.Rollback), FSharpList<Effect<DLEnrollmentAction>>.Empty)
                    )
                );
            }

            var cert = certResult.ResultValue;

            // JoinTypeValue is read without a null check on enrollmentUserState, which the
            // validation above has already required.
            var joinType = state.enrollmentUserState.Value.JoinTypeValue;
            if (joinType.IsHybridADJoined || joinType.IsAzureADJoined)
            {
                // The state is not changed here; the StartPublish sub-action carries the user and
                // the certificate's public key. Its eventual PublishAzureCertResult is handled by
                // HandlePublishAzureCertResult.
                return Tuple.Create(
                    state,
                    FSharpList<Effect<DLEnrollmentAction>>.Cons(
                        Effect.pureEffect(DLEnrollmentAction.NewNavigate(DLEnrollmentView.DLViewEnrollInProgress)),
                        FSharpList<Effect<DLEnrollmentAction>>.Cons(
                            Effect.pureEffect(
                                DLEnrollmentAction.NewPublishAzureCert(
                                    DLAzurePublishAction.NewStartPublish(state.enrollmentUserState.Value.UserInfoOption.Value, cert.PubKey)
                                )
                            ),
                            FSharpList<Effect<DLEnrollmentAction>>.Empty
                        )
                    )
                );
            }
            else
            {
                // For other join types, pinResult (fourth argument) and errorMessage (ninth) are
                // cleared to None before reporting success.
                return Tuple.Create(
                    new DLEnrollmentState(
                        state.credentialInfo,
                        state.coreConfig,
                        state.enrollmentUserState,
                        null,
                        state.fingerprintsResult,
                        state.dlCertInfo,
                        state.azurePublishState,
                        state.credentialCachedFlag,
                        null,
                        state.warningList,
                        state.eventLoggerRef
                    ),
                    FSharpList<Effect<DLEnrollmentAction>>.Cons(
                        Effect.pureEffect(
                            DLEnrollmentAction.NewEnrollResult(FSharpResult<Unit, string>.NewOk((Unit)null))
                        ),
                        FSharpList<Effect<DLEnrollmentAction>>.Empty
                    )
                );
            }
        }

        /// <summary>
        /// Handles the result of the Azure AD key publish. A failure for a hybrid-joined user is
        /// downgraded to a warning and enrollment still succeeds. A failure for any other join type
        /// becomes an EnrollResult error plus Rollback, and success becomes EnrollResult Ok. The
        /// state is changed only in the hybrid failure case.
        /// </summary>
        internal static Tuple<DLEnrollmentState, FSharpList<Effect<DLEnrollmentAction>>> HandlePublishAzureCertResult(DLEnrollmentState state, DLAzurePublishAction publishAction, Unit unitVar)
        {
            var publishAzureCertResult = ((DLAzurePublishAction.PublishAzureCertResult)publishAction).Item;
            // The same user-data check as for the certificate result, applied to the Azure publish
            // result.
            var publishAzureCertResultValidated = validateUserDataResult(state.enrollmentUserState, publishAzureCertResult);
            if (publishAzureCertResultValidated.IsError)
            {
                // The error text is used only in the non-hybrid branch; the hybrid branch replaces
                // it with a fixed warning message.
                var errorMsg = publishAzureCertResultValidated.ErrorValue;

                // Do not fail enrollment if its a hybrid environment. Log a warning but continue with success.
                if (state.enrollmentUserState.Value.JoinTypeValue.Equals(KmEnvironment.User.DirectoryUserJoinType.HybridADJoined))
                {
                    // The fixed warning is appended to the end of warningList (tenth argument), so
                    // earlier warnings keep their order. EnrollmentComplete later passes this list
                    // to the success event.
                    return Tuple.Create(
                        new DLEnrollmentState(
                            state.credentialInfo,
                            state.coreConfig,
                            state.enrollmentUserState,
                            state.pinResult,
                            state.fingerprintsResult,
                            state.dlCertInfo,
                            state.azurePublishState,
                            state.credentialCachedFlag,
                            state.errorMessage,
                            Operators.op_Append(
                                state.warningList,
                                FSharpList<string>.Cons("Failed to publish key to Azure AD in a hybrid environment but enrollment deemed successful", FSharpList<string>.Empty)
                            ),
                            state.eventLoggerRef
                        ),
                        FSharpList<Effect<DLEnrollmentAction>>.Cons(
                            LogEnrollmentWarning("Failed to publish key to Azure AD in a hybrid environment but enrollment deemed successful").map(HybridWarningLogMapper.Instance),
                            FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.pureEffect(DLEnrollmentAction.NewEnrollResult(FSharpResult<Unit, string>.NewOk((Unit)null))), FSharpList<Effect<DLEnrollmentAction>>.Empty)
                        )
                    );
                }
                else
                {
                    // The error is reported and Rollback is requested, with the state unchanged.
                    return Tuple.Create(
                        state,
                        FSharpList<Effect<DLEnrollmentAction>>.Cons(
                            Effect.pureEffect(DLEnrollmentAction.NewEnrollResult(FSharpResult<Unit, string>.NewError(errorMsg))),
                            FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.pureEffect(DLEnrollmentAction.Rollback), FSharpList<Effect<DLEnrollmentAction>>.Empty)
                        )
                    );
                }
            }
            else // IsOk
            {
                // Success needs no state change; HandleEnrollResult clears the PIN afterwards.
                return Tuple.Create(
                    state,
                    FSharpList<Effect<DLEnrollmentAction>>.Cons(
                        Effect.pureEffect(DLEnrollmentAction.NewEnrollResult(FSharpResult<Unit, string>.NewOk((Unit)null))),
                        FSharpList<Effect<DLEnrollmentAction>>.Empty
                    )
                );
            }
        }

        /// <summary>
        /// Handles EnrollResult, the point where every branch of the flow reports success or
        /// failure. An error records the message, clears the PIN, logs, emits a failure event,
        /// sends events and shows the error view. An Ok does not finish enrollment: it clears the
        /// PIN and error and asks for the credential to be cached. Success is reported only after
        /// caching succeeds.
        /// </summary>
        internal static Tuple<DLEnrollmentState, FSharpList<Effect<DLEnrollmentAction>>> HandleEnrollResult(DLEnrollmentState state, DLEnrollmentAction action, Unit unitVar)
        {
            // Validate enroll result
            var enrollResult = ((DLEnrollmentAction.EnrollResult)action).Item;
            if (enrollResult.IsError)
            {
                var errorMsg = enrollResult.ErrorValue;
                // pinResult (fourth) becomes None and errorMessage (ninth) becomes Some(errorMsg),
                // so the captured PIN is not kept after a failure.
                var newState = new DLEnrollmentState(
                    state.credentialInfo,
                    state.coreConfig,
                    state.enrollmentUserState,
                    null,
                    state.fingerprintsResult,
                    state.dlCertInfo,
                    state.azurePublishState,
                    state.credentialCachedFlag,
                    FSharpOption<string>.Some(errorMsg),
                    state.warningList,
                    state.eventLoggerRef
                );
                // Built with the same "Enrollment Error: " prefix as LogEnrollmentError, but
                // logged directly and mapped with EnrollErrorLogMapper.
                var msg = "Enrollment Error: " + errorMsg;
                // eventLoggerRef.Value and coreConfig.Value are read without checks; BeginReducer
                // sets both. The failure event is listed before sendEvents, and the error view is
                // listed last.
                return Tuple.Create(
                    newState,
                    FSharpList<Effect<DLEnrollmentAction>>.Cons(
                        Environment.Current.log.Invoke(msg).map(EnrollErrorLogMapper.Instance),
                        FSharpList<Effect<DLEnrollmentAction>>.Cons(
                            emitFailureEvent<DLEnrollmentAction>(
                                state.eventLoggerRef.Value,
                                state.enrollmentUserState,
                                errorMsg
                            ),
                            FSharpList<Effect<DLEnrollmentAction>>.Cons(
                                sendEvents<DLEnrollmentAction>(state.coreConfig.Value),
                                FSharpList<Effect<DLEnrollmentAction>>.Cons(
                                    Effect.pureEffect(DLEnrollmentAction.NewNavigate(DLEnrollmentView.DLViewError)),
                                    FSharpList<Effect<DLEnrollmentAction>>.Empty
                                )
                            )
                        )
                    )
                );
            }
            else
            {
                // Do not emit success yet. We need to test credential caching and that
                // can come back with a failure.
                var nextState = new DLEnrollmentState(
                    state.credentialInfo,
                    state.coreConfig,
                    state.enrollmentUserState,
                    null,
                    state.fingerprintsResult,
                    state.dlCertInfo,
                    state.azurePublishState,
                    state.credentialCachedFlag,
                    null,
                    state.warningList,
                    state.eventLoggerRef
                );
                // The only follow-up is CacheCredential, which ReduceEnrollmentAction handles
                // under tag 16.
                return Tuple.Create(
                    nextState,
                    FSharpList<Effect<DLEnrollmentAction>>.Cons(
                        Effect.pureEffect(DLEnrollmentAction.CacheCredential),
                        FSharpList<Effect<DLEnrollmentAction>>.Empty
                    )
                );
            }
        }

        /// <summary>
        /// Handles the result of caching the credential. A caching error is kept as a warning and
        /// shows the caching error view, without emitting EnrollmentComplete. Success sets
        /// credentialCachedFlag and emits EnrollmentComplete.
        /// </summary>
        internal static Tuple<DLEnrollmentState, FSharpList<Effect<DLEnrollmentAction>>> HandleCredentialCached(DLEnrollmentState state, DLEnrollmentAction action, Unit unitVar)
        {
            var cachingResult = ((DLEnrollmentAction.CredentialCached)action).Item2;
            if (cachingResult.IsError)
            {
                var error = cachingResult.ErrorValue;
                // The caching error text is appended to warningList rather than stored in
                // errorMessage, so it does not go through the EnrollResult error path or Rollback.
                return Tuple.Create(
                    new DLEnrollmentState(
                        state.credentialInfo,
                        state.coreConfig,
                        state.enrollmentUserState,
                        state.pinResult,
                        state.fingerprintsResult,
                        state.dlCertInfo,
                        state.azurePublishState,
                        state.credentialCachedFlag,
                        state.errorMessage,
                        Operators.op_Append(
                            state.warningList,
                            FSharpList<string>.Cons(error, FSharpList<string>.Empty)
                        ),
                        state.eventLoggerRef
                    ),
                    FSharpList<Effect<DLEnrollmentAction>>.Cons(
                        LogEnrollmentWarning(error).map(CredentialCachedWarningLogMapper.Instance),
                        FSharpList<Effect<DLEnrollmentAction>>.Cons(
                            Effect.pureEffect(DLEnrollmentAction.NewNavigate(DLEnrollmentView.DLViewCredCachingError)),
                            FSharpList<Effect<DLEnrollmentAction>>.Empty
                        )
                    )
                );
            }
            else
            {
                // The success log effect is typed over Nothing and mapped with
                // CredentialCachedLogMapper so it fits the action effect list.
                var logEffect = Environment.Current
                    .log.Invoke("Desktop Login enrollment credential was cached successfully.")
                    .map(CredentialCachedLogMapper.Instance);
                // The eighth argument, credentialCachedFlag, is set to true; all other fields are
                // copied unchanged.
                return Tuple.Create(
                    new DLEnrollmentState(
                        state.credentialInfo,
                        state.coreConfig,
                        state.enrollmentUserState,
                        state.pinResult,
                        state.fingerprintsResult,
                        state.dlCertInfo,
                        state.azurePublishState,
                        true,
                        state.errorMessage,
                        state.warningList,
                        state.eventLoggerRef
                    ),
                    FSharpList<Effect<DLEnrollmentAction>>.Cons(
                        logEffect,
                        FSharpList<Effect<DLEnrollmentAction>>.Cons(
                            Effect.pureEffect(DLEnrollmentAction.EnrollmentComplete),
                            FSharpList<Effect<DLEnrollmentAction>>.Empty
                        )
                    )
                );
            }
        }

        /// <summary>
        /// Reduces every action except Begin once credential info is known, switching on the
        /// action's union tag. Tags 9, 10, 12 and 17 and the Azure publish result are delegated to
        /// the Handle methods above. The rest produce follow-up actions as pure effects or as
        /// environment calls mapped back into actions. Unknown tags and sub-tags return the state
        /// with no effects.
        /// </summary>
        internal static Tuple<DLEnrollmentState, FSharpList<Effect<DLEnrollmentAction>>> ReduceEnrollmentAction(DLEnrollmentState state, DLEnrollmentAction action, FSharpOption<DLEnrollCredentialInfo> matchValue, Unit unitVar)
        {
            // BeginReducer calls this only when credentialInfo is Some, so .Value is present here.
            var credInfo = matchValue.Value;

            switch (action.Tag)
            {
                // Tag 0 is the Begin case, which BeginReducer handles itself; here it returns the
                // state unchanged.
                case 0:
                    return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Empty);

                // Logs the credential id being rolled back, then starts the rollback call for that
                // id. The state is not changed.
                case 1:
                    {
                        var msg = "DL Rollback of credential ID: " + credInfo.CredentialIdValue;
                        var currErr = Environment.Current
                            .log.Invoke(msg)
                            .map(RollbackLogMapper.Instance);
                        // The rollback call is wrapped in Effect.fireAndIgnore and subscribed on
                        // the background scheduler. Unlike the other background calls it gets no
                        // observeOn to the main scheduler, and its result is not mapped into a
                        // follow-up action.
                        var fireRollback = Scheduler.subscribeOn(
                            Environment.Current.backgroundScheduler,
                            Effect.fireAndIgnore<Tuple<string, FSharpResult<Unit, string>>, DLEnrollmentAction>(
                                Environment.Current.dlEnroll.rollback.Invoke(credInfo.CredentialIdValue)
                            )
                        );
                        return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(currErr, FSharpList<Effect<DLEnrollmentAction>>.Cons(fireRollback, FSharpList<Effect<DLEnrollmentAction>>.Empty)));
                    }
                // Tag 2 carries a user sub-action; only the UserValidated sub-action, tag 9, is
                // acted on here.
                case 2:
                    // validate user
                    var userAction = ((DLEnrollmentAction.ValidateUser)action).Item;
                    switch (userAction.Tag)
                    {
                        // UserValidated carries a Result of bool: Error fails enrollment, Ok false
                        // cancels, and Ok true moves on to validating the credential.
                        case 9:
                            var itemUserValidated_a = ((DLUserAction.UserValidated)userAction).Item;
                            if (itemUserValidated_a.IsError)
                            {
                                // A validation error goes straight to EnrollResult; no Rollback is
                                // requested here.
                                var errorMsg = itemUserValidated_a.ErrorValue;
                                return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.pureEffect(DLEnrollmentAction.NewEnrollResult(FSharpResult<Unit, string>.NewError(errorMsg))), FSharpList<Effect<DLEnrollmentAction>>.Empty));
                            }
                            else
                            {
                                // Ok false is treated as a cancel rather than an error, so no
                                // error message is recorded.
                                var isValid = itemUserValidated_a.ResultValue;
                                if (!isValid)
                                    return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.pureEffect(DLEnrollmentAction.Cancel), FSharpList<Effect<DLEnrollmentAction>>.Empty));
                                else
                                    return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.pureEffect(DLEnrollmentAction.NewValidateCredential(credInfo.CredentialIdValue)), FSharpList<Effect<DLEnrollmentAction>>.Empty));
                            }
                        // All other user sub-actions leave the state and effects unchanged at this
                        // level.
                        default:
                            return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Empty);
                    }
                // Tag 3 produces no state change and no effects here.
                case 3:
                    return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Empty);
                // Tag 4, ValidCredential: true pushes the credential id and handle to the event
                // logger and then asks the bio layer whether the enrollment UI should be shown.
                // FingerprintsConfiguredMapper maps that answer to FingerprintsConfigured, tag 13.
                // False fails enrollment with the localized mismatch message.
                case 4:
                    var isVal = ((DLEnrollmentAction.ValidCredential)action).Item;
                    if (isVal)
                        return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(pushEventCredentialInfo<DLEnrollmentAction>(state.eventLoggerRef.Value, credInfo.CredentialIdValue, credInfo.HandleValue), FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.effectMap(FingerprintsConfiguredMapper.Instance, Environment.Current.bio.bioShowEnrollmentUI), FSharpList<Effect<DLEnrollmentAction>>.Empty)));
                    else
                    {
                        var msg = Localization.enrollmentCredentialMismatchError;
                        return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.pureEffect(DLEnrollmentAction.NewEnrollResult(FSharpResult<Unit, string>.NewError(msg))), FSharpList<Effect<DLEnrollmentAction>>.Empty));
                    }
                // Tag 5 wraps a PIN capture sub-action. Only three sub-tags produce effects:
                // Navigate is rewrapped as an enrollment navigation, sub-tag 3 becomes Cancel, and
                // sub-tag 4 becomes GenerateCert.
                case 5:
                    var itemCapturePIN_a = ((DLEnrollmentAction.CapturePIN)action).Item;
                    switch (itemCapturePIN_a.Tag)
                    {
                        // The PIN sub-view is wrapped in the enrollment view DLCapturePIN so the
                        // top-level Navigate action carries it.
                        case 0:
                            var view = ((DLCapturePINAction.Navigate)itemCapturePIN_a).Item;
                            return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.pureEffect(DLEnrollmentAction.NewNavigate(DLEnrollmentView.NewDLCapturePIN(view))), FSharpList<Effect<DLEnrollmentAction>>.Empty));
                        case 3:
                            return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.pureEffect(DLEnrollmentAction.Cancel), FSharpList<Effect<DLEnrollmentAction>>.Empty));
                        // Sub-tag 4 moves on to GenerateCert, tag 8, which reads the PIN stored in
                        // pinResult.
                        case 4:
                            return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.pureEffect(DLEnrollmentAction.GenerateCert), FSharpList<Effect<DLEnrollmentAction>>.Empty));
                        // Other PIN sub-actions leave the state and effects unchanged here.
                        default:
                            return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Empty);
                    }
                // Tag 6 wraps a fingerprint capture sub-action. Navigate is rewrapped, sub-tag 11
                // moves to the create-PIN view, sub-tag 10 cancels, and all others produce
                // nothing.
                case 6:
                    // capture fingerprints
                    var itemCaptureFingerprints = ((DLEnrollmentAction.CaptureFingerprints)action).Item;
                    switch (itemCaptureFingerprints.Tag)
                    {
                        case 0:
                            var view_a = ((DLCaptureFingerprintsAction.Navigate)itemCaptureFingerprints).Item;
                            return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.pureEffect(DLEnrollmentAction.NewNavigate(DLEnrollmentView.NewDLCaptureFingerprints(view_a))), FSharpList<Effect<DLEnrollmentAction>>.Empty));
                        // Sub-tag 11 leaves fingerprints and opens the create-PIN view, the same
                        // target used when fingerprints are disabled or no units exist.
                        case 11:
                            return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.pureEffect(DLEnrollmentAction.NewNavigate(DLEnrollmentView.NewDLCapturePIN(DLCapturePINView.DLViewCreatePIN))), FSharpList<Effect<DLEnrollmentAction>>.Empty));
                        case 10:
                            return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.pureEffect(DLEnrollmentAction.Cancel), FSharpList<Effect<DLEnrollmentAction>>.Empty));
                        default:
                            return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Empty);
                    }
                // Tag 7 is forwarded as the fingerprint sub-action CancelFingerprintsCapture,
                // which arrives back here as a tag 6 action.
                case 7:
                    return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.pureEffect(DLEnrollmentAction.NewCaptureFingerprints(DLCaptureFingerprintsAction.CancelFingerprintsCapture)), FSharpList<Effect<DLEnrollmentAction>>.Empty));
                // Tag 8 generates the certificate from the PIN held in pinResult. The PIN is
                // checked together with the user data, and a failure reports an EnrollResult
                // error.
                case 8:
                    // GenerateCert: validate the PIN
                    var pinResult = state.pinResult;
                    // pinResult is filled through the PIN lens (PinStateSetter), so GenerateCert
                    // must follow a completed PIN capture; otherwise validation returns an error.
                    var pinResultValidated = validateUserDataPin(state.enrollmentUserState, pinResult);
                    if (pinResultValidated.IsError)
                    {
                        var errorMsg = pinResultValidated.ErrorValue;
                        return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.pureEffect(DLEnrollmentAction.NewEnrollResult(FSharpResult<Unit, string>.NewError(errorMsg))), FSharpList<Effect<DLEnrollmentAction>>.Empty));
                    }
                    else
                    {
                        var pin = pinResultValidated.ResultValue;
                        // Shows the in-progress view, then calls generateCert with the handle,
                        // credential id, SecureString PIN and user. The call runs on the
                        // background scheduler, its result is observed on main, and
                        // CertResultMapper turns it into CertResult, tag 9.
                        return Tuple.Create(
                            state,
                            FSharpList<Effect<DLEnrollmentAction>>.Cons(
                                Effect.pureEffect(DLEnrollmentAction.NewNavigate(DLEnrollmentView.DLViewEnrollInProgress)),
                                FSharpList<Effect<DLEnrollmentAction>>.Cons(
                                    Effect
                                    .effectMap(
                                        CertResultMapper.Instance,
                                        Scheduler.observeOn(
                                            Environment.Current.mainScheduler,
                                            Scheduler.subscribeOn(
                                                Environment.Current.backgroundScheduler,
                                                Environment.Current.dlEnroll.generateCert.Invoke(
                                                    new Tuple<string, string, System.Security.SecureString, DirectoryUser>(
                                                        credInfo.HandleValue,
                                                        credInfo.CredentialIdValue,
                                                        pin,
                                                        state.enrollmentUserState.Value.UserInfoOption.Value
                                                    )
                                                )
                                            )
                                        )
                                    ),
                                    FSharpList<Effect<DLEnrollmentAction>>.Empty
                                )
                            )
                        );
                    }

                // Tag 9: HandleCertResult needs credInfo for the handle and id passed to
                // publishCert.
                case 9:
                    // CertResult
                    return HandleCertResult(state, action, credInfo, null);
                // Tag 10: the publish result is checked against the certificate stored by tag 9.
                case 10:
                    // PublishCertResult
                    return HandlePublishCertResult(state, action, null);
                // Tag 11 carries an Azure publish sub-action.
                case 11:
                    // PublishAzureCert
                    var itemPublishCert = ((DLEnrollmentAction.PublishAzureCert)action).Item;
                    // Only the result sub-action is handled here; other sub-actions, such as the
                    // StartPublish from HandlePublishCertResult, produce nothing at this level.
                    if (itemPublishCert.IsPublishAzureCertResult) {
                        return HandlePublishAzureCertResult(state, itemPublishCert, null);
                    }
                    return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Empty);

                // Tag 12 is where every success or failure report converges.
                case 12:
                    // EnrollResult
                    return HandleEnrollResult(state, action, null);
                // Tag 13, FingerprintsConfigured: false logs and goes straight to the create-PIN
                // view without calling beginBio. True calls beginBio and maps its bool to
                // FingerprintsInitialized, tag 14.
                case 13:
                    var maybeEnabled = ((DLEnrollmentAction.FingerprintsConfigured)action).Item;

                    if (!maybeEnabled)
                    {
                        return Tuple.Create(
                            state,
                            FSharpList<Effect<DLEnrollmentAction>>.Cons(
                                Environment.Current.log.Invoke("DesktopLogin: in-app fingerprint enrollment disabled (ShowEnrollmentUI=false); skipping WinBio probe and navigating to PIN.").map(DisabledFingerprintsLogMapper.Instance),
                                FSharpList<Effect<DLEnrollmentAction>>.Cons(
                                    Effect.pureEffect(DLEnrollmentAction.NewNavigate(DLEnrollmentView.NewDLCapturePIN(DLCapturePINView.DLViewCreatePIN))),
                                    FSharpList<Effect<DLEnrollmentAction>>.Empty
                                )
                            )
                        );
                    }

                    // beginBio's bool result is wrapped by FingerprintsInitializedMapper and
                    // reduced under tag 14.
                    return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.effectMap(FingerprintsInitializedMapper.Instance, Environment.Current.bio.beginBio), FSharpList<Effect<DLEnrollmentAction>>.Empty));
                // Tag 14: true logs and calls bioMultiple, whose int result
                // FingerprintsCheckMapper turns into FingerprintsCheck, tag 15. False logs and
                // goes straight to the create-PIN view.
                case 14:
                    var hasUnits = ((DLEnrollmentAction.FingerprintsInitialized)action).Item;
                    if (hasUnits)
                        return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(Environment.Current.log.Invoke("DesktopLogin showing Fingerprints dialog").map(FingerprintsDialogLogMapper.Instance), FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.effectMap(FingerprintsCheckMapper.Instance, Environment.Current.bio.bioMultiple), FSharpList<Effect<DLEnrollmentAction>>.Empty)));
                    else
                        return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(Environment.Current.log.Invoke("DesktopLogin no units available. Going straight to PIN.").map(NoUnitsLogMapper.Instance), FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.pureEffect(DLEnrollmentAction.NewNavigate(DLEnrollmentView.NewDLCapturePIN(DLCapturePINView.DLViewCreatePIN))), FSharpList<Effect<DLEnrollmentAction>>.Empty)));
                // Tag 15 starts fingerprint capture with one less than the reported count; for
                // example, FingerprintsCheck 3 starts capture with 2.
                case 15:
                    var cachedFingerprintUnits = ((DLEnrollmentAction.FingerprintsCheck)action).Item;
                    return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.pureEffect(DLEnrollmentAction.NewCaptureFingerprints(DLCaptureFingerprintsAction.NewStartFingerprintsCapture(cachedFingerprintUnits - 1))), FSharpList<Effect<DLEnrollmentAction>>.Empty));
                // Tag 16, CacheCredential, builds the effect list as: the caching-in-progress
                // view, the cacheCredential call, then either a PublishRecoveryKeys action or a
                // log line. The cached state is not changed.
                case 16:
                    // CacheCredential
                    var userPublishKeys = state.dlCertInfo;
                    FSharpList<Effect<DLEnrollmentAction>> publishKeysEffect;
                    {
                        // dlCertInfo is Some once tag 9 succeeded; its RecoveryKeys are sent with
                        // the handle and credential id as a PublishRecoveryKeys action.
                        if (userPublishKeys != null) {
                            var keys = userPublishKeys.Value;
                            publishKeysEffect = FSharpList<Effect<DLEnrollmentAction>>.Cons(
                                Effect.pureEffect(
                                    DLEnrollmentAction.NewPublishRecoveryKeys(
                                        credInfo.HandleValue,
                                        credInfo.CredentialIdValue,
                                        keys.RecoveryKeys
                                    )
                                ),
                                FSharpList<Effect<DLEnrollmentAction>>.Empty
                            );
                        }
                        else
                        {
                            // Without a stored certificate there are no recovery keys to publish,
                            // so only a log effect is added.
                            publishKeysEffect = FSharpList<Effect<DLEnrollmentAction>>.Cons(Environment.Current.log.Invoke("Desktop Login cert info missing to publish recovery keys.").map(MissingCertLogMapper.Instance), FSharpList<Effect<DLEnrollmentAction>>.Empty);
                        }
                    }
                    var viewEffect = Effect.pureEffect(DLEnrollmentAction.NewNavigate(DLEnrollmentView.DLViewCredCachingInProgress));
                    var credentialCachedMapper = CredentialCachedMapper.Instance;
                    // cacheCredential is called with the credential handle only.
                    var nextStateEffect = Environment.Current.dlEnroll.cacheCredential.Invoke(credInfo.HandleValue);
                    // The caching call runs on the background scheduler, is observed on main and
                    // becomes CredentialCached, tag 17, via CredentialCachedMapper. op_Append puts
                    // the recovery key effect after the view and caching effects.
                    return Tuple.Create(state, Operators.op_Append(FSharpList<Effect<DLEnrollmentAction>>.Cons(viewEffect, FSharpList<Effect<DLEnrollmentAction>>.Cons(Effect.effectMap(credentialCachedMapper, Scheduler.observeOn(Environment.Current.mainScheduler, Scheduler.subscribeOn(Environment.Current.backgroundScheduler, nextStateEffect))), FSharpList<Effect<DLEnrollmentAction>>.Empty)), publishKeysEffect));
                case 17:
                    // CredentialCached
                    return HandleCredentialCached(state, action, null);
                // Tag 18 clears pinResult, emits the success event with the user and accumulated
                // warnings, sends events and shows the success view. The user and the config are
                // read with .Value and no checks.
                case 18:
                    // EnrollmentComplete
                    return Tuple.Create(
                        new DLEnrollmentState(
                            state.credentialInfo,
                            state.coreConfig,
                            state.enrollmentUserState,
                            null,
                            state.fingerprintsResult,
                            state.dlCertInfo,
                            state.azurePublishState,
                            state.credentialCachedFlag,
                            state.errorMessage,
                            state.warningList,
                            state.eventLoggerRef
                        ),
                        FSharpList<Effect<DLEnrollmentAction>>.Cons(
                            emitSuccessEvent<DLEnrollmentAction>(
                                state.eventLoggerRef.Value,
                                state.enrollmentUserState.Value.UserInfoOption.Value,
                                state.warningList
                            ),
                            FSharpList<Effect<DLEnrollmentAction>>.Cons(
                                sendEvents<DLEnrollmentAction>(state.coreConfig.Value),
                                FSharpList<Effect<DLEnrollmentAction>>.Cons(
                                    Effect.pureEffect(DLEnrollmentAction.NewNavigate(DLEnrollmentView.DLViewSuccess)),
                                    FSharpList<Effect<DLEnrollmentAction>>.Empty
                                )
                            )
                        )
                    );
                // Tags 19 and 20 and any unlisted tag return the state unchanged with no effects.
                case 19:
                    return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Empty);
                case 20:
                    return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Empty);
                default:
                    return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Empty);
            }
        }

        /// <summary>
        /// The optics below return prisms and lenses held in AppStateHolders.EnrollmentDefinitions.
        /// The nested Prism, Selector and Setter classes at the end of the class have matching
        /// shapes: a prism picks one sub-action out of DLEnrollmentAction, and a lens reads or
        /// replaces one DLEnrollmentState field.
        /// </summary>
        public static DaldaBex.Optics.PrismP<DLEnrollmentAction, DLEnrollmentAction, DLUserAction, DLUserAction> _DLUserAction
        {
            get
            {
                return AppStateHolders.EnrollmentDefinitions.UserActionPrism;
            }
        }

        /// <summary>
        /// Lens onto the optional user state, whose shape matches UserStateSelector and
        /// UserStateSetter.
        /// </summary>
        public static DaldaBex.Optics.LensP<DLEnrollmentState, DLEnrollmentState, FSharpOption<DLEnrollmentUserState>, FSharpOption<DLEnrollmentUserState>> _DLUserState
        {
            get
            {
                return AppStateHolders.EnrollmentDefinitions.UserStateLens;
            }
        }

        /// <summary>
        /// Prism onto PIN capture sub-actions, whose shape matches CapturePinPrism, which splits on
        /// tag 5.
        /// </summary>
        public static DaldaBex.Optics.PrismP<DLEnrollmentAction, DLEnrollmentAction, DLCapturePINAction, DLCapturePINAction> _DLCaptureNewPINAction
        {
            get
            {
                return AppStateHolders.EnrollmentDefinitions.CapturePinPrism;
            }
        }

        /// <summary>
        /// Lens onto the PIN result that GenerateCert validates, whose shape matches
        /// PinStateSelector and PinStateSetter.
        /// </summary>
        public static DaldaBex.Optics.LensP<DLEnrollmentState, DLEnrollmentState, FSharpOption<FSharpResult<System.Security.SecureString, string>>, FSharpOption<FSharpResult<System.Security.SecureString, string>>> _DLCaptureNewPINState
        {
            get
            {
                return AppStateHolders.EnrollmentDefinitions.PinResultLens;
            }
        }

        /// <summary>
        /// Prism onto fingerprint capture sub-actions, whose shape matches
        /// CaptureFingerprintsPrism, which splits on tag 6.
        /// </summary>
        public static DaldaBex.Optics.PrismP<DLEnrollmentAction, DLEnrollmentAction, DLCaptureFingerprintsAction, DLCaptureFingerprintsAction> _DLCaptureNewFingerprintsAction
        {
            get
            {
                return AppStateHolders.EnrollmentDefinitions.CaptureFingerprintsPrism;
            }
        }

        /// <summary>
        /// Lens onto the fingerprint result, whose shape matches FingerprintsStateSelector and
        /// FingerprintsStateSetter.
        /// </summary>
        public static DaldaBex.Optics.LensP<DLEnrollmentState, DLEnrollmentState, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>> _DLCaptureNewFingerprintsState
        {
            get
            {
                return AppStateHolders.EnrollmentDefinitions.FingerprintsResultLens;
            }
        }

        /// <summary>
        /// Prism onto Azure publish sub-actions, whose shape matches PublishAzureCertPrism, which
        /// splits on tag 11.
        /// </summary>
        public static DaldaBex.Optics.PrismP<DLEnrollmentAction, DLEnrollmentAction, DLAzurePublishAction, DLAzurePublishAction> _DLAzurePublishAction
        {
            get
            {
                return AppStateHolders.EnrollmentDefinitions.AzurePublishPrism;
            }
        }

        /// <summary>
        /// Lens onto the Azure publish state, whose shape matches AzurePublishStateSelector and
        /// AzurePublishStateSetter.
        /// </summary>
        public static DaldaBex.Optics.LensP<DLEnrollmentState, DLEnrollmentState, FSharpOption<DLAzurePublishState>, FSharpOption<DLAzurePublishState>> _DLAzurePublishState
        {
            get
            {
                return AppStateHolders.EnrollmentDefinitions.AzurePublishStateLens;
            }
        }

        /// <summary>
        /// The reducer stored as ComposedEnrollmentReducer, exposed under this name.
        /// </summary>
        public static DaldaBex.Reducer.Reducer<DLEnrollmentState, DLEnrollmentAction> EnrollmentStateReducer
        {
            get
            {
                return AppStateHolders.EnrollmentDefinitions.ComposedEnrollmentReducer;
            }
        }

        /// <summary>
        /// Wraps NothingModule.absurd as an F# function so map can retype an effect over Nothing to
        /// one over any a. A single shared Instance is used, as in every class below.
        /// </summary>
        [Serializable]
        internal sealed class AbsurdFunc<a> : FSharpFunc<Nothing, a>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal AbsurdFunc()
            {
            }

            public override a Invoke(Nothing x)
            {
                return NothingModule.absurd<a>(x);
            }

            internal static readonly AbsurdFunc<a> Instance = new AbsurdFunc<a>();
        }

        /// <summary>
        /// Has the same body as AbsurdFunc; sendEvents uses this one to retype the event send
        /// effect to the action type.
        /// </summary>
        [Serializable]
        internal sealed class AbsurdEventFunc<a> : FSharpFunc<Nothing, a>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal AbsurdEventFunc()
            {
            }

            public override a Invoke(Nothing x)
            {
                return NothingModule.absurd<a>(x);
            }

            internal static readonly AbsurdEventFunc<a> Instance = new AbsurdEventFunc<a>();
        }

        /// <summary>
        /// Wraps the bool from bioShowEnrollmentUI as a FingerprintsConfigured action, which is
        /// reduced under tag 13.
        /// </summary>
        [Serializable]
        internal sealed class FingerprintsConfiguredMapper : FSharpFunc<bool, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal FingerprintsConfiguredMapper()
            {
            }

            public override DLEnrollmentAction Invoke(bool Item)
            {
                return DLEnrollmentAction.NewFingerprintsConfigured(Item);
            }

            internal static readonly FingerprintsConfiguredMapper Instance = new FingerprintsConfiguredMapper();
        }

        /// <summary>
        /// Retypes the fingerprints-disabled log effect. Nothing has no values to pass in, so the
        /// throw is reached only if a Nothing value ever arrives; the other log mappers below work
        /// the same way.
        /// </summary>
        [Serializable]
        internal sealed class DisabledFingerprintsLogMapper : FSharpFunc<Nothing, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal DisabledFingerprintsLogMapper()
            {
            }

            public override DLEnrollmentAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }

            internal static readonly DisabledFingerprintsLogMapper Instance = new DisabledFingerprintsLogMapper();
        }

        /// <summary>
        /// Wraps beginBio's bool as FingerprintsInitialized, which is reduced under tag 14.
        /// </summary>
        [Serializable]
        internal sealed class FingerprintsInitializedMapper : FSharpFunc<bool, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal FingerprintsInitializedMapper()
            {
            }

            public override DLEnrollmentAction Invoke(bool Item)
            {
                return DLEnrollmentAction.NewFingerprintsInitialized(Item);
            }

            internal static readonly FingerprintsInitializedMapper Instance = new FingerprintsInitializedMapper();
        }

        /// <summary>
        /// Retypes the log effect that precedes bioMultiple in tag 14.
        /// </summary>
        [Serializable]
        internal sealed class FingerprintsDialogLogMapper : FSharpFunc<Nothing, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal FingerprintsDialogLogMapper()
            {
            }

            public override DLEnrollmentAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }

            internal static readonly FingerprintsDialogLogMapper Instance = new FingerprintsDialogLogMapper();
        }

        /// <summary>
        /// Wraps bioMultiple's int as FingerprintsCheck; tag 15 subtracts one from it before
        /// starting capture.
        /// </summary>
        [Serializable]
        internal sealed class FingerprintsCheckMapper : FSharpFunc<int, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal FingerprintsCheckMapper()
            {
            }

            public override DLEnrollmentAction Invoke(int Item)
            {
                return DLEnrollmentAction.NewFingerprintsCheck(Item);
            }

            internal static readonly FingerprintsCheckMapper Instance = new FingerprintsCheckMapper();
        }

        /// <summary>
        /// Retypes the log effect for the no-units branch of tag 14.
        /// </summary>
        [Serializable]
        internal sealed class NoUnitsLogMapper : FSharpFunc<Nothing, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal NoUnitsLogMapper()
            {
            }

            public override DLEnrollmentAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }

            internal static readonly NoUnitsLogMapper Instance = new NoUnitsLogMapper();
        }

        /// <summary>
        /// Turns generateCert's pair of a string and a certificate result into a CertResult action.
        /// The two items keep their order, and HandleCertResult reads Item2 as the result.
        /// </summary>
        [Serializable]
        internal sealed class CertResultMapper : FSharpFunc<Tuple<string, FSharpResult<CertInfo, string>>, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal CertResultMapper()
            {
            }

            public override DLEnrollmentAction Invoke(Tuple<string, FSharpResult<CertInfo, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                FSharpResult<CertInfo, string> item2 = tupledArg.Item2;
                return DLEnrollmentAction.NewCertResult(item, item2);
            }

            internal static readonly CertResultMapper Instance = new CertResultMapper();
        }

        /// <summary>
        /// Wraps publishCert's result as PublishCertResult, which is reduced under tag 10.
        /// </summary>
        [Serializable]
        internal sealed class PublishCertResultMapper : FSharpFunc<FSharpResult<Unit, string>, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal PublishCertResultMapper()
            {
            }

            public override DLEnrollmentAction Invoke(FSharpResult<Unit, string> Item)
            {
                return DLEnrollmentAction.NewPublishCertResult(Item);
            }

            internal static readonly PublishCertResultMapper Instance = new PublishCertResultMapper();
        }

        /// <summary>
        /// Retypes the hybrid Azure publish warning log effect.
        /// </summary>
        [Serializable]
        internal sealed class HybridWarningLogMapper : FSharpFunc<Nothing, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal HybridWarningLogMapper()
            {
            }

            public override DLEnrollmentAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }

            internal static readonly HybridWarningLogMapper Instance = new HybridWarningLogMapper();
        }

        /// <summary>
        /// Retypes the log effect of a failed EnrollResult.
        /// </summary>
        [Serializable]
        internal sealed class EnrollErrorLogMapper : FSharpFunc<Nothing, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal EnrollErrorLogMapper()
            {
            }

            public override DLEnrollmentAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }

            internal static readonly EnrollErrorLogMapper Instance = new EnrollErrorLogMapper();
        }

        /// <summary>
        /// Retypes the rollback log effect from tag 1.
        /// </summary>
        [Serializable]
        internal sealed class RollbackLogMapper : FSharpFunc<Nothing, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal RollbackLogMapper()
            {
            }

            public override DLEnrollmentAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }

            internal static readonly RollbackLogMapper Instance = new RollbackLogMapper();
        }

        /// <summary>
        /// Retypes the log effect used when no certificate is stored for recovery key publishing.
        /// </summary>
        [Serializable]
        internal sealed class MissingCertLogMapper : FSharpFunc<Nothing, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal MissingCertLogMapper()
            {
            }

            public override DLEnrollmentAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }

            internal static readonly MissingCertLogMapper Instance = new MissingCertLogMapper();
        }

        /// <summary>
        /// Turns cacheCredential's pair of a string and a result into a CredentialCached action;
        /// HandleCredentialCached reads Item2 as the result.
        /// </summary>
        [Serializable]
        internal sealed class CredentialCachedMapper : FSharpFunc<Tuple<string, FSharpResult<Unit, string>>, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal CredentialCachedMapper()
            {
            }

            public override DLEnrollmentAction Invoke(Tuple<string, FSharpResult<Unit, string>> tupledArg)
            {
                string item = tupledArg.Item1;
                FSharpResult<Unit, string> item2 = tupledArg.Item2;
                return DLEnrollmentAction.NewCredentialCached(item, item2);
            }

            internal static readonly CredentialCachedMapper Instance = new CredentialCachedMapper();
        }

        /// <summary>
        /// Retypes the warning log effect of a failed credential cache.
        /// </summary>
        [Serializable]
        internal sealed class CredentialCachedWarningLogMapper : FSharpFunc<Nothing, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal CredentialCachedWarningLogMapper()
            {
            }

            public override DLEnrollmentAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }

            internal static readonly CredentialCachedWarningLogMapper Instance = new CredentialCachedWarningLogMapper();
        }

        /// <summary>
        /// Retypes the success log effect of a cached credential.
        /// </summary>
        [Serializable]
        internal sealed class CredentialCachedLogMapper : FSharpFunc<Nothing, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal CredentialCachedLogMapper()
            {
            }

            public override DLEnrollmentAction Invoke(Nothing x)
            {
                throw new Exception("never called");
            }

            internal static readonly CredentialCachedLogMapper Instance = new CredentialCachedLogMapper();
        }

        /// <summary>
        /// The outer reducer function. Begin, tag 0, always starts a fresh enrollment, even
        /// mid-flow, by replacing credential info, config and logger and resetting every other
        /// field from the initial state. Any other action is reduced only when credentialInfo is
        /// Some; before Begin it is dropped with no effects.
        /// </summary>
        [Serializable]
        internal sealed class BeginReducer : OptimizedClosures.FSharpFunc<DLEnrollmentState, DLEnrollmentAction, Tuple<DLEnrollmentState, FSharpList<Effect<DLEnrollmentAction>>>>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal BeginReducer()
            {
            }

            public override Tuple<DLEnrollmentState, FSharpList<Effect<DLEnrollmentAction>>> Invoke(DLEnrollmentState state, DLEnrollmentAction action)
            {
                if (action.Tag == 0)
                {
                    DLEnrollmentAction.Begin begin = (DLEnrollmentAction.Begin)action;
                    // Begin's first two items are crossed into differently named locals, but they
                    // reach the DLEnrollCredentialInfo constructor in their own order: Item1
                    // first, then Item2. Item3 is the config and Item4 the event logger.
                    string item = begin.Item2;
                    string item2 = begin.Item1;
                    IEventLogger item3 = begin.Item4;
                    CoreConfig item4 = begin.Item3;
                    DLEnrollCredentialInfo credInfo = new DLEnrollCredentialInfo(item2, item);

                    // mkDLEnrollmentState is read once per field, each time through the property;
                    // all seven middle fields come from the initial state.
                    return Tuple.Create(
                        new DLEnrollmentState(
                            FSharpOption<DLEnrollCredentialInfo>.Some(credInfo),
                            FSharpOption<CoreConfig>.Some(item4),
                            mkDLEnrollmentState.enrollmentUserState,
                            mkDLEnrollmentState.pinResult,
                            mkDLEnrollmentState.fingerprintsResult,
                            mkDLEnrollmentState.dlCertInfo,
                            mkDLEnrollmentState.azurePublishState,
                            mkDLEnrollmentState.credentialCachedFlag,
                            mkDLEnrollmentState.errorMessage,
                            mkDLEnrollmentState.warningList,
                            FSharpOption<IEventLogger>.Some(item3)
                        ),
                        FSharpList<Effect<DLEnrollmentAction>>.Cons(
                            Effect.pureEffect(DLEnrollmentAction.NewNavigate(DLEnrollmentView.DLViewEnrollStart)),
                            FSharpList<Effect<DLEnrollmentAction>>.Cons(
                                Effect.pureEffect(
                                    DLEnrollmentAction.NewValidateUser(
                                        DLUserAction.NewStartValidation(DLEnrollmentUserUsage.Enrollment)
                                    )
                                ),
                                FSharpList<Effect<DLEnrollmentAction>>.Empty
                            )
                        )
                    );
                }
                else
                {
                    // This check is what lets ReduceEnrollmentAction read credentialInfo.Value
                    // without a test.
                    var matchValue = state.credentialInfo;
                    if (matchValue != null)
                        return ReduceEnrollmentAction(state, action, matchValue, null);
                    else
                        return Tuple.Create(state, FSharpList<Effect<DLEnrollmentAction>>.Empty);
                }
            }

            internal static readonly BeginReducer Instance = new BeginReducer();
        }

        /// <summary>
        /// Wraps a user sub-action back into a ValidateUser enrollment action; this is the inverse
        /// of ValidateUserPrism.
        /// </summary>
        [Serializable]
        internal sealed class ValidateUserMapper : FSharpFunc<DLUserAction, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal ValidateUserMapper()
            {
            }

            public override DLEnrollmentAction Invoke(DLUserAction Item)
            {
                return DLEnrollmentAction.NewValidateUser(Item);
            }

            internal static readonly ValidateUserMapper Instance = new ValidateUserMapper();
        }

        /// <summary>
        /// Splits an enrollment action: tag 2 gives Right with the inner user action, and any other
        /// tag gives Left with the action unchanged.
        /// </summary>
        [Serializable]
        internal sealed class ValidateUserPrism : FSharpFunc<DLEnrollmentAction, Either<DLEnrollmentAction, DLUserAction>>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal ValidateUserPrism()
            {
            }

            public override Either<DLEnrollmentAction, DLUserAction> Invoke(DLEnrollmentAction s)
            {
                if (s.Tag == 2)
                {
                    DLEnrollmentAction.ValidateUser validateUser = (DLEnrollmentAction.ValidateUser)s;
                    return Either<DLEnrollmentAction, DLUserAction>.NewRight(validateUser.Item);
                }
                return Either<DLEnrollmentAction, DLUserAction>.NewLeft(s);
            }

            internal static readonly ValidateUserPrism Instance = new ValidateUserPrism();
        }

        /// <summary>
        /// Reads enrollmentUserState for the user state lens.
        /// </summary>
        [Serializable]
        internal sealed class UserStateSelector : FSharpFunc<DLEnrollmentState, FSharpOption<DLEnrollmentUserState>>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal UserStateSelector()
            {
            }

            public override FSharpOption<DLEnrollmentUserState> Invoke(DLEnrollmentState s)
            {
                return s.enrollmentUserState;
            }

            internal static readonly UserStateSelector Instance = new UserStateSelector();
        }

        /// <summary>
        /// Replaces only the third constructor argument, enrollmentUserState, and copies the other
        /// ten fields in order.
        /// </summary>
        [Serializable]
        internal sealed class UserStateSetter : OptimizedClosures.FSharpFunc<DLEnrollmentState, FSharpOption<DLEnrollmentUserState>, DLEnrollmentState>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal UserStateSetter()
            {
            }

            public override DLEnrollmentState Invoke(DLEnrollmentState s, FSharpOption<DLEnrollmentUserState> a)
            {
                return new DLEnrollmentState(s.credentialInfo, s.coreConfig, a, s.pinResult, s.fingerprintsResult, s.dlCertInfo, s.azurePublishState, s.credentialCachedFlag, s.errorMessage, s.warningList, s.eventLoggerRef);
            }

            internal static readonly UserStateSetter Instance = new UserStateSetter();
        }

        /// <summary>
        /// Wraps a PIN sub-action back into a CapturePIN action, reduced under tag 5.
        /// </summary>
        [Serializable]
        internal sealed class CapturePinMapper : FSharpFunc<DLCapturePINAction, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal CapturePinMapper()
            {
            }

            public override DLEnrollmentAction Invoke(DLCapturePINAction Item)
            {
                return DLEnrollmentAction.NewCapturePIN(Item);
            }

            internal static readonly CapturePinMapper Instance = new CapturePinMapper();
        }

        /// <summary>
        /// Tag 5 gives Right with the PIN sub-action, and any other tag gives Left with the action
        /// unchanged.
        /// </summary>
        [Serializable]
        internal sealed class CapturePinPrism : FSharpFunc<DLEnrollmentAction, Either<DLEnrollmentAction, DLCapturePINAction>>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal CapturePinPrism()
            {
            }

            public override Either<DLEnrollmentAction, DLCapturePINAction> Invoke(DLEnrollmentAction s)
            {
                if (s.Tag == 5)
                {
                    DLEnrollmentAction.CapturePIN capturePin = (DLEnrollmentAction.CapturePIN)s;
                    return Either<DLEnrollmentAction, DLCapturePINAction>.NewRight(capturePin.Item);
                }
                return Either<DLEnrollmentAction, DLCapturePINAction>.NewLeft(s);
            }

            internal static readonly CapturePinPrism Instance = new CapturePinPrism();
        }

        /// <summary>
        /// Reads pinResult, the value GenerateCert validates.
        /// </summary>
        [Serializable]
        internal sealed class PinStateSelector : FSharpFunc<DLEnrollmentState, FSharpOption<FSharpResult<System.Security.SecureString, string>>>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal PinStateSelector()
            {
            }

            public override FSharpOption<FSharpResult<System.Security.SecureString, string>> Invoke(DLEnrollmentState s)
            {
                return s.pinResult;
            }

            internal static readonly PinStateSelector Instance = new PinStateSelector();
        }

        /// <summary>
        /// Replaces only the fourth argument, pinResult, and copies the rest in order.
        /// </summary>
        [Serializable]
        internal sealed class PinStateSetter : OptimizedClosures.FSharpFunc<DLEnrollmentState, FSharpOption<FSharpResult<System.Security.SecureString, string>>, DLEnrollmentState>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal PinStateSetter()
            {
            }

            public override DLEnrollmentState Invoke(DLEnrollmentState s, FSharpOption<FSharpResult<System.Security.SecureString, string>> a)
            {
                return new DLEnrollmentState(s.credentialInfo, s.coreConfig, s.enrollmentUserState, a, s.fingerprintsResult, s.dlCertInfo, s.azurePublishState, s.credentialCachedFlag, s.errorMessage, s.warningList, s.eventLoggerRef);
            }

            internal static readonly PinStateSetter Instance = new PinStateSetter();
        }

        /// <summary>
        /// Wraps a fingerprint sub-action back into a CaptureFingerprints action, reduced under tag
        /// 6.
        /// </summary>
        [Serializable]
        internal sealed class CaptureFingerprintsMapper : FSharpFunc<DLCaptureFingerprintsAction, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal CaptureFingerprintsMapper()
            {
            }

            public override DLEnrollmentAction Invoke(DLCaptureFingerprintsAction Item)
            {
                return DLEnrollmentAction.NewCaptureFingerprints(Item);
            }

            internal static readonly CaptureFingerprintsMapper Instance = new CaptureFingerprintsMapper();
        }

        /// <summary>
        /// Tag 6 gives Right with the fingerprint sub-action, and any other tag gives Left with the
        /// action unchanged.
        /// </summary>
        [Serializable]
        internal sealed class CaptureFingerprintsPrism : FSharpFunc<DLEnrollmentAction, Either<DLEnrollmentAction, DLCaptureFingerprintsAction>>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal CaptureFingerprintsPrism()
            {
            }

            public override Either<DLEnrollmentAction, DLCaptureFingerprintsAction> Invoke(DLEnrollmentAction s)
            {
                if (s.Tag == 6)
                {
                    DLEnrollmentAction.CaptureFingerprints captureFingerprints = (DLEnrollmentAction.CaptureFingerprints)s;
                    return Either<DLEnrollmentAction, DLCaptureFingerprintsAction>.NewRight(captureFingerprints.Item);
                }
                return Either<DLEnrollmentAction, DLCaptureFingerprintsAction>.NewLeft(s);
            }

            internal static readonly CaptureFingerprintsPrism Instance = new CaptureFingerprintsPrism();
        }

        /// <summary>
        /// Reads fingerprintsResult for the fingerprint lens.
        /// </summary>
        [Serializable]
        internal sealed class FingerprintsStateSelector : FSharpFunc<DLEnrollmentState, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal FingerprintsStateSelector()
            {
            }

            public override FSharpOption<FSharpResult<DLEnrolledFingerprints, string>> Invoke(DLEnrollmentState s)
            {
                return s.fingerprintsResult;
            }

            internal static readonly FingerprintsStateSelector Instance = new FingerprintsStateSelector();
        }

        /// <summary>
        /// Replaces only the fifth argument, fingerprintsResult, and copies the rest in order.
        /// </summary>
        [Serializable]
        internal sealed class FingerprintsStateSetter : OptimizedClosures.FSharpFunc<DLEnrollmentState, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>>, DLEnrollmentState>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal FingerprintsStateSetter()
            {
            }

            public override DLEnrollmentState Invoke(DLEnrollmentState s, FSharpOption<FSharpResult<DLEnrolledFingerprints, string>> a)
            {
                return new DLEnrollmentState(s.credentialInfo, s.coreConfig, s.enrollmentUserState, s.pinResult, a, s.dlCertInfo, s.azurePublishState, s.credentialCachedFlag, s.errorMessage, s.warningList, s.eventLoggerRef);
            }

            internal static readonly FingerprintsStateSetter Instance = new FingerprintsStateSetter();
        }

        /// <summary>
        /// Wraps an Azure publish sub-action back into a PublishAzureCert action, reduced under tag
        /// 11.
        /// </summary>
        [Serializable]
        internal sealed class PublishAzureCertMapper : FSharpFunc<DLAzurePublishAction, DLEnrollmentAction>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal PublishAzureCertMapper()
            {
            }

            public override DLEnrollmentAction Invoke(DLAzurePublishAction Item)
            {
                return DLEnrollmentAction.NewPublishAzureCert(Item);
            }

            internal static readonly PublishAzureCertMapper Instance = new PublishAzureCertMapper();
        }

        /// <summary>
        /// Tag 11 gives Right with the Azure publish sub-action, and any other tag gives Left with
        /// the action unchanged.
        /// </summary>
        [Serializable]
        internal sealed class PublishAzureCertPrism : FSharpFunc<DLEnrollmentAction, Either<DLEnrollmentAction, DLAzurePublishAction>>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal PublishAzureCertPrism()
            {
            }

            public override Either<DLEnrollmentAction, DLAzurePublishAction> Invoke(DLEnrollmentAction s)
            {
                if (s.Tag == 11)
                {
                    DLEnrollmentAction.PublishAzureCert publishAzureCert = (DLEnrollmentAction.PublishAzureCert)s;
                    return Either<DLEnrollmentAction, DLAzurePublishAction>.NewRight(publishAzureCert.Item);
                }
                return Either<DLEnrollmentAction, DLAzurePublishAction>.NewLeft(s);
            }

            internal static readonly PublishAzureCertPrism Instance = new PublishAzureCertPrism();
        }

        /// <summary>
        /// Reads azurePublishState for the Azure publish lens.
        /// </summary>
        [Serializable]
        internal sealed class AzurePublishStateSelector : FSharpFunc<DLEnrollmentState, FSharpOption<DLAzurePublishState>>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal AzurePublishStateSelector()
            {
            }

            public override FSharpOption<DLAzurePublishState> Invoke(DLEnrollmentState s)
            {
                return s.azurePublishState;
            }

            internal static readonly AzurePublishStateSelector Instance = new AzurePublishStateSelector();
        }

        /// <summary>
        /// Replaces only the seventh argument, azurePublishState, and copies the rest in order.
        /// </summary>
        [Serializable]
        internal sealed class AzurePublishStateSetter : OptimizedClosures.FSharpFunc<DLEnrollmentState, FSharpOption<DLAzurePublishState>, DLEnrollmentState>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal AzurePublishStateSetter()
            {
            }

            public override DLEnrollmentState Invoke(DLEnrollmentState s, FSharpOption<DLAzurePublishState> a)
            {
                return new DLEnrollmentState(s.credentialInfo, s.coreConfig, s.enrollmentUserState, s.pinResult, s.fingerprintsResult, s.dlCertInfo, a, s.credentialCachedFlag, s.errorMessage, s.warningList, s.eventLoggerRef);
            }

            internal static readonly AzurePublishStateSetter Instance = new AzurePublishStateSetter();
        }
    }
}
