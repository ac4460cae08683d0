/*
 * Defines a two-case action value: a data-less Initialize case, held as one shared instance, and
 * Update cases that wrap an UpdateAction. Tag (0 for Initialize, 1 for Update) is the first key
 * for ordering, equality and hashing. Two Update cases defer to their wrapped items, using either
 * a default or a caller-supplied comparer. Text output uses F# "%A" printf formatting, and nested
 * proxy classes shape how each case appears in a debugger.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace SyroFenLogic
{
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class ApplicationAction : IEquatable<ApplicationAction>, IComparable<ApplicationAction>, IComparable, System.Collections.IStructuralEquatable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Initialize returns this one object every time, so all Initialize values are the same
        /// instance.
        /// </summary>
        internal static readonly ApplicationAction _unique_Initialize = new _Initialize();
        internal ApplicationAction() { }
        public static ApplicationAction Initialize { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return _unique_Initialize; } }
        public bool IsInitialize { get { return this is _Initialize; } }
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static ApplicationAction NewUpdate(UpdateAction item) { return new Update(item); }
        public bool IsUpdate { get { return this is Update; } }
        /// <summary>
        /// Any non-Update instance reports 0, so the tag difference orders Initialize before
        /// Update.
        /// </summary>
        public int Tag { get { return this is Update ? 1 : 0; } }
        [System.Runtime.CompilerServices.SpecialName]
        internal object __DebugDisplay() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ApplicationAction, string>>(new PrintfFormat<FSharpFunc<ApplicationAction, string>, Unit, string, string, string>("%+0.8A")).Invoke(this); }
        public override string ToString() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ApplicationAction, string>>(new PrintfFormat<FSharpFunc<ApplicationAction, string>, Unit, string, string, ApplicationAction>("%+A")).Invoke(this); }
        public int CompareTo(ApplicationAction obj)
        {
            // A null argument returns 1, so null sorts first. Initialize.CompareTo(an Update)
            // gives 0 - 1 = -1. Two Updates compare their items with GenericComparer, and two
            // Initializes give 0.
            return ReferenceEquals(obj, null) ? 1 :
                this.Tag != obj.Tag ? this.Tag - obj.Tag :
                this is Update u_ ? u_.item.CompareTo(((Update)obj).item, LanguagePrimitives.GenericComparer) : 0;
        }
        public int CompareTo(object obj) { return CompareTo((ApplicationAction)obj); }
        /// <summary>
        /// Works like the typed overload but passes the caller's comparer on to the items. A
        /// non-null argument of another type makes the cast throw InvalidCastException.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            var that = (ApplicationAction)obj;
            return ReferenceEquals(that, null) ? 1 :
                this.Tag != that.Tag ? this.Tag - that.Tag :
                this is Update u_ ? u_.item.CompareTo(((Update)that).item, comp) : 0;
        }
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            // (1 << 6) + (1 >> 2) is 64 + 0, so an Update hashes to -1640531527 + item hash + 64.
            // Initialize hashes to its tag, 0.
            return this is Update u_ ? -1640531527 + (u_.item.GetHashCode(comp) + ((1 << 6) + (1 >> 2))) : this.Tag;
        }
        public sealed override int GetHashCode(){ return GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [DebuggerTypeProxy(typeof(InitializeProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        internal class _Initialize : ApplicationAction
        {
            internal _Initialize() { }
        }
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [DebuggerTypeProxy(typeof(UpdateProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Update : ApplicationAction
        {
            /// <summary>
            /// Set only by the internal constructor, which NewUpdate calls.
            /// </summary>
            internal readonly UpdateAction item;
            internal Update(UpdateAction item) { this.item = item; }
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public UpdateAction Item { get { return item; } }
        }
        /// <summary>
        /// Lets the debugger show the wrapped case object through _obj.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal class InitializeProxy
        {
            internal _Initialize _obj;
            public InitializeProxy(_Initialize obj) { _obj = obj; }
        }
        /// <summary>
        /// Lets the debugger show the wrapped UpdateAction as Item.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal class UpdateProxy
        {
            internal Update _obj;
            public UpdateProxy(Update obj) { _obj = obj; }
            public UpdateAction Item { get { return _obj.item; } }
        }
        /// <summary>
        /// Null is never equal. Tags must match. Two Initializes are equal without further checks,
        /// and two Updates are equal when their items are equal under comp.
        /// </summary>
        public bool Equals(ApplicationAction obj, System.Collections.IEqualityComparer comp)
        {
            return !ReferenceEquals(obj, null) &&
                this.Tag == obj.Tag && (!(this is Update u_) || u_.item.Equals(((Update)obj).item, comp));
        }
        /// <summary>
        /// Null or an object of any other type yields false.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) { return obj is ApplicationAction that && Equals(that, comp); }
        public bool Equals(ApplicationAction obj)
        {
            return !ReferenceEquals(obj, null) &&
                this.Tag == obj.Tag && (!(this is Update u_) || u_.item.Equals(((Update)obj).item));
        }
        public sealed override bool Equals(object obj) { return obj is ApplicationAction that && Equals(that); }
    }
}
