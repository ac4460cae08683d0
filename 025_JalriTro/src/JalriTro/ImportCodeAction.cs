/*
 * Models an import code edit as one of five cases told apart by the integer _tag: Set with a
 * string, Append with a char, and the data-free DropLast, Reset and Filled. Set and Append are
 * nested subclasses built by NewSet and NewAppend, while the three bare cases come from static
 * singleton fields. Equality, hashing and ordering all check _tag first and look at the payload
 * only when tags match, so cases sort as Set, Append, DropLast, Reset, Filled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace JalriTro;

[Serializable]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[DebuggerDisplay("{__DebugDisplay(),nq}")]
[CompilationMapping(SourceConstructFlags.SumType)]
public class ImportCodeAction : IEquatable<ImportCodeAction>, System.Collections.IStructuralEquatable, IComparable<ImportCodeAction>, IComparable, System.Collections.IStructuralComparable
{
  /// <summary>
  /// Case number: 0 Set, 1 Append, 2 DropLast, 3 Reset, 4 Filled; every Is* property, comparison
  /// and hash reads it.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal readonly int _tag;
  /// <summary>
  /// The data-free cases are built once with tags 2 to 4, and their static properties return these
  /// same objects on every read.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly ImportCodeAction _unique_DropLast = new ImportCodeAction(2);
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly ImportCodeAction _unique_Reset = new ImportCodeAction(3);
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly ImportCodeAction _unique_Filled = new ImportCodeAction(4);

  /// <summary>
  /// The tag passed in must match the case the object stands for, since comparisons cast on it; Set
  /// and Append pass 0 and 1.
  /// </summary>
  [DebuggerNonUserCode]
  internal ImportCodeAction(int _tag) { this._tag = _tag; }
  /// <summary>
  /// A null string is stored as given; it later hashes to the bare constant and sorts ordinally
  /// before any non-null string.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
  [DebuggerNonUserCode]
  public static ImportCodeAction NewSet(string item) => new ImportCodeAction.Set(item);
  [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
  public bool IsSet { [DebuggerNonUserCode] get => _tag == 0; }
  /// <summary>
  /// Each call allocates a new Append, so two appends of the same char are equal by Equals yet
  /// distinct objects.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
  [DebuggerNonUserCode]
  public static ImportCodeAction NewAppend(char item) => new ImportCodeAction.Append(item);
  [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
  public bool IsAppend { [DebuggerNonUserCode] get => _tag == 1; }
  [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
  public static ImportCodeAction DropLast
  {
    [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
    [DebuggerNonUserCode]
    get => _unique_DropLast;
  }
  [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
  public bool IsDropLast { [DebuggerNonUserCode] get => _tag == 2; }
  [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
  public static ImportCodeAction Reset
  {
    [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
    [DebuggerNonUserCode]
    get => _unique_Reset;
  }
  [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
  public bool IsReset { [DebuggerNonUserCode] get => _tag == 3; }
  [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
  public static ImportCodeAction Filled
  {
    [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
    [DebuggerNonUserCode]
    get => _unique_Filled;
  }
  [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
  public bool IsFilled { [DebuggerNonUserCode] get => _tag == 4; }
  [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
  public int Tag { [DebuggerNonUserCode] get => _tag; }
  [SpecialName, DebuggerNonUserCode]
  internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ImportCodeAction, string>>((PrintfFormat<FSharpFunc<ImportCodeAction, string>, Unit, string, string>) new PrintfFormat<FSharpFunc<ImportCodeAction, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
  public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ImportCodeAction, string>>((PrintfFormat<FSharpFunc<ImportCodeAction, string>, Unit, string, string>) new PrintfFormat<FSharpFunc<ImportCodeAction, string>, Unit, string, string, ImportCodeAction>("%+A")).Invoke(this);
  /// <summary>
  /// Orders by tag difference first, so Set (0) against Filled (4) gives -4 and callers should use
  /// only the sign. A null argument returns 1.
  /// </summary>
  public int CompareTo(ImportCodeAction? obj)
  {
    if (this is not ImportCodeAction importCodeAction)
      return obj is not ImportCodeAction ? 0 : -1;
    if (!(obj is ImportCodeAction importCodeAction1))
      return 1;
    int num1 = importCodeAction._tag;
    int num2 = importCodeAction1._tag;
    if (num1 != num2)
      return num1 - num2;
    // Tags are equal at this point, so casting both sides to the same nested class holds for tags
    // 0 and 1.
    switch (this.Tag)
    {
      case 0:
        ImportCodeAction.Set set1 = (ImportCodeAction.Set) this;
        ImportCodeAction.Set set2 = (ImportCodeAction.Set) importCodeAction1;
        return string.CompareOrdinal(set1.item, set2.item);
      case 1:
        ImportCodeAction.Append append1 = (ImportCodeAction.Append) this;
        ImportCodeAction.Append append2 = (ImportCodeAction.Append) importCodeAction1;
        char item1 = append1.item;
        char item2 = append2.item;
        // Yields -1, 0 or 1: for 'a' (97) against 'b' (98) this is 0 - 1 = -1.
        return ((int) item1 > (int) item2 ? 1 : 0) - ((int) item1 < (int) item2 ? 1 : 0);
      // DropLast, Reset and Filled carry no data, so a matching tag means equal.
      default:
        return 0;
    }
  }
  public int CompareTo(object obj) => this.CompareTo((ImportCodeAction) obj);
  /// <summary>
  /// The comparer is never consulted; the ordering matches the typed CompareTo.
  /// </summary>
  public int CompareTo(object obj, System.Collections.IComparer comp)
  {
    ImportCodeAction other = (ImportCodeAction) obj;
    if (this is not ImportCodeAction importCodeAction)
      return obj is not ImportCodeAction ? 0 : -1;
    if (!(obj is ImportCodeAction importCodeAction1))
      return 1;
    int num1 = importCodeAction._tag;
    int num2 = other._tag;
    if (num1 != num2)
      return num1 - num2;
    switch (this.Tag)
    {
      case 0:
        ImportCodeAction.Set set1 = (ImportCodeAction.Set) this;
        ImportCodeAction.Set set2 = (ImportCodeAction.Set) other;
        return string.CompareOrdinal(set1.item, set2.item);
      case 1:
        ImportCodeAction.Append append1 = (ImportCodeAction.Append) this;
        ImportCodeAction.Append append2 = (ImportCodeAction.Append) other;
        return ((int) append1.item > (int) append2.item ? 1 : 0) - ((int) append1.item < (int) append2.item ? 1 : 0);
      default:
        return 0;
    }
  }
  /// <summary>
  /// Mixes the case number into the payload hash; the comparer argument is unused.
  /// </summary>
  public int GetHashCode(System.Collections.IEqualityComparer comp)
  {
    if (this is not ImportCodeAction)
      return 0;
    int num;
    switch (this.Tag)
    {
      // With num 0 the shift terms vanish, so the result is -1640531527 plus the string hash, or
      // the constant alone for a null item.
      case 0:
        ImportCodeAction.Set set = (ImportCodeAction.Set) this;
        num = 0;
        int hashCode;
        string? item = set.item;
        hashCode = item == null ? 0 : item.GetHashCode();
        return -1640531527 + (hashCode + ((num << 6) + (num >> 2)));
      case 1:
        ImportCodeAction.Append append = (ImportCodeAction.Append) this;
        num = 1;
        char ch = append.item;
        // Copies the char into both 16-bit halves: 'A' (65) gives 4259905, plus (1<<6)+(1>>2) = 64
        // makes 4259969, and adding the constant gives -1636271558.
        int num1 = (int) ch | (int) ch << 16;
        return -1640531527 + (num1 + ((num << 6) + (num >> 2)));
      // Bare cases hash to their tag, 2, 3 or 4, in line with equality by tag alone.
      default:
        return this._tag;
    }
  }
  /// <summary>
  /// Routing through the structural overload keeps both hash methods identical, so hashed keys
  /// agree with Equals.
  /// </summary>
  [DebuggerNonUserCode]
  public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
  /// <summary>
  /// A null argument returns false. Set items use string equality, where two null items are equal,
  /// and Append compares char codes; the comparer is ignored.
  /// </summary>
  public bool Equals(ImportCodeAction? obj, System.Collections.IEqualityComparer comp)
  {
    if (this is not ImportCodeAction importCodeAction)
      return !(obj is ImportCodeAction);
    if (!(obj is ImportCodeAction importCodeAction1))
      return false;
    int num1 = importCodeAction._tag;
    int num2 = importCodeAction1._tag;
    if (num1 != num2)
      return false;
    switch (this.Tag)
    {
      case 0:
        ImportCodeAction.Set set1 = (ImportCodeAction.Set) this;
        ImportCodeAction.Set set2 = (ImportCodeAction.Set) importCodeAction1;
        return string.Equals(set1.item, set2.item);
      case 1:
        ImportCodeAction.Append append1 = (ImportCodeAction.Append) this;
        ImportCodeAction.Append append2 = (ImportCodeAction.Append) importCodeAction1;
        return (int) append1.item == (int) append2.item;
      default:
        return true;
    }
  }
  public bool Equals(object? obj, System.Collections.IEqualityComparer comp) => obj is ImportCodeAction obj1 && this.Equals(obj1, comp);
  public bool Equals(ImportCodeAction? obj)
  {
    if (this is not ImportCodeAction importCodeAction)
      return !(obj is ImportCodeAction);
    if (!(obj is ImportCodeAction importCodeAction1))
      return false;
    int num1 = importCodeAction._tag;
    int num2 = importCodeAction1._tag;
    if (num1 != num2)
      return false;
    switch (this.Tag)
    {
      case 0:
        ImportCodeAction.Set set1 = (ImportCodeAction.Set) this;
        ImportCodeAction.Set set2 = (ImportCodeAction.Set) importCodeAction1;
        return string.Equals(set1.item, set2.item);
      case 1:
        ImportCodeAction.Append append1 = (ImportCodeAction.Append) this;
        ImportCodeAction.Append append2 = (ImportCodeAction.Append) importCodeAction1;
        return (int) append1.item == (int) append2.item;
      default:
        return true;
    }
  }

  [DebuggerNonUserCode]
  public sealed override bool Equals(object? obj) => obj is ImportCodeAction obj1 && this.Equals(obj1);

  /// <summary>
  /// Case 0: the constructor stores the string once and passes tag 0 to the base.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
  [Serializable]
  [DebuggerTypeProxy(typeof (SetDebugProxy))]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [SpecialName]
  public class Set : ImportCodeAction
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly string item;

    [DebuggerNonUserCode]
    internal Set(string item)
      : base(0)
    {
      this.item = item;
    }

    [CompilationMapping(SourceConstructFlags.Field, 0, 0), DebuggerNonUserCode]
    public string Item => this.item;
  }

  [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
  [Serializable]
  [DebuggerTypeProxy(typeof (AppendDebugProxy))]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [SpecialName]
  public class Append : ImportCodeAction
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly char item;

    [DebuggerNonUserCode]
    internal Append(char item)
      : base(1)
    {
      this.item = item;
    }

    [CompilationMapping(SourceConstructFlags.Field, 1, 0), DebuggerNonUserCode]
    public char Item => this.item;
  }

  /// <summary>
  /// Named by the DebuggerTypeProxy on Set, it shows just the Item payload in the debugger.
  /// </summary>
  [SpecialName]
  internal class SetDebugProxy
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal ImportCodeAction.Set _obj;

    [DebuggerNonUserCode]
    public SetDebugProxy(ImportCodeAction.Set obj) => this._obj = obj;

    [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
    [DebuggerNonUserCode]
    public string Item => this._obj.item;
  }

  [SpecialName]
  internal class AppendDebugProxy
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal ImportCodeAction.Append _obj;

    [DebuggerNonUserCode]
    public AppendDebugProxy(ImportCodeAction.Append obj) => this._obj = obj;

    [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
    [DebuggerNonUserCode]
    public char Item => this._obj.item;
  }
}
