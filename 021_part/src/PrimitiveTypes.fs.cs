/*
 * Declares the shared value types: Nothing, a single-case type whose one field is another Nothing,
 * and Either, a two-case Left/Right union tagged 0 and 1. Both implement structural equality,
 * ordering and hashing by recursing into the carried item, mostly through the F# core's generic
 * comparers, and most overloads without a comparer argument pass the library's default one along.
 * ToString and the debugger text come from F# %A structured printing. Prelude is an empty module.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

[Serializable]
[DebuggerDisplay("{__DebugDisplay(),nq}")]
[CompilationMapping(SourceConstructFlags.SumType | SourceConstructFlags.NonPublicRepresentation)]
public sealed partial class Nothing : IEquatable<Nothing>, IComparable<Nothing>, IComparable, IStructuralEquatable, IStructuralComparable
{
    /// <summary>
    /// Every equality, ordering and hash call on a Nothing recurses into this field, and the
    /// constructor takes another Nothing to fill it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly Nothing item;

    internal static Nothing NewNothing(Nothing item)
    {
        return new Nothing(item);
    }

    internal Nothing(Nothing item)
    {
        this.item = item;
    }

    internal Nothing Item
    {
        get { return item; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal int Tag
    {
        // One case only, so the tag is always 0.
        get { return 0; }
    }

    /// <summary>
    /// Debugger text named by the DebuggerDisplay attribute; same %A printer as ToString but with
    /// its own format flags.
    /// </summary>
    internal object __DebugDisplay()
    {
        return ExtraTopLevelOperators.PrintFormatToString(
            new PrintfFormat<FSharpFunc<Nothing, string>, Unit, string, string>("%+0.8A")).Invoke(this);
    }

    public override string ToString()
    {
        return ExtraTopLevelOperators.PrintFormatToString(
            new PrintfFormat<FSharpFunc<Nothing, string>, Unit, string, string>("%+A")).Invoke(this);
    }

    /// <summary>
    /// A null argument yields 1, so this value sorts after null; otherwise the inner items decide,
    /// under the generic comparer.
    /// </summary>
    public int CompareTo(Nothing obj)
    {
        if (obj == null)
        {
            return 1;
        }
        return item.CompareTo((object)obj.item, LanguagePrimitives.GenericComparer);
    }

    /// <summary>
    /// The cast throws InvalidCastException for a non-Nothing argument, while null passes through
    /// and gives 1.
    /// </summary>
    public int CompareTo(object obj)
    {
        return CompareTo((Nothing)obj);
    }

    public int CompareTo(object obj, IComparer comp)
    {
        Nothing other = (Nothing)obj;
        if (other == null)
        {
            return 1;
        }
        return item.CompareTo((object)other.item, comp);
    }

    public int GetHashCode(IEqualityComparer comp)
    {
        int seed = 0;
        // seed is 0, so the term (seed << 6) + (seed >> 2) adds 0 and the result is the constant
        // plus the inner item's hash.
        return -1640531527 + (item.GetHashCode(comp) + ((seed << 6) + (seed >> 2)));
    }

    public sealed override int GetHashCode()
    {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(Nothing obj, IEqualityComparer comp)
    {
        if (obj == null)
        {
            return false;
        }
        return item.Equals(obj.item, comp);
    }

    /// <summary>
    /// Unlike the comparer overload, this compares the inner items with their own Equals.
    /// </summary>
    public bool Equals(Nothing obj)
    {
        if (obj == null)
        {
            return false;
        }
        return item.Equals(obj.item);
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
        Nothing other = obj as Nothing;
        if (other != null)
        {
            return Equals(other, comp);
        }
        return false;
    }

    public sealed override bool Equals(object obj)
    {
        // as turns any non-Nothing into null, so such arguments give false instead of throwing as
        // CompareTo(object) does.
        Nothing other = obj as Nothing;
        if (other != null)
        {
            return Equals(other);
        }
        return false;
    }
}

/// <summary>
/// Left carries an a with tag 0 and Right carries a b with tag 1; ordering, hashing and equality
/// all check the tag before touching the item.
/// </summary>
[Serializable]
[DebuggerDisplay("{__DebugDisplay(),nq}")]
[CompilationMapping(SourceConstructFlags.SumType)]
public abstract class Either<a, b> : IEquatable<Either<a, b>>, IComparable<Either<a, b>>, IComparable, IStructuralEquatable, IStructuralComparable
{
    /// <summary>
    /// Internal, so outside this assembly values come only from NewLeft and NewRight.
    /// </summary>
    internal Either()
    {
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    public static Either<a, b> NewLeft(a item)
    {
        return new Left(item);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsLeft
    {
        get { return this is Left; }
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    public static Either<a, b> NewRight(b item)
    {
        return new Right(item);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsRight
    {
        get { return this is Right; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag
    {
        // Anything not a Right reports 0, which the code below treats as Left.
        get { return this is Right ? 1 : 0; }
    }

    internal object __DebugDisplay()
    {
        return ExtraTopLevelOperators.PrintFormatToString(
            new PrintfFormat<FSharpFunc<Either<a, b>, string>, Unit, string, string>("%+0.8A")).Invoke(this);
    }

    public override string ToString()
    {
        return ExtraTopLevelOperators.PrintFormatToString(
            new PrintfFormat<FSharpFunc<Either<a, b>, string>, Unit, string, string>("%+A")).Invoke(this);
    }

    public int CompareTo(Either<a, b> obj)
    {
        return CompareTo(obj, LanguagePrimitives.GenericComparer);
    }

    /// <summary>
    /// A null object casts to null and gives 1; any other type makes the cast throw
    /// InvalidCastException.
    /// </summary>
    public int CompareTo(object obj)
    {
        return CompareTo((Either<a, b>)obj);
    }

    public int CompareTo(object obj, IComparer comp)
    {
        return CompareTo((Either<a, b>)obj, comp);
    }

    private int CompareTo(Either<a, b> other, IComparer comp)
    {
        if (other == null)
        {
            return 1;
        }
        int thisTag = Tag;
        int otherTag = other.Tag;
        // Different cases order by tag, so every Left precedes every Right: Left against Right
        // gives 0 - 1 = -1.
        if (thisTag != otherTag)
        {
            return thisTag - otherTag;
        }
        // Tags are equal here, so other is the same case as this and the cast matches.
        if (this is Left)
        {
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<a>(comp, ((Left)this).item, ((Left)other).item);
        }
        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<b>(comp, ((Right)this).item, ((Right)other).item);
    }

    public int GetHashCode(IEqualityComparer comp)
    {
        // The tag is mixed in as seed: for an item hash h, Left gives the constant plus h plus 0,
        // while Right gives the constant plus h plus (1 << 6) + (1 >> 2) = 64, so the same item
        // hash differs by case.
        int seed;
        int itemHash;
        if (this is Left)
        {
            seed = 0;
            itemHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<a>(comp, ((Left)this).item);
        }
        else
        {
            seed = 1;
            itemHash = LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<b>(comp, ((Right)this).item);
        }
        return -1640531527 + (itemHash + ((seed << 6) + (seed >> 2)));
    }

    public sealed override int GetHashCode()
    {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(Either<a, b> obj, IEqualityComparer comp)
    {
        // A tag mismatch returns false before any cast, so the casts below always match the case.
        if (obj == null || Tag != obj.Tag)
        {
            return false;
        }
        if (this is Left)
        {
            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<a>(comp, ((Left)this).item, ((Left)obj).item);
        }
        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<b>(comp, ((Right)this).item, ((Right)obj).item);
    }

    public bool Equals(object obj, IEqualityComparer comp)
    {
        // An Either with other type arguments, or any other object, becomes null here and compares
        // unequal.
        Either<a, b> other = obj as Either<a, b>;
        if (other != null)
        {
            return Equals(other, comp);
        }
        return false;
    }

    /// <summary>
    /// Without a comparer, items are compared with the F# core's equivalence-relation equality,
    /// under which a NaN item equals itself.
    /// </summary>
    public bool Equals(Either<a, b> obj)
    {
        if (obj == null || Tag != obj.Tag)
        {
            return false;
        }
        if (this is Left)
        {
            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<a>(((Left)this).item, ((Left)obj).item);
        }
        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<b>(((Right)this).item, ((Right)obj).item);
    }

    public sealed override bool Equals(object obj)
    {
        Either<a, b> other = obj as Either<a, b>;
        if (other != null)
        {
            return Equals(other);
        }
        return false;
    }

    /// <summary>
    /// Left case; the debugger shows its item through LeftDebugView instead of the raw field.
    /// </summary>
    [Serializable]
    [DebuggerTypeProxy(typeof(Either<,>.LeftDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class Left : Either<a, b>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly a item;

        /// <summary>
        /// Internal; callers outside the assembly create a Left with NewLeft.
        /// </summary>
        internal Left(a item)
        {
            this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        public a Item
        {
            get { return item; }
        }
    }

    /// <summary>
    /// Right case, shown in the debugger through RightDebugView.
    /// </summary>
    [Serializable]
    [DebuggerTypeProxy(typeof(Either<,>.RightDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class Right : Either<a, b>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly b item;

        internal Right(b item)
        {
            this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        public b Item
        {
            get { return item; }
        }
    }

    /// <summary>
    /// Debugger proxy exposing just the Left's item as Item.
    /// </summary>
    internal class LeftDebugView
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Left _obj;

        public LeftDebugView(Left obj)
        {
            _obj = obj;
        }

        public a Item
        {
            get { return _obj.item; }
        }
    }

    /// <summary>
    /// Same proxy for the Right case.
    /// </summary>
    internal class RightDebugView
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Right _obj;

        public RightDebugView(Right obj)
        {
            _obj = obj;
        }

        public b Item
        {
            get { return _obj.item; }
        }
    }
}

/// <summary>
/// The F# prelude module. Its uninhabited type is <see cref="Nothing"/>; files open the module
/// with <c>using static Prelude;</c>.
/// </summary>
[CompilationMapping(SourceConstructFlags.Module)]
public static class Prelude
{
}
