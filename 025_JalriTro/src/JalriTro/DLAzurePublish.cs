/*
 * Runs a step-by-step enrollment that writes a certificate public key to Azure. It is written as a
 * reducer: each call takes an optional DLAzurePublishState and an action, and returns the next
 * state plus a list of effects. ReduceStartPublish checks the user's join type and token, then
 * starts the device key certificate fetch. ReducePublishAction then moves one step per result
 * action: device key, then a JWT and hash to sign, then the device-key signature, then claims
 * added to the access token, then the certificate write. Each background call's result is turned
 * back into the next action by one of the small mapper classes. Any failure logs a message and
 * queues an error PublishAzureCertResult, and the state carries the user, token, key bytes and JWT
 * between steps.
 */
using System;
using System.Security.Cryptography;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static Microsoft.FSharp.Core.ExtraTopLevelOperators;
using static Prelude;
using Newtonsoft.Json;
using KmEnvironment;
using DaldaBex;
using static DaldaBex.Effect;
using KmLocalization;
using Environment = KmEnvironment.Environment;
using DirectoryUser = KmEnvironment.User.DirectoryUser;
using AzureToken = KmEnvironment.User.AzureToken;

namespace JalriTro
{
    public static partial class DLAzurePublish 
    {
        /// <summary>
        /// Wraps the shared environment logger and adds "DL Enrollment: " to the front of every
        /// message. The reducers below build the same prefix into their own literal messages and
        /// call Environment.Current.log directly.
        /// </summary>
        public static Effect<Nothing> Log(string msg) => Environment.Current.log.Invoke($"DL Enrollment: {msg}");

        /// <summary>
        /// Returns the reducer held in AppStateHolders.PublishReducers instead of building one
        /// here. Its signature maps an optional DLAzurePublishState and a DLAzurePublishAction to a
        /// new state and a list of effects, the same shape ReduceStartPublish and
        /// ReducePublishAction produce.
        /// </summary>
        public static DaldaBex.Reducer.Reducer<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, DLAzurePublishAction> DLAzurePublishReducer 
            => AppStateHolders.PublishReducers.PublishReducer;

