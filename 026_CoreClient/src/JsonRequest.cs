/*
 * Turns Newtonsoft.Json tokens into F# Result values that hold HostMsg request records, or a
 * JsonError when a token has the wrong shape. Small helpers turn one-element parsers into array or
 * pair parsers through Json.parseArray and Json.parseArrayAsPair. The record parsers chain
 * Json.read calls over a JsonResultBuilder that starts from the token and an empty dictionary,
 * then give Json.toResult a constructor lambda that fetches each field by the same key with
 * Json.retrieve. parseHostMsgRequest is the entry point: the first property of the object names
 * the message and its value is the payload, which goes to a matching helper or to
 * parseAuthenticationPromptRequest, parsePathType or parseStringBytePairObject. Unknown names and
 * missing payloads give an Ok NotImplemented request, while payload parse errors come back as the
 * result's error.
 */
using System;
using System.Collections.Generic;
using static EltaRio.Basic;
using Microsoft.FSharp.Core;
using Newtonsoft.Json.Linq;
using static CoreClient.Json;

namespace CoreClient
{
    public static partial class JsonRequest
    {
        public static FSharpResult<string[], JsonError> parseStringArray(JToken json)
        {
            // Json.parseArray applies the element parser to each item and returns a Result over
            // the whole array, so the caller gets either every string or a single JsonError.
            // FuncConvert.FromFunc turns the C# lambda into the F# function value that parseArray
            // takes.
            return Json.parseArray(FuncConvert.FromFunc((JToken json) => Json.parseAs<string>(json)), json);
        }

        public static FSharpResult<byte[], JsonError> parseByteArray(JToken json)
        {
            // Same array pattern as parseStringArray, except each element must parse through
            // Json.parseAs<byte>. Sign, Encrypt and Decrypt in parseHostMsgRequest use this method
            // for the second half of their pair payload. The PutCert case builds the same byte
            // parser inline, so a change to byte handling has to be made in both places.
            return Json.parseArray(FuncConvert.FromFunc((JToken json) => Json.parseAs<byte>(json)), json);
        }

        public static FSharpResult<HostMsg.CoreCredentialV0[], JsonError> parseCoreCredentialV0Array(JToken json)
        {
            // Each element goes through JsonCredential.parseCoreCredentialV0. The SelectCredential
            // case in parseHostMsgRequest builds this same array parser inline instead of calling
            // this method.
            return Json.parseArray(FuncConvert.FromFunc((JToken json) => JsonCredential.parseCoreCredentialV0(json)), json);
        }

        public static FSharpResult<HostMsg.CoreCredentialV1[], JsonError> parseCoreCredentialV1Array(JToken json)
        {
            // Each element goes through JsonCredential.parseCoreCredentialV1. The
            // SelectAuthNCredential case builds the same parser inline and wraps the result in the
            // SelectCredentialV1 variant.
            return Json.parseArray(FuncConvert.FromFunc((JToken json) => JsonCredential.parseCoreCredentialV1(json)), json);
        }

        public static FSharpResult<HostMsg.FeatureFlags[], JsonError> parseFeatureFlagArray(JToken json)
        {
            // parseFeatureFlag is called with JToken as its explicit type argument for every
            // element. The CheckFeatureFlags case repeats this exact parser inline.
            return Json.parseArray(FuncConvert.FromFunc((JToken json) => parseFeatureFlag<JToken>(json)), json);
        }

        public static FSharpResult<Tuple<string,byte[]>, JsonError> parseStringBytePairArray(JToken json)
        {
            // The result type is a single Tuple<string, byte[]>. Json.parseArrayAsPair parses the
            // first part with Json.parseAs<string> and the second with parseByteArray. This
            // matches the inline parser in the Sign, Encrypt and Decrypt cases.
            return Json.parseArrayAsPair<string, byte[]>(FuncConvert.FromFunc((JToken json) => Json.parseAs<string>(json)), FuncConvert.FromFunc((JToken json) => parseByteArray(json)), json);
        }

