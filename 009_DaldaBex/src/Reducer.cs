/*
 * Defines a reducer: a curried function that takes a state and an action and returns a new state
 * and a list of effects, plus the combinators built on it. Compose runs two reducers on the same
 * action in turn, passing the first one's state to the second and appending the second's effects
 * to the first's. Merge folds a list of reducers with Compose, starting from Empty. The three
 * Pullback variants wrap a reducer so that it runs on a larger state and action: they extract the
 * parts through optics, run the reducer, write the result back and map its effects outward.
 * Bracket builds a reducer over an optional resource, driven by the Lifecycle.Action union. That
 * union has structural equality, ordering and hashing, which compare the case tag first and the
 * payload second.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace DaldaBex {

[CompilationMapping(SourceConstructFlags.Module)]
public abstract partial class ReducerTypes {

[CompilationMapping(SourceConstructFlags.Module)]
public static class Lifecycle {

/// <summary>
/// Union with three cases: Start carries a Param (tag 0), Available carries a Resource (tag 1), and
/// Stop has no payload (tag 2). The nested classes are the only subclasses, because the base
/// constructor is internal.
/// </summary>
[Serializable]
[DebuggerDisplay("{__DebugDisplay(),nq}")]
[CompilationMapping(SourceConstructFlags.SumType)]
public abstract class Action<Param, Resource> : IEquatable<Action<Param, Resource>>, IStructuralEquatable, IComparable<Action<Param, Resource>>, IComparable, IStructuralComparable {
    /// <summary>
    /// Every Stop value is this one shared instance, which the Stop property returns, so NewStart
    /// and NewAvailable are the only factories that allocate.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Action<Param, Resource> _unique_Stop = new _Stop();

    [DebuggerNonUserCode]
    internal Action() {
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    public static Action<Param, Resource> NewStart(Param item) => new Start(item);

    [DebuggerNonUserCode]
    public bool IsStart => this is Start;

    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    public static Action<Param, Resource> NewAvailable(Resource item) => new Available(item);

    [DebuggerNonUserCode]
    public bool IsAvailable => this is Available;

    [DebuggerNonUserCode]
    public static Action<Param, Resource> Stop {
        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        get { return Action<Param, Resource>._unique_Stop; }
    }

    [DebuggerNonUserCode]
    public bool IsStop => this is _Stop;

    /// <summary>
    /// Any value that is neither Stop nor Available is reported as tag 0, which is Start. The
    /// comparison and equality methods below depend on these numbers.
    /// </summary>
    [DebuggerNonUserCode]
    public int Tag => this switch {
        _Stop _ => 2,
        Available _ => 1,
        _ => 0,
    };

    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [Serializable]
    [SpecialName]
    public class Start : Action<Param, Resource> {
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly Param item;

        internal Start(Param item) : base() {
            this.item = item;
        }

        [DebuggerHidden]
        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        public Param Item => item;
    }

    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [Serializable]
    [SpecialName]
    public class Available : Action<Param, Resource> {
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        internal readonly Resource item;

        internal Available(Resource item) : base() {
            this.item = item;
        }

        [DebuggerHidden]
        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        public Resource Item => item;
    }

    /// <summary>
    /// Internal, so outside code reaches this case only through the Stop property and IsStop.
    /// </summary>
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [Serializable]
    [SpecialName]
    internal class _Stop : Action<Param, Resource> {
    }

    /// <summary>
    /// Formats the value with the F# "%+A" structured printer, so the case name and payload both
    /// appear.
    /// </summary>
    public override string ToString() =>
        ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Action<Param, Resource>, string>>(
            new PrintfFormat<FSharpFunc<Action<Param, Resource>, string>, Unit, string, string, Action<Param, Resource>>("%+A")).Invoke(this);

    /// <summary>
    /// A null argument sorts below any value, giving 1. For different cases the result is the tag
    /// difference: Start compared with Stop gives 0 - 2 = -2. For the same case the payloads are
    /// compared with the F# generic comparer, and Stop compared with Stop is 0.
    /// </summary>
    public int CompareTo(Action<Param, Resource> obj) {
        if (obj == null)
            return 1;

        else {
            int _unionTagThis = Tag;

            int _unionTagObj = obj.Tag;

            return _unionTagThis == _unionTagObj
                ? this switch {
                    Start x => LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.GenericComparer, x.item, ((Start)obj).item),
                    Available x => LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.GenericComparer, x.item, ((Available)obj).item),
                    _ => 0,
                }
                : _unionTagThis - _unionTagObj;
        }
    }

    /// <summary>
    /// The cast throws InvalidCastException when obj is not an Action of the same type arguments. A
    /// null obj passes the cast and yields 1.
    /// </summary>
    public int CompareTo(object obj) => CompareTo((Action<Param, Resource>)obj);

    /// <summary>
    /// Same ordering as the typed CompareTo, except that payloads are compared with the supplied
    /// comparer rather than the generic one.
    /// </summary>
    public int CompareTo(object obj, IComparer comp) {
        var other = (Action<Param, Resource>)obj;
        if (other == null)
            return 1;

        int _unionTagThis = Tag;
        int _unionTagObj = other.Tag;

        return _unionTagThis == _unionTagObj
            ? this switch {
                Start x => LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, x.item, ((Start)other).item),
                Available x => LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, x.item, ((Available)other).item),
                _ => 0,
            }
            : _unionTagThis - _unionTagObj;
    }

    /// <summary>
    /// Start hashes to -1640531527 + hash(item) + 0. Available adds (1 &lt;&lt; 6) + (1 &gt;&gt; 2)
    /// = 64, so the two cases differ even when their payloads hash the same. Stop falls through to
    /// its tag, 2. The inner switch never yields 1 or 0, because those cases were handled above.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) =>
            this is Start
                ? -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, ((Start)this).item) + ((0 << 6) + (0 >> 2)))
            :
            this is Available
                ? -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, ((Available)this).item) + ((1 << 6) + (1 >> 2)))
            :
                this switch {
                    _Stop _ => 2,
                    Available _ => 1,
                    _ => 0,
                }
        ;

    /// <summary>
    /// Routes through the comparer-taking overload with the generic equality comparer, so
    /// GetHashCode and Equals agree on structural equality.
    /// </summary>
    public sealed override int GetHashCode() => ((IStructuralEquatable)this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// Values of different cases are never equal. Payloads of the same case are compared with the
    /// supplied comparer. Stop always equals Stop.
    /// </summary>
    public bool Equals(Action<Param, Resource> obj, IEqualityComparer comp) {
        if (obj == null || Tag != obj.Tag)
            return false;

        return this switch {
            Start x => LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, x.item, ((Start)obj).item),
            Available x => LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, x.item, ((Available)obj).item),
            _ => true,
        };
    }

    public bool Equals(object obj, IEqualityComparer comp) {
        return obj is Action<Param, Resource> _unionTmp ? Equals(_unionTmp, comp) : false;
    }

    /// <summary>
    /// Uses the F# equivalence-relation (ER) equality for payloads, under which a floating-point
    /// NaN equals itself. Hash-based collections depend on this.
    /// </summary>
    public bool Equals(Action<Param, Resource> obj) {
        if (obj == null || Tag != obj.Tag)
            return false;

        return this switch {
            Start x => LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(x.item, ((Start)obj).item),
            Available x => LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(x.item, ((Available)obj).item),
            _ => true,
        };
    }

    /// <summary>
    /// A non-Action argument or a null one yields false rather than throwing.
    /// </summary>
    public sealed override bool Equals(object obj) {
        return obj is Action<Param, Resource> _unionTmp && Equals(_unionTmp);
    }

    /// <summary>
    /// The debugger view uses the same structured printer as ToString, with the "%+0.8A" format.
    /// </summary>
    [DebuggerNonUserCode]
    [SpecialName]
    internal object __DebugDisplay() =>
        ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Action<Param, Resource>, string>>(
            new PrintfFormat<FSharpFunc<Action<Param, Resource>, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
}
}



[Serializable]
[CompilationMapping(SourceConstructFlags.ObjectType)]
public partial class Reducer<State, Action> {
    /// <summary>
    /// Curried: it is applied to the state first, then to the action, and returns the pair of new
    /// state and effects. Because the field is public and mutable, replacing it changes every
    /// composition that holds this instance.
    /// </summary>
    public FSharpFunc<State, FSharpFunc<Action, Tuple<State, FSharpList<Effect.Effect<Action>>>>> reduce;

    public Reducer(FSharpFunc<State, FSharpFunc<Action, Tuple<State, FSharpList<Effect.Effect<Action>>>>> reduce) => this.reduce = reduce;

    /// <summary>
    /// Builds a reducer that runs this reducer first and rhs second on the same action. The order
    /// matters: rhs sees the state that this reducer produced.
    /// </summary>
    public Reducer<State, Action> Compose(Reducer<State, Action> rhs) {
        return new Reducer<State, Action>(new ComposeFn<State, Action>(this, rhs));
    }

    /// <summary>
    /// Each access allocates a new Reducer, but all of them share the one EmptyFn instance.
    /// Composing with Empty on either side leaves the state and effects unchanged.
    /// </summary>
    public static Reducer<State, Action> Empty => new Reducer<State, Action>(EmptyFn<State, Action>.Instance);

    /// <summary>
    /// A left fold, so [r1; r2] becomes Empty.Compose(r1).Compose(r2). Reducers run in list order,
    /// and effects are concatenated in that order. An empty list yields Empty.
    /// </summary>
    public static Reducer<State, Action> Merge(FSharpList<Reducer<State, Action>> reducers) {
        return ListModule.Fold<Reducer<State, Action>, Reducer<State, Action>>(ComposeFolder<State, Action>.Instance, Empty, reducers);
    }
}

[Serializable]
internal sealed class ComposeFn<State, Action> : OptimizedClosures.FSharpFunc<State, Action, Tuple<State, FSharpList<Effect.Effect<Action>>>> {
    public Reducer<State, Action> lhs;
    public Reducer<State, Action> rhs;

    [DebuggerNonUserCode]
    internal ComposeFn(Reducer<State, Action> lhs, Reducer<State, Action> rhs) : base() {
        this.lhs = lhs;
        this.rhs = rhs;
    }

    /// <summary>
    /// Worked case: if lhs maps (s0, a) to (s1, [e1]) and rhs maps (s1, a) to (s2, [e2]), the
    /// result is (s2, [e1; e2]).
    /// </summary>
    public override Tuple<State, FSharpList<Effect.Effect<Action>>> Invoke(State s0, Action a) {
        var tupledArg = FSharpFunc<State, Action>.InvokeFast<Tuple<State, FSharpList<Effect.Effect<Action>>>>(this.lhs.reduce, s0, a);
        var s1 = tupledArg.Item1;
        var lhs_effects = tupledArg.Item2;
        var tupledArg2 = FSharpFunc<State, Action>.InvokeFast<Tuple<State, FSharpList<Effect.Effect<Action>>>>(this.rhs.reduce, s1, a);
        var s2 = tupledArg2.Item1;
        var rhs_effects = tupledArg2.Item2;

        // The lhs effects come first, so effects are emitted in the order the reducers ran.
        return new Tuple<State, FSharpList<Effect.Effect<Action>>>(s2, Operators.op_Append<Effect.Effect<Action>>(lhs_effects, rhs_effects));
    }
}

[Serializable]
internal sealed class EmptyFn<State, Action> : OptimizedClosures.FSharpFunc<State, Action, Tuple<State, FSharpList<Effect.Effect<Action>>>> {
    public static readonly EmptyFn<State, Action> Instance = new EmptyFn<State, Action>();

    [DebuggerNonUserCode]
    internal EmptyFn() : base() {
    }

    /// <summary>
    /// Returns the incoming state as it is, with an empty effect list, whatever the action.
    /// </summary>
    public override Tuple<State, FSharpList<Effect.Effect<Action>>> Invoke(State s, Action _arg1) => new Tuple<State, FSharpList<Effect.Effect<Action>>>(s, FSharpList<Effect.Effect<Action>>.Empty);
}

[Serializable]
internal sealed class ComposeFolder<State, Action> : OptimizedClosures.FSharpFunc<Reducer<State, Action>, Reducer<State, Action>, Reducer<State, Action>> {
    public static readonly ComposeFolder<State, Action> Instance = new ComposeFolder<State, Action>();

    [DebuggerNonUserCode]
    internal ComposeFolder() : base() {
    }

    /// <summary>
    /// arg0 is the accumulated reducer and arg1 is the next list element, so the accumulator always
    /// runs first.
    /// </summary>
    public override Reducer<State, Action> Invoke(Reducer<State, Action> arg0, Reducer<State, Action> arg1) => arg0.Compose(arg1);
}

[Serializable]
internal sealed class PullbackEffectMap<Action, b> : FSharpFunc<Effect.Effect<Action>, Effect.Effect<b>> {
    public Optics.PrismP<b, b, Action, Action> action;

    [DebuggerNonUserCode]
    internal PullbackEffectMap(Optics.PrismP<b, b, Action, Action> action) : base() {
        this.action = action;
    }

    /// <summary>
    /// Lifts one effect from the local action type to the global one by mapping it with the action
    /// prism's ej.
    /// </summary>
    public override Effect.Effect<b> Invoke(Effect.Effect<Action> eff) => eff.map<b>(this.action.ej);
}

public partial class Reducer<State, Action> {

    [CompilationArgumentCounts(new int[]{ 1, 1 })]
    public Reducer<a, b> Pullback<a, b>(Optics.LensP<a, a, State, State> state, Optics.PrismP<b, b, Action, Action> action) {
        return new Reducer<a, b>(new PullbackFn<State, Action, a, b>(this, state, action));
    }
}

[Serializable]
internal sealed class PullbackFn<State, Action, a, b> : OptimizedClosures.FSharpFunc<a, b, Tuple<a, FSharpList<Effect.Effect<b>>>> {
    public Reducer<State, Action> r;
    public Optics.LensP<a, a, State, State> state;
    public Optics.PrismP<b, b, Action, Action> action;

    [DebuggerNonUserCode]
    internal PullbackFn(Reducer<State, Action> r, Optics.LensP<a, a, State, State> state, Optics.PrismP<b, b, Action, Action> action) : base() {
        this.r = r;
        this.state = state;
        this.action = action;
    }

    public override Tuple<a, FSharpList<Effect.Effect<b>>> Invoke(a globalState, b globalAction) {
        // Either.right yields null when there is no right value. In that case the wrapped reducer
        // is never run.
        var actionprime = Either.right(this.action.ek.Invoke(globalAction));

        FSharpOption<Action> action_;
        if (actionprime != null)
            action_ = actionprime;
        else
            return new Tuple<a, FSharpList<Effect.Effect<b>>>(globalState, FSharpList<Effect.Effect<b>>.Empty);

        // The wrapped reducer runs on the State that the lens's eh takes from the global state,
        // using the matched local action.
        var tupledArg = FSharpFunc<State, Action>.InvokeFast<Tuple<State, FSharpList<Effect.Effect<Action>>>>(this.r.reduce, this.state.eh.Invoke(globalState), action_.Value);
        var updatedState = tupledArg.Item1;
        var actionEffects = tupledArg.Item2;
        // The lens's ei combines the original global state with the updated State to build the new
        // global value.
        var globalStateprime = FSharpFunc<a, State>.InvokeFast<a>(this.state.ei, globalState, updatedState);
        // Each local effect is mapped with the prism's ej, so the global effects keep their order
        // and count.
        var effects = ListModule.Map<Effect.Effect<Action>, Effect.Effect<b>>(new PullbackEffectMap<Action, b>(this.action), actionEffects);

        return new Tuple<a, FSharpList<Effect.Effect<b>>>(globalStateprime, effects);
    }
}

public partial class Reducer<State, Action> {

    [CompilationArgumentCounts(new int[]{ 1, 1 })]
    public Reducer<a, b> PullbackAffine<a, b>(Optics.AffineP<a, a, State, State> state, Optics.PrismP<b, b, Action, Action> action) {
        return new Reducer<a, b>(new PullbackAffineFn<State, Action, a, b>(this, state, action));
    }
}

[Serializable]
internal sealed class AffineEffectMap<Action, b> : FSharpFunc<Effect.Effect<Action>, Effect.Effect<b>> {
    public Optics.PrismP<b, b, Action, Action> action;

    [DebuggerNonUserCode]
    internal AffineEffectMap(Optics.PrismP<b, b, Action, Action> action) : base() {
        this.action = action;
    }

    public override Effect.Effect<b> Invoke(Effect.Effect<Action> eff) => eff.map<b>(this.action.ej);
}

[Serializable]
internal sealed class PullbackAffineFn<State, Action, a, b> : OptimizedClosures.FSharpFunc<a, b, Tuple<a, FSharpList<Effect.Effect<b>>>> {
    public Reducer<State, Action> r;
    public Optics.AffineP<a, a, State, State> state;
    public Optics.PrismP<b, b, Action, Action> action;

    [DebuggerNonUserCode]
    internal PullbackAffineFn(Reducer<State, Action> r, Optics.AffineP<a, a, State, State> state, Optics.PrismP<b, b, Action, Action> action) : base() {
        this.r = r;
        this.state = state;
        this.action = action;
    }

    public override Tuple<a, FSharpList<Effect.Effect<b>>> Invoke(a globalState, b globalAction) {
        // em is invoked here for the sub-state and again below for the function in Item2 of its
        // result. A costly em therefore runs twice per action that matches.
        var stateprime = Either.right(this.state.em.Invoke(globalState).Item1);
        var actionprime = Either.right(this.action.ek.Invoke(globalAction));

        // Both the sub-state and the local action must be present for the wrapped reducer to run.
        // If either is missing, the global state is returned as it is.
        if (stateprime != null) {
            FSharpOption<State> state_ = stateprime;

            FSharpOption<Action> action_;
            if (actionprime != null)
                action_ = actionprime;
            else
                return new Tuple<a, FSharpList<Effect.Effect<b>>>(globalState, FSharpList<Effect.Effect<b>>.Empty);

            var tupledArg = FSharpFunc<State, Action>.InvokeFast<Tuple<State, FSharpList<Effect.Effect<Action>>>>(this.r.reduce, state_.Value, action_.Value);
            var updatedState = tupledArg.Item1;
            var actionEffects = tupledArg.Item2;
            // Item2 of em's result is applied to the updated State to produce the new global
            // value.
            var globalStateprime = this.state.em.Invoke(globalState).Item2.Invoke(updatedState);
            var effects = ListModule.Map<Effect.Effect<Action>, Effect.Effect<b>>(new AffineEffectMap<Action, b>(this.action), actionEffects);

            return new Tuple<a, FSharpList<Effect.Effect<b>>>(globalStateprime, effects);
        }
        return new Tuple<a, FSharpList<Effect.Effect<b>>>(globalState, FSharpList<Effect.Effect<b>>.Empty);
    }
}

[Serializable]
internal sealed class OptionEffectMap<Action, b> : FSharpFunc<Effect.Effect<Action>, Effect.Effect<b>> {
    public Optics.PrismP<b, b, Action, Action> action;

    [DebuggerNonUserCode]
    internal OptionEffectMap(Optics.PrismP<b, b, Action, Action> action) : base() {
        this.action = action;
    }

    public override Effect.Effect<b> Invoke(Effect.Effect<Action> eff) => eff.map<b>(this.action.ej);
}

public partial class Reducer<State, Action> {

    [CompilationArgumentCounts(new int[]{ 1, 1 })]
    public Reducer<FSharpOption<State>, b> PullbackOption<b>(Optics.PrismP<FSharpOption<State>, FSharpOption<State>, State, State> stateprism, Optics.PrismP<b, b, Action, Action> action) {
        return new Reducer<FSharpOption<State>, b>(new PullbackOptionFn<State, Action, b>(this, stateprism, action));
    }
}

[Serializable]
internal sealed class PullbackOptionFn<State, Action, b> : OptimizedClosures.FSharpFunc<FSharpOption<State>, b, Tuple<FSharpOption<State>, FSharpList<Effect.Effect<b>>>> {
    public Reducer<State, Action> r;
    public Optics.PrismP<FSharpOption<State>, FSharpOption<State>, State, State> stateprism;
    public Optics.PrismP<b, b, Action, Action> action;

    [DebuggerNonUserCode]
    internal PullbackOptionFn(Reducer<State, Action> r, Optics.PrismP<FSharpOption<State>, FSharpOption<State>, State, State> stateprism, Optics.PrismP<b, b, Action, Action> action) : base() {
        this.r = r;
        this.stateprism = stateprism;
        this.action = action;
    }

    public override Tuple<FSharpOption<State>, FSharpList<Effect.Effect<b>>> Invoke(FSharpOption<State> globalState, b globalAction) {
        FSharpOption<State> stateprime;
        var matchValue = this.stateprism.ek.Invoke(globalState);
        // A Right result from ek becomes Some of its item. A Left result, or a null one, counts as
        // no state.
        stateprime = matchValue != null ? matchValue is Either<FSharpOption<State>, State>.Right ? FSharpOption<State>.Some(((Either<FSharpOption<State>, State>.Right)matchValue).Item) : null : null;
        var actionprime = Either.right(this.action.ek.Invoke(globalAction));

        if (stateprime != null) {
            FSharpOption<State> state_ = stateprime;

            FSharpOption<Action> action_;
            if (actionprime != null)
                action_ = actionprime;
            else
                return new Tuple<FSharpOption<State>, FSharpList<Effect.Effect<b>>>(globalState, FSharpList<Effect.Effect<b>>.Empty);

            var tupledArg = FSharpFunc<State, Action>.InvokeFast<Tuple<State, FSharpList<Effect.Effect<Action>>>>(this.r.reduce, state_.Value, action_.Value);
            var updatedState = tupledArg.Item1;
            var actionEffects = tupledArg.Item2;
            // The new global state is whatever the state prism's ej returns for the updated State;
            // the code does not wrap it again.
            var globalStateprep = this.stateprism.ej.Invoke(updatedState);
            var effects = ListModule.Map<Effect.Effect<Action>, Effect.Effect<b>>(new OptionEffectMap<Action, b>(this.action), actionEffects);

            return new Tuple<FSharpOption<State>, FSharpList<Effect.Effect<b>>>(globalStateprep, effects);
        }
        return new Tuple<FSharpOption<State>, FSharpList<Effect.Effect<b>>>(globalState, FSharpList<Effect.Effect<b>>.Empty);
    }
}

public partial class Reducer<State, Action> {

    /// <summary>
    /// Creates a reducer whose state holds the current resource, if any. Start runs beforeEffect,
    /// Available stores the resource, and Stop clears the state and runs afterEffect.
    /// </summary>
    [CompilationArgumentCounts(new int[]{ 1, 1 })]
    public static Reducer<FSharpOption<Resource>, Lifecycle.Action<Param, Resource>> Bracket<Param, Resource>(FSharpFunc<Param, Effect.Effect<Resource>> beforeEffect, FSharpFunc<FSharpOption<Resource>, Effect.Effect<Nothing>> afterEffect) {
        return new Reducer<FSharpOption<Resource>, Lifecycle.Action<Param, Resource>>(new BracketFn<Param, Resource>(beforeEffect, afterEffect));
    }
}

[Serializable]
internal sealed class AvailableCase<Param, Resource> : FSharpFunc<Resource, Lifecycle.Action<Param, Resource>> {
    public static readonly AvailableCase<Param, Resource> Instance = new AvailableCase<Param, Resource>();

    [DebuggerNonUserCode]
    internal AvailableCase() : base() {
    }

    /// <summary>
    /// Feeds the resource that beforeEffect produces back into the reducer as an Available action.
    /// </summary>
    public override Lifecycle.Action<Param, Resource> Invoke(Resource Item) => Lifecycle.Action<Param, Resource>.NewAvailable(Item);
}

[Serializable]
internal sealed class NeverCase<Param, Resource> : FSharpFunc<Nothing, Lifecycle.Action<Param, Resource>> {
    public static readonly NeverCase<Param, Resource> Instance = new NeverCase<Param, Resource>();

    [DebuggerNonUserCode]
    internal NeverCase() : base() {
    }

    /// <summary>
    /// Serves only to change the type of afterEffect's effect to Lifecycle actions. It throws if it
    /// is ever invoked with a value.
    /// </summary>
    public override Lifecycle.Action<Param, Resource> Invoke(Nothing x) {
        throw new Exception("never called");
    }
}

[Serializable]
internal sealed class BracketFn<Param, Resource> : OptimizedClosures.FSharpFunc<FSharpOption<Resource>, Lifecycle.Action<Param, Resource>, Tuple<FSharpOption<Resource>, FSharpList<Effect.Effect<Lifecycle.Action<Param, Resource>>>>> {
    public FSharpFunc<Param, Effect.Effect<Resource>> beforeEffect;
    public FSharpFunc<FSharpOption<Resource>, Effect.Effect<Nothing>> afterEffect;

    [DebuggerNonUserCode]
    internal BracketFn(FSharpFunc<Param, Effect.Effect<Resource>> beforeEffect, FSharpFunc<FSharpOption<Resource>, Effect.Effect<Nothing>> afterEffect) : base() {
        this.beforeEffect = beforeEffect;
        this.afterEffect = afterEffect;
    }

    /// <summary>
    /// Trace: from None, Start(p) keeps None and emits beforeEffect(p) mapped to Available.
    /// Available(r) sets the state to Some(r) with no effects. Stop sets the state to None and
    /// emits one effect built from afterEffect on the prior state, so afterEffect also sees None
    /// when no resource arrived.
    /// </summary>
    public override Tuple<FSharpOption<Resource>, FSharpList<Effect.Effect<Lifecycle.Action<Param, Resource>>>> Invoke(FSharpOption<Resource> state, Lifecycle.Action<Param, Resource> action) {
        var matchValue = action;
        if (!(matchValue is Lifecycle.Action<Param, Resource>.Available))
            if (matchValue is Lifecycle.Action<Param, Resource>._Stop)
                return new Tuple<FSharpOption<Resource>, FSharpList<Effect.Effect<Lifecycle.Action<Param, Resource>>>>(null, FSharpList<Effect.Effect<Lifecycle.Action<Param, Resource>>>.Cons(this.afterEffect.Invoke(state).map<Lifecycle.Action<Param, Resource>>(NeverCase<Param, Resource>.Instance), FSharpList<Effect.Effect<Lifecycle.Action<Param, Resource>>>.Empty));
            else {
                // Anything that is neither Available nor Stop must be Start, because the union has
                // only three cases. A new case would make this cast throw.
                var action2 = (Lifecycle.Action<Param, Resource>.Start)action;
                var item = action2.item;
                var effect = this.beforeEffect.Invoke(item);

                return new Tuple<FSharpOption<Resource>, FSharpList<Effect.Effect<Lifecycle.Action<Param, Resource>>>>(state, FSharpList<Effect.Effect<Lifecycle.Action<Param, Resource>>>.Cons(Effect.effectMap<Resource, Lifecycle.Action<Param, Resource>>(AvailableCase<Param, Resource>.Instance, effect), FSharpList<Effect.Effect<Lifecycle.Action<Param, Resource>>>.Empty));
            }
        else {
            // Available replaces any resource already held, without running afterEffect on the old
            // one.
            var action3 = (Lifecycle.Action<Param, Resource>.Available)action;
            var x_2 = action3.item;
            var state_ = FSharpOption<Resource>.Some(x_2);

            return new Tuple<FSharpOption<Resource>, FSharpList<Effect.Effect<Lifecycle.Action<Param, Resource>>>>(state_, FSharpList<Effect.Effect<Lifecycle.Action<Param, Resource>>>.Empty);
        }
    }
}
}

/// <summary>
/// The F# module Reducer. Its type Reducer&lt;State, Action&gt; and the Lifecycle module are declared in
/// ReducerTypes, so DaldaBex.Reducer.Reducer&lt;S, A&gt; resolves as the callers write it.
/// </summary>
public abstract class Reducer : ReducerTypes {
}
}
