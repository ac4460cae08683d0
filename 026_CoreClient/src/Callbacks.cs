/*
 * Answers host requests from the core by sending each HostMsgRequest to one of three places and
 * wrapping the outcome in a CoreMsgResponse: the CallbackHandler, the ApplicationDelegates, or the
 * optional client callbacks. handleCallbacks is the entry point. It records the request as a
 * performance span or a debug line, using a redacted description, then calls runCallbacks, closes
 * the span and logs the response. runCallbacks switches on the request's union tag; many cases
 * invoke delegates held in a ClientDelegates record that the caller passes as an F# option.
 * ClientDelegates and ExportDelegates are immutable records with structural equality and hashing,
 * and the delegate types at the end fix the signatures a client must supply.
 */
using System;
using CaltaBex;
using static EltaRio.CustomJsonConverter;
using BICrypto;
using BILogging;
using DorraFen.EndPointVars;
using EltaRio;
using static EltaRio.Basic;
using Microsoft.FSharp.Core;
using System.Linq;
using static CoreClient.Performance;

namespace CoreClient;

public static partial class Callbacks
{
    /// <summary>
    /// Combines the hashes of all nine ClientDelegates fields, from the log delegate through to the
    /// export delegates, which is the reverse of their declaration order. Each step adds a fixed
    /// constant, the field's hash under comp, and the running value shifted left 6 plus shifted
    /// right 2, so reordering fields changes the result. The unit argument is not read;
    /// ClientDelegates.GetHashCode passes null for it.
    /// </summary>
    internal static int hashClientDelegates(System.Collections.IEqualityComparer comp, ClientDelegates @this, Microsoft.FSharp.Core.Unit unitVar)
    {
        int num = 0;
        // On this first step num is 0, so both shifts contribute 0 and num becomes the constant
        // plus the log delegate's hash; every later step folds the previous num back in.
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Callbacks.OnLogDelegate>(comp, @this._onLogDelegate) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<Callbacks.OnExportV3StateDelegate>>(comp, @this._onExportV3StateDelegate) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<Callbacks.OnImportV3StateDelegate>>(comp, @this._onImportV3StateDelegate) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<Callbacks.OnStatusDelegate>>(comp, @this._onStatusDelegate) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<Callbacks.OnLayeredAuthUrlDelegate>>(comp, @this._onLayeredAuthUrlDelegate) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<Callbacks.OnVerifyPivPinDelegate>>(comp, @this._onVerifyPivPinDelegate) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<Callbacks.OnVerifyUserDelegate>>(comp, @this._onVerifyUserDelegate) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<Callbacks.OnAskDelegate>>(comp, @this._onAskDelegate) + ((num << 6) + (num >> 2)));
        num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<Callbacks.ExportDelegates>>(comp, @this._exportDelegates) + ((num << 6) + (num >> 2)));
        return num;
    }

    /// <summary>
    /// Extracts the value of an F# option, where None is represented as null. On None it throws a
    /// plain Exception whose message names typeof(T).Name; for example,
    /// unwrapOption&lt;ClientDelegates&gt;(null) reports type 'ClientDelegates'. runCallbacks
    /// relies on this, so a missing client delegate becomes an exception rather than an error
    /// response.
    /// </summary>
    public static T unwrapOption<T>(FSharpOption<T> opt)
    {
        if (opt == null)
        {
            string text = typeof(T).Name;
            throw new Exception($"Failed to unwrap an optional value of type '{text}' in Callbacks.fs.");
        }

        return opt.Value;
    }

    /// <summary>
    /// Builds the text used in logs and performance spans for a request. VerifyPivPin carries a
    /// token and pin, and LayeredAuthUrl carries an auth URL, login token and org id. For these two
    /// only the case name and a fixed placeholder are returned; every other case uses its own
    /// ToString. The "Name { ... }" shape matters because handleCallbacks splits the text at the
    /// first brace.
    /// </summary>
    private static string describeRequest(HostMsg.HostMsgRequest request)
    {
        if (request is HostMsg.HostMsgRequest.VerifyPivPin)
        {
            return "VerifyPivPin { <redacted> }";
        }

        if (request is HostMsg.HostMsgRequest.LayeredAuthUrl)
        {
            return "LayeredAuthUrl { <redacted> }";
        }

        return request.ToString();
    }

    /// <summary>
    /// Writes a verbose line for every request except Log requests, whose message is forwarded to
    /// the client's log delegate instead. Going through describeRequest keeps the redacted cases
    /// redacted here too.
    /// </summary>
    public static void logCallbacks(HostMsg.HostMsgRequest request)
    {
        if (request is HostMsg.HostMsgRequest.Log)
        {
            return;
        }

        Log.Write(LogMode.VERBOSE, "handleCallbacks " + Callbacks.describeRequest(request));
    }

    /// <summary>
    /// Turns a VerifyUserError into the message text sent back to the core. Tags 3, 2 and 4 get
    /// fixed biometric messages; any other tag falls back to the error's own ToString text.
    /// </summary>
    public static string convertVerifyUserError(CoreMsg.VerifyUserError errorType)
    {
        switch (errorType.Tag)
        {
            case 3:
                return "Biometric is not enrolled";
            case 2:
                return "Biometric is not supported";
            case 4:
                return "Biometric is not available when lid is closed";
            default:
                return errorType.ToString();
        }
    }

    /// <summary>
    /// Shared failure path for the Ask, VerifyUser and VerifyPivPin cases: the error becomes a
    /// VerifyUserErrorString response carrying the converted message.
    /// </summary>
    private static CoreMsg.CoreMsgResponse verifyUserErrorResponse(CoreMsg.VerifyUserError error)
    {
        return CoreMsg.CoreMsgResponse.NewVerifyUserErrorString(
            new ErrResponse<string>(Callbacks.convertVerifyUserError(error)));
    }

    /// <summary>
    /// Maps one host request to one response by switching on its union tag; each case casts the
    /// request to the matching case type before reading its item. Not-implemented requests,
    /// certificate requests and unknown tags come back as error responses. A None ClientDelegates,
    /// or a None for the delegate a case needs, throws through unwrapOption. Every delegate and
    /// application call runs synchronously, and its result is returned directly.
    /// </summary>
    public static CoreMsg.CoreMsgResponse runCallbacks(CallbackHandler handler, HostMsg.HostMsgRequest request,
        FSharpOption<ClientDelegates> clientDelegatesOption)
    {
        // Logged before dispatch, so the request is recorded even if its case then throws.
        Callbacks.logCallbacks(request);

        switch (request.Tag)
        {
            case 0:
            {
                // The core reported a method it does not implement; the item is echoed into the
                // error text.
                var notImplementedInfo = (HostMsg.HostMsgRequest.NotImplemented)request;
                var methodInfo = notImplementedInfo.item;
                return CoreMsg.CoreMsgResponse.NewError(
                    new ErrResponse<string>($"Not Implemented {methodInfo}")
                );
            }
            case 6:
            {
                // Device info bytes from the handler are sent as Base64 text; for example, the
                // bytes {1, 2, 3} become "AQID".
                byte[] deviceInfo = handler.OnDeviceInfo();
                var deviceInfoB64 = Convert.ToBase64String(deviceInfo);
                return CoreMsg.CoreMsgResponse.NewDeviceInfo(
                    new OkResponse<CoreMsg.DeviceInfoResponse>(new CoreMsg.DeviceInfoResponse(deviceInfoB64))
                );
            }
            case 30:
            {
                // ListenStatus passes its busy field to the status delegate. Both the
                // ClientDelegates option and onStatusDelegate must be Some, otherwise unwrapOption
                // throws.
                var busyInfo = (HostMsg.HostMsgRequest.ListenStatus)request;
                var busy = busyInfo.item;
                unwrapOption(unwrapOption(clientDelegatesOption).onStatusDelegate).Invoke(busy.busy);
                return CoreMsg.CoreMsgResponse.NewUnit(new OkResponse<Microsoft.FSharp.Core.Unit>(null));
            }
            // Cases 2, 9 and 10 all answer with the same error text, which directs certificate
            // work to HAL.
            case 2:
                return CoreMsg.CoreMsgResponse.NewError(new ErrResponse<string>(
                    "certificate operations are no longer handled by the Windows host; use HAL"));
            case 9:
                return CoreMsg.CoreMsgResponse.NewError(new ErrResponse<string>(
                    "certificate operations are no longer handled by the Windows host; use HAL"));
            case 10:
                return CoreMsg.CoreMsgResponse.NewError(new ErrResponse<string>(
                    "certificate operations are no longer handled by the Windows host; use HAL"));
            // Cases 18 to 21 are acknowledged with an empty success response and no other action.
            case 18:
                return CoreMsg.CoreMsgResponse.NewUnit(new OkResponse<Microsoft.FSharp.Core.Unit>(null));
            case 19:
                return CoreMsg.CoreMsgResponse.NewUnit(new OkResponse<Microsoft.FSharp.Core.Unit>(null));
            case 20:
                return CoreMsg.CoreMsgResponse.NewUnit(new OkResponse<Microsoft.FSharp.Core.Unit>(null));
            case 21:
                return CoreMsg.CoreMsgResponse.NewUnit(new OkResponse<Microsoft.FSharp.Core.Unit>(null));
            case 3:
            {
                // Ask
                var askInfo = (HostMsg.HostMsgRequest.Ask)request;
                var askInfoUnpacked = askInfo.item;
                // A None ClientDelegates and a None onAskDelegate both leave this null. In either
                // case result and output stay null, and the final unwrapOption throws instead of
                // answering.
                var onAskDelegate = clientDelegatesOption == null ? null : clientDelegatesOption.Value.onAskDelegate;
                // The client's CaltaBex result is converted with ToFSharp so that IsOk,
                // ResultValue and ErrorValue can be read.
                var result = onAskDelegate == null
                    ? null
                    : FSharpOption<FSharpResult<bool, CoreMsg.VerifyUserError>>.Some(onAskDelegate.Value
                        .Invoke(askInfoUnpacked.username, askInfoUnpacked.proofMethod).ToFSharp());
                // Ok(true) becomes Bool true and Ok(false) becomes Bool false; an Error becomes a
                // VerifyUserErrorString response holding the converted message.
                var output = result == null
                    ? null
                    : FSharpOption<CoreMsg.CoreMsgResponse>.Some(result.Value.IsOk
                        ? CoreMsg.CoreMsgResponse.NewBool(new OkResponse<CoreMsg.BoolResponse>(
                            new CoreMsg.BoolResponse(result.Value.ResultValue)))
                        : Callbacks.verifyUserErrorResponse(result.Value.ErrorValue));
                return unwrapOption(output);
            }
            case 4: {
                // VerifyUser
                var verifyRequest = (HostMsg.HostMsgRequest.VerifyUser)request;
                var verifyRequestUnpacked = verifyRequest.item;
                // Same shape as Ask: a missing delegate ends in an exception from unwrapOption,
                // not in an error response.
                var verifyUserDelegate = clientDelegatesOption == null ? null : clientDelegatesOption.Value.onVerifyUserDelegate;
                // The request's shouldUsePasswordFirst flag is the only argument passed to the
                // client.
                var result = verifyUserDelegate == null
                    ? null
                    : FSharpOption<FSharpResult<CoreMsg.VerifyUserResponse, CoreMsg.VerifyUserError>>.Some(verifyUserDelegate.Value
                        .Invoke(verifyRequestUnpacked.shouldUsePasswordFirst).ToFSharp());
                // On success the client's VerifyUserResponse is passed through unchanged.
                var output = result == null
                    ? null
                    : FSharpOption<CoreMsg.CoreMsgResponse>.Some(result.Value.IsOk
                        ? CoreMsg.CoreMsgResponse.NewVerifyUser(
                            new OkResponse<CoreMsg.VerifyUserResponse>(result.Value.ResultValue))
                        : Callbacks.verifyUserErrorResponse(result.Value.ErrorValue));
                return unwrapOption(output);
            }
            case 5:
            {
                var req = (HostMsg.HostMsgRequest.VerifyPivPin)request;
                var reqUnpacked = req.item;
                // Reads the PIN delegate through the onVerifyPivPinDelgate property, which returns
                // the _onVerifyPivPinDelegate field.
                var verifyPivPinDelegate = clientDelegatesOption == null ? null : clientDelegatesOption.Value.onVerifyPivPinDelgate;
                // The token and pin go to the client. On success its string is wrapped in a
                // VerifyPivPinResponse; on failure the shared error path is used.
                var result = verifyPivPinDelegate == null
                    ? null
                    : FSharpOption<FSharpResult<string, CoreMsg.VerifyUserError>>.Some(verifyPivPinDelegate.Value
                        .Invoke(reqUnpacked.token, reqUnpacked.pin).ToFSharp());
                var output = result == null
                    ? null
                    : FSharpOption<CoreMsg.CoreMsgResponse>.Some(result.Value.IsOk
                        ? CoreMsg.CoreMsgResponse.NewVerifyPivPin(
                            new OkResponse<CoreMsg.VerifyPivPinResponse>(
                                new CoreMsg.VerifyPivPinResponse(result.Value.ResultValue)))
                        : Callbacks.verifyUserErrorResponse(result.Value.ErrorValue));
                return unwrapOption(output);
            }
            case 33:
                {
                    var req = (HostMsg.HostMsgRequest.LayeredAuthUrl)request;
                    var reqUnpacked = req.item;
                    var onLayeredAuthUrlDelegate = clientDelegatesOption == null ? null : clientDelegatesOption.Value.onLayeredAuthUrlDelegate;
                    // The delegate is invoked only when present, and it returns nothing, so
                    // success is reported whatever the client does with the URL.
                    if (onLayeredAuthUrlDelegate != null)
                    {
                        onLayeredAuthUrlDelegate.Value.Invoke(
                            reqUnpacked.authUrl,
                            reqUnpacked.loginToken,
                            reqUnpacked.appStatus,
                            reqUnpacked.userOrgId);
                    }

                    // The reply is a fixed OkResponse carrying the string "Unit". When the
                    // delegate is missing, nothing was invoked and unwrapOption throws here.
                    return unwrapOption(
                        onLayeredAuthUrlDelegate == null ? 
                            null : 
                            FSharpOption<CoreMsg.CoreMsgResponse>.Some(CoreMsg.CoreMsgResponse.NewLayeredAuthUrl(new OkResponse<string>("Unit"))));
                }
            case 22:
            {
                var req = (HostMsg.HostMsgRequest.ExportStarted)request;
                var reqUnpacked = req.item;
                // Export notifications (cases 22 to 24) need both ClientDelegates and its
                // exportDelegates record to be Some, or unwrapOption throws. The three delegates
                // inside ExportDelegates are not options and are invoked directly.
                var exportStarted = unwrapOption(unwrapOption(clientDelegatesOption).exportDelegates);
                exportStarted.onExportStarted.Invoke(reqUnpacked.message);
                return CoreMsg.CoreMsgResponse.NewUnit(new OkResponse<Microsoft.FSharp.Core.Unit>(null));
            }
            case 23:
            {
                var req = (HostMsg.HostMsgRequest.ExportTokenTimeout)request;
                var reqUnpacked = req.item;
                var exportTimeout = unwrapOption(unwrapOption(clientDelegatesOption).exportDelegates);
                exportTimeout.onExportTokenTimeout.Invoke(reqUnpacked.message);
                return CoreMsg.CoreMsgResponse.NewUnit(new OkResponse<Microsoft.FSharp.Core.Unit>(null));
            }
            case 24:
            {
                var req = (HostMsg.HostMsgRequest.ExportRequestReceived)request;
                var reqUnpacked = req.item;
                // The message item is a tuple, and only its first element reaches the delegate.
                var message = reqUnpacked.message.Item1;
                var exportTimeout = unwrapOption(unwrapOption(clientDelegatesOption).exportDelegates);
                exportTimeout.onExportRequestReceived.Invoke(message);
                return CoreMsg.CoreMsgResponse.NewUnit(new OkResponse<Microsoft.FSharp.Core.Unit>(null));
            }
            case 8:
            {
                var logInfo = (HostMsg.HostMsgRequest.Log)request;
                var logInfoUnpacked = logInfo.item;
                // onLogDelegate is not an option, so in this case only a None ClientDelegates
                // makes unwrapOption throw.
                var clientDelegate = unwrapOption(clientDelegatesOption);
                clientDelegate.onLogDelegate.Invoke(logInfoUnpacked.message);
                return CoreMsg.CoreMsgResponse.NewUnit(new OkResponse<Microsoft.FSharp.Core.Unit>(null));
            }
            case 11:
            {
                // The continue action, return target and prompt details are handed to
                // ApplicationDelegates.authenticationPrompt, and its bool result is returned as a
                // Bool response.
                var prompt = (HostMsg.HostMsgRequest.AuthenticationPrompt)request;
                var promptDetails = prompt.item;

                var shouldContinue = promptDetails.authenticationPromptRequest.continueAction;
                var returnTo = promptDetails.authenticationPromptRequest.returnTo;
                var promptDetailsInfo = promptDetails.authenticationPromptRequest.promptDetails;

                return CoreMsg.CoreMsgResponse.NewBool(new OkResponse<CoreMsg.BoolResponse>(
                    new CoreMsg.BoolResponse(ApplicationDelegates.authenticationPrompt(
                        shouldContinue, returnTo, promptDetailsInfo))));
            }
            case 25:
            {
                var featureFlags = (HostMsg.HostMsgRequest.CheckFeatureFlags)request;
                var featureFlagDetails = featureFlags.item;

                // Internal means any channel other than the exact, case-sensitive string
                // "production".
                var isInternalBuild = !string.Equals(handler.config.Channel, "production");
                // Every requested flag gets the same IsInternalBuild answer. With channel "beta"
                // and three flags requested, the response is three IsInternalBuild(true) entries;
                // an empty request yields an empty array.
                var response = featureFlagDetails.featureFlagRequest.Select(_ =>
                    CoreMsg.FeatureFlagResponse.NewIsInternalBuild(isInternalBuild)).ToArray();

                return CoreMsg.CoreMsgResponse.NewFeatureFlagResponse(new OkResponse<CoreMsg.FeatureFlagResponse[]>(response));
            }
            case 7:
            {
                // The gateway URL, and the osquery path in case 12, are read from handler.config
                // and returned as they are.
                var deviceGatewayUrl = handler.config.DeviceGatewayUrl;
                return CoreMsg.CoreMsgResponse.NewDeviceGatewayUrl(
                        new OkResponse<CoreMsg.DeviceGatewayUrlResponse>(new CoreMsg.DeviceGatewayUrlResponse(deviceGatewayUrl)));
            }
            case 12:
            {
                var filePath = handler.config.OsQueryPath;
                return CoreMsg.CoreMsgResponse.NewFilePath(
                        new OkResponse<CoreMsg.FilePathResponse>(
                                new CoreMsg.FilePathResponse(new CoreMsg.HostFilePath(PathType.OsQuery, filePath))
                        )
                    );
            }
            case 26:
                // Notifies the application that credential state changed, then acknowledges with
                // an empty success response.
                ApplicationDelegates.credentialStateChanged();
                return CoreMsg.CoreMsgResponse.NewUnit(new OkResponse<Microsoft.FSharp.Core.Unit>(null));
            case 27: {
                // The key source is Hal in every case.
                var keySource = CoreMsg.CryptoSource.Hal;
                // Software key storage is forced when Crypto.forceSoftware is set or
                // sharedProfiles() returns true; otherwise the strategy is TEE if available.
                var keyShareStrategy = (Crypto.forceSoftware || Crypto.sharedProfiles() ? CoreMsg.KeyStorageStrategy.ForceSoftware : CoreMsg.KeyStorageStrategy.TeeIfAvailable);
                // Only the PgpEnabled and SecureFleetEnabled entries of these flags are sent to
                // the core.
                var optimizelyFlags = ApplicationDelegates.getOptimizelyFlags();
                var autoProxyingEnabled = ApplicationDelegates.getAutoProxySupport();

                // The arguments are positional for the ClientEnvironment constructor, so their
                // order must match it. The two empty strings fill the positions between
                // UnattestedEventUrl and KeyMakerSocketFileName.
                return CoreMsg.CoreMsgResponse.NewClientEnvironment(
                    new OkResponse<CoreMsg.ClientEnvironmentResponse>(
                        new CoreMsg.ClientEnvironmentResponse(
                            new CoreMsg.ClientEnvironment(
                                keySource,
                                keyShareStrategy,
                                optimizelyFlags[OptimizelyFlag.PgpEnabled],
                                optimizelyFlags[OptimizelyFlag.SecureFleetEnabled],
                                EndPointVars.GdcURL,
                                EndPointVars.AuthBaseUrl,
                                EndPointVars.KeyMakerURIScheme,
                                EndPointVars.KeyMakerAllowedDomains,
                                EndPointVars.UnattestedEventUrl,
                                "",
                                "",
                                EndPointVars.KeyMakerSocketFileName,
                                autoProxyingEnabled,
                                EndPointVars.DesktopLoginAuthBaseUrl
                            )
                        )
                    )
                );
            }
            case 28: {
                var credentialRequest = (HostMsg.HostMsgRequest.SelectCredential)request;
                var coreCredentialsToSelectFrom = credentialRequest.item.credentials;
                // Each offered credential is down-converted with downConvertCredentialV0, in the
                // original order, before the application chooses one.
                var coreCredentials = coreCredentialsToSelectFrom.Select(cred =>
                        CoreClient.downConvertCredentialV0(cred))
                    .ToArray();

                // An Error result becomes a generic error response carrying its text; Ok carries
                // the chosen credential id.
                var selectedCredentialResult = ApplicationDelegates.selectCredential(coreCredentials);

                return selectedCredentialResult.IsError
                    ? CoreMsg.CoreMsgResponse.NewError(new ErrResponse<string>(selectedCredentialResult.ErrorValue))
                    : CoreMsg.CoreMsgResponse.NewSelectedCredentialId(
                        new OkResponse<CoreMsg.SelectedCredentialIdResponse>(
                            new CoreMsg.SelectedCredentialIdResponse(selectedCredentialResult.ResultValue)));
            }
            case 29:
            {
                var credentialRequest = (HostMsg.HostMsgRequest.SelectCredentialV1)request;
                var coreCredentialsToSelectFrom = credentialRequest.item.credentials;
                // Same flow as case 28, using downConvertCredentialV1 and selectCredentialV1.
                var coreCredentials = coreCredentialsToSelectFrom.Select(cred =>
                    CoreClient.downConvertCredentialV1(cred)).ToArray();

                var selectedCredentialResult = ApplicationDelegates.selectCredentialV1(coreCredentials);

                return selectedCredentialResult.IsError
                    ? CoreMsg.CoreMsgResponse.NewError(new ErrResponse<string>(selectedCredentialResult.ErrorValue))
                    : CoreMsg.CoreMsgResponse.NewSelectedCredentialId(
                        new OkResponse<CoreMsg.SelectedCredentialIdResponse>(
                            new CoreMsg.SelectedCredentialIdResponse(selectedCredentialResult.ResultValue)));
            }
            case 31:
            {
                var credentialsRequest = (HostMsg.HostMsgRequest.DuplicateCredentialBehavior)request;
                var csp = credentialsRequest.item.nameOfCsp;
                // If a credential is already enrolled for the named CSP, the answer is the Fail
                // behavior; otherwise it is Overwrite. Both are sent as the ToString text of the
                // DuplicateCredentialBehavior value.
                var isExists = ApplicationDelegates.isCredentialEnrolled(csp);

                return isExists ? 
                    CoreMsg.CoreMsgResponse.NewDuplicateCredentialBehavior(
                        new OkResponse<CoreMsg.DuplicateCredentialBehaviorRespone>(
                            new CoreMsg.DuplicateCredentialBehaviorRespone(CoreMsg.DuplicateCredentialBehavior.Fail.ToString()))) :
                    CoreMsg.CoreMsgResponse.NewDuplicateCredentialBehavior(
                        new OkResponse<CoreMsg.DuplicateCredentialBehaviorRespone>(
                            new CoreMsg.DuplicateCredentialBehaviorRespone(CoreMsg.DuplicateCredentialBehavior.Overwrite.ToString())));
            }
            case 34:
            {
                var import = (HostMsg.HostMsgRequest.ImportV3State)request;
                var importUnpacked = import.item;
                // Import needs both ClientDelegates and onImportV3StateDelegate to be Some. The
                // delegate receives v3Data, route, index, numStates and state, in that order.
                var onImport = unwrapOption(unwrapOption(clientDelegatesOption).onImportV3StateDelegate);
                onImport.Invoke(importUnpacked.v3Data, importUnpacked.route, importUnpacked.index, importUnpacked.numStates, importUnpacked.state);
                return CoreMsg.CoreMsgResponse.NewUnit(new OkResponse<Microsoft.FSharp.Core.Unit>(null));
            }
            case 35:
            {
                var export = (HostMsg.HostMsgRequest.ExportV3State)request;
                var exportUnpacked = export.item;
                // Export needs both ClientDelegates and onExportV3StateDelegate to be Some; only
                // route and state are passed on.
                var onExport = unwrapOption(unwrapOption(clientDelegatesOption).onExportV3StateDelegate);
                onExport.Invoke(exportUnpacked.route, exportUnpacked.state);
                return CoreMsg.CoreMsgResponse.NewUnit(new OkResponse<Microsoft.FSharp.Core.Unit>(null));
            }
            // Any tag not listed above yields a plain "Not Implemented" error rather than an
            // exception.
            default:
                return CoreMsg.CoreMsgResponse.NewError(new ErrResponse<string>("Not Implemented"));
        }
    }


    /// <summary>
    /// Entry point for a host request. It records the request either as a performance span or as a
    /// debug line, runs it through runCallbacks, finishes any span and logs the response. The
    /// request text comes from describeRequest, while the response is logged through its own
    /// ToString.
    /// </summary>
    public static CoreMsg.CoreMsgResponse handleCallbacks(CallbackHandler handler, HostMsg.HostMsgRequest request,
        FSharpOption<ClientDelegates> clientDelegatesOption)
    {
        FSharpOption<PerformanceEvent> span = null;
        // With the verbose flag on, the description is split at its first '{' into a span name and
        // span details. For "VerifyPivPin { <redacted> }" the brace is at index 13, giving the
        // name "VerifyPivPin" and the details "{ <redacted> }".
        if (ApplicationDelegates.getSentryVerboseFlag())
        {
            string text = Callbacks.describeRequest(request);
            int num = text.IndexOf('{');
            string text2 = text;
            string text3 = "";
            // A brace at index 0, or no brace at all (-1), leaves the whole text as the name and
            // the details empty.
            if (num > 0)
            {
                text2 = text.Substring(0, num).Trim();
                text3 = text.Substring(num).Trim();
            }

            span = PerformanceAuth.startAuthSpanWithDescription(text2, text3);
            // If no span could be started, the request is written to the debug log instead, so it
            // is still recorded once.
            if (span == null)
            {
                Log.WriteDebug("HostMsg Request: " + text);
            }
        }
        else
        {
            Log.WriteDebug("HostMsg Request: " + Callbacks.describeRequest(request));
        }

        // The span covers only the runCallbacks call and is finished once the response has been
        // built.
        CoreMsg.CoreMsgResponse result = Callbacks.runCallbacks(handler, request, clientDelegatesOption);
        if (span != null)
        {
            PerformanceAuth.finishAuthSpan(span);
        }

        Log.WriteDebug("HostMsg Response: " + result);
        return result;
    }

    /// <summary>
    /// Immutable record holding the three export notification callbacks used by runCallbacks cases
    /// 22 to 24. Equality and hashing go field by field, so two records are equal only when each
    /// pair of delegates compares equal.
    /// </summary>
    [System.Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class ExportDelegates : System.IEquatable<Callbacks.ExportDelegates>, System.Collections.IStructuralEquatable
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal Callbacks.OnExportStartedDelegate _onExportStarted;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal Callbacks.OnExportTokenTimeoutDelegate _onExportTokenTimeout;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal Callbacks.OnExportRequestReceivedDelegate _onExportRequestReceived;

        /// <summary>
        /// The CompilationMapping field indices fix the record's field order: started, token
        /// timeout, request received.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public Callbacks.OnExportStartedDelegate onExportStarted
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this._onExportStarted;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public Callbacks.OnExportTokenTimeoutDelegate onExportTokenTimeout
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this._onExportTokenTimeout;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public Callbacks.OnExportRequestReceivedDelegate onExportRequestReceived
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this._onExportRequestReceived;
            }
        }

        /// <summary>
        /// Stores the three delegates exactly as given.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(Callbacks.ExportDelegates))]
        public ExportDelegates(Callbacks.OnExportStartedDelegate onExportStarted, Callbacks.OnExportTokenTimeoutDelegate onExportTokenTimeout, Callbacks.OnExportRequestReceivedDelegate onExportRequestReceived)
        {
            this._onExportStarted = onExportStarted;
            this._onExportTokenTimeout = onExportTokenTimeout;
            this._onExportRequestReceived = onExportRequestReceived;
        }

        /// <summary>
        /// Formats with the %+A structured format, which prints the record together with its field
        /// names.
        /// </summary>
        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Callbacks.ExportDelegates, string>>(new PrintfFormat<FSharpFunc<Callbacks.ExportDelegates, string>, Microsoft.FSharp.Core.Unit, string, string, Callbacks.ExportDelegates>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Combines the field hashes in reverse order, starting with request received. Each step
        /// folds the previous value, shifted left 6 and right 2, into the sum together with a fixed
        /// constant.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                int num = 0;
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Callbacks.OnExportRequestReceivedDelegate>(comp, this._onExportRequestReceived) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Callbacks.OnExportTokenTimeoutDelegate>(comp, this._onExportTokenTimeout) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Callbacks.OnExportStartedDelegate>(comp, this._onExportStarted) + ((num << 6) + (num >> 2)));
                return num;
            }

            return 0;
        }

        /// <summary>
        /// Uses F#'s generic equality comparer, so the parameterless hash agrees with the
        /// parameterless Equals.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Compares the fields in declaration order and stops at the first mismatch; a null obj
        /// gives false.
        /// </summary>
        public bool Equals(Callbacks.ExportDelegates obj, System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Callbacks.OnExportStartedDelegate>(comp, this._onExportStarted, obj._onExportStarted))
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Callbacks.OnExportTokenTimeoutDelegate>(comp, this._onExportTokenTimeout, obj._onExportTokenTimeout))
                        {
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Callbacks.OnExportRequestReceivedDelegate>(comp, this._onExportRequestReceived, obj._onExportRequestReceived);
                        }

                        return false;
                    }

                    return false;
                }

                return false;
            }

            return obj == null;
        }

        /// <summary>
        /// Any argument that is not an ExportDelegates, including null, returns false.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            Callbacks.ExportDelegates exportDelegates = obj as Callbacks.ExportDelegates;
            if (exportDelegates != null)
            {
                return this.Equals(exportDelegates, comp);
            }

            return false;
        }

        /// <summary>
        /// Uses F#'s ER equality for each field instead of a supplied comparer.
        /// </summary>
        public bool Equals(Callbacks.ExportDelegates obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Callbacks.OnExportStartedDelegate>(this._onExportStarted, obj._onExportStarted))
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Callbacks.OnExportTokenTimeoutDelegate>(this._onExportTokenTimeout, obj._onExportTokenTimeout))
                        {
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Callbacks.OnExportRequestReceivedDelegate>(this._onExportRequestReceived, obj._onExportRequestReceived);
                        }

                        return false;
                    }

                    return false;
                }

                return false;
            }

            return obj == null;
        }

        public sealed override bool Equals(object obj)
        {
            Callbacks.ExportDelegates exportDelegates = obj as Callbacks.ExportDelegates;
            if (exportDelegates != null)
            {
                return this.Equals(exportDelegates);
            }

            return false;
        }
    }

    /// <summary>
    /// Immutable record of the callbacks a client can provide to runCallbacks. Every callback
    /// except onLogDelegate is an F# option. runCallbacks invokes whichever one a request needs and
    /// throws through unwrapOption when that option is None.
    /// </summary>
    [System.Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class ClientDelegates : System.IEquatable<Callbacks.ClientDelegates>, System.Collections.IStructuralEquatable
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal FSharpOption<Callbacks.ExportDelegates> _exportDelegates;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal FSharpOption<Callbacks.OnAskDelegate> _onAskDelegate;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal FSharpOption<Callbacks.OnVerifyUserDelegate> _onVerifyUserDelegate;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal FSharpOption<Callbacks.OnVerifyPivPinDelegate> _onVerifyPivPinDelegate;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal FSharpOption<Callbacks.OnLayeredAuthUrlDelegate> _onLayeredAuthUrlDelegate;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal FSharpOption<Callbacks.OnStatusDelegate> _onStatusDelegate;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal FSharpOption<Callbacks.OnImportV3StateDelegate> _onImportV3StateDelegate;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal FSharpOption<Callbacks.OnExportV3StateDelegate> _onExportV3StateDelegate;

        /// <summary>
        /// The log delegate is the only field not wrapped in an option; the Log case invokes it
        /// directly.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal Callbacks.OnLogDelegate _onLogDelegate;

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public FSharpOption<Callbacks.ExportDelegates> exportDelegates
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this._exportDelegates;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpOption<Callbacks.OnAskDelegate> onAskDelegate
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this._onAskDelegate;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public FSharpOption<Callbacks.OnVerifyUserDelegate> onVerifyUserDelegate
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this._onVerifyUserDelegate;
            }
        }

        /// <summary>
        /// The property is spelled onVerifyPivPinDelgate to match the constructor parameter;
        /// runCallbacks case 5 reads the PIN delegate through it.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public FSharpOption<Callbacks.OnVerifyPivPinDelegate> onVerifyPivPinDelgate
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this._onVerifyPivPinDelegate;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 4)]
        public FSharpOption<Callbacks.OnLayeredAuthUrlDelegate> onLayeredAuthUrlDelegate
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this._onLayeredAuthUrlDelegate;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 5)]
        public FSharpOption<Callbacks.OnStatusDelegate> onStatusDelegate
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this._onStatusDelegate;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 6)]
        public FSharpOption<Callbacks.OnImportV3StateDelegate> onImportV3StateDelegate
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this._onImportV3StateDelegate;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 7)]
        public FSharpOption<Callbacks.OnExportV3StateDelegate> onExportV3StateDelegate
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this._onExportV3StateDelegate;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 8)]
        public Callbacks.OnLogDelegate onLogDelegate
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this._onLogDelegate;
            }
        }

        /// <summary>
        /// Arguments are stored in the given order; a null option argument means None for that
        /// callback.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(Callbacks.ClientDelegates))]
        public ClientDelegates(FSharpOption<Callbacks.ExportDelegates> exportDelegates, FSharpOption<Callbacks.OnAskDelegate> onAskDelegate, FSharpOption<Callbacks.OnVerifyUserDelegate> onVerifyUserDelegate, FSharpOption<Callbacks.OnVerifyPivPinDelegate> onVerifyPivPinDelgate, FSharpOption<Callbacks.OnLayeredAuthUrlDelegate> onLayeredAuthUrlDelegate, FSharpOption<Callbacks.OnStatusDelegate> onStatusDelegate, FSharpOption<Callbacks.OnImportV3StateDelegate> onImportV3StateDelegate, FSharpOption<Callbacks.OnExportV3StateDelegate> onExportV3StateDelegate, Callbacks.OnLogDelegate onLogDelegate)
        {
            this._exportDelegates = exportDelegates;
            this._onAskDelegate = onAskDelegate;
            this._onVerifyUserDelegate = onVerifyUserDelegate;
            this._onVerifyPivPinDelegate = onVerifyPivPinDelgate;
            this._onLayeredAuthUrlDelegate = onLayeredAuthUrlDelegate;
            this._onStatusDelegate = onStatusDelegate;
            this._onImportV3StateDelegate = onImportV3StateDelegate;
            this._onExportV3StateDelegate = onExportV3StateDelegate;
            this._onLogDelegate = onLogDelegate;
        }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Callbacks.ClientDelegates, string>>(new PrintfFormat<FSharpFunc<Callbacks.ClientDelegates, string>, Microsoft.FSharp.Core.Unit, string, string, Callbacks.ClientDelegates>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Hands the work to hashClientDelegates, passing null for its unit parameter.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                return Callbacks.hashClientDelegates(comp, this, null);
            }

            return 0;
        }

        public sealed override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Checks the export delegates option first; only if those match is the rest of the
        /// comparison passed to equalsClientDelegatesWithComparer.
        /// </summary>
        public bool Equals(Callbacks.ClientDelegates obj, System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<Callbacks.ExportDelegates>>(comp, this._exportDelegates, obj._exportDelegates))
                    {
                        return Callbacks.equalsClientDelegatesWithComparer(this, obj, comp, null);
                    }

                    return false;
                }

                return false;
            }

            return obj == null;
        }

        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            Callbacks.ClientDelegates clientDelegates = obj as Callbacks.ClientDelegates;
            if (clientDelegates != null)
            {
                return this.Equals(clientDelegates, comp);
            }

            return false;
        }

        /// <summary>
        /// The field comparison is left to equalsClientDelegates.
        /// </summary>
        public bool Equals(Callbacks.ClientDelegates obj)
        {
            if (this != null)
            {
                return Callbacks.equalsClientDelegates(this, obj, null);
            }

            return obj == null;
        }

        /// <summary>
        /// Any argument that is not a ClientDelegates, including null, returns false.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            Callbacks.ClientDelegates clientDelegates = obj as Callbacks.ClientDelegates;
            if (clientDelegates != null)
            {
                return this.Equals(clientDelegates);
            }

            return false;
        }
    }

    /// <summary>
    /// Called for Ask requests with the username and the proof method. Ok(bool) goes back to the
    /// core as a Bool response, and Error as a VerifyUserErrorString.
    /// </summary>
    [System.Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public delegate CaltaBex.Result<bool, CoreMsg.VerifyUserError> OnAskDelegate(string p0, HostMsg.ProofMethod p1);

    /// <summary>
    /// Receives the first element of the ExportRequestReceived message tuple.
    /// </summary>
    [System.Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public delegate void OnExportRequestReceivedDelegate(string p0);

    /// <summary>
    /// Receives the message text of an ExportStarted request.
    /// </summary>
    [System.Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public delegate void OnExportStartedDelegate(string p0);

    /// <summary>
    /// Receives the message text of an ExportTokenTimeout request.
    /// </summary>
    [System.Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public delegate void OnExportTokenTimeoutDelegate(string p0);

    /// <summary>
    /// Receives the route and state from ExportV3State requests.
    /// </summary>
    [System.Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public delegate void OnExportV3StateDelegate(string p0, HostMsg.EnumState p1);

    /// <summary>
    /// Receives v3Data, route, index, numStates and state from ImportV3State requests, in that
    /// order.
    /// </summary>
    [System.Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public delegate void OnImportV3StateDelegate(string p0, string p1, int p2, int p3, HostMsg.EnumState p4);

    /// <summary>
    /// Receives authUrl, loginToken, appStatus and userOrgId; after it returns, the core is
    /// answered with the fixed "Unit" string.
    /// </summary>
    [System.Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public delegate void OnLayeredAuthUrlDelegate(string p0, string p1, HostMsg.HostDelegateStatus p2, string p3);

    /// <summary>
    /// Receives the message of each Log request.
    /// </summary>
    [System.Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public delegate void OnLogDelegate(string p0);

    /// <summary>
    /// Invoked for ListenStatus requests with the request's busy value.
    /// </summary>
    [System.Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public delegate void OnStatusDelegate(string p0);

    /// <summary>
    /// Receives the token, then the pin; an Ok string becomes the VerifyPivPinResponse payload.
    /// </summary>
    [System.Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public delegate CaltaBex.Result<string, CoreMsg.VerifyUserError> OnVerifyPivPinDelegate(string p0, string p1);

    /// <summary>
    /// Receives shouldUsePasswordFirst; an Ok VerifyUserResponse is passed to the core unchanged.
    /// </summary>
    [System.Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public delegate CaltaBex.Result<CoreMsg.VerifyUserResponse, CoreMsg.VerifyUserError> OnVerifyUserDelegate(bool p0);
}
