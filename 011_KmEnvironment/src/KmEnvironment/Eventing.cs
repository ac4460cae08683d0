/*
 * Supplies the event-logging side of the environment as one swappable record of functions, plus a
 * two-case outcome type. EventEnvironment holds an effect that yields an IEventLogger and curried
 * functions that push a correlation id or credential info, pop, emit a ClientEvent, or send events
 * for a CoreConfig. Each of these returns a DaldaBex Effect wrapping a callback-taking function,
 * so the logger is only touched once that function is invoked with a callback. The live record
 * wires the slots to singleton closures that call the BIEventClient logger, while mock wires them
 * to functions that return Effect.empty. A caller obtains a logger through newLogger first and
 * then passes it as the first argument to push, pop and emit.
 */
namespace KmEnvironment;

using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static EltaRio.Basic;
using BIEventClient;
using BILogging;
using static DaldaBex.Effect;
using Microsoft.FSharp.Core;

[CompilationMapping(SourceConstructFlags.Module)]
public static partial class Eventing
{
    /// <summary>
    /// Two-case outcome whose cases are told apart only by the integer tag, so equality, ordering
    /// and hashing all reduce to comparing tags.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class EventOutcome : System.IEquatable<EventOutcome>, System.Collections.IStructuralEquatable, System.IComparable<EventOutcome>, System.IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Holds 0 for SUCCESS and 1 for FAILURE; every Is check, comparison, equality test and
        /// hash reads this field alone.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Shared instance returned by every read of SUCCESS, so two SUCCESS values obtained
        /// through the property are also the same reference.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly EventOutcome _unique_SUCCESS = new EventOutcome(0);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly EventOutcome _unique_FAILURE = new EventOutcome(1);

