using System;
using Microsoft.FSharp.Core;

namespace DaldaBex {

[CompilationMapping(SourceConstructFlags.Module)]
public static class Optics {

    /// <summary>Focuses on an A inside an S; setting a B gives a T.</summary>
    [Serializable]
    public sealed class LensP<S, T, A, B> {
        internal readonly FSharpFunc<S, A> eh;
        internal readonly FSharpFunc<S, FSharpFunc<B, T>> ei;

        public LensP(FSharpFunc<S, A> get, FSharpFunc<S, FSharpFunc<B, T>> set) {
            eh = get;
            ei = set;
        }
    }

    /// <summary>Matches the A case of an S (Right), or gives the whole as a T (Left); embed builds a T from a B.</summary>
    [Serializable]
    public sealed class PrismP<S, T, A, B> {
        internal readonly FSharpFunc<B, T> ej;
        internal readonly FSharpFunc<S, Either<T, A>> ek;

        public PrismP(FSharpFunc<B, T> embed, FSharpFunc<S, Either<T, A>> match) {
            ej = embed;
            ek = match;
        }

        public FSharpFunc<B, T> embed => ej;
    }

    /// <summary>A focus that may be absent, with the setter for the S it was read from.</summary>
    [Serializable]
    public sealed class AffineP<S, T, A, B> {
        internal readonly FSharpFunc<S, Tuple<Either<T, A>, FSharpFunc<B, T>>> em;

        public AffineP(FSharpFunc<S, Tuple<Either<T, A>, FSharpFunc<B, T>>> get) => em = get;
    }

    /// <summary>Focuses on two parts of S at once; set writes the first, then the second.</summary>
    public static LensP<S, S, Tuple<A, B>, Tuple<A, B>> both<S, A, B>(LensP<S, S, A, A> l1, LensP<S, S, B, B> l2) =>
        new LensP<S, S, Tuple<A, B>, Tuple<A, B>>(
            FuncConvert.FromFunc((S s) => Tuple.Create(l1.eh.Invoke(s), l2.eh.Invoke(s))),
            FuncConvert.FromFunc((S s) => FuncConvert.FromFunc((Tuple<A, B> ab) =>
                FSharpFunc<S, B>.InvokeFast(l2.ei, FSharpFunc<S, A>.InvokeFast(l1.ei, s, ab.Item1), ab.Item2))));
}
}
