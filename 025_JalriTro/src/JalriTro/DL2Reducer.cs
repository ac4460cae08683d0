/*
 * Implements a pure reducer over a state holding a map of key data by alias plus two optional
 * values: an identity string and an enrollment payload. DL2ReducerFunc.Invoke switches on the
 * action's union tag and builds a fresh DL2State in every branch, never changing the incoming one.
 * Key-map actions leave both optional values untouched, and credential and enrollment actions
 * leave the map untouched. No branch emits effects. dl2Reducer wraps a single shared closure
 * instance, and mkDL2State supplies the starting state.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using CoreBridge;

namespace JalriTro
{

    public static class DL2Reducer
    { 
       /// <summary>
       /// Starting state: an empty key map, with both optional values passed as null, which is how
       /// F# represents None.
       /// </summary>
       public static DL2State mkDL2State { get; } =
            new DL2State(MapModule.Empty<string, PivSecurityKeyData>(), null, null);

        /// <summary>
        /// Wraps the one stateless closure instance, so every use of dl2Reducer shares the same
        /// function object.
        /// </summary>
        public static DaldaBex.Reducer.Reducer<DL2State, DL2Action>  dl2Reducer { get; } =
            new DaldaBex.Reducer.Reducer<DL2State, DL2Action>(DL2Reducer.DL2ReducerFunc.Instance);

        [Serializable]
        internal class DL2ReducerFunc : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<DL2State, DL2Action, Tuple<DL2State, FSharpList<DaldaBex.Effect.Effect<DL2Action>>>>
        {
            /// <summary>
            /// Every branch pairs the new state with an empty effect list, so this reducer never
            /// schedules follow-up actions.
            /// </summary>
            public override Tuple<DL2State, FSharpList<DaldaBex.Effect.Effect<DL2Action>>> Invoke(DL2State state, DL2Action action)
            {
                switch (action.Tag)
                {
                    case 0:
                        //AddKeyData
                        var alias = ((DL2Action.AddKeyData)action).item1;
                        var data = ((DL2Action.AddKeyData)action).item2;
                        // F# Map.Add replaces any existing entry for the alias, so AddKeyData
                        // inserts or overwrites.
                        var newMap = state.KeyEntries.Add(alias, data);
                        return new Tuple<DL2State, FSharpList<DaldaBex.Effect.Effect<DL2Action>>>
                                (new DL2State(newMap, state.IdentityIdValue, state.SchemeEnrollValue), Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DL2Action>>.Empty);

                    case 1:
                        ////UpdateKeyData
                        data = ((DL2Action.UpdateKeyData)action).item2;
                        alias = ((DL2Action.UpdateKeyData)action).item1;
                        // Only aliases already in the map are changed; an unknown alias leaves the
                        // same map in place, so UpdateKeyData never creates an entry.
                        var newMap2 = MapModule.ContainsKey(alias, state.KeyEntries) ? state.KeyEntries.Add(alias, data) : state.KeyEntries;
                        return new Tuple<DL2State, FSharpList<DaldaBex.Effect.Effect<DL2Action>>>
                            (new DL2State(newMap2, state.IdentityIdValue, state.SchemeEnrollValue), Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DL2Action>>.Empty);

                    case 2:
                        //RemoveKey
                        alias = ((DL2Action.RemoveKey)action).item;
                        // F# Map.Remove on an alias that is not present returns a map with the
                        // same contents, so removing twice is harmless.
                        var newMap3 = state.KeyEntries.Remove(alias);
                        return new Tuple<DL2State, FSharpList<DaldaBex.Effect.Effect<DL2Action>>>
                            (new DL2State(newMap3, state.IdentityIdValue, state.SchemeEnrollValue), Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DL2Action>>.Empty);

                    // Empties the key map but keeps the identity and enrollment values as they
                    // were.
                    case 3:
                        //ClearAll
                        return new Tuple<DL2State, FSharpList<DaldaBex.Effect.Effect<DL2Action>>>
                             (new DL2State(MapModule.Empty<string, PivSecurityKeyData>(), state.IdentityIdValue, state.SchemeEnrollValue), Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DL2Action>>.Empty);
                

                    case 4:
                        //ManageCredential
                        var cred = ((DL2Action.ManageCredential)action).item;
                        // Stores the credential as the identity and resets the enrollment payload
                        // to None, so an earlier enrollment does not survive a new credential.
                        return new Tuple<DL2State, FSharpList<DaldaBex.Effect.Effect<DL2Action>>>
                                (new DL2State(state.KeyEntries, FSharpOption<string>.Some(cred), null), FSharpList<DaldaBex.Effect.Effect<DL2Action>>.Empty);

                    case 5:
                        //OnSchemeEnroll
                        var payload = ((DL2Action.OnSchemeEnroll)action).item;
                        // The identity is taken from the payload's SubjectIdValue, so the two
                        // stored values come from the same payload.
                        cred = payload.SubjectIdValue;
                        return new Tuple<DL2State, FSharpList<DaldaBex.Effect.Effect<DL2Action>>>
                                (new DL2State(state.KeyEntries, FSharpOption<string>.Some(cred), FSharpOption<DLEnrollPayload>.Some(payload)), FSharpList<DaldaBex.Effect.Effect<DL2Action>>.Empty);

                    case 6:
                        //ClearRequest
                        return new Tuple<DL2State, FSharpList<DaldaBex.Effect.Effect<DL2Action>>>(new DL2State(state.KeyEntries, null, null), 
                                 FSharpList<DaldaBex.Effect.Effect<DL2Action>>.Empty);
                  
                    // Any other tag is treated like ClearRequest: keys are kept and both optional
                    // values become None.
                    default:
                        //clear credential and request state
                        return new Tuple<DL2State, FSharpList<DaldaBex.Effect.Effect<DL2Action>>>(new DL2State(state.KeyEntries, null, null),
                            FSharpList<DaldaBex.Effect.Effect<DL2Action>>.Empty);
                }
            }

            internal DL2ReducerFunc()
            {
            }

            /// <summary>
            /// The closure holds no fields, so one static instance serves every call.
            /// </summary>
            internal static readonly DL2ReducerFunc Instance = new DL2ReducerFunc();
        }

    }

}
