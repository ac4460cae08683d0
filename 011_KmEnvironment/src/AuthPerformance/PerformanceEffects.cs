/*
 * Wraps the authentication tracing calls of PerformanceAuth as continuation-passing Effect values.
 * Each inner closure class takes a callback, makes one PerformanceAuth call when invoked, and
 * either passes the result to the callback or ignores it. Each matching ...Effect class maps the
 * call's arguments to an Effect built around a fresh closure, so no PerformanceAuth call happens
 * when the factory is applied, only when the closure is invoked. PerformanceAuth.currentAuth is
 * the shared state: the transaction starter writes it and the state query reads it. The second
 * half holds do-nothing counterparts with the same signatures, yielding None, false or
 * Effect.empty.
 */
using System;
using System.Diagnostics;
using CoreClient;
using static DaldaBex.Effect;
using Microsoft.FSharp.Core;
using Sentry;

using static CoreClient.Performance;

// Helper module for Authentication spans with Effect monad
namespace AuthPerformance
{
    /// <summary>
    /// Contains only nested closure types. Those that capture nothing expose one cached instance
    /// through a static readonly field; those that capture arguments are allocated anew on each
    /// factory call.
    /// </summary>
    static class PerformanceEffects
    {
        /// <summary>
        /// Starts a transaction with operation "auth-operation" and type Auth, and stores it
        /// wrapped in Some as PerformanceAuth.currentAuth, overwriting whatever the field held.
        /// Until this runs, AuthStateQuery reports no transaction.
        /// </summary>
        [Serializable]
        internal sealed class StartAuthTransaction : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit> {
            [DebuggerNonUserCode]
            internal StartAuthTransaction() {
            }
            public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg1) {
                PerformanceAuth.currentAuth = FSharpOption<PerformanceEvent>.Some(startTransaction("auth-operation", EventType.Auth));
                // F# represents unit as null. The callback argument is never invoked, so this
                // closure signals completion only by returning.
                return null;
            }
            internal static readonly StartAuthTransaction StartAuthTransactionInstance = new StartAuthTransaction();
        }
        /// <summary>
        /// Calls PerformanceAuth.finishAuth with no arguments. Like the transaction starter, it
        /// ignores its callback.
        /// </summary>
        [Serializable]
        internal sealed class FinishAuth : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit> {
            [DebuggerNonUserCode]
            internal FinishAuth() {
            }
            public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg2) {
                PerformanceAuth.finishAuth();
                return null;
            }
            internal static readonly FinishAuth FinishAuthInstance = new FinishAuth();
        }
        /// <summary>
        /// Answers through the callback whether a transaction is recorded in currentAuth. It reads
        /// the field at invoke time, not when the instance is created.
        /// </summary>
        [Serializable]
        internal sealed class AuthStateQuery : FSharpFunc<FSharpFunc<bool, Unit>, Unit> {
            [DebuggerNonUserCode]
            internal AuthStateQuery() {
            }
            public override Unit Invoke(FSharpFunc<bool, Unit> cb) {
                // F# represents None as null, so a non-null currentAuth means Some. For example,
                // after StartAuthTransaction has run the callback receives true; before any start
                // it receives false.
                return ((FSharpFunc<bool, Unit>)cb).Invoke((object)PerformanceAuth.currentAuth != null);
            }
            internal static readonly AuthStateQuery AuthStateQueryInstance = new AuthStateQuery();
        }
        /// <summary>
        /// Captures the operation name. PerformanceAuth.startAuthSpan runs only when Invoke is
        /// called, and its optional result, which may be None, goes straight to the callback. That
        /// is how a later step obtains the span to finish or annotate.
        /// </summary>
        [Serializable]
        internal sealed class StartAuthSpan : FSharpFunc<FSharpFunc<FSharpOption<PerformanceEvent>, Unit>, Unit> {
            public   string op;
            [DebuggerNonUserCode]
            internal StartAuthSpan(string op){
                this.op = op;
            }
        public override Unit Invoke(FSharpFunc<FSharpOption<PerformanceEvent>, Unit> cb) {
                return ((FSharpFunc<FSharpOption<PerformanceEvent>, Unit>)cb).Invoke(PerformanceAuth.startAuthSpan(this.op));
            }
        }
        /// <summary>
        /// Factory from an operation name to an Effect. The factory itself is a shared singleton,
        /// but each call allocates a new StartAuthSpan so the name is held per effect.
        /// </summary>
        [Serializable]
        internal sealed class StartAuthSpanEffect : FSharpFunc<string, Effect<FSharpOption<PerformanceEvent>>> {
            [DebuggerNonUserCode]
            internal StartAuthSpanEffect() {
            }
            public override Effect<FSharpOption<PerformanceEvent>> Invoke(string op) {
                return new Effect<FSharpOption<PerformanceEvent>>(new PerformanceEffects.StartAuthSpan(op));
            }
            internal static readonly StartAuthSpanEffect StartAuthSpanEffectInstance = new StartAuthSpanEffect();
        }
        /// <summary>
        /// Same as StartAuthSpan, but also captures a description and passes op and desc, in that
        /// order, to startAuthSpanWithDescription.
        /// </summary>
        [Serializable]
        internal sealed class StartAuthSpanWithDescription : FSharpFunc<FSharpFunc<FSharpOption<PerformanceEvent>, Unit>, Unit> {
            public   string op;
            public   string desc;
            [DebuggerNonUserCode]
            internal StartAuthSpanWithDescription(string op, string desc){
                this.op = op;
                this.desc = desc;
            }
        public override Unit Invoke(FSharpFunc<FSharpOption<PerformanceEvent>, Unit> cb) {
                return ((FSharpFunc<FSharpOption<PerformanceEvent>, Unit>)cb).Invoke(PerformanceAuth.startAuthSpanWithDescription(this.op, this.desc));
            }
        }
        /// <summary>
        /// Derives from OptimizedClosures so F# callers can supply op and desc in one Invoke,
        /// without building an intermediate partial closure.
        /// </summary>
        [Serializable]
        internal sealed class StartAuthSpanWithDescriptionEffect : OptimizedClosures.FSharpFunc<string, string, Effect<FSharpOption<PerformanceEvent>>> {
            [DebuggerNonUserCode]
            internal StartAuthSpanWithDescriptionEffect() {
            }
            public override Effect<FSharpOption<PerformanceEvent>> Invoke(string op, string desc) {
                return new Effect<FSharpOption<PerformanceEvent>>(new PerformanceEffects.StartAuthSpanWithDescription(op, desc));
            }
            internal static readonly StartAuthSpanWithDescriptionEffect StartAuthSpanWithDescriptionEffectInstance = new StartAuthSpanWithDescriptionEffect();
        }
        /// <summary>
        /// Holds a span option and hands it to finishAuthSpan when invoked. The option is passed
        /// through unchecked and may be None (null), for example when it came from one of the
        /// do-nothing starters below.
        /// </summary>
        [Serializable]
        internal sealed class FinishAuthSpan : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit> {
            public    FSharpOption<PerformanceEvent> @event;
            [DebuggerNonUserCode]
            internal FinishAuthSpan(FSharpOption<PerformanceEvent> @event){
                this.@event = @event;
            }
        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg3) {
                PerformanceAuth.finishAuthSpan(this.@event);
                return null;
            }
        }
        /// <summary>
        /// The parameter has the same type a span-start effect delivers to its callback, which is
        /// what lets a start effect and this finish effect be chained.
        /// </summary>
        [Serializable]
        internal sealed class FinishAuthSpanEffect : FSharpFunc<FSharpOption<PerformanceEvent>, Effect<Nothing>> {
            [DebuggerNonUserCode]
            internal FinishAuthSpanEffect() {
            }
            public override Effect<Nothing> Invoke(FSharpOption<PerformanceEvent> @event) {
                return new Effect<Nothing>(new PerformanceEffects.FinishAuthSpan(@event));
            }
            internal static readonly FinishAuthSpanEffect FinishAuthSpanEffectInstance = new FinishAuthSpanEffect();
        }
        /// <summary>
        /// Passes the captured message string and span option, message first, to
        /// finishAuthSpanWithError. The callback is ignored.
        /// </summary>
        [Serializable]
        internal sealed class FinishAuthSpanWithError : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit> {
            public    string err;
            public    FSharpOption<PerformanceEvent> @event;
            [DebuggerNonUserCode]
            internal FinishAuthSpanWithError(string err, FSharpOption<PerformanceEvent> @event){
                this.err = err;
                this.@event = @event;
            }
        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg4) {
                PerformanceAuth.finishAuthSpanWithError(this.err, this.@event);
                return null;
            }
        }
        /// <summary>
        /// Arguments are message first and span second, matching the order of the call the closure
        /// makes.
        /// </summary>
        [Serializable]
        internal sealed class FinishAuthSpanWithErrorEffect : OptimizedClosures.FSharpFunc<string, FSharpOption<PerformanceEvent>, Effect<Nothing>> {
            [DebuggerNonUserCode]
            internal FinishAuthSpanWithErrorEffect() {
            }
            public override Effect<Nothing> Invoke(string err, FSharpOption<PerformanceEvent> @event) {
                return new Effect<Nothing>(new PerformanceEffects.FinishAuthSpanWithError(err, @event));
            }
            internal static readonly FinishAuthSpanWithErrorEffect FinishAuthSpanWithErrorEffectInstance = new FinishAuthSpanWithErrorEffect();
        }
        /// <summary>
        /// Passes the captured exception and span option, exception first, to
        /// finishAuthSpanWithException. The callback is ignored.
        /// </summary>
        [Serializable]
        internal sealed class FinishAuthSpanWithException : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit> {
            public    Exception ex;
            public    FSharpOption<PerformanceEvent> @event;
            [DebuggerNonUserCode]
            internal FinishAuthSpanWithException(Exception ex, FSharpOption<PerformanceEvent> @event){
                this.ex = ex;
                this.@event = @event;
            }
        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg5) {
                PerformanceAuth.finishAuthSpanWithException(this.ex, this.@event);
                return null;
            }
        }
        /// <summary>
        /// Two-argument factory. Each call captures the exception and span in a new
        /// FinishAuthSpanWithException.
        /// </summary>
        [Serializable]
        internal sealed class FinishAuthSpanWithExceptionEffect : OptimizedClosures.FSharpFunc<Exception, FSharpOption<PerformanceEvent>, Effect<Nothing>> {
            [DebuggerNonUserCode]
            internal FinishAuthSpanWithExceptionEffect() {
            }
            public override Effect<Nothing> Invoke(Exception ex, FSharpOption<PerformanceEvent> @event) {
                return new Effect<Nothing>(new PerformanceEffects.FinishAuthSpanWithException(ex, @event));
            }
            internal static readonly FinishAuthSpanWithExceptionEffect FinishAuthSpanWithExceptionEffectInstance = new FinishAuthSpanWithExceptionEffect();
        }
        /// <summary>
        /// Passes name, value and span option, in that order, to addAuthSpanData. The span option
        /// is not checked here, so None goes through as null.
        /// </summary>
        [Serializable]
        internal sealed class AddAuthSpanData : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit> {
            public    string name;
            public    string value;
            public    FSharpOption<PerformanceEvent> @event;
            [DebuggerNonUserCode]
            internal AddAuthSpanData(string name, string value, FSharpOption<PerformanceEvent> @event){
                this.name = name;
                this.value = value;
                this.@event = @event;
            }
        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg6) {
                PerformanceAuth.addAuthSpanData(this.name, this.value, this.@event);
                return null;
            }
        }
        /// <summary>
        /// Three-argument factory with the span last. This lets F# code partially apply name and
        /// value and supply the span later.
        /// </summary>
        [Serializable]
        internal sealed class AddAuthSpanDataEffect : OptimizedClosures.FSharpFunc<string, string, FSharpOption<PerformanceEvent>, Effect<Nothing>> {
            [DebuggerNonUserCode]
            internal AddAuthSpanDataEffect() {
            }
            public override Effect<Nothing> Invoke(string name, string value, FSharpOption<PerformanceEvent> @event) {
                return new Effect<Nothing>(new PerformanceEffects.AddAuthSpanData(name, value, @event));
            }
            internal static readonly AddAuthSpanDataEffect AddAuthSpanDataEffectInstance = new AddAuthSpanDataEffect();
        }
        /// <summary>
        /// Unlike AddAuthSpanData, no span argument is captured or passed; only name and value
        /// reach addAuthData.
        /// </summary>
        [Serializable]
        internal sealed class AddAuthData : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit> {
            public   string name;
            public   string value;
            [DebuggerNonUserCode]
            internal AddAuthData(string name, string value){
                this.name = name;
                this.value = value;
            }
        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg7) {
                PerformanceAuth.addAuthData(this.name, this.value);
                return null;
            }
        }
        /// <summary>
        /// Two-argument factory. Each call captures name and value in a new AddAuthData.
        /// </summary>
        [Serializable]
        internal sealed class AddAuthDataEffect : OptimizedClosures.FSharpFunc<string, string, Effect<Nothing>> {
            [DebuggerNonUserCode]
            internal AddAuthDataEffect() {
            }
            public override Effect<Nothing> Invoke(string name, string value) {
                return new Effect<Nothing>(new PerformanceEffects.AddAuthData(name, value));
            }
            internal static readonly AddAuthDataEffect AddAuthDataEffectInstance = new AddAuthDataEffect();
        }
        /// <summary>
        /// Holds a Sentry Breadcrumb and passes it to addAuthBreadcrumb when invoked. The callback
        /// is ignored.
        /// </summary>
        [Serializable]
        internal sealed class AddAuthBreadcrumb : FSharpFunc<FSharpFunc<Nothing, Unit>, Unit> {
            public    Breadcrumb message;
            [DebuggerNonUserCode]
            internal AddAuthBreadcrumb(Breadcrumb message){
                this.message = message;
            }
        public override Unit Invoke(FSharpFunc<Nothing, Unit> _arg8) {
                PerformanceAuth.addAuthBreadcrumb(this.message);
                return null;
            }
        }
        /// <summary>
        /// Factory from a Breadcrumb to an Effect. Each call allocates a new AddAuthBreadcrumb.
        /// </summary>
        [Serializable]
        internal sealed class AddAuthBreadcrumbEffect : FSharpFunc<Breadcrumb, Effect<Nothing>> {
            [DebuggerNonUserCode]
            internal AddAuthBreadcrumbEffect() {
            }
            public override Effect<Nothing> Invoke(Breadcrumb message) {
                return new Effect<Nothing>(new PerformanceEffects.AddAuthBreadcrumb(message));
            }
            internal static readonly AddAuthBreadcrumbEffect AddAuthBreadcrumbEffectInstance = new AddAuthBreadcrumbEffect();
        }
        /// <summary>
        /// Do-nothing counterpart of AuthStateQuery with the same signature. It always answers
        /// false and never reads currentAuth.
        /// </summary>
        [Serializable]
        internal sealed class NoAuthCallback : FSharpFunc<FSharpFunc<bool, Unit>, Unit> {
            [DebuggerNonUserCode]
            internal NoAuthCallback() {
            }
            public override Unit Invoke(FSharpFunc<bool, Unit> cb) {
                return ((FSharpFunc<bool, Unit>)cb).Invoke(false);
            }
            internal static readonly NoAuthCallback NoAuthCallbackInstance = new NoAuthCallback();
        }
        /// <summary>
        /// Passes null, which F# treats as None, to the callback. Code chained after a start effect
        /// therefore still runs, just without a span.
        /// </summary>
        [Serializable]
        internal sealed class NullSpanCallback : FSharpFunc<FSharpFunc<FSharpOption<PerformanceEvent>, Unit>, Unit> {
            [DebuggerNonUserCode]
            internal NullSpanCallback() {
            }
            public override Unit Invoke(FSharpFunc<FSharpOption<PerformanceEvent>, Unit> cb) {
                return ((FSharpFunc<FSharpOption<PerformanceEvent>, Unit>)cb).Invoke(null);
            }
            internal static readonly NullSpanCallback NullSpanCallbackInstance = new NullSpanCallback();
        }
        /// <summary>
        /// Same signature as StartAuthSpanEffect. It ignores the operation name and reuses the
        /// single NullSpanCallback instance, since nothing needs capturing.
        /// </summary>
        [Serializable]
        internal sealed class NullSpanStartEffect : FSharpFunc<string, Effect<FSharpOption<PerformanceEvent>>> {
            [DebuggerNonUserCode]
            internal NullSpanStartEffect() {
            }
            public override Effect<FSharpOption<PerformanceEvent>> Invoke(string _arg9) {
                return new Effect<FSharpOption<PerformanceEvent>>(NullSpanCallback.NullSpanCallbackInstance);
            }
            internal static readonly NullSpanStartEffect NullSpanStartEffectInstance = new NullSpanStartEffect();
        }
        /// <summary>
        /// Behaves the same as NullSpanCallback: it passes None to the callback. It backs the
        /// two-argument starter below.
        /// </summary>
        [Serializable]
        internal sealed class NullSpanCallbackSecond : FSharpFunc<FSharpFunc<FSharpOption<PerformanceEvent>, Unit>, Unit> {
            [DebuggerNonUserCode]
            internal NullSpanCallbackSecond() {
            }
            public override Unit Invoke(FSharpFunc<FSharpOption<PerformanceEvent>, Unit> cb) {
                return ((FSharpFunc<FSharpOption<PerformanceEvent>, Unit>)cb).Invoke(null);
            }
            internal static readonly NullSpanCallbackSecond NullSpanCallbackSecondInstance = new NullSpanCallbackSecond();
        }
        /// <summary>
        /// Same signature as StartAuthSpanWithDescriptionEffect. Both strings are ignored, and
        /// every call wraps the same NullSpanCallbackSecond instance.
        /// </summary>
        [Serializable]
        internal sealed class NullSpanPairEffect : OptimizedClosures.FSharpFunc<string, string, Effect<FSharpOption<PerformanceEvent>>> {
            [DebuggerNonUserCode]
            internal NullSpanPairEffect() {
            }
            public override Effect<FSharpOption<PerformanceEvent>> Invoke(string _arg11, string _arg10) {
                return new Effect<FSharpOption<PerformanceEvent>>(NullSpanCallbackSecond.NullSpanCallbackSecondInstance);
            }
            internal static readonly NullSpanPairEffect NullSpanPairEffectInstance = new NullSpanPairEffect();
        }
        /// <summary>
        /// Counterpart of FinishAuthSpanEffect. It returns the shared Effect.empty for any span
        /// option, including None.
        /// </summary>
        [Serializable]
        internal sealed class EmptyFinishSpanEffect : FSharpFunc<FSharpOption<PerformanceEvent>, Effect<Nothing>> {
            [DebuggerNonUserCode]
            internal EmptyFinishSpanEffect() {
            }
            public override Effect<Nothing> Invoke(FSharpOption<PerformanceEvent> _arg12) {
                return Effect<Nothing>.empty;
            }
            internal static readonly EmptyFinishSpanEffect EmptyFinishSpanEffectInstance = new EmptyFinishSpanEffect();
        }
        /// <summary>
        /// Counterpart of FinishAuthSpanWithErrorEffect. The message and span are ignored, and the
        /// result is always Effect.empty.
        /// </summary>
        [Serializable]
        internal sealed class EmptyStringSpanEffect : OptimizedClosures.FSharpFunc<string, FSharpOption<PerformanceEvent>, Effect<Nothing>> {
            [DebuggerNonUserCode]
            internal EmptyStringSpanEffect() {
            }
            public override Effect<Nothing> Invoke(string _arg14, FSharpOption<PerformanceEvent> _arg13) {
                return Effect<Nothing>.empty;
            }
            internal static readonly EmptyStringSpanEffect EmptyStringSpanEffectInstance = new EmptyStringSpanEffect();
        }
        /// <summary>
        /// Counterpart of FinishAuthSpanWithExceptionEffect. The exception is not inspected or
        /// rethrown; the result is Effect.empty.
        /// </summary>
        [Serializable]
        internal sealed class EmptyExceptionSpanEffect : OptimizedClosures.FSharpFunc<Exception, FSharpOption<PerformanceEvent>, Effect<Nothing>> {
            [DebuggerNonUserCode]
            internal EmptyExceptionSpanEffect() {
            }
            public override Effect<Nothing> Invoke(Exception _arg16, FSharpOption<PerformanceEvent> _arg15) {
                return Effect<Nothing>.empty;
            }
            internal static readonly EmptyExceptionSpanEffect EmptyExceptionSpanEffectInstance = new EmptyExceptionSpanEffect();
        }
        /// <summary>
        /// Counterpart of AddAuthSpanDataEffect, matching its three-argument shape, name and value
        /// first and span last, and returning Effect.empty.
        /// </summary>
        [Serializable]
        internal sealed class EmptyTripleEffect : OptimizedClosures.FSharpFunc<string, string, FSharpOption<PerformanceEvent>, Effect<Nothing>> {
            [DebuggerNonUserCode]
            internal EmptyTripleEffect() {
            }
            public override Effect<Nothing> Invoke(string _arg19, string _arg18, FSharpOption<PerformanceEvent> _arg17) {
                return Effect<Nothing>.empty;
            }
            internal static readonly EmptyTripleEffect EmptyTripleEffectInstance = new EmptyTripleEffect();
        }
        /// <summary>
        /// Counterpart of AddAuthDataEffect. Name and value are discarded and Effect.empty is
        /// returned.
        /// </summary>
        [Serializable]
        internal sealed class EmptyPairEffect : OptimizedClosures.FSharpFunc<string, string, Effect<Nothing>> {
            [DebuggerNonUserCode]
            internal EmptyPairEffect() {
            }
            public override Effect<Nothing> Invoke(string _arg21, string _arg20) {
                return Effect<Nothing>.empty;
            }
            internal static readonly EmptyPairEffect EmptyPairEffectInstance = new EmptyPairEffect();
        }
        /// <summary>
        /// Counterpart of AddAuthBreadcrumbEffect. The breadcrumb is discarded and Effect.empty is
        /// returned.
        /// </summary>
        [Serializable]
        internal sealed class EmptyBreadcrumbEffect : FSharpFunc<Breadcrumb, Effect<Nothing>> {
            [DebuggerNonUserCode]
            internal EmptyBreadcrumbEffect() {
            }
            public override Effect<Nothing> Invoke(Breadcrumb _arg22) {
                return Effect<Nothing>.empty;
            }
            internal static readonly EmptyBreadcrumbEffect EmptyBreadcrumbEffectInstance = new EmptyBreadcrumbEffect();
        }
    }
}
