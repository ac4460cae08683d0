/*
 * Simulates a scheduler clock: callbacks are queued either to run at once or after a delay in
 * ticks, and nothing runs until time is advanced. All state lives in one immutable SchedulerState
 * held in AuthPerformance.SchedulerStore.Current. Each operation reads that state, builds a
 * replacement and writes it back. addMockAction adds to the end of the queue. addTime moves ticks
 * and date forward, then runs every action that has come due and keeps the rest. RunDueActions
 * repeats zero-length advances until nothing is due, so callbacks that queue more immediate work
 * are drained too.
 */
namespace KmEnvironment
{
    /// <summary>
    /// Static holder for the scheduler functions; it keeps no fields of its own and goes through
    /// SchedulerStore for every read and write.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class MockScheduler
    {
        /// <summary>
        /// Returns the shared starting state from SchedulerStore.Initial, an empty queue at tick 0.
        /// The same instance comes back each time, which is harmless because every change builds a
        /// new SchedulerState. Assigning it to mockScheduler puts the scheduler back to its start.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static MockScheduler.SchedulerState makeMockScheduler
        {
            get { return AuthPerformance.SchedulerStore.Initial; }
        }

        /// <summary>
        /// Single point of access to the current state. Every function here re-reads it rather than
        /// keeping a copy, so a callback that replaces the state mid-operation is seen by any code
        /// that reads it afterwards.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static MockScheduler.SchedulerState mockScheduler
        {
            get
            {
                return AuthPerformance.SchedulerStore.Current;
            }

            set
            {
                AuthPerformance.SchedulerStore.Current = value;
            }
        }

        /// <summary>
        /// Queues cb to run once. A delayed trigger becomes an absolute due tick by adding its
        /// delay to currentTicks now; at tick 1000 a delay of 250 gives After 1250, so later
        /// advances compare against a fixed point. Ticks and date are copied unchanged and only the
        /// list grows. Nothing runs here, even for an immediate trigger; it waits for addTime or
        /// RunDueActions.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[] { 1, 1, 1 })]
        public static void addMockAction(When w, bool background, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> cb)
        {

            // The incoming delay is relative to now, while the stored trigger is absolute, so the
            // two branches build different MockWhen values.
            if (w.IsAfter)
            {
                When.After a;
                a = (When.After)w;
                var i = a.item;
                // i_1 supplies the unchanged ticks and date for the replacement state.
                MockScheduler.SchedulerState i_1 = mockScheduler;
                var i_2 = mockScheduler.scheduledActions;
                // The delay carried by w is cast to ulong and added to the present tick before the
                // action is appended at the end of the list.
                MockScheduler.SchedulerState i_3 = new MockScheduler.SchedulerState(Microsoft.FSharp.Collections.ListModule.Append<MockScheduler.MockAction>(i_2, Microsoft.FSharp.Collections.FSharpList<MockScheduler.MockAction>.Cons(new MockScheduler.MockAction(MockScheduler.MockWhen.NewAfter(mockScheduler.currentTicks + (ulong)i), cb, background), Microsoft.FSharp.Collections.FSharpList<MockScheduler.MockAction>.Empty)), i_1.currentTicks, i_1.currentDate); mockScheduler = i_3;
            }
            else
            {
                MockScheduler.SchedulerState i = mockScheduler;
                // Appending the one-element list puts the new action after everything already
                // queued. Within one pass, actions therefore run in the order they were queued.
                MockScheduler.SchedulerState i_1 = new MockScheduler.SchedulerState(Microsoft.FSharp.Collections.ListModule.Append<MockScheduler.MockAction>(mockScheduler.scheduledActions, Microsoft.FSharp.Collections.FSharpList<MockScheduler.MockAction>.Cons(new MockScheduler.MockAction(MockScheduler.MockWhen.Immediately, cb, background), Microsoft.FSharp.Collections.FSharpList<MockScheduler.MockAction>.Empty)), i.currentTicks, i.currentDate); mockScheduler = i_1;
            }
        }

        /// <summary>
        /// Advances the clock by t and runs every action due at the new time. The clock moves
        /// before any callback runs, so callbacks see the new ticks and date. Ticks grow by
        /// t.TotalMilliseconds truncated to a whole number, so 1.5 ms adds 1 tick while the date
        /// moves the full 1.5 ms.
        /// </summary>
        public static void addTime(System.TimeSpan t)
        {
            // Snapshot of the queue taken before it is cleared; only these actions are looked at
            // in this pass.
            var actions = mockScheduler.scheduledActions;
            var i_1 = mockScheduler.currentDate + t;
            // Writing an empty list here is what lets callbacks schedule new work safely during
            // the pass. Anything they add lands in this fresh list instead of the snapshot being
            // filtered, and it is not run in this pass even if it is immediate.
            MockScheduler.SchedulerState i_2 = new MockScheduler.SchedulerState(Microsoft.FSharp.Collections.FSharpList<MockScheduler.MockAction>.Empty, mockScheduler.currentTicks + (ulong)t.TotalMilliseconds, i_1); mockScheduler = i_2;
            // Filter walks the list in order, invoking each due callback as a side effect and
            // keeping only future actions. At tick 100 with [After 150, Immediately, After 300],
            // advancing 100 ms moves to tick 200, runs the After 150 callback and then the
            // immediate one, and keeps After 300.
            var fr = Microsoft.FSharp.Collections.ListModule.Filter<MockScheduler.MockAction>((Microsoft.FSharp.Core.FSharpFunc<MockScheduler.MockAction, bool>)(PendingActionFilter.Instance), actions);
            // Re-read, because callbacks may have replaced the state while the filter ran.
            MockScheduler.SchedulerState i_3 = mockScheduler;
            // Survivors go first and actions queued by callbacks follow, so older pending work
            // stays ahead of new work; ticks and date come from the re-read state.
            MockScheduler.SchedulerState i_4 = new MockScheduler.SchedulerState(Microsoft.FSharp.Collections.ListModule.Append<MockScheduler.MockAction>(fr, mockScheduler.scheduledActions), i_3.currentTicks, i_3.currentDate); mockScheduler = i_4;
        }

        /// <summary>
        /// Returns the first action in queue order that is immediate, or whose due tick is at or
        /// before the current tick, and None (null) when nothing is due. It only looks: nothing
        /// runs and the queue is unchanged.
        /// </summary>
        internal static Microsoft.FSharp.Core.FSharpOption<MockScheduler.MockAction> TryFindDueAction(Microsoft.FSharp.Core.Unit unitVar0)
        {
            return Microsoft.FSharp.Collections.ListModule.TryPick<MockScheduler.MockAction, MockScheduler.MockAction>(DueActionPicker.Instance, mockScheduler.scheduledActions);
        }

        /// <summary>
        /// Drains due work without moving the clock, since each pass is a zero-length addTime that
        /// runs everything due and keeps the rest. A callback that queues a new immediate action
        /// leaves something due, so the loop goes round again. It stops only after a pass leaves
        /// nothing due, and keeps going for as long as callbacks keep queueing immediate work.
        /// </summary>
        internal static void RunDueActions(Microsoft.FSharp.Core.Unit unitVar0)
        {
            // Checking first avoids an empty pass. After actions still in the future never satisfy
            // the check, so they cannot keep the loop going.
            while (KmEnvironment.MockScheduler.TryFindDueAction(null) != null) { KmEnvironment.MockScheduler.addTime(new System.TimeSpan(0L)); unitVar0 = null; }
        }

        /// <summary>
        /// Two-case union for when an action is due: After holds an absolute tick, and Immediately
        /// is a single shared instance. Tag is 0 for After and 1 for Immediately, and the equality,
        /// hashing and ordering below all branch on the case first.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
        public abstract class MockWhen : System.IEquatable<MockScheduler.MockWhen>, System.Collections.IStructuralEquatable, System.IComparable<MockScheduler.MockWhen>, System.IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// The one Immediately instance; the Immediately property returns it, so every
            /// immediate trigger is the same object.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly MockScheduler.MockWhen _unique_Immediately = new MockScheduler.MockWhen._Immediately();

            /// <summary>
            /// Internal, so only the nested cases can derive and the union stays closed to these
            /// two.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(MockScheduler.MockWhen))]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal MockWhen()
            {
            }

            /// <summary>
            /// Builds an After trigger; when it comes from addMockAction the value is an absolute
            /// tick, not a delay.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static MockScheduler.MockWhen NewAfter(ulong item)
            {
                return new MockScheduler.MockWhen.After(item);
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool IsAfter
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    // Case test by runtime type; the scheduler code uses IsImmediately instead and
                    // treats everything else as After.
                    return this is MockScheduler.MockWhen.After;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static MockScheduler.MockWhen Immediately
            {
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    return MockScheduler.MockWhen._unique_Immediately;
                }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool IsImmediately
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    return this is MockScheduler.MockWhen._Immediately;
                }
            }

