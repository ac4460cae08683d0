/*
 * Represents an action value as a closed, tagged union of four cases: a message string, a timer
 * case with no data, a key application with two strings and a string array, and a publish outcome
 * holding two F# Result values. Each case other than Timer is a nested subclass that passes its
 * fixed tag to the base constructor. Tag drives the Is… properties and the first step of Equals
 * and CompareTo. Equality between two values is computed inline, case by case. Ordering of
 * same-case values, comparer-based equality and hashing are handed to
 * AppStateHolders.RecoveryKeysActionComparer. All fields are readonly and set only through the
 * static factories and the shared Timer instance.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
namespace JalriTro{
    [Serializable, System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class DLRecoveryKeysAction: IEquatable<DLRecoveryKeysAction>, System.Collections.IStructuralEquatable, IComparable<DLRecoveryKeysAction>, IComparable, System.Collections.IStructuralComparable {
        /// <summary>
        /// Tag numbers double as the sort key between cases. When two values have different tags,
        /// CompareTo returns their difference, so RecoveryKeysMessage (0) sorts before Timer (1),
        /// ApplyKeys (2) and PublishKeysResult (3). Renumbering changes the ordering and must stay
        /// in step with the base(n) calls in the nested classes and the switch in Equals.
        /// </summary>
        public static class Tags { public const int RecoveryKeysMessage = 0, Timer = 1, ApplyKeys = 2, PublishKeysResult = 3; }

        /// <summary>
        /// Set once by the constructor and the only field that identifies the case, so Tag checks
        /// and subclass casts agree only while each subclass passes its own number.
        /// </summary>
        internal readonly int _tag;
        /// <summary>
        /// Each call allocates a new instance, so two messages with the same text are equal by
        /// Equals but are distinct references.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static DLRecoveryKeysAction NewRecoveryKeysMessage(string item) {
            return new DLRecoveryKeysAction.RecoveryKeysMessage(item);
        }

        public new bool IsRecoveryKeysMessage => Tag == 0;

        /// <summary>
        /// Internal, so only this assembly can create cases. It is called directly only for the
        /// Timer singleton; otherwise it runs as the base call of the nested subclasses.
        /// </summary>
        internal DLRecoveryKeysAction(int tag) {
            _tag = tag;
        }

        /// <summary>
        /// Timer carries no data, so one shared instance with tag 1 is reused and every read of
        /// Timer returns this same reference.
        /// </summary>
        internal readonly static DLRecoveryKeysAction _unique_Timer = new DLRecoveryKeysAction(1);

        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static DLRecoveryKeysAction Timer => DLRecoveryKeysAction._unique_Timer;

        public new bool IsTimer => Tag == 1;

        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        public static DLRecoveryKeysAction NewApplyKeys(string item1, string item2, string[] item3) {
            return new DLRecoveryKeysAction.ApplyKeys(item1, item2, item3);
        }

        public new bool IsApplyKeys => Tag == 2;

        [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
        public static DLRecoveryKeysAction NewPublishKeysResult(FSharpResult<Microsoft.FSharp.Core.Unit, string> item1, FSharpResult<bool, string> item2) {
            return new DLRecoveryKeysAction.PublishKeysResult(item1, item2);
        }

        public new bool IsPublishKeysResult => Tag == 3;

        public int Tag => _tag;

        /// <summary>
        /// Backs the DebuggerDisplay attribute on this class and its subclasses, rendering the
        /// value through F# structured printf formatting with a different format string from
        /// ToString.
        /// </summary>
        internal object __DebugDisplay() {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DLRecoveryKeysAction, string>>(new PrintfFormat<FSharpFunc<DLRecoveryKeysAction, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// Uses F# %A structured printing with the + flag, so the case name and its fields appear
        /// in the text.
        /// </summary>
        public override string ToString() {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DLRecoveryKeysAction, string>>(new PrintfFormat<FSharpFunc<DLRecoveryKeysAction, string>, Microsoft.FSharp.Core.Unit, string, string, DLRecoveryKeysAction>("%+A")).Invoke(this);
        }

        /// <summary>
        /// A non-null value sorts after null (returns 1), and two nulls compare equal. Different
        /// cases return tag1 - tag2; for example, ApplyKeys (2) against RecoveryKeysMessage (0)
        /// gives 2. Only same-case pairs reach the shared comparer, which receives null as its last
        /// argument.
        /// </summary>
        public int CompareTo(DLRecoveryKeysAction? obj) {
            if (this is not null) {
                if (obj is not null) {
                    int tag1 = _tag;
                    int tag2 = obj._tag;
                    return (tag1 == tag2) ? AppStateHolders.RecoveryKeysActionComparer.CompareRecoveryKeysAction(this, obj, null) : tag1 - tag2;
                }
                return 1;
            }
            return (obj is not null) ? -1 : 0;
        }

        /// <summary>
        /// The cast throws InvalidCastException when obj is some other type, unlike Equals(object),
        /// which returns false for such input.
        /// </summary>
        public int CompareTo(object? obj) {
            return CompareTo((DLRecoveryKeysAction?)obj);
        }

        /// <summary>
        /// Follows the same tag-first scheme as the typed CompareTo. For same-case pairs, the
        /// caller's IComparer is forwarded to the shared comparer. A wrongly typed obj makes the
        /// cast throw.
        /// </summary>
        public int CompareTo(object? obj, System.Collections.IComparer comp) {
            DLRecoveryKeysAction? _unique_obj2e0_00400 = (DLRecoveryKeysAction)obj;
            if (this is not null) {
                if (_unique_obj2e0_00400 is not null) {
                    int tag1 = _tag;
                    int tag2 = _unique_obj2e0_00400._tag;
                    return (tag1 == tag2) ? AppStateHolders.RecoveryKeysActionComparer.CompareRecoveryKeysActionWithComparer(comp, this, _unique_obj2e0_00400, null) : tag1 - tag2;
                }
                return 1;
            }
            return (_unique_obj2e0_00400 is not null) ? -1 : 0;
        }

        /// <summary>
        /// Hashing is delegated entirely to the shared comparer with the caller's
        /// IEqualityComparer. GetHashCode() below routes here with F#'s generic equality comparer,
        /// so both paths use one hash function.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp) {
            return (this is not null) ? AppStateHolders.RecoveryKeysActionComparer.GetRecoveryKeysActionHash(comp, this, null) : 0;
        }

        public override sealed int GetHashCode() {
            return GetHashCode((System.Collections.IEqualityComparer)Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Two nulls are equal, and null and non-null are not. Every other decision, including any
        /// tag check, is left to the shared comparer with comp.
        /// </summary>
        public bool Equals(DLRecoveryKeysAction? obj, System.Collections.IEqualityComparer comp) {
            return (this is not null) ? ((obj is not null) ? AppStateHolders.RecoveryKeysActionComparer.EqualRecoveryKeysAction(this, obj, comp, null) : false) : ((obj is not null) ? false : true);
        }

        /// <summary>
        /// Other types, and null, yield false rather than throwing.
        /// </summary>
        public bool Equals(object? obj, System.Collections.IEqualityComparer comp) {
            DLRecoveryKeysAction? _unique_obj2e0_00400 = obj as DLRecoveryKeysAction;
            return (_unique_obj2e0_00400 is not null) ? Equals(_unique_obj2e0_00400, comp) : false;
        }

        /// <summary>
        /// Computes structural equality here without the shared comparer. Tags must match first,
        /// then fields compare per case. Strings use ordinal string.Equals. The array and the
        /// Result values use F# generic structural equality, so arrays match element by element
        /// rather than by reference. Timer falls to the default arm and always equals another
        /// Timer.
        /// </summary>
        public bool Equals(DLRecoveryKeysAction? obj) {
            if (this is not null) {
                if (obj is not null) {
                    int tag1 = _tag;
                    int tag2 = obj._tag;
                    return (tag1 == tag2) ? (tag1 switch {
                        0 => string.Equals((this as DLRecoveryKeysAction.RecoveryKeysMessage).item, (obj as DLRecoveryKeysAction.RecoveryKeysMessage).item),
                        2 => (string.Equals((this as DLRecoveryKeysAction.ApplyKeys).item1, (obj as DLRecoveryKeysAction.ApplyKeys).item1) && (string.Equals((this as DLRecoveryKeysAction.ApplyKeys).item2, (obj as DLRecoveryKeysAction.ApplyKeys).item2) && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<string[]>((this as DLRecoveryKeysAction.ApplyKeys).item3, (obj as DLRecoveryKeysAction.ApplyKeys).item3))),
                        3 => Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<Microsoft.FSharp.Core.Unit, string>>((this as DLRecoveryKeysAction.PublishKeysResult).item1, (obj as DLRecoveryKeysAction.PublishKeysResult).item1) && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpResult<bool, string>>((this as DLRecoveryKeysAction.PublishKeysResult).item2, (obj as DLRecoveryKeysAction.PublishKeysResult).item2),
                        _ => true,
                    }) : false;
                }
                // A non-null value never equals null.
                return false;
            }
            return (obj is not null) ? false : true;
        }

        /// <summary>
        /// Sealed together with GetHashCode, so the nested case classes cannot override either one.
        /// </summary>
        public override sealed bool Equals(object? obj) {
            DLRecoveryKeysAction? _unique_obj2e0_00400 = obj as DLRecoveryKeysAction;
            return (_unique_obj2e0_00400 is not null) ? Equals(_unique_obj2e0_00400) : false;
        }

        /// <summary>
        /// Case 0 holds one string, exposed read-only through Item.
        /// </summary>
        [Serializable, System.Diagnostics.DebuggerTypeProxy(typeof(RecoveryKeysMessageDebugView)), System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class RecoveryKeysMessage : DLRecoveryKeysAction {
            internal readonly string item;
            internal RecoveryKeysMessage(string item) : base(0) => this.item = item;
            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            public string Item => item;
        }

        /// <summary>
        /// Case 2 holds three fields. Equals compares them in the order item1, item2, item3 and
        /// stops at the first mismatch.
        /// </summary>
        [Serializable, System.Diagnostics.DebuggerTypeProxy(typeof(ApplyKeysDebugView)), System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class ApplyKeys : DLRecoveryKeysAction {
            internal readonly string item1;
            internal readonly string item2;
            internal readonly string[] item3;
            internal ApplyKeys(string item1, string item2, string[] item3) : base(2) {
                this.item1 = item1;
                this.item2 = item2;
                this.item3 = item3;
            }
            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            public string Item1 => item1;
            [CompilationMapping(SourceConstructFlags.Field, 2, 1)]
            public string Item2 => item2;
            [CompilationMapping(SourceConstructFlags.Field, 2, 2)]
            public string[] Item3 => item3;
        }

        /// <summary>
        /// Case 3 holds the two Result outcomes given at construction. Equals compares item1 before
        /// item2.
        /// </summary>
        [Serializable, System.Diagnostics.DebuggerTypeProxy(typeof(PublishKeysResultDebugView)), System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class PublishKeysResult : DLRecoveryKeysAction {
            internal readonly FSharpResult<Microsoft.FSharp.Core.Unit, string> item1;
            internal readonly FSharpResult<bool, string> item2;
            internal PublishKeysResult(FSharpResult<Microsoft.FSharp.Core.Unit, string> item1, FSharpResult<bool, string> item2) : base(3) {
                this.item1 = item1;
                this.item2 = item2;
            }

            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            public FSharpResult<Microsoft.FSharp.Core.Unit, string> Item1 => item1;

            [CompilationMapping(SourceConstructFlags.Field, 3, 1)]
            public FSharpResult<bool, string> Item2 => item2;
        }

        /// <summary>
        /// When a RecoveryKeysMessage is expanded in the debugger, this proxy shows its field under
        /// the name Item.
        /// </summary>
        internal class RecoveryKeysMessageDebugView {
            internal RecoveryKeysMessage _obj;
            public RecoveryKeysMessageDebugView(RecoveryKeysMessage obj) {
                _obj = obj;
            }

            public string Item => _obj.item;
        }

        /// <summary>
        /// This debugger proxy for ApplyKeys shows the three fields as Item1, Item2 and Item3. The
        /// array is shown as the same reference the case holds.
        /// </summary>
        internal class ApplyKeysDebugView {
            internal ApplyKeys _obj;
            public ApplyKeysDebugView(ApplyKeys obj) {
                _obj = obj;
            }

            public string Item1 => _obj.item1;

            public string Item2 => _obj.item2;

            public string[] Item3 => _obj.item3;
        }

        /// <summary>
        /// This debugger proxy for PublishKeysResult shows both Result values as Item1 and Item2.
        /// </summary>
        internal class PublishKeysResultDebugView {
            internal PublishKeysResult _obj;
            public PublishKeysResultDebugView(PublishKeysResult obj) {
                _obj = obj;
            }

            public FSharpResult<Microsoft.FSharp.Core.Unit, string> Item1 => _obj.item1;

            public FSharpResult<bool, string> Item2 => _obj.item2;
        }
    }
}