        public static FSharpResult<PromptDetails, JsonError> parsePromptDetails(JToken json)
        {
            // C# evaluates arguments before the call, so the innermost Json.read runs first. The
            // builder starts as NewValid with the token and an empty dictionary, "label" is read
            // into it, then "detail", and only then is the builder handed to Json.toResult. Each
            // key passed to Json.retrieve in the lambda must match a key read in the chain.
            // PromptDetails takes label first and detail second.
            return Json.toResult(FuncConvert.FromFunc((Json.JsonResultBuilder b) =>
                new PromptDetails(Json.retrieve<string>("label", b),
                                  Json.retrieve<string>("detail", b))),
                Json.read<string>("detail", FuncConvert.FromFunc((JToken json) => Json.parseAs<string>(json)),
                    Json.read<string>("label",
                        FuncConvert.FromFunc((JToken json) => Json.parseAs<string>(json)), Json.JsonResultBuilder.NewValid(json, new Dictionary<string,object>()))));
        }

        public static FSharpResult<HostMsg.AskRequest, JsonError> parseAskV2Request(JToken json)
        {
            // Reads "operation" as a string, then "proof_method" through parseAskProofMethod. The
            // AskV2 case of parseHostMsgRequest calls this method. The plain Ask case has no
            // proof_method and fixes the proof method to BiometricOrPassword.
            return Json.toResult(FuncConvert.FromFunc((Json.JsonResultBuilder b) =>
                    new HostMsg.AskRequest(Json.retrieve<string>("operation", b),
                        Json.retrieve<HostMsg.ProofMethod>("proof_method", b))),
                Json.read<HostMsg.ProofMethod>("proof_method", FuncConvert.FromFunc((JToken json) => parseAskProofMethod<JToken>(json)),
                    Json.read<string>("operation",
                        FuncConvert.FromFunc((JToken json) => Json.parseAs<string>(json)), Json.JsonResultBuilder.NewValid(json, new Dictionary<string,object>()))));
        }

        public static FSharpResult<HostMsg.VerifyUserRequest, JsonError> parseVerifyUserRequest(JToken json)
        {
            // Expects an object holding one boolean field, "biometric_required". For example,
            // {"biometric_required": true} yields VerifyUserRequest(true). The VerifyUser case in
            // parseHostMsgRequest reads a bare boolean payload and does not call this method.
            return Json.toResult(
                FuncConvert.FromFunc((Json.JsonResultBuilder b) => new HostMsg.VerifyUserRequest(Json.retrieve<bool>("biometric_required", b))),
                Json.read<bool>("biometric_required", FuncConvert.FromFunc((JToken json) => Json.parseAs<bool>(json)), Json.JsonResultBuilder.NewValid(json, new Dictionary<string,object>())));
        }

        public static FSharpResult<HostMsg.LayeredAuthUrlRequest, JsonError> parseLayeredAuthUrlRequest(JToken json)
        {
            // Fields are read innermost first, in the order url, short_code, status, auth_state,
            // and the LayeredAuthUrlRequest constructor takes them in that same order. status is
            // parsed directly with Json.parseAs<HostMsg.HostDelegateStatus> rather than through a
            // dedicated enum parser.
            return Json.toResult(
                FuncConvert.FromFunc((Json.JsonResultBuilder b) => new HostMsg.LayeredAuthUrlRequest(Json.retrieve<string>("url", b),
                    Json.retrieve<string>("short_code", b), Json.retrieve<HostMsg.HostDelegateStatus>("status", b),
                    Json.retrieve<string>("auth_state", b))),
                Json.read<string>("auth_state", FuncConvert.FromFunc((JToken json) => Json.parseAs<string>(json)),
                    Json.read<HostMsg.HostDelegateStatus>("status",
                        FuncConvert.FromFunc((JToken json) => Json.parseAs<HostMsg.HostDelegateStatus>(json)),
                        Json.read<string>("short_code", FuncConvert.FromFunc((JToken json) => Json.parseAs<string>(json)),
                            Json.read<string>("url", FuncConvert.FromFunc((JToken json) => Json.parseAs<string>(json)),
                                Json.JsonResultBuilder.NewValid(json, new Dictionary<string,object>()))))));
        }

