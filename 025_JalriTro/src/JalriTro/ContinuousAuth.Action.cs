/*
 * Represents an action with two cases, Initialize and AuthorizeTimer, in the shape of an F# union.
 * Each case is one shared instance that differs only by an integer tag. Callers get the instances
 * through the static properties and test them with Tag or the Is properties. Equality, hashing and
 * ordering all reduce to comparing tags, so instances with the same tag are interchangeable and
 * Initialize sorts before AuthorizeTimer. Both text forms come from F# %A formatting.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;

namespace JalriTro
{
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class ContinuousAuthAction:
      IEquatable<ContinuousAuthAction>,
      IStructuralEquatable,
      IComparable<ContinuousAuthAction>,
      IComparable,
      IStructuralComparable
    {
      /// <summary>
      /// Tag 0 means Initialize and tag 1 means AuthorizeTimer; every equality, hash and ordering
      /// member reads only this field.
      /// </summary>
      internal readonly int _tag;
      public int Tag => _tag;

      /// <summary>
      /// Each case has exactly one instance, held here and handed out by the matching static
      /// property, so values of this type carry no other data.
      /// </summary>
      internal static readonly ContinuousAuthAction _unique_Initialize = new ContinuousAuthAction(0);
      internal static readonly ContinuousAuthAction _unique_AuthorizeTimer = new ContinuousAuthAction(1);

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ContinuousAuthAction))]
      [DebuggerNonUserCode]
      internal ContinuousAuthAction(int _tag)
      {
        this._tag = _tag;
      }

      [DebuggerNonUserCode]
      public static ContinuousAuthAction Initialize
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        [DebuggerNonUserCode]
        get
        {
          return ContinuousAuthAction._unique_Initialize;
        }
      }

      [DebuggerNonUserCode]
      public bool IsInitialize
      {
        [DebuggerNonUserCode]
        get
        {
          return this.Tag == 0;
        }
      }

      [DebuggerNonUserCode]
      public static ContinuousAuthAction AuthorizeTimer
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        [DebuggerNonUserCode]
        get
        {
          return ContinuousAuthAction._unique_AuthorizeTimer;
        }
      }

      [DebuggerNonUserCode]
      public bool IsAuthorizeTimer
      {
        [DebuggerNonUserCode]
        get
        {
          return this.Tag == 1;
        }
      }

      [DebuggerNonUserCode]
      internal object __DebugDisplay()
      {
        // The debugger display uses F# structured formatting with the "%+0.8A" format, while
        // ToString uses the plain "%+A" format.
        return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ContinuousAuthAction, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<ContinuousAuthAction, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
      }

      public override string ToString()
      {
        return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ContinuousAuthAction, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<ContinuousAuthAction, string>, Microsoft.FSharp.Core.Unit, string, string, ContinuousAuthAction>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Null sorts first; otherwise the result is the tag difference, e.g.
      /// Initialize.CompareTo(AuthorizeTimer) gives 0 - 1 = -1 and the reverse gives 1.
      /// </summary>
      public int CompareTo(ContinuousAuthAction obj)
      {
        if (this is null)
        {
          return obj is null ? 0 : -1;
        }
        if (obj is null)
        {
          return 1;
        }
        int _tag = this._tag;
        int _tag2 = obj._tag;
        if (_tag == _tag2)
        {
          return 0;
        }
        return _tag - _tag2;
      }

      public int CompareTo(object obj)
      {
        // The cast throws InvalidCastException when obj is a different type; a null obj casts to
        // null and compares as 1.
        return this.CompareTo((ContinuousAuthAction)obj);
      }

      /// <summary>
      /// The comparer is not consulted; ordering is the same tag difference as the typed overload.
      /// </summary>
      public int CompareTo(object obj, IComparer comp)
      {
        ContinuousAuthAction other = (ContinuousAuthAction)obj;
        if (this is null)
        {
          return other is null ? 0 : -1;
        }
        if (other is null)
        {
          return 1;
        }
        int _tag = this._tag;
        int _tag2 = other._tag;
        if (_tag == _tag2)
        {
          return 0;
        }
        return _tag - _tag2;
      }

      public int GetHashCode(IEqualityComparer comp)
      {
        if (this is null) { return 0; }
        // The hash is the tag itself (0 for Initialize, 1 for AuthorizeTimer), which agrees with
        // Equals comparing tags only.
        return this._tag;
      }

      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      public bool Equals(ContinuousAuthAction obj, IEqualityComparer comp)
      {
        if (this is null)
        {
          return obj is null;
        }
        if (obj is null)
        {
          return false;
        }
        return this._tag == obj._tag;
      }

      public bool Equals(object obj, IEqualityComparer comp)
      {
        // Unlike CompareTo(object), a null or foreign-typed argument yields false instead of
        // throwing.
        ContinuousAuthAction other = obj as ContinuousAuthAction;
        if (other != null)
        {
          return this.Equals(other, comp);
        }
        return false;
      }

      public bool Equals(ContinuousAuthAction obj)
      {
        if (this is null)
        {
          return obj is null;
        }
        if (obj is null)
        {
          return false;
        }
        // Two non-null instances are equal exactly when their tags match, regardless of reference
        // identity.
        return this._tag == obj._tag;
      }

      public sealed override bool Equals(object obj)
      {
        ContinuousAuthAction other = obj as ContinuousAuthAction;
        if (other != null)
        {
          return this.Equals(other);
        }
        return false;
      }
    }
}
