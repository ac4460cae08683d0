/*
 * Times work with the Sentry SDK. startTransaction logs the request, pairs an EventKey (group plus
 * operation name) with a new Sentry transaction and returns both as a PerformanceEvent; callers
 * pass that event to setEventData and then to one of the finish methods. EventType.format turns
 * the group into the lowercase text "import" or "auth", which names the transaction and prefixes
 * tags. The error finishes route the message through EventData.toTuple, so it lands in the span's
 * extra data under "error", and then close the span as UnknownError. EventType, EventKey,
 * PerformanceEvent and EventData carry F# union and record semantics: value equality and hashing
 * by their fields, plus ordering for all but PerformanceEvent.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using BILogging;
using Sentry;
using System.Collections;

namespace CoreClient
{
    /// <summary>
    /// Holds no state of its own: each measurement's key and span travel in the PerformanceEvent
    /// that the caller keeps and hands back to the finish methods.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Performance
    {
        /// <summary>
        /// Start a transaction. Only to be used inside the same BI application session.
        /// I.e. if you're referencing existing transactions you should ensure the applications are the same (or the same instance).
        /// </summary>
        [CompilationArgumentCounts(new int[]
        {
            1,
            1
        })]
        public static PerformanceEvent startTransaction(string operation, EventType group)
        {
            // Logging comes before the SDK call, so the log shows the request even if starting the
            // transaction fails.
            Log.Write(
                PrintfModule.PrintFormatToStringThen<string>(
                    new PrintfFormat<string, Unit, string, string, Tuple<EventType, string>>(
                        "Performance::StartTransaction group: %P() operation: %P()",
                        new object[] { group, operation },
                        null
                    )
                )
            );
            
            // The key keeps the typed group and the raw operation for later log lines and tag
            // prefixes, while the transaction below receives the group only as text.
            var key = new EventKey(group, operation);
            // The formatted group becomes the transaction name and operation becomes its
            // operation, so all transactions of one group share a name. Example:
            // startTransaction("upload", EventType.Import) starts a transaction named "import"
            // with operation "upload".
            var transaction = SentrySdk.StartTransaction(EventType.format.Invoke(@group), operation);
            // The returned event is the caller's only handle to this transaction; this module
            // closes the span only in the finish methods below.
            return new PerformanceEvent(key, transaction);
        }

        /// <summary>
        /// Set an event-specific data-point. Names are to be unique per sent <paramref name="event"/>.
        /// </summary>
        [CompilationArgumentCounts(new int[]
        {
            1,
            1,
            1
        })]
        public static void setEventData(string name, string value, PerformanceEvent @event)
        {
            // The value is stored twice: first as extra data under the bare name, then as a tag
            // under a group-qualified name.
            @event.span.SetExtra(name, value);
            // The tag key gets the group text as a prefix, so the same data name used under
            // different groups stays distinct. Example: an Auth event with name "user" and value
            // "x" sets tag "auth.user" to "x", while an Import event would set "import.user".
            var group = EventType.format.Invoke(@event.key.group);
            @event.span.SetTag(string.Concat(group, ".", name), value);
        }

        /// <summary>
        /// Mark a span as erroneous and finish it.
        /// </summary>
        [CompilationArgumentCounts(new int[]
        {
            1,
            1,
        })]
        public static void finishSpanWithError(string error, PerformanceEvent @event)
        {
            // Logs group, operation and the error text before touching the span, so the log line
            // appears even when the span calls below throw.
            Log.Write(
                PrintfModule.PrintFormatToStringThen<string>(
                    new PrintfFormat<string, Unit, string, string, Tuple<EventType, string, string>>(
                        "Performance::FinishSpanWithError group: %P() operation: %P() error:%P()",
                        new object[] { @event.key.group, @event.key.operation, error },
                        null
                    )
                )
            );
            
            // Wrapping the text as an ErrorMessage and converting it yields the pair ("error",
            // error), so the message is stored as extra data under the key "error".
            var extra = EventData.toTuple.Invoke(EventData.NewErrorMessage(error));
            @event.span.SetExtra(extra.Item1, extra.Item2);
            // Finishing with UnknownError marks the span as failed; finishEvent, by contrast,
            // closes without passing a status.
            @event.span.Finish(SpanStatus.UnknownError);
        }

        /// <summary>
        /// Mark an Event as erroneous and finish it.
        /// </summary>
        [CompilationArgumentCounts(new int[]
        {
            1,
            1
        })]
        public static void finishEventWithError(string error, PerformanceEvent @event)
        {
            // Performs the same steps as finishSpanWithError apart from the log label: both write
            // the "error" extra and finish with UnknownError.
            Log.Write(
                PrintfModule.PrintFormatToStringThen<string>(
                    new PrintfFormat<string, Unit, string, string, Tuple<EventType, string, string>>(
                        "Performance::FinishEventWithError group: %P() operation: %P() error:%P()",
                        new object[] { @event.key.group, @event.key.operation, error },
                        null
                    )
                )
            );
            
            // Same ("error", message) extra as the span variant, taken from EventData.toTuple.
            var extra = EventData.toTuple.Invoke(EventData.NewErrorMessage(error));
            @event.span.SetExtra(extra.Item1, extra.Item2);
            @event.span.Finish(SpanStatus.UnknownError);
        }

        /// <summary>
        /// Finish an Event.
        /// </summary>
        public static void finishEvent(PerformanceEvent @event)
        {
            // Closes the span without an explicit status and logs nothing, unlike the error
            // finishes.
            @event.span.Finish();
        }

        /// <summary>
        /// Mark an Event as failed by an exception and finish it.
        /// </summary>
        public static void finishEventWithException(Exception exception, PerformanceEvent @event)
        {
            // Only the exception's Message is kept; its type and stack trace are not recorded. A
            // null exception throws NullReferenceException here, before anything is logged or
            // finished.
            finishEventWithError(exception.Message, @event);
        }

        /// <summary>
        /// Event-type "group"
        /// </summary>
        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class EventType:
            IEquatable<EventType>,
            IStructuralEquatable,
            IComparable<EventType>,
            IComparable,
            IStructuralComparable
        {
            /// <summary>
            /// Case number: 0 for Import, 1 for Auth. Equality, ordering and hashing all use this
            /// number alone.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            /// <summary>
            /// Each case property returns one shared instance, so every Import obtained this way is
            /// the same object as every other.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static EventType Import
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
                [DebuggerNonUserCode]
                get { return EventType._unique_Import; }
            }

            /// <summary>
            /// Case tests read the tag; IsImport is true exactly when Tag is 0, IsAuth exactly when
            /// it is 1.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsImport
            {
                [DebuggerNonUserCode]
                get { return this.Tag == 0; }
            }

            /// <summary>
            /// Shared instance behind Import. Equality still compares tags, so an EventType built
            /// separately with tag 0 equals it too.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly EventType _unique_Import = new EventType(0);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static EventType Auth
            {
                [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
                [DebuggerNonUserCode]
                get { return EventType._unique_Auth; }
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsAuth
            {
                [DebuggerNonUserCode]
                get { return this.Tag == 1; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly EventType _unique_Auth = new EventType(1);
            /// <summary>
            /// DynamicDependency keeps the listed members of EventType through trimming, so members
            /// reached only by reflection remain available.
            /// </summary>
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
                DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes |
                DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
                typeof(Performance.EventType))]
            [DebuggerNonUserCode]
            internal EventType(int _tag)
            {
                this._tag = _tag;
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                [DebuggerNonUserCode]
                get { return this._tag; }
            }

            /// <summary>
            /// Text shown in the debugger, wired up by the DebuggerDisplay attribute on the class.
            /// </summary>
            [SpecialName]
            [DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<EventType, string>>(
                    new PrintfFormat<FSharpFunc<EventType, string>, Unit, string, string, string>("%+0.8A")).Invoke(
                        this);
            }

            /// <summary>
            /// Uses F# %A structured printing, so the text is the case name such as Import, not the
            /// lowercase text that format yields.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<EventType, string>>(
                    new PrintfFormat<FSharpFunc<EventType, string>, Unit, string, string, EventType>("%+A")).Invoke(
                        this);
            }

            /// <summary>
            /// Orders by tag, so Import sorts before Auth. Example: Import.CompareTo(Auth) gives 0
            /// - 1 = -1 and Auth.CompareTo(Import) gives 1. A null argument makes a non-null value
            /// compare greater, returning 1.
            /// </summary>
            public int CompareTo(EventType obj)
            {
                EventType obj2 = this;
                if (obj2 == null)
                {
                    EventType y = obj;
                    if (y == null)
                    {
                        return 0;
                    }

                    return -1;
                }
                else
                {
                    EventType y = obj;
                    if (y == null)
                    {
                        return 1;
                    }

                    int num = obj2._tag;
                    int num2 = y._tag;
                    if (num == num2)
                    {
                        return 0;
                    }

                    // Returns the raw difference of the tags rather than a clamped sign; with tags
                    // 0 and 1 it is -1 or 1.
                    return num - num2;
                }
            }

            /// <summary>
            /// The cast throws InvalidCastException when obj is not an EventType; a null obj passes
            /// the cast and is handled as null.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((EventType)obj);
            }

            /// <summary>
            /// The comparer argument is not consulted, so the result matches CompareTo(EventType).
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                EventType obj2 = this;
                if (obj2 == null)
                {
                    EventType y = (EventType)obj;
                    if (y == null)
                    {
                        return 0;
                    }

                    return -1;
                }
                else
                {
                    EventType y = (EventType)obj;
                    if (y == null)
                    {
                        return 1;
                    }

                    int num = obj2._tag;
                    int num2 = y._tag;
                    if (num == num2)
                    {
                        return 0;
                    }

                    return num - num2;
                }
            }

            /// <summary>
            /// The hash is the tag itself and ignores comp, so equal cases always hash alike.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                return this._tag;
            }

            public override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Shared function that turns a case into its lowercase text. startTransaction and
            /// setEventData both go through it, so transaction names and tag prefixes use the same
            /// spelling.
            /// </summary>
            public static FSharpFunc<EventType, string> format
            {
                get
                {
                    return EventTypeFormatter.Instance;
                }
            }

            /// <summary>
            /// Two values are equal exactly when their tags match; a null argument gives false and
            /// comp is not used.
            /// </summary>
            public bool Equals(EventType obj, IEqualityComparer comp)
            {
                EventType obj2 = this;
                if (obj2 == null)
                {
                    EventType y = obj;
                    return y == null;
                }
                else
                {
                    EventType y = obj;
                    if (y == null)
                    {
                        return false;
                    }

                    int num = obj2._tag;
                    int num2 = y._tag;
                    return num == num2;
                }
            }

            /// <summary>
            /// Any object that is not an EventType, null included, is unequal.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                EventType y = this;
                EventType eventType = obj as EventType;
                bool result;
                if (eventType != null)
                {
                    return y.Equals(eventType, comp);
                }

                result = false;
                return result;
            }

            public bool Equals(EventType obj)
            {
                EventType obj2 = this;
                if (obj2 == null)
                {
                    EventType y = obj;
                    return y == null;
                }
                else
                {
                    EventType y = obj;
                    if (y == null)
                    {
                        return false;
                    }

                    int num = obj2._tag;
                    int num2 = y._tag;
                    return num == num2;
                }
            }

            public override bool Equals(object obj)
            {
                EventType y = this;
                EventType eventType = obj as EventType;
                bool result;
                if (eventType != null)
                {
                    return y.Equals(eventType);
                }

                result = false;
                return result;
            }
        }

        [Serializable]
        internal sealed class EventTypeFormatter : FSharpFunc<EventType, string>
        {
            /// <summary>
            /// Holds no state, so the single Instance can be reused from anywhere.
            /// </summary>
            [DebuggerNonUserCode]
            internal EventTypeFormatter()
            {
            }

            /// <summary>
            /// Only Auth is tested: Auth gives "auth", and any other value, Import included, gives
            /// "import". A null argument throws NullReferenceException on IsAuth.
            /// </summary>
            public override string Invoke(EventType _arg1)
            {
                if (_arg1.IsAuth)
                {
                    return "auth";
                }

                return "import";
            }

            internal static readonly EventTypeFormatter Instance = new EventTypeFormatter();
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class EventKey:
            IEquatable<EventKey>,
            IStructuralEquatable,
            IComparable<EventKey>,
            IComparable,
            IStructuralComparable
        {
            /// <summary>
            /// Group and operation identify a measurement; outside the constructor they are exposed
            /// only through getters.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Performance.EventType _group;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string _operation;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public EventType group
            {
                [DebuggerNonUserCode]
                get { return this._group; }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public string operation
            {
                [DebuggerNonUserCode]
                get { return this._operation; }
            }
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
                DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
                typeof(Performance.EventKey))]
            public EventKey(EventType group, string operation)
            {
                // Neither argument is checked. A null group makes hashing and equality throw
                // later, while a null operation hashes as 0 and is ordered through CompareOrdinal.
                this._group = group;
                this._operation = operation;
            }

            /// <summary>
            /// F# record printing, which shows both fields by name.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<EventKey, string>>(
                    new PrintfFormat<FSharpFunc<EventKey, string>, Unit, string, string, EventKey>("%+A")).Invoke(this
                );
            }

            /// <summary>
            /// Orders first by group (Import before Auth) and, only on a tie, by operation compared
            /// by character code, so case matters. Example: (Import, "z") sorts before (Auth, "a"),
            /// and (Auth, "B") sorts before (Auth, "a") because 'B' is 66 and 'a' is 97.
            /// </summary>
            public int CompareTo(EventKey obj)
            {
                EventKey obj2 = this;
                if (obj2 == null)
                {
                    EventKey y = obj;
                    if (y == null)
                    {
                        return 0;
                    }

                    return -1;
                }
                else
                {
                    EventKey y = obj;
                    if (y == null)
                    {
                        return 1;
                    }

                    // The group comparison uses EventType's comparer overload, which looks only at
                    // tags.
                    int num = obj2._group.CompareTo((object)y._group, LanguagePrimitives.GenericComparer);
                    if (num < 0)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    // Ordinal rather than culture-aware; CompareOrdinal ranks null below any
                    // string.
                    return String.CompareOrdinal(obj2._operation, y._operation);
                }
            }

            public int CompareTo(object obj)
            {
                return this.CompareTo((EventKey)obj);
            }

            /// <summary>
            /// Same result as CompareTo(EventKey): comp is passed on to the group comparison, which
            /// ignores it.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                EventKey obj2 = this;
                if (obj2 == null)
                {
                    EventKey y = (EventKey)obj;
                    if (y == null)
                    {
                        return 0;
                    }

                    return -1;
                }
                else
                {
                    EventKey y = (EventKey)obj;
                    if (y == null)
                    {
                        return 1;
                    }

                    int num = obj2._group.CompareTo((object)y._group, comp);
                    if (num < 0)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    return String.CompareOrdinal(obj2._operation, y._operation);
                }
            }

            /// <summary>
            /// Folds operation first, then group. Starting from num = 0, the shift term (0 &lt;&lt;
            /// 6) + (0 &gt;&gt; 2) is 0, so num becomes the constant plus the operation's hash. The
            /// group hash, its tag, is then added to the constant and num's shift term. Equal keys
            /// hash alike because both inputs are exactly what Equals compares.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                EventKey obj = this;
                if (obj == null)
                {
                    return 0;
                }

                int num = 0;
                // A null operation contributes 0, which matches Equals, where two null operations
                // count as equal.
                num = -1640531527 + ((obj._operation == null
                    ? 0
                    : obj._operation.GetHashCode()) + ((num << 6) + (num >> 2)));
                return -1640531527 + (obj._group.GetHashCode(comp) + ((num << 6) + (num >> 2)));
            }

            public override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Equal when the groups have the same tag and the operations are equal as ordinal
            /// strings; comp reaches only the group check, which ignores it.
            /// </summary>
            public bool Equals(EventKey obj, IEqualityComparer comp)
            {
                EventKey obj2 = this;
                if (obj2 == null)
                {
                    EventKey y = obj;
                    return y == null;
                }
                else
                {
                    EventKey y = obj;
                    if (y == null)
                    {
                        return false;
                    }

                    if (obj2._group.Equals(y._group, comp))
                    {
                        return string.Equals(obj2._operation, y._operation);
                    }

                    return false;
                }
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                EventKey y = this;
                EventKey eventKey = obj as EventKey;
                bool result;
                if (eventKey != null)
                {
                    return y.Equals(eventKey, comp);
                }

                result = false;
                return result;
            }

            public bool Equals(EventKey obj)
            {
                EventKey obj2 = this;
                if (obj2 == null)
                {
                    EventKey y = obj;
                    return y == null;
                }
                else
                {
                    EventKey y = obj;
                    if (y == null)
                    {
                        return false;
                    }

                    if (obj2._group.Equals(y._group))
                    {
                        return string.Equals(obj2._operation, y._operation);
                    }

                    return false;
                }
            }

            public override bool Equals(object obj)
            {
                EventKey y = this;
                EventKey eventKey = obj as EventKey;
                bool result;
                if (eventKey != null)
                {
                    return y.Equals(eventKey);
                }

                result = false;
                return result;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class PerformanceEvent:
            IEquatable<PerformanceEvent>,
            IStructuralEquatable
        {
            /// <summary>
            /// Pairs the key with the live span. The finish methods act on the span, while the key
            /// feeds only log lines and tag prefixes. Unlike the other types here, it has equality
            /// but no ordering.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Performance.EventKey _key;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ISpan _span;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public EventKey key
            {
                [DebuggerNonUserCode]
                get { return this._key; }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public ISpan span
            {
                [DebuggerNonUserCode]
                get { return this._span; }
            }
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
                DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
                typeof(Performance.PerformanceEvent))]
            public PerformanceEvent(EventKey key, ISpan span)
            {
                // Both arguments are stored as given; a null span makes each Performance method
                // that reaches it throw NullReferenceException.
                this._key = key;
                this._span = span;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<PerformanceEvent, string>>(
                    new PrintfFormat<FSharpFunc<PerformanceEvent, string>, Unit, string, string, PerformanceEvent>(
                        "%+A")).Invoke(this);
            }

            /// <summary>
            /// Hashes the span first, then the key, with the same fold as EventKey. Equal events
            /// hash alike because both fields also decide Equals.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                PerformanceEvent obj = this;
                if (obj == null)
                {
                    return 0;
                }

                int num = 0;
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<ISpan>(
                    comp, obj._span) + ((num << 6) + (num >> 2)));
                return -1640531527 + (obj._key.GetHashCode(comp) + ((num << 6) + (num >> 2)));
            }

            public override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Equal only when the keys match and the spans are equal under F# generic equality, so
            /// two events with the same key but different spans differ.
            /// </summary>
            public bool Equals(PerformanceEvent obj, IEqualityComparer comp)
            {
                PerformanceEvent obj2 = this;
                if (obj2 == null)
                {
                    PerformanceEvent y = obj;
                    return y == null;
                }
                else
                {
                    PerformanceEvent y = obj;
                    if (y == null)
                    {
                        return false;
                    }

                    if (obj2._key.Equals(y._key, comp))
                    {
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<ISpan>(
                            comp, obj2._span, y._span);
                    }

                    return false;
                }
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                PerformanceEvent y = this;
                PerformanceEvent performanceEvent = obj as PerformanceEvent;
                bool result;
                if (performanceEvent != null)
                {
                    return y.Equals(performanceEvent, comp);
                }

                result = false;
                return result;
            }

            public bool Equals(PerformanceEvent obj)
            {
                PerformanceEvent obj2 = this;
                if (obj2 == null)
                {
                    PerformanceEvent y = obj;
                    return y == null;
                }
                else
                {
                    PerformanceEvent y = obj;
                    if (y == null)
                    {
                        return false;
                    }

                    if (obj2._key.Equals(y._key))
                    {
                        // Without a comparer, span equality goes through F# generic equality
                        // directly instead of a passed comparer.
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<ISpan>(obj2._span, y._span);
                    }

                    return false;
                }
            }

            public override bool Equals(object obj)
            {
                PerformanceEvent y = this;
                PerformanceEvent performanceEvent = obj as PerformanceEvent;
                bool result;
                if (performanceEvent != null)
                {
                    return y.Equals(performanceEvent);
                }

                result = false;
                return result;
            }
        }

        [Serializable]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class EventData:
            IEquatable<EventData>,
            IStructuralEquatable,
            IComparable<EventData>,
            IComparable,
            IStructuralComparable
        {
            /// <summary>
            /// Single-case union: the only case is ErrorMessage, so Tag is always 0 and the stored
            /// text is all that tells values apart.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item;
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerNonUserCode]
            public static EventData NewErrorMessage(string item)
            {
                // Each call builds a new instance; equality compares the text, not identity.
                return new EventData(item);
            }
            [DynamicDependency(
                DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
                DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
                typeof(Performance.EventData))]
            [DebuggerNonUserCode]
            internal EventData(string item)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [DebuggerNonUserCode]
            public string Item
            {
                [DebuggerNonUserCode]
                get { return this.item; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public int Tag
            {
                [DebuggerNonUserCode]
                get { return 0; }
            }

            [SpecialName]
            [DebuggerNonUserCode]
            internal object __DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<EventData, string>>(
                    new PrintfFormat<FSharpFunc<EventData, string>, Unit, string, string, string>("%+0.8A")).Invoke(
                    this);
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<EventData, string>>(
                    new PrintfFormat<FSharpFunc<EventData, string>, Unit, string, string, EventData>("%+A")).Invoke(
                    this);
            }

            /// <summary>
            /// Orders by the text alone, ordinally, with null text sorting before any other.
            /// </summary>
            public int CompareTo(EventData obj)
            {
                EventData obj2 = this;
                if (obj2 == null)
                {
                    EventData y = obj;
                    if (y == null)
                    {
                        return 0;
                    }

                    return -1;
                }
                else
                {
                    EventData y = obj;
                    if (y == null)
                    {
                        return 1;
                    }
                    return String.CompareOrdinal(obj2.item, y.item);
                }
            }

            public int CompareTo(object obj)
            {
                return this.CompareTo((EventData)obj);
            }

            /// <summary>
            /// comp is unused; the same ordinal text comparison applies.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                EventData obj2 = this;
                if (obj2 == null)
                {
                    EventData y = (EventData)obj;
                    if (y == null)
                    {
                        return 0;
                    }

                    return -1;
                }
                else
                {
                    EventData y = (EventData)obj;
                    if (y == null)
                    {
                        return 1;
                    }

                    return String.CompareOrdinal(obj2.item, y.item);
                }
            }

            /// <summary>
            /// Only the text feeds the hash. From num = 0 the shift term is 0, so the result is the
            /// constant plus the string's hash, or the constant alone for null text.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                EventData obj = this;
                if (obj == null)
                {
                    return 0;
                }

                int num = 0;
                num = -1640531527 + ((obj.item == null
                    ? 0
                    : obj.item.GetHashCode()) + ((num << 6) + (num >> 2)));
                return num;
            }

            public override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Equal when both texts are equal as ordinal strings, with null matching null; comp is
            /// unused.
            /// </summary>
            public bool Equals(EventData obj, IEqualityComparer comp)
            {
                EventData obj2 = this;
                if (obj2 == null)
                {
                    EventData y = obj;
                    return y == null;
                }
                else
                {
                    EventData y = obj;
                    if (y == null)
                    {
                        return false;
                    }

                    return string.Equals(obj2.item, y.item);
                }
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                EventData y = this;
                EventData eventData = obj as EventData;
                bool result;
                if (eventData != null)
                {
                    return y.Equals(eventData, comp);
                }

                result = false;
                return result;
            }

            /// <summary>
            /// Converts data into a (key, value) pair for span extras. Both error finishes use it,
            /// so the key they write is decided in one place.
            /// </summary>
            public static FSharpFunc<EventData, Tuple<string, object>> toTuple
            {
                get
                {
                    return EventDataToTuple.Instance;
                }
            }

            public bool Equals(EventData obj)
            {
                EventData obj2 = this;
                if (obj2 == null)
                {
                    EventData y = obj;
                    return y == null;
                }
                else
                {
                    EventData y = obj;
                    if (y == null)
                    {
                        return false;
                    }

                    return string.Equals(obj2.item, y.item);
                }
            }

            public override bool Equals(object obj)
            {
                EventData y = this;
                EventData eventData = obj as EventData;
                bool result;
                if (eventData != null)
                {
                    return y.Equals(eventData);
                }

                result = false;
                return result;
            }
        }

        [Serializable]
        internal sealed class EventDataToTuple : FSharpFunc<EventData, Tuple<string, object>>
        {
            /// <summary>
            /// Stateless; the single Instance serves as the toTuple function.
            /// </summary>
            [DebuggerNonUserCode]
            internal EventDataToTuple()
            {
            }

            /// <summary>
            /// Every EventData is an ErrorMessage, so the key is always "error" and the value is
            /// the text as object. Example: NewErrorMessage("timeout") becomes ("error",
            /// "timeout"). A null argument throws NullReferenceException when Item is read.
            /// </summary>
            public override Tuple<string, object> Invoke(EventData _arg1)
            {
                string text = _arg1.Item;
                return new Tuple<string, object>("error", text);
            }

            internal static readonly EventDataToTuple Instance = new EventDataToTuple();
        }
    }
}
