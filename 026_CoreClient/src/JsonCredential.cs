using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Newtonsoft.Json.Linq;

namespace CoreClient
{
    /// <summary>
    /// Parsers of the core's credential records. In a V0 credential the fields the core may fail to
    /// read (created, handles, fingerprint) come as a Result each: {"Ok":value} or {"Err":error}.
    /// </summary>
    public static class JsonCredential
    {
        /// <summary>
        /// Wraps a C# delegate as an F# function so it can be passed to the Json helpers.
        /// </summary>
        static FSharpFunc<JToken, FSharpResult<T, Json.JsonError>> Parser<T>(Func<JToken, FSharpResult<T, Json.JsonError>> parse) =>
            FuncConvert.FromFunc(parse);

        static readonly FSharpFunc<JToken, FSharpResult<string, Json.JsonError>> text = Parser(Json.parseAs<string>);

        /// <summary>A field Result: {"Ok":"value"} or {"Err":error}; a bare string is read as Ok.</summary>
        public static FSharpResult<FSharpResult<string, Json.CoreError>, Json.JsonError> parseFieldResult(JToken json)
        {
            // Err is checked first. An Err field gives an outer Ok holding an inner Error: the
            // core failed to read that one field, and the credential still parses.
            if (json is JObject obj && obj.TryGetValue("Err", out var err))
                return FSharpResult<FSharpResult<string, Json.CoreError>, Json.JsonError>.NewOk(FSharpResult<string, Json.CoreError>.NewError(Json.parseCoreError(err)));
            // Anything that is not an object holding Ok is read directly as the string.
            var value = Json.parseAs<string>(json is JObject o && o.TryGetValue("Ok", out var ok) ? ok : json);
            return value.IsError
                ? FSharpResult<FSharpResult<string, Json.CoreError>, Json.JsonError>.NewError(value.ErrorValue)
                : FSharpResult<FSharpResult<string, Json.CoreError>, Json.JsonError>.NewOk(FSharpResult<string, Json.CoreError>.NewOk(value.ResultValue));
        }

        public static FSharpResult<HostMsg.CoreCredentialV0, Json.JsonError> parseCoreCredentialV0(JToken json)
        {
            var fieldResult = Parser<FSharpResult<string, Json.CoreError>>(parseFieldResult);
            // A fresh dictionary for each call, because the builder's reads write into it.
            var b = Json.JsonResultBuilder.NewValid(json, new Dictionary<string, object>());
            // All these keys are required and read in order. The first one missing or unparsable
            // fails the whole credential with that error.
            foreach (var key in new[] { "id", "state", "name", "image_url", "enroll_uri", "login_uri", "desktop_login_url", "device_gateway_url", "migrate_addr" })
                b = Json.read(key, text, b);
            foreach (var key in new[] { "created", "handle", "key_handle", "root_fingerprint" })
                b = Json.read(key, fieldResult, b);
            // Each handle is a field Result of its own. A malformed element fails the credential,
            // but an Err element does not.
            b = Json.read("chain_handles", Parser(j => Json.parseArray(fieldResult, j)), b);
            // These three keys are optional: missing or null gives None.
            b = Json.tryRead("user", Parser(Json.parseAs<HostMsg.User>), b);
            b = Json.tryRead("device_credential", Parser(Json.parseAs<HostMsg.DeviceCredential>), b);
            b = Json.tryRead("ssids", Parser(Json.parseAs<HostMsg.SsidResponse[]>), b);
            return Json.toResult(FuncConvert.FromFunc((Json.JsonResultBuilder r) => new HostMsg.CoreCredentialV0(
                Json.retrieve<string>("id", r),
                Json.retrieve<FSharpResult<string, Json.CoreError>>("created", r),
                Json.retrieve<string>("state", r),
                Json.retrieve<FSharpResult<string, Json.CoreError>>("handle", r),
                Json.retrieve<FSharpResult<string, Json.CoreError>>("key_handle", r),
                Json.retrieve<string>("name", r),
                Json.retrieve<string>("image_url", r),
                Json.retrieve<FSharpResult<string, Json.CoreError>[]>("chain_handles", r),
                Json.retrieve<string>("enroll_uri", r),
                Json.retrieve<string>("login_uri", r),
                Json.retrieve<string>("desktop_login_url", r),
                Json.retrieve<string>("device_gateway_url", r),
                Json.retrieve<string>("migrate_addr", r),
                Json.retrieve<FSharpResult<string, Json.CoreError>>("root_fingerprint", r),
                Json.tryRetrieve<HostMsg.User>("user", r),
                Json.tryRetrieve<HostMsg.DeviceCredential>("device_credential", r),
                Json.tryRetrieve<HostMsg.SsidResponse[]>("ssids", r)?.Value ?? Array.Empty<HostMsg.SsidResponse>())), b);
        }

        public static FSharpResult<HostMsg.CoreCredentialV1, Json.JsonError> parseCoreCredentialV1(JToken json)
        {
            // The constructor takes the values by position in this array, v[0] to v[18]. Adding,
            // removing or reordering a key means updating the constructor call to match.
            var keys = new[] { "id", "local_created", "local_updated", "api_base_url", "tenant_id", "tenant_display_name", "realm_id", "realm_display_name", "identity_id", "identity_display_name", "identity_username", "identity_email_address", "key_handle", "state", "created", "updated", "logo_url_light", "logo_url_dark", "support_url" };
            var b = Json.JsonResultBuilder.NewValid(json, new Dictionary<string, object>());
            foreach (var key in keys)
                b = Json.tryRead(key, text, b);
            return Json.toResult(FuncConvert.FromFunc((Json.JsonResultBuilder r) =>
            {
                // A missing or null key gives a null string.
                var v = Array.ConvertAll(keys, k => Json.tryRetrieve<string>(k, r)?.Value);
                return new HostMsg.CoreCredentialV1(v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10], v[11], v[12], v[13], v[14], v[15], v[16], v[17], v[18]);
            }), Json.read("id", text, b));
        }

        /// <summary>
        /// Only id is read. Other keys in the object are ignored.
        /// </summary>
        public static FSharpResult<HostMsg.CoreCredentialContext, Json.JsonError> parseCredentialContext(JToken json) =>
            Json.toResult(FuncConvert.FromFunc((Json.JsonResultBuilder r) => new HostMsg.CoreCredentialContext(Json.retrieve<string>("id", r))),
                Json.read("id", text, Json.JsonResultBuilder.NewValid(json, new Dictionary<string, object>())));
    }
}
