/*
 * Models an onboarding action as a closed union with six cases, told apart by an integer tag from
 * 0 to 5. The four cases without data are shared instances. GoToStep, which carries an
 * OnboardingStep, and SetSkip, which carries a bool, are nested subclasses. Callers get values
 * through the static properties and the New… factories, then branch on Tag or the Is… properties.
 * Equality, hashing and ordering all compare the tag first and only then the payload, so two
 * values of different cases are never equal and always order by tag.
 */
#pragma warning disable 1591

namespace JalriTro{
  /// <summary>
  /// The CompilationMapping attribute marks this class as an F# sum type, so F# code can
  /// pattern-match on it as a union. DebuggerDisplay routes the debugger's summary line through
  /// __DebugDisplay.
  /// </summary>
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
  [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
  [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
  [global::System.Serializable]
  public class OnboardingAction: global::System.IEquatable<JalriTro.OnboardingAction>, global::System.Collections.IStructuralEquatable, global::System.IComparable<JalriTro.OnboardingAction>, global::System.IComparable, global::System.Collections.IStructuralComparable
  {
    /// <summary>
    /// Case discriminator, fixed at construction: 0 Initialize, 1 GoToStep, 2 GoNext, 3 GoBack, 4
    /// Restart, 5 SetSkip. Every comparison and equality method reads it before looking at any
    /// payload.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// One shared instance per payload-free case. The matching static property always returns it,
    /// so repeated reads of Initialize yield the same reference.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly JalriTro.OnboardingAction _unique_Initialize = new JalriTro.OnboardingAction(0);

    /// <summary>
    /// Tag 2 rather than 1, because tag 1 belongs to GoToStep, which carries data and so has no
    /// shared instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly JalriTro.OnboardingAction _unique_GoNext = new JalriTro.OnboardingAction(2);

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly JalriTro.OnboardingAction _unique_GoBack = new JalriTro.OnboardingAction(3);

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly JalriTro.OnboardingAction _unique_Restart = new JalriTro.OnboardingAction(4);

    /// <summary>
    /// Internal, so code outside the assembly builds values only through the static properties and
    /// factories. Subclasses pass their own fixed tag here (1 or 5).
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.OnboardingAction))]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal OnboardingAction(int _tag)
    {
        this._tag = _tag;
    }

    /// <summary>
    /// The payload-free case properties each return a cached instance and never allocate.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static JalriTro.OnboardingAction Initialize
    {
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      { return JalriTro.OnboardingAction._unique_Initialize; }
    }

