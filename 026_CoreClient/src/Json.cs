using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CoreClient
{
    /// <summary>
    /// Decoding of the core's JSON into Results: a parse step per value, a builder that reads the
    /// keys of an object one by one, and the core's Ok/Err reply envelope.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Json
    {
        /// <summary>An error the core reports: a service message, a typed (flattened) error, or anything else as text.</summary>
        public abstract record CoreError
        {
            public sealed record ServiceError(string item) : CoreError;
            public sealed record GenericError(string item) : CoreError;
            public sealed record FlattenedError(string item1, string item2) : CoreError;
            public bool IsServiceError => this is ServiceError;
            public bool IsGenericError => this is GenericError;
            public bool IsFlattenedError => this is FlattenedError;
        }

        public abstract record JsonError
        {
            sealed record InvalidObject : JsonError;
            public sealed record InvalidPathError(string item) : JsonError;
            public sealed record DeserializeError(string item) : JsonError;
            public sealed record ParseError(string item) : JsonError;
            public sealed record CoreError(Json.CoreError item) : JsonError;
            /// <summary>The JSON is not of the shape asked for (not an object, array or envelope).</summary>
            public static JsonError InvalidJsonError { get; } = new InvalidObject();
            public bool IsInvalidObject => this is InvalidObject;
            public bool IsInvalidPathError => this is InvalidPathError;
            public bool IsDeserializeError => this is DeserializeError;
            public bool IsParseError => this is ParseError;
            public bool IsCoreError => this is CoreError;
        }

        /// <summary>The values read so far from one JSON object, by key, or the first error met.</summary>
        public abstract record JsonResultBuilder
        {
            public sealed record Valid(JToken json, Dictionary<string, object> fields) : JsonResultBuilder;
            public sealed record Invalid(JsonError item) : JsonResultBuilder;
            public static JsonResultBuilder NewValid(JToken json, Dictionary<string, object> fields) => new Valid(json, fields);
        }

        static FSharpResult<T, JsonError> ok<T>(T value) => FSharpResult<T, JsonError>.NewOk(value);
        static FSharpResult<T, JsonError> error<T>(JsonError e) => FSharpResult<T, JsonError>.NewError(e);

        public static FSharpResult<JToken, JsonError> deserialize(string json)
        {
            try { return ok(JToken.Parse(json)); }
            catch (Exception e) { return error<JToken>(new JsonError.ParseError(e.Message)); }
        }

        public static FSharpResult<T, JsonError> parseAs<T>(JToken json)
        {
            try { return ok(json.ToObject<T>()); }
            catch (Exception e) { return error<T>(new JsonError.DeserializeError(e.Message)); }
        }

        /// <summary>Parses every element; the first element that fails fails the whole array.</summary>
        public static FSharpResult<T[], JsonError> parseArray<T>(FSharpFunc<JToken, FSharpResult<T, JsonError>> parser, JToken json)
        {
            if (json is not JArray items) return error<T[]>(JsonError.InvalidJsonError);
            var values = new T[items.Count];
            for (int i = 0; i < values.Length; i++)
            {
                var r = parser.Invoke(items[i]);
                if (r.IsError) return error<T[]>(r.ErrorValue);
                values[i] = r.ResultValue;
            }
            return ok(values);
        }

        public static FSharpResult<T[], JsonError> parseArrayAs<T>(FSharpFunc<JToken, FSharpResult<T, JsonError>> parser, JToken json) => parseArray(parser, json);

        /// <summary>A two-element array read as a pair.</summary>
        public static FSharpResult<Tuple<A, B>, JsonError> parseArrayAsPair<A, B>(FSharpFunc<JToken, FSharpResult<A, JsonError>> parseA, FSharpFunc<JToken, FSharpResult<B, JsonError>> parseB, JToken json)
        {
            if (json is not JArray items || items.Count != 2) return error<Tuple<A, B>>(JsonError.InvalidJsonError);
            var a = parseA.Invoke(items[0]);
            if (a.IsError) return error<Tuple<A, B>>(a.ErrorValue);
            var b = parseB.Invoke(items[1]);
            if (b.IsError) return error<Tuple<A, B>>(b.ErrorValue);
            return ok(Tuple.Create(a.ResultValue, b.ResultValue));
        }

        public static FSharpResult<FSharpMap<string, T>, JsonError> parseDictionaryAs<T>(FSharpFunc<JToken, FSharpResult<T, JsonError>> parser, JToken json)
        {
            if (json is not JObject obj) return error<FSharpMap<string, T>>(JsonError.InvalidJsonError);
            var map = MapModule.Empty<string, T>();
            foreach (var property in obj.Properties())
            {
                var r = parser.Invoke(property.Value);
                if (r.IsError) return error<FSharpMap<string, T>>(r.ErrorValue);
                map = map.Add(property.Name, r.ResultValue);
            }
            return ok(map);
        }

        /// <summary>
        /// The name and value of an object's first property, or a bare string as a name without a
        /// value (a union case without fields). None for anything else.
        /// </summary>
        public static FSharpOption<Tuple<string, FSharpOption<JToken>>> firstProperty(JToken json)
        {
            if (json is JObject obj && obj.Properties().FirstOrDefault() is { } first)
                return FSharpOption<Tuple<string, FSharpOption<JToken>>>.Some(Tuple.Create(first.Name, FSharpOption<JToken>.Some(first.Value)));
            if (json is JValue { Type: JTokenType.String } s)
                return FSharpOption<Tuple<string, FSharpOption<JToken>>>.Some(Tuple.Create((string)s, (FSharpOption<JToken>)null));
            return null;
        }

        /// <summary>Reads a required key; a missing key gives InvalidPathError with its name.</summary>
        public static JsonResultBuilder read<T>(string key, FSharpFunc<JToken, FSharpResult<T, JsonError>> parser, JsonResultBuilder builder)
        {
            if (builder is not JsonResultBuilder.Valid valid) return builder;
            var token = (valid.json as JObject)?[key];
            if (token == null) return new JsonResultBuilder.Invalid(new JsonError.InvalidPathError(key));
            var r = parser.Invoke(token);
            if (r.IsError) return new JsonResultBuilder.Invalid(r.ErrorValue);
            valid.fields[key] = r.ResultValue;
            return builder;
        }

        /// <summary>Reads an optional key; a missing or null key leaves the builder as it is.</summary>
        public static JsonResultBuilder tryRead<T>(string key, FSharpFunc<JToken, FSharpResult<T, JsonError>> parser, JsonResultBuilder builder)
        {
            var token = ((builder as JsonResultBuilder.Valid)?.json as JObject)?[key];
            return token == null || token.Type == JTokenType.Null ? builder : read(key, parser, builder);
        }

        public static T retrieve<T>(string key, JsonResultBuilder builder) => (T)((JsonResultBuilder.Valid)builder).fields[key];

        public static FSharpOption<T> tryRetrieve<T>(string key, JsonResultBuilder builder) =>
            ((JsonResultBuilder.Valid)builder).fields.TryGetValue(key, out var value) ? FSharpOption<T>.Some((T)value) : null;

        public static FSharpResult<T, JsonError> toResult<T>(FSharpFunc<JsonResultBuilder, T> construct, JsonResultBuilder builder) =>
            builder is JsonResultBuilder.Invalid invalid ? error<T>(invalid.item) : ok(construct.Invoke(builder));

        /// <summary>The core's error value: {"ServiceError":"text"}, {"FlattenedError":{"errorType","associatedData"}} or other.</summary>
        public static CoreError parseCoreError(JToken json)
        {
            if (json is JObject obj && obj["ServiceError"] is { } service)
                return new CoreError.ServiceError(service.ToString());
            if (json is JObject obj2 && obj2["FlattenedError"] is JObject flattened)
                return new CoreError.FlattenedError((string)flattened["errorType"], (string)flattened["associatedData"]);
            return new CoreError.GenericError(json is JValue v ? v.ToString() : json.ToString(Formatting.None));
        }

        /// <summary>{"Ok":{key:value}} gives the parsed value; {"Err":e} gives the core's error.</summary>
        public static FSharpResult<T, JsonError> parseOkErrResponseItem<T>(string key, FSharpFunc<JToken, FSharpResult<T, JsonError>> parser, JToken json)
        {
            if (json is JObject obj && obj.TryGetValue("Ok", out var okValue))
                return okValue is JObject item && item.TryGetValue(key, out var value) ? parser.Invoke(value) : error<T>(new JsonError.InvalidPathError(key));
            if (json is JObject obj2 && obj2.TryGetValue("Err", out var err))
                return error<T>(new JsonError.CoreError(parseCoreError(err)));
            return error<T>(JsonError.InvalidJsonError);
        }

        /// <summary>{"Ok":"Unit"} or {"Ok":null} gives unit; {"Err":e} gives the core's error.</summary>
        public static FSharpResult<Unit, JsonError> parseOkErrResponseUnitItem(JToken json)
        {
            if (json is JObject obj && obj.ContainsKey("Ok")) return ok<Unit>(null);
            if (json is JObject obj2 && obj2.TryGetValue("Err", out var err))
                return error<Unit>(new JsonError.CoreError(parseCoreError(err)));
            return error<Unit>(JsonError.InvalidJsonError);
        }
    }
}
