/*
 * Wraps host operations as static methods that each build a CoreMsg request, hand it to CoreClient
 * and turn the reply into a return value, an FSharpResult or an exception. Most methods first
 * create a fresh CallbackHandler from the config and a ClientDelegates record holding only the
 * caller delegates that operation uses. They pass both through CallbackParams, so that
 * Callbacks.handleCallbacks receives whatever CoreClient forwards to the routing lambda. There are
 * two reply paths. CoreClient.dispatch yields a HostMsgResponse whose error cases are turned into
 * exceptions by a shared switch ladder. CoreClient.dispatchUnparsed output goes through
 * Json.deserialize, a Json.parseOkErrResponse helper and CoreClient.raiseJsonException, ending in
 * an FSharpResult with a string error. handleUrl also drives the success and failure delegates of
 * a WebServerRequest, and sendEvents hands back the FSharpAsync from CoreClient.dispatchEvents.
 */
using System;
using EltaRio;
using static EltaRio.Basic;
using QuavaLin;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Newtonsoft.Json.Linq;

namespace CoreClient
{
    /// <summary>
    /// The class has no fields. All state for a call lives in locals built inside that method, so
    /// separate calls never share a CallbackHandler, a delegates record or a CallbackParams value.
    /// </summary>
    public static class Dispatchers
    {
        /// <summary>
        /// Dispatches the parameterless Cancel request without any callback parameters. The method
        /// returns normally only for a Unit reply, and every other reply ends in an exception.
        /// </summary>
        public static void cancel()
        {
            // The null second argument is the F# None for the callback parameters, since
            // FSharpOption represents None as null. The type argument is object because there is
            // no delegates record to take it from.
            var response = CoreClient.dispatch<object>(CoreMsg.CoreMsgRequest.Cancel, null);
            // Turns the five error cases of HostMsgResponse into exceptions. ServiceError and Host
            // throw their message field, FlattenedError becomes Exceptions.FlattenedException so
            // callers can catch it apart from plain exceptions, and Reentrant and Aborted carry
            // their text directly in item. The switch has no default, so every other case falls
            // through to the checks below.
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            // Unit is the only success reply for this request. It is tested after the switch
            // because the switch has no arm for it.
            if (response.IsUnit)
                return;
            // RouteError gets its own fixed message. Any other case not handled above lands on the
            // final throw, for example a Profile reply, which is valid elsewhere but not for
            // Cancel.
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Builds a MigrateDatabase request from the SQLite path, the auth library configuration
        /// and the URL, and returns app_instance_id from the reply. Like cancel, it dispatches with
        /// no callback parameters, so no caller delegate can be reached during the call.
        /// </summary>
        public static string migrateDatabase(string sqlitePath, CoreMsg.AuthLibConfiguration authLibConfig, string unattestedUrl)
        {
            // MigrateDatabase is nested twice: the inner record holds the three values in
            // parameter order, MigrateDatabaseRequest wraps it, and NewMigrateDatabase makes the
            // request case.
            var request = CoreMsg.CoreMsgRequest.NewMigrateDatabase(new CoreMsg.MigrateDatabaseRequest(new CoreMsg.MigrateDatabase(sqlitePath, authLibConfig, unattestedUrl)));
            var response = CoreClient.dispatch<object>(request, null);
            switch (response)
            {
                case HostMsg.HostMsgResponse.MigrateDatabase migrateDatabase:
                    // This is the only success path. The reply nests a MigrateDatabase record
                    // inside item, and only its app_instance_id is returned; any other field of
                    // the reply is dropped.
                    return migrateDatabase.item.MigrateDatabase.app_instance_id;
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            // There is no IsUnit test here, so a Unit reply counts as unexpected and reaches the
            // final throw along with every other unhandled case.
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Sends a CredentialBind request carrying shortCode. It returns Ok with the parsed
        /// CredentialBindResponse, or Error with the string that CoreClient.raiseJsonException
        /// makes from a JSON failure. Unlike the switch-based methods, it reads the raw reply
        /// through the JSON parsing chain.
        /// </summary>
        public static FSharpResult<HostMsg.CredentialBindResponse, string> bindCredential(CoreConfig config, string shortCode, Callbacks.OnAskDelegate onAsk, Callbacks.OnVerifyUserDelegate onVerifyUser, Callbacks.OnVerifyPivPinDelegate onVerifyPivPin, Callbacks.OnLayeredAuthUrlDelegate onLayeredAuth, Callbacks.OnLogDelegate onLog)
        {
            // A new handler is made for each call and captured by the routing lambda below, so
            // Callbacks.handleCallbacks works with this call's config only.
            var handler = new CallbackHandler(config);
            // ClientDelegates is positional with nine slots: export delegates, ask, verify user,
            // verify PIV PIN, layered auth URL, status, import V3 state, export V3 state, then
            // log. The first eight are FSharpOption values in which null means None, while the log
            // delegate goes in bare. Here the ask, the two verify callbacks and layered auth are
            // filled.
            var delegates = new Callbacks.ClientDelegates(
                null,
                FSharpOption<Callbacks.OnAskDelegate>.Some(onAsk),
                FSharpOption<Callbacks.OnVerifyUserDelegate>.Some(onVerifyUser),
                FSharpOption<Callbacks.OnVerifyPivPinDelegate>.Some(onVerifyPivPin),
                FSharpOption<Callbacks.OnLayeredAuthUrlDelegate>.Some(onLayeredAuth),
                null,
                null,
                null,
                onLog);
            // Pairs the routing lambda with the delegates record. The lambda receives a two-item
            // tuple and forwards both items, together with the captured handler, to
            // Callbacks.handleCallbacks. The record is also wrapped in Some and stored here.
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewCredentialBind(new CoreMsg.CredentialBindRequest(new CoreMsg.CredentialBind(shortCode)));
            // JsonResponse.parseCredentialBindV0 is wrapped as an FSharpFunc so it can be passed
            // into the F# Json helpers, which expect curried function values rather than C#
            // lambdas.
            var parse = FSharpFunc<JToken, FSharpResult<HostMsg.CredentialBindResponse, Json.JsonError>>.FromConverter(json => JsonResponse.parseCredentialBindV0(json));
            // The chain reads inside out. dispatchUnparsed sends the request, Json.deserialize
            // turns its output into a JToken result, and Bind runs parseOkErrResponseItem with the
            // item name CredentialBind only when deserializing succeeded. MapError then hands any
            // JsonError from either stage to CoreClient.raiseJsonException, so a deserialize
            // failure skips the parser entirely.
            var resp = ResultModule.MapError(
                FSharpFunc<Json.JsonError, string>.FromConverter(CoreClient.raiseJsonException),
                ResultModule.Bind(
                    FSharpFunc<JToken, FSharpResult<HostMsg.CredentialBindResponse, Json.JsonError>>.FromConverter(json => Json.parseOkErrResponseItem("CredentialBind", parse, json)),
                    Json.deserialize(CoreClient.dispatchUnparsed(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams)))));
            return resp;
        }

        /// <summary>
        /// Sends an ExportV2 request for profileID with the export callbacks wired in. It returns
        /// on a Unit reply and throws on everything else. It is the only method here that fills the
        /// first ClientDelegates slot.
        /// </summary>
        public static void export(CoreConfig config, string profileID, Callbacks.OnAskDelegate onAsk, Callbacks.OnVerifyUserDelegate onVerifyUser, Callbacks.OnVerifyPivPinDelegate onVerifyPivPin, Callbacks.OnLayeredAuthUrlDelegate onLayeredAuthUrl, Callbacks.OnExportStartedDelegate onExportStarted, Callbacks.OnExportTokenTimeoutDelegate onExportTokenTimeout, Callbacks.OnExportRequestReceivedDelegate onExportRequestsReceived, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            // ExportDelegates takes the three export callbacks in a fixed order: started, token
            // timeout, then requests received. The record then goes into the first ClientDelegates
            // slot wrapped in Some.
            var exportDelegates = new Callbacks.ExportDelegates(onExportStarted, onExportTokenTimeout, onExportRequestsReceived);
            var delegates = new Callbacks.ClientDelegates(
                FSharpOption<Callbacks.ExportDelegates>.Some(exportDelegates),
                FSharpOption<Callbacks.OnAskDelegate>.Some(onAsk),
                FSharpOption<Callbacks.OnVerifyUserDelegate>.Some(onVerifyUser),
                FSharpOption<Callbacks.OnVerifyPivPinDelegate>.Some(onVerifyPivPin),
                FSharpOption<Callbacks.OnLayeredAuthUrlDelegate>.Some(onLayeredAuthUrl),
                null,
                null,
                null,
                onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            // NewExportV2 takes an ExportRequest built straight from profileID, with no inner
            // record in between, unlike CredentialBind or MigrateDatabase.
            var request = CoreMsg.CoreMsgRequest.NewExportV2(new CoreMsg.ExportRequest(profileID));
            // Here dispatch infers its type argument from the CallbackParams type, whereas cancel
            // has no delegates and names object explicitly.
            var response = CoreClient.dispatch(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            // The error ladder is the same as in cancel. Only a Unit reply lets export return, and
            // RouteError and unhandled cases throw after it.
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsUnit)
                return;
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Invokes the request's success delegate only when that delegate is present and
        /// OptionEx.ofStringEmpty gives a value for redirectUrl. Otherwise it does nothing and
        /// handleUrl carries on. redirectBundle is passed through as given, including null.
        /// </summary>
        private static void success(string redirectUrl, string redirectBundle, WebServerRequest request)
        {
            // request.success is an FSharpOption, so the null test below is the None check, not a
            // check on the delegate itself.
            var successDelegate = request.success;
            var url = OptionEx.ofStringEmpty(redirectUrl);
            // Both options must be Some. If either the delegate or the URL is None, the call is
            // skipped without any error.
            if (successDelegate != null && url != null)
            {
                // new Uri throws UriFormatException when the string cannot be parsed as a URI.
                // That exception propagates out of success and, through the Bind lambda that calls
                // it, out of handleUrl as well.
                successDelegate.Value.Invoke(new HandleURLResponse(new Uri(url.Value), redirectBundle));
            }
        }

        /// <summary>
        /// Sends a HandleUrl request for the web server request's URL, drives that request's
        /// success or failure delegate from the reply, and returns the parsed UrlResponse. The
        /// chain is split into named stages so that side effects run between parsing and the final
        /// error mapping.
        /// </summary>
        public static FSharpResult<HostMsg.UrlResponse, string> handleUrl(CoreConfig config, WebServerRequest webServerRequest, string allowedDomains, FlowType flowType, TrustedSource trustedSource, Callbacks.OnAskDelegate onAsk, Callbacks.OnVerifyUserDelegate onVerifyUser, Callbacks.OnVerifyPivPinDelegate onVerifyPivPin, Callbacks.OnLayeredAuthUrlDelegate onLayeredAuthUrl, Callbacks.OnLogDelegate onLog)
        {
            // The handler and the delegates record follow the same pattern as in bindCredential:
            // ask, verify user, verify PIV PIN and layered auth are set, and log goes in the last
            // slot.
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(
                null,
                FSharpOption<Callbacks.OnAskDelegate>.Some(onAsk),
                FSharpOption<Callbacks.OnVerifyUserDelegate>.Some(onVerifyUser),
                FSharpOption<Callbacks.OnVerifyPivPinDelegate>.Some(onVerifyPivPin),
                FSharpOption<Callbacks.OnLayeredAuthUrlDelegate>.Some(onLayeredAuthUrl),
                null,
                null,
                null,
                onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            // HandleUrl is positional. It takes the URL, allowed domains, trustedSource and
            // flowType, in that order, plus a fixed true. Its constructor puts trustedSource
            // before flowType, the reverse of this method's parameters.
            var request = CoreMsg.CoreMsgRequest.NewHandleUrl(new CoreMsg.HandleUrlRequest(new CoreMsg.HandleUrl(webServerRequest.url, allowedDomains, trustedSource, flowType, true)));
            var parse = FSharpFunc<JToken, FSharpResult<HostMsg.UrlResponse, Json.JsonError>>.FromConverter(json => JsonResponse.parseUrlResponse(json));
            // First stage: the same deserialize-then-parse chain as bindCredential, with the item
            // name UrlResponse. MapError is held back here so the service error check below can
            // inspect the raw JsonError first.
            var parsed = ResultModule.Bind(
                FSharpFunc<JToken, FSharpResult<HostMsg.UrlResponse, Json.JsonError>>.FromConverter(json => Json.parseOkErrResponseItem("UrlResponse", parse, json)),
                Json.deserialize(CoreClient.dispatchUnparsed(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams))));
            // Second stage, run only on Ok. It invokes success for four reply kinds and always
            // returns Ok with the same message, so it adds side effects but never changes the
            // value. Any other UrlResponse case passes through with no callback.
            var handled = ResultModule.Bind(
                FSharpFunc<HostMsg.UrlResponse, FSharpResult<HostMsg.UrlResponse, Json.JsonError>>.FromConverter(responseMsg =>
                {
                    switch (responseMsg)
                    {
                        // Self-issue and CredentialBindV1 replies carry no bundle, so null goes in
                        // as redirectBundle. BiAuthenticate and Delegate replies pass their
                        // createCredentialsBundle.
                        case HostMsg.UrlResponse.SelfIssueUrlResponse selfIssue:
                            success(selfIssue.item.url, null, webServerRequest);
                            break;
                        case HostMsg.UrlResponse.BiAuthenticateResponse biAuth:
                            success(biAuth.item.url, biAuth.item.createCredentialsBundle, webServerRequest);
                            break;
                        case HostMsg.UrlResponse.CredentialBindV1Response credV1:
                            success(credV1.item.url, null, webServerRequest);
                            break;
                        // Delegate replies keep the URL and the bundle one level deeper, inside
                        // delegateIssue, rather than directly on item.
                        case HostMsg.UrlResponse.DelegateResponse delegateResponse:
                            success(delegateResponse.item.delegateIssue.url, delegateResponse.item.delegateIssue.createCredentialsBundle, webServerRequest);
                            break;
                    }
                    return FSharpResult<HostMsg.UrlResponse, Json.JsonError>.NewOk(responseMsg);
                }),
                parsed);
            // Third stage, run only on Error. A CoreError that wraps a ServiceError never returns,
            // because every branch below throws with the service message. Every other JsonError is
            // returned unchanged for the final MapError.
            var checkedErrors = ResultModule.MapError(
                FSharpFunc<Json.JsonError, Json.JsonError>.FromConverter(error =>
                {
                    // Both type tests must match. A CoreError carrying any other CoreError case,
                    // or a JsonError that is not a CoreError, skips this block.
                    if (error is Json.JsonError.CoreError coreError && coreError.item is Json.CoreError.ServiceError serviceError)
                    {
                        var message = serviceError.item;
                        // failure is an FSharpOption like success. When it is present, it receives
                        // the message first and the exception follows, so the caller gets both the
                        // callback and the throw.
                        var failureDelegate = webServerRequest.failure;
                        if (failureDelegate != null)
                        {
                            failureDelegate.Value.Invoke(message);
                            throw new Exception(message);
                        }
                        // Without a failure delegate, an untrusted source or an inactive feature
                        // throws the bare service message. Any other trusted source gets a longer
                        // message saying that no web server callback was found.
                        if (trustedSource.IsUntrustedSource || trustedSource.IsInactiveFeature)
                            throw new Exception(message);
                        throw new Exception($"service error {message} response received but no webserverCallBackFound");
                    }
                    return error;
                }),
                handled);
            // Final stage: any remaining JsonError goes to CoreClient.raiseJsonException, and its
            // string becomes the Error value that handleUrl returns.
            var responseMsgResult = ResultModule.MapError(
                FSharpFunc<Json.JsonError, string>.FromConverter(CoreClient.raiseJsonException),
                checkedErrors);
            return responseMsgResult;
        }

        /// <summary>
        /// Creates a profile from a handle, name and image URL and returns the Profile from the
        /// reply. Only the log delegate is supplied, so any callback other than logging has no
        /// target in this call.
        /// </summary>
        public static HostMsg.Profile createProfile(CoreConfig config, string profileHandle, string name, string imageUrl, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            // Eight nulls leave every optional slot as None, so only onLog reaches
            // Callbacks.handleCallbacks.
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            // CreateProfile takes imageUrl, name, then profileHandle, the reverse of this method's
            // parameter order. All three are strings, so swapping two of them would compile
            // without warning.
            var request = CoreMsg.CoreMsgRequest.NewCreateProfile(new CoreMsg.CreateProfileRequest(new CoreMsg.CreateProfile(imageUrl, name, profileHandle)));
            var response = CoreClient.dispatch(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            switch (response)
            {
                // Profile is the only success reply, and the method unwraps item.Profile. A Unit
                // reply is not accepted and reaches the final throw.
                case HostMsg.HostMsgResponse.Profile profile:
                    return profile.item.Profile;
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Sends a CreateCredentialV2 request that wraps the caller's record as given, and returns
        /// the Profile from the reply. Apart from logging, only the PIV PIN verifier is wired, in
        /// the fourth ClientDelegates slot.
        /// </summary>
        public static HostMsg.Profile createCredentialV2(CoreConfig config, CoreMsg.CreateCredentialV2 credential, Callbacks.OnVerifyPivPinDelegate onVerifyPivPin, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, FSharpOption<Callbacks.OnVerifyPivPinDelegate>.Some(onVerifyPivPin), null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewCreateCredentialV2(new CoreMsg.CreateCredentialV2Request(credential));
            var response = CoreClient.dispatch(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            switch (response)
            {
                // As in createProfile, only a Profile reply returns. The error ladder and the
                // fallback throws are the same as in cancel.
                case HostMsg.HostMsgResponse.Profile profile:
                    return profile.item.Profile;
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Sends DeleteAllProfiles for one credential type with log routing only. It returns on a
        /// Unit reply and throws for every error case, for RouteError and for any other reply.
        /// </summary>
        public static void deleteAllProfiles(CoreConfig config, CoreMsg.CredentialType credType, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewDeleteAllProfiles(new CoreMsg.DeleteAllProfilesRequest(credType));
            var response = CoreClient.dispatch(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsUnit)
                return;
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Sends the DeleteProfileV2 request case for one profileID with log routing only. Replies
        /// are handled exactly as in deleteAllProfiles.
        /// </summary>
        public static void deleteProfile(CoreConfig config, string profileID, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewDeleteProfileV2(new CoreMsg.DeleteProfileRequest(profileID));
            var response = CoreClient.dispatch(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsUnit)
                return;
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Lists credentials by sending AllCredentialsV2 and parsing the Credentials item as an
        /// array of CoreCredentialV0. The V0 in the method name matches the parser used,
        /// parseCoreCredentialV0, not the request case.
        /// </summary>
        public static FSharpResult<HostMsg.CoreCredentialV0[], string> allCredentialsV0(CoreConfig config, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            // parseCredential handles one element, and parseCredentials lifts it over a JSON array
            // with Json.parseArray. For example, an item holding two credential objects yields Ok
            // with a two-element array when both parse.
            var parseCredential = FSharpFunc<JToken, FSharpResult<HostMsg.CoreCredentialV0, Json.JsonError>>.FromConverter(json => JsonCredential.parseCoreCredentialV0(json));
            var parseCredentials = FSharpFunc<JToken, FSharpResult<HostMsg.CoreCredentialV0[], Json.JsonError>>.FromConverter(json => Json.parseArray(parseCredential, json));
            // The same chain as bindCredential, with the item name Credentials and a parameterless
            // request case. A failure in dispatch output, deserializing or parsing ends as a
            // string Error.
            var resp = ResultModule.MapError(
                FSharpFunc<Json.JsonError, string>.FromConverter(CoreClient.raiseJsonException),
                ResultModule.Bind(
                    FSharpFunc<JToken, FSharpResult<HostMsg.CoreCredentialV0[], Json.JsonError>>.FromConverter(json => Json.parseOkErrResponseItem("Credentials", parseCredentials, json)),
                    Json.deserialize(CoreClient.dispatchUnparsed(CoreMsg.CoreMsgRequest.AllCredentialsV2, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams)))));
            return resp;
        }

        /// <summary>
        /// Sends GetAuthNCredentials and parses the AuthNCredentials item as an array of
        /// CoreCredentialV1. Apart from the request case, item name and element parser, it matches
        /// allCredentialsV0.
        /// </summary>
        public static FSharpResult<HostMsg.CoreCredentialV1[], string> allCredentialsV1(CoreConfig config, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var parseCredential = FSharpFunc<JToken, FSharpResult<HostMsg.CoreCredentialV1, Json.JsonError>>.FromConverter(json => JsonCredential.parseCoreCredentialV1(json));
            var parseCredentials = FSharpFunc<JToken, FSharpResult<HostMsg.CoreCredentialV1[], Json.JsonError>>.FromConverter(json => Json.parseArray(parseCredential, json));
            var resp = ResultModule.MapError(
                FSharpFunc<Json.JsonError, string>.FromConverter(CoreClient.raiseJsonException),
                ResultModule.Bind(
                    FSharpFunc<JToken, FSharpResult<HostMsg.CoreCredentialV1[], Json.JsonError>>.FromConverter(json => Json.parseOkErrResponseItem("AuthNCredentials", parseCredentials, json)),
                    Json.deserialize(CoreClient.dispatchUnparsed(CoreMsg.CoreMsgRequest.GetAuthNCredentials, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams)))));
            return resp;
        }

        /// <summary>
        /// Sends a DeleteCredential request for credentialID through the raw reply chain. It uses
        /// parseOkErrResponseUnitItem as the parser because the reply carries no item value, and
        /// any JsonError is passed to CoreClient.raiseJsonException.
        /// </summary>
        public static void deleteCredentialV1(CoreConfig config, string credentialID, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewDeleteCredential(new CoreMsg.DeleteCredentialRequest(credentialID));
            var resp = ResultModule.MapError(
                FSharpFunc<Json.JsonError, string>.FromConverter(CoreClient.raiseJsonException),
                ResultModule.Bind(
                    FSharpFunc<JToken, FSharpResult<Unit, Json.JsonError>>.FromConverter(json => Json.parseOkErrResponseUnitItem(json)),
                    Json.deserialize(CoreClient.dispatchUnparsed(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams)))));
        }

        /// <summary>
        /// Dispatches the parameterless CrashTest request without callback parameters. Reply
        /// handling is identical to cancel: Unit returns, and everything else throws.
        /// </summary>
        public static void crashTest()
        {
            var response = CoreClient.dispatch<object>(CoreMsg.CoreMsgRequest.CrashTest, null);
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsUnit)
                return;
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Sends a DlEnroll request built from the public key, credential ID, UPN, domain and base
        /// URL, with the ask, verify and layered auth callbacks wired. The method returns on Unit
        /// and throws otherwise.
        /// </summary>
        public static void dlEnroll(CoreConfig config, string publicKey, string credentialId, string upn, string domain, string dlBaseUrl, Callbacks.OnAskDelegate onAsk, Callbacks.OnVerifyUserDelegate onVerifyUser, Callbacks.OnVerifyPivPinDelegate onVerifyPivPin, Callbacks.OnLayeredAuthUrlDelegate onLayeredAuthUrl, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(
                null,
                FSharpOption<Callbacks.OnAskDelegate>.Some(onAsk),
                FSharpOption<Callbacks.OnVerifyUserDelegate>.Some(onVerifyUser),
                FSharpOption<Callbacks.OnVerifyPivPinDelegate>.Some(onVerifyPivPin),
                FSharpOption<Callbacks.OnLayeredAuthUrlDelegate>.Some(onLayeredAuthUrl),
                null,
                null,
                null,
                onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            // The DlEnroll constructor takes its five strings in this method's parameter order.
            // Because they share one type, the order must stay matched by hand.
            var request = CoreMsg.CoreMsgRequest.NewDlEnroll(new CoreMsg.DlEnrollRequest(new CoreMsg.DlEnroll(publicKey, credentialId, upn, domain, dlBaseUrl)));
            var response = CoreClient.dispatch(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsUnit)
                return;
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Sends a DlUnenroll request with the credential ID, UPN, domain and base URL. It wires
        /// the same four interactive callbacks as dlEnroll and handles the reply the same way.
        /// </summary>
        public static void dlUnenroll(CoreConfig config, string credentialId, string upn, string domain, string dlBaseUrl, Callbacks.OnAskDelegate onAsk, Callbacks.OnVerifyUserDelegate onVerifyUser, Callbacks.OnVerifyPivPinDelegate onVerifyPivPin, Callbacks.OnLayeredAuthUrlDelegate onLayeredAuthUrl, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(
                null,
                FSharpOption<Callbacks.OnAskDelegate>.Some(onAsk),
                FSharpOption<Callbacks.OnVerifyUserDelegate>.Some(onVerifyUser),
                FSharpOption<Callbacks.OnVerifyPivPinDelegate>.Some(onVerifyPivPin),
                FSharpOption<Callbacks.OnLayeredAuthUrlDelegate>.Some(onLayeredAuthUrl),
                null,
                null,
                null,
                onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewDlUnenroll(new CoreMsg.DlUnenrollRequest(new CoreMsg.DlUnenroll(credentialId, upn, domain, dlBaseUrl)));
            var response = CoreClient.dispatch(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsUnit)
                return;
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Sends a DlSetRecoveryKeys request with the credential ID, the keys array as passed in
        /// and the base URL. It wires the same interactive callbacks as dlEnroll, and only Unit
        /// returns.
        /// </summary>
        public static void dlSetRecoveryKeys(CoreConfig config, string credentialId, string[] keys, string dlBaseUrl, Callbacks.OnAskDelegate onAsk, Callbacks.OnVerifyUserDelegate onVerifyUser, Callbacks.OnVerifyPivPinDelegate onVerifyPivPin, Callbacks.OnLayeredAuthUrlDelegate onLayeredAuthUrl, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(
                null,
                FSharpOption<Callbacks.OnAskDelegate>.Some(onAsk),
                FSharpOption<Callbacks.OnVerifyUserDelegate>.Some(onVerifyUser),
                FSharpOption<Callbacks.OnVerifyPivPinDelegate>.Some(onVerifyPivPin),
                FSharpOption<Callbacks.OnLayeredAuthUrlDelegate>.Some(onLayeredAuthUrl),
                null,
                null,
                null,
                onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewDlSetRecoveryKeys(new CoreMsg.DlSetRecoveryKeysRequest(new CoreMsg.DlSetRecoveryKeys(credentialId, keys, dlBaseUrl)));
            var response = CoreClient.dispatch(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsUnit)
                return;
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Sends a ModernWDLEnroll request built from device, subject, tenant and user details plus
        /// the PIN, with the interactive callbacks wired. The method returns on Unit and throws
        /// otherwise.
        /// </summary>
        public static void modernWDLEnroll(CoreConfig config, string device_type, string device_id, string subject_id, string initiator_id, string tenant_id, string realm_id, string display_name, string upn, string pin, bool on_behalf, Callbacks.OnAskDelegate onAsk, Callbacks.OnVerifyUserDelegate onVerifyUser, Callbacks.OnVerifyPivPinDelegate onVerifyPivPin, Callbacks.OnLayeredAuthUrlDelegate onLayeredAuthUrl, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            // The bool is turned into the string the request carries: on_behalf true gives
            // "on_behalf_of", and false gives "self".
            var enrollment_type = on_behalf ? "on_behalf_of" : "self";
            var delegates = new Callbacks.ClientDelegates(
                null,
                FSharpOption<Callbacks.OnAskDelegate>.Some(onAsk),
                FSharpOption<Callbacks.OnVerifyUserDelegate>.Some(onVerifyUser),
                FSharpOption<Callbacks.OnVerifyPivPinDelegate>.Some(onVerifyPivPin),
                FSharpOption<Callbacks.OnLayeredAuthUrlDelegate>.Some(onLayeredAuthUrl),
                null,
                null,
                null,
                onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            // ModernWDLEnroll is positional and its order differs from this method's. It takes
            // enrollment_type first, then device_type, device_id, subject_id, upn, pin, and only
            // then initiator_id, tenant_id, realm_id and display_name. All of these are strings,
            // so a misorder compiles.
            var request = CoreMsg.CoreMsgRequest.NewModernWDLEnroll(new CoreMsg.ModernWDLEnrollRequest(new CoreMsg.ModernWDLEnroll(enrollment_type, device_type, device_id, subject_id, upn, pin, initiator_id, tenant_id, realm_id, display_name)));
            var response = CoreClient.dispatch(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsUnit)
                return;
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Sends a ModernWDLUpdatePIN request with the device ID, the current PIN and the new PIN,
        /// in that order. The two PINs share a type, so swapping them would compile; the
        /// interactive callbacks and reply handling match dlEnroll.
        /// </summary>
        public static void modernWDLUpdatePIN(CoreConfig config, string device_id, string current_pin, string new_pin, Callbacks.OnAskDelegate onAsk, Callbacks.OnVerifyUserDelegate onVerifyUser, Callbacks.OnVerifyPivPinDelegate onVerifyPivPin, Callbacks.OnLayeredAuthUrlDelegate onLayeredAuthUrl, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(
                null,
                FSharpOption<Callbacks.OnAskDelegate>.Some(onAsk),
                FSharpOption<Callbacks.OnVerifyUserDelegate>.Some(onVerifyUser),
                FSharpOption<Callbacks.OnVerifyPivPinDelegate>.Some(onVerifyPivPin),
                FSharpOption<Callbacks.OnLayeredAuthUrlDelegate>.Some(onLayeredAuthUrl),
                null,
                null,
                null,
                onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewModernWDLUpdatePIN(new CoreMsg.ModernWDLUpdatePINRequest(new CoreMsg.ModernWDLUpdatePIN(device_id, current_pin, new_pin)));
            var response = CoreClient.dispatch(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsUnit)
                return;
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Sends a ModernWDLFactoryReset request for one device ID, with the same interactive
        /// callbacks and the same Unit-only success as the other ModernWDL calls.
        /// </summary>
        public static void modernWDLFactoryReset(CoreConfig config, string device_id, Callbacks.OnAskDelegate onAsk, Callbacks.OnVerifyUserDelegate onVerifyUser, Callbacks.OnVerifyPivPinDelegate onVerifyPivPin, Callbacks.OnLayeredAuthUrlDelegate onLayeredAuthUrl, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(
                null,
                FSharpOption<Callbacks.OnAskDelegate>.Some(onAsk),
                FSharpOption<Callbacks.OnVerifyUserDelegate>.Some(onVerifyUser),
                FSharpOption<Callbacks.OnVerifyPivPinDelegate>.Some(onVerifyPivPin),
                FSharpOption<Callbacks.OnLayeredAuthUrlDelegate>.Some(onLayeredAuthUrl),
                null,
                null,
                null,
                onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewModernWDLFactoryReset(new CoreMsg.ModernWDLFactoryResetRequest(new CoreMsg.ModernWDLFactoryReset(device_id)));
            var response = CoreClient.dispatch(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsUnit)
                return;
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Dispatches the parameterless ContinuousAuth request with log routing only, and returns
        /// on a Unit reply.
        /// </summary>
        public static void continuousAuth(CoreConfig config, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var response = CoreClient.dispatch(CoreMsg.CoreMsgRequest.ContinuousAuth, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            // RouteError is tested before Unit here. The two are distinct union cases, so the
            // outcome is the same as in the methods that test Unit first.
            if (response.IsRouteError)
                throw new Exception("route error");
            if (response.IsUnit)
                return;
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Dispatches the parameterless ClearContinuousAuth request. Routing and reply handling
        /// match continuousAuth, including the RouteError-first order.
        /// </summary>
        public static void clearContinuousAuth(CoreConfig config, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var response = CoreClient.dispatch(CoreMsg.CoreMsgRequest.ClearContinuousAuth, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsRouteError)
                throw new Exception("route error");
            if (response.IsUnit)
                return;
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Fetches PGP keys through AllPgpKeysV2 and reads the PgpKeysV2 item as an F# map from
        /// string keys to arrays of PgpKey. A JSON failure comes back as a string Error.
        /// </summary>
        public static FSharpResult<FSharpMap<string, HostMsg.PgpKey[]>, string> allPgpKeys(CoreConfig config, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            // There are three nested parsers: one key with JsonPgpKey.parsePgpKey, an array of
            // keys with Json.parseArrayAs, and a dictionary of such arrays with
            // Json.parseDictionaryAs. For an item like {"a": [k1, k2]}, the Ok value maps "a" to
            // the two parsed keys.
            var parseKey = FSharpFunc<JToken, FSharpResult<HostMsg.PgpKey, Json.JsonError>>.FromConverter(json => JsonPgpKey.parsePgpKey(json));
            var parseKeys = FSharpFunc<JToken, FSharpResult<HostMsg.PgpKey[], Json.JsonError>>.FromConverter(json => Json.parseArrayAs(parseKey, json));
            var parseKeyMap = FSharpFunc<JToken, FSharpResult<FSharpMap<string, HostMsg.PgpKey[]>, Json.JsonError>>.FromConverter(json => Json.parseDictionaryAs(parseKeys, json));
            var resp = ResultModule.MapError(
                FSharpFunc<Json.JsonError, string>.FromConverter(CoreClient.raiseJsonException),
                ResultModule.Bind(
                    FSharpFunc<JToken, FSharpResult<FSharpMap<string, HostMsg.PgpKey[]>, Json.JsonError>>.FromConverter(json => Json.parseOkErrResponseItem("PgpKeysV2", parseKeyMap, json)),
                    Json.deserialize(CoreClient.dispatchUnparsed(CoreMsg.CoreMsgRequest.AllPgpKeysV2, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams)))));
            return resp;
        }

        /// <summary>
        /// Sends a CreatePgpKeyV2 request with the profile, the name, email and comment strings,
        /// and lifespanDays. lifespanDays may be null and is passed into the request as is; only a
        /// Unit reply returns.
        /// </summary>
        public static void createPgpKey(CoreConfig config, string profileId, string name, string email, string comment, int? lifespanDays, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewCreatePgpKeyV2(new CoreMsg.CreatePgpKeyRequest(new CoreMsg.CreatePgpKeyV2(profileId, name, email, comment, lifespanDays)));
            var response = CoreClient.dispatch(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsUnit)
                return;
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Sends a DeletePgpKey request for one key handle with log routing only. It returns on
        /// Unit and throws on errors or any other reply.
        /// </summary>
        public static void deletePgpKey(CoreConfig config, string keyHandle, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewDeletePgpKey(new CoreMsg.DeletePgpKeyRequest(keyHandle));
            var response = CoreClient.dispatch(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsUnit)
                return;
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Sends a ConfigureGit request with the repository path, key fingerprint and GPG CLI path,
        /// followed by three bools. always_sign, set_email and set_name share a type, so their
        /// order must match ConfigureGit's by hand.
        /// </summary>
        public static void configureGit(CoreConfig config, string repo_path, string key_fingerprint, string gpg_cli_path, bool always_sign, bool set_email, bool set_name, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewConfigureGit(new CoreMsg.ConfigureGitRequest(new CoreMsg.ConfigureGit(repo_path, key_fingerprint, gpg_cli_path, always_sign, set_email, set_name)));
            var response = CoreClient.dispatch(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsUnit)
                return;
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Sends a Listen request carrying the given action. It is the only method here that fills
        /// the sixth, status slot of ClientDelegates, so onStatus is reachable while the call is
        /// dispatched.
        /// </summary>
        public static void listen(CoreConfig config, CoreMsg.ListenAction command, Callbacks.OnStatusDelegate onStatus, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, FSharpOption<Callbacks.OnStatusDelegate>.Some(onStatus), null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewListen(new CoreMsg.ListenRequest(command));
            var response = CoreClient.dispatch(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsUnit)
                return;
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Sends AllEntitlementsV2 for one profile and reads the EntitlementsV2 item as a
        /// string-to-string map. Values go through Json.parseAs&lt;string&gt;, so an item like
        /// {"x": "y"} gives Ok with a map from "x" to "y".
        /// </summary>
        public static FSharpResult<FSharpMap<string, string>, string> allEntitlementsV2(CoreConfig config, string profileId, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewAllEntitlementsV2(new CoreMsg.AllEntitlementsV2Request(profileId));
            var parseValue = FSharpFunc<JToken, FSharpResult<string, Json.JsonError>>.FromConverter(json => Json.parseAs<string>(json));
            var parseMap = FSharpFunc<JToken, FSharpResult<FSharpMap<string, string>, Json.JsonError>>.FromConverter(json => Json.parseDictionaryAs(parseValue, json));
            var resp = ResultModule.MapError(
                FSharpFunc<Json.JsonError, string>.FromConverter(CoreClient.raiseJsonException),
                ResultModule.Bind(
                    FSharpFunc<JToken, FSharpResult<FSharpMap<string, string>, Json.JsonError>>.FromConverter(json => Json.parseOkErrResponseItem("EntitlementsV2", parseMap, json)),
                    Json.deserialize(CoreClient.dispatchUnparsed(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams)))));
            return resp;
        }

        /// <summary>
        /// Sends the parameterless SecureFleetInit request. It returns Ok unit when
        /// parseOkErrResponseUnitItem accepts the reply, and otherwise returns the string from
        /// CoreClient.raiseJsonException.
        /// </summary>
        public static FSharpResult<Unit, string> secureFleetInit(CoreConfig config, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var resp = ResultModule.MapError(
                FSharpFunc<Json.JsonError, string>.FromConverter(CoreClient.raiseJsonException),
                ResultModule.Bind(
                    FSharpFunc<JToken, FSharpResult<Unit, Json.JsonError>>.FromConverter(json => Json.parseOkErrResponseUnitItem(json)),
                    Json.deserialize(CoreClient.dispatchUnparsed(CoreMsg.CoreMsgRequest.SecureFleetInit, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams)))));
            return resp;
        }

        /// <summary>
        /// Sends SecureFleetAllCredentials and parses the item of the same name as an array, using
        /// JsonResponse.parseSecureFleetCredential for each element. The chain matches
        /// allCredentialsV0.
        /// </summary>
        public static FSharpResult<HostMsg.SecureFleetCredential[], string> secureFleetAllCredentials(CoreConfig config, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var parseCredential = FSharpFunc<JToken, FSharpResult<HostMsg.SecureFleetCredential, Json.JsonError>>.FromConverter(json => JsonResponse.parseSecureFleetCredential(json));
            var parseCredentials = FSharpFunc<JToken, FSharpResult<HostMsg.SecureFleetCredential[], Json.JsonError>>.FromConverter(json => Json.parseArray(parseCredential, json));
            var resp = ResultModule.MapError(
                FSharpFunc<Json.JsonError, string>.FromConverter(CoreClient.raiseJsonException),
                ResultModule.Bind(
                    FSharpFunc<JToken, FSharpResult<HostMsg.SecureFleetCredential[], Json.JsonError>>.FromConverter(json => Json.parseOkErrResponseItem("SecureFleetAllCredentials", parseCredentials, json)),
                    Json.deserialize(CoreClient.dispatchUnparsed(CoreMsg.CoreMsgRequest.SecureFleetAllCredentials, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams)))));
            return resp;
        }

        /// <summary>
        /// Sends a SecureFleetDeleteCredential request for one credential ID. The reply goes
        /// through the unit-item chain, so success is Ok unit and failure is a string Error.
        /// </summary>
        public static FSharpResult<Unit, string> secureFleetDeleteCredential(CoreConfig config, string credentialId, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewSecureFleetDeleteCredential(new CoreMsg.SecureFleetDeleteCredentialRequest(credentialId));
            var resp = ResultModule.MapError(
                FSharpFunc<Json.JsonError, string>.FromConverter(CoreClient.raiseJsonException),
                ResultModule.Bind(
                    FSharpFunc<JToken, FSharpResult<Unit, Json.JsonError>>.FromConverter(json => Json.parseOkErrResponseUnitItem(json)),
                    Json.deserialize(CoreClient.dispatchUnparsed(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams)))));
            return resp;
        }

        /// <summary>
        /// Sends the reply status and auth state in the LayeredAuthReplyResponse request case, with
        /// log routing only. The result is Ok unit or a string Error from the unit-item chain.
        /// </summary>
        public static FSharpResult<Unit, string> layeredAuthReply(CoreConfig config, CoreMsg.ReplyStatus replyStatus, string authState, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewLayeredAuthReplyResponse(new CoreMsg.LayeredAuthReplyRequest(new CoreMsg.LayeredAuthReply(replyStatus, authState)));
            var resp = ResultModule.MapError(
                FSharpFunc<Json.JsonError, string>.FromConverter(CoreClient.raiseJsonException),
                ResultModule.Bind(
                    FSharpFunc<JToken, FSharpResult<Unit, Json.JsonError>>.FromConverter(json => Json.parseOkErrResponseUnitItem(json)),
                    Json.deserialize(CoreClient.dispatchUnparsed(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams)))));
            return resp;
        }

        /// <summary>
        /// Sends a TestLayeredAuth request carrying the given delegate status, with the interactive
        /// callbacks wired including layered auth URL. The result is Ok unit or a string Error from
        /// the unit-item chain.
        /// </summary>
        public static FSharpResult<Unit, string> testLayeredAuth(CoreConfig config, HostMsg.HostDelegateStatus delegateStatus, Callbacks.OnAskDelegate onAsk, Callbacks.OnVerifyUserDelegate onVerifyUser, Callbacks.OnVerifyPivPinDelegate onVerifyPivPin, Callbacks.OnLayeredAuthUrlDelegate onLayeredAuthUrl, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(
                null,
                FSharpOption<Callbacks.OnAskDelegate>.Some(onAsk),
                FSharpOption<Callbacks.OnVerifyUserDelegate>.Some(onVerifyUser),
                FSharpOption<Callbacks.OnVerifyPivPinDelegate>.Some(onVerifyPivPin),
                FSharpOption<Callbacks.OnLayeredAuthUrlDelegate>.Some(onLayeredAuthUrl),
                null,
                null,
                null,
                onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewTestLayeredAuth(new CoreMsg.TestLayeredAuthRequest(delegateStatus));
            var resp = ResultModule.MapError(
                FSharpFunc<Json.JsonError, string>.FromConverter(CoreClient.raiseJsonException),
                ResultModule.Bind(
                    FSharpFunc<JToken, FSharpResult<Unit, Json.JsonError>>.FromConverter(json => Json.parseOkErrResponseUnitItem(json)),
                    Json.deserialize(CoreClient.dispatchUnparsed(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams)))));
            return resp;
        }

        /// <summary>
        /// Sends the entitlements array in an UpdateAllCredentialInfo request. Only the log
        /// delegate goes into ClientDelegates, and a Unit reply is the only success.
        /// </summary>
        public static void updateAllCredentialInfo(CoreConfig config, string[] entitlements, Callbacks.OnStatusDelegate onStatus, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var request = CoreMsg.CoreMsgRequest.NewUpdateAllCredentialInfo(new CoreMsg.UpdateAllCredentialInfoRequest(entitlements));
            var response = CoreClient.dispatch(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams));
            switch (response)
            {
                case HostMsg.HostMsgResponse.ServiceError serviceError:
                    throw new Exception(serviceError.item.message);
                case HostMsg.HostMsgResponse.FlattenedError flattenedError:
                    throw new Exceptions.FlattenedException(flattenedError.item.message);
                case HostMsg.HostMsgResponse.Host hostError:
                    throw new Exception(hostError.item.message);
                case HostMsg.HostMsgResponse.Reentrant reentrant:
                    throw new Exception(reentrant.item);
                case HostMsg.HostMsgResponse.Aborted aborted:
                    throw new Exception(aborted.item);
            }
            if (response.IsUnit)
                return;
            if (response.IsRouteError)
                throw new Exception("route error");
            throw new Exception("unexpected host message response");
        }

        /// <summary>
        /// Sends the parameterless ImportV3 request and parses the ImportV3 item with
        /// JsonResponse.parseImportV3Response. Besides logging, it wires the user and PIV PIN
        /// verifiers and the import V3 state delegate in the seventh slot, but no ask or layered
        /// auth callback.
        /// </summary>
        public static FSharpResult<HostMsg.ImportV3Response, string> importV3(CoreConfig config, Callbacks.OnVerifyUserDelegate onVerifyUser, Callbacks.OnVerifyPivPinDelegate onVerifyPivPin, Callbacks.OnImportV3StateDelegate onImportV3State, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(
                null,
                null,
                FSharpOption<Callbacks.OnVerifyUserDelegate>.Some(onVerifyUser),
                FSharpOption<Callbacks.OnVerifyPivPinDelegate>.Some(onVerifyPivPin),
                null,
                null,
                FSharpOption<Callbacks.OnImportV3StateDelegate>.Some(onImportV3State),
                null,
                onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            var parse = FSharpFunc<JToken, FSharpResult<HostMsg.ImportV3Response, Json.JsonError>>.FromConverter(json => JsonResponse.parseImportV3Response(json));
            var resp = ResultModule.MapError(
                FSharpFunc<Json.JsonError, string>.FromConverter(CoreClient.raiseJsonException),
                ResultModule.Bind(
                    FSharpFunc<JToken, FSharpResult<HostMsg.ImportV3Response, Json.JsonError>>.FromConverter(json => Json.parseOkErrResponseItem("ImportV3", parse, json)),
                    Json.deserialize(CoreClient.dispatchUnparsed(CoreMsg.CoreMsgRequest.ImportV3, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams)))));
            return resp;
        }

        /// <summary>
        /// Sends an ExportV3 request for one credential with a token code, and parses the ExportV3
        /// item. It fills the interactive callbacks plus the export V3 state delegate in the eighth
        /// slot.
        /// </summary>
        public static FSharpResult<HostMsg.ExportV3Response, string> exportV3(CoreConfig config, string credential_id, string code, Callbacks.OnExportV3StateDelegate onExportV3State, Callbacks.OnAskDelegate onAsk, Callbacks.OnVerifyUserDelegate onVerifyUser, Callbacks.OnVerifyPivPinDelegate onVerifyPivPin, Callbacks.OnLayeredAuthUrlDelegate onLayeredAuth, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(
                null,
                FSharpOption<Callbacks.OnAskDelegate>.Some(onAsk),
                FSharpOption<Callbacks.OnVerifyUserDelegate>.Some(onVerifyUser),
                FSharpOption<Callbacks.OnVerifyPivPinDelegate>.Some(onVerifyPivPin),
                FSharpOption<Callbacks.OnLayeredAuthUrlDelegate>.Some(onLayeredAuth),
                null,
                null,
                FSharpOption<Callbacks.OnExportV3StateDelegate>.Some(onExportV3State),
                onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            // The code string always goes in as the Token case of ExportV3Code, wrapped in
            // TokenCode; this method builds no other ExportV3Code case.
            var request = CoreMsg.CoreMsgRequest.NewExportV3(new CoreMsg.ExportV3Request(new CoreMsg.ExportV3(credential_id, CoreMsg.ExportV3Code.NewToken(new CoreMsg.TokenCode(code)))));
            var parse = FSharpFunc<JToken, FSharpResult<HostMsg.ExportV3Response, Json.JsonError>>.FromConverter(json => JsonResponse.parseExportV3Response(json));
            var resp = ResultModule.MapError(
                FSharpFunc<Json.JsonError, string>.FromConverter(CoreClient.raiseJsonException),
                ResultModule.Bind(
                    FSharpFunc<JToken, FSharpResult<HostMsg.ExportV3Response, Json.JsonError>>.FromConverter(json => Json.parseOkErrResponseItem("ExportV3", parse, json)),
                    Json.deserialize(CoreClient.dispatchUnparsed(request, FSharpOption<CoreClient.CallbackParams<Callbacks.ClientDelegates>>.Some(callbackParams)))));
            return resp;
        }

        /// <summary>
        /// Builds log-only callback parameters and hands them to CoreClient.dispatchEvents without
        /// sending any CoreMsg request itself.
        /// </summary>
        public static FSharpAsync<Unit> sendEvents(CoreConfig config, Callbacks.OnLogDelegate onLog)
        {
            var handler = new CallbackHandler(config);
            var delegates = new Callbacks.ClientDelegates(null, null, null, null, null, null, null, null, onLog);
            var callbackParams = new CoreClient.CallbackParams<Callbacks.ClientDelegates>(
                new CoreClient.CallbackDelegate<Callbacks.ClientDelegates>(args => Callbacks.handleCallbacks(handler, args.Item1, args.Item2)),
                FSharpOption<Callbacks.ClientDelegates>.Some(delegates));
            // Returns the FSharpAsync from CoreClient.dispatchEvents as it is, without running it
            // here. The handler and delegates captured in callbackParams stay reachable for
            // whenever the caller runs the workflow.
            return CoreClient.dispatchEvents(callbackParams);
        }
    }
}