    /// <summary>
    /// The Is… properties test Tag, not the runtime type, so they also hold for the shared
    /// instances, which have no subclass of their own.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsInitialize
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      { return this.Tag == 0; }
    }

    /// <summary>
    /// Allocates a new GoToStep on every call and stores the given step as its payload. Two calls
    /// with equal steps give distinct objects that still compare equal through Equals.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static JalriTro.OnboardingAction NewGoToStep(JalriTro.OnboardingStep item)
    {
      return new JalriTro.OnboardingAction.GoToStep(item);
    }

    /// <summary>
    /// True exactly when the value is a GoToStep instance, since only that subclass passes tag 1 to
    /// the base constructor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsGoToStep
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      { return this.Tag == 1; }
    }

    /// <summary>
    /// GoNext, GoBack and Restart follow the same pattern as Initialize: the getter returns the
    /// cached instance for tags 2, 3 and 4.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static JalriTro.OnboardingAction GoNext
    {
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      { return JalriTro.OnboardingAction._unique_GoNext; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsGoNext
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      { return this.Tag == 2; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static JalriTro.OnboardingAction GoBack
    {
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      { return JalriTro.OnboardingAction._unique_GoBack; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsGoBack
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      { return this.Tag == 3; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static JalriTro.OnboardingAction Restart
    {
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      { return JalriTro.OnboardingAction._unique_Restart; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsRestart
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      { return this.Tag == 4; }
    }

    /// <summary>
    /// Allocates a new SetSkip with tag 5 that carries the given flag. Both true and false are
    /// valid payloads and are kept distinct by Equals, GetHashCode and CompareTo.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static JalriTro.OnboardingAction NewSetSkip(bool item)
    {
      return new JalriTro.OnboardingAction.SetSkip(item);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsSetSkip
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      { return this.Tag == 5; }
    }

    /// <summary>
    /// Public view of the discriminator. A switch on Tag is the cheapest way to branch on the case,
    /// because it avoids type tests.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public int Tag
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      get
      { return this._tag; }
    }

    /// <summary>
    /// Backs the DebuggerDisplay attribute on this class and its subclasses. It formats the value
    /// with F#'s structured %A printing, using a different format string from ToString.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal object __DebugDisplay()
    {
      return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<JalriTro.OnboardingAction, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<JalriTro.OnboardingAction, string>, global::Microsoft.FSharp.Core.Unit, string, string, JalriTro.OnboardingAction>("%+0.8A")).Invoke((JalriTro.OnboardingAction)this);
    }

    /// <summary>
    /// Produces F#'s structured %A text for the value, so case names and payloads appear as F#
    /// would print them.
    /// </summary>
    public override string ToString()
    {
      return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<JalriTro.OnboardingAction, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<JalriTro.OnboardingAction, string>, global::Microsoft.FSharp.Core.Unit, string, string, JalriTro.OnboardingAction>("%+A")).Invoke((JalriTro.OnboardingAction)this);
    }

    /// <summary>
    /// Orders first by tag, then by payload within the same case. A null argument sorts before any
    /// non-null value.
    /// </summary>
    public int CompareTo(JalriTro.OnboardingAction obj) {
      if (this == null) {
        return obj == null ? 0 : -1;
      }
      else {
        if (obj == null) {
          return 1;
        }
        else {
          // The difference of tags is the result when the cases differ. For example, GoNext (2)
          // against Restart (4) gives 2 − 4 = −2, so cases sort in tag order. With tags limited to
          // 0–5, the subtraction stays within −5 to 5.
          int num = this._tag;
          int num1 = obj._tag;
          int num2 = num - num1;
          if (num2 == 0) {
            // Equal tags mean both values are the same subclass, so the cast of obj cannot fail.
            // The step payloads are compared with F#'s generic comparer.
            if (this is JalriTro.OnboardingAction.GoToStep) {
              JalriTro.OnboardingAction.GoToStep goToStep = (JalriTro.OnboardingAction.GoToStep)this;
              JalriTro.OnboardingAction.GoToStep goToStep1 = (JalriTro.OnboardingAction.GoToStep)obj;
              global::System.Collections.IComparer genericComparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
              JalriTro.OnboardingStep item = goToStep.item;
              JalriTro.OnboardingStep obj1 = goToStep1.item;
              return item.CompareTo((object)obj1, genericComparer);
            }
            else if (this is JalriTro.OnboardingAction.SetSkip) {
              JalriTro.OnboardingAction.SetSkip setSkip = (JalriTro.OnboardingAction.SetSkip)this;
              JalriTro.OnboardingAction.SetSkip setSkip1 = (JalriTro.OnboardingAction.SetSkip)obj;
              global::System.Collections.IComparer genericComparer1 = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
              bool item1 = setSkip.item;
              bool obj2 = setSkip1.item;
              return (item1 ? 1 : 0) - (obj2 ? 1 : 0);
            }
            else {
              return 0;
            }
          }
          else {
            return num2;
          }
        }
      }
    }

    /// <summary>
    /// Casts before comparing, so any argument that is not an OnboardingAction throws
    /// InvalidCastException. A null argument passes the cast and sorts this value after it.
    /// </summary>
    public int CompareTo(object obj) {
      return this.CompareTo((JalriTro.OnboardingAction)obj);
    }

    /// <summary>
    /// Same ordering rules as the typed CompareTo, except that the caller's comparer, not F#'s
    /// generic one, is passed on to OnboardingStep comparison. This is the form structural
    /// comparison uses when the value sits inside tuples, arrays or records.
    /// </summary>
    public int CompareTo(object obj, global::System.Collections.IComparer comp) {
      JalriTro.OnboardingAction action = (JalriTro.OnboardingAction)obj;
      if (this == null) {
        return action == null ? 0 : -1;
      }
      else {
        if (action == null) {
          return 1;
        }
        else {
          int num = this._tag;
          int num1 = action._tag;
          int num2 = num - num1;
          if (num2 == 0) {
            if (this is JalriTro.OnboardingAction.GoToStep) {
              JalriTro.OnboardingAction.GoToStep goToStep = (JalriTro.OnboardingAction.GoToStep)this;
              JalriTro.OnboardingAction.GoToStep goToStep1 = (JalriTro.OnboardingAction.GoToStep)action;
              JalriTro.OnboardingStep item = goToStep.item;
              JalriTro.OnboardingStep obj1 = goToStep1.item;
              return item.CompareTo((object)obj1, comp);
            }
            else if (this is JalriTro.OnboardingAction.SetSkip) {
              JalriTro.OnboardingAction.SetSkip setSkip = (JalriTro.OnboardingAction.SetSkip)this;
              JalriTro.OnboardingAction.SetSkip setSkip1 = (JalriTro.OnboardingAction.SetSkip)action;
              bool item1 = setSkip.item;
              bool obj2 = setSkip1.item;
              return (item1 ? 1 : 0) - (obj2 ? 1 : 0);
            }
            else {
              return 0;
            }
          }
          else {
            return num2;
          }
        }
      }
    }

    /// <summary>
    /// Payload cases mix a fixed per-case number with the payload hash. Payload-free cases simply
    /// return their tag (Initialize 0, GoNext 2, GoBack 3, Restart 4), which is enough because each
    /// has one value.
    /// </summary>
    public int GetHashCode(global::System.Collections.IEqualityComparer comp) {
      if (this == null) {
        return 0;
      }
      else {
        if (this is JalriTro.OnboardingAction.GoToStep) {
          JalriTro.OnboardingAction.GoToStep goToStep = (JalriTro.OnboardingAction.GoToStep)this;
          // With num = 1, the shift term is (1 << 6) + (1 >> 2) = 64 + 0 = 64. The result is
          // −1640531527 + stepHash + 64, and the comparer is forwarded to the step's own hash.
          int num = 1;
          return -1640531527 + (goToStep.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
        }
        else if (this is JalriTro.OnboardingAction.SetSkip) {
          JalriTro.OnboardingAction.SetSkip setSkip = (JalriTro.OnboardingAction.SetSkip)this;
          // With num = 5, the shift term is 320 + 1 = 321. SetSkip true hashes to −1640531527 + 1
          // + 321 = −1640531205, and SetSkip false to −1640531206.
          int num = 5;
          return -1640531527 + ((setSkip.item ? 1 : 0) + ((num << 6) + (num >> 2)));
        }
        else {
          return this._tag;
        }
      }
    }

    /// <summary>
    /// Uses F#'s generic equality comparer, so the payload hashes here follow the same F#
    /// structural rules as Equals(object, comp) with that comparer.
    /// </summary>
    public sealed override int GetHashCode() {
      return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Structural equality: the tags must match, then the payloads must be equal. The step
    /// comparison is handed the caller's comparer, so nested values follow the same equality rules.
    /// </summary>
    public bool Equals(JalriTro.OnboardingAction obj, global::System.Collections.IEqualityComparer comp) {
      if (this == null) {
        return obj == null;
      }
      else {
        if (obj == null) {
          return false;
        }
        else {
          int num = this._tag;
          int num1 = obj._tag;
          if (num == num1) {
            // The tags already match, so obj is also a GoToStep and the cast is valid.
            if (this is JalriTro.OnboardingAction.GoToStep) {
              JalriTro.OnboardingAction.GoToStep goToStep = (JalriTro.OnboardingAction.GoToStep)this;
              JalriTro.OnboardingAction.GoToStep goToStep1 = (JalriTro.OnboardingAction.GoToStep)obj;
              JalriTro.OnboardingStep item = goToStep.item;
              JalriTro.OnboardingStep obj1 = goToStep1.item;
              return item.Equals((object)obj1, comp);
            }
            else if (this is JalriTro.OnboardingAction.SetSkip) {
              JalriTro.OnboardingAction.SetSkip setSkip = (JalriTro.OnboardingAction.SetSkip)this;
              JalriTro.OnboardingAction.SetSkip setSkip1 = (JalriTro.OnboardingAction.SetSkip)obj;
              return setSkip.item == setSkip1.item;
            }
            else {
              return true;
            }
          }
          else {
            return false;
          }
        }
      }
    }

    /// <summary>
    /// Returns false for null or for any object that is not an OnboardingAction, instead of
    /// throwing.
    /// </summary>
    public bool Equals(object obj, global::System.Collections.IEqualityComparer comp) {
      JalriTro.OnboardingAction action = this;
      return (object)action == null ? false : (obj is JalriTro.OnboardingAction && action.Equals((JalriTro.OnboardingAction)obj, comp));
    }

    /// <summary>
    /// Same tag-then-payload rule as the comparer overload. The difference is that GoToStep
    /// payloads are checked with the step's own Equals, without passing a comparer.
    /// </summary>
    public bool Equals(JalriTro.OnboardingAction obj) {
      if (this == null) {
        return obj == null;
      }
      else {
        if (obj == null) {
          return false;
        }
        else {
          int num = this._tag;
          int num1 = obj._tag;
          if (num == num1) {
            if (this is JalriTro.OnboardingAction.GoToStep) {
              JalriTro.OnboardingAction.GoToStep goToStep = (JalriTro.OnboardingAction.GoToStep)this;
              JalriTro.OnboardingAction.GoToStep goToStep1 = (JalriTro.OnboardingAction.GoToStep)obj;
              // Relies on OnboardingStep's Equals for the step itself. For SetSkip, the two flags
              // must be identical.
              return goToStep.item.Equals(goToStep1.item);
            }
            else if (this is JalriTro.OnboardingAction.SetSkip) {
              JalriTro.OnboardingAction.SetSkip setSkip = (JalriTro.OnboardingAction.SetSkip)this;
              JalriTro.OnboardingAction.SetSkip setSkip1 = (JalriTro.OnboardingAction.SetSkip)obj;
              return setSkip.item == setSkip1.item;
            }
            else {
              return true;
            }
          }
          else {
            return false;
          }
        }
      }
    }

    /// <summary>
    /// Type-tests before delegating, so null or an unrelated type yields false. It is sealed so
    /// subclasses cannot break the tag-first equality that GetHashCode relies on.
    /// </summary>
    public sealed override bool Equals(object obj) {
      return obj is JalriTro.OnboardingAction && this.Equals((JalriTro.OnboardingAction)obj);
    }

    /// <summary>
    /// Case 1: an action that names a target step. Its single payload is fixed at construction and
    /// exposed read-only through Item.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.Diagnostics.DebuggerTypeProxy(typeof(JalriTro.OnboardingAction.GoToStepProxy))]
    [global::System.Serializable]
    public class GoToStep: JalriTro.OnboardingAction
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly JalriTro.OnboardingStep item;

      [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.OnboardingAction))]
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal GoToStep(JalriTro.OnboardingStep item): base(1)
      {
        this.item = item;
      }

      /// <summary>
      /// The CompilationMapping arguments (1, 0) tie this property to field 0 of case 1, which lets
      /// F# pattern matching extract the step.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
      [global::System.Diagnostics.DebuggerNonUserCode]
      public JalriTro.OnboardingStep Item
      {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        { return this.item; }
      }
    }

    /// <summary>
    /// Case 5: an action that carries one boolean flag, fixed at construction and readable through
    /// Item.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.Diagnostics.DebuggerTypeProxy(typeof(JalriTro.OnboardingAction.SetSkipProxy))]
    [global::System.Serializable]
    public class SetSkip: JalriTro.OnboardingAction
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly bool item;

      [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.OnboardingAction))]
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal SetSkip(bool item): base(5)
      {
        this.item = item;
      }

      /// <summary>
      /// The arguments (5, 0) map this property to field 0 of case 5 for F# pattern matching.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5, 0)]
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool Item
      {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        { return this.item; }
      }
    }

    /// <summary>
    /// The debugger shows this proxy in place of a GoToStep instance, so the watch window lists
    /// only Item and hides the internal field.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    internal class GoToStepProxy
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      internal JalriTro.OnboardingAction.GoToStep _obj;

      [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.OnboardingAction))]
      [global::System.Diagnostics.DebuggerNonUserCode]
      public GoToStepProxy(JalriTro.OnboardingAction.GoToStep obj)
      {
        this._obj = obj;
      }

      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
      [global::System.Diagnostics.DebuggerNonUserCode]
      public JalriTro.OnboardingStep Item
      {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        { return this._obj.item; }
      }
    }

    /// <summary>
    /// The debugger proxy for SetSkip, showing the flag as Item. It reads the wrapped instance's
    /// field directly, so it always reflects that instance.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    internal class SetSkipProxy
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.Runtime.CompilerServices.CompilerGenerated]
      internal JalriTro.OnboardingAction.SetSkip _obj;

      [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(JalriTro.OnboardingAction))]
      [global::System.Diagnostics.DebuggerNonUserCode]
      public SetSkipProxy(JalriTro.OnboardingAction.SetSkip obj)
      {
        this._obj = obj;
      }

      [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5, 0)]
      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool Item
      {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        { return this._obj.item; }
      }
    }
  }
}

#pragma warning restore 1591
