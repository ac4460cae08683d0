/*
 * Builds reducers, functions that take a state and an action and return a new state plus a list of
 * background effects whose results are further actions. A reducer can be chained with another on
 * the same action, folded from a list, lifted so it runs on one part of a larger state and action,
 * or made to follow a start/available/stop resource lifecycle. Each combinator wraps a small
 * closure object whose Invoke does the actual step, so building a reducer runs nothing until
 * reduce is called. Lifecycle.Action is the three-case union that the bracket reducer consumes and
 * also emits back through its effects, with structural equality, ordering and hashing.
 */
namespace DaldaBex {
[Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
public static partial class Reducer {
  [System.Serializable]
  [Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public partial class StateReducer<State, Action> {
    /// <summary>
    /// The reducer function in curried form, state first and then action, returning the next state
    /// and the effects to run. The closures in this file call it through InvokeFast with both
    /// arguments at once.
    /// </summary>
    internal global::Microsoft.FSharp.Core.FSharpFunc<State,global::Microsoft.FSharp.Core.FSharpFunc<Action,global::System.Tuple<State,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>>>>> reduce;
    /// <summary>
    /// The result runs this reducer first and rhs second on the state this one produced, both with
    /// the same action. Effects are concatenated in that order, so those of this reducer come
    /// before those of rhs.
    /// </summary>
    public global::DaldaBex.Reducer.StateReducer<State,Action> Compose(global::DaldaBex.Reducer.StateReducer<State,Action> rhs)  {
      return new global::DaldaBex.Reducer.StateReducer<State, Action>(new DaldaBex.Reducer.ComposeClosure<State,Action>(this, rhs));
    }
    /// <summary>
    /// A reducer that returns the state unchanged and no effects, so composing it on either side
    /// leaves the other reducer's results the same. Each read creates a new StateReducer, but all
    /// of them share one closure instance.
    /// </summary>
    public static global::DaldaBex.Reducer.StateReducer<State,Action> Empty {
      get {
        return new StateReducer<State, Action>(Reducer.EmptyClosure<State, Action>.Instance);
      }
    }
    /// <summary>
    /// Folds left from Empty, so Merge [r1; r2] becomes Empty.Compose(r1).Compose(r2): r1 sees the
    /// incoming state, r2 sees r1's output, and effects come out as r1's and then r2's. An empty
    /// list gives Empty.
    /// </summary>
    public static global::DaldaBex.Reducer.StateReducer<State,Action> Merge(global::Microsoft.FSharp.Collections.FSharpList<DaldaBex.Reducer.StateReducer<State,Action>> reducers)  {
      return global::Microsoft.FSharp.Collections.ListModule.Fold<global::DaldaBex.Reducer.StateReducer<State,Action>,global::DaldaBex.Reducer.StateReducer<State,Action>>(Reducer.ComposeFolder<State, Action>.Instance, global::DaldaBex.Reducer.StateReducer<State,Action>.Empty, reducers);
    }
    /// <summary>
    /// Lifts this reducer to a larger state a and action b. The lens supplies and replaces the
    /// local state, and the prism selects which global actions apply. Global actions the prism does
    /// not match leave the global state untouched and produce no effects.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[]{1, 1})]
    public global::DaldaBex.Reducer.StateReducer<a,b> Pullback<a,b>(global::Optics.LensP<a,a,State,State> state, global::Optics.PrismP<b,b,Action,Action> action)  {
      return new global::DaldaBex.Reducer.StateReducer<a, b>(new Reducer.PullbackClosure<a, b, State, Action>(this, state, action));
    }
    /// <summary>
    /// Like Pullback, but the local state is reached through an affine optic, so it may be missing.
    /// The reducer runs only when both the local state and the local action are present.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[]{1, 1})]
    public global::DaldaBex.Reducer.StateReducer<a,b> PullbackAffine<a,b>(global::Optics.AffineP<a,a,State,State> state, global::Optics.PrismP<b,b,Action,Action> action)  {
      return new global::DaldaBex.Reducer.StateReducer<a, b>(new Reducer.PullbackAffineClosure<a, b, State, Action>(this, state, action));
    }
    /// <summary>
    /// Builds a reducer whose state is the resource, present or absent, driven by Lifecycle.Action.
    /// Start runs beforeEffect with its parameter and later feeds the resource back as Available.
    /// Stop clears the state and runs afterEffect on the resource held at that moment. afterEffect
    /// receives an option because Stop may arrive while no resource is held.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[]{1, 1})]
    public static global::DaldaBex.Reducer.StateReducer<global::Microsoft.FSharp.Core.FSharpOption<Resource>,global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource>> Bracket<Param,Resource>(global::Microsoft.FSharp.Core.FSharpFunc<Param,global::Effect.bg<Resource>> beforeEffect, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<Resource>,global::Effect.bg<global::Prelude.Void>> afterEffect)  {
      return new global::DaldaBex.Reducer.StateReducer<global::Microsoft.FSharp.Core.FSharpOption<Resource>, global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>>(new Reducer.BracketClosure<Param, Resource>(beforeEffect, afterEffect));
    }
  }
  /// <summary>
  /// The closure behind Compose. It holds both operands so that each reduce call runs them in
  /// sequence.
  /// </summary>
  [System.Serializable()]
  internal sealed class ComposeClosure<State,Action> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<State,Action,global::System.Tuple<State,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>>>> {
    public global::DaldaBex.Reducer.StateReducer<State,Action> lhs;
    public global::DaldaBex.Reducer.StateReducer<State,Action> rhs;
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal ComposeClosure(global::DaldaBex.Reducer.StateReducer<State,Action> lhs, global::DaldaBex.Reducer.StateReducer<State,Action> rhs)  {
      this.lhs = lhs;
      this.rhs = rhs;
    }
    public override global::System.Tuple<State,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>>> Invoke(State s0, Action a)  {
      // The left reducer runs on the original state.
      global::System.Tuple<State,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>>> tupledArg = global::Microsoft.FSharp.Core.FSharpFunc<State,Action>.InvokeFast<global::System.Tuple<State,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>>>>(lhs.reduce, s0, a);
      State s0_ = tupledArg.Item1;
      global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>> eff1 = tupledArg.Item2;
      // The right reducer receives the left reducer's new state, not s0, so its changes build on
      // top of the left reducer's. The action passed is the same one.
      global::System.Tuple<State,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>>> tupledArg_ = global::Microsoft.FSharp.Core.FSharpFunc<State,Action>.InvokeFast<global::System.Tuple<State,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>>>>(rhs.reduce, s0_, a);
      State s = tupledArg_.Item1;
      global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>> eff2 = tupledArg_.Item2;
      // Effects are appended in order: left first, then right.
      return new global::System.Tuple<State,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>>>(s, global::Microsoft.FSharp.Core.Operators.op_Append<global::Effect.bg<Action>>(eff1, eff2));
    }
  }
  /// <summary>
  /// The closure behind Empty. It has no fields, so a single static instance serves every Empty
  /// reducer of a given State and Action.
  /// </summary>
  [System.Serializable()]
  internal sealed class EmptyClosure<State,Action> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<State,Action,global::System.Tuple<State,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>>>> {
    internal static readonly global::DaldaBex.Reducer.EmptyClosure<State, Action> Instance = new DaldaBex.Reducer.EmptyClosure<State,Action>();

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal EmptyClosure()  {
    }
    /// <summary>
    /// The state is passed through unchanged and the action is ignored.
    /// </summary>
    public override global::System.Tuple<State,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>>> Invoke(State s, Action _arg1)  {
      return new global::System.Tuple<State,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>>>(s, global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>>.Empty);
    }
  }
  /// <summary>
  /// Folding function for Merge. It takes the accumulated reducer as arg0 and the next list element
  /// as arg1, so earlier list entries run first.
  /// </summary>
  [System.Serializable()]
  internal sealed class ComposeFolder<State,Action> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::DaldaBex.Reducer.StateReducer<State,Action>,global::DaldaBex.Reducer.StateReducer<State,Action>,global::DaldaBex.Reducer.StateReducer<State,Action>> {
    internal static readonly global::DaldaBex.Reducer.ComposeFolder<State, Action> Instance = new DaldaBex.Reducer.ComposeFolder<State,Action>();

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal ComposeFolder()  {
    }
    public override global::DaldaBex.Reducer.StateReducer<State,Action> Invoke(global::DaldaBex.Reducer.StateReducer<State,Action> arg0, global::DaldaBex.Reducer.StateReducer<State,Action> arg1)  {
      return arg0.Compose(arg1);
    }
  }
  /// <summary>
  /// Converts one effect that yields a local action into one that yields the matching global
  /// action, using the prism's dx through the effect's map.
  /// </summary>
  [System.Serializable()]
  internal sealed class PullbackEffectMap<Action,b> : global::Microsoft.FSharp.Core.FSharpFunc<global::Effect.bg<Action>,global::Effect.bg<b>> {
    public global::Optics.PrismP<b,b,Action,Action> action;
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal PullbackEffectMap(global::Optics.PrismP<b,b,Action,Action> action)  {
      this.action = action;
    }
    public override global::Effect.bg<b> Invoke(global::Effect.bg<Action> eff)  {
      return eff.map<b>(action.dx);
    }
  }
  /// <summary>
  /// The closure behind Pullback. It captures the local reducer r, the lens over state and the
  /// prism over actions.
  /// </summary>
  [System.Serializable()]
  internal sealed class PullbackClosure<a,b,State,Action> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<a,b,global::System.Tuple<a,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<b>>>> {
    public global::DaldaBex.Reducer.StateReducer<State,Action> r;
    public global::Optics.LensP<a,a,State,State> state;
    public global::Optics.PrismP<b,b,Action,Action> action;
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal PullbackClosure(global::DaldaBex.Reducer.StateReducer<State,Action> r, global::Optics.LensP<a,a,State,State> state, global::Optics.PrismP<b,b,Action,Action> action)  {
      this.r = r;
      this.state = state;
      this.action = action;
    }
    public override global::System.Tuple<a,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<b>>> Invoke(a globalState, b globalAction)  {
      // The global action goes through the prism's dy, and the right option of the result holds
      // the local action when there is a match. An F# None option is null, hence the null test.
      global::Microsoft.FSharp.Core.FSharpOption<Action> localActionOption = action.dy.Invoke(globalAction).right;
      if (localActionOption != null) {
        Action localAction = localActionOption.Value;
        // The local state is obtained by applying the lens's dv to the global state, then passed
        // to the local reducer together with the matched action.
        global::System.Tuple<State,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>>> tupledArg = global::Microsoft.FSharp.Core.FSharpFunc<State,Action>.InvokeFast<global::System.Tuple<State,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>>>>(r.reduce, state.dv.Invoke(globalState), localAction);
        State localState_ = tupledArg.Item1;
        global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>> effect = tupledArg.Item2;
        // The new global state comes from calling dw with the old global state and the new local
        // state. Each returned effect is mapped so its result is a global action again.
        return new global::System.Tuple<a,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<b>>>(global::Microsoft.FSharp.Core.FSharpFunc<a,State>.InvokeFast<a>(state.dw, globalState, localState_), global::Microsoft.FSharp.Collections.ListModule.Map<global::Effect.bg<Action>,global::Effect.bg<b>>(new DaldaBex.Reducer.PullbackEffectMap<Action, b>(action), effect));
      } else {
        // An action the prism does not match is a no-op: the same global state is returned and
        // there are no effects.
        return new global::System.Tuple<a,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<b>>>(globalState, global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<b>>.Empty);
      }
    }
  }
  /// <summary>
  /// Works like PullbackEffectMap for the affine variant. Each local effect is mapped through the
  /// prism's dx so it yields a global action.
  /// </summary>
  [System.Serializable()]
  internal sealed class PullbackAffineEffectMap<Action,b> : global::Microsoft.FSharp.Core.FSharpFunc<global::Effect.bg<Action>,global::Effect.bg<b>> {
    public global::Optics.PrismP<b,b,Action,Action> action;
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal PullbackAffineEffectMap(global::Optics.PrismP<b,b,Action,Action> action)  {
      this.action = action;
    }
    public override global::Effect.bg<b> Invoke(global::Effect.bg<Action> eff)  {
      return eff.map<b>(action.dx);
    }
  }
  /// <summary>
  /// The closure behind PullbackAffine. It captures the local reducer r, the affine optic over
  /// state and the prism over actions.
  /// </summary>
  [System.Serializable()]
  internal sealed class PullbackAffineClosure<a,b,State,Action> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<a,b,global::System.Tuple<a,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<b>>>> {
    public global::DaldaBex.Reducer.StateReducer<State,Action> r;
    public global::Optics.AffineP<a,a,State,State> state;
    public global::Optics.PrismP<b,b,Action,Action> action;
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal PullbackAffineClosure(global::DaldaBex.Reducer.StateReducer<State,Action> r, global::Optics.AffineP<a,a,State,State> state, global::Optics.PrismP<b,b,Action,Action> action)  {
      this.r = r;
      this.state = state;
      this.action = action;
    }
    public override global::System.Tuple<a,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<b>>> Invoke(a globalState, b globalAction)  {
      // The affine optic's ea returns a pair. Item1.right is the optional local state, and Item2
      // is a function that takes a new local state and rebuilds the global state.
      global::Microsoft.FSharp.Core.FSharpOption<State> localStateOption = state.ea.Invoke(globalState).Item1.right;
      // Both lookups happen before any check, so dy is called even when no local state is present.
      global::Microsoft.FSharp.Core.FSharpOption<Action> localActionOption = action.dy.Invoke(globalAction).right;
      // Both the local state and the local action must be present. If either one is None, control
      // falls through to the no-op return below.
      if (localStateOption != null) {
        if (localActionOption != null) {
          State localState = localStateOption.Value;
          Action localAction = localActionOption.Value;
          global::System.Tuple<State,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>>> tupledArg = global::Microsoft.FSharp.Core.FSharpFunc<State,Action>.InvokeFast<global::System.Tuple<State,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>>>>(r.reduce, localState, localAction);
          State localState_ = tupledArg.Item1;
          global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<Action>> effect = tupledArg.Item2;
          // ea is invoked on the original global state a second time, and its Item2 builds the new
          // global state from the updated local state.
          return new global::System.Tuple<a,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<b>>>(state.ea.Invoke(globalState).Item2.Invoke(localState_), global::Microsoft.FSharp.Collections.ListModule.Map<global::Effect.bg<Action>,global::Effect.bg<b>>(new DaldaBex.Reducer.PullbackAffineEffectMap<Action, b>(action), effect));
        }
      }
      // Reached when either the local state or the local action is missing: the global state comes
      // back unchanged with no effects.
      return new global::System.Tuple<a,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<b>>>(globalState, global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<b>>.Empty);
    }
  }
  /// <summary>
  /// Wraps a resource produced by beforeEffect in the Available case, so the result of a Start
  /// effect comes back into the reducer as an action.
  /// </summary>
  [System.Serializable()]
  internal sealed class ToAvailable<Param,Resource> : global::Microsoft.FSharp.Core.FSharpFunc<Resource,global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource>> {
    internal static readonly global::DaldaBex.Reducer.ToAvailable<Param, Resource> Instance = new DaldaBex.Reducer.ToAvailable<Param,Resource>();

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal ToAvailable() : base()  {
    }
    public override global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> Invoke(Resource arg0)  {
      return global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.NewAvailable(arg0);
    }
  }
  /// <summary>
  /// Gives afterEffect's result the lifecycle action type so it can sit in the same effect list.
  /// </summary>
  [System.Serializable()]
  internal sealed class FromVoid<Param,Resource> : global::Microsoft.FSharp.Core.FSharpFunc<global::Prelude.Void,global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource>> {
    internal static readonly global::DaldaBex.Reducer.FromVoid<Param, Resource> Instance = new DaldaBex.Reducer.FromVoid<Param,Resource>();

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal FromVoid() : base()  {
    }
    /// <summary>
    /// Throws if it is ever invoked, so an afterEffect that did produce a value would fail here
    /// rather than dispatch an action.
    /// </summary>
    public override global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> Invoke(global::Prelude.Void x)  {
      throw new global::System.Exception("never called");
    }
  }
  /// <summary>
  /// The closure behind Bracket. It holds the function that creates the resource and the function
  /// that releases it.
  /// </summary>
  [System.Serializable()]
  internal sealed class BracketClosure<Param,Resource> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<Resource>,global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource>,global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<Resource>,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource>>>>> {
    public global::Microsoft.FSharp.Core.FSharpFunc<Param,global::Effect.bg<Resource>> beforeEffect;
    public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<Resource>,global::Effect.bg<global::Prelude.Void>> afterEffect;
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal BracketClosure(global::Microsoft.FSharp.Core.FSharpFunc<Param,global::Effect.bg<Resource>> beforeEffect, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<Resource>,global::Effect.bg<global::Prelude.Void>> afterEffect)  {
      this.beforeEffect = beforeEffect;
      this.afterEffect = afterEffect;
    }
    /// <summary>
    /// Dispatches on the action case in the order Available, Stop, Start. The else branch casts to
    /// Start, so it relies on the union having exactly these three cases.
    /// </summary>
    public override global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<Resource>,global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource>>>> Invoke(global::Microsoft.FSharp.Core.FSharpOption<Resource> state, global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> action)  {
      // Available records the resource as Some and starts nothing. Any earlier resource in the
      // state is replaced without afterEffect being called on it.
      if (action.IsAvailable) {
        global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available available = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available)action;
        Resource resource = available.item;
        return new global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<Resource>, global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>>>>(global::Microsoft.FSharp.Core.FSharpOption<Resource>.Some(resource), global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>>>.Empty);
      } else if (action.IsStop) {
        // Stop sets the state to null, which is None for an F# option. It emits one effect that
        // runs afterEffect on the previous state, mapped through FromVoid. afterEffect gets the
        // old value, so it still sees the resource being released.
        return new global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<Resource>, global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>>>>(null, global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>>>.Cons(afterEffect.Invoke(state).map<DaldaBex.Reducer.Lifecycle.Action<Param, Resource>>(Reducer.FromVoid<Param, Resource>.Instance), global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>>>.Empty));
      } else {
        // Start leaves the state as it is until the resource arrives.
        global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start start = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start)action;
        Param param = start.item;
        // A single effect runs beforeEffect with the parameter and maps its resource to Available,
        // which completes the Start, effect, Available round trip. Example: Start p with state
        // None returns (None, [effect]), and when that effect finishes with resource r, Available
        // r produces (Some r, []).
        return new global::System.Tuple<global::Microsoft.FSharp.Core.FSharpOption<Resource>, global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>>>>(state, global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>>>.Cons(global::Effect.effectMap<Resource, DaldaBex.Reducer.Lifecycle.Action<Param, Resource>>(Reducer.ToAvailable<Param, Resource>.Instance, beforeEffect.Invoke(param)), global::Microsoft.FSharp.Collections.FSharpList<global::Effect.bg<global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>>>.Empty));
      }
    }
  }
  /// <summary>
  /// Holds the action union that drives a Bracket reducer.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class Lifecycle {
    /// <summary>
    /// Three-case union: Start carries a Param (tag 0), Available carries a Resource (tag 1), and
    /// Stop carries nothing (tag 2). Its constructor is internal, so instances come from NewStart,
    /// NewAvailable and Stop. Equality, ordering and hashing compare the case first and then the
    /// payload.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public abstract class Action<Param,Resource> : global::System.IEquatable<DaldaBex.Reducer.Lifecycle.Action<Param,Resource>>, global::System.Collections.IStructuralEquatable, global::System.IComparable<DaldaBex.Reducer.Lifecycle.Action<Param,Resource>>, global::System.IComparable, global::System.Collections.IStructuralComparable {
      /// <summary>
      /// Case carrying the parameter that Bracket passes to beforeEffect.
      /// </summary>
      [System.Serializable()]
      [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
      [System.Runtime.CompilerServices.SpecialName()]
      [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(DaldaBex.Reducer.Lifecycle.Action<,>.StartDebugView))]
      public class Start : DaldaBex.Reducer.Lifecycle.Action<Param,Resource> {
        [System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly Param item;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal Start(Param item)  {
          this.item = item;
        }
        [Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Param Item {
          [System.Diagnostics.DebuggerNonUserCodeAttribute()]
          get {
            return this.item;
          }
        }
      }
      /// <summary>
      /// Case carrying the resource that Bracket stores as the new state.
      /// </summary>
      [System.Serializable()]
      [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
      [System.Runtime.CompilerServices.SpecialName()]
      [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(DaldaBex.Reducer.Lifecycle.Action<,>.AvailableDebugView))]
      public class Available : DaldaBex.Reducer.Lifecycle.Action<Param,Resource> {
        [System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly Resource item;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal Available(Resource item)  {
          this.item = item;
        }
        [Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Resource Item {
          [System.Diagnostics.DebuggerNonUserCodeAttribute()]
          get {
            return this.item;
          }
        }
      }
      /// <summary>
      /// The one shared Stop value. Every read of Stop returns this same object.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly DaldaBex.Reducer.Lifecycle.Action<Param, Resource> _unique_Stop = new _Stop();
      /// <summary>
      /// The Stop case has no payload. IsStop tests for this type, so any instance of it counts as
      /// Stop.
      /// </summary>
      [System.Serializable()]
      [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
      [System.Runtime.CompilerServices.SpecialName()]
      [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(DaldaBex.Reducer.Lifecycle.Action<,>.StopDebugView))]
      internal class _Stop : DaldaBex.Reducer.Lifecycle.Action<Param,Resource> {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal _Stop()  {
        }
      }
      /// <summary>
      /// Internal, so new cases cannot be added by subclassing from outside the assembly.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal Action()  {
      }
      /// <summary>
      /// Each call creates a new Start object, so two Starts with equal parameters are equal
      /// through Equals but are different references.
      /// </summary>
      [Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
      public static global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> NewStart(Param item)  {
        return new DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start(item);
      }
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsStart {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return this is global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start;
        }
      }
      [Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
      public static global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> NewAvailable(Resource item)  {
        return new DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available(item);
      }
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsAvailable {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return this is global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available;
        }
      }
      /// <summary>
      /// Returns the shared instance rather than creating a new one, so Stop values are also equal
      /// by reference.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> Stop {
        [Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
        get {
          return Reducer.Lifecycle.Action<Param, Resource>._unique_Stop;
        }
      }
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsStop {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return this is global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>._Stop;
        }
      }
      /// <summary>
      /// Computed by type tests in the order Stop, Available, then Start by default. The numbers
      /// match the UnionCase indices on the factories and decide the order of the cases in
      /// CompareTo.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public int Tag {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> self = this;
          if (self.IsStop) {
            return 2;
          } else if (self.IsAvailable) {
            return 1;
          } else {
            return 0;
          }
        }
      }
      /// <summary>
      /// Used by the DebuggerDisplay attribute to show the value in the debugger, formatted with F#
      /// structured printing.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName()]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal object __DebugDisplay()  {
        global::Microsoft.FSharp.Core.FSharpFunc<DaldaBex.Reducer.Lifecycle.Action<Param,Resource>,string> format = global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<DaldaBex.Reducer.Lifecycle.Action<Param,Resource>,string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<DaldaBex.Reducer.Lifecycle.Action<Param,Resource>,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>("%+0.8A"));
        return format.Invoke(this);
      }
      /// <summary>
      /// Formats the value with F# structured printing through the %+A format.
      /// </summary>
      public override string ToString()  {
        global::Microsoft.FSharp.Core.FSharpFunc<DaldaBex.Reducer.Lifecycle.Action<Param,Resource>,string> format = global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<DaldaBex.Reducer.Lifecycle.Action<Param,Resource>,string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<DaldaBex.Reducer.Lifecycle.Action<Param,Resource>,string>,global::Microsoft.FSharp.Core.Unit,string,string,DaldaBex.Reducer.Lifecycle.Action<Param,Resource>>("%+A"));
        return format.Invoke(this);
      }
      /// <summary>
      /// Orders by case tag first and then by payload. A non-null value compares greater than null.
      /// </summary>
      public int CompareTo(global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> obj)  {
        global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> self = this;
        if (self != null) {
          global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> other = obj;
          if (other != null) {
            global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> left = this;
            global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> right = obj;
            global::System.Int32 leftTag;
            if (left.IsStop) {
              leftTag = 2;
            } else if (left.IsAvailable) {
              leftTag = 1;
            } else {
              leftTag = 0;
            }
            global::System.Int32 rightTag;
            if (right.IsStop) {
              rightTag = 2;
            } else if (right.IsAvailable) {
              rightTag = 1;
            } else {
              rightTag = 0;
            }
            // Payloads are compared only when both sides are the same case. Otherwise, the tag
            // difference decides.
            if (leftTag == rightTag) {
              global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> current = this;
              switch (current.Tag) {
                // Start payloads are compared with F#'s generic comparer, not with a
                // caller-supplied one.
                case 0: {
                    global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start thisStart = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start)this;
                    global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start objStart = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start)obj;
                    global::System.Collections.IComparer comparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                    Param thisItem = thisStart.item;
                    Param objItem = objStart.item;
                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Param>(comparer, thisItem, objItem);
                  }
                case 1: {
                    global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available thisAvailable = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available)this;
                    global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available objAvailable = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available)obj;
                    global::System.Collections.IComparer comparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                    Resource thisItem = thisAvailable.item;
                    Resource objItem = objAvailable.item;
                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Resource>(comparer, thisItem, objItem);
                  }
                // Only Stop reaches here, and it has no payload, so two Stops are equal.
                default: {
                    return 0;
                  }
              }
            } else {
              // Example: Stop (2) against Start (0) returns 2, a positive value, so Stop sorts
              // after Start. Available against Stop returns -1.
              return leftTag - rightTag;
            }
          } else {
            return 1;
          }
        } else if (obj == null) {
          return 0;
        } else {
          return -1;
        }
      }
      /// <summary>
      /// Casts and then defers to the typed overload. A null obj therefore compares as 1 against a
      /// non-null this.
      /// </summary>
      public int CompareTo(object obj)  {
        return this.CompareTo((DaldaBex.Reducer.Lifecycle.Action<Param,Resource>)obj);
      }
      /// <summary>
      /// Same logic as the typed CompareTo, except that payloads are compared with comp, the
      /// comparer the caller supplied for structural comparison.
      /// </summary>
      public int CompareTo(object obj, global::System.Collections.IComparer comp)  {
        global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> other = (global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource>)obj;
        global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> self = this;
        if (self != null) {
          if (other != null) {
            global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> left = this;
            global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> right = other;
            global::System.Int32 leftTag;
            if (left.IsStop) {
              leftTag = 2;
            } else if (left.IsAvailable) {
              leftTag = 1;
            } else {
              leftTag = 0;
            }
            global::System.Int32 rightTag;
            if (right.IsStop) {
              rightTag = 2;
            } else if (right.IsAvailable) {
              rightTag = 1;
            } else {
              rightTag = 0;
            }
            if (leftTag == rightTag) {
              global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> current = this;
              switch (current.Tag) {
                case 0: {
                    global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start thisStart = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start)this;
                    global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start otherStart = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start)other;
                    Param thisItem = thisStart.item;
                    Param otherItem = otherStart.item;
                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Param>(comp, thisItem, otherItem);
                  }
                case 1: {
                    global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available thisAvailable = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available)this;
                    global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available otherAvailable = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available)other;
                    Resource thisItem = thisAvailable.item;
                    Resource otherItem = otherAvailable.item;
                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Resource>(comp, thisItem, otherItem);
                  }
                default: {
                    return 0;
                  }
              }
            } else {
              return leftTag - rightTag;
            }
          } else {
            return 1;
          }
        } else if (other == null) {
          return 0;
        } else {
          return -1;
        }
      }
      /// <summary>
      /// Mixes the case index with the payload hash computed by comp. Stop has no payload and
      /// returns its tag.
      /// </summary>
      public int GetHashCode(global::System.Collections.IEqualityComparer comp)  {
        global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> self = this;
        if (self != null) {
          int num = 0;
          global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> current = this;
          switch (current.Tag) {
            case 0: {
                global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start start = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start)this;
                num = 0;
                global::System.Int32 hashSeed = -1640531527;
                Param item = start.item;
                // num is 0 here, so the shift terms add nothing and the result is the seed plus
                // the hash of the parameter.
                num = hashSeed + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Param>(comp, item) + ((num << 6) + (num >> 2)));
                return num;
              }
            case 1: {
                global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available available = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available)this;
                num = 1;
                global::System.Int32 hashSeed = -1640531527;
                Resource item = available.item;
                // With num = 1, (1 << 6) + (1 >> 2) = 64 + 0, so an Available hashes to seed +
                // item hash + 64. This keeps it apart from a Start whose payload hashes the same.
                num = hashSeed + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Resource>(comp, item) + ((num << 6) + (num >> 2)));
                return num;
              }
            // Only Stop reaches here, and the chained tests return its tag, 2.
            default: {
                global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> other = this;
                if (other.IsStop) {
                  return 2;
                } else if (other.IsAvailable) {
                  return 1;
                } else {
                  return 0;
                }
              }
          }
        } else {
          return 0;
        }
      }
      /// <summary>
      /// Uses F#'s generic equality comparer, so payload hashing follows F# structural rules. This
      /// lines up with the structural Equals below.
      /// </summary>
      public sealed override int GetHashCode()  {
        global::System.Collections.IEqualityComparer comparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer;
        return this.GetHashCode(comparer);
      }
      /// <summary>
      /// Structural equality that uses comp for the payloads. An obj that is not an Action gives
      /// false because of the as-cast.
      /// </summary>
      public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)  {
        global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> self = this;
        if (self != null) {
          global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource> other = obj as DaldaBex.Reducer.Lifecycle.Action<Param,Resource>;
          if (other != null) {
            global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> left = this;
            global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> right = other;
            global::System.Int32 leftTag;
            if (left.IsStop) {
              leftTag = 2;
            } else if (left.IsAvailable) {
              leftTag = 1;
            } else {
              leftTag = 0;
            }
            global::System.Int32 rightTag;
            if (right.IsStop) {
              rightTag = 2;
            } else if (right.IsAvailable) {
              rightTag = 1;
            } else {
              rightTag = 0;
            }
            // Values of different cases are never equal, whatever their payloads.
            if (leftTag == rightTag) {
              global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> current = this;
              switch (current.Tag) {
                case 0: {
                    global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start thisStart = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start)this;
                    global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start otherStart = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start)other;
                    Param thisItem = thisStart.item;
                    Param otherItem = otherStart.item;
                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Param>(comp, thisItem, otherItem);
                  }
                case 1: {
                    global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available thisAvailable = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available)this;
                    global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available otherAvailable = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available)other;
                    Resource thisItem = thisAvailable.item;
                    Resource otherItem = otherAvailable.item;
                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Resource>(comp, thisItem, otherItem);
                  }
                default: {
                    return true;
                  }
              }
            } else {
              return false;
            }
          } else {
            return false;
          }
        } else {
          // Treats a null receiver as equal only to null.
          return object.ReferenceEquals(obj, null);
        }
      }
      /// <summary>
      /// Typed equality with the same case-then-payload rule, using F#'s generic equality on the
      /// payloads instead of a supplied comparer.
      /// </summary>
      public bool Equals(global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> obj)  {
        global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> self = this;
        if (self != null) {
          if (obj != null) {
            global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> left = this;
            global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> right = obj;
            global::System.Int32 leftTag;
            if (left.IsStop) {
              leftTag = 2;
            } else if (left.IsAvailable) {
              leftTag = 1;
            } else {
              leftTag = 0;
            }
            global::System.Int32 rightTag;
            if (right.IsStop) {
              rightTag = 2;
            } else if (right.IsAvailable) {
              rightTag = 1;
            } else {
              rightTag = 0;
            }
            if (leftTag == rightTag) {
              global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> current = this;
              switch (current.Tag) {
                case 0: {
                    global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start thisStart = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start)this;
                    global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start objStart = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start)obj;
                    Param thisItem = thisStart.item;
                    Param objItem = objStart.item;
                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Param>(thisItem, objItem);
                  }
                case 1: {
                    global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available thisAvailable = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available)this;
                    global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available objAvailable = (global::DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available)obj;
                    Resource thisItem = thisAvailable.item;
                    Resource objItem = objAvailable.item;
                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Resource>(thisItem, objItem);
                  }
                // Stop against Stop has nothing more to compare, so it is true.
                default: {
                    return true;
                  }
              }
            } else {
              return false;
            }
          } else {
            return false;
          }
        } else {
          return object.ReferenceEquals(obj, null);
        }
      }
      /// <summary>
      /// Converts obj with an as-cast and then uses the typed Equals. Null or any other type gives
      /// false.
      /// </summary>
      public sealed override bool Equals(object obj)  {
        global::DaldaBex.Reducer.Lifecycle.Action<Param,Resource> other = obj as DaldaBex.Reducer.Lifecycle.Action<Param,Resource>;
        if (other != null) {
          return this.Equals(other);
        } else {
          return false;
        }
      }
      /// <summary>
      /// Debugger proxy that shows a Start's parameter as the property Item.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName()]
      internal class StartDebugView {
        [System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Start _obj;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public StartDebugView(DaldaBex.Reducer.Lifecycle.Action<Param,Resource>.Start obj)  {
          this._obj = obj;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
        public Param Item {
          [System.Diagnostics.DebuggerNonUserCodeAttribute()]
          get {
            return this._obj.item;
          }
        }
      }
      /// <summary>
      /// Debugger proxy that shows an Available's resource as the property Item.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName()]
      internal class AvailableDebugView {
        [System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal DaldaBex.Reducer.Lifecycle.Action<Param, Resource>.Available _obj;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AvailableDebugView(DaldaBex.Reducer.Lifecycle.Action<Param,Resource>.Available obj)  {
          this._obj = obj;
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
        public Resource Item {
          [System.Diagnostics.DebuggerNonUserCodeAttribute()]
          get {
            return this._obj.item;
          }
        }
      }
      /// <summary>
      /// Debugger proxy for Stop. It has no properties because the case carries no data.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName()]
      internal class StopDebugView {
        [System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal DaldaBex.Reducer.Lifecycle.Action<Param, Resource>._Stop _obj;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public StopDebugView(DaldaBex.Reducer.Lifecycle.Action<Param,Resource>._Stop obj)  {
          this._obj = obj;
        }
      }
    }
  }
}
}
