/*
 * Models an immutable three-case union of actions: a ShowToast case carrying a Toast, an
 * InlineToast case carrying an InlineToastAction, and a SetIsMainWindowActive case carrying a
 * bool. Each case is a nested subclass with an internal constructor, so code outside the assembly
 * builds values only through the New* factories. Equality, hashing and ordering first derive a
 * case index (ShowToast 0, InlineToast 1, SetIsMainWindowActive 2, matching Tag) and compare
 * payloads only when the indexes match. The nested debug-view classes give the debugger a single
 * Item member for each case.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static EltaRio.Notifications;
using Microsoft.FSharp.Core;

namespace JalriTro
{
  /// <summary>
  /// The base class stores no tag field; the runtime subclass alone decides the case, so every
  /// member below branches on type tests.
  /// </summary>
  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public abstract class ToastAction : IEquatable<ToastAction>, IStructuralEquatable, IComparable<ToastAction>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Internal so that only the nested case classes in this assembly derive from the base.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (ToastAction))]
    [DebuggerNonUserCode]
    internal ToastAction()
    {
    }

    /// <summary>
    /// Each factory returns its case typed as the base class, so callers hold a ToastAction and
    /// branch with the Is* properties, Tag or type tests.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    [DebuggerNonUserCode]
    public static ToastAction NewShowToast(Toast item)
    {
      return (ToastAction) new ToastAction.ShowToast(item);
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsShowToast
    {
      [DebuggerNonUserCode] get => this is ToastAction.ShowToast;
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    [DebuggerNonUserCode]
    public static ToastAction NewInlineToast(InlineToastAction item)
    {
      return (ToastAction) new ToastAction.InlineToast(item);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsInlineToast
    {
      [DebuggerNonUserCode] get => this is ToastAction.InlineToast;
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
    [DebuggerNonUserCode]
    public static ToastAction NewSetIsMainWindowActive(bool item)
    {
      return (ToastAction) new ToastAction.SetIsMainWindowActive(item);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsSetIsMainWindowActive
    {
      [DebuggerNonUserCode] get => this is ToastAction.SetIsMainWindowActive;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public int Tag
    {
      [DebuggerNonUserCode]
      get
      {
        // Tests SetIsMainWindowActive first, then InlineToast, and falls back to 0 for anything
        // else; a SetIsMainWindowActive value yields 2 and a ShowToast value yields 0.
        return !(this is ToastAction.SetIsMainWindowActive) ? (!(this is ToastAction.InlineToast) ? 0 : 1) : 2;
      }
    }

    [DebuggerNonUserCode]
    [SpecialName]
    internal object __DebugDisplay()
    {
      // Feeds this value through an F# structured-format string so the debugger shows the case and
      // payload, using a different format string from ToString.
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ToastAction, string>>(new PrintfFormat<FSharpFunc<ToastAction, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
    }

    /// <summary>
    /// Formats with the F# structured "%+A" specifier, so the output comes from FSharp.Core
    /// printing rather than from any override on the payload types.
    /// </summary>
    public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ToastAction, string>>(new PrintfFormat<FSharpFunc<ToastAction, string>, Unit, string, string, ToastAction>("%+A")).Invoke(this);

    public int CompareTo(ToastAction obj)
    {
      // Treats null as the smallest value: null against null is 0, null against an instance is -1,
      // and an instance against null is 1.
      if (this == null)
        return obj != null ? -1 : 0;
      if (obj == null)
        return 1;
      // Recomputes the same 0/1/2 index that Tag returns, for both operands, so ordering is by
      // case first.
      int num1 = this is ToastAction.SetIsMainWindowActive ? 2 : (this is ToastAction.InlineToast ? 1 : 0);
      ToastAction toastAction = obj;
      int num2 = toastAction is ToastAction.SetIsMainWindowActive ? 2 : (toastAction is ToastAction.InlineToast ? 1 : 0);
      // Different cases return the index difference, for example a ShowToast against a
      // SetIsMainWindowActive gives 0 - 2 = -2, and the payloads are never consulted.
      if (num1 != num2)
        return num1 - num2;
      switch (this)
      {
        case ToastAction.InlineToast _:
          // Same case, so the cast of obj is valid; the payload is compared structurally through
          // FSharp.Core's generic comparer.
          return ((ToastAction.InlineToast) this).item.CompareTo((object) ((ToastAction.InlineToast) obj).item, LanguagePrimitives.GenericComparer);
        case ToastAction.SetIsMainWindowActive _:
          // Maps true to 1 and false to 0 and subtracts, so true against false gives 1, false
          // against true gives -1, and equal flags give 0.
          return (((ToastAction.SetIsMainWindowActive) this).item ? 1 : 0) - (((ToastAction.SetIsMainWindowActive) obj).item ? 1 : 0);
        default:
          return ((ToastAction.ShowToast) this).item.CompareTo((object) ((ToastAction.ShowToast) obj).item, LanguagePrimitives.GenericComparer);
      }
    }

    /// <summary>
    /// The cast throws InvalidCastException for any non-ToastAction argument, while a null argument
    /// passes the cast and yields 1.
    /// </summary>
    public int CompareTo(object obj) => this.CompareTo((ToastAction) obj);

    /// <summary>
    /// Same ordering as the typed CompareTo, except that the caller's comparer, not the generic
    /// one, is passed down to the payloads.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
      // Like the single-argument overload, a non-ToastAction obj makes this cast throw.
      ToastAction obj1 = (ToastAction) obj;
      if (this == null)
        return obj1 != null ? -1 : 0;
      if (obj1 == null)
        return 1;
      int num1 = this is ToastAction.SetIsMainWindowActive ? 2 : (this is ToastAction.InlineToast ? 1 : 0);
      ToastAction toastAction = obj1;
      int num2 = toastAction is ToastAction.SetIsMainWindowActive ? 2 : (toastAction is ToastAction.InlineToast ? 1 : 0);
      if (num1 != num2)
        return num1 - num2;
      switch (this)
      {
        case ToastAction.InlineToast _:
          InlineToastAction item1 = ((ToastAction.InlineToast) this).item;
          ToastAction.InlineToast inlineToast = (ToastAction.InlineToast) obj1;
          return item1.CompareTo((object) inlineToast.item, comp);
        case ToastAction.SetIsMainWindowActive _:
          bool item2 = ((ToastAction.SetIsMainWindowActive) this).item;
          ToastAction.SetIsMainWindowActive mainWindowActive = (ToastAction.SetIsMainWindowActive) obj1;
          // Spells out the bool ordering with explicit branches: true against false is 1, false
          // against true is -1, and equal flags are 0.
          if (item2)
            return mainWindowActive.item ? 0 : 1;
          return !mainWindowActive.item ? 0 : -1;
        default:
          Toast toast = ((ToastAction.ShowToast) this).item;
          ToastAction.ShowToast showToast = (ToastAction.ShowToast) obj1;
          return toast.CompareTo((object) showToast.item, comp);
      }
    }

    /// <summary>
    /// Seeds num with the case index, mixes it with shifts and a fixed offset, and adds the
    /// payload's hash, so equal payloads in different cases usually hash apart.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
      if (this == null)
        return 0;
      int num = 0;
      switch (this)
      {
        case ToastAction.InlineToast _:
          num = 1;
          // With num = 1, (1 << 6) + (1 >> 2) is 64, so the hash is the payload hash + 64 -
          // 1640531527; the sum wraps on overflow in the default unchecked context.
          num = ((ToastAction.InlineToast) this).item.GetHashCode(comp) + ((num << 6) + (num >> 2)) - 1640531527;
          break;
        case ToastAction.SetIsMainWindowActive _:
          num = 2;
          // With num = 2 the mix is 128, so true hashes to 1 + 128 - 1640531527 = -1640531398 and
          // false to -1640531399.
          num = (((ToastAction.SetIsMainWindowActive) this).item ? 1 : 0) + ((num << 6) + (num >> 2)) - 1640531527;
          break;
        default:
          // The ShowToast case keeps num at 0, so the mix contributes nothing and the hash is the
          // payload hash - 1640531527.
          num = ((ToastAction.ShowToast) this).item.GetHashCode(comp) + ((num << 6) + (num >> 2)) - 1640531527;
          break;
      }
      return num;
    }

    /// <summary>
    /// Delegates to the comparer-taking overload with FSharp.Core's generic equality comparer,
    /// which the payload's GetHashCode(IEqualityComparer) then receives.
    /// </summary>
    public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    /// <summary>
    /// Checks in the same order as CompareTo: null handling, then the case index, then the payload
    /// through the supplied comparer.
    /// </summary>
    public bool Equals(ToastAction obj, IEqualityComparer comp)
    {
      if (this == null)
        return obj == null;
      if (obj == null)
        return false;
      int num1 = this is ToastAction.SetIsMainWindowActive ? 2 : (this is ToastAction.InlineToast ? 1 : 0);
      ToastAction toastAction = obj;
      int num2 = toastAction is ToastAction.SetIsMainWindowActive ? 2 : (toastAction is ToastAction.InlineToast ? 1 : 0);
      // Values of different cases are never equal, whatever their payloads hold.
      if (num1 != num2)
        return false;
      switch (this)
      {
        case ToastAction.InlineToast _:
          InlineToastAction item1 = ((ToastAction.InlineToast) this).item;
          ToastAction.InlineToast inlineToast = (ToastAction.InlineToast) obj;
          return item1.Equals(inlineToast.item, comp);
        case ToastAction.SetIsMainWindowActive _:
          return ((ToastAction.SetIsMainWindowActive) this).item == ((ToastAction.SetIsMainWindowActive) obj).item;
        default:
          Toast toast = ((ToastAction.ShowToast) this).item;
          ToastAction.ShowToast showToast = (ToastAction.ShowToast) obj;
          return toast.Equals((object) showToast.item, comp);
      }
    }

    /// <summary>
    /// Returns false for null and for any object that is not a ToastAction, instead of throwing as
    /// CompareTo(object) does.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      ToastAction toastAction = obj as ToastAction;
      if (toastAction == null)
        return false;
      return this.Equals(toastAction, comp);
    }

    /// <summary>
    /// Mirrors the comparer overload but calls the payloads' own Equals methods, with no comparer
    /// passed down.
    /// </summary>
    public bool Equals(ToastAction obj)
    {
      if (this == null)
        return obj == null;
      if (obj == null)
        return false;
      int num1 = this is ToastAction.SetIsMainWindowActive ? 2 : (this is ToastAction.InlineToast ? 1 : 0);
      ToastAction toastAction = obj;
      int num2 = toastAction is ToastAction.SetIsMainWindowActive ? 2 : (toastAction is ToastAction.InlineToast ? 1 : 0);
      if (num1 != num2)
        return false;
      switch (this)
      {
        case ToastAction.InlineToast _:
          return ((ToastAction.InlineToast) this).item.Equals(((ToastAction.InlineToast) obj).item);
        case ToastAction.SetIsMainWindowActive _:
          return ((ToastAction.SetIsMainWindowActive) this).item == ((ToastAction.SetIsMainWindowActive) obj).item;
        default:
          return ((ToastAction.ShowToast) this).item.Equals(((ToastAction.ShowToast) obj).item);
      }
    }

    /// <summary>
    /// Sealed, so the case classes cannot replace this equality; a null or non-ToastAction argument
    /// gives false.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      ToastAction toastAction = obj as ToastAction;
      if (toastAction == null)
        return false;
      return this.Equals(toastAction);
    }

    /// <summary>
    /// Read-only case; item is assigned once in the internal constructor and exposed only through
    /// Item.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof (ShowToastDebugView))]
    public class ShowToast : ToastAction
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly Toast item;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (ToastAction))]
      [DebuggerNonUserCode]
      internal ShowToast(Toast item) => this.item = item;

      [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
      [DebuggerNonUserCode]
      public Toast Item
      {
        [DebuggerNonUserCode] get => this.item;
      }
    }

    /// <summary>
    /// Read-only case holding an InlineToastAction, set once in the internal constructor and
    /// exposed through Item.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof (InlineToastDebugView))]
    public class InlineToast : ToastAction
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly InlineToastAction item;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (ToastAction))]
      [DebuggerNonUserCode]
      internal InlineToast(InlineToastAction item) => this.item = item;

      [DebuggerNonUserCode]
      [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
      public InlineToastAction Item
      {
        [DebuggerNonUserCode] get => this.item;
      }
    }

    /// <summary>
    /// Read-only case holding one bool; CompareTo ranks true above false for this case.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof (SetIsMainWindowActiveDebugView))]
    public class SetIsMainWindowActive : ToastAction
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly bool item;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (ToastAction))]
      [DebuggerNonUserCode]
      internal SetIsMainWindowActive(bool item) => this.item = item;

      [DebuggerNonUserCode]
      [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
      public bool Item
      {
        [DebuggerNonUserCode] get => this.item;
      }
    }

    /// <summary>
    /// Named in ShowToast's DebuggerTypeProxy, so the debugger shows this class's Item in place of
    /// the hidden item field.
    /// </summary>
    [SpecialName]
    internal class ShowToastDebugView
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal ToastAction.ShowToast _obj;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (ToastAction))]
      [DebuggerNonUserCode]
      public ShowToastDebugView(ToastAction.ShowToast obj) => this._obj = obj;

      [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
      [DebuggerNonUserCode]
      public Toast Item
      {
        [DebuggerNonUserCode] get => this._obj.item;
      }
    }

    /// <summary>
    /// Proxy for InlineToast, reading the wrapped case's item field directly, which its internal
    /// access allows.
    /// </summary>
    [SpecialName]
    internal class InlineToastDebugView
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal ToastAction.InlineToast _obj;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (ToastAction))]
      [DebuggerNonUserCode]
      public InlineToastDebugView(ToastAction.InlineToast obj) => this._obj = obj;

      [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
      [DebuggerNonUserCode]
      public InlineToastAction Item
      {
        [DebuggerNonUserCode] get => this._obj.item;
      }
    }

    /// <summary>
    /// Proxy for SetIsMainWindowActive, showing the flag as Item while the field itself stays
    /// hidden from the debugger.
    /// </summary>
    [SpecialName]
    internal class SetIsMainWindowActiveDebugView
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal ToastAction.SetIsMainWindowActive _obj;

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (ToastAction))]
      [DebuggerNonUserCode]
      public SetIsMainWindowActiveDebugView(ToastAction.SetIsMainWindowActive obj) => this._obj = obj;

      [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
      [DebuggerNonUserCode]
      public bool Item
      {
        [DebuggerNonUserCode] get => this._obj.item;
      }
    }
  }
}
