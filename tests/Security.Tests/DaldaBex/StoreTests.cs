using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xunit;
using static global::DaldaBex.EffectTypes;
using static global::DaldaBex.ReducerTypes;
using static global::DaldaBex.Store;
using Effect = global::DaldaBex.Effect;
using Optics = global::DaldaBex.Optics;

namespace Security.Tests.DaldaBex
{
    public class StoreTests
    {
        /// <summary>
        /// Wraps a two-argument C# function as the curried F# function a Reducer holds.
        /// </summary>
        static Reducer<S, A> Make<S, A>(Func<S, A, Tuple<S, FSharpList<Effect<A>>>> f) =>
            new Reducer<S, A>(FuncConvert.FromFunc((S s) => FuncConvert.FromFunc((A a) => f(s, a))));

        /// <summary>
        /// The new state plus the effects to run, in the given order.
        /// </summary>
        static Tuple<S, FSharpList<Effect<A>>> Step<S, A>(S s, params Effect<A>[] effects) => Tuple.Create(s, ListModule.OfArray(effects));

        [Fact]
        public void StoreReducesNotifiesAndDispatchesEffects()
        {
            // An effect that dispatches inc twice. Sending ping runs it, which adds 2.
            var twice = new Effect<string>(FuncConvert.FromAction((FSharpFunc<string, Unit> cb) => { cb.Invoke("inc"); cb.Invoke("inc"); }));
            var counter = Make<int, string>((s, a) => a == "inc" ? Step<int, string>(s + 1) : a == "ping" ? Step(s, twice) : Step<int, string>(s));
            var doubler = Make<int, string>((s, a) => Step<int, string>(a == "double" ? s * 2 : s));
            var store = asIStore(mkStore(0, counter.Compose(doubler)));
            var all = new List<int>();
            var changes = new List<int>();
            var sub = store.Subscribe(all.Add);
            store.SubscribeSkippingRepeats(changes.Add);

            store.Send("inc");
            store.Send("noop");
            store.Send("double");
            store.Send("ping");

            Assert.Equal(4, store.State);
            // Subscribe gets the initial 0, then one state per action, even when nothing changed:
            // inc 1, noop 1, double 2, ping 2, and its two incs 3 and 4.
            Assert.Equal(new[] { 0, 1, 1, 2, 2, 3, 4 }, all);
            // With repeats skipped, the states after noop and ping drop out.
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, changes);
            // After disposal the first subscriber gets nothing more, while the second still sees
            // 5.
            sub.Dispose();
            store.Send("inc");
            Assert.Equal(7, all.Count);
            Assert.Equal(5, changes[^1]);
        }

        // Parent state (count, name); parent action Left n for the counter, Right s for anything else.
        static readonly Optics.LensP<Tuple<int, string>, Tuple<int, string>, int, int> CountLens =
            new(FuncConvert.FromFunc((Tuple<int, string> t) => t.Item1),
                FuncConvert.FromFunc((Tuple<int, string> t) => FuncConvert.FromFunc((int n) => Tuple.Create(n, t.Item2))));

        /// <summary>
        /// Embeds n as Left n. Matching gives Right n for a Left action and hands any other action
        /// back unchanged as Left.
        /// </summary>
        static readonly Optics.PrismP<Either<int, string>, Either<int, string>, int, int> CountAction =
            new(FuncConvert.FromFunc((int n) => Either<int, string>.NewLeft(n)),
                FuncConvert.FromFunc((Either<int, string> e) => e is Either<int, string>.Left l
                    ? Either<Either<int, string>, int>.NewRight(l.Item)
                    : Either<Either<int, string>, int>.NewLeft(e)));

        [Fact]
        public void PulledBackReducerSeesOnlyMatchedActionsAndChangesOnlyItsPart()
        {
            var seen = new List<int>();
            var child = Make<int, int>((s, n) => { seen.Add(n); return n == 1 ? Step(s + n, Effect.pureEffect(10)) : Step<int, int>(s + n); });
            var store = asIStore(mkStore(Tuple.Create(0, "keep"), child.Pullback(CountLens, CountAction)));

            // A Right action never reaches the child, so seen gets no entry for it.
            store.Send(Either<int, string>.NewRight("other"));
            store.Send(Either<int, string>.NewLeft(1));

            // The child's effect calls back with 10, which is embedded and reduced again.
            Assert.Equal(new[] { 1, 10 }, seen);
            // The count ends at 0 + 1 + 10 = 11, and the string part stays as it was.
            Assert.Equal(Tuple.Create(11, "keep"), store.State);
        }

        [Fact]
        public void ViewFocusesAndSendsReachTheParent()
        {
            var sum = Make<int, int>((s, n) => Step<int, int>(s + n));
            var parent = mkStore(Tuple.Create(0, "keep"), sum.Pullback(CountLens, CountAction));
            // The view reads Item1 and wraps its sends with CountAction.embed, so they run through
            // the parent's reducer.
            var focused = asIStore(view(parent, FuncConvert.FromFunc((Tuple<int, string> t) => t.Item1), CountAction.embed));
            var states = new List<int>();
            focused.Subscribe(states.Add);

            focused.Send(2);
            focused.Send(3);

            Assert.Equal(5, focused.State);
            Assert.Equal(Tuple.Create(5, "keep"), asIStore(parent).State);
            // The initial 0, then 2, then 2 + 3 = 5.
            Assert.Equal(new[] { 0, 2, 5 }, states);
        }
    }
}