        /// <summary>
        /// Handles StartPublish. All three returns give Some state holding the user, the
        /// certificate public key bytes and an empty JWT; only the effects differ. An Azure AD
        /// joined or Hybrid joined user with a token gets the device key certificate fetch. A
        /// missing token, or any other join type, gets a log line plus an immediate error result
        /// carrying errorDLAzureADEnroll. unitVar is not read.
        /// </summary>
        internal static Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>> ReduceStartPublish(Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState> state, DLAzurePublishAction action, Microsoft.FSharp.Core.Unit unitVar)
        {
            // The cast assumes the action is the StartPublish case. Any other case would throw
            // InvalidCastException here, before any state is built.
            var tmp = (DLAzurePublishAction.StartPublish)action;
            // item1 is the directory user and item2 the certificate public key bytes. These bytes
            // are kept as CertPubKeyBytes through every later step and finally sent by
            // publishCertToAzure.
            DirectoryUser user = tmp.item1; byte[] cert = tmp.item2; 
            
            {
                var joinType = user.JoinType;
                
                // Only these two join types go on to publish. A user with any other join type
                // skips this block and reaches the unsupported-join return at the end of the
                // method.
                if ((joinType.IsAzureADJoined) || joinType.IsHybridADJoined)
                {
                    // AzureToken is an F# option, whose None value is represented as null, so this
                    // test finds a user with no token. Later steps read AzureToken.Value directly,
                    // so the chain is started only when a token is present.
                    if (user.AzureToken == null)
                    { 
                        // The failure is queued as a pure effect so that it comes back as a
                        // PublishAzureCertResult action. That lets the terminal branch of
                        // ReducePublishAction end the run, rather than this method clearing the
                        // state itself.
                        return  new Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>> (Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>.Some(new DLAzurePublishState(user, cert, "")), 
                            Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(Environment.Current.log.Invoke("DL Enrollment: Azure AD access token isn't initialized").map<DLAzurePublishAction>(AzureTokenMissingLogMapper.AzureTokenMissingLogMapperInstance), 
                                Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(pureEffect(DLAzurePublishAction.NewPublishAzureCertResult(FSharpResult<Microsoft.FSharp.Core.Unit, string>.NewError(Localization.errorDLAzureADEnroll))),
                                    Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Empty
                                )
                            )
                        );}
                    // Starts the chain. getDeviceKeyCertificate runs under the background
                    // scheduler and its FSharpResult is delivered through the main scheduler.
                    // DeviceCertResultMapper then wraps it as a DeviceCertResult action for the
                    // first branch of ReducePublishAction.
                    return  new Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>> (Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>.Some(new DLAzurePublishState(user, cert, "")), 
                        Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(Environment.Current.log.Invoke("DL Enrollment: Obtaining a device certificate").map<DLAzurePublishAction>(DeviceCertLogMapper.DeviceCertLogMapperInstance), 
                            Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons( Effect.effectMap<Microsoft.FSharp.Core.FSharpResult<string,string>, DLAzurePublishAction>(DeviceCertResultMapper.DeviceCertResultMapperInstance, Scheduler.observeOn<Microsoft.FSharp.Core.FSharpResult<string,string>>(Environment.Current.mainScheduler, Scheduler.subscribeOn<Microsoft.FSharp.Core.FSharpResult<string,string>>(Environment.Current.backgroundScheduler, Environment.Current.dlEnroll.getDeviceKeyCertificate))),
                                Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Empty
                            )
                        )
                    );
                }
                
            }
            // As with a missing token, the state is set to Some so that the error result
            // dispatched next reaches ReducePublishAction with a state, which resets it to None.
            return  new Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>> (Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>.Some(new DLAzurePublishState(user, cert, "")), 
                Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(Environment.Current.log.Invoke("DL Enrollment: User is not Hybrid or Azure AD joined").map<DLAzurePublishAction>(UnsupportedJoinLogMapper.UnsupportedJoinLogMapperInstance), 
                    Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(pureEffect(DLAzurePublishAction.NewPublishAzureCertResult(FSharpResult<Microsoft.FSharp.Core.Unit, string>.NewError(Localization.errorDLAzureADEnroll))),
                        Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Empty
                    )
                )
            );
        }

