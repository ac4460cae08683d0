/*
 * Defines two closed sets of named cases, usable from C# and F#: a three-case feature-flag type
 * and a six-case credential-kind type. Each case exists as one shared static instance reached
 * through a static property, and each instance carries nothing but an integer tag. Equality,
 * ordering and hashing all work on that tag alone, so two instances with the same tag behave the
 * same in sets, dictionaries and sorts. The Is* properties let a caller test which case it holds
 * without comparing references.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Reflection;
using Newtonsoft.Json.Linq;

namespace EltaRio
{
  /// <summary>
  /// An F# union of three cases, kept as a class with a tag so that F# reflection, through the
  /// SumType mapping, can treat it as a union. Cases follow their tag order: PgpEnabled is 0,
  /// SecureFleetEnabled is 1 and FemtoWebserver is 2.
  /// </summary>
  [global::System.Serializable]
  [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
  [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
  public sealed class OptimizelyFlag : global::System.IEquatable<OptimizelyFlag>, global::System.Collections.IStructuralEquatable, global::System.IComparable<OptimizelyFlag>, global::System.IComparable, global::System.Collections.IStructuralComparable
  {
    /// <summary>
    /// The only per-instance state, and the key for every comparison, equality test and hash below;
    /// it is readonly, so a case never changes after it is built.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// One shared instance per case, created when the type initialises; the public case properties
    /// hand out these objects rather than building new ones.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly OptimizelyFlag _unique_PgpEnabled = new OptimizelyFlag(0);

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly OptimizelyFlag _unique_SecureFleetEnabled = new OptimizelyFlag(1);

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly OptimizelyFlag _unique_FemtoWebserver = new OptimizelyFlag(2);



    /// <summary>
    /// Internal, so only code in this assembly can make instances, and it does not check the tag.
    /// An instance built with tag 1 still equals the SecureFleetEnabled singleton, because equality
    /// goes by tag, not by reference. DynamicDependency keeps this type's fields, properties and
    /// nested types through trimming, since F# reflection reaches them by name.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(OptimizelyFlag))]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal OptimizelyFlag(int _tag)
    {
      this._tag = _tag;
    }

    /// <summary>
    /// The UnionCase mapping on the getter ties this property to case 0 for F# reflection.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static OptimizelyFlag PgpEnabled
    {
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return OptimizelyFlag._unique_PgpEnabled;
      }
    }

    /// <summary>
    /// Tests the tag, not the reference, so it is also true for any other instance created with tag
    /// 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsPgpEnabled
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return this.Tag == 0;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static OptimizelyFlag SecureFleetEnabled
    {
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return OptimizelyFlag._unique_SecureFleetEnabled;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsSecureFleetEnabled
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return this.Tag == 1;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static OptimizelyFlag FemtoWebserver
    {
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return OptimizelyFlag._unique_FemtoWebserver;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsFemtoWebserver
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return this.Tag == 2;
      }
    }

    /// <summary>
    /// Exposes the raw case number (0 to 2 for the singletons); callers can switch on it instead of
    /// chaining the Is* tests.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public int Tag
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      {
        return this._tag;
      }
    }

    /// <summary>
    /// Backs the DebuggerDisplay attribute on the class, so a debugger shows the case through F#'s
    /// %A formatting instead of the type name.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal object __DebugDisplay()
    {
      return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<OptimizelyFlag, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<OptimizelyFlag, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
    }

    /// <summary>
    /// Uses F#'s structured %A printer, which renders a case of a field-less union by its case
    /// name, for example "FemtoWebserver".
    /// </summary>
    public override string ToString()
    {
      return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<OptimizelyFlag, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<OptimizelyFlag, string>, global::Microsoft.FSharp.Core.Unit, string, string, OptimizelyFlag>("%+A")).Invoke(this);
    }

    /// <summary>
    /// Orders cases by tag, with null below any case. Two nulls give 0, and a null argument against
    /// a case gives 1.
    /// </summary>
    public int CompareTo(OptimizelyFlag obj)
    {
      if (this == null)
      {
        return obj == null ? 0 : -1;
      }
      if (obj == null)
      {
        return 1;
      }
      OptimizelyFlag optimizelyFlag = this;
      int num = optimizelyFlag._tag;
      OptimizelyFlag optimizelyFlag2 = obj;
      int num2 = optimizelyFlag2._tag;
      if (num == num2)
      {
        return 0;
      }
      // The result is the signed difference of the tags rather than -1 or 1. For example,
      // PgpEnabled against FemtoWebserver gives 0 - 2 = -2, and the reverse gives 2. Callers
      // should test only the sign.
      return num - num2;
    }

    /// <summary>
    /// The cast throws InvalidCastException for an object of another type. A null argument casts to
    /// null and so gives 1.
    /// </summary>
    public int CompareTo(object obj)
    {
      return this.CompareTo((OptimizelyFlag)obj);
    }

    /// <summary>
    /// The IStructuralComparable form ignores the comparer, because there are no fields to hand it
    /// to. It returns the same tag difference as the typed overload, here without the equal-tag
    /// shortcut, which gives 0 anyway.
    /// </summary>
    public int CompareTo(object obj, global::System.Collections.IComparer comp)
    {
      OptimizelyFlag obj2 = (OptimizelyFlag)obj;
      
      if (this == null)
      {
        return obj2 == null ? 0 : -1;
      }
      
      if (obj2 == null)
      {
        return 1;
      }
      OptimizelyFlag optimizelyFlag = this;
      int num = optimizelyFlag._tag;
      
      OptimizelyFlag optimizelyFlag2 = obj2;
      int num2 = optimizelyFlag2._tag;
      return num - num2;
    }

    /// <summary>
    /// The hash is the tag itself, so the three singletons hash to 0, 1 and 2. The comparer is
    /// unused because nothing but the tag takes part.
    /// </summary>
    public int GetHashCode(global::System.Collections.IEqualityComparer comp)
    {
      return this != null ? 
        this._tag 
        :  
        0;
    }

    /// <summary>
    /// Goes through the comparer overload with F#'s generic equality comparer so that both hashing
    /// paths give the same value.
    /// </summary>
    public sealed override int GetHashCode()
    {
      return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Equal exactly when both are null, or both are non-null with the same tag; the comparer is
    /// not consulted.
    /// </summary>
    public bool Equals(OptimizelyFlag obj, global::System.Collections.IEqualityComparer comp)
    {
      if (this == null)
      {
        return obj == null;
      }
      if (obj == null)
      {
        return false;
      }
      return this._tag == obj._tag;
    }

    /// <summary>
    /// The `as` cast turns both null and an object of another type into null, so either gives false
    /// here, even though the typed overload treats null against null as equal.
    /// </summary>
    public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
    {
      OptimizelyFlag optimizelyFlag = this;
      
      OptimizelyFlag optimizelyFlag2 = obj as OptimizelyFlag;
      if (optimizelyFlag2 != null)
      {
        OptimizelyFlag optimizelyFlag3 = optimizelyFlag2;
        return optimizelyFlag.Equals(optimizelyFlag3, comp);
      }
      return false;
    }

    /// <summary>
    /// Same tag rule as the comparer overload, kept for IEquatable so that generic collections
    /// avoid the object path.
    /// </summary>
    public bool Equals(OptimizelyFlag obj)
    {
      if (this == null)
      {
        return obj == null;
      }
      if (obj == null)
      {
        return false;
      }
      return this._tag == obj._tag;
    }

    /// <summary>
    /// Sealed together with GetHashCode so that equality and hash stay tied to the tag in any use
    /// of this type.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      OptimizelyFlag optimizelyFlag = obj as OptimizelyFlag;
      if (optimizelyFlag != null)
      {
        OptimizelyFlag optimizelyFlag2 = optimizelyFlag;
        return this.Equals(optimizelyFlag2);
      }
      return false;
    }
  }

  /// <summary>
  /// A six-case union of the same shape as the flag type, with tags running from Unknown as 0
  /// through Import 1, Registration 2, Device 3 and Delegate 4 to ExportV3 as 5. Sorting a list of
  /// these puts them in that order.
  /// </summary>
  [global::System.Serializable]
  [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
[global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
public sealed class BindCredentialType : global::System.IEquatable<BindCredentialType>, global::System.Collections.IStructuralEquatable, global::System.IComparable<BindCredentialType>, global::System.IComparable, global::System.Collections.IStructuralComparable
{
  /// <summary>
  /// The case number, and the only field taking part in equality, ordering and hashing.
  /// </summary>
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly int _tag;

  /// <summary>
  /// Unknown holds tag 0, so it sorts first and hashes to 0, the same hash value that the null
  /// branch of GetHashCode(comp) yields.
  /// </summary>
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  internal static readonly BindCredentialType _unique_Unknown = new BindCredentialType(0);

  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  internal static readonly BindCredentialType _unique_Import = new BindCredentialType(1);

  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  internal static readonly BindCredentialType _unique_Registration = new BindCredentialType(2);

  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  internal static readonly BindCredentialType _unique_Device = new BindCredentialType(3);

  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  internal static readonly BindCredentialType _unique_Delegate = new BindCredentialType(4);

  /// <summary>
  /// The highest tag; the Is* properties are false for every one of them on an instance made with a
  /// tag above 5.
  /// </summary>
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  internal static readonly BindCredentialType _unique_ExportV3 = new BindCredentialType(5);


  
  /// <summary>
  /// The constructor does not check its argument. Equality by tag means an instance made here with
  /// tag 3 is treated as Device everywhere except in reference checks.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(BindCredentialType))]
  [global::System.Diagnostics.DebuggerNonUserCode]
  internal BindCredentialType(int _tag)
  {
    this._tag = _tag;
  }

  /// <summary>
  /// Each case property returns its cached singleton, so repeated reads give the same object and
  /// reference equality also holds between them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  public static BindCredentialType Unknown
  {
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    get
    {
      return BindCredentialType._unique_Unknown;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  public bool IsUnknown
  {
    [global::System.Diagnostics.DebuggerNonUserCode]
    get
    {
      return this.Tag == 0;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  public static BindCredentialType Import
  {
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    get
    {
      return BindCredentialType._unique_Import;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  public bool IsImport
  {
    [global::System.Diagnostics.DebuggerNonUserCode]
    get
    {
      return this.Tag == 1;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  public static BindCredentialType Registration
  {
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    get
    {
      return BindCredentialType._unique_Registration;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  public bool IsRegistration
  {
    [global::System.Diagnostics.DebuggerNonUserCode]
    get
    {
      return this.Tag == 2;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  public static BindCredentialType Device
  {
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    get
    {
      return BindCredentialType._unique_Device;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  public bool IsDevice
  {
    [global::System.Diagnostics.DebuggerNonUserCode]
    get
    {
      return this.Tag == 3;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  public static BindCredentialType Delegate
  {
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    get
    {
      return BindCredentialType._unique_Delegate;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  public bool IsDelegate
  {
    [global::System.Diagnostics.DebuggerNonUserCode]
    get
    {
      return this.Tag == 4;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  public static BindCredentialType ExportV3
  {
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    get
    {
      return BindCredentialType._unique_ExportV3;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  public bool IsExportV3
  {
    [global::System.Diagnostics.DebuggerNonUserCode]
    get
    {
      return this.Tag == 5;
    }
  }

  /// <summary>
  /// Ranges 0 to 5 for the defined cases; IsUnknown through IsExportV3 each compare this against
  /// one fixed number.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
  public int Tag
  {
    [global::System.Diagnostics.DebuggerNonUserCode]
    get
    {
      return this._tag;
    }
  }

  /// <summary>
  /// Used only by the DebuggerDisplay attribute for the debugger's one-line view of a value.
  /// </summary>
  [global::System.Runtime.CompilerServices.SpecialName]
  [global::System.Diagnostics.DebuggerNonUserCode]
  internal object __DebugDisplay()
  {
    return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<BindCredentialType, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<BindCredentialType, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
  }

  /// <summary>
  /// Prints the case name through F#'s %A formatting, for example "Registration" rather than its
  /// tag 2.
  /// </summary>
  public override string ToString()
  {
    return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<BindCredentialType, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<BindCredentialType, string>, global::Microsoft.FSharp.Core.Unit, string, string, BindCredentialType>("%+A")).Invoke(this);
  }

  /// <summary>
  /// Null sorts below every case, and two nulls compare equal. Otherwise the result comes from the
  /// tags.
  /// </summary>
  public int CompareTo(BindCredentialType obj)
  {
    if (this == null)
    {
      return obj == null ? 0 : -1;
    }
    if (obj == null)
    {
      return 1;
    }
    BindCredentialType bind_CredentialType = this;
    int tag = bind_CredentialType._tag;
    
    BindCredentialType bind_CredentialType2 = obj;
    int tag2 = bind_CredentialType2._tag;
    if (tag == tag2)
    {
      return 0;
    }
    // Returns the gap between the tags. ExportV3 against Import gives 5 - 1 = 4, and Unknown
    // against Delegate gives 0 - 4 = -4. Only the sign carries meaning.
    return tag - tag2;
  }

  /// <summary>
  /// Used by non-generic sorting such as ArrayList.Sort; an argument of another type makes the cast
  /// throw.
  /// </summary>
  public int CompareTo(object obj)
  {
    return this.CompareTo((BindCredentialType)obj);
  }

  /// <summary>
  /// Casts first, so a wrong-typed argument throws before any null test, and a null argument gives
  /// 1. The supplied comparer is not used.
  /// </summary>
  public int CompareTo(object obj, global::System.Collections.IComparer comp)
  {
    BindCredentialType obj2 = (BindCredentialType)obj;

    if (this == null)
    {
      return obj2 == null ? 0 : -1;
    }

    if (obj2 == null)
    {
      return 1;
    }
    BindCredentialType bind_CredentialType = this;
    int tag = bind_CredentialType._tag;

    BindCredentialType bind_CredentialType2 = obj2;
    int tag2 = bind_CredentialType2._tag;
    // Subtracting tags that all lie in 0 to 5 cannot overflow, and equal tags give 0 without a
    // separate check.
    return tag - tag2;
  }

  /// <summary>
  /// Hashes to the tag, so each of the six cases lands on its own bucket value from 0 to 5.
  /// </summary>
  public int GetHashCode(global::System.Collections.IEqualityComparer comp)
  {
    return this != null ? this._tag : 0;
  }

  /// <summary>
  /// Delegates to the structural overload with F#'s generic comparer, keeping one hash rule for
  /// both C# and F# callers.
  /// </summary>
  public sealed override int GetHashCode()
  {
    return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
  }

  /// <summary>
  /// Compares only tags once both sides are known non-null; two nulls count as equal.
  /// </summary>
  public bool Equals(BindCredentialType obj, global::System.Collections.IEqualityComparer comp)
  {
    if (this == null)
    {
      return obj == null;
    }
    if (obj == null)
    {
      return false;
    }
    return this._tag == obj._tag;
  }

  /// <summary>
  /// Anything that is not a BindCredentialType, null included, is unequal; a match forwards to the
  /// typed comparer overload.
  /// </summary>
  public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
  {
    BindCredentialType bind_CredentialType = this;
    BindCredentialType bind_CredentialType2 = obj as BindCredentialType;
    if (bind_CredentialType2 != null)
    {
      BindCredentialType obj2 = bind_CredentialType2;
      return bind_CredentialType.Equals(obj2, comp);
    }
    return false;
  }

  /// <summary>
  /// The IEquatable form that generic collections call directly; it uses the same tag test as the
  /// comparer overload.
  /// </summary>
  public bool Equals(BindCredentialType obj)
  {
    if (this == null)
    {
      return obj == null;
    }
    if (obj == null)
    {
      return false;
    }
    return this._tag == obj._tag;
  }

  /// <summary>
  /// Funnels object equality into the typed overload after an `as` cast, so a boxed case compares
  /// by tag just as a typed one does.
  /// </summary>
  public sealed override bool Equals(object obj)
  {
    BindCredentialType bind_CredentialType = obj as BindCredentialType;
    if (bind_CredentialType != null)
    {
      BindCredentialType obj2 = bind_CredentialType;
      return this.Equals(obj2);
    }
    return false;
  }
}
}
