using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.FSharp.Core;
using Newtonsoft.Json.Linq;
using static EltaRio.Basic;
using static CoreClient.Json;

namespace CoreClient
{
    /// <summary>The payload parsers that parseHostMsgRequest names.</summary>
    public static partial class JsonRequest
    {
        static FSharpResult<T, JsonError> unknownCase<T>(JToken json) =>
            FSharpResult<T, JsonError>.NewError(new JsonError.DeserializeError($"unknown {typeof(T).Name}: {json}"));

        /// <summary>A feature flag is named by its case: "IsInternalBuild".</summary>
        public static FSharpResult<HostMsg.FeatureFlags, JsonError> parseFeatureFlag<T>(JToken json) =>
            (string)json == "IsInternalBuild" ? FSharpResult<HostMsg.FeatureFlags, JsonError>.NewOk(HostMsg.FeatureFlags.IsInternalBuild) : unknownCase<HostMsg.FeatureFlags>(json);

        /// <summary>"BiometricOrPassword" or "BiometricOnly".</summary>
        public static FSharpResult<HostMsg.ProofMethod, JsonError> parseAskProofMethod<T>(JToken json) =>
            (string)json switch
            {
                "BiometricOrPassword" => FSharpResult<HostMsg.ProofMethod, JsonError>.NewOk(HostMsg.ProofMethod.BiometricOrPassword),
                "BiometricOnly" => FSharpResult<HostMsg.ProofMethod, JsonError>.NewOk(HostMsg.ProofMethod.BiometricOnly),
                _ => unknownCase<HostMsg.ProofMethod>(json)
            };

        public static FSharpResult<PathType, JsonError> parsePathType(JToken json) => Json.parseAs<PathType>(json);

        /// <summary>{"app_name", "correlation_id", "detail_list": [{"label", "detail"}]}</summary>
        public static FSharpResult<HostMsg.AuthenticationPromptRequest, JsonError> parseAuthenticationPromptRequest(JToken json) =>
            Json.toResult(FuncConvert.FromFunc((JsonResultBuilder b) => new HostMsg.AuthenticationPromptRequest(new HostMsg.AuthenticationPrompt(
                    Json.retrieve<string>("app_name", b), Json.retrieve<string>("correlation_id", b), Json.retrieve<PromptDetails[]>("detail_list", b)))),
                Json.read("detail_list", FuncConvert.FromFunc((JToken j) => Json.parseArray(FuncConvert.FromFunc<JToken, FSharpResult<PromptDetails, JsonError>>(parsePromptDetails), j)),
                    Json.read("correlation_id", FuncConvert.FromFunc<JToken, FSharpResult<string, JsonError>>(Json.parseAs<string>),
                        Json.read("app_name", FuncConvert.FromFunc<JToken, FSharpResult<string, JsonError>>(Json.parseAs<string>),
                            JsonResultBuilder.NewValid(json, new Dictionary<string, object>())))));

        /// <summary>An object whose one property names the string and holds the bytes.</summary>
        public static FSharpResult<Tuple<string, byte[]>, JsonError> parseStringBytePairObject(JToken json)
        {
            // Only the first property is used and any others are ignored. A non-object or an empty
            // object gives InvalidJsonError.
            if ((json as JObject)?.Properties().FirstOrDefault() is not { } pair)
                return FSharpResult<Tuple<string, byte[]>, JsonError>.NewError(JsonError.InvalidJsonError);
            var bytes = parseByteArray(pair.Value);
            // A failure from parseByteArray is passed on unchanged.
            return bytes.IsError
                ? FSharpResult<Tuple<string, byte[]>, JsonError>.NewError(bytes.ErrorValue)
                : FSharpResult<Tuple<string, byte[]>, JsonError>.NewOk(Tuple.Create(pair.Name, bytes.ResultValue));
        }
    }
}