        /// <summary>
        /// Handles the last step before the write. If the claims call failed, the state is kept and
        /// an internal error result is queued. On success, the user's token is replaced by the
        /// returned token carrying the claims, and publishCertToAzure is asked to store the
        /// certificate key bytes. s is the unwrapped state passed in by ReducePublishAction, so it
        /// must be the value inside state. unitVar is not read.
        /// </summary>
        internal static Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>> ReduceClaimsJwtTokenResult(Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState> state, DLAzurePublishAction action, DLAzurePublishState s, Microsoft.FSharp.Core.Unit unitVar)
        {
            // Called only from the ClaimsJwtTokenResult branch of ReducePublishAction, so the
            // action always has this case when the cast runs.
            var tmp = (DLAzurePublishAction.ClaimsJwtTokenResult)action;
            FSharpResult<AzureToken, string> it = tmp.item; 
            
            {
                var result = it;
                
                // A failed claims call leaves the state as it is. The error result queued below is
                // what ends the run, through the PublishAzureCertResult branch.
                if (!result.IsOk)
                { 
                    var error = result.ErrorValue; 
                    // The underlying error text goes only to the log. The result dispatched to the
                    // rest of the app carries the generic errorDLInternalError.
                    return  new Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>> (state, 
                        Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(Environment.Current.log.Invoke($"DL Enrollment: Unable to add claims to our azure access token  Error: {error}").map<DLAzurePublishAction>(ClaimsErrorLogMapper.ClaimsErrorLogMapperInstance), 
                            Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(pureEffect(DLAzurePublishAction.NewPublishAzureCertResult(FSharpResult<Microsoft.FSharp.Core.Unit, string>.NewError(Localization.errorDLInternalError))),
                                Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Empty
                            )
                        )
                    );}
                
            }
            // DirectoryUser is rebuilt field by field, copying every value from the stored user
            // except AzureToken, which becomes Some of the new token. The same du goes into the
            // next state and into the publish call, so the write uses the token with the claims.
            // CertPubKeyBytes and JwtToBeSignedValue carry over unchanged.
            var at = it.ResultValue; var user = s.EnrollmentUserValue; var du = new DirectoryUser(user.JoinType, user.UserName, user.Upn, user.DName, user.Sid, user.Domain, user.HostDomain, user.DeviceId, user.TenantId, Microsoft.FSharp.Core.FSharpOption<AzureToken>.Some(at)); return  new Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>> (Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>.Some(new DLAzurePublishState(du, s.CertPubKeyBytes, s.JwtToBeSignedValue)), 
                Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(Environment.Current.log.Invoke("DL Enrollment: Write the cert key in Azure").map<DLAzurePublishAction>(CertWriteLogMapper.CertWriteLogMapperInstance), 
                    Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons( Effect.effectMap<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit,string>, DLAzurePublishAction>(PublishAzureCertResultMapper.PublishAzureCertResultMapperInstance, Scheduler.observeOn<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit,string>>(Environment.Current.mainScheduler, Scheduler.subscribeOn<Microsoft.FSharp.Core.FSharpResult<Microsoft.FSharp.Core.Unit,string>>(Environment.Current.backgroundScheduler, Environment.Current.dlEnroll.publishCertToAzure.Invoke(new Tuple<DirectoryUser, byte[]>(du, s.CertPubKeyBytes))))),
                        Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Empty
                    )
                )
            );
        }