        public static FSharpResult<HostMsg.VerifyPivPinRequest, JsonError> parseAskPivPinRequest(JToken json)
        {
            // Builds a VerifyPivPinRequest from "device_id" then "tenant_id", read in that order
            // and passed to the constructor in that order. The VerifyPivPin case of
            // parseHostMsgRequest uses this method.
            return Json.toResult(
                FuncConvert.FromFunc((Json.JsonResultBuilder b) => new HostMsg.VerifyPivPinRequest(Json.retrieve<string>("device_id", b),
                    Json.retrieve<string>("tenant_id", b))),
                Json.read<string>("tenant_id", FuncConvert.FromFunc((JToken json) => Json.parseAs<string>(json)),
                    Json.read<string>("device_id", FuncConvert.FromFunc((JToken json) => Json.parseAs<string>(json)), Json.JsonResultBuilder.NewValid(json, new Dictionary<string,object>()))));
        }

        public static FSharpResult<HostMsg.ImportV3State, JsonError> parseImportV3State(JToken json)
        {
            // The lambda first pulls url, token and both timeouts into locals, then builds
            // ImportV3State with state in third position. The constructor order (url, token,
            // state, timeout_sec, timeout_total) therefore differs from the read order (url,
            // token, timeout_sec, timeout_total, state). Keep that in mind when adding or moving a
            // field.
            return Json.toResult(FuncConvert.FromFunc((Json.JsonResultBuilder b) => {
                var url = Json.retrieve<string>("url", b);
                var token = Json.retrieve<string>("token", b);
                // Both timeouts are read with Json.parseAs<int>. This method adds no range check
                // of its own, so any integer that call accepts reaches ImportV3State as given.
                var timeoutSec = Json.retrieve<int>("timeout_sec", b);
                var timeoutTotal = Json.retrieve<int>("timeout_total", b);
                return new HostMsg.ImportV3State(url, token, Json.retrieve<HostMsg.EnumState>("state", b),
                    timeoutSec, timeoutTotal);
            }),
                Json.read<HostMsg.EnumState>("state", FuncConvert.FromFunc((JToken json) => Json.parseAs<HostMsg.EnumState>(json)),
                    Json.read<int>("timeout_total", FuncConvert.FromFunc((JToken json) => Json.parseAs<int>(json)),
                        Json.read<int>("timeout_sec", FuncConvert.FromFunc((JToken json) => Json.parseAs<int>(json)),
                            Json.read<string>("token", FuncConvert.FromFunc((JToken json) => Json.parseAs<string>(json)),
                                Json.read<string>("url", FuncConvert.FromFunc((JToken json) => Json.parseAs<string>(json)),
                        Json.JsonResultBuilder.NewValid(json, new Dictionary<string,object>())))))));
        }

        public static FSharpResult<HostMsg.ExportV3State, JsonError> parseExportV3State(JToken json)
        {
            // Reads "credential_id" then "state", and ExportV3State takes them in that order.
            // state goes through the same Json.parseAs<HostMsg.EnumState> call that
            // parseImportV3State uses.
            return Json.toResult(
                FuncConvert.FromFunc((Json.JsonResultBuilder b) => new HostMsg.ExportV3State(Json.retrieve<string>("credential_id", b),
                    Json.retrieve<HostMsg.EnumState>("state", b))),
                Json.read<HostMsg.EnumState>("state", FuncConvert.FromFunc((JToken json) => Json.parseAs<HostMsg.EnumState>(json)),
                    Json.read<string>("credential_id",
                        FuncConvert.FromFunc((JToken json) => Json.parseAs<string>(json)), Json.JsonResultBuilder.NewValid(json, new Dictionary<string,object>()))));
        }