        /// <summary>
        /// Stores the tag as given without range checks; IsSUCCESS and IsFAILURE recognise only 0
        /// and 1.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(KmEnvironment.Eventing.EventOutcome))]
        [DebuggerNonUserCode]
        internal EventOutcome(int _tag)
        {
            this._tag = _tag;
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static KmEnvironment.Eventing.EventOutcome SUCCESS
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerNonUserCode]
            get
            {
                return _unique_SUCCESS;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsSUCCESS
        {
            [DebuggerNonUserCode]
            get
            {
                // Tests the tag rather than the reference, so an instance built separately with
                // tag 0 still reports true.
                return Tag == 0;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static KmEnvironment.Eventing.EventOutcome FAILURE
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            [DebuggerNonUserCode]
            get
            {
                return _unique_FAILURE;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsFAILURE
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 1;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag;
            }
        }

        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            // The debugger shows the value through F# structured formatting (%+0.8A), which prints
            // the case name.
            return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<KmEnvironment.Eventing.EventOutcome, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        public override string ToString()
        {
            // Uses %+A structured formatting, so the result is the case name, for example SUCCESS.
            return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<EventOutcome, string>, Unit, string, string, EventOutcome>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Orders by tag difference, so SUCCESS.CompareTo(FAILURE) gives 0 - 1 = -1 and SUCCESS
        /// sorts first. A null argument makes this instance the greater one and returns 1.
        /// </summary>
        public int CompareTo(KmEnvironment.Eventing.EventOutcome obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int a = _tag;
                    int b = obj._tag;

                    if (a == b)
                    {
                        return 0;
                    }
                    else
                    {
                        // Tags are 0 or 1 for the two cases, so the difference is -1 or 1 and
                        // cannot overflow.
                        return a - b;
                    }
                }
                else
                {
                    return 1;
                }
            }
            else if (obj != null)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        public int CompareTo(object obj)
        {
            // The cast throws InvalidCastException when obj is some other type. A null obj casts
            // to null and yields 1.
            return CompareTo((EventOutcome)obj);
        }

        /// <summary>
        /// Ignores comp and gives the same ordering as the typed overload.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            // The cast runs before any null check, so a value of the wrong type throws before
            // anything is compared.
            EventOutcome a = (EventOutcome)obj;

            if (this != null)
            {
                if ((EventOutcome)obj != null)
                {
                    int b = _tag;
                    int c = a._tag;

                    if (b == c)
                    {
                        return 0;
                    }
                    else
                    {
                        return b - c;
                    }
                }
                else
                {
                    return 1;
                }
            }
            else if ((EventOutcome)obj != null)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            // The hash is the tag itself, 0 for SUCCESS and 1 for FAILURE; comp is not consulted.
            if (this != null)
            {
                return _tag;
            }
            else
            {
                return 0;
            }
        }

        public sealed override int GetHashCode()
        {
            // Delegates with the generic equality comparer, which the overload ignores, so both
            // hash methods return the same value.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Equal exactly when the tags match; a null argument yields false.
        /// </summary>
        public bool Equals(KmEnvironment.Eventing.EventOutcome obj, System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int a = _tag;
                    int b = obj._tag;

                    return a == b;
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

        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            EventOutcome a = this;
            // The as-cast turns null or any other type into null, so those inputs return false
            // instead of throwing.
            EventOutcome b = obj as EventOutcome;

            if (b != null)
            {
                return a.Equals(b, comp);
            }
            else
            {
                return false;
            }
        }

        public bool Equals(KmEnvironment.Eventing.EventOutcome obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    int a = _tag;
                    int b = obj._tag;

                    return a == b;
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
            // Unlike CompareTo(object), this never throws for a value of another type; it simply
            // returns false.
            EventOutcome a = obj as EventOutcome;

            if (a != null)
            {
                return Equals(a);
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Record of replaceable logging operations. Every function takes its arguments in curried
    /// order and returns an Effect instead of acting at once, which lets live and mock be swapped
    /// without changing callers.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class EventEnvironment
    {
        /// <summary>
        /// Backing field for newLogger; the other fields likewise back the property whose getter
        /// returns them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Effect<IEventLogger> loggerEffect;

        /// <summary>
        /// Takes the logger first, then the correlation id.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<IEventLogger, FSharpFunc<string, Effect<DisposePopper>>> pushCorrelationIdFn;

        /// <summary>
        /// Takes the logger, then the credential id, then the tenant id; PushCredentialInfoClosure
        /// relies on this order when it forwards the values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<IEventLogger, FSharpFunc<string, FSharpFunc<string, Effect<DisposePopper>>>> pushCredentialInfoFn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<IEventLogger, Effect<Nothing>> popFn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<IEventLogger, FSharpFunc<ClientEvent, Effect<Nothing>>> emitFn;

        /// <summary>
        /// The only operation keyed by a CoreConfig rather than by a logger.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<CoreConfig, Effect<Nothing>> sendEventsFn;

        /// <summary>
        /// The Field index on each property matches the position of the matching constructor
        /// parameter, 0 through 5.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public Effect<IEventLogger> newLogger
        {
            [DebuggerNonUserCode]
            get
            {
                return loggerEffect;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpFunc<IEventLogger, FSharpFunc<string, Effect<DisposePopper>>> pushCorrelationId
        {
            [DebuggerNonUserCode]
            get
            {
                return pushCorrelationIdFn;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public FSharpFunc<IEventLogger, FSharpFunc<string, FSharpFunc<string, Effect<DisposePopper>>>> pushV0CredentialInfo
        {
            [DebuggerNonUserCode]
            get
            {
                return pushCredentialInfoFn;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public FSharpFunc<IEventLogger, Effect<Nothing>> pop
        {
            [DebuggerNonUserCode]
            get
            {
                return popFn;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 4)]
        public FSharpFunc<IEventLogger, FSharpFunc<ClientEvent, Effect<Nothing>>> emit
        {
            [DebuggerNonUserCode]
            get
            {
                return emitFn;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 5)]
        public FSharpFunc<CoreConfig, Effect<Nothing>> sendEvents
        {
            [DebuggerNonUserCode]
            get
            {
                return sendEventsFn;
            }
        }

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(KmEnvironment.Eventing.EventEnvironment))]
        public EventEnvironment(Effect<IEventLogger> newLogger, FSharpFunc<IEventLogger, FSharpFunc<string, Effect<DisposePopper>>> pushCorrelationId, FSharpFunc<IEventLogger, FSharpFunc<string, FSharpFunc<string, Effect<DisposePopper>>>> pushV0CredentialInfo, FSharpFunc<IEventLogger, Effect<Nothing>> pop, FSharpFunc<IEventLogger, FSharpFunc<ClientEvent, Effect<Nothing>>> emit, FSharpFunc<CoreConfig, Effect<Nothing>> sendEvents)
        {
            // Stores each argument unchanged with no null checks, so a null function fails only
            // when it is called.
            loggerEffect = newLogger;
            pushCorrelationIdFn = pushCorrelationId;
            pushCredentialInfoFn = pushV0CredentialInfo;
            popFn = pop;
            emitFn = emit;
            sendEventsFn = sendEvents;
        }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<KmEnvironment.Eventing.EventEnvironment, string>, Unit, string, string, KmEnvironment.Eventing.EventEnvironment>("%+A")).Invoke(this);
        }

        public static KmEnvironment.Eventing.EventEnvironment live
        {
            get
            {
                // Each read builds a new record, but the six function objects are shared
                // singletons. The logger effect calls Global.NewLogger every time it is run, not
                // once per record.
                return new KmEnvironment.Eventing.EventEnvironment(new DaldaBex.Effect.Effect<BIEventClient.IEventLogger>(NewLoggerEffect.Instance), PushCorrelationIdFunc.Instance, PushCredentialInfoFunc.Instance, PopFunc.Instance, EmitEventFunc.Instance, SendEventsFunc.Instance);
            }
        }

        public static KmEnvironment.Eventing.EventEnvironment mock
        {
            get
            {
                // Every slot ignores its arguments and returns the matching Effect.empty, so no
                // logger method and no Log.Write call is reached through this record.
                return new KmEnvironment.Eventing.EventEnvironment(DaldaBex.Effect.Effect<BIEventClient.IEventLogger>.empty, EmptyPushCorrelationIdFunc.Instance, EmptyPushCredentialInfoFunc.Instance, EmptyPopFunc.Instance, EmptyEmitFunc.Instance, EmptySendEventsFunc.Instance);
            }
        }
    }

    /// <summary>
    /// Callback-style function for the newLogger effect: it creates a logger and hands it straight
    /// to the callback.
    /// </summary>
    [Serializable]
    internal sealed class NewLoggerEffect : FSharpFunc<FSharpFunc<IEventLogger, Unit>, Unit>
    {
        [DebuggerNonUserCode]
        internal NewLoggerEffect()
        {
        }

        public override Unit Invoke(FSharpFunc<IEventLogger, Unit> cb)
        {
            // A fresh logger is created on every invocation, so running the effect twice yields
            // two distinct loggers.
            return cb.Invoke(BIEventClient.Global.NewLogger());
        }

        /// <summary>
        /// The class has no state, so one shared instance serves every live record.
        /// </summary>
        internal static readonly NewLoggerEffect Instance = new NewLoggerEffect();
    }

    /// <summary>
    /// Captures the logger and id so that the push waits until the effect runs. The DisposePopper
    /// returned by the logger is then passed to the callback.
    /// </summary>
    [Serializable]
    internal sealed class PushCorrelationIdClosure : FSharpFunc<FSharpFunc<DisposePopper, Unit>, Unit>
    {
        public IEventLogger elog;

        public string correlationId;

        [DebuggerNonUserCode]
        internal PushCorrelationIdClosure(IEventLogger elog, string correlationId)
        {
            this.elog = elog;
            this.correlationId = correlationId;
        }

        public override Unit Invoke(FSharpFunc<DisposePopper, Unit> cb)
        {
            return cb.Invoke(elog.PushCorrelationId(correlationId));
        }
    }

    /// <summary>
    /// Two-argument closure so that the curried pushCorrelationId can be applied to both arguments
    /// in one call. Invoke only builds the effect; nothing is pushed here.
    /// </summary>
    [Serializable]
    internal sealed class PushCorrelationIdFunc : OptimizedClosures.FSharpFunc<IEventLogger, string, Effect<DisposePopper>>
    {
        [DebuggerNonUserCode]
        internal PushCorrelationIdFunc()
        {
        }

        public override Effect<DisposePopper> Invoke(IEventLogger elog, string correlationId)
        {
            return new DaldaBex.Effect.Effect<BIEventClient.DisposePopper>(new PushCorrelationIdClosure(elog, correlationId));
        }

        internal static readonly PushCorrelationIdFunc Instance = new PushCorrelationIdFunc();
    }

    /// <summary>
    /// Deferred credential push holding the logger, credential id and tenant id until the effect
    /// runs.
    /// </summary>
    [Serializable]
    internal sealed class PushCredentialInfoClosure : FSharpFunc<FSharpFunc<DisposePopper, Unit>, Unit>
    {
        public IEventLogger elog;

        public string credentialId;

        public string tenantId;

        [DebuggerNonUserCode]
        internal PushCredentialInfoClosure(IEventLogger elog, string credentialId, string tenantId)
        {
            this.elog = elog;
            this.credentialId = credentialId;
            this.tenantId = tenantId;
        }

        public override Unit Invoke(FSharpFunc<DisposePopper, Unit> cb)
        {
            // Every push made through this closure passes the fixed values "v0" and 0U as the last
            // two arguments; callers supply only the credential and tenant.
            return cb.Invoke(elog.PushCredentialInfo(credentialId, tenantId, "v0", 0U));
        }
    }

    /// <summary>
    /// Builds the deferred push from logger, credential id and tenant id, in that order, without
    /// calling the logger.
    /// </summary>
    [Serializable]
    internal sealed class PushCredentialInfoFunc : OptimizedClosures.FSharpFunc<IEventLogger, string, string, Effect<DisposePopper>>
    {
        [DebuggerNonUserCode]
        internal PushCredentialInfoFunc()
        {
        }

        public override Effect<DisposePopper> Invoke(IEventLogger elog, string credentialId, string tenantId)
        {
            return new DaldaBex.Effect.Effect<BIEventClient.DisposePopper>(new PushCredentialInfoClosure(elog, credentialId, tenantId));
        }

        internal static readonly PushCredentialInfoFunc Instance = new PushCredentialInfoFunc();
    }

    /// <summary>
    /// Deferred Pop on the captured logger.
    /// </summary>
    [Serializable]
    internal sealed class PopClosure : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
    {
        public IEventLogger elog;

        [DebuggerNonUserCode]
        internal PopClosure(IEventLogger elog)
        {
            this.elog = elog;
        }

        /// <summary>
        /// Calls Pop and returns unit; the callback argument is never invoked, so no value is
        /// passed on when this effect runs.
        /// </summary>
        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg1)
        {
            elog.Pop();
            // null is the runtime form of F#'s unit value.
            return null;
        }
    }

    /// <summary>
    /// Wraps a PopClosure for the given logger; no Pop happens until the effect runs.
    /// </summary>
    [Serializable]
    internal sealed class PopFunc : FSharpFunc<IEventLogger, Effect<Nothing>>
    {
        [DebuggerNonUserCode]
        internal PopFunc()
        {
        }

        public override Effect<Nothing> Invoke(IEventLogger elog)
        {
            return new DaldaBex.Effect.Effect<Nothing>(new PopClosure(elog));
        }

        internal static readonly PopFunc Instance = new PopFunc();
    }

    /// <summary>
    /// Deferred emit that writes a log line describing the event and then hands the event to the
    /// logger.
    /// </summary>
    [Serializable]
    internal sealed class EmitEventClosure : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
    {
        public IEventLogger elog;

        public ClientEvent clientEvent;

        [DebuggerNonUserCode]
        internal EmitEventClosure(IEventLogger elog, ClientEvent clientEvent)
        {
            this.elog = elog;
            this.clientEvent = clientEvent;
        }

        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg2)
        {
            // Formats the event type into the "Emitting event: " prefix using a %P placeholder
            // filled from the argument array.
            string a = PrintfModule.PrintFormatToStringThen(new PrintfFormat<string, Unit, string, string, BIEventClient.Models.EventType>("Emitting event: %P()", new object[] { clientEvent.EventType }, null));
            string b;

            // The outcome suffix is added only when Outcome is not null. For example, an Outcome
            // of "Denied" gives "Emitting event: <type> - Denied", and a null Outcome gives the
            // prefix alone.
            if (!string.Equals(clientEvent.Outcome, null))
            {
                b = " - " + clientEvent.Outcome;
            }
            else
            {
                b = "";
            }

            // The log line is written before Emit, so it appears even if Emit throws.
            Log.Write(a + b);
            elog.Emit(clientEvent);
            return null;
        }
    }

    /// <summary>
    /// Two-argument closure for emit; Invoke only wraps an EmitEventClosure, so nothing is logged
    /// or emitted until the effect runs.
    /// </summary>
    [Serializable]
    internal sealed class EmitEventFunc : OptimizedClosures.FSharpFunc<IEventLogger, ClientEvent, Effect<Nothing>>
    {
        [DebuggerNonUserCode]
        internal EmitEventFunc()
        {
        }

        public override Effect<Nothing> Invoke(IEventLogger elog, ClientEvent clientEvent)
        {
            return new DaldaBex.Effect.Effect<Nothing>(new EmitEventClosure(elog, clientEvent));
        }

        internal static readonly EmitEventFunc Instance = new EmitEventFunc();
    }

    /// <summary>
    /// Static helper that forwards a message unchanged to Log.Write.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Closure)]
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [SpecialName]
    internal static class LogWriter
    {
        internal static void Invoke(string msg)
        {
            Log.Write(msg);
        }
    }

    [Serializable]
    internal sealed partial class SendEventsClosure : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit>
    {
        /// <summary>
        /// CoreConfig captured when sendEvents is called, held by the closure for when the effect
        /// runs.
        /// </summary>
        public CoreConfig config;

        [DebuggerNonUserCode]
        internal SendEventsClosure(CoreConfig config)
        {
            this.config = config;
        }
    }

    /// <summary>
    /// Wraps a SendEventsClosure for the given config; no sending happens when Invoke is called.
    /// </summary>
    [Serializable]
    internal sealed class SendEventsFunc : FSharpFunc<CoreConfig, Effect<Nothing>>
    {
        [DebuggerNonUserCode]
        internal SendEventsFunc()
        {
        }

        public override Effect<Nothing> Invoke(CoreConfig config)
        {
            return new DaldaBex.Effect.Effect<Nothing>(new SendEventsClosure(config));
        }

        internal static readonly SendEventsFunc Instance = new SendEventsFunc();
    }

    /// <summary>
    /// Mock counterpart of PushCorrelationIdFunc; it ignores the logger and id and returns
    /// Effect&lt;DisposePopper&gt;.empty.
    /// </summary>
    [Serializable]
    internal sealed class EmptyPushCorrelationIdFunc : OptimizedClosures.FSharpFunc<IEventLogger, string, Effect<DisposePopper>>
    {
        [DebuggerNonUserCode]
        internal EmptyPushCorrelationIdFunc()
        {
        }

        public override Effect<DisposePopper> Invoke(IEventLogger _arg5, string _arg4)
        {
            return Effect<DisposePopper>.empty;
        }

        internal static readonly EmptyPushCorrelationIdFunc Instance = new EmptyPushCorrelationIdFunc();
    }

    /// <summary>
    /// Mock counterpart of PushCredentialInfoFunc; all three arguments are ignored.
    /// </summary>
    [Serializable]
    internal sealed class EmptyPushCredentialInfoFunc : OptimizedClosures.FSharpFunc<IEventLogger, string, string, Effect<DisposePopper>>
    {
        [DebuggerNonUserCode]
        internal EmptyPushCredentialInfoFunc()
        {
        }

        public override Effect<DisposePopper> Invoke(IEventLogger _arg8, string _arg7, string _arg6)
        {
            return Effect<DisposePopper>.empty;
        }

        internal static readonly EmptyPushCredentialInfoFunc Instance = new EmptyPushCredentialInfoFunc();
    }

    /// <summary>
    /// Mock pop that never touches the logger and returns Effect&lt;Nothing&gt;.empty.
    /// </summary>
    [Serializable]
    internal sealed class EmptyPopFunc : FSharpFunc<IEventLogger, Effect<Nothing>>
    {
        [DebuggerNonUserCode]
        internal EmptyPopFunc()
        {
        }

        public override Effect<Nothing> Invoke(IEventLogger _arg9)
        {
            return Effect<Nothing>.empty;
        }

        internal static readonly EmptyPopFunc Instance = new EmptyPopFunc();
    }

    /// <summary>
    /// Mock emit; neither the logger nor the event is read, so no log line is written.
    /// </summary>
    [Serializable]
    internal sealed class EmptyEmitFunc : OptimizedClosures.FSharpFunc<IEventLogger, ClientEvent, Effect<Nothing>>
    {
        [DebuggerNonUserCode]
        internal EmptyEmitFunc()
        {
        }

        public override Effect<Nothing> Invoke(IEventLogger _arg11, ClientEvent _arg10)
        {
            return Effect<Nothing>.empty;
        }

        internal static readonly EmptyEmitFunc Instance = new EmptyEmitFunc();
    }

    /// <summary>
    /// Mock sendEvents; the config is ignored and Effect&lt;Nothing&gt;.empty is returned.
    /// </summary>
    [Serializable]
    internal sealed class EmptySendEventsFunc : FSharpFunc<CoreConfig, Effect<Nothing>>
    {
        [DebuggerNonUserCode]
        internal EmptySendEventsFunc()
        {
        }

        public override Effect<Nothing> Invoke(CoreConfig _arg12)
        {
            return Effect<Nothing>.empty;
        }

        internal static readonly EmptySendEventsFunc Instance = new EmptySendEventsFunc();
    }
}