        /// <summary>
        /// Moves the enrollment forward one step per result action. Each success branch logs and
        /// starts the next background call, which is mapped back to the next action kind in this
        /// order: DeviceCertResult, InitialJwtResult, SignedJwtResult, ClaimsJwtTokenResult, then
        /// PublishAzureCertResult. Each failure keeps the state and queues an error
        /// PublishAzureCertResult with errorDLInternalError. The method always returns Some; any
        /// other action reaches the fatal effect at the end.
        /// </summary>
        internal static Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>>> ReducePublishAction(Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState> state, DLAzurePublishAction action, Microsoft.FSharp.Core.Unit unitVar)
        {
            // state.Value is read before any branch runs, so the caller must pass Some. A None
            // state, which F# represents as null, would fail here. ReduceStartPublish sets Some
            // before the first step action can arrive.
            Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState> stateOption = state; DLAzurePublishState s = stateOption.Value;
            {
                var current = action;
            // The device key certificate result has come back. On success, its string is the key
            // passed on to getAzureJwtToSign.
            if (current.IsDeviceCertResult)
            { 
                var tmp = (DLAzurePublishAction.DeviceCertResult)current;
                FSharpResult<string, string> it = tmp.item; 
                
                {
                    var result = it;
                    
                    if (!result.IsOk)
                    { 
                        var error = result.ErrorValue; 
                        // The error text is logged only. The state is returned unchanged, and the
                        // queued PublishAzureCertResult error later resets it.
                        return Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>>>.Some(new Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>> (state, 
                            Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(Environment.Current.log.Invoke($"DL Enrollment: Unable to get device key  Error: {error}").map<DLAzurePublishAction>(DeviceKeyErrorLogMapper.DeviceKeyErrorLogMapperInstance), 
                                Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(pureEffect(DLAzurePublishAction.NewPublishAzureCertResult(FSharpResult<Microsoft.FSharp.Core.Unit, string>.NewError(Localization.errorDLInternalError))),
                                    Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Empty
                                )
                            )
                        ));}
                    
                }
                // Reading AzureToken.Value relies on ReduceStartPublish having started the fetch
                // only for a user whose token was present. The state is returned unchanged because
                // nothing new needs to be stored at this step.
                var key = it.ResultValue; return Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>>>.Some(new Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>> (state, 
                    Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(Environment.Current.log.Invoke("DL Enrollment: Obtaining jwt hash to sign in order to gather Azure claims for an access token").map<DLAzurePublishAction>(JwtHashLogMapper.JwtHashLogMapperInstance), 
                        Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons( Effect.effectMap<Microsoft.FSharp.Core.FSharpResult<Tuple<string, string>,string>, DLAzurePublishAction>(InitialJwtResultMapper.InitialJwtResultMapperInstance, Scheduler.observeOn<Microsoft.FSharp.Core.FSharpResult<Tuple<string, string>,string>>(Environment.Current.mainScheduler, Scheduler.subscribeOn<Microsoft.FSharp.Core.FSharpResult<Tuple<string, string>,string>>(Environment.Current.backgroundScheduler, Environment.Current.dlEnroll.getAzureJwtToSign.Invoke(new Tuple<AzureToken, string>(s.EnrollmentUserValue.AzureToken.Value, key))))),
                            Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Empty
                        )
                    )
                ));
            }
            
            // The initial JWT call returns a pair: Item1 is the JWT to be signed and Item2 is the
            // hash that the device key signs.
            if (current.IsInitialJwtResult)
            { 
                var tmp = (DLAzurePublishAction.InitialJwtResult)current;
                FSharpResult<Tuple<string, string>, string> it = tmp.item; 
                
                {
                    var result = it;
                    
                    if (!result.IsOk)
                    { 
                        var error = result.ErrorValue; 
                        // Like the other step failures, this keeps the state, logs the detailed
                        // error and queues the generic internal error result.
                        return Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>>>.Some(new Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>> (state, 
                            Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(Environment.Current.log.Invoke($"DL Enrollment: Unable to get initial jwt and hash to sign  Error: {error}").map<DLAzurePublishAction>(InitialJwtErrorLogMapper.InitialJwtErrorLogMapperInstance), 
                                Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(pureEffect(DLAzurePublishAction.NewPublishAzureCertResult(FSharpResult<Microsoft.FSharp.Core.Unit, string>.NewError(Localization.errorDLInternalError))),
                                    Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Empty
                                )
                            )
                        ));}
                    
                }
                // The JWT is stored as JwtToBeSignedValue because signWithDeviceKey receives only
                // the hash, and the next step needs the JWT again to pair with the signature. For
                // example, a pair (J, H) makes the state (user, key bytes, J) and sends H to be
                // signed. The signature S that comes back then reaches addClaimsToAzureAccessToken
                // together with J.
                var jwt = it.ResultValue.Item1; var hash = it.ResultValue.Item2; return Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>>>.Some(new Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>> (Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>.Some(new DLAzurePublishState(s.EnrollmentUserValue, s.CertPubKeyBytes, jwt)), 
                    Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(Environment.Current.log.Invoke("DL Enrollment: Getting the service to sign the hash").map<DLAzurePublishAction>(SignHashLogMapper.SignHashLogMapperInstance), 
                        Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons( Effect.effectMap<Microsoft.FSharp.Core.FSharpResult<string,string>, DLAzurePublishAction>(SignedJwtResultMapper.SignedJwtResultMapperInstance, Scheduler.observeOn<Microsoft.FSharp.Core.FSharpResult<string,string>>(Environment.Current.mainScheduler, Scheduler.subscribeOn<Microsoft.FSharp.Core.FSharpResult<string,string>>(Environment.Current.backgroundScheduler, Environment.Current.dlEnroll.signWithDeviceKey.Invoke(hash)))),
                            Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Empty
                        )
                    )
                ));
            }
            
            // The signature over the hash has arrived. It is combined with the stored token, the
            // device id and the stored JWT to request the claims.
            if (current.IsSignedJwtResult)
            { 
                var tmp = (DLAzurePublishAction.SignedJwtResult)current;
                FSharpResult<string, string> it = tmp.item; 
                
                {
                    var result = it;
                    
                    if (!result.IsOk)
                    { 
                        var error = result.ErrorValue; 
                        // A signing failure ends the run the same way as the earlier steps: the
                        // state is kept, the error is logged and errorDLInternalError is queued.
                        return Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>>>.Some(new Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>> (state, 
                            Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(Environment.Current.log.Invoke($"DL Enrollment: Unable to sign jwt hash sign  Error: {error}").map<DLAzurePublishAction>(SignJwtErrorLogMapper.SignJwtErrorLogMapperInstance), 
                                Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(pureEffect(DLAzurePublishAction.NewPublishAzureCertResult(FSharpResult<Microsoft.FSharp.Core.Unit, string>.NewError(Localization.errorDLInternalError))),
                                    Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Empty
                                )
                            )
                        ));}
                    
                }
                // The tuple order is token, device id, stored JWT, signature. The JWT comes from
                // the state written in the InitialJwtResult branch, not from this action. The
                // state is returned unchanged here.
                var signed = it.ResultValue; return Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>>>.Some(new Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>> (state, 
                    Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(Environment.Current.log.Invoke("DL Enrollment: Received a signed hash; Now add the required claims added to the access token").map<DLAzurePublishAction>(ClaimsLogMapper.ClaimsLogMapperInstance), 
                        Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons( Effect.effectMap<Microsoft.FSharp.Core.FSharpResult<AzureToken, string>, DLAzurePublishAction>(ClaimsJwtTokenResultMapper.ClaimsJwtTokenResultMapperInstance, Scheduler.observeOn<Microsoft.FSharp.Core.FSharpResult<AzureToken, string>>(Environment.Current.mainScheduler, Scheduler.subscribeOn<Microsoft.FSharp.Core.FSharpResult<AzureToken, string>>(Environment.Current.backgroundScheduler, Environment.Current.dlEnroll.addClaimsToAzureAccessToken.Invoke(new Tuple<AzureToken, string, string, string>(s.EnrollmentUserValue.AzureToken.Value, s.EnrollmentUserValue.DeviceId, s.JwtToBeSignedValue, signed))))),
                            Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Empty
                        )
                    )
                ));
            }
            
            // Hands off to ReduceClaimsJwtTokenResult, passing the unwrapped s and null for the
            // unit argument, which F# represents as null.
            if (current.IsClaimsJwtTokenResult)
            { 
                return Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>>>.Some(ReduceClaimsJwtTokenResult(state, action, s, null));
            }
            
            // The terminal step. Any error, whether from the Azure write or queued by an earlier
            // failure, drops the state to None with no further effects. Success keeps the state as
            // it is, also with no effects.
            if (current.IsPublishAzureCertResult)
            { 
                var tmp = (DLAzurePublishAction.PublishAzureCertResult)current;
                FSharpResult<Microsoft.FSharp.Core.Unit, string> it = tmp.item; 
                
                {
                    var result = it;
                    
                    if (!result.IsOk)
                    { return Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>>>.Some(new Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>> (Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>.None, 
                            Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Empty
                        ));}
                    
                }
                // On success the state stays Some with the final user, key bytes and JWT. Nothing
                // further is queued, so the chain stops here.
                return Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>>>.Some(new Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>> (state, 
                    Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Empty
                ));
            }
            // Reached by any action kind not matched above, for example StartPublish. It keeps the
            // state and queues the environment's fatal effect, with a message formatted from the
            // action.
            return Microsoft.FSharp.Core.FSharpOption<Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>>>.Some(new Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>> (state, 
                    Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Cons(Environment.Current.fatal.Invoke(PrintfModule.PrintFormatToStringThen<string>(new Microsoft.FSharp.Core.PrintfFormat<string, Microsoft.FSharp.Core.Unit, string, string, DLAzurePublishAction>("%P() handled above", new object[]{ action }, null))).map<DLAzurePublishAction>(UnhandledActionFatalMapper.UnhandledActionFatalMapperInstance), 
                        Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>.Empty
                    )
                ));
            }
        }

