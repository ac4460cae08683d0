/*
 * Manages secure fleet state, which holds an optional credential array, an enabled flag and a
 * credentials-updated flag, through a reducer that answers actions with new state and effects.
 * Requests to core go through Environment.Current.kmc: listing and deleting credentials run on the
 * background scheduler with results observed on main, while the init call is mapped directly
 * without scheduler wrapping. Each core result returns as the matching Response action, and each
 * log effect is mapped with a mapper whose Invoke only throws. SetEnabled with true queues
 * Initialize and then AllCredentials, and a successful delete queues AllCredentials to reload the
 * list. The initial state and reducer instance come from AppStateHolders.FleetStateStore.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static CoreClient.HostMsg;
using KmEnvironment;
using DaldaBex;
using static DaldaBex.Reducer;
using static DaldaBex.Effect;
using Environment = KmEnvironment.Environment;

namespace JalriTro 
{
    public static class SecureFleetReducer {
        /// <summary>
        /// Forwards to FleetStateStore.InitialState, so state creation stays in that store.
        /// </summary>
        public static SecureFleetState makeSecureFleetState {
            get {
                return AppStateHolders.FleetStateStore.InitialState;
            }
        }

        /// <summary>
        /// Forwards to FleetStateStore.StateReducer, which is the reducer callers dispatch
        /// SecureFleetAction values through.
        /// </summary>
        public static Reducer<SecureFleetState, SecureFleetAction> secureFleetReducer {
            get {
                return AppStateHolders.FleetStateStore.StateReducer;
            }
        }

        /// <summary>
        /// Maps the effect from the "Calling SecureFleetInit" log into the action effect type so it
        /// can join the list. This mapper and the other mappers whose Invoke throws serve only log
        /// effects.
        /// </summary>
        internal sealed class SecureFleetInitLogMapper : FSharpFunc<Nothing, SecureFleetAction> {
            internal SecureFleetInitLogMapper() {
            }

            public override SecureFleetAction Invoke(Nothing x) {
                throw new Exception("never called");
            }

            internal static readonly SecureFleetInitLogMapper Instance = new SecureFleetInitLogMapper();
        }

        /// <summary>
        /// Turns the Result from kmc.secureFleetInit into an InitializeResponse action for the
        /// reducer.
        /// </summary>
        internal sealed class InitializeResponseMapper : FSharpFunc<FSharpResult<Unit, string>, SecureFleetAction> {
            internal InitializeResponseMapper() {
            }

            public override SecureFleetAction Invoke(FSharpResult<Unit, string> sfInitResult) {
                return SecureFleetAction.NewInitializeResponse(sfInitResult);
            }

            internal static readonly InitializeResponseMapper Instance = new InitializeResponseMapper();
        }

        internal sealed class SecureFleetInitErrorLogMapper : FSharpFunc<Nothing, SecureFleetAction> {
            internal SecureFleetInitErrorLogMapper() {
            }

            public override SecureFleetAction Invoke(Nothing x) {
                throw new Exception("never called");
            }

            internal static readonly SecureFleetInitErrorLogMapper Instance = new SecureFleetInitErrorLogMapper();
        }

        internal sealed class AllCredentialsLogMapper : FSharpFunc<Nothing, SecureFleetAction> {
            internal AllCredentialsLogMapper() {
            }

            public override SecureFleetAction Invoke(Nothing x) {
                throw new Exception("never called");
            }

            internal static readonly AllCredentialsLogMapper Instance = new AllCredentialsLogMapper();
        }

        /// <summary>
        /// Turns the credential array Result from kmc.secureFleetAllCredentials into an
        /// AllCredentialsResponse action.
        /// </summary>
        internal sealed class AllCredentialsResponseMapper : FSharpFunc<FSharpResult<SecureFleetCredential[], string>, SecureFleetAction> {
            internal AllCredentialsResponseMapper() {
            }

            public override SecureFleetAction Invoke(FSharpResult<SecureFleetCredential[], string> sfAllCredentialsResult) {
                return SecureFleetAction.NewAllCredentialsResponse(sfAllCredentialsResult);
            }

            internal static readonly AllCredentialsResponseMapper Instance = new AllCredentialsResponseMapper();
        }

        internal sealed class AllCredentialsErrorLogMapper : FSharpFunc<Nothing, SecureFleetAction> {
            internal AllCredentialsErrorLogMapper() {
            }

            public override SecureFleetAction Invoke(Nothing x) {
                throw new Exception("never called");
            }

            internal static readonly AllCredentialsErrorLogMapper Instance = new AllCredentialsErrorLogMapper();
        }

        internal sealed class DeleteCredentialLogMapper : FSharpFunc<Nothing, SecureFleetAction> {
            internal DeleteCredentialLogMapper() {
            }

            public override SecureFleetAction Invoke(Nothing x) {
                throw new Exception("never called");
            }

            internal static readonly DeleteCredentialLogMapper Instance = new DeleteCredentialLogMapper();
        }

        /// <summary>
        /// Turns the Result from kmc.secureFleetDeleteCredential into a DeleteCredentialResponse
        /// action, which triggers a reload of the list on success.
        /// </summary>
        internal sealed class DeleteCredentialResponseMapper : FSharpFunc<FSharpResult<Unit, string>, SecureFleetAction> {
            internal DeleteCredentialResponseMapper() {
            }

            public override SecureFleetAction Invoke(FSharpResult<Unit, string> sfDeleteCredentialResult) {
                return SecureFleetAction.NewDeleteCredentialResponse(sfDeleteCredentialResult);
            }

            internal static readonly DeleteCredentialResponseMapper Instance = new DeleteCredentialResponseMapper();
        }

        internal sealed class DeleteCredentialErrorLogMapper : FSharpFunc<Nothing, SecureFleetAction> {
            internal DeleteCredentialErrorLogMapper() {
            }

            public override SecureFleetAction Invoke(Nothing x) {
                throw new Exception("never called");
            }

            internal static readonly DeleteCredentialErrorLogMapper Instance = new DeleteCredentialErrorLogMapper();
        }

        internal sealed class SecureFleetReducerFunction : OptimizedClosures.FSharpFunc<SecureFleetState, SecureFleetAction, Tuple<SecureFleetState, FSharpList<Effect<SecureFleetAction>>>> {
            internal SecureFleetReducerFunction() {
            }

            public override Tuple<SecureFleetState, FSharpList<Effect<SecureFleetAction>>> Invoke(
                SecureFleetState state,
                SecureFleetAction action
            ) {
                // Fixed to true; SetEnabled compares its value against this to choose between
                // enabling and disabling.
                bool enabledValue = true;

                // A successful init changes nothing and emits no effects. An error keeps the state
                // and only logs the message prefixed with "SecureFleetInit Error: ".
                if (action is SecureFleetAction.InitializeResponse initResponseAction) {
                    var raw = initResponseAction.item;

                    if (!raw.IsError) {

                        return new Tuple<SecureFleetState, FSharpList<Effect<SecureFleetAction>>>(
                            state,
                            FSharpList<Effect<SecureFleetAction>>.Empty
                        );
                    }

                    var err = raw.ErrorValue;

                    FSharpList<Effect<SecureFleetAction>> es = FSharpList<Effect<SecureFleetAction>>.Cons(
                        Environment.Current.log.Invoke(
                            "SecureFleetInit Error: " + err
                        ).map(SecureFleetInitErrorLogMapper.Instance),
                        FSharpList<Effect<SecureFleetAction>>.Empty
                    );
                    return new Tuple<SecureFleetState, FSharpList<Effect<SecureFleetAction>>>(
                        state,
                        es
                    );
                }
                // Before fetching, clears credentials to None and sets the updated flag to false,
                // keeping enabledFlag. The log effect is listed ahead of the fetch, and the fetch
                // is wrapped in subscribeOn background then observeOn main.
                if (action.IsAllCredentials) {
                    SecureFleetState newState = new SecureFleetState(
                        null,
                        state.enabledFlag,
                        false
                    );

                    FSharpList<Effect<SecureFleetAction>> es1 = FSharpList<Effect<SecureFleetAction>>.Cons(
                            Environment.Current.log.Invoke(
                                "Calling SecureFleetAllCredentials in Core."
                            ).map(AllCredentialsLogMapper.Instance),
                            FSharpList<Effect<SecureFleetAction>>.Cons(
                                effectMap(
                                    AllCredentialsResponseMapper.Instance,
                                    Scheduler.observeOn(
                                        Environment.Current.mainScheduler,
                                        Scheduler.subscribeOn(
                                            Environment.Current.backgroundScheduler,
                                            Environment.Current.kmc.secureFleetAllCredentials
                                        )
                                    )
                                ),
                                FSharpList<Effect<SecureFleetAction>>.Empty
                            )
                        );

                    return new Tuple<SecureFleetState, FSharpList<Effect<SecureFleetAction>>>(
                        newState,
                        es1
                    );
                }
                // On success, stores the credentials as Some and sets the updated flag to true. On
                // error the state is kept as it is, so credentials remain whatever the preceding
                // AllCredentials left them, normally None with the flag false.
                if (action is SecureFleetAction.AllCredentialsResponse allCredentialsResponse) {
                    var raw = allCredentialsResponse.item;

                    if (!raw.IsError) {
                        SecureFleetCredential[] credentials = raw.ResultValue;

                        SecureFleetState newState1 = new SecureFleetState(
                            FSharpOption<SecureFleetCredential[]>.Some(
                                credentials
                            ),
                            state.enabledFlag,
                            true
                        );
                        return new Tuple<SecureFleetState, FSharpList<Effect<SecureFleetAction>>>(
                            newState1, 
                            FSharpList<Effect<SecureFleetAction>>.Empty
                        );
                    }

                    var err = raw.ErrorValue;

                    FSharpList<Effect<SecureFleetAction>> es2 = FSharpList<Effect<SecureFleetAction>>.Cons(
                        Environment.Current.log.Invoke(
                            "SecureFleetAllCredentials Error: " + err
                        ).map(AllCredentialsErrorLogMapper.Instance),
                        FSharpList<Effect<SecureFleetAction>>.Empty
                    );

                    return new Tuple<SecureFleetState, FSharpList<Effect<SecureFleetAction>>>(
                        state,
                        es2
                    );
                }
                // Overwrites only the credentials-updated flag and keeps the credentials and the
                // enabled flag, with no effects.
                if (action is SecureFleetAction.SetCredentialsUpdated setCredsUpdatedAction) {
                    bool credentialsUpdated = setCredsUpdatedAction.item;

                    SecureFleetState newState3 = new SecureFleetState(
                        state.credentials,
                        state.enabledFlag,
                        credentialsUpdated
                    );

                    return new Tuple<SecureFleetState, FSharpList<Effect<SecureFleetAction>>>(
                        newState3,
                        FSharpList<Effect<SecureFleetAction>>.Empty
                    );
                }
                // State is unchanged while the delete runs. The ID goes both into the log text and
                // to kmc.secureFleetDeleteCredential, and the result returns as
                // DeleteCredentialResponse.
                if (action is SecureFleetAction.DeleteCredential setCredDeleteAction) {
                    string idToDelete = setCredDeleteAction.item;

                    SecureFleetState newState4 = state;

                    FSharpList<Effect<SecureFleetAction>> es3 = FSharpList<Effect<SecureFleetAction>>.Cons(
                        Environment.Current.log.Invoke(
                            "Calling SecureFleetDeleteCredential in Core with ID: " + idToDelete
                        ).map(DeleteCredentialLogMapper.Instance),
                        FSharpList<Effect<SecureFleetAction>>.Cons(
                            effectMap(
                                DeleteCredentialResponseMapper.Instance,
                                Scheduler.observeOn(
                                    Environment.Current.mainScheduler,
                                    Scheduler.subscribeOn(
                                        Environment.Current.backgroundScheduler,
                                        Environment.Current.kmc.secureFleetDeleteCredential.Invoke(idToDelete)
                                    )
                                )
                            ),
                            FSharpList<Effect<SecureFleetAction>>.Empty
                        )
                    );
                    return new Tuple<SecureFleetState, FSharpList<Effect<SecureFleetAction>>>(
                        newState4, 
                        es3
                    );
                }
                // On success, keeps the state and queues AllCredentials to reload the list. For
                // example, DeleteCredential "x" leads to DeleteCredentialResponse Ok, then
                // AllCredentials (credentials None, flag false), then AllCredentialsResponse Ok
                // (credentials Some, flag true). On error, it only logs and keeps the state.
                if (action is SecureFleetAction.DeleteCredentialResponse deleteCredRespAction) {
                    var raw = deleteCredRespAction.item;

                    if (!raw.IsError) {

                        return new Tuple<SecureFleetState, FSharpList<Effect<SecureFleetAction>>>(state,
                        FSharpList<Effect<SecureFleetAction>>.Cons(
                                pureEffect(SecureFleetAction.AllCredentials),
                                FSharpList<Effect<SecureFleetAction>>.Empty
                            )
                        );
                    }
                    
                    var err = raw.ErrorValue;

                    FSharpList<Effect<SecureFleetAction>> es4 = FSharpList<Effect<SecureFleetAction>>.Cons(
                        Environment.Current.log.Invoke(
                            "SecureFleetDeleteCredential Error: " + err
                        ).map(DeleteCredentialErrorLogMapper.Instance),
                        FSharpList<Effect<SecureFleetAction>>.Empty
                    );
                    return new Tuple<SecureFleetState, FSharpList<Effect<SecureFleetAction>>>(
                        state,
                        es4
                    );
                }
                if (action is SecureFleetAction.SetEnabled setEnabledAction) {
                    bool localEnabledSecureFleet = setEnabledAction.item;

                    // Enabling keeps the current credentials and updated flag, sets enabled, and
                    // queues Initialize then AllCredentials as pure effects. Those actions then
                    // reach the default branch and the AllCredentials branch respectively.
                    if (localEnabledSecureFleet == enabledValue) {
                        SecureFleetState newState = new SecureFleetState(
                            state.credentials,
                            localEnabledSecureFleet,
                            state.credentialsUpdatedFlag
                        );

                        return new Tuple<SecureFleetState, FSharpList<Effect<SecureFleetAction>>>(
                            newState,
                            FSharpList<Effect<SecureFleetAction>>.Cons(
                                pureEffect(SecureFleetAction.Initialize),
                                FSharpList<Effect<SecureFleetAction>>.Cons(
                                    pureEffect(SecureFleetAction.AllCredentials),
                                    FSharpList<Effect<SecureFleetAction>>.Empty
                                )
                            )
                        );
                    }

                    // Disabling clears the credentials to None, stores false as enabled and sets
                    // the updated flag to true, with no effects and no call to core.
                    var newState2 = new SecureFleetState(
                        null,
                        localEnabledSecureFleet,
                        true
                    );

                    return new Tuple<SecureFleetState, FSharpList<Effect<SecureFleetAction>>>(
                        newState2,
                        FSharpList<Effect<SecureFleetAction>>.Empty
                    );
                }

                // Default branch, reached by Initialize and by any action not matched above. It
                // keeps the state, logs, and calls kmc.secureFleetInit without the background and
                // main scheduler wrapping used by the other core calls. The result comes back as
                // InitializeResponse.
                return new Tuple<SecureFleetState, FSharpList<Effect<SecureFleetAction>>>(
                    state,
                    FSharpList<Effect<SecureFleetAction>>.Cons(
                        Environment.Current.log.Invoke(
                            "Calling SecureFleetInit in Core."
                        ).map(SecureFleetInitLogMapper.Instance),
                        FSharpList<Effect<SecureFleetAction>>.Cons(
                            effectMap(
                                InitializeResponseMapper.Instance,
                                Environment.Current.kmc.secureFleetInit
                            ),
                            FSharpList<Effect<SecureFleetAction>>.Empty
                        )
                    )
                );
            }

            /// <summary>
            /// Single shared instance that FleetStateStore wraps into the reducer.
            /// </summary>
            internal static readonly SecureFleetReducerFunction Instance = new SecureFleetReducerFunction();
        }
    }
}
