using System;
using Microsoft.FSharp.Core;

namespace DaldaBex {

/// <summary>
/// Holds the type of the F# module Effect. C# cannot nest a type named like its class, so the
/// module class inherits it and DaldaBex.Effect.Effect&lt;T&gt; resolves as the callers write it.
/// </summary>
public abstract class EffectTypes {

    /// <summary>
    /// An effect runs a callback with zero or more values, possibly later or on another thread.
    /// </summary>
    [Serializable]
    public sealed class Effect<T> {
        public FSharpFunc<FSharpFunc<T, Unit>, Unit> run { get; }

        public Effect(FSharpFunc<FSharpFunc<T, Unit>, Unit> run) => this.run = run;

        public Effect<U> map<U>(FSharpFunc<T, U> f) =>
            new Effect<U>(FuncConvert.FromAction((FSharpFunc<U, Unit> cb) => run.Invoke(FuncConvert.FromAction((T x) => cb.Invoke(f.Invoke(x))))));

        /// <summary>Never calls back.</summary>
        public static Effect<T> empty => new Effect<T>(FuncConvert.FromAction((FSharpFunc<T, Unit> _) => { }));

        // "pure" under the names some callers use.
        public static Effect<T> __n0e9efe4d1b1b67cd996719c2(T x) => Effect.pureEffect(x);
        public static Effect<T> NewEmpty(T x) => Effect.pureEffect(x);
        public static Effect<T> newEffect(T x) => Effect.pureEffect(x);
    }
}

[CompilationMapping(SourceConstructFlags.Module)]
public abstract class Effect : EffectTypes {

    /// <summary>Calls back once, at once, with x.</summary>
    public static Effect<T> pureEffect<T>(T x) => new Effect<T>(FuncConvert.FromAction((FSharpFunc<T, Unit> cb) => cb.Invoke(x)));

    public static Effect<B> effectMap<A, B>(FSharpFunc<A, B> f, Effect<A> e) => e.map(f);

    /// <summary>Runs e for its side effects and never calls back.</summary>
    public static Effect<B> fireAndIgnore<A, B>(Effect<A> e) =>
        new Effect<B>(FuncConvert.FromAction((FSharpFunc<B, Unit> _) => e.run.Invoke(FuncConvert.FromAction((A x) => { }))));

    /// <summary>Pairs x with every value of e.</summary>
    public static Effect<Tuple<A, B>> effectJoin<A, B>(A x, Effect<B> e) => e.map(FuncConvert.FromFunc((B y) => Tuple.Create(x, y)));

    /// <summary>
    /// Runs both effects and calls back once each has called back, then again with the latest
    /// pair whenever either calls back later.
    /// </summary>
    public static Effect<Tuple<A, B>> effectZip<A, B>(Effect<A> ea, Effect<B> eb) =>
        new Effect<Tuple<A, B>>(FuncConvert.FromAction((FSharpFunc<Tuple<A, B>, Unit> cb) => {
            var gate = new object();
            FSharpOption<A> a = null;
            FSharpOption<B> b = null;
            void check() {
                Tuple<A, B> pair = null;
                lock (gate)
                    if (a != null && b != null)
                        pair = Tuple.Create(a.Value, b.Value);
                if (pair != null)
                    cb.Invoke(pair);
            }
            ea.run.Invoke(FuncConvert.FromAction((A x) => { lock (gate) a = FSharpOption<A>.Some(x); check(); }));
            eb.run.Invoke(FuncConvert.FromAction((B y) => { lock (gate) b = FSharpOption<B>.Some(y); check(); }));
        }));

    public static Effect<Tuple<A, B, C>> effectZip3<A, B, C>(Effect<A> ea, Effect<B> eb, Effect<C> ec) =>
        effectZip(effectZip(ea, eb), ec).map(FuncConvert.FromFunc((Tuple<Tuple<A, B>, C> t) => Tuple.Create(t.Item1.Item1, t.Item1.Item2, t.Item2)));
}
}