        /// <summary>
        /// Converts the log effect from Effect&lt;Nothing&gt; to Effect&lt;DLAzurePublishAction&gt;
        /// so it can sit in the effect list. Invoke throws if it is ever called, because the log
        /// effect is expected to emit no value. One static instance is shared by every use.
        /// </summary>
        internal sealed class AzureTokenMissingLogMapper : FSharpFunc<Nothing, DLAzurePublishAction>
        {
            internal AzureTokenMissingLogMapper() { }
            public override DLAzurePublishAction Invoke(Nothing x) => throw new Exception("never called");
            internal static readonly AzureTokenMissingLogMapper AzureTokenMissingLogMapperInstance = new AzureTokenMissingLogMapper();
        }

        /// <summary>
        /// Does the same conversion for the "Obtaining a device certificate" log line, and also
        /// throws if invoked.
        /// </summary>
        internal sealed class DeviceCertLogMapper : FSharpFunc<Nothing, DLAzurePublishAction>
        {
            internal DeviceCertLogMapper() { }
            public override DLAzurePublishAction Invoke(Nothing x) => throw new Exception("never called");
            internal static readonly DeviceCertLogMapper DeviceCertLogMapperInstance = new DeviceCertLogMapper();
        }

        /// <summary>
        /// Wraps the getDeviceKeyCertificate result, Ok or Error, as a DeviceCertResult action.
        /// That action feeds the first branch of ReducePublishAction.
        /// </summary>
        internal sealed class DeviceCertResultMapper : FSharpFunc<FSharpResult<string, string>, DLAzurePublishAction>
        {
            internal DeviceCertResultMapper() { }
            public override DLAzurePublishAction Invoke(FSharpResult<string, string> item) => DLAzurePublishAction.NewDeviceCertResult(item);
            internal static readonly DeviceCertResultMapper DeviceCertResultMapperInstance = new DeviceCertResultMapper();
        }

