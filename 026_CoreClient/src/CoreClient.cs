/*
 * Connects .NET callers to a native core through JSON messages. dispatch and dispatchUnparsed
 * serialize a CoreMsgRequest and pass it to KMCDispatch.DispatchRust together with a CoreCallback;
 * dispatch deserializes the reply into a HostMsgResponse, while dispatchUnparsed returns the raw
 * text. While a dispatch runs, the core can send host requests back; DispatchCallback and
 * DispatchUnparsedCallback route these through processHostMsgRequest to the caller's
 * CallbackDelegate, and its CoreMsgResponse goes back as JSON. JSON and core errors on that path
 * go through raiseJsonException, which throws or, for known error types, returns a localized
 * message. The remaining helpers convert core credential and PGP key records into model types,
 * parsing dates with dateTimeConverter.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using QuavaLin;
using BILogging;
using CoreBridge;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;
using Sentry;

namespace CoreClient
{
    /// <summary>
    /// A dotnet interface to the core
    /// </summary>
    public static partial class CoreClient
    {
        /// <summary>
        /// Defines an unmanaged (quicker) view of a data buffer
        /// </summary>
        [Serializable]
        public struct Buffer : IEquatable<Buffer>, IStructuralEquatable, IComparable<Buffer>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Plain value pair of a native-sized address and a length. Equality, hashing and
            /// ordering all use these two fields and nothing else, so two Buffers that point at the
            /// same address with the same length are interchangeable.
            /// </summary>
            internal nint dataField;
            internal nint lenField;

            public readonly nint data
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.dataField;
                }
            }

            public readonly nint len
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.lenField;
                }
            }

            /// <summary>
            /// Orders by address first and uses the length only to break ties. Each step computes
            /// (left &gt; right) - (left &lt; right), which gives exactly -1, 0 or 1 without
            /// subtracting the values, so large native values cannot overflow. Example: addresses
            /// are equal and lengths are 4 and 8, so the first step gives 0 - 0 = 0 and the second
            /// gives 0 - 1 = -1.
            /// </summary>
            public int CompareTo(Buffer obj)
            {
                int result;
                nint left = this.dataField;
                nint right = obj.dataField;
                result = (left > right ? 1 : 0) - (left < right ? 1 : 0);
                if (result < 0) return result;
                else if (result > 0) return result;
                left = this.lenField;
                right = obj.lenField;
                return (left > right ? 1 : 0) - (left < right ? 1 : 0);
            }

            /// <summary>
            /// Unboxes without a type check, so passing anything other than a Buffer throws
            /// InvalidCastException. Passing null throws NullReferenceException.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((Buffer)obj);
            }

            /// <summary>
            /// The comparer argument is never used. The result always matches CompareTo(Buffer).
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                Buffer buffer;
                int result;
                buffer = ((Buffer)obj);
                nint left = this.dataField;
                nint right = buffer.dataField;
                result = (left > right ? 1 : 0) - (left < right ? 1 : 0);
                if (result < 0) return result;
                else if (result > 0) return result;
                left = this.lenField;
                right = buffer.lenField;
                return (left > right ? 1 : 0) - (left < right ? 1 : 0);
            }

            /// <summary>
            /// Mixes the length first and the address second, using hash = seed + value + (hash
            /// &lt;&lt; 6) + (hash &gt;&gt; 2). The arithmetic is unchecked, so overflow wraps
            /// instead of throwing. Casting through nuint to int keeps only the low 32 bits of each
            /// field on 64-bit platforms, so values that differ only in their high bits hash alike.
            /// This is still consistent with Equals. The comparer argument is not used.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                int seed = -1640531527;
                nint value = this.lenField;
                hash = unchecked(seed + ((int)(nuint)value + ((hash << 6) + (hash >> 2))));
                seed = -1640531527;
                value = this.dataField;
                hash = unchecked(seed + ((int)(nuint)value + ((hash << 6) + (hash >> 2))));
                return hash;
            }

            public override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Compares the address and then the length; the comparer argument is ignored. This
            /// matches the hash, which is built from the same two fields.
            /// </summary>
            public bool Equals(Buffer obj, IEqualityComparer comp)
            {
                if (this.dataField == obj.dataField)
                {
                    return this.lenField == obj.lenField;
                }
                else
                {
                    return false;
                }
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                // Any non-Buffer argument, including null, gives false instead of throwing.
                if (obj is Buffer)
                {
                    var other = (Buffer)obj;
                    return this.Equals(other, comp);
                }
                return false;
            }

            public Buffer(nint _data, nint _len)
            {
                this.dataField = _data;
                this.lenField = _len;
            }

            public bool Equals(Buffer obj)
            {
                if (this.dataField == obj.dataField)
                {
                    return this.lenField == obj.lenField;
                }
                else
                {
                    return false;
                }
            }

            public override bool Equals(object obj)
            {
                if (obj is Buffer)
                {
                    return this.Equals((Buffer)obj);
                }
                return false;
            }
        }

        /// <summary>
        /// Immutable record that pairs the delegate answering the core's host requests with an
        /// optional client argument. processHostMsgRequest passes that argument to the delegate on
        /// every call. Equality and hashing use both fields, so two instances built from the same
        /// delegate and an equal argument compare equal.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class CallbackParams<T> : IEquatable<CallbackParams<T>>, IStructuralEquatable
        {
            [DebuggerBrowsable(state: DebuggerBrowsableState.Never)]
            internal CallbackDelegate<T> callbackDelegateField;
            [DebuggerBrowsable(state: DebuggerBrowsableState.Never)]
            internal FSharpOption<T> clientArgField;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public CallbackDelegate<T> callbackDelegate
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.callbackDelegateField;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public FSharpOption<T> clientArg
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.clientArgField;
                }
            }

            [System.Diagnostics.CodeAnalysis.DynamicDependency(memberTypes: System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, type: typeof(CallbackParams<>))]
            public CallbackParams(CallbackDelegate<T> callbackDelegate, FSharpOption<T> clientArg)
            {
                this.callbackDelegateField = callbackDelegate;
                this.clientArgField = clientArg;
            }

            public override string ToString()
            {
                // The %+A format prints the record with its field names, using the F# structured
                // printer.
                var format = new PrintfFormat<FSharpFunc<CallbackParams<T>, string>, Unit, string, string, CallbackParams<T>>("%+A");
                return ExtraTopLevelOperators.PrintFormatToString(format).Invoke(this);
            }

            /// <summary>
            /// Combines clientArg first and callbackDelegate second, with the same shift-and-add
            /// step as Buffer. Both field hashes come from the supplied comparer, so a custom
            /// comparer changes the result.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    int hash = 0;
                    int seed = -1640531527;
                    FSharpOption<T> clientArgValue = this.clientArgField;
                    // A None clientArg is stored as null, and generic hashing handles that value
                    // without throwing.
                    int fieldHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, clientArgValue);
                    hash = seed + (fieldHash + ((hash << 6) + (hash >> 2)));
                    seed = -1640531527;
                    var callbackValue = this.callbackDelegateField;
                    fieldHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, callbackValue);
                    hash = seed + (fieldHash + ((hash << 6) + (hash >> 2)));
                    return hash;
                }
                return 0;
            }

            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Compares the delegate first, so the argument comparison runs only when the delegates
            /// match. Delegate equality means the same target and method list, not merely a
            /// delegate with the same behaviour.
            /// </summary>
            public bool Equals(CallbackParams<T> obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        CallbackDelegate<T> left = this.callbackDelegateField;
                        CallbackDelegate<T> right = obj.callbackDelegateField;
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<CallbackDelegate<T>>(comp, left, right))
                        {
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<T>>(comp, this.clientArgField, obj.clientArgField);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Only reachable when the instance itself is null, for example through a
                    // non-virtual call; two nulls count as equal.
                    return obj == null;
                }
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                // An argument that is not a CallbackParams<T> of the same T, or is null, gives
                // false.
                var other = obj as CallbackParams<T>;
                if (other != null)
                {
                    return this.Equals(other, comp);
                }
                return false;
            }

            public bool Equals(CallbackParams<T> obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        CallbackDelegate<T> left = this.callbackDelegateField;
                        CallbackDelegate<T> right = obj.callbackDelegateField;
                        // Uses the ER (equivalence-relation) form of generic equality, so
                        // floating-point NaN values inside clientArg compare equal to themselves.
                        // The comparer overload above does not guarantee this.
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<CallbackDelegate<T>>(left, right))
                        {
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<T>>(this.clientArgField, obj.clientArgField);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return obj == null;
                }
            }

            public sealed override bool Equals(object obj)
            {
                var other = obj as CallbackParams<T>;
                if (other != null)
                {
                    return this.Equals(other);
                }
                return false;
            }
        }

        /// <summary>
        /// Translates a core error type name into localized, user-facing text in two steps. A
        /// switch picks a localization key, and KmLocalization.Language then resolves that key in
        /// the current language. Example: "NetworkError" selects "coreFailureResultNetworkError",
        /// and the result is Some holding that key's translated text. Names that are not listed,
        /// including null, fall to the default arm and give null, which is how F# represents None.
        /// Callers then treat the error as unknown.
        /// </summary>
        public static FSharpOption<string> mapKnownCoreError(string errorType)
        {
            var knownError = errorType switch
            {
                "UserSuspended" => FSharpOption<string>.Some("coreFailureResultUserSuspended"),
                "UserDeleted" => FSharpOption<string>.Some("coreFailureResultUserDeleted"),
                "DeviceDeleted" => FSharpOption<string>.Some("coreFailureResultDeviceDeleted"),
                "CredentialNotFound" => FSharpOption<string>.Some("coreFailureResultCredentialNotFound"),
                "CreatePgpKeyMissingUserName" => FSharpOption<string>.Some("pgpKeysErrorMissingUserName"),
                "CreatePgpKeyMissingEMailAddress" => FSharpOption<string>.Some("pgpKeysErrorMissingEMailAddress"),

                "InvalidCode" => FSharpOption<string>.Some("importFailureWithUnknownToken"),
                "BiometricsLidClosed" => FSharpOption<string>.Some("coreFailureResultBiometricsLidClosed"),
                "BiometricsNotAvailable" => FSharpOption<string>.Some("coreFailureResultBiometricsNotAvailable"),
                "BiometricsNotEnrolled" => FSharpOption<string>.Some("coreFailureResultBiometricsNotEnrolled"),
                "BiometricsCanceled" => FSharpOption<string>.Some("coreFailureResultBiometricsCanceled"),
                "BiometricsTimedOut" => FSharpOption<string>.Some("coreFailureResultBiometricsTimedOut"),
                "ChannelClosed" => FSharpOption<string>.Some("coreFailureResultChannelClosed"),
                "SelectCredentialCanceled" => FSharpOption<string>.Some("coreFailureResultSelectPasskeyCanceled"),
                "SelectCredentialTimedOut" => FSharpOption<string>.Some("coreFailureResultSelectPasskeyTimedOut"),
                "DuplicateCredential" => FSharpOption<string>.Some("importDuplicateCredentialError"),
                "ClientDenied" => FSharpOption<string>.Some("coreFailureResultClientDenied"),
                "NetworkError" => FSharpOption<string>.Some("coreFailureResultNetworkError"),
                "ClockDrift" => FSharpOption<string>.Some("coreFailureResultClockDrift"),
                _ => null
            };

            // Checking for null here is the same as testing for None, because the default arm
            // produced null and not an empty option.
            if (knownError is null)
                return null;

            var key = knownError.Value;
            return FSharpOption<string>.Some(KmLocalization.Language.GetLocalizedString(key));
        }

        /// <summary>
        /// Given a JSON decoding error raise a .NET exception with a
        /// readable error message
        /// </summary>
        public static string raiseJsonException(Json.JsonError e)
        {
            // Turns every JSON or core error into an exception, with one exception: a
            // FlattenedError whose type mapKnownCoreError recognizes is returned as localized
            // text. The string return type exists only for that case. It lets
            // processHostMsgRequest return the message as its response in place of JSON.
            if (e.IsInvalidObject)
            {
                throw new Exception(message: "Invalid JSON object.");
            }
            else if (e.IsInvalidPathError)
            {
                string detail = ((Json.JsonError.InvalidPathError)e).item;
                throw new Exception(message: string.Concat("Invalid JSON path (\"", detail, "\")."));
            }
            else if (e.IsDeserializeError)
            {
                string detail = ((Json.JsonError.DeserializeError)e).item;
                throw new Exception(message: string.Concat("Deserialize JSON failed: \"", detail, "\""));
            }
            else if (e.IsParseError)
            {
                string detail = ((Json.JsonError.ParseError)e).item;
                throw new Exception(message: string.Concat("Parse JSON failed: \"", detail, "\""));
            }
            else if (e.IsCoreError)
            {
                // A core error comes in three shapes. Service and generic errors carry only a
                // message and are always thrown.
                var coreError = ((Json.JsonError.CoreError)e).item;

                if (coreError.IsServiceError)
                {
                    var errorMsg = ((Json.CoreError.ServiceError)coreError).item;
                    throw new Exception(errorMsg);

                }
                else if (coreError.IsGenericError)
                {
                    var errorMsg = ((Json.CoreError.GenericError)coreError).item;
                    throw new Exception(errorMsg);
                }

                // Any core error that is neither a service nor a generic error is treated as
                // flattened. item1 holds the error type name used for lookup, and item2 holds the
                // message kept for the exception.
                var message = ((Json.CoreError.FlattenedError)coreError).item2;
                string errorType = ((Json.CoreError.FlattenedError)coreError).item1;

                FSharpOption<string> knownError = mapKnownCoreError(errorType);
                if (knownError is not null)
                {
                    return knownError.Value;
                }

                // Unknown error types keep both their type name and message in a
                // FlattenedException, so callers can still tell error kinds apart.
                throw new Exceptions.FlattenedException(errorType, message);
            }
            else
            {
                throw new Exception(message: "Invalid JSON object.");
            }
        }

        /// <summary>
        /// Parse and process a HostMsgRequest from a JSON string and return
        /// the JSON CoreMsgResponse string.
        /// </summary>
        public static string processHostMsgRequest<T>(string s, CallbackParams<T> c)
        {
            // Parsing has two stages: first text to a JSON value, then JSON value to a
            // HostMsgRequest. A failure at either stage is carried forward as the same
            // Json.JsonError, so one error path handles both.
            var parsedJson = Json.deserialize(s);
            FSharpResult<HostMsg.HostMsgRequest, Json.JsonError> parsedRequest;
            if (parsedJson.IsError)
            {
                parsedRequest = FSharpResult<HostMsg.HostMsgRequest, Json.JsonError>.NewError(parsedJson.ErrorValue);
            }
            else
            {
                parsedRequest = JsonRequest.parseHostMsgRequest(parsedJson.ResultValue);
            }
            if (parsedRequest.IsOk)
            {
                var req = parsedRequest.ResultValue;
                // The client argument comes from CallbackParams itself, not from the tuple the
                // core supplied, so the value bound when dispatching is the one the delegate
                // always sees.
                var response = c.callbackDelegate.Invoke(Tuple.Create(req, c.clientArg));
                // The CoreMsgResponse is serialized with Newtonsoft.Json default settings, so the
                // core must accept that JSON shape.
                return JsonConvert.SerializeObject(value: response);
            }
            var error = parsedRequest.ErrorValue;
            // This either throws or returns a localized message for a known core error. In the
            // second case the caller gets plain text where JSON was expected.
            return raiseJsonException(error);
        }

        internal static void logSendEventsFailure(string response)
        {
            // string.Equals with null is true only when response is null. A null response is
            // therefore skipped, and any other value is both written to the local log and sent to
            // Sentry.
            if (!string.Equals(response, null))
            {
                Log.Write("SendEvents Failure: " + response);
                var sentryEvent = new SentryEvent
                {
                    Message = "SendEvents Failure: " + response
                };

                // The event carries only the message text, so any context has to be part of the
                // response string.
                SentrySdk.CaptureEvent(sentryEvent);
            }
        }

        /// <summary>
        /// Writes only the exception message, not its stack. Returning an empty async completes the
        /// computation normally, so a failure in event dispatch never reaches the code that started
        /// it.
        /// </summary>
        internal static FSharpAsync<Unit> logDispatchEventsException(Exception ex)
        {
            Log.Write("dispatchEvents exception: " + ex.Message);
            return ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
        }

        /// <summary>
        /// Send accumulated events as events
        /// </summary>
        public static FSharpAsync<Unit> dispatchEvents<T>(CallbackParams<T> callback)
        {
            // Delay defers building the body until the async actually runs. Calling this method
            // therefore does no work until the result is started, as dispatch does with
            // FSharpAsync.Start.
            return
                ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(new DispatchEventsBody<T>(callback));
        }

        /// <summary>
        /// Call the FFI with a JSON CoreMsgRequest and return a
        /// HostMsgResponse
        /// </summary>
        public static HostMsg.HostMsgResponse dispatch<T>(CoreMsg.CoreMsgRequest data, FSharpOption<CallbackParams<T>> callbackOption)
        {
            // The request is serialized before the callback is built, so a request that cannot be
            // serialized fails before any native call is made.
            string json_request = JsonConvert.SerializeObject(value: data);

            CoreCallback<T> cb;
            if (callbackOption is not null)
            {
                var callback = callbackOption.Value;
                // The null second argument is None for callData. Host requests from the core are
                // answered through processHostMsgRequest using the caller's CallbackParams.
                cb = new CoreCallback<T>(new DispatchCallback<T>(callback), null);
            }
            else
            {
                // Without CallbackParams, every host request the core sends during this call is
                // answered with an empty string.
                cb = new CoreCallback<T>(EmptyDispatchCallback<T>.Instance, null);
            }

            // The span name carries only the request type name; when no span is started the same
            // name is written to the debug log instead, so the request is recorded exactly once
            // either way.
            var perfSpan = PerformanceAuth.startAuthSpan($"coreMsg::{data.GetType().Name}");
            if (perfSpan is null)
                BILogging.Log.WriteDebug($"CoreMsg: {data.GetType().Name}");

            // The native call is synchronous and can re-enter managed code through cb before it
            // returns. The caller's delegate may therefore run on this thread while dispatch is
            // still on the stack.
            var respJson = KMCDispatch.DispatchRust(json_request, cb);
            // Deserialization runs before events are dispatched and before the span is closed. A
            // response that fails to deserialize therefore throws before either of these happens.
            var hostmsg = JsonConvert.DeserializeObject<HostMsg.HostMsgResponse>(value: respJson);

            if (callbackOption is not null)
            {
                var callback = callbackOption.Value;
                var async = dispatchEvents(callback: callback);
                // Started without waiting and with no cancellation token, so dispatch returns
                // while events may still be sending. Failures in that work are only logged,
                // through logDispatchEventsException.
                FSharpAsync.Start(async, null);
            }

            // perfSpan may be null here when no span was started, and it is passed on as it is.
            PerformanceAuth.finishAuthSpan(perfSpan);
            return hostmsg;
        }

        /// <summary>
        /// Call the FFI with a JSON CoreMsgRequest and return the
        /// raw JSON response
        /// </summary>
        public static string dispatchUnparsed<T>(CoreMsg.CoreMsgRequest data, FSharpOption<CallbackParams<T>> callbackOption)
        {
            // Follows the same steps as dispatch, except that the core's reply is never
            // deserialized. Callers get the JSON text and must parse it themselves.
            string json_request = JsonConvert.SerializeObject(value: data);

            CoreCallback<T> cb;
            if (callbackOption is not null)
            {
                var callback = callbackOption.Value;
                cb = new CoreCallback<T>(new DispatchUnparsedCallback<T>(callback), null);
            }
            else
            {
                cb = new CoreCallback<T>(EmptyDispatchUnparsedCallback<T>.Instance, null);
            }

            var perfSpan = PerformanceAuth.startAuthSpan($"CoreMsg::{data.GetType().Name}");
            if (perfSpan is null)
                BILogging.Log.WriteDebug($"CoreMsg: {data.GetType().Name}");
            // As in dispatch, the caller's delegate may run on this thread through cb before
            // DispatchRust returns.
            var respJson = KMCDispatch.DispatchRust(json_request, cb);

            if (callbackOption is not null)
            {
                var callback = callbackOption.Value;
                var async = dispatchEvents(callback: callback);
                // Events are started in the background after the native call returns. The raw
                // response is returned without waiting for them.
                FSharpAsync.Start(async, null);
            }

            PerformanceAuth.finishAuthSpan(perfSpan);

            return respJson;
        }

        /// <summary>
        /// Enable the static logger. This logger will be used from the runtime
        /// start up until the user profile is initialized with a dynamic logger
        /// </summary>
        public static void setStaticLogger(FSharpFunc<string, Unit> onLog)
        {
            // Binds StaticLoggerCallback.Invoke as a ResponseCallback so the core can pass each
            // log line to the F# function onLog. The StaticLoggerCallback instance lives as long
            // as the core holds that delegate.
            KMCDispatch.SetStaticLogger(new ResponseCallback(new StaticLoggerCallback(onLog).Invoke));
        }

        /// <summary>
        /// Convert DateTime from string to DateTime
        /// </summary>
        public static DateTime dateTimeConverter(string date)
        {
            // Parsing runs inside Exceptions.unthrow, and failures are read from the error side of
            // its result, so a bad string never throws out of this method. DateTime.Parse uses the
            // current culture, so the same text can give different results, or fail, under
            // different regional settings.
            FSharpResult<DateTime, Exception> result =
                Exceptions.unthrow<DateTime>(new DateTimeParser(date));
            if (result.IsError)
            {
                var e = result.ErrorValue;
                Log.Write($"CoreClient:dateTimeConverter Error parsing date:'{date}' error: '{e.Message}'");
                // DateTime.MinValue is the fallback for failed parsing. Callers cannot tell it
                // apart from a stored minimum value.
                return DateTime.MinValue;
            }
            return result.ResultValue;
        }

        /// <summary>
        /// Down convert a CoreCredentialV0 to a WeldaToModel equivalent
        /// </summary>
        public static CredentialV0 downConvertCredentialV0(HostMsg.CoreCredentialV0 credential)
        {
            // Fields that hold a Result with a Json.CoreError become null when they hold an error,
            // so one bad field does not fail the whole conversion.
            static string okOrNull(FSharpResult<string, Json.CoreError> value) =>
                value.IsOk ? value.ResultValue : null;

            CredentialState parsedState;
            // Enum.TryParse is case-sensitive by default and also accepts numeric strings. A state
            // it cannot parse is treated as Deleted and does not throw.
            if (Enum.TryParse(credential.agn, out CredentialState res))
            {
                parsedState = res;
            }
            else
            {
                parsedState = CredentialState.Deleted;
            }
            CredentialState state = parsedState;
            var srcID = credential.agl;
            string note = okOrNull(credential.ago);
            var source = credential.agq;
            var service = credential.agr;
            var title = credential.agu;

            var changedAtResult = credential.agm;
            // A date has two fallbacks to MinValue: the field already holds an error, or
            // dateTimeConverter cannot parse the text.
            DateTime dateTime = changedAtResult.IsOk
                ? dateTimeConverter(changedAtResult.ResultValue)
                : DateTime.MinValue;

            var tagResults = credential.ags;
            // A null tag array throws instead of producing an empty list. A tag that failed to
            // decode becomes a null entry, so the array keeps its original length and order.
            if (tagResults is null)
                throw new ArgumentNullException("array");
            string[] tags = new string[tagResults.Length];
            for (int i = 0; i < tags.Length; i++)
            {
                tags[i] = okOrNull(tagResults[i]);
            }

            string accountName = okOrNull(credential.agp);
            string extraInfo = okOrNull(credential.agy);

            // aha is an F# option; None is stored as null, so deviceID stays null when it is
            // absent.
            string deviceID = credential.aha is not null ? credential.aha.Value.agc : null;

            var user = credential.agz;
            // When agz is None, all five name fields are null together; otherwise each one is
            // copied from the same value.
            string userName = user is not null ? user.Value.afx : null;
            string displayName = user is not null ? user.Value.agb : null;
            string firstName = user is not null ? user.Value.aga : null;
            string userAlias = user is not null ? user.Value.afz : null;
            string lastName = user is not null ? user.Value.afy : null;

            var ssids = credential.ahb;
            // Like the tags, a null SSID array throws ArgumentNullException. Only each element's
            // agd is kept, in the original order.
            if (ssids is null)
                throw new ArgumentNullException("array");
            string[] ssidNames = new string[ssids.Length];
            for (int i = 0; i < ssidNames.Length; i++)
            {
                ssidNames[i] = ssids[i].agd;
            }

            // The arguments are positional, so their order must match the CredentialV0 constructor
            // exactly. Swapping two string arguments would still compile.
            var credV0 = new CredentialV0(srcID,
                note,
                source,
                service,
                title,
                dateTime,
                state,
                tags,
                accountName,
                extraInfo,
                deviceID,
                userName,
                displayName,
                firstName,
                userAlias,
                lastName,
                ssidNames);
            return credV0;
        }

        /// <summary>
        /// Down convert a CoreCredentialContext (the credential an authentication used) to its id
        /// </summary>
        public static CredentialContext downConvertCredentialContext(HostMsg.CoreCredentialContext context) => new CredentialContext(context.id);

        /// <summary>
        /// Down convert a CoreCredentialV1 to a WeldaToModel equivalent
        /// </summary>
        public static CredentialV1 downConvertCredentialV1(HostMsg.CoreCredentialV1 credential)
        {
            // The same state rule as for V0 applies: text that cannot be parsed gives Deleted.
            // Unlike V0, the fields here are not Results, so they pass through unchanged.
            CredentialState parsedState;
            if (Enum.TryParse(credential.aik, out CredentialState res))
            {
                parsedState = res;
            }
            else
            {
                parsedState = CredentialState.Deleted;
            }
            CredentialState state = parsedState;
            // Four date fields go through dateTimeConverter, so each one falls back to MinValue on
            // its own when parsing fails. The final argument is always true for objects created
            // here.
            var credV1 = new CredentialV1(credential.ahx,
                dateTimeConverter(credential.ahy),
                dateTimeConverter(credential.ahz),
                credential.aia,
                credential.aib,
                credential.aic,
                credential.aid,
                credential.aie,
                credential.aif,
                credential.aig,
                credential.aih,
                credential.aii,
                credential.aij,
                state,
                dateTimeConverter(credential.ail),
                dateTimeConverter(credential.aim),
                credential.ain,
                credential.aio,
                credential.aip,
                true);
            return credV1;
        }

        /// <summary>
        /// Down convert a CorePgpKey to a WeldaToModel equivalent
        /// </summary>
        public static GPGKey downConvertPgpKey(HostMsg.PgpKey pgpKey)
        {
            // Two date fields are handled in different ways. The creation date uses
            // dateTimeConverter and becomes MinValue on failure. The revocation date becomes null
            // when it is missing or cannot be parsed, so a key counts as unrevoked in that case.
            var account = pgpKey.age;
            var deviceId = pgpKey.agf;
            var fingerprint = pgpKey.agg;
            var longId = pgpKey.agh;
            var shortId = pgpKey.agi;
            var createdAt = dateTimeConverter(pgpKey.agj);
            var revokedAt = pgpKey.agk;
            DateTime? parsedRevokedAt;
            // DateTime.TryParse returns false for null or unparsable text instead of throwing.
            // Like dateTimeConverter, it uses the current culture.
            if (DateTime.TryParse(revokedAt, out DateTime dt))
            {
                parsedRevokedAt = new DateTime?(dt);
            }
            else
            {
                parsedRevokedAt = null;
            }
            DateTime? revokedDateTime = parsedRevokedAt;
            // The constructor takes longId and shortId before fingerprint, which differs from the
            // order they were read in. Changing the argument order would still compile.
            return new GPGKey(account,
                deviceId,
                longId,
                shortId,
                fingerprint,
                createdAt,
                revokedDateTime);
        }

        [Serializable]
        internal static class SendEventsFailureCallback
        {
            /// <summary>
            /// A static method that can be used as a method group wherever the core expects a
            /// delegate taking one string. It forwards the response to logSendEventsFailure.
            /// </summary>
            internal static void Invoke(string delegateArg0)
            {
                logSendEventsFailure(delegateArg0);
            }
        }

        [Serializable]
        internal sealed class EventsHostMsgCallback<T> : FSharpFunc<Tuple<string, FSharpOption<T>>, string>
        {
            /// <summary>
            /// Keeps the caller's CallbackParams so that each host request is answered with that
            /// delegate and that client argument.
            /// </summary>
            public CallbackParams<T> callback;

            [DebuggerNonUserCode]
            internal EventsHostMsgCallback(CallbackParams<T> callback)
            {
                this.callback = callback;
            }

            /// <summary>
            /// Only the JSON text in Item1 is used; the optional argument in Item2 is ignored in
            /// favor of the one in callback.
            /// </summary>
            public override string Invoke(Tuple<string, FSharpOption<T>> tupledArg)
            {
                string s = tupledArg.Item1;
                return processHostMsgRequest(s, callback);
            }
        }

        [Serializable]
        internal sealed class SendEventsStep<T> : FSharpFunc<Unit, FSharpAsync<Unit>>
        {
            public ResponseCallback respCallback;
            public CoreCallback<T> coreCallback;

            [DebuggerNonUserCode]
            internal SendEventsStep(ResponseCallback respCallback, CoreCallback<T> coreCallback)
            {
                this.respCallback = respCallback;
                this.coreCallback = coreCallback;
            }

            public override FSharpAsync<Unit> Invoke(Unit unitVar)
            {
                // Runs synchronously on the thread that runs the async step, then completes with
                // an empty async. Failures only surface as exceptions thrown by the native call.
                KMCDispatch.SendEvents(respCallback, coreCallback);
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
            }
        }

        [Serializable]
        internal sealed class DispatchEventsExceptionHandler : FSharpFunc<Exception, FSharpOption<FSharpAsync<Unit>>>
        {
            /// <summary>
            /// A single shared instance is enough because the handler keeps no state.
            /// </summary>
            internal static readonly DispatchEventsExceptionHandler Instance = new DispatchEventsExceptionHandler();

            [DebuggerNonUserCode]
            internal DispatchEventsExceptionHandler()
            {
            }

            /// <summary>
            /// Returning Some for every exception tells TryWith that the exception was handled. The
            /// error is logged, and the computation ends normally instead of failing.
            /// </summary>
            public override FSharpOption<FSharpAsync<Unit>> Invoke(Exception x)
            {
                return FSharpOption<FSharpAsync<Unit>>.Some(logDispatchEventsException(x));
            }
        }

        [Serializable]
        internal sealed class DispatchEventsTryWith : FSharpFunc<AsyncActivation<Unit>, AsyncReturn>
        {
            [DebuggerBrowsable(state: DebuggerBrowsableState.Never)]
            public FSharpAsync<Unit> computation;

            [DebuggerNonUserCode]
            internal DispatchEventsTryWith(FSharpAsync<Unit> computation)
            {
                this.computation = computation;
            }

            /// <summary>
            /// Runs the stored computation under the handler above, so any exception it raises is
            /// logged and then dropped.
            /// </summary>
            public override AsyncReturn Invoke(AsyncActivation<Unit> ctxt)
            {
                return AsyncPrimitives.TryWith(ctxt, computation, DispatchEventsExceptionHandler.Instance);
            }
        }

        [Serializable]
        internal sealed partial class DispatchEventsBody<T> : FSharpFunc<Unit, FSharpAsync<Unit>>
        {
            /// <summary>
            /// The callback captured for the deferred body that dispatchEvents passes to Delay; it
            /// runs only when the async is started.
            /// </summary>
            public CallbackParams<T> callback;

            [DebuggerNonUserCode]
            internal DispatchEventsBody(CallbackParams<T> callback)
            {
                this.callback = callback;
            }
        }

        [Serializable]
        internal sealed class DispatchCallback<T> : FSharpFunc<Tuple<string, FSharpOption<T>>, string>
        {
            public CallbackParams<T> c;

            [DebuggerNonUserCode]
            internal DispatchCallback(CallbackParams<T> c)
            {
                this.c = c;
            }

            /// <summary>
            /// Used by dispatch: the core's host request text goes through processHostMsgRequest,
            /// and the reply text is returned to the core.
            /// </summary>
            public override string Invoke(Tuple<string, FSharpOption<T>> tupledArg)
            {
                string s = tupledArg.Item1;
                return processHostMsgRequest(s, c);
            }
        }

        [Serializable]
        internal sealed class EmptyDispatchCallback<T> : FSharpFunc<Tuple<string, FSharpOption<T>>, string>
        {
            internal static readonly EmptyDispatchCallback<T> Instance = new EmptyDispatchCallback<T>();

            [DebuggerNonUserCode]
            internal EmptyDispatchCallback()
            {
            }

            /// <summary>
            /// Fallback when dispatch has no CallbackParams. It answers every host request with an
            /// empty string without parsing it.
            /// </summary>
            public override string Invoke(Tuple<string, FSharpOption<T>> tupledArg)
            {
                return "";
            }
        }

        [Serializable]
        internal sealed class DispatchUnparsedCallback<T> : FSharpFunc<Tuple<string, FSharpOption<T>>, string>
        {
            public CallbackParams<T> c;

            [DebuggerNonUserCode]
            internal DispatchUnparsedCallback(CallbackParams<T> c)
            {
                this.c = c;
            }

            /// <summary>
            /// Behaves the same as DispatchCallback. Only the dispatch path that returns raw text
            /// uses it.
            /// </summary>
            public override string Invoke(Tuple<string, FSharpOption<T>> tupledArg)
            {
                string s = tupledArg.Item1;
                return processHostMsgRequest(s, c);
            }
        }

        [Serializable]
        internal sealed class EmptyDispatchUnparsedCallback<T> : FSharpFunc<Tuple<string, FSharpOption<T>>, string>
        {
            internal static readonly EmptyDispatchUnparsedCallback<T> Instance = new EmptyDispatchUnparsedCallback<T>();

            [DebuggerNonUserCode]
            internal EmptyDispatchUnparsedCallback()
            {
            }

            /// <summary>
            /// Fallback when dispatchUnparsed has no CallbackParams. It answers every request with
            /// an empty string.
            /// </summary>
            public override string Invoke(Tuple<string, FSharpOption<T>> tupledArg)
            {
                return "";
            }
        }

        [Serializable]
        internal sealed class StaticLoggerCallback
        {
            /// <summary>
            /// The F# function that receives each log line; it is called on whatever thread the
            /// core logs from.
            /// </summary>
            public FSharpFunc<string, Unit> onLog;

            public StaticLoggerCallback(FSharpFunc<string, Unit> onLog)
            {
                this.onLog = onLog;
            }

            internal void Invoke(string delegateArg0)
            {
                onLog.Invoke(delegateArg0);
            }
        }

        [Serializable]
        internal sealed class DateTimeParser : FSharpFunc<Unit, DateTime>
        {
            public string date;

            [DebuggerNonUserCode]
            internal DateTimeParser(string date)
            {
                this.date = date;
            }

            /// <summary>
            /// DateTime.Parse throws FormatException on text it cannot parse. dateTimeConverter
            /// relies on this to take its error branch, so the parser itself does no validation.
            /// </summary>
            public override DateTime Invoke(Unit _arg1)
            {
                return DateTime.Parse(date, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Takes the parsed host request and the optional client argument as one tuple, and returns
        /// the response that processHostMsgRequest serializes back to the core.
        /// </summary>
        [Serializable]
        public delegate CoreMsg.CoreMsgResponse CallbackDelegate<T>(Tuple<HostMsg.HostMsgRequest, FSharpOption<T>> arg0);

        [Serializable]
        public partial class CoreCallback<T> : IKMCCallback
        {
            /// <summary>
            /// callBack answers the core's host requests with response text, and callData is the
            /// optional argument; dispatch and dispatchUnparsed always pass null for it, meaning
            /// None.
            /// </summary>
            internal FSharpFunc<Tuple<string, FSharpOption<T>>, string> callBack;
            internal FSharpOption<T> callData;
        }
    }
}