            /// <summary>
            /// Derived from the runtime type rather than stored: 0 for After, 1 for Immediately.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public int Tag
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    int a;
                    a = (this is MockScheduler.MockWhen._Immediately) ? 1 : 0;
                    return a;
                }
            }

            /// <summary>
            /// Text for the debugger display attribute, using F# structured formatting of the case
            /// and its field.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal object __DebugDisplay()
            {
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<MockScheduler.MockWhen, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<MockScheduler.MockWhen, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
            }

            public override string ToString()
            {
                // Same structured F# formatting as the debugger text, so a printed trigger shows
                // its case name and tick.
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<MockScheduler.MockWhen, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<MockScheduler.MockWhen, string>, Microsoft.FSharp.Core.Unit, string, string, MockScheduler.MockWhen>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders by tag first, then orders After values by tick. After has tag 0, so any After
            /// sorts before Immediately: a - b gives 0 - 1 = -1. Two After values yield only -1, 0
            /// or 1, so 150 against 300 gives 0 - 1 = -1. A null side sorts below any non-null
            /// value.
            /// </summary>
            public int CompareTo(MockScheduler.MockWhen obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int a;
                        var i = this;
                        a = (i is MockScheduler.MockWhen._Immediately) ? 1 : 0;
                        int b;
                        var i_1 = obj;
                        b = (i_1 is MockScheduler.MockWhen._Immediately) ? 1 : 0;
                        // Same case: only After carries data to compare, and two Immediately
                        // values are always equal.
                        if (a == b)
                        {
                            if ((this is MockScheduler.MockWhen.After))
                            {
                                var i_3 = (MockScheduler.MockWhen.After)this;
                                // The two boolean tests turn the ulong comparison into -1, 0 or 1
                                // without subtracting ulongs, which could wrap.
                                var i_4 = (MockScheduler.MockWhen.After)obj; System.Collections.IComparer i_7 = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer; var i_8 = i_3.item; var i_9 = i_4.item; return (i_8 > i_9 ? 1 : 0) - (i_8 < i_9 ? 1 : 0);
                            }
                            else
                            {
                                return 0;
                            }
                        }
                        else
                        {
                            return a - b;
                        }
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    if (obj != null)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// Casts without checking, so an argument that is not a MockWhen throws
            /// InvalidCastException. Null casts to null and gives 1 when this is non-null.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((MockScheduler.MockWhen)obj);
            }

            /// <summary>
            /// Same ordering and the same cast behaviour for obj as the overloads above.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                MockScheduler.MockWhen i_2;
                MockScheduler.MockWhen i_1 = (MockScheduler.MockWhen)obj;
                if (this != null)
                {
                    if ((MockScheduler.MockWhen)obj != null)
                    {
                        int a;
                        var i = this;
                        a = (i is MockScheduler.MockWhen._Immediately) ? 1 : 0;
                        int b;
                        var i_3 = i_2 = (MockScheduler.MockWhen)obj;
                        b = (i_3 is MockScheduler.MockWhen._Immediately) ? 1 : 0;
                        if (a == b)
                        {
                            if ((this is MockScheduler.MockWhen.After))
                            {
                                var i_5 = (MockScheduler.MockWhen.After)this;
                                var i_6 = (MockScheduler.MockWhen.After)i_2; var i_7 = i_5.item; var i_8 = i_6.item; return (i_7 > i_8 ? 1 : 0) - (i_7 < i_8 ? 1 : 0);
                            }
                            else
                            {
                                return 0;
                            }
                        }
                        else
                        {
                            return a - b;
                        }
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    if ((MockScheduler.MockWhen)obj != null)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// Immediately hashes to 1. After folds its 64-bit tick into 32 bits by XOR of the low
            /// and high halves, then adds a fixed constant; the shift term built from a is 0 here.
            /// Tick 5 has a high half of 0, so its hash is the constant plus 5. Values equal under
            /// Equals always get equal hashes, since both depend only on case and tick.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    int a = 0;
                    if ((this is MockScheduler.MockWhen.After))
                    {
                        var i_1 = (MockScheduler.MockWhen.After)this; a = 0; int i_3 = unchecked((int)0x9E3779B9); var i_4 = i_1.item; return i_3 + (((((int)(i_4) ^ (int)(i_4 >> 32))) + ((a << 6) + (a >> 2))));
                    }
                    else
                    {
                        return (this is MockScheduler.MockWhen._Immediately) ? 1 : 0;
                    }
                }
                else
                {
                    return 0;
                }
            }

            /// <summary>
            /// Delegates to the comparer-taking overload so both give the same hash.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Equal only when both are the same case and, for After, hold the same tick. Two nulls
            /// count as equal; one null does not.
            /// </summary>
            public bool Equals(MockScheduler.MockWhen obj, System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int a;
                        var i = this;
                        a = (i is MockScheduler.MockWhen._Immediately) ? 1 : 0;
                        int b;
                        var i_1 = obj;
                        b = (i_1 is MockScheduler.MockWhen._Immediately) ? 1 : 0;
                        if (a == b)
                        {
                            if ((this is MockScheduler.MockWhen.After))
                            {
                                var i_3 = (MockScheduler.MockWhen.After)this;
                                var i_4 = (MockScheduler.MockWhen.After)obj; return i_3.item == i_4.item;
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return false;
                        }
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

            /// <summary>
            /// Returns false for null or any other type instead of throwing, unlike
            /// CompareTo(object).
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                MockScheduler.MockWhen i_1; var i_2 = this;
                if ((i_1 = (obj as MockScheduler.MockWhen)) != null)
                {
                    return i_2.Equals(i_1, comp);
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Same rule as the comparer overload: case first, then tick.
            /// </summary>
            public bool Equals(MockScheduler.MockWhen obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int a;
                        var i = this;
                        a = (i is MockScheduler.MockWhen._Immediately) ? 1 : 0;
                        int b;
                        var i_1 = obj;
                        b = (i_1 is MockScheduler.MockWhen._Immediately) ? 1 : 0;
                        if (a == b)
                        {
                            if ((this is MockScheduler.MockWhen.After))
                            {
                                var i_3 = (MockScheduler.MockWhen.After)this;
                                var i_4 = (MockScheduler.MockWhen.After)obj; return i_3.item == i_4.item;
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return false;
                        }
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

            /// <summary>
            /// Sealed like GetHashCode, so both cases share one equality rule; a non-MockWhen
            /// argument gives false.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                MockScheduler.MockWhen i_1; var i_2 = this;
                if ((i_1 = (obj as MockScheduler.MockWhen)) != null)
                {
                    return i_2.Equals(i_1);
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Case holding the tick at which the action becomes due. PendingActionFilter and
            /// DueActionPicker treat it as due once this value is at or below currentTicks.
            /// </summary>
            [System.Serializable]
            [System.Runtime.CompilerServices.SpecialName]
            [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(MockScheduler.MockWhen.AfterDebugView))]
            [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
            public class After : MockScheduler.MockWhen
            {
                /// <summary>
                /// Read directly by comparison, hashing and the scheduler code; Item exposes the
                /// same value publicly.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                internal readonly ulong item;

                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(MockScheduler.MockWhen))]
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                internal After(ulong item) : base()
                { this.item = item; }

                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                public ulong Item
                {
                    [System.Diagnostics.DebuggerNonUserCodeAttribute]
                    get
                    {
                        return this.item;
                    }
                }
            }

            /// <summary>
            /// Internal and built only for _unique_Immediately, so outside code reaches it through
            /// Immediately and tests for it with IsImmediately.
            /// </summary>
            [System.Serializable]
            [System.Runtime.CompilerServices.SpecialName]
            [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(MockScheduler.MockWhen.ImmediateDebugView))]
            [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
            internal class _Immediately : MockScheduler.MockWhen
            {
                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(MockScheduler.MockWhen))]
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                internal _Immediately() : base()
                { }
            }

            /// <summary>
            /// Debugger proxy for After that shows just its tick through Item.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal class AfterDebugView
            {
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                internal MockScheduler.MockWhen.After _obj;

                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(MockScheduler.MockWhen))]
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                public AfterDebugView(MockScheduler.MockWhen.After obj)
                {
                    this._obj = obj;
                }

                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                public ulong Item
                {
                    [System.Diagnostics.DebuggerNonUserCodeAttribute]
                    get
                    {
                        return this._obj.item;
                    }
                }
            }

            /// <summary>
            /// Debugger proxy for the immediate case, which has no fields to show.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal class ImmediateDebugView
            {
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                internal MockScheduler.MockWhen._Immediately _obj;

                [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(MockScheduler.MockWhen))]
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                public ImmediateDebugView(MockScheduler.MockWhen._Immediately obj)
                {
                    this._obj = obj;
                }
            }
        }

        /// <summary>
        /// Immutable record pairing a trigger with the callback to invoke and a background flag.
        /// The fields are set once in the constructor and read directly by the filter and picker.
        /// </summary>
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed class MockAction
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal MockScheduler.MockWhen trigger;

            /// <summary>
            /// Invoked with null as the F# unit value, and its result is discarded.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> callback;

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal bool isBackground;

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public MockScheduler.MockWhen When
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    return this.trigger;
                }
            }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
            public Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> Action
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    return this.callback;
                }
            }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
            public bool Background
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    return this.isBackground;
                }
            }

            /// <summary>
            /// Stores the three values as given; addMockAction passes the caller's callback through
            /// unchanged.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(MockScheduler.MockAction))]
            public MockAction(MockScheduler.MockWhen when, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> action, bool background)
            {
                this.trigger = when;
                this.callback = action;
                this.isBackground = background;
            }

            public override string ToString()
            {
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<MockScheduler.MockAction, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<MockScheduler.MockAction, string>, Microsoft.FSharp.Core.Unit, string, string, MockScheduler.MockAction>("%+A")).Invoke(this);
            }
        }

        /// <summary>
        /// Immutable snapshot of the whole scheduler: queued actions in run order, elapsed ticks
        /// and the simulated date. Nothing changes it after construction. Every operation creates a
        /// new one and stores it through mockScheduler, so a reference a caller keeps stays a fixed
        /// view.
        /// </summary>
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed class SchedulerState
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal Microsoft.FSharp.Collections.FSharpList<MockScheduler.MockAction> scheduledActions;

            /// <summary>
            /// Grows by whole milliseconds in addTime and is the base that After due ticks are
            /// measured against.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal ulong currentTicks;

            /// <summary>
            /// Advanced by the exact TimeSpan in addTime, so it can run ahead of currentTicks by
            /// sub-millisecond remainders.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal System.DateTime currentDate;

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public Microsoft.FSharp.Collections.FSharpList<MockScheduler.MockAction> Actions
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    return this.scheduledActions;
                }
            }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
            public ulong Ticks
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    return this.currentTicks;
                }
            }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
            public System.DateTime Date
            {
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                get
                {
                    return this.currentDate;
                }
            }

            /// <summary>
            /// Takes the list as is; callers build it with appends so earlier actions stay at the
            /// front.
            /// </summary>
            [System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(MockScheduler.SchedulerState))]
            public SchedulerState(Microsoft.FSharp.Collections.FSharpList<MockScheduler.MockAction> actions, ulong ticks, System.DateTime date)
            {
                this.scheduledActions = actions;
                this.currentTicks = ticks;
                this.currentDate = date;
            }

            public override string ToString()
            {
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<MockScheduler.SchedulerState, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<MockScheduler.SchedulerState, string>, Microsoft.FSharp.Core.Unit, string, string, MockScheduler.SchedulerState>("%+A")).Invoke(this);
            }
        }

        /// <summary>
        /// Predicate for List.filter that also runs work. A due action has its callback invoked and
        /// is dropped by returning false; an action whose tick is still ahead is kept by returning
        /// true. An After at exactly the current tick counts as due, so due 200 at tick 200 runs.
        /// </summary>
        [System.Serializable]
        internal sealed class PendingActionFilter : Microsoft.FSharp.Core.FSharpFunc<MockScheduler.MockAction, bool>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal PendingActionFilter()
            { }

            public override bool Invoke(MockScheduler.MockAction action)
            {
                MockScheduler.MockWhen i_2;
                var i_1 = i_2 = action.trigger;
                if (i_1.IsImmediately)
                {
                    // The callback runs before false is returned. If it throws, the exception
                    // leaves addTime before the survivors are written back, so the state keeps the
                    // cleared list plus anything callbacks added.
                    action.callback.Invoke(null); return false;
                }
                else
                {
                    MockScheduler.MockWhen.After i_3;
                    // Any trigger that is not immediate is After, so this cast holds for both
                    // cases of the union.
                    var i_4 = i_3 = (MockScheduler.MockWhen.After)i_2;
                    var i = i_4.item;
                    // Reads the live tick, which addTime has already advanced before filtering.
                    if (i > KmEnvironment.MockScheduler.mockScheduler.currentTicks)
                    {
                        return true;
                    }
                    else
                    {
                        action.callback.Invoke(null); return false;
                    }
                }
            }

            /// <summary>
            /// Shared instance; the object holds no state, so one is enough.
            /// </summary>
            internal static readonly PendingActionFilter Instance = new PendingActionFilter();
        }

        /// <summary>
        /// Chooser for List.tryPick with the same dueness test as PendingActionFilter, but it only
        /// reports the action and never invokes it. The two tests must agree: if this found an
        /// action that the filter would keep, RunDueActions would never stop.
        /// </summary>
        [System.Serializable]
        internal sealed class DueActionPicker : Microsoft.FSharp.Core.FSharpFunc<MockScheduler.MockAction, Microsoft.FSharp.Core.FSharpOption<MockScheduler.MockAction>>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal DueActionPicker()
            { }

            public override Microsoft.FSharp.Core.FSharpOption<MockScheduler.MockAction> Invoke(MockScheduler.MockAction action)
            {
                MockScheduler.MockWhen i_2;
                var i_1 = i_2 = action.trigger;
                if (i_1.IsImmediately)
                {
                    return Microsoft.FSharp.Core.FSharpOption<MockScheduler.MockAction>.Some(action);
                }
                else
                {
                    MockScheduler.MockWhen.After i_3;
                    var i_4 = i_3 = (MockScheduler.MockWhen.After)i_2;
                    var i = i_4.item;
                    if (i > KmEnvironment.MockScheduler.mockScheduler.currentTicks)
                    {
                        // Null is F#'s None for options, telling tryPick to move on to the next
                        // action.
                        return null;
                    }
                    else
                    {
                        return Microsoft.FSharp.Core.FSharpOption<MockScheduler.MockAction>.Some(action);
                    }
                }
            }

            /// <summary>
            /// Shared instance; like the filter, it holds no state.
            /// </summary>
            internal static readonly DueActionPicker Instance = new DueActionPicker();
        }
    }
}

namespace AuthPerformance
{
    /// <summary>
    /// Holds the process-wide scheduler state that the KmEnvironment module reads and writes;
    /// Current is the only link that changes.
    /// </summary>
    internal static class SchedulerStore
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly KmEnvironment.MockScheduler.SchedulerState Initial;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static KmEnvironment.MockScheduler.SchedulerState Current;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int Counter;

        /// <summary>
        /// Initial must be assigned before Current because makeMockScheduler reads Initial. In the
        /// other order Current would start as null, and the first addMockAction would throw when
        /// reading its list.
        /// </summary>
        static SchedulerStore()
        {
            // Starts with an empty queue, tick 0 and a fixed date, so every run begins from the
            // same clock.
            Initial = new KmEnvironment.MockScheduler.SchedulerState(Microsoft.FSharp.Collections.FSharpList<KmEnvironment.MockScheduler.MockAction>.Empty, (ulong)0, new System.DateTime(2020, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Unspecified));
            Current = KmEnvironment.MockScheduler.makeMockScheduler;
        }
    }
}