        public static FSharpResult<HostMsg.HostMsgRequest, JsonError> parseHostMsgRequest(JToken json)
        {
            // Json.firstProperty returns an F# option, and an F# None option is represented as
            // null, which the check below relies on. When it is present, Item1 is the property
            // name used as the message type and Item2 holds the payload. Item2 is null-checked
            // before its Value is used.
            var msgTypeOption = Json.firstProperty(json);

            // This method reads nothing past the first property, so any other properties in the
            // object are ignored.
            if (msgTypeOption != null)
            {
                var msgType = msgTypeOption.Value;
                // Declared once above the switch and assigned only in the ListenStatus, DeleteKey,
                // GetCert and PublicKey cases, each time just before it is used.
                string credId;
                // Every case returns on each of its paths, so no section falls through. A name
                // that no case lists reaches the NotImplemented return after the switch. For
                // example, {"Foo": 1} gives Ok(NotImplemented("Foo")) rather than an error.
                switch (msgType.Item1)
                {
                    // CredentialStateChanged, ClientEnvironment, GetDeviceInfo and
                    // GetDeviceGatewayUrl carry no payload. Whatever value sits under the name is
                    // not inspected.
                    case "CredentialStateChanged":
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(HostMsg.HostMsgRequest
                            .CredentialStateChanged);

                    case "ClientEnvironment":
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(HostMsg.HostMsgRequest
                            .ClientEnvironment);
                    case "GetDeviceInfo":
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(HostMsg.HostMsgRequest
                            .GetDeviceInfo);
                    case "GetDeviceGatewayUrl":
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(HostMsg.HostMsgRequest
                            .GetDeviceGatewayUrl);

                    case "ListenStatus":
                        // A missing payload is not treated as an error. It gives NotImplemented
                        // carrying the message name, the same result an unknown name gets. Every
                        // case that takes a payload follows this rule.
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            // The ListenStatus payload is a single JSON string, taken as the
                            // credential id.
                            var r = Json.parseAs<string>(jsonString);
                            // If the payload has the wrong type, the JsonError from the parse is
                            // returned here and the NotImplemented fallback does not apply. Every
                            // payload case checks IsError the same way before reading ResultValue.
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            credId = r.ResultValue;
                            return
                                FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewListenStatus(
                                        new HostMsg.ListenStatusRequest(credId)));
                        }

                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The DeleteKey payload is a single JSON string holding the credential id.
                    case "DeleteKey":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseAs<string>(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            credId = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewDeleteKey(new HostMsg.DeleteKeyRequest(credId)));
                        }
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The DeleteCerts payload is a JSON array of strings. Json.parseArray returns
                    // either the whole string array or one JsonError, so a single bad element
                    // rejects the whole request.
                    case "DeleteCerts":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseArray(FuncConvert.FromFunc((JToken json) => Json.parseAs<string>(json)), jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var credIds = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewDeleteCerts(new HostMsg.DeleteCertsRequest(credIds)));
                        }
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The Ask payload holds only the operation string, and the proof method is
                    // fixed. For example, {"Ask": "x"} becomes Ask(AskRequest("x",
                    // BiometricOrPassword)).
                    case "Ask":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseAs<string>(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var op = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewAsk(new HostMsg.AskRequest(op, HostMsg.ProofMethod.BiometricOrPassword)));
                        }
                        // NOTE: the lack of Json content in the value is not expected to happen
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // AskV2 carries an object with operation and proof_method, parsed by
                    // parseAskV2Request. It ends in the same Ask variant as the Ask case, so the
                    // request value does not record which of the two forms arrived.
                    case "AskV2":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = parseAskV2Request(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var request = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewAsk(request));
                        }
                        // NOTE: the lack of Json content in the value is not expected to happen
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The VerifyUser payload is a bare JSON boolean, for example {"VerifyUser":
                    // true}, rather than the biometric_required object that parseVerifyUserRequest
                    // reads.
                    case "VerifyUser":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseAs<bool>(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var value = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewVerifyUser(new HostMsg.VerifyUserRequest(value)));
                        }
                        // NOTE: the lack of Json content in the value is not expected to happen
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The VerifyPivPin payload is an object with device_id and tenant_id. The
                    // parsed record goes straight into the variant without another wrapper.
                    case "VerifyPivPin":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = parseAskPivPinRequest(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var value = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(HostMsg.HostMsgRequest.NewVerifyPivPin(value));
                        }
                        // NOTE: the lack of Json content in the value is not expected to happen
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The LayeredAuthUrl payload is the four-field object read by
                    // parseLayeredAuthUrlRequest. Its result is used directly as the variant's
                    // value.
                    case "LayeredAuthUrl":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = parseLayeredAuthUrlRequest(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var value = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(HostMsg.HostMsgRequest.NewLayeredAuthUrl(value));
                        }
                        // NOTE: the lack of Json content in the value is not expected to happen
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The Log payload is a single JSON string, wrapped in LogRequest.
                    case "Log":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseAs<string>(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var value = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(HostMsg.HostMsgRequest.NewLog(new HostMsg.LogRequest(value)));
                        }
                        // NOTE: the lack of Json content in the value is not expected to happen
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The GetCert payload is a single JSON string holding the credential id, the
                    // same shape as DeleteKey and PublicKey.
                    case "GetCert":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseAs<string>(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            credId = r.ResultValue;
                            return
                                FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewGetCert(new HostMsg.GetCertRequest(credId)));
                        }

                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(HostMsg.HostMsgRequest
                            .NewNotImplemented(msgType.Item1));
                        // The PutCert payload is a JSON array of byte values, parsed inline the
                        // same way as parseByteArray. The resulting byte[] goes into
                        // PutCertRequest.
                        case "PutCert":
                            if (msgType.Item2 != null)
                            {
                                var jsonString = msgType.Item2.Value;
                                var r = Json.parseArray(FuncConvert.FromFunc((JToken json) => Json.parseAs<byte>(json)), jsonString);
                                if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                                var idContainer = r.ResultValue;
                                return
                                    FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                        HostMsg.HostMsgRequest.NewPutCert(new HostMsg.PutCertRequest(idContainer)));
                            }

                            // NOTE: the lack of Json content in the value is not expected to happen
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The AuthenticationPrompt payload is parsed by
                    // parseAuthenticationPromptRequest, and its result becomes the variant's value
                    // unchanged.
                    case "AuthenticationPrompt":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = parseAuthenticationPromptRequest(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var request = r.ResultValue;
                            return
                                FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewAuthenticationPrompt(request));
                        }

                        // NOTE: the lack of Json content in the value is not expected to happen
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The GetFilePath payload is parsed by parsePathType, and the result is
                    // wrapped in HostMsg.GetFilePath before it goes into the variant.
                    case "GetFilePath":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = parsePathType(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var request = r.ResultValue;
                            return
                                FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewGetFilePath(new HostMsg.GetFilePath(request)));
                        }

                        // NOTE: the lack of Json content in the value is not expected to happen
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The Sign payload is a pair: a string first and a byte array second, read
                    // with parseByteArray. This is the same parser parseStringBytePairArray uses,
                    // built inline here.
                    case "Sign":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r =
                                Json.parseArrayAsPair(FuncConvert.FromFunc((JToken json) => Json.parseAs<string>(json)),
                                    FuncConvert.FromFunc((JToken json) => parseByteArray(json)),
                                    jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var asCredContent = r.ResultValue;
                            return
                                FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewSign(new HostMsg.SignRequest(asCredContent)));
                        }

                        // NOTE: the lack of Json content in the value is not expected to happen
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The Encrypt payload has the same string and byte-array pair shape as Sign
                    // and is parsed the same way.
                    case "Encrypt":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r =
                                Json.parseArrayAsPair(FuncConvert.FromFunc((JToken json) => Json.parseAs<string>(json)),
                                    FuncConvert.FromFunc((JToken json) => parseByteArray(json)),
                                    jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var asCredContent = r.ResultValue;
                            return
                                FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewEncrypt(new HostMsg.EncryptRequest(asCredContent)));
                        }

                        // NOTE: the lack of Json content in the value is not expected to happen
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The Decrypt payload has the same pair shape as Sign and Encrypt.
                    case "Decrypt":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r =
                                Json.parseArrayAsPair(FuncConvert.FromFunc((JToken json) => Json.parseAs<string>(json)),
                                    FuncConvert.FromFunc((JToken json) => parseByteArray(json)), jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var asCredContent = r.ResultValue;
                            return
                                FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewDecrypt(new HostMsg.DecryptRequest(asCredContent)));
                        }
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The NewKey payload is parsed as a JSON string and passed unchanged to
                    // NewKeyRequest.
                    case "NewKey":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseAs<string>(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var askBioIfKeyExists = r.ResultValue;
                            return
                                FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewNewKey(new HostMsg.NewKeyRequest(askBioIfKeyExists)));
                        }

                        // NOTE: the lack of Json content in the value is not expected to happen
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The PublicKey payload is a single JSON string holding the credential id.
                    case "PublicKey":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseAs<string>(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            credId = r.ResultValue;
                            return
                                FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewPublicKey(new HostMsg.PublicKeyRequest(credId)));
                        }

                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // ImportStarted, ImportManifestReceived, ImportRequestsToSign,
                    // ImportReceivedSigned, ExportStarted and ExportTokenTimeout share one shape.
                    // Each takes a single JSON string and passes it unchanged into its matching
                    // request record.
                    case "ImportStarted":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseAs<string>(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var state = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewImportStarted(new HostMsg.ImportStartedRequest(state)));
                        }
                        
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    case "ImportManifestReceived":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseAs<string>(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var state = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewImportManifestReceived(new HostMsg.ImportManifestReceivedRequest(state)));
                        }

                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    case "ImportRequestsToSign":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseAs<string>(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var state = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                HostMsg.HostMsgRequest.NewImportRequestsToSign(
                                    new HostMsg.ImportRequestsToSignRequest(state)));
                        }

                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    case "ImportReceivedSigned":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseAs<string>(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var state = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewImportReceivedSigned(
                                        new HostMsg.ImportReceivedSignedRequest(state)));
                        }

                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    case "ExportStarted":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseAs<string>(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var state = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewExportStarted(new HostMsg.ExportStartedRequest(state)));
                        }

                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    case "ExportTokenTimeout":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseAs<string>(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var state = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewExportTokenTimeout(
                                        new HostMsg.ExportTokenTimeoutRequest(state)));
                        }

                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The ExportRequestReceived payload goes through parseStringBytePairObject,
                    // not the parseArrayAsPair parser that Sign uses. Its accepted layout is
                    // whatever that function reads.
                    case "ExportRequestReceived":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = parseStringBytePairObject(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var pair = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                HostMsg.HostMsgRequest.NewExportRequestReceived(
                                    new HostMsg.ExportRequestReceivedRequest(pair)));
                        }

                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The CheckFeatureFlags payload is an array whose elements each go through
                    // parseFeatureFlag. This is the same parser as parseFeatureFlagArray, and one
                    // bad flag rejects the whole request.
                    case "CheckFeatureFlags":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseArray(FuncConvert.FromFunc((JToken json) => parseFeatureFlag<JToken>(json)), jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var flagTypes = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewCheckFeatureFlags(new HostMsg.CheckFeatureFlags(flagTypes)));
                        }

                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The SelectCredential payload is an array of version 0 credentials, each
                    // parsed by JsonCredential.parseCoreCredentialV0.
                    case "SelectCredential":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseArray(FuncConvert.FromFunc((JToken json) => JsonCredential.parseCoreCredentialV0(json)), jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var credentials = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewSelectCredential(
                                        new HostMsg.SelectCredentialRequest(credentials)));
                        }

                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The SelectAuthNCredential payload is an array of version 1 credentials. Note
                    // that the variant is SelectCredentialV1, not a name matching the message.
                    case "SelectAuthNCredential":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseArray(FuncConvert.FromFunc((JToken json) => JsonCredential.parseCoreCredentialV1(json)), jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var credentials = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewSelectCredentialV1(
                                        new HostMsg.SelectCredentialV1Request(credentials)));
                        }
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The DuplicateCredentialBehavior payload is a single JSON string, passed to
                    // DuplicateCredentialBehaviorRequest.
                    case "DuplicateCredentialBehavior":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = Json.parseAs<string>(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var deviceId = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewDuplicateCredentialBehavior(
                                        new HostMsg.DuplicateCredentialBehaviorRequest(deviceId)));
                        }

                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The ImportV3State payload is the five-field object read by
                    // parseImportV3State.
                    case "ImportV3State":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = parseImportV3State(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var parsedRequest = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                    HostMsg.HostMsgRequest.NewImportV3State(parsedRequest));
                        }

                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

                    // The ExportV3State payload is the two-field object read by
                    // parseExportV3State.
                    case "ExportV3State":
                        if (msgType.Item2 != null)
                        {
                            var jsonString = msgType.Item2.Value;
                            var r = parseExportV3State(jsonString);
                            if (r.IsError) return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(r.ErrorValue);
                            var parsedRequest = r.ResultValue;
                            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                                HostMsg.HostMsgRequest.NewExportV3State(parsedRequest));
                        }
                        return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                            HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));
                }

                // Reached only for names that no case matches. The result is Ok, not Error, and
                // the unrecognised name is carried in the NotImplemented value.
                return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewOk(
                    HostMsg.HostMsgRequest.NewNotImplemented(msgType.Item1));

            }
            // Reached only when Json.firstProperty returns None. This is the one path in the
            // method that produces InvalidJsonError.
            return FSharpResult<HostMsg.HostMsgRequest, JsonError>.NewError(JsonError.InvalidJsonError);
        }
    }
}
