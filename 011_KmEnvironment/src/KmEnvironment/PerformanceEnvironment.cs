/*
 * Bundles the effects and curried functions used to time authentication, so that callers get them
 * from one record rather than from fixed implementations. Eleven internal fields hold them, and
 * each is exposed through a read-only property of the same type. The constructor is the only place
 * in the class that sets these fields. The static live property wires every slot to an instance
 * from AuthPerformance.PerformanceEffects. The static mock property fills the two transaction
 * effects with Effect<Nothing>.empty and the other slots with different instances from that same
 * container.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using static CoreClient.Performance;
using static DaldaBex.Effect;
using Microsoft.FSharp.Core;
using Sentry;
using static Prelude;

namespace KmEnvironment
{
    /// <summary>
    /// Environment for tracking Performance metrics (particularly Auth)
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class PerformanceEnvironment
    {
        /// <summary>
        /// Backing field for startAuth. This field and the ten below it are hidden from the
        /// debugger, so inspection shows the matching properties instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Effect<Nothing> startAuthEffect;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Effect<Nothing> finishAuthEffect;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Effect<bool> isAuthRunningEffect;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<string, Effect<FSharpOption<PerformanceEvent>>> startAuthSpanFunc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<string, FSharpFunc<string, Effect<FSharpOption<PerformanceEvent>>>> startAuthSpanWithDescriptionFunc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<FSharpOption<PerformanceEvent>, Effect<Nothing>> finishAuthSpanFunc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<string, FSharpFunc<FSharpOption<PerformanceEvent>, Effect<Nothing>>> finishAuthSpanWithErrorFunc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<Exception, FSharpFunc<FSharpOption<PerformanceEvent>, Effect<Nothing>>> finishAuthSpanWithExceptionFunc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<string, FSharpFunc<string, FSharpFunc<FSharpOption<PerformanceEvent>, Effect<Nothing>>>> addAuthSpanDataFunc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<string, FSharpFunc<string, Effect<Nothing>>> addAuthDataFunc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpFunc<Breadcrumb, Effect<Nothing>> addAuthBreadcrumbFunc;

        /// <summary>
        /// The indices 0 to 10 give F# the record field order and match the order of the
        /// constructor parameters; keep the two in step when adding or reordering slots.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public Effect<Nothing> startAuth => startAuthEffect;
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public Effect<Nothing> finishAuth => finishAuthEffect;
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public Effect<bool> isAuthRunning => isAuthRunningEffect;
        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public FSharpFunc<string, Effect<FSharpOption<PerformanceEvent>>> startAuthSpan => startAuthSpanFunc;
        [CompilationMapping(SourceConstructFlags.Field, 4)]
        public FSharpFunc<string, FSharpFunc<string, Effect<FSharpOption<PerformanceEvent>>>> startAuthSpanWithDescription => startAuthSpanWithDescriptionFunc;
        [CompilationMapping(SourceConstructFlags.Field, 5)]
        public FSharpFunc<FSharpOption<PerformanceEvent>, Effect<Nothing>> finishAuthSpan => finishAuthSpanFunc;
        [CompilationMapping(SourceConstructFlags.Field, 6)]
        public FSharpFunc<string, FSharpFunc<FSharpOption<PerformanceEvent>, Effect<Nothing>>> finishAuthSpanWithError => finishAuthSpanWithErrorFunc;
        [CompilationMapping(SourceConstructFlags.Field, 7)]
        public FSharpFunc<Exception, FSharpFunc<FSharpOption<PerformanceEvent>, Effect<Nothing>>> finishAuthSpanWithException => finishAuthSpanWithExceptionFunc;
        [CompilationMapping(SourceConstructFlags.Field, 8)]
        public FSharpFunc<string, FSharpFunc<string, FSharpFunc<FSharpOption<PerformanceEvent>, Effect<Nothing>>>> addAuthSpanData => addAuthSpanDataFunc;
        [CompilationMapping(SourceConstructFlags.Field, 9)]
        public FSharpFunc<string, FSharpFunc<string, Effect<Nothing>>> addAuthData => addAuthDataFunc;
        [CompilationMapping(SourceConstructFlags.Field, 10)]
        public FSharpFunc<Breadcrumb, Effect<Nothing>> addAuthBreadcrumb => addAuthBreadcrumbFunc;

        /// <summary>
        /// Asks the trimmer to keep this type's fields and properties, which reflection-based
        /// members such as the %+A printing in ToString read at run time.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PerformanceEnvironment))]
        public PerformanceEnvironment(Effect<Nothing> startAuth,
            Effect<Nothing> finishAuth,
            Effect<bool> isAuthRunning,
            FSharpFunc<string, Effect<FSharpOption<PerformanceEvent>>> startAuthSpan,
            FSharpFunc<string, FSharpFunc<string, Effect<FSharpOption<PerformanceEvent>>>> startAuthSpanWithDescription,
            FSharpFunc<FSharpOption<PerformanceEvent>, Effect<Nothing>> finishAuthSpan,
            FSharpFunc<string, FSharpFunc<FSharpOption<PerformanceEvent>, Effect<Nothing>>> finishAuthSpanWithError,
            FSharpFunc<Exception, FSharpFunc<FSharpOption<PerformanceEvent>, Effect<Nothing>>> finishAuthSpanWithException,
            FSharpFunc<string, FSharpFunc<string, FSharpFunc<FSharpOption<PerformanceEvent>, Effect<Nothing>>>> addAuthSpanData,
            FSharpFunc<string, FSharpFunc<string, Effect<Nothing>>> addAuthData,
            FSharpFunc<Breadcrumb, Effect<Nothing>> addAuthBreadcrumb)
        {
            // No argument is checked for null; each is stored as given and returned unchanged by
            // its property.
            this.startAuthEffect = startAuth;
            this.finishAuthEffect = finishAuth;
            this.isAuthRunningEffect = isAuthRunning;
            this.startAuthSpanFunc = startAuthSpan;
            this.startAuthSpanWithDescriptionFunc = startAuthSpanWithDescription;
            this.finishAuthSpanFunc = finishAuthSpan;
            this.finishAuthSpanWithErrorFunc = finishAuthSpanWithError;
            this.finishAuthSpanWithExceptionFunc = finishAuthSpanWithException;
            this.addAuthSpanDataFunc = addAuthSpanData;
            this.addAuthDataFunc = addAuthData;
            this.addAuthBreadcrumbFunc = addAuthBreadcrumb;
        }

        /// <summary>
        /// Formats the record with the F# %+A specifier, which prints each field by name.
        /// </summary>
        public override string ToString() =>
            ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<PerformanceEnvironment, string>, Unit, string, string, PerformanceEnvironment>("%+A")).Invoke(this);

        /// <summary>
        /// Each read of this property builds a new PerformanceEnvironment, so two reads never
        /// return the same reference.
        /// </summary>
        public static PerformanceEnvironment live
        {
            get
            {
                // The three effect slots wrap their instance in a new Effect<Nothing> or
                // Effect<bool>. The eight function slots take the instance directly because it
                // already has the FSharpFunc type that slot requires.
                return new PerformanceEnvironment(
                    startAuth: new Effect<Nothing>(AuthPerformance.PerformanceEffects.StartAuthTransaction.StartAuthTransactionInstance),
                    finishAuth: new Effect<Nothing>(AuthPerformance.PerformanceEffects.FinishAuth.FinishAuthInstance),
                    isAuthRunning: new Effect<bool>(AuthPerformance.PerformanceEffects.AuthStateQuery.AuthStateQueryInstance),
                    startAuthSpan: AuthPerformance.PerformanceEffects.StartAuthSpanEffect.StartAuthSpanEffectInstance,
                    startAuthSpanWithDescription: AuthPerformance.PerformanceEffects.StartAuthSpanWithDescriptionEffect.StartAuthSpanWithDescriptionEffectInstance,
                    finishAuthSpan: AuthPerformance.PerformanceEffects.FinishAuthSpanEffect.FinishAuthSpanEffectInstance,
                    finishAuthSpanWithError: AuthPerformance.PerformanceEffects.FinishAuthSpanWithErrorEffect.FinishAuthSpanWithErrorEffectInstance,
                    finishAuthSpanWithException: AuthPerformance.PerformanceEffects.FinishAuthSpanWithExceptionEffect.FinishAuthSpanWithExceptionEffectInstance,
                    addAuthSpanData: AuthPerformance.PerformanceEffects.AddAuthSpanDataEffect.AddAuthSpanDataEffectInstance,
                    addAuthData: AuthPerformance.PerformanceEffects.AddAuthDataEffect.AddAuthDataEffectInstance,
                    addAuthBreadcrumb: AuthPerformance.PerformanceEffects.AddAuthBreadcrumbEffect.AddAuthBreadcrumbEffectInstance);
            }
        }

        /// <summary>
        /// Like live, this builds a new record on every read, with the same eleven slots in the
        /// same order.
        /// </summary>
        public static PerformanceEnvironment mock
        {
            get
            {
                // startAuth and finishAuth use Effect<Nothing>.empty, while isAuthRunning still
                // wraps a PerformanceEffects instance in a new Effect<bool>.
                return new PerformanceEnvironment(
                    startAuth: Effect<Nothing>.empty,
                    finishAuth: Effect<Nothing>.empty,
                    isAuthRunning: new Effect<bool>(AuthPerformance.PerformanceEffects.NoAuthCallback.NoAuthCallbackInstance),
                    startAuthSpan: AuthPerformance.PerformanceEffects.NullSpanStartEffect.NullSpanStartEffectInstance,
                    startAuthSpanWithDescription: AuthPerformance.PerformanceEffects.NullSpanPairEffect.NullSpanPairEffectInstance,
                    finishAuthSpan: AuthPerformance.PerformanceEffects.EmptyFinishSpanEffect.EmptyFinishSpanEffectInstance,
                    finishAuthSpanWithError: AuthPerformance.PerformanceEffects.EmptyStringSpanEffect.EmptyStringSpanEffectInstance,
                    finishAuthSpanWithException: AuthPerformance.PerformanceEffects.EmptyExceptionSpanEffect.EmptyExceptionSpanEffectInstance,
                    addAuthSpanData: AuthPerformance.PerformanceEffects.EmptyTripleEffect.EmptyTripleEffectInstance,
                    addAuthData: AuthPerformance.PerformanceEffects.EmptyPairEffect.EmptyPairEffectInstance,
                    addAuthBreadcrumb: AuthPerformance.PerformanceEffects.EmptyBreadcrumbEffect.EmptyBreadcrumbEffectInstance);
            }
        }
    }
}
