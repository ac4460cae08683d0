/*
 * Defines When, a two-case sum type: the case Immediately, which carries no data and is reached
 * through one shared instance, and the case After, which carries one int. Callers get values only
 * through the Immediately property and NewAfter, because every constructor is internal. Tag (0 or
 * 1) drives comparison, equality and hashing. Values with different tags are decided by tag alone,
 * and values with the same tag compare on After's item. Text for ToString and the debugger comes
 * from F# core's structured printf formatting.
 */
using System;
using System.Collections.Generic;
namespace KmEnvironment
{
  /// <summary>When</summary>
  [System.Serializable]
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
  [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
  public abstract class When :
      IEquatable<When>, System.Collections.IStructuralEquatable, IComparable<When>,
  IComparable, System.Collections.IStructuralComparable {
    /// <summary>When Immediately</summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly global::KmEnvironment.When _unique_Immediately = new _Immediately();
    /// <summary>
    /// The constructor is internal, so no assembly other than this one can add further cases. The
    /// DynamicDependency attribute tells the trimmer to keep When's fields, properties and nested
    /// types, which reflection-based formatting reads.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::KmEnvironment.When))]
    [System.Diagnostics.DebuggerNonUserCodeAttribute] internal When() { }
    /// <summary>Immediately When</summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static global::KmEnvironment.When Immediately {
      // Every read returns the same static instance, so repeated reads are reference-equal.
      // Equality does not depend on this, though, because Equals compares tags.
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return _unique_Immediately; }
    }
    /// <summary>When IsImmediately</summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsImmediately {
      // This is a type test, so it is also true for an _Immediately instance other than the shared
      // one.
      [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return this is global::KmEnvironment.When._Immediately; }
    }

    /// <summary>New After When</summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static global::KmEnvironment.When NewAfter(int item) { return new After(item); }
    /// <summary>When IsAfter</summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsAfter {
      // This is true for every After value, including After 0 and negative items.
      [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return this is global::KmEnvironment.When.After; }
    }
    /// <summary>When Tag</summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public int Tag {
      // Any value that is not After counts as tag 0. This ordering puts Immediately (0) before
      // every After (1) in CompareTo.
      [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return this is global::KmEnvironment.When.After ? 1 : 0; }
    }
    /// <summary>When __DebugDisplay</summary>
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal object __DebugDisplay() {
      // The DebuggerDisplay attributes call this method to render the value with F# structured
      // formatting.
      return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<global::KmEnvironment.When, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
    }
    /// <summary>When ToString()</summary>
    override public string ToString() {
      // The value is formatted with F# %A structured printing, so the output shows the case name
      // and, for After, its item.
      return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<global::KmEnvironment.When, string>, Microsoft.FSharp.Core.Unit, string, string, global::KmEnvironment.When>("%+A")).Invoke(this);
    }
    /// <summary>When CompareTo(When obj)</summary>
    public int CompareTo(global::KmEnvironment.When obj) {
      if (this is null) {
        return object.ReferenceEquals(obj, null) ? 0 : -1;
      } else {
        if (object.ReferenceEquals(obj, null)) {
          return 1;
        } else {
          int tag1 = this.Tag;
          int tag2 = obj.Tag;
          if (tag1 == tag2) {
            // When the tags are equal, After values compare by item. For example, After 3 against
            // After 7 gives -1. Two Immediately values always give 0.
            return tag1 is 1
                 ? global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<global::KmEnvironment.When.After>(this).item.CompareTo(global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<global::KmEnvironment.When.After>(obj).item)
               : 0;
          }
          else {
            // When the tags differ, the tag order decides. Immediately against After 0 compares 0
            // with 1 and gives -1, whatever the item is.
            return tag1.CompareTo(tag2);
          }
        }
      }
    }
    /// <summary>When CompareTo(obj)</summary>
    public int CompareTo(object obj) {
      // A non-When argument makes this cast throw InvalidCastException. A null argument casts to
      // null and then compares as smaller, giving 1.
      return CompareTo((global::KmEnvironment.When)obj);
    }
    /// <summary>When CompareTo(obj)</summary>
    public int CompareTo(object obj, System.Collections.IComparer comp) {
      // The cast comes before the null check. Null passes through it, but any other type throws
      // here.
      var x = (global::KmEnvironment.When)obj;
      if (this is null) {
        return object.ReferenceEquals(obj, null) ? 0 : -1;
      } else {
        if (object.ReferenceEquals(obj, null)) {
          return 1;
        } else {
          int tag1 = this.Tag;
          int tag2 = x.Tag;
          if (tag1 == tag2) {
            // The comparer argument is never consulted: items compare with int.CompareTo, so the
            // result matches CompareTo(When).
            return tag1 is 1
                 ? global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<global::KmEnvironment.When.After>(this).item.CompareTo(global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<global::KmEnvironment.When.After>(x).item)
               : 0;
          }
          else {
            return tag1.CompareTo(tag2);
          }
        }
      }
    }
    /// <summary>When GetHashCode(comp)</summary>
    public int GetHashCode(System.Collections.IEqualityComparer comp) {
      // The comparer argument plays no part in the hash, so every comparer yields the same value
      // for a given When.
      if (this is null) {
        return 0;
      } else {
        int hash;
        hash = 0;
        if (this is When.After) {
          var x = (global::KmEnvironment.When.After)this;
          hash = 1;
          // With hash set to 1, the mix adds (1<<6)+(1>>2) = 64 to the item, giving -1640531527 +
          // item + 64. For item 5 that is -1640531458. Arithmetic is unchecked by default in C#,
          // so a large item wraps around instead of throwing.
          hash = -1640531527 + (x.item + ((hash << 6) + (hash >> 2)));
          return hash;
        }
        // Only Immediately reaches this point, so it always hashes to 0.
        return this is global::KmEnvironment.When.After ? 1 : 0;
      }
    }
    /// <summary>When GetHashCode()</summary>
    sealed public override int GetHashCode() {
      // This is sealed and shares the comparer-based path, so HashSet and Dictionary use the same
      // hash that the structural interfaces see.
      return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>When Equals(When obj)</summary>
    public bool Equals(global::KmEnvironment.When obj, System.Collections.IEqualityComparer comp) {
      if (this is null) {
        return object.ReferenceEquals(obj, null);
      } else {
        if (object.ReferenceEquals(obj, null)) {
          return false;
        } else {
          int tag1 = this.Tag;
          int tag2 = obj.Tag;
          if (tag1 == tag2) {
            // The supplied comparer sees the two items as boxed ints. Two Immediately values are
            // equal without consulting it.
            return tag1 is 1
                 ? comp.Equals(global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<global::KmEnvironment.When.After>(this).item, global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<global::KmEnvironment.When.After>(obj).item)
               : true;
          }
          else {
            // Values with different tags are never equal, so Immediately never equals any After.
            return false;
          }
        }
      }
    }
    /// <summary>When Equals(obj)</summary>
    public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
      global::KmEnvironment.When that;
      // A null argument, or one of another type, gives false rather than throwing.
      return this is global::KmEnvironment.When && (that = obj as global::KmEnvironment.When) != null ? this.Equals(that, comp) : false;
    }
    /// <summary>When Equals(When obj)</summary>
    public bool Equals(global::KmEnvironment.When obj) {
      if (this is null) {
        return object.ReferenceEquals(obj, null);
      } else {
        if (object.ReferenceEquals(obj, null)) {
          return false;
        } else {
          int tag1 = this.Tag;
          int tag2 = obj.Tag;
          if (tag1 == tag2) {
            // Items are compared with F# generic equality, which for ints is plain value equality.
            // After 4 equals another After 4 even when the two are separate instances.
            return tag1 is 1
                 ? global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityER(global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<global::KmEnvironment.When.After>(this).item, global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<global::KmEnvironment.When.After>(obj).item)
               : true;
          }
          else {
            return false;
          }
        }
      }
    }
    /// <summary>When Equals(obj)</summary>
    sealed public override bool Equals(object obj) {
      global::KmEnvironment.When that;
      // This is sealed together with GetHashCode, so the case classes cannot override either one
      // and break the rule that equal values share a hash.
      return this is global::KmEnvironment.When && (that = obj as global::KmEnvironment.When) != null ? this.Equals(that) : false;
    }

    /// <summary>When internal class _Immediately</summary>
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(global::KmEnvironment.When.ImmediateCaseProxy))]
    [System.Runtime.CompilerServices.SpecialName] [System.Serializable]
    internal class _Immediately
      : global::KmEnvironment.When { [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::KmEnvironment.When))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal _Immediately() : base() { } }
    /// <summary>When After</summary>
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(global::KmEnvironment.When.AfterProxy))]
    [System.Runtime.CompilerServices.SpecialName] [System.Serializable]
    public class After
      : global::KmEnvironment.When {
      /// <summary>
      /// The payload of After is readonly and set only by the constructor, so an After value never
      /// changes after it is built. This is what keeps its hash and ordering stable inside
      /// collections.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly int item;
      /// <summary>
      /// The constructor is internal, so code outside the assembly builds After values through
      /// NewAfter.
      /// </summary>
      [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::KmEnvironment.When))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute] internal After(int item) : base() { this.item = item; }
      /// <summary>When After Item</summary>
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int Item { [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return this.item; } }
    }
    /// <summary>
    /// The debugger shows this proxy in place of an _Immediately value. Its only field is hidden
    /// from display, so the case appears with no members.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal class ImmediateCaseProxy {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::KmEnvironment.When._Immediately _obj;
      [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::KmEnvironment.When))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute] public ImmediateCaseProxy(global::KmEnvironment.When._Immediately obj) { this._obj = obj; }
    }
    /// <summary>
    /// The debugger shows this proxy for After values. It hides the wrapped object and exposes only
    /// Item, which reads the item field directly.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName] internal class AfterProxy {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::KmEnvironment.When.After _obj;
      [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::KmEnvironment.When))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute] public AfterProxy(global::KmEnvironment.When.After obj) { this._obj = obj; }
      /// <summary>When After Item</summary>
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int Item { [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return this._obj.item; } }
    }
  }
}