        /// <summary>
        /// Converts the unsupported-join log line from ReduceStartPublish. It emits no action and
        /// throws if invoked.
        /// </summary>
        internal sealed class UnsupportedJoinLogMapper : FSharpFunc<Nothing, DLAzurePublishAction>
        {
            internal UnsupportedJoinLogMapper() { }
            public override DLAzurePublishAction Invoke(Nothing x) => throw new Exception("never called");
            internal static readonly UnsupportedJoinLogMapper UnsupportedJoinLogMapperInstance = new UnsupportedJoinLogMapper();
        }

        /// <summary>
        /// Converts the fatal effect from the fallback branch of ReducePublishAction. Like the log
        /// mappers, its Invoke throws.
        /// </summary>
        internal sealed class UnhandledActionFatalMapper : FSharpFunc<Nothing, DLAzurePublishAction>
        {
            internal UnhandledActionFatalMapper() { }
            public override DLAzurePublishAction Invoke(Nothing x) => throw new Exception("never called");
            internal static readonly UnhandledActionFatalMapper UnhandledActionFatalMapperInstance = new UnhandledActionFatalMapper();
        }

        /// <summary>
        /// Converts the device key failure log line so it can be queued ahead of the error result.
        /// </summary>
        internal sealed class DeviceKeyErrorLogMapper : FSharpFunc<Nothing, DLAzurePublishAction>
        {
            internal DeviceKeyErrorLogMapper() { }
            public override DLAzurePublishAction Invoke(Nothing x) => throw new Exception("never called");
            internal static readonly DeviceKeyErrorLogMapper DeviceKeyErrorLogMapperInstance = new DeviceKeyErrorLogMapper();
        }

