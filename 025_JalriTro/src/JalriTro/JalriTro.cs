/*
 * Defines two value types, ExportCodeState and ExportCodeAction, and gives each structural
 * equality, hashing and ordering, marked with FSharp.Core attributes as an F# record type and an
 * F# union type. ExportCodeState pairs a code string with an ExportCodeMode. ExportCodeAction is
 * one of five cases, told apart by an integer tag: Set carrying a string, Append carrying a char,
 * and the payload-free DropLast, Reset and Filled. In both types the strongly typed Equals and
 * CompareTo overloads do the work, and the Object and comparer overloads cast or type-test and
 * then forward to them or repeat their logic. Neither type refers to the other in this code.
 */
using System;
using System.Collections;

namespace JalriTro {
    /// <summary>
    /// Record of a code string and a mode, compared field by field in declaration order: Code
    /// first, then Mode. The Object-taking overloads and the comparer-taking overloads must stay
    /// consistent with the typed ones, because collections may call any of them.
    /// </summary>
    [Serializable]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class ExportCodeState : IEquatable<ExportCodeState>, IStructuralEquatable, IComparable<ExportCodeState>, IComparable, IStructuralComparable {
        /// <summary>
        /// Backing fields are assigned in the constructor, and the public Code and Mode properties
        /// expose them without setters.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal string sourceCode;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal ExportCodeMode exportMode;
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
        public string Code { [global::System.Diagnostics.DebuggerNonUserCode] get => this.sourceCode; }
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
        public ExportCodeMode Mode { [global::System.Diagnostics.DebuggerNonUserCode] get => this.exportMode; }
        /// <summary>
        /// Stores both arguments as given; a null code is accepted, and the hashing, equality and
        /// ordering below all handle it.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCodeState))]
        public ExportCodeState(string code, ExportCodeMode mode) {
            this.sourceCode = code;
            this.exportMode = mode;
        }
        /// <summary>
        /// Formats the record with FSharp.Core's "%+A" structured printing, so the text lists each
        /// field by name with its value.
        /// </summary>
        public override String ToString() {
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<ExportCodeState, String>, global::Microsoft.FSharp.Core.Unit, string, string, ExportCodeState>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Orders by Code with an ordinal, culture-independent string comparison, and looks at Mode
        /// only when the codes are identical. A null argument sorts first, so any instance compares
        /// greater than null.
        /// </summary>
        public int CompareTo(ExportCodeState obj) {
            if (this != null) {
                if (obj != null) {
                    // CompareOrdinal compares UTF-16 code units, so "B" sorts before "a" because
                    // 66 is less than 97; a null code sorts before any non-null code.
                    int i = global::System.String.CompareOrdinal(this.sourceCode, obj.sourceCode);
                    if (i < 0) {
                        return i;
                    }
                    if (i > 0) {
                        return i;
                    }
                    // The mode comparison gets FSharp.Core's GenericComparer so that it uses the
                    // same structural ordering as the comparer-taking overload further down.
                    var IComparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                    return (this.exportMode).CompareTo(obj.exportMode, IComparer);
                }
                return 1;
            }
            if (obj != null) {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// The cast throws InvalidCastException for an argument of another type; a null argument
        /// casts to null and so compares as greater-than (1).
        /// </summary>
        public int CompareTo(Object obj) {
            return CompareTo(((ExportCodeState)obj));
        }
        /// <summary>
        /// Same ordering as the typed CompareTo, except that the caller's comparer, not
        /// GenericComparer, is handed to the mode comparison; the code string is still compared
        /// ordinally whatever comparer is passed.
        /// </summary>
        public int CompareTo(Object obj, global::System.Collections.IComparer comp) {
            ExportCodeState otherValue = ((ExportCodeState)obj);
            if (this != null) {
                if (((ExportCodeState)obj) != null) {
                    int i = global::System.String.CompareOrdinal(this.sourceCode, otherValue.sourceCode);
                    if (i < 0) {
                        return i;
                    }
                    if (i > 0) {
                        return i;
                    }
                    return (this.exportMode).CompareTo(otherValue.exportMode, comp);
                }
                return 1;
            }
            if (((ExportCodeState)obj) != null) {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Combines the two field hashes with a shift-and-add mix seeded at 0, mode first and then
        /// code. The order matters: swapping the two steps changes every hash value.
        /// </summary>
        public int GetHashCode(global::System.Collections.IEqualityComparer comp) {
            if (this != null) {
                int h = 0;
                unchecked {
                    // With h at 0 the shifts add nothing, so h becomes the constant plus the
                    // mode's hash computed with the caller's comparer.
                    h = (-1640531527 + (this.exportMode.GetHashCode(comp) + ((h << 6) + (h >> 2))));
                    // The code string's own GetHashCode is used regardless of comp, and a null
                    // code contributes 0. The previous h is mixed in as (h << 6) + (h >> 2) before
                    // the constant is added again.
                    h = (-1640531527 + ((this.sourceCode?.GetHashCode() ?? 0) + ((h << 6) + (h >> 2))));
                }
                return (h);
            }
            return 0;
        }
        /// <summary>
        /// Hashing with GenericEqualityComparer keeps GetHashCode in step with Equals, so equal
        /// records land in the same hash bucket.
        /// </summary>
        public sealed override int GetHashCode() {
            return GetHashCode((global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer));
        }
        /// <summary>
        /// Code strings are compared with String.Equals (ordinal, case-sensitive), and only when
        /// they match is the mode compared, using the supplied comparer.
        /// </summary>
        public bool Equals(ExportCodeState obj, global::System.Collections.IEqualityComparer comp) {
            if (this != null) {
                if (obj != null) {
                    if (global::System.String.Equals(this.sourceCode, obj.sourceCode)) {
                        return (this.exportMode).Equals(obj.exportMode, comp);
                    }
                    return false;
                }
                return false;
            }
            // Reached only when the receiver is null; the result is true only if the argument is
            // null as well.
            return obj==null;
        }
        /// <summary>
        /// The type test makes any object that is not an ExportCodeState, including null, compare
        /// unequal instead of throwing.
        /// </summary>
        public bool Equals(Object obj, global::System.Collections.IEqualityComparer comp) {
            return ((obj is ExportCodeState) && Equals(((ExportCodeState)obj), comp));
        }
        /// <summary>
        /// Same field checks as the comparer overload, but the mode is compared with its own Equals
        /// and no comparer.
        /// </summary>
        public bool Equals(ExportCodeState obj) {
            if (this != null) {
                if (obj != null) {
                    if (global::System.String.Equals(this.sourceCode, obj.sourceCode)) {
                        return this.exportMode.Equals((obj.exportMode));
                    }
                    return false;
                }
                return false;
            }
            return obj==null;
        }
        /// <summary>
        /// The as-cast makes null or another type return false before the typed Equals runs.
        /// </summary>
        public sealed override bool Equals(Object obj) {
            ExportCodeState v;
            return ((v=(obj as ExportCodeState))!=null) && Equals(v);
        }
    }
    /// <summary>
    /// Union whose case is recorded in _tag: 0 Set, 1 Append, 2 DropLast, 3 Reset, 4 Filled. Set
    /// and Append are nested subclasses that carry one item each. The three payload-free cases are
    /// shared singleton instances. Ordering, equality and hashing all branch on the tag first, so
    /// adding or reordering cases changes how existing values sort and hash.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    [Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto,CharSet=global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class ExportCodeAction : IEquatable<ExportCodeAction>, IStructuralEquatable, IComparable<ExportCodeAction>, IComparable, IStructuralComparable {
        /// <summary>
        /// Case tag fixed at construction; Tag and the IsSet…IsFilled properties read it, and the
        /// subclass constructors pass 0 or 1 into it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;
        /// <summary>
        /// One shared instance per payload-free case (tags 2, 3 and 4), so DropLast, Reset and
        /// Filled always return the same object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly ExportCodeAction _unique_DropLast=new ExportCodeAction(2);
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly ExportCodeAction _unique_Reset=new ExportCodeAction(3);
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly ExportCodeAction _unique_Filled=new ExportCodeAction(4);
        /// <summary>
        /// Internal, so outside code gets values only through NewSet, NewAppend and the three
        /// singleton properties, and the tag always matches the runtime subclass.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCodeAction))]
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal ExportCodeAction(int _tag) { this._tag = _tag; }
        /// <summary>
        /// Each call allocates a new Set, so two Set values with the same string are equal by
        /// Equals but are not the same reference.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static ExportCodeAction NewSet(string item) { return new ExportCodeAction.Set(item); }
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsSet { [global::System.Diagnostics.DebuggerNonUserCode] get { return this._tag == 0; } }
        /// <summary>
        /// Like NewSet, allocates a fresh Append for every call.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static ExportCodeAction NewAppend(char item) { return new ExportCodeAction.Append(item); }
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsAppend { [global::System.Diagnostics.DebuggerNonUserCode] get { return this._tag == 1; } }
        /// <summary>
        /// Returns the cached singleton instead of building a new object, so reference equality
        /// holds between any two DropLast values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static ExportCodeAction DropLast { [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)] [global::System.Diagnostics.DebuggerNonUserCode] get { return ExportCodeAction._unique_DropLast; } }
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsDropLast { [global::System.Diagnostics.DebuggerNonUserCode] get { return this._tag == 2; } }
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static ExportCodeAction Reset { [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)] [global::System.Diagnostics.DebuggerNonUserCode] get { return ExportCodeAction._unique_Reset; } }
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsReset { [global::System.Diagnostics.DebuggerNonUserCode] get { return this._tag == 3; } }
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static ExportCodeAction Filled { [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)] [global::System.Diagnostics.DebuggerNonUserCode] get { return ExportCodeAction._unique_Filled; } }
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsFilled { [global::System.Diagnostics.DebuggerNonUserCode] get { return this._tag == 4; } }
        /// <summary>
        /// Exposes the raw case number 0–4 for switching without type tests.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public int Tag { [global::System.Diagnostics.DebuggerNonUserCode] get { return this._tag; } }
        /// <summary>
        /// Supplies the text that the DebuggerDisplay attribute shows, formatted with FSharp.Core's
        /// "%+0.8A" structured printing.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal object __DebugDisplay() {
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<ExportCodeAction, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
        }
        /// <summary>
        /// Formats the case name and any payload with "%+A" structured printing.
        /// </summary>
        public override String ToString() {
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<ExportCodeAction, String>, global::Microsoft.FSharp.Core.Unit, string, string, ExportCodeAction>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Orders first by case tag, so Set &lt; Append &lt; DropLast &lt; Reset &lt; Filled;
        /// payloads are compared only when the tags match. A null argument sorts first.
        /// </summary>
        public int CompareTo(ExportCodeAction obj) {
            if (this != null) {
                if (obj != null) {
                    // The tag difference is returned as-is, so the result need not be -1 or 1:
                    // comparing Set (0) with Filled (4) gives -4.
                    int tagDiff = (this._tag - obj._tag);
                    if (tagDiff == 0) {
                        switch (this.Tag) {
                            case 0:
                                // Matching tags guarantee that both objects are Set, so both casts
                                // succeed; the items are compared ordinally, with a null item
                                // sorting first.
                                return (String.CompareOrdinal((((ExportCodeAction.Set)this).item), ((ExportCodeAction.Set)obj).item));
                            case 1: {
                                char thisItem = ((ExportCodeAction.Append)this).item;
                                char otherItem = ((ExportCodeAction.Append)obj).item;
                                // Yields exactly -1, 0 or 1: for 'a' (97) against 'b' (98) it
                                // gives 0 - 1 = -1.
                                return ((thisItem > otherItem ? 1 : 0) - (thisItem < otherItem ? 1 : 0));
                            }
                            // Payload-free cases with equal tags are always equal in ordering.
                            default:
                                return 0;
                        }
                    }
                    return tagDiff;
                }
                return 1;
            }
            if (obj != null) {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Casts and forwards; an argument of another type throws InvalidCastException, and null
        /// yields 1.
        /// </summary>
        public int CompareTo(Object obj) {
            return CompareTo(((ExportCodeAction)obj));
        }
        /// <summary>
        /// Same logic as the typed CompareTo. The comparer is accepted but not used, because the
        /// payloads are a string and a char compared directly.
        /// </summary>
        public int CompareTo(Object obj, global::System.Collections.IComparer comp) {
            ExportCodeAction otherValue = ((ExportCodeAction)obj);
            if (this != null) {
                if (((ExportCodeAction)obj) != null) {
                    int tagDiff = (this._tag - otherValue._tag);
                    if (tagDiff == 0) {
                        switch (this.Tag) {
                            case 0:
                                return (String.CompareOrdinal((((ExportCodeAction.Set)this).item), ((ExportCodeAction.Set)(object)otherValue).item));
                            case 1: {
                                char thisItem = ((ExportCodeAction.Append)this).item;
                                char otherItem = ((ExportCodeAction.Append)(object)otherValue).item;
                                return ((thisItem > otherItem ? 1 : 0) - (thisItem < otherItem ? 1 : 0));
                            }
                            default:
                                return 0;
                        }
                    }
                    return tagDiff;
                }
                return 1;
            }
            if (((ExportCodeAction)obj) != null) {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Each case hashes differently. Set mixes its string hash from a seed of 0, Append mixes
        /// its char from a seed of 1, and the payload-free cases return their tag.
        /// </summary>
        public int GetHashCode(global::System.Collections.IEqualityComparer comp) {
            if (this != null) {
                int h = 0;
                switch (this.Tag) {
                    case 0: {
                        unchecked {
                            // With h at 0 the result is the constant plus the string's hash; a
                            // null item gives just the constant, -1640531527.
                            h = (-1640531527 + (((((ExportCodeAction.Set)this).item)?.GetHashCode() ?? 0) + ((h << 6) + (h >> 2))));
                        }
                        return (h);
                    }
                    case 1: {
                        // Seeding h with 1 makes Append hashes differ from Set hashes for the same
                        // numeric input.
                        char item = ((ExportCodeAction.Append)this).item;
                        h = 1;
                        unchecked {
                            // The char is copied into both 16-bit halves. For 'A' (65): (65 << 16)
                            // | 65 = 4259905; the mix term is (1 << 6) + (1 >> 2) = 64; so h =
                            // -1640531527 + 4259905 + 64 = -1636271558.
                            h = (-1640531527 + (((item << 16) | item) + ((h << 6) + (h >> 2))));
                        }
                        return (h);
                    }
                    default:
                        // DropLast, Reset and Filled hash to 2, 3 and 4, which is consistent with
                        // their always being equal within a case.
                        return (this._tag);
                }
            }
            return 0;
        }
        /// <summary>
        /// Uses GenericEqualityComparer, although no case's hash reads the comparer.
        /// </summary>
        public sealed override int GetHashCode() {
            return GetHashCode((global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer));
        }
        /// <summary>
        /// Values are equal only when their tags match and then their payloads match; the comparer
        /// is not used.
        /// </summary>
        public bool Equals(ExportCodeAction obj, global::System.Collections.IEqualityComparer comp) {
            if (this != null) {
                if (obj != null) {
                    int tagDiff = (this._tag - obj._tag);
                    if (tagDiff == 0) {
                        switch (this.Tag) {
                            case 0:
                                // Ordinal String.Equals treats two null items as equal and null
                                // versus a non-null item as unequal.
                                return (String.Equals((((ExportCodeAction.Set)this).item), ((ExportCodeAction.Set)obj).item));
                            case 1:
                                return (((ExportCodeAction.Append)this).item==((ExportCodeAction.Append)obj).item);
                            default:
                                // Payload-free cases with the same tag are always equal, so this
                                // also holds for any instance other than the shared singleton.
                                return true;
                        }
                    }
                    return false;
                }
                return false;
            }
            return obj==null;
        }
        /// <summary>
        /// The type test turns null or a foreign object into false instead of throwing.
        /// </summary>
        public bool Equals(Object obj, global::System.Collections.IEqualityComparer comp) {
            return ((obj is ExportCodeAction) && Equals(((ExportCodeAction)obj), comp));
        }
        /// <summary>
        /// Identical case-by-case logic to the comparer overload above; if one changes, the other
        /// must change with it.
        /// </summary>
        public bool Equals(ExportCodeAction obj) {
            if (this != null) {
                if (obj != null) {
                    int tagDiff = (this._tag - obj._tag);
                    if (tagDiff == 0) {
                        switch (this.Tag) {
                            case 0:
                                return (String.Equals((((ExportCodeAction.Set)this).item), ((ExportCodeAction.Set)obj).item));
                            case 1:
                                return (((ExportCodeAction.Append)this).item==((ExportCodeAction.Append)obj).item);
                            default:
                                return true;
                        }
                    }
                    return false;
                }
                return false;
            }
            return obj==null;
        }
        /// <summary>
        /// The as-cast handles null and other types before delegating to the typed Equals.
        /// </summary>
        public sealed override bool Equals(Object obj) {
            ExportCodeAction v;
            return ((v=(obj as ExportCodeAction))!=null) && Equals(v);
        }
        /// <summary>
        /// Tag-0 case holding a string; its item may be null, and all the members above handle
        /// that.
        /// </summary>
        [Serializable]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerTypeProxy(typeof(ExportCodeAction.SetDebugProxy))]
        [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Set : ExportCodeAction {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly string item;
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCodeAction))]
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal Set(string item) : base(0) { this.item = item; }
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public string Item { [global::System.Diagnostics.DebuggerNonUserCode] get { return this.item; } }
        }
        /// <summary>
        /// Tag-1 case holding a single char.
        /// </summary>
        [Serializable]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerTypeProxy(typeof(ExportCodeAction.AppendDebugProxy))]
        [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Append : ExportCodeAction {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly char item;
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCodeAction))]
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal Append(char item) : base(1) { this.item = item; }
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public char Item { [global::System.Diagnostics.DebuggerNonUserCode] get { return this.item; } }
        }
        /// <summary>
        /// The DebuggerTypeProxy on Set points to this class, so a debugger shows only the Item
        /// value.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class SetDebugProxy {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal ExportCodeAction.Set _obj;
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCodeAction))]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public SetDebugProxy(ExportCodeAction.Set obj) { _obj = obj; }
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public
             string Item { [global::System.Diagnostics.DebuggerNonUserCode] get { return _obj.item; } }
        }
        /// <summary>
        /// Debugger view for Append, exposing only its char item.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal class AppendDebugProxy {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal ExportCodeAction.Append _obj;
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCodeAction))]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public AppendDebugProxy(ExportCodeAction.Append obj) { _obj = obj; }
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public
             char Item { [global::System.Diagnostics.DebuggerNonUserCode] get { return _obj.item; } }
        }
    }
}
