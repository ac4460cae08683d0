/*
 * Functions over Either that branch on whether a value is a Right and otherwise cast it to Left,
 * then transform the item, chain a further step, project to an option, or collapse both cases into
 * one result. map and mapLeft reuse bimap, passing the shared Identity function for the side they
 * leave alone.
 */
using System;
using Microsoft.FSharp.Core;

[CompilationMapping(SourceConstructFlags.Module)]
public static class Either
{
    /// <summary>
    /// Only Right runs g and any other value runs f, so the case never changes, only the item.
    /// </summary>
    public static Either<a0, b0> bimap<a, a0, b, b0>(FSharpFunc<a, a0> f, FSharpFunc<b, b0> g, Either<a, b> e)
    {
        if (e is Either<a, b>.Right)
        {
            return Either<a0, b0>.NewRight(g.Invoke(((Either<a, b>.Right)e).item));
        }
        return Either<a0, b0>.NewLeft(f.Invoke(((Either<a, b>.Left)e).item));
    }

    /// <summary>
    /// Only a Right's item goes through f: with f adding 1, Right 3 becomes Right 4 while Left "e"
    /// passes through Identity unchanged.
    /// </summary>
    public static Either<a, a0> map<b, a0, a>(FSharpFunc<b, a0> f, Either<a, b> e)
    {
        return bimap<a, a, b, a0>(Identity<a>.Instance, f, e);
    }

    public static Either<a0, b> mapLeft<a, a0, b>(FSharpFunc<a, a0> f, Either<a, b> e)
    {
        return bimap<a, a0, b, b>(f, Identity<b>.Instance, e);
    }

    /// <summary>
    /// A Left is rebuilt because its right type changes from b to a0; a Right returns f's result
    /// directly, so f may itself produce a Left.
    /// </summary>
    public static Either<a, a0> bind<b, a, a0>(FSharpFunc<b, Either<a, a0>> f, Either<a, b> e)
    {
        if (e is Either<a, b>.Right)
        {
            return f.Invoke(((Either<a, b>.Right)e).item);
        }
        return Either<a, a0>.NewLeft(((Either<a, b>.Left)e).item);
    }

    public static FSharpOption<b> right<a, b>(Either<a, b> e)
    {
        if (e is Either<a, b>.Right)
        {
            return FSharpOption<b>.Some(((Either<a, b>.Right)e).item);
        }
        return null;
    }

    public static FSharpOption<a> left<a, b>(Either<a, b> e)
    {
        if (e is Either<a, b>.Right)
        {
            return null;
        }
        return FSharpOption<a>.Some(((Either<a, b>.Left)e).item);
    }

    public static a0 fold<a, a0, b>(FSharpFunc<a, a0> l, FSharpFunc<b, a0> r, Either<a, b> e)
    {
        if (e is Either<a, b>.Right)
        {
            return r.Invoke(((Either<a, b>.Right)e).item);
        }
        return l.Invoke(((Either<a, b>.Left)e).item);
    }

    [Serializable]
    internal sealed class Identity<T> : FSharpFunc<T, T>
    {
        internal static readonly Identity<T> Instance = new Identity<T>();

        internal Identity()
        {
        }

        public override T Invoke(T x)
        {
            return x;
        }
    }
}
