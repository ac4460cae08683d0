/*
 * Turns a JSON token into a HostMsg.PgpKey by reading seven string fields and returning an F#
 * result. The fields are read through a nested chain of Json.read calls that starts from a valid
 * builder holding the token and an empty dictionary. Json.toResult then runs the converter, which
 * pulls each field back out of the builder by name and builds the key.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Microsoft.FSharp.Core;

namespace CoreClient
{
    public static class JsonPgpKey
    {
        /// <summary>
        /// Returns either the parsed key or a Json.JsonError; the field names below must match the
        /// JSON keys exactly, as in "key_fingerprint".
        /// </summary>
        public static FSharpResult<HostMsg.PgpKey, Json.JsonError> parsePgpKey(JToken json)
        {
            // The first argument is the converter run on the finished builder; the second is the
            // builder after all reads, built from the inside out.
            return Json.toResult<HostMsg.PgpKey>(
                FSharpFunc<Json.JsonResultBuilder, HostMsg.PgpKey>.FromConverter((b) => {
                    // Constructor arguments run handle, managed key handle, public key, user id,
                    // fingerprint, created, expiration; keep each retrieve name in step with its
                    // position.
                    return new HostMsg.PgpKey(Json.retrieve<string>("handle", b), Json.retrieve<string>("managed_key_handle", b), Json.retrieve<string>("public_key", b), Json.retrieve<string>("user_id", b), Json.retrieve<string>("key_fingerprint", b), Json.retrieve<string>("created", b), Json.retrieve<string>("expiration", b));
                }),
                Json.read<string>("expiration",
                    FSharpFunc<JToken, FSharpResult<string, Json.JsonError>>.FromConverter((json1) => {
                        // This "expiration" read is the outermost call, so it runs last.
                        return Json.parseAs<string>(json1);
                    }),
                Json.read<string>("created",
                    FSharpFunc<JToken, FSharpResult<string, Json.JsonError>>.FromConverter((json2) => {
                        return Json.parseAs<string>(json2);
                    }),
                Json.read<string>("key_fingerprint",
                    FSharpFunc<JToken, FSharpResult<string, Json.JsonError>>.FromConverter((json3) => {
                        return Json.parseAs<string>(json3);
                    }),
                Json.read<string>("user_id",
                    FSharpFunc<JToken, FSharpResult<string, Json.JsonError>>.FromConverter((json4) => {
                        return Json.parseAs<string>(json4);
                    }),
                Json.read<string>("public_key",
                    FSharpFunc<JToken, FSharpResult<string, Json.JsonError>>.FromConverter((json5) => {
                        return Json.parseAs<string>(json5);
                    }),
                Json.read<string>("managed_key_handle",
                    FSharpFunc<JToken, FSharpResult<string, Json.JsonError>>.FromConverter((json6) => {
                        return Json.parseAs<string>(json6);
                    }),
                Json.read<string>("handle",
                    FSharpFunc<JToken, FSharpResult<string, Json.JsonError>>.FromConverter((json7) => {
                        // Being innermost, this "handle" read runs first, on the starting builder.
                        return Json.parseAs<string>(json7);
                    }),
                    Json.JsonResultBuilder.NewValid(json, new Dictionary<string, object>())))))))));
        }
    }
}
