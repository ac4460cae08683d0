/*
 * Tracks recovery keys that are waiting to be published for an enrollment credential, and drives
 * their upload through a reducer that returns a new state and a list of effects. A JSON message is
 * parsed and turned into an ApplyKeys action. ApplyKeys checks that the named credential exists
 * and is active, stores the keys with a retry count of 1, and starts a publish on the background
 * scheduler; the result comes back on the main scheduler as PublishKeysResult, paired with a
 * network connectivity reading. On failure, the code either schedules a delayed Timer action,
 * which republishes the stored keys and raises the retry count, or it drops the keys. The reducer
 * state is a pair of the keys state and the optional credential array, and every branch returns
 * the credential array unchanged. Log effects are mapped with a converter that throws if invoked,
 * so they are expected to yield no actions.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using ZendaLix.ServiceMessages;
using QuavaLin;
using static DaldaBex.Effect;
using static KmEnvironment.Scheduler;
using static KmEnvironment.When;
using environment = KmEnvironment.Environment;

namespace JalriTro
{
    /// <summary>
    /// Holds the reducer factory at the bottom, which is the entry point, and three internal
    /// helpers that each build a complete reducer result: the new state pair and the effect list.
    /// </summary>
    public static class DLRecoveryKeysReducer
    {
        /// <summary>
        /// Read from AppStateHolders.DLStateCache on every access rather than stored in this class.
        /// </summary>
        public static DLRecoveryKeysState mkDLRecoveryKeysState => AppStateHolders.DLStateCache.DefaultRecoveryKeys;

        /// <summary>
        /// Republishes already stored keys when a Timer fires. The Timer case calls it only when
        /// keys and credentials are both present. It drops the keys if the credential is missing or
        /// no longer Active; otherwise it keeps the keys, adds one to retryCount and starts a
        /// publish. retryCount therefore counts publish attempts for the current keys.
        /// </summary>
        internal static Tuple<Tuple<DLRecoveryKeysState, FSharpOption<ICredential[]>>, FSharpList<Effect<DLRecoveryKeysAction>>> ReducePublishKeys(
            DLRecoveryKeysState state, FSharpOption<ICredential[]> credentials, DLRecoveryKeys keys
        )
        {
            // Reading Value on an F# None would throw; the Timer case returns early when
            // credentials is None, so a value is present here.
            var c = credentials.Value;

            // Looks up the first credential whose ID matches the stored credentialID, using
            // ordinal string equality. The F# option it returns is null when nothing matches.
            var credentialOption = ArrayModule.TryFind(
                FSharpFunc<ICredential, bool>.FromConverter(i => string.Equals(i.ID, keys.credentialID)),
                c
            );

            // The credential has vanished since the keys were stored. The keys are cleared so
            // later Timer events skip, retryCount is left as is, and only a log effect is
            // returned, so the retry chain stops.
            if (credentialOption is null)
            {
                return Tuple.Create(
                    Tuple.Create(
                        new DLRecoveryKeysState(
                            null,                                                           // DLRecoveryKeys option
                            state.retryCount                                                // int
                        ),
                        credentials
                    ),
                    ListModule.OfArray(new Effect<DLRecoveryKeysAction>[]
                    {
                        environment.Current.log.Invoke(
                            $"Failed to publish recovery keys. {keys.credentialID} not found as a credential."
                        ).map(
                            FSharpFunc<Nothing, DLRecoveryKeysAction>.FromConverter(
                                nothing => throw new Exception("never called")
                            )
                        )
                    })
                );
            }

            // Some case, so Value holds the matching credential.
            var credential = credentialOption.Value;

            // Only an Active credential leads to a publish; any other state clears the keys so no
            // further Timer republishes them.
            return credential.State switch
            {
                CredentialState.Active =>
                    Tuple.Create(
                        Tuple.Create(
                            new DLRecoveryKeysState(
                                    state.recoveryKeys,
                                    state.retryCount + 1
                            ),
                            credentials
                        ),
                        ListModule.OfArray(new Effect<DLRecoveryKeysAction>[]
                        {
                            environment.Current.log.Invoke("Publishing recovery keys to the cloud on timer.").map(
                                FSharpFunc<Nothing, DLRecoveryKeysAction>.FromConverter(
                                    nothing => throw new Exception("never called")
                                )
                            ),
                            effectMap<
                                Tuple<FSharpResult<Unit, string>, FSharpResult<bool, string>>,
                                DLRecoveryKeysAction
                            >(
                                FSharpFunc<Tuple<FSharpResult<Unit, string>, FSharpResult<bool, string>>, DLRecoveryKeysAction>.FromConverter(
                                    tupledArg =>
                                    {
                                        // effectZip yields the publish result and the connectivity
                                        // reading as one pair. Both are forwarded so that
                                        // ReducePublishFailure can tell an offline device from an
                                        // ordinary error.
                                        var publishKeysResult = tupledArg.Item1;
                                        var isConnected = tupledArg.Item2;
                                        return DLRecoveryKeysAction.NewPublishKeysResult(
                                            publishKeysResult,
                                            isConnected
                                        );
                                    }
                                ),
                                observeOn(
                                    environment.Current.mainScheduler,
                                    effectZip(
                                        subscribeOn(
                                            environment.Current.backgroundScheduler,
                                            FSharpFunc<string, string>.InvokeFast<string[], Effect<FSharpResult<Unit, string>>>(
                                                environment.Current.kmc.publishRecoveryKeys,
                                                keys.handle,
                                                keys.credentialID,
                                                keys.recoveryKeys
                                            )
                                        ),
                                        subscribeOn(
                                            environment.Current.backgroundScheduler,
                                            environment.Current.getNetworkConnectivity
                                        )
                                    )
                                )
                            )
                        })
                    ),
                _ =>
                    Tuple.Create(
                        Tuple.Create(
                            new DLRecoveryKeysState(
                                null,
                                state.retryCount
                            ),
                            credentials
                        ),
                        ListModule.OfArray(new Effect<DLRecoveryKeysAction>[]
                        {
                            environment.Current.log.Invoke(
                                $"Not publishing recovery keys since enrollment credential is no longer active CredentialState:{credential.State}"
                            ).map(
                                FSharpFunc<Nothing, DLRecoveryKeysAction>.FromConverter(
                                    nothing => throw new Exception("never called")
                                )
                            )
                        })
                    )
            };
        }

        /// <summary>
        /// Handles newly received keys from ApplyKeys once credentials are known to exist. Unlike
        /// ReducePublishKeys, it ignores the previous state: rejection sets retryCount to 0, and
        /// acceptance replaces any pending keys and sets retryCount to 1, counting the publish it
        /// starts. For example, keys arriving while an older set sits at retryCount 4 restart the
        /// count at 1.
        /// </summary>
        internal static Tuple<Tuple<DLRecoveryKeysState, FSharpOption<ICredential[]>>, FSharpList<Effect<DLRecoveryKeysAction>>> ReduceReceivedKeys(
            FSharpOption<ICredential[]> credentials, string[] keys, string id, string handle
        )
        {
            // The ApplyKeys case has already returned for None, so Value holds the array.
            var c = credentials.Value;

            // Matches on the id carried in the message, not on any stored keys.
            var credentialOption = ArrayModule.TryFind(
                FSharpFunc<ICredential, bool>.FromConverter(
                    i => string.Equals(i.ID, id)
                ),
                c
            );

            // Unknown credential id: nothing is stored and the retry count is reset to 0, so no
            // Timer can republish these keys.
            if (credentialOption is null)
            {
                // The log text mentions publishing even though this path only received keys.
                return Tuple.Create(
                    Tuple.Create(
                        new DLRecoveryKeysState(
                            null,
                            0
                        ),
                        credentials
                    ),
                    ListModule.OfArray(new Effect<DLRecoveryKeysAction>[]
                    {
                        environment.Current.log.Invoke(
                            $"Failed to publish recovery keys. {id} not found as a credential."
                        ).map(
                            FSharpFunc<Nothing, DLRecoveryKeysAction>.FromConverter(
                                nothing => throw new Exception("never called")
                            )
                        )
                    })
                );
            }

            // Some case, so Value holds the matching credential.
            var credential = credentialOption.Value;

            // Active credential: the keys are kept as Some(DLRecoveryKeys(handle, id, keys)) so
            // Timer retries can republish them. publishRecoveryKeys is a curried F# function
            // applied through InvokeFast in the order handle, id, keys.
            return credential.State switch
            {
                CredentialState.Active =>
                    Tuple.Create(
                        Tuple.Create(
                            new DLRecoveryKeysState(
                                FSharpOption<DLRecoveryKeys>.Some(new DLRecoveryKeys(handle, id, keys)),
                                1
                            ),
                            credentials
                        ),
                        ListModule.OfArray(new Effect<DLRecoveryKeysAction>[]
                        {
                            environment.Current.log.Invoke("Received recovery keys. Publishing to cloud.").map(
                                FSharpFunc<Nothing, DLRecoveryKeysAction>.FromConverter(
                                    nothing => throw new Exception("never called")
                                )
                            ),
                            effectMap<
                                Tuple<FSharpResult<Unit, string>, FSharpResult<bool, string>>,
                                DLRecoveryKeysAction
                            >(
                                FSharpFunc<Tuple<FSharpResult<Unit, string>, FSharpResult<bool, string>>, DLRecoveryKeysAction>.FromConverter(
                                    tupledArg =>
                                    {
                                        // Same mapping as in ReducePublishKeys: the publish result
                                        // and the connectivity reading become one
                                        // PublishKeysResult action.
                                        var publishKeysResult = tupledArg.Item1;
                                        var isConnected = tupledArg.Item2;
                                        return DLRecoveryKeysAction.NewPublishKeysResult(
                                            publishKeysResult,
                                            isConnected
                                        );
                                    }
                                ),
                                observeOn(
                                    environment.Current.mainScheduler,
                                    effectZip(
                                        subscribeOn(
                                            environment.Current.backgroundScheduler,
                                            FSharpFunc<string, string>.InvokeFast<string[], Effect<FSharpResult<Unit, string>>>(
                                                environment.Current.kmc.publishRecoveryKeys, handle, id, keys
                                            )
                                        ),
                                        subscribeOn(
                                            environment.Current.backgroundScheduler,
                                            environment.Current.getNetworkConnectivity
                                        )
                                    )
                                )
                            )
                        })
                    ),
                _ =>
                    Tuple.Create(
                        Tuple.Create(
                            new DLRecoveryKeysState(
                                null,
                                0
                            ),
                            credentials
                        ),
                        ListModule.OfArray(new Effect<DLRecoveryKeysAction>[]
                        {
                            environment.Current.log.Invoke(
                                $"Not publishing recovery keys since enrollment credential is not active CredentialState:{credential.State}"
                            ).map(
                                FSharpFunc<Nothing, DLRecoveryKeysAction>.FromConverter(
                                    nothing => throw new Exception("never called")
                                )
                            )
                        })
                    )
            };
        }

        /// <summary>
        /// Chooses among giving up, retrying while offline, and plain retry. While retryCount ≤
        /// retries, it logs the error and schedules a Timer after 600000 scheduler units. Past that
        /// limit, it gives up (clears the keys) if connectivity is Ok(true) or unreadable (Error),
        /// but keeps retrying if it is Ok(false). Trace with retries = 3: ApplyKeys sets the count
        /// to 1, and attempts 1, 2 and 3 fail and schedule Timers. The Timer before attempt 4
        /// raises the count to 4, and 4 &gt; 3, so a connected device gives up after four attempts,
        /// while an offline one keeps retrying and the count keeps rising.
        /// </summary>
        internal static Tuple<Tuple<DLRecoveryKeysState, FSharpOption<ICredential[]>>, FSharpList<Effect<DLRecoveryKeysAction>>> ReducePublishFailure(
            int retries, DLRecoveryKeysState state, FSharpOption<ICredential[]> credentials, FSharpResult<bool, string> isConnected, string e
        ) =>
            state.retryCount > retries ? 
                (isConnected.IsError || isConnected.ResultValue) ?
                    Tuple.Create(
                        Tuple.Create(
                            new DLRecoveryKeysState(
                                null,
                                state.retryCount
                            ),
                            credentials
                        ),
                        ListModule.OfArray(new Effect<DLRecoveryKeysAction>[]
                        {
                            environment.Current.log.Invoke(
                                $"Failed to publish recovery keys after {state.retryCount} tries"
                            ).map(
                                FSharpFunc<Nothing, DLRecoveryKeysAction>.FromConverter(
                                    nothing => { throw new Exception("never called"); }
                                )
                            )
                        })
                    )
                :
                    Tuple.Create(
                        Tuple.Create(
                            state,
                            credentials
                        ),
                        ListModule.OfArray(new Effect<DLRecoveryKeysAction>[]
                        {
                            environment.Current.log.Invoke(
                                $"Failed to publish recovery keys: Retrying since the internet is not available (Attempts:{state.retryCount})"
                            ).map(
                                FSharpFunc<Nothing, DLRecoveryKeysAction>.FromConverter(
                                    nothing => { throw new Exception("never called"); }
                                )
                            ),
                            subscribeOnDelay(
                                environment.Current.mainScheduler,
                                NewAfter(600000),
                                pureEffect(DLRecoveryKeysAction.Timer)
                            )
                        })
                    )
            :
                Tuple.Create(
                    Tuple.Create(
                        state,
                        credentials
                    ),
                    ListModule.OfArray(new Effect<DLRecoveryKeysAction>[]
                    {
                        environment.Current.log.Invoke($"Failed to publish recovery keys: {e}").map(
                            FSharpFunc<Nothing, DLRecoveryKeysAction>.FromConverter(
                                nothing => { throw new Exception("never called"); }
                            )
                        ),
                        subscribeOnDelay(
                            environment.Current.mainScheduler, 
                            NewAfter(600000),
                            pureEffect(DLRecoveryKeysAction.Timer)
                        )
                    })
                );

        /// <summary>
        /// Builds the reducer for a given retry limit. It is a curried F# function: it first takes
        /// the (keys state, credentials) pair, then an action, and returns the new pair with its
        /// effects. retries is only read by ReducePublishFailure, as the threshold that retryCount
        /// must exceed before the keys can be dropped.
        /// </summary>
        public static DaldaBex.Reducer.Reducer<Tuple<DLRecoveryKeysState, FSharpOption<ICredential[]>>, DLRecoveryKeysAction> _DLRecoveryKeysReducer(int retries) =>
            new DaldaBex.Reducer.Reducer<Tuple<DLRecoveryKeysState, FSharpOption<ICredential[]>>, DLRecoveryKeysAction>(
                FSharpFunc<
                    Tuple<DLRecoveryKeysState, FSharpOption<ICredential[]>>,
                    FSharpFunc<DLRecoveryKeysAction, Tuple<Tuple<DLRecoveryKeysState, FSharpOption<ICredential[]>>, FSharpList<Effect<DLRecoveryKeysAction>>>>
                >.FromConverter(
                    tupledArg =>
                    {
                        // The credentials half of the pair is never modified here; each branch
                        // returns it as it came in.
                        var state = tupledArg.Item1;
                        var credentials = tupledArg.Item2;
                        // The returned function closes over state, credentials and retries, and is
                        // evaluated once per dispatched action.
                        return FSharpFunc<DLRecoveryKeysAction, Tuple<Tuple<DLRecoveryKeysState, FSharpOption<ICredential[]>>, FSharpList<Effect<DLRecoveryKeysAction>>>>.FromConverter(
                            action =>
                            {
                                // Dispatches on the union tag; each case below casts the action to
                                // its matching case type to read its fields.
                                switch (action.Tag)
                                {
                                    // The default label shares this body, which casts the action
                                    // to RecoveryKeysMessage and reads its string payload.
                                    case DLRecoveryKeysAction.Tags.RecoveryKeysMessage:
                                    default:
                                    {
                                        var anyString = ((DLRecoveryKeysAction.RecoveryKeysMessage)action).Item;
                                        // A null result from FromJSON is treated as a parse
                                        // failure.
                                        var message = UpdateRecoveryKeys.FromJSON(anyString);

                                        // Both outcomes leave the state untouched. A parsed
                                        // message does not store anything itself; it emits
                                        // ApplyKeys with handle, id and keys in that order, so the
                                        // credential checks and the first publish happen when that
                                        // action is reduced.
                                        return message == null ? Tuple.Create(
                                            Tuple.Create(
                                                state,                                                              // DLRecoveryKeysState
                                                credentials
                                            ),
                                            ListModule.OfArray(new Effect<DLRecoveryKeysAction>[]
                                            {
                                                environment.Current.log.Invoke("Failed to parse recovery keys message.").map(
                                                    FSharpFunc<Nothing, DLRecoveryKeysAction>.FromConverter(
                                                        nothing => throw new Exception("never called")
                                                    )
                                                )
                                            })
                                        ) : Tuple.Create(
                                            Tuple.Create(
                                                state,                                                              // DLRecoveryKeysState
                                                credentials
                                            ),
                                            ListModule.OfArray(new Effect<DLRecoveryKeysAction>[]
                                            {
                                                pureEffect(DLRecoveryKeysAction.NewApplyKeys(message.CredentialHandle, message.CredentialId, message.Keys))
                                            })
                                        );
                                    }
                                    // Timer actions come from the delayed effects that
                                    // ReducePublishFailure schedules.
                                    case DLRecoveryKeysAction.Tags.Timer:
                                    {
                                        // The keys were cleared after the Timer was scheduled, for
                                        // example by a success, a 403 or an inactive credential.
                                        // Only a log is returned, so no new Timer is scheduled and
                                        // the chain ends.
                                        if (state.recoveryKeys == null)
                                        {
                                            return Tuple.Create(
                                                Tuple.Create(
                                                    state,
                                                    credentials
                                                ),
                                                ListModule.OfArray(new Effect<DLRecoveryKeysAction>[]
                                                {
                                                    environment.Current.log.Invoke("No recovery keys to publish. Skipping timer event.").map(
                                                        FSharpFunc<Nothing, DLRecoveryKeysAction>.FromConverter(
                                                            nothing => throw new Exception("never called")
                                                        )
                                                    )
                                                })
                                            );
                                        }

                                        // Some case: these are the keys that ReduceReceivedKeys
                                        // stored.
                                        var keys = state.recoveryKeys.Value;
                                        // F# represents None as null, so this tests for no
                                        // credential array. The keys are dropped and the retry
                                        // count is kept.
                                        if (credentials == null)
                                        {
                                            return Tuple.Create(
                                                Tuple.Create(
                                                    new DLRecoveryKeysState(
                                                        null,
                                                        state.retryCount              // int
                                                    ),
                                                    credentials
                                                ),
                                                ListModule.OfArray(new Effect<DLRecoveryKeysAction>[]
                                                {
                                                    environment.Current.log.Invoke(
                                                        "Failed to publish recovery keys. No credentials exist."
                                                    ).map(
                                                        FSharpFunc<Nothing, DLRecoveryKeysAction>.FromConverter(
                                                            nothing => { throw new Exception("never called"); }
                                                        )
                                                    )
                                                })
                                            );
                                        }

                                        // Both options are known to hold values here, which the
                                        // Value reads in ReducePublishKeys depend on.
                                        return ReducePublishKeys(state, credentials, keys);
                                    }
                                    // Produced by the RecoveryKeysMessage case from a parsed
                                    // message.
                                    case DLRecoveryKeysAction.Tags.ApplyKeys:
                                    {
                                        // Item1 is the handle, Item2 the credential id and Item3
                                        // the keys, matching the order in which the
                                        // RecoveryKeysMessage case builds the action.
                                        var applyKeys = (DLRecoveryKeysAction.ApplyKeys)action;
                                        var credentialHandle = applyKeys.Item1;
                                        var credentialId = applyKeys.Item2;
                                        var recoveryKeys = applyKeys.Item3;

                                        // No credential array (None as null): the keys cannot be
                                        // checked, so nothing is stored and the retry count is
                                        // reset to 0, as in the rejection paths of
                                        // ReduceReceivedKeys.
                                        if (credentials == null)
                                        {
                                            return Tuple.Create(
                                                Tuple.Create(
                                                    new DLRecoveryKeysState(
                                                        null,
                                                        0
                                                    ),
                                                    credentials
                                                ),
                                                ListModule.OfArray(new Effect<DLRecoveryKeysAction>[]
                                                {
                                                    environment.Current.log.Invoke(
                                                        "Failed to publish recovery keys. No credentials exist."
                                                    ).map(
                                                        FSharpFunc<Nothing, DLRecoveryKeysAction>.FromConverter(
                                                            nothing => { throw new Exception("never called"); }
                                                        )
                                                    )
                                                })
                                            );
                                        }

                                        // The arguments are given as keys, id, handle to match the
                                        // parameter order of ReduceReceivedKeys, which differs
                                        // from the order in the action.
                                        return ReduceReceivedKeys(
                                            credentials,
                                            recoveryKeys,
                                            credentialId,
                                            credentialHandle
                                        );
                                    }
                                    // The result of the zipped publish and connectivity effect
                                    // started by ReducePublishKeys or ReduceReceivedKeys.
                                    case DLRecoveryKeysAction.Tags.PublishKeysResult:
                                    {
                                        var result = (DLRecoveryKeysAction.PublishKeysResult)action;
                                        var publishKeysResult = result.Item1;
                                        // isConnected is only consulted on the failure path,
                                        // inside ReducePublishFailure.
                                        var isConnected = result.Item2;
                                        // Success clears the keys so that any pending Timer finds
                                        // nothing to publish. retryCount is not reset here; the
                                        // next accepted ApplyKeys sets it back to 1.
                                        if (publishKeysResult.IsOk)
                                        {
                                            return Tuple.Create(
                                                Tuple.Create(
                                                    new DLRecoveryKeysState(
                                                        null, 
                                                        state.retryCount              // int
                                                    ),
                                                    credentials
                                                ),
                                                ListModule.OfArray(new Effect<DLRecoveryKeysAction>[]
                                                {
                                                    environment.Current.log.Invoke("Published recovery keys successfully.").map(
                                                        FSharpFunc<Nothing, DLRecoveryKeysAction>.FromConverter(
                                                            nothing => throw new Exception("never called")
                                                        )
                                                    )
                                                })
                                            );
                                        }

                                        // ErrorValue is read only after IsOk was false, so the
                                        // result holds an error string.
                                        var error = publishKeysResult.ErrorValue;
                                        // The keys were cleared while the publish was in flight,
                                        // so there is nothing left to retry and no Timer is
                                        // scheduled.
                                        if (state.recoveryKeys == null)
                                        {
                                            return Tuple.Create(
                                                    Tuple.Create(
                                                        new DLRecoveryKeysState(
                                                            null,
                                                            state.retryCount              // int
                                                        ),
                                                        credentials
                                                    ),
                                                    ListModule.OfArray(new Effect<DLRecoveryKeysAction>[]
                                                    {
                                                        environment.Current.log.Invoke(
                                                            "Failed to publish recovery keys: No recovery keys to publish"
                                                        ).map(
                                                            FSharpFunc<Nothing, DLRecoveryKeysAction>.FromConverter(
                                                                nothing => throw new Exception("never called")
                                                            )
                                                        )
                                                    })
                                            );
                                        }

                                        // Detected by a substring match on the error text. A 403
                                        // counts as final: the keys are dropped at once without
                                        // checking the retry count or connectivity, and no Timer
                                        // is scheduled.
                                        if (error.Contains("Response(403,"))
                                        {
                                            return Tuple.Create(
                                                    Tuple.Create(
                                                        new DLRecoveryKeysState(
                                                            null,
                                                            state.retryCount              // int
                                                        ),
                                                        credentials
                                                    ),
                                                    ListModule.OfArray(new Effect<DLRecoveryKeysAction>[]
                                                    {
                                                        environment.Current.log.Invoke(
                                                            "Failed to publish recovery keys: 403 Response"
                                                        ).map(
                                                            FSharpFunc<Nothing, DLRecoveryKeysAction>.FromConverter(
                                                                nothing => throw new Exception("never called")
                                                            )
                                                        )
                                                    })
                                            );
                                        }

                                        // Any other error goes to the retry logic, which compares
                                        // the current retryCount with the limit and uses the
                                        // connectivity reading.
                                        return ReducePublishFailure(retries, state, credentials, isConnected, error);
                                    }
                                }
                            }
                        );
                    }
                )
            );
    }
}
