/*
 * Converts JSON host responses, held as Newtonsoft JTokens, into typed HostMsg records, returning
 * an F# Result that carries either the record or a Json.JsonError. Each record parser starts a
 * builder over the token and passes it through a chain of Json.read and Json.tryRead calls, one
 * per field. It then hands the final builder and a constructor function to Json.toResult, and that
 * constructor pulls each field back out by the same key. The two dispatchers,
 * parseCredentialBindV0 and parseUrlResponse, look at the name of the token's first property, pick
 * the matching record parser for that property's value, and wrap the outcome in the matching union
 * case. The private helpers at the end adapt C# delegates and options to the F# types the Json
 * module expects.
 */
using Microsoft.FSharp.Core;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace CoreClient
{
    public static class JsonResponse
    {
        /// <summary>
        /// Builds a Registration from a required profile credential, a required operation string
        /// and an optional custom match message. The message becomes null when absent.
        /// </summary>
        public static FSharpResult<HostMsg.Registration, Json.JsonError> parseRegistration(JToken json)
        {
            var builder = NewValidBuilder(json);
            // Each read or tryRead takes the builder from the previous step and returns a new one,
            // so the result must be assigned back to builder each time. Otherwise that step's
            // field is dropped from the chain.
            builder = Json.read("profile", Parser<HostMsg.CoreCredentialV0>(JsonCredential.parseCoreCredentialV0), builder);
            builder = Json.read("operation", Parser<string>(Json.parseAs<string>), builder);
            // tryRead marks the field as optional. Later it is fetched with tryRetrieve, which
            // yields an F# option rather than a plain value.
            builder = Json.tryRead("custom_match_msg", Parser<string>(Json.parseAs<string>), builder);
            // Fields are fetched by key, not by position, so the constructor can take operation
            // before profile even though profile was read first. Every key passed to retrieve or
            // tryRetrieve must match the key used in the read step above.
            return Json.toResult(
                Construct(b => new HostMsg.Registration(
                    Json.retrieve<string>("operation", b),
                    Json.retrieve<HostMsg.CoreCredentialV0>("profile", b),
                    ValueOr(Json.tryRetrieve<string>("custom_match_msg", b), null))),
                builder);
        }

        /// <summary>
        /// Same pattern as parseRegistration, with two extra required fields: a redirect URL string
        /// and a boolean saying whether the redirect was handled externally.
        /// </summary>
        public static FSharpResult<HostMsg.SelfIssue, Json.JsonError> parseSelfIssue(JToken json)
        {
            var builder = NewValidBuilder(json);
            builder = Json.read("profile", Parser<HostMsg.CoreCredentialV0>(JsonCredential.parseCoreCredentialV0), builder);
            builder = Json.read("operation", Parser<string>(Json.parseAs<string>), builder);
            builder = Json.read("redirect_url", Parser<string>(Json.parseAs<string>), builder);
            builder = Json.read("handled_redirect_externally", Parser<bool>(Json.parseAs<bool>), builder);
            builder = Json.tryRead("custom_match_msg", Parser<string>(Json.parseAs<string>), builder);
            return Json.toResult(
                Construct(b => new HostMsg.SelfIssue(
                    Json.retrieve<string>("operation", b),
                    Json.retrieve<HostMsg.CoreCredentialV0>("profile", b),
                    Json.retrieve<string>("redirect_url", b),
                    Json.retrieve<bool>("handled_redirect_externally", b),
                    ValueOr(Json.tryRetrieve<string>("custom_match_msg", b), null))),
                builder);
        }

        /// <summary>
        /// The decision is required. The denial reason is passed to the constructor as an F#
        /// option, not collapsed to null, so callers can tell a missing reason apart from a present
        /// one.
        /// </summary>
        public static FSharpResult<HostMsg.PolicyOutcome, Json.JsonError> parsePolicyOutcome(JToken json)
        {
            var builder = NewValidBuilder(json);
            builder = Json.read("decision", Parser<HostMsg.PolicyDecision>(Json.parseAs<HostMsg.PolicyDecision>), builder);
            builder = Json.tryRead("reason", Parser<HostMsg.PolicyDenialReason>(Json.parseAs<HostMsg.PolicyDenialReason>), builder);
            return Json.toResult(
                Construct(b => new HostMsg.PolicyOutcome(
                    Json.retrieve<HostMsg.PolicyDecision>("decision", b),
                    Json.tryRetrieve<HostMsg.PolicyDenialReason>("reason", b))),
                builder);
        }

        /// <summary>
        /// Parses the largest record. Its policy_outcome field is parsed by calling
        /// parsePolicyOutcome on the nested token, so an error from that nested parse is reported
        /// through this parse's chain.
        /// </summary>
        public static FSharpResult<HostMsg.BiAuthenticate, Json.JsonError> parseBiAuthenticate(JToken json)
        {
            var builder = NewValidBuilder(json);
            builder = Json.read("operation", Parser<string>(Json.parseAs<string>), builder);
            // credential_context is parsed by JsonCredential.parseCredentialContext. If it is
            // absent, the constructor gets a CoreCredentialContext built from an empty string
            // instead of null.
            builder = Json.tryRead("credential_context", Parser<HostMsg.CoreCredentialContext>(JsonCredential.parseCredentialContext), builder);
            builder = Json.read("redirect_url", Parser<string>(Json.parseAs<string>), builder);
            builder = Json.tryRead("redirect_bundle", Parser<string>(Json.parseAs<string>), builder);
            // message, redirect_bundle and passkey_binding_token are all optional, and each
            // becomes null when absent.
            builder = Json.tryRead("message", Parser<string>(Json.parseAs<string>), builder);
            builder = Json.tryRead("passkey_binding_token", Parser<string>(Json.parseAs<string>), builder);
            builder = Json.read("policy_outcome", Parser<HostMsg.PolicyOutcome>(parsePolicyOutcome), builder);
            return Json.toResult(
                Construct(b => new HostMsg.BiAuthenticate(
                    Json.retrieve<string>("operation", b),
                    ValueOr(Json.tryRetrieve<HostMsg.CoreCredentialContext>("credential_context", b), new HostMsg.CoreCredentialContext("")),
                    Json.retrieve<string>("redirect_url", b),
                    ValueOr(Json.tryRetrieve<string>("redirect_bundle", b), null),
                    ValueOr(Json.tryRetrieve<string>("message", b), null),
                    ValueOr(Json.tryRetrieve<string>("passkey_binding_token", b), null),
                    Json.retrieve<HostMsg.PolicyOutcome>("policy_outcome", b))),
                builder);
        }

        /// <summary>
        /// The payload's Url property holds a full BiAuthenticate object, not a plain string. It is
        /// parsed recursively with parseBiAuthenticate and wrapped in a DelegateURL.
        /// </summary>
        public static FSharpResult<HostMsg.DelegateURL, Json.JsonError> parseDelegateUrl(JToken json)
        {
            var builder = NewValidBuilder(json);
            builder = Json.read("Url", Parser<HostMsg.BiAuthenticate>(parseBiAuthenticate), builder);
            return Json.toResult(
                Construct(b => new HostMsg.DelegateURL(Json.retrieve<HostMsg.BiAuthenticate>("Url", b))),
                builder);
        }

        /// <summary>
        /// Reads a single required string field, request.
        /// </summary>
        public static FSharpResult<HostMsg.DLEnroll, Json.JsonError> parseDLEnroll(JToken json)
        {
            var builder = NewValidBuilder(json);
            builder = Json.read("request", Parser<string>(Json.parseAs<string>), builder);
            return Json.toResult(
                Construct(b => new HostMsg.DLEnroll(
                    Json.retrieve<string>("request", b))),
                builder);
        }

        /// <summary>
        /// Shared by the Import and Registration branches of parseCredentialBindV0. Both payloads
        /// have the same shape: a V0 credential under the credential key plus an optional custom
        /// match message, which becomes null when absent.
        /// </summary>
        public static FSharpResult<HostMsg.CredentialBind, Json.JsonError> parseCredentialBindResponse(JToken json)
        {
            var builder = NewValidBuilder(json);
            builder = Json.read("credential", Parser<HostMsg.CoreCredentialV0>(JsonCredential.parseCoreCredentialV0), builder);
            builder = Json.tryRead("custom_match_msg", Parser<string>(Json.parseAs<string>), builder);
            return Json.toResult(
                Construct(b => new HostMsg.CredentialBind(
                    Json.retrieve<HostMsg.CoreCredentialV0>("credential", b),
                    ValueOr(Json.tryRetrieve<string>("custom_match_msg", b), null))),
                builder);
        }

        /// <summary>
        /// custom_match_msg is the only field and it is optional. It is kept as an option, so an
        /// empty JSON object still parses to an ExportV3Response.
        /// </summary>
        public static FSharpResult<HostMsg.ExportV3Response, Json.JsonError> parseExportV3Response(JToken json)
        {
            var builder = NewValidBuilder(json);
            builder = Json.tryRead("custom_match_msg", Parser<string>(Json.parseAs<string>), builder);
            return Json.toResult(
                Construct(b => new HostMsg.ExportV3Response(
                    Json.tryRetrieve<string>("custom_match_msg", b))),
                builder);
        }

        /// <summary>
        /// Expects a single-key wrapper such as {"Import": {...}}. The first property's name
        /// chooses the union case and its value is the payload. A name matches only if it is
        /// exactly equal, including case, so "import" falls through to the final error.
        /// </summary>
        public static FSharpResult<HostMsg.CredentialBindResponse, Json.JsonError> parseCredentialBindV0(JToken json)
        {
            var firstPropOpt = Json.firstProperty(json);
            // HasResponseType checks both the property name and that the property has a value.
            // Only after both pass is it reasonable to read .Value on Item2 in the next line.
            if (HasResponseType(firstPropOpt, "Import"))
            {
                var result = parseCredentialBindResponse(firstPropOpt.Value.Item2.Value);
                if (result.IsError)
                {
                    // The nested parser and this method use different FSharpResult types. The
                    // error therefore cannot be returned as is; it is re-wrapped with the same
                    // error value.
                    return FSharpResult<HostMsg.CredentialBindResponse, Json.JsonError>.NewError(result.ErrorValue);
                }
                return FSharpResult<HostMsg.CredentialBindResponse, Json.JsonError>.NewOk(HostMsg.CredentialBindResponse.NewImportDeviceResponse(result.ResultValue));
            }
            if (HasResponseType(firstPropOpt, "Registration"))
            {
                var result = parseCredentialBindResponse(firstPropOpt.Value.Item2.Value);
                if (result.IsError)
                {
                    return FSharpResult<HostMsg.CredentialBindResponse, Json.JsonError>.NewError(result.ErrorValue);
                }
                return FSharpResult<HostMsg.CredentialBindResponse, Json.JsonError>.NewOk(HostMsg.CredentialBindResponse.NewRegistrationDeviceResponse(result.ResultValue));
            }
            // Unlike the other branches, DeviceBind uses IsResponseType, which checks only the
            // name. It accepts the property whether or not it carries a value, and the value is
            // never read, because DeviceBindResponse is a case without data.
            if (IsResponseType(firstPropOpt, "DeviceBind"))
            {
                return FSharpResult<HostMsg.CredentialBindResponse, Json.JsonError>.NewOk(HostMsg.CredentialBindResponse.DeviceBindResponse);
            }
            if (HasResponseType(firstPropOpt, "Delegate"))
            {
                var result = parseDelegateUrl(firstPropOpt.Value.Item2.Value);
                if (result.IsError)
                {
                    return FSharpResult<HostMsg.CredentialBindResponse, Json.JsonError>.NewError(result.ErrorValue);
                }
                return FSharpResult<HostMsg.CredentialBindResponse, Json.JsonError>.NewOk(HostMsg.CredentialBindResponse.NewDelegateBindResponse(result.ResultValue));
            }
            if (HasResponseType(firstPropOpt, "Export"))
            {
                var result = parseExportV3Response(firstPropOpt.Value.Item2.Value);
                if (result.IsError)
                {
                    return FSharpResult<HostMsg.CredentialBindResponse, Json.JsonError>.NewError(result.ErrorValue);
                }
                return FSharpResult<HostMsg.CredentialBindResponse, Json.JsonError>.NewOk(HostMsg.CredentialBindResponse.NewExportV3BindResponse(result.ResultValue));
            }

            // Reached when the token has no first property or its name matches none of Import,
            // Registration, DeviceBind, Delegate or Export. A matching name whose value is missing
            // also ends here.
            return FSharpResult<HostMsg.CredentialBindResponse, Json.JsonError>.NewError(Json.JsonError.InvalidJsonError);
        }

        /// <summary>
        /// Used by the BindCredential branch of parseUrlResponse. Both the V1 credential and the
        /// post-binding redirect URI are required.
        /// </summary>
        public static FSharpResult<HostMsg.CredentialBindV1, Json.JsonError> parseCredentialBindV1(JToken json)
        {
            var builder = NewValidBuilder(json);
            builder = Json.read("credential", Parser<HostMsg.CoreCredentialV1>(JsonCredential.parseCoreCredentialV1), builder);
            builder = Json.read("post_binding_redirect_uri", Parser<string>(Json.parseAs<string>), builder);
            return Json.toResult(
                Construct(b => new HostMsg.CredentialBindV1(
                    Json.retrieve<HostMsg.CoreCredentialV1>("credential", b),
                    Json.retrieve<string>("post_binding_redirect_uri", b))),
                builder);
        }

        /// <summary>
        /// Same first-property dispatch as parseCredentialBindV0, over Registration, SelfIssue,
        /// BiAuthenticate, BindCredential, Delegate and DLEnroll. Every branch here uses
        /// HasResponseType, so each name must carry a value to match.
        /// </summary>
        public static FSharpResult<HostMsg.UrlResponse, Json.JsonError> parseUrlResponse(JToken json)
        {
            var firstPropOpt = Json.firstProperty(json);
            if (HasResponseType(firstPropOpt, "Registration"))
            {
                var result = parseRegistration(firstPropOpt.Value.Item2.Value);
                if (result.IsError)
                {
                    return FSharpResult<HostMsg.UrlResponse, Json.JsonError>.NewError(result.ErrorValue);
                }
                return FSharpResult<HostMsg.UrlResponse, Json.JsonError>.NewOk(HostMsg.UrlResponse.NewRegistrationResponse(result.ResultValue));
            }
            if (HasResponseType(firstPropOpt, "SelfIssue"))
            {
                var result = parseSelfIssue(firstPropOpt.Value.Item2.Value);
                if (result.IsError)
                {
                    return FSharpResult<HostMsg.UrlResponse, Json.JsonError>.NewError(result.ErrorValue);
                }
                return FSharpResult<HostMsg.UrlResponse, Json.JsonError>.NewOk(HostMsg.UrlResponse.NewSelfIssueUrlResponse(result.ResultValue));
            }
            if (HasResponseType(firstPropOpt, "BiAuthenticate"))
            {
                var result = parseBiAuthenticate(firstPropOpt.Value.Item2.Value);
                if (result.IsError)
                {
                    return FSharpResult<HostMsg.UrlResponse, Json.JsonError>.NewError(result.ErrorValue);
                }
                return FSharpResult<HostMsg.UrlResponse, Json.JsonError>.NewOk(HostMsg.UrlResponse.NewBiAuthenticateResponse(result.ResultValue));
            }
            // The wrapper key is BindCredential, but the payload is parsed as a CredentialBindV1,
            // not with the V0 bind parsers.
            if (HasResponseType(firstPropOpt, "BindCredential"))
            {
                var result = parseCredentialBindV1(firstPropOpt.Value.Item2.Value);
                if (result.IsError)
                {
                    return FSharpResult<HostMsg.UrlResponse, Json.JsonError>.NewError(result.ErrorValue);
                }
                return FSharpResult<HostMsg.UrlResponse, Json.JsonError>.NewOk(HostMsg.UrlResponse.NewCredentialBindV1Response(result.ResultValue));
            }
            // Delegate is also accepted by parseCredentialBindV0. Both branches share
            // parseDelegateUrl but wrap its result in different union cases.
            if (HasResponseType(firstPropOpt, "Delegate"))
            {
                var result = parseDelegateUrl(firstPropOpt.Value.Item2.Value);
                if (result.IsError)
                {
                    return FSharpResult<HostMsg.UrlResponse, Json.JsonError>.NewError(result.ErrorValue);
                }
                return FSharpResult<HostMsg.UrlResponse, Json.JsonError>.NewOk(HostMsg.UrlResponse.NewDelegateResponse(result.ResultValue));
            }
            if (HasResponseType(firstPropOpt, "DLEnroll"))
            {
                var result = parseDLEnroll(firstPropOpt.Value.Item2.Value);
                if (result.IsError)
                {
                    return FSharpResult<HostMsg.UrlResponse, Json.JsonError>.NewError(result.ErrorValue);
                }
                return FSharpResult<HostMsg.UrlResponse, Json.JsonError>.NewOk(HostMsg.UrlResponse.NewDLEnrollResponse(result.ResultValue));
            }
            // Reached for an unknown or missing first property, or for a known name whose value is
            // absent.
            return FSharpResult<HostMsg.UrlResponse, Json.JsonError>.NewError(Json.JsonError.InvalidJsonError);
        }

        /// <summary>
        /// Reads one required boolean, gpg_keys.
        /// </summary>
        public static FSharpResult<HostMsg.EntitlementsResponse, Json.JsonError> parseEntitlementsResponse(JToken json)
        {
            var builder = NewValidBuilder(json);
            builder = Json.read("gpg_keys", Parser<bool>(Json.parseAs<bool>), builder);
            return Json.toResult(
                Construct(b => new HostMsg.EntitlementsResponse(
                    Json.retrieve<bool>("gpg_keys", b))),
                builder);
        }

        /// <summary>
        /// All five fields are required strings. created is kept as raw text and not parsed into a
        /// date here.
        /// </summary>
        public static FSharpResult<HostMsg.SecureFleetCredential, Json.JsonError> parseSecureFleetCredential(JToken json)
        {
            var builder = NewValidBuilder(json);
            builder = Json.read("id", Parser<string>(Json.parseAs<string>), builder);
            builder = Json.read("tenant_id", Parser<string>(Json.parseAs<string>), builder);
            builder = Json.read("realm_id", Parser<string>(Json.parseAs<string>), builder);
            builder = Json.read("created", Parser<string>(Json.parseAs<string>), builder);
            builder = Json.read("state", Parser<string>(Json.parseAs<string>), builder);
            return Json.toResult(
                Construct(b => new HostMsg.SecureFleetCredential(
                    Json.retrieve<string>("id", b),
                    Json.retrieve<string>("tenant_id", b),
                    Json.retrieve<string>("realm_id", b),
                    Json.retrieve<string>("created", b),
                    Json.retrieve<string>("state", b))),
                builder);
        }

        /// <summary>
        /// Like parseCredentialBindResponse, but it reads a V1 credential under the profile key and
        /// keeps custom_match_msg as an option instead of turning it into null.
        /// </summary>
        public static FSharpResult<HostMsg.ImportV3Response, Json.JsonError> parseImportV3Response(JToken json)
        {
            var builder = NewValidBuilder(json);
            builder = Json.read("profile", Parser<HostMsg.CoreCredentialV1>(JsonCredential.parseCoreCredentialV1), builder);
            builder = Json.tryRead("custom_match_msg", Parser<string>(Json.parseAs<string>), builder);
            return Json.toResult(
                Construct(b => new HostMsg.ImportV3Response(
                    Json.retrieve<HostMsg.CoreCredentialV1>("profile", b),
                    Json.tryRetrieve<string>("custom_match_msg", b))),
                builder);
        }

        /// <summary>
        /// Each parse gets a new, empty dictionary. The read steps fill it in, and parses never
        /// share field state with each other.
        /// </summary>
        private static Json.JsonResultBuilder NewValidBuilder(JToken json) =>
            Json.JsonResultBuilder.NewValid(json, new Dictionary<string, object>());

        /// <summary>
        /// Json.read and tryRead take F# functions, so C# method groups are converted with
        /// FuncConvert.FromFunc. The type argument is given explicitly so the method group resolves
        /// to the right parse signature.
        /// </summary>
        private static FSharpFunc<JToken, FSharpResult<T, Json.JsonError>> Parser<T>(Func<JToken, FSharpResult<T, Json.JsonError>> parse) =>
            FuncConvert.FromFunc(parse);

        /// <summary>
        /// Wraps the record-building lambda as an F# function for Json.toResult. The lambda
        /// receives the final builder from which fields are retrieved.
        /// </summary>
        private static FSharpFunc<Json.JsonResultBuilder, T> Construct<T>(Func<Json.JsonResultBuilder, T> construct) =>
            FuncConvert.FromFunc(construct);

        /// <summary>
        /// F# represents None as null in .NET, so a null check is enough to tell the cases apart.
        /// For example, Some "hi" yields "hi", and None yields the fallback, such as null or an
        /// empty CoreCredentialContext.
        /// </summary>
        private static T ValueOr<T>(FSharpOption<T> option, T fallback) =>
            option != null ? option.Value : fallback;

        /// <summary>
        /// Matches on the name only, using ordinal, case-sensitive equality. A missing first
        /// property, meaning a null option, never matches.
        /// </summary>
        private static bool IsResponseType(FSharpOption<Tuple<string, FSharpOption<JToken>>> firstPropOpt, string responseType) =>
            firstPropOpt != null && string.Equals(firstPropOpt.Value.Item1, responseType);

        /// <summary>
        /// Adds the requirement that the property's value option is Some, so callers may then
        /// safely call Item2.Value.
        /// </summary>
        private static bool HasResponseType(FSharpOption<Tuple<string, FSharpOption<JToken>>> firstPropOpt, string responseType) =>
            IsResponseType(firstPropOpt, responseType) && firstPropOpt.Value.Item2 != null;
    }
}
