/*
 * Models the kind of an import as one of two payload-free cases, ImportTypeCamera with tag 0 and
 * ImportTypeCode with tag 1. Each case comes from a static singleton, and equality, ordering and
 * hashing depend on the tag alone, so Camera sorts before Code.
 */
namespace JalriTro;

using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

[Serializable]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[DebuggerDisplay("{__DebugDisplay(),nq}")]
[CompilationMapping(SourceConstructFlags.SumType)]
public sealed class ImportType : IEquatable<ImportType>, IStructuralEquatable, IComparable<ImportType>, IComparable, IStructuralComparable
{
  /// <summary>
  /// Sole state of an instance; the two constructed values hold 0 and 1.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal readonly int _tag;
  /// <summary>
  /// Built once, so the static properties return the same objects on every read.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly ImportType _unique_ImportTypeCamera = new ImportType(0);
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static readonly ImportType _unique_ImportTypeCode = new ImportType(1);

  [DebuggerNonUserCode]
  internal ImportType(int _tag)
  {
    this._tag = _tag;
  }

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static ImportType ImportTypeCamera
  {
    [CompilationMapping(SourceConstructFlags.UnionCase, 0)] [DebuggerNonUserCode]
    get => ImportType._unique_ImportTypeCamera;
  }

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsImportTypeCamera
  {
    [DebuggerNonUserCode]
    get => this._tag == 0;
  }

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public static ImportType ImportTypeCode
  {
    [CompilationMapping(SourceConstructFlags.UnionCase, 1)] [DebuggerNonUserCode]
    get => ImportType._unique_ImportTypeCode;
  }

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public bool IsImportTypeCode
  {
    [DebuggerNonUserCode]
    get => this._tag == 1;
  }

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  [DebuggerNonUserCode]
  public int Tag
  {
    [DebuggerNonUserCode]
    get => this._tag;
  }

  [SpecialName]
  [DebuggerNonUserCode]
  internal object __DebugDisplay() =>
      ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ImportType, string>>(
          (PrintfFormat<FSharpFunc<ImportType, string>, Unit, string, string>)new
              PrintfFormat<FSharpFunc<ImportType, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);

  public override string ToString() =>
      ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ImportType, string>>(
          (PrintfFormat<FSharpFunc<ImportType, string>, Unit, string, string>)new
              PrintfFormat<FSharpFunc<ImportType, string>, Unit, string, string, ImportType>("%+A")).Invoke(this);

  /// <summary>
  /// Returns the tag difference, so Camera against Code gives 0 - 1 = -1; a null argument returns
  /// 1.
  /// </summary>
  [DebuggerNonUserCode]
  public int CompareTo(ImportType? obj)
  {
    if (this is ImportType)
    {
      return obj is not ImportType ? 1 : (this._tag == obj._tag ? 0 : this._tag - obj._tag);
    }
    return obj is not ImportType ? 0 : -1;
  }

  /// <summary>
  /// The cast lets null through, which then returns 1, but any object of another type throws
  /// InvalidCastException.
  /// </summary>
  [DebuggerNonUserCode]
  public int CompareTo(object? obj)
  {
    return this.CompareTo((ImportType?)obj);
  }

  [DebuggerNonUserCode]
  public int CompareTo(object obj, IComparer comp)
  {
    var iSO = (ImportType?)obj;
    if (this is ImportType)
    {
      return obj is not ImportType ? 1 : (this._tag == iSO!._tag ? 0 : this._tag - iSO._tag);
    }
    return obj is not ImportType ? 0 : -1;
  }

  /// <summary>
  /// The hash is the tag itself, 0 or 1, matching equality by tag.
  /// </summary>
  [DebuggerNonUserCode]
  public int GetHashCode(IEqualityComparer comp)
  {
    return this is ImportType ? this._tag : 0;
  }

  [DebuggerNonUserCode]
  public sealed override int GetHashCode()
  {
    return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
  }

  [DebuggerNonUserCode]
  public bool Equals(ImportType? obj, IEqualityComparer comp)
  {
    return this is ImportType ? obj is ImportType && this._tag == obj._tag : obj is not ImportType;
  }

  /// <summary>
  /// Uses an as-cast, so null or an object of another type compares unequal instead of throwing.
  /// </summary>
  [DebuggerNonUserCode]
  public bool Equals(object? obj, IEqualityComparer comp)
  {
    return this is ImportType isImportType && isImportType.Equals(obj as ImportType);
  }

  [DebuggerNonUserCode]
  public bool Equals(ImportType? obj)
  {
    return this is ImportType ? obj is ImportType && this._tag == obj._tag : obj is not ImportType;
  }

  /// <summary>
  /// Same as-cast approach: any non-ImportType argument yields false.
  /// </summary>
  [DebuggerNonUserCode]
  public sealed override bool Equals(object? obj)
  {
    return this.Equals(obj as ImportType);
  }
}