        /// <summary>
        /// Converts the log line that comes before the getAzureJwtToSign call.
        /// </summary>
        internal sealed class JwtHashLogMapper : FSharpFunc<Nothing, DLAzurePublishAction>
        {
            internal JwtHashLogMapper() { }
            public override DLAzurePublishAction Invoke(Nothing x) => throw new Exception("never called");
            internal static readonly JwtHashLogMapper JwtHashLogMapperInstance = new JwtHashLogMapper();
        }

        /// <summary>
        /// Wraps the (JWT, hash) result of getAzureJwtToSign as an InitialJwtResult action, so the
        /// pair reaches the branch that stores the JWT.
        /// </summary>
        internal sealed class InitialJwtResultMapper : FSharpFunc<FSharpResult<Tuple<string, string>, string>, DLAzurePublishAction>
        {
            internal InitialJwtResultMapper() { }
            public override DLAzurePublishAction Invoke(FSharpResult<Tuple<string, string>, string> item) => DLAzurePublishAction.NewInitialJwtResult(item);
            internal static readonly InitialJwtResultMapper InitialJwtResultMapperInstance = new InitialJwtResultMapper();
        }

        /// <summary>
        /// Converts the log line for a failed initial JWT request.
        /// </summary>
        internal sealed class InitialJwtErrorLogMapper : FSharpFunc<Nothing, DLAzurePublishAction>
        {
            internal InitialJwtErrorLogMapper() { }
            public override DLAzurePublishAction Invoke(Nothing x) => throw new Exception("never called");
            internal static readonly InitialJwtErrorLogMapper InitialJwtErrorLogMapperInstance = new InitialJwtErrorLogMapper();
        }

        /// <summary>
        /// Converts the log line that comes before the signWithDeviceKey call.
        /// </summary>
        internal sealed class SignHashLogMapper : FSharpFunc<Nothing, DLAzurePublishAction>
        {
            internal SignHashLogMapper() { }
            public override DLAzurePublishAction Invoke(Nothing x) => throw new Exception("never called");
            internal static readonly SignHashLogMapper SignHashLogMapperInstance = new SignHashLogMapper();
        }

        /// <summary>
        /// Wraps the signWithDeviceKey result as a SignedJwtResult action, which passes the
        /// signature on to the claims request.
        /// </summary>
        internal sealed class SignedJwtResultMapper : FSharpFunc<FSharpResult<string, string>, DLAzurePublishAction>
        {
            internal SignedJwtResultMapper() { }
            public override DLAzurePublishAction Invoke(FSharpResult<string, string> item) => DLAzurePublishAction.NewSignedJwtResult(item);
            internal static readonly SignedJwtResultMapper SignedJwtResultMapperInstance = new SignedJwtResultMapper();
        }

        /// <summary>
        /// Converts the log line for a failed signing call.
        /// </summary>
        internal sealed class SignJwtErrorLogMapper : FSharpFunc<Nothing, DLAzurePublishAction>
        {
            internal SignJwtErrorLogMapper() { }
            public override DLAzurePublishAction Invoke(Nothing x) => throw new Exception("never called");
            internal static readonly SignJwtErrorLogMapper SignJwtErrorLogMapperInstance = new SignJwtErrorLogMapper();
        }

        /// <summary>
        /// Converts the log line that comes before addClaimsToAzureAccessToken.
        /// </summary>
        internal sealed class ClaimsLogMapper : FSharpFunc<Nothing, DLAzurePublishAction>
        {
            internal ClaimsLogMapper() { }
            public override DLAzurePublishAction Invoke(Nothing x) => throw new Exception("never called");
            internal static readonly ClaimsLogMapper ClaimsLogMapperInstance = new ClaimsLogMapper();
        }

        /// <summary>
        /// Wraps the token returned by addClaimsToAzureAccessToken as a ClaimsJwtTokenResult
        /// action, which ReduceClaimsJwtTokenResult then handles.
        /// </summary>
        internal sealed class ClaimsJwtTokenResultMapper : FSharpFunc<FSharpResult<AzureToken, string>, DLAzurePublishAction>
        {
            internal ClaimsJwtTokenResultMapper() { }
            public override DLAzurePublishAction Invoke(FSharpResult<AzureToken, string> item) => DLAzurePublishAction.NewClaimsJwtTokenResult(item);
            internal static readonly ClaimsJwtTokenResultMapper ClaimsJwtTokenResultMapperInstance = new ClaimsJwtTokenResultMapper();
        }

        /// <summary>
        /// Converts the log line for a failed claims request.
        /// </summary>
        internal sealed class ClaimsErrorLogMapper : FSharpFunc<Nothing, DLAzurePublishAction>
        {
            internal ClaimsErrorLogMapper() { }
            public override DLAzurePublishAction Invoke(Nothing x) => throw new Exception("never called");
            internal static readonly ClaimsErrorLogMapper ClaimsErrorLogMapperInstance = new ClaimsErrorLogMapper();
        }

        /// <summary>
        /// Converts the log line that comes before publishCertToAzure.
        /// </summary>
        internal sealed class CertWriteLogMapper : FSharpFunc<Nothing, DLAzurePublishAction>
        {
            internal CertWriteLogMapper() { }
            public override DLAzurePublishAction Invoke(Nothing x) => throw new Exception("never called");
            internal static readonly CertWriteLogMapper CertWriteLogMapperInstance = new CertWriteLogMapper();
        }

        /// <summary>
        /// Wraps the publishCertToAzure result as a PublishAzureCertResult action. That action also
        /// arrives from the error results queued directly by every failure branch.
        /// </summary>
        internal sealed class PublishAzureCertResultMapper : FSharpFunc<FSharpResult<Microsoft.FSharp.Core.Unit, string>, DLAzurePublishAction>
        {
            internal PublishAzureCertResultMapper() { }
            public override DLAzurePublishAction Invoke(FSharpResult<Microsoft.FSharp.Core.Unit, string> item) => DLAzurePublishAction.NewPublishAzureCertResult(item);
            internal static readonly PublishAzureCertResultMapper PublishAzureCertResultMapperInstance = new PublishAzureCertResultMapper();
        }

        /// <summary>
        /// Has the same shape as the log mappers: it converts an Effect&lt;Nothing&gt; to the
        /// action type and throws if invoked.
        /// </summary>
        internal sealed class PlaceholderMapperA : FSharpFunc<Nothing, DLAzurePublishAction>
        {
            internal PlaceholderMapperA() { }
            public override DLAzurePublishAction Invoke(Nothing x) => throw new Exception("never called");
            internal static readonly PlaceholderMapperA PlaceholderMapperAInstance = new PlaceholderMapperA();
        }

        /// <summary>
        /// Built the same way as PlaceholderMapperA, with a single shared instance and an Invoke
        /// that throws.
        /// </summary>
        internal sealed class PlaceholderMapperB : FSharpFunc<Nothing, DLAzurePublishAction>
        {
            internal PlaceholderMapperB() { }
            public override DLAzurePublishAction Invoke(Nothing x) => throw new Exception("never called");
            internal static readonly PlaceholderMapperB PlaceholderMapperBInstance = new PlaceholderMapperB();
        }

        internal sealed partial class ReducerClosure : OptimizedClosures.FSharpFunc<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, DLAzurePublishAction, Tuple<Microsoft.FSharp.Core.FSharpOption<DLAzurePublishState>, Microsoft.FSharp.Collections.FSharpList<DaldaBex.Effect.Effect<DLAzurePublishAction>>>>
        {
            internal ReducerClosure() { }
            /// <summary>
            /// One shared instance. The class declares no fields here, so the same object can serve
            /// every reduction.
            /// </summary>
            internal static readonly ReducerClosure ReducerClosureInstance = new ReducerClosure();
        }
    }
}
