  /*
   * Represents a closed set of eight action cases as one base class with a tag field, plus one
   * nested subclass for each case that carries data. The layout follows the F# union shape that
   * FSharp.Core reads through the CompilationMapping attributes. Callers build values through the
   * New* factories or the shared Cancel instance, then branch on Tag or the Is* properties and
   * cast to the nested case class to read its Item fields. Equality and hashing switch on the tag
   * first and then compare or mix that case's fields, so two values are equal only when both tag
   * and payload match. Nested debug-view classes and the display helpers control how values appear
   * in a debugger and in ToString.
   */
  using System;
  using System.Collections;
  using System.Diagnostics;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Microsoft.FSharp.Core;
  using BIEventClient;

  namespace JalriTro
  {
    /// <summary>
    /// Cases are numbered 0 to 7 in _tag. Every instance is either a nested case subclass whose
    /// constructor fixes its tag, or the single tag-7 instance created in the static constructor.
    /// Equals and GetHashCode are sealed here, so subclasses cannot change the value semantics.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class DLAction : IEquatable<DLAction>, IStructuralEquatable
    {
      /// <summary>
      /// Member kinds kept by the DynamicDependency on the base constructor, so trimming does not
      /// drop the fields, nested case types or properties that reflection-based printing reads.
      /// </summary>
      private const DynamicallyAccessedMemberTypes UnionMembers =
        DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields
        | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes
        | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties;

      /// <summary>
      /// Same set as UnionMembers without nested types; applied to each case constructor and each
      /// debug-view constructor.
      /// </summary>
      private const DynamicallyAccessedMemberTypes CaseMembers =
        DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields
        | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties;

      /// <summary>
      /// Added in every Combine step; see Combine for a worked value.
      /// </summary>
      private const int HashSeed = -1640531527;

      /// <summary>
      /// Case number 0 to 7, set once by the constructor. Every switch below and every Is* property
      /// reads it, and the casts in Equals and GetHashCode hold only because each case subclass
      /// passes its own fixed tag.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int _tag;

      /// <summary>
      /// The only tag-7 instance, assigned in the static constructor and handed out by Cancel. No
      /// other code path creates a tag-7 value, so all Cancel values are the same reference.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly DLAction _unique_Cancel;

      /// <summary>
      /// Internal, so outside code cannot create a value with an arbitrary tag. It is called
      /// directly only for Cancel, and otherwise through each case subclass's base(n) call.
      /// </summary>
      [DynamicDependency(UnionMembers, typeof(DLAction))]
      [DebuggerNonUserCode]
      internal DLAction(int _tag)
      {
        this._tag = _tag;
      }

      /// <summary>
      /// Factory for case 0; the three arguments are stored as given, null included, since nothing
      /// here checks them.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      [DebuggerNonUserCode]
      public static DLAction NewStartEnrollment(string item1, string item2, IEventLogger item3)
      {
        return new StartEnrollment(item1, item2, item3);
      }

      /// <summary>
      /// True only for values built by NewStartEnrollment, because only that subclass passes tag 0.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsStartEnrollment
      {
        [DebuggerNonUserCode]
        get
        {
          return _tag == 0;
        }
      }

      /// <summary>
      /// Factory for case 1, holding one string that may be null.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      [DebuggerNonUserCode]
      public static DLAction NewEditSettings(string item)
      {
        return new EditSettings(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsEditSettings
      {
        [DebuggerNonUserCode]
        get
        {
          return _tag == 1;
        }
      }

      /// <summary>
      /// Factory for case 2. It has the same payload shape as case 0, but the different tag keeps
      /// the two from ever comparing equal, even with identical arguments.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      [DebuggerNonUserCode]
      public static DLAction NewUnenroll(string item1, string item2, IEventLogger item3)
      {
        return new Unenroll(item1, item2, item3);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsUnenroll
      {
        [DebuggerNonUserCode]
        get
        {
          return _tag == 2;
        }
      }

      /// <summary>
      /// Factory for case 3 wrapping a DLEnrollmentAction. Hashing and equality call that object's
      /// own GetHashCode(comp) and Equals, so it is dereferenced whenever they run.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
      [DebuggerNonUserCode]
      public static DLAction NewEnrollAction(DLEnrollmentAction item)
      {
        return new EnrollAction(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsEnrollAction
      {
        [DebuggerNonUserCode]
        get
        {
          return _tag == 3;
        }
      }

      /// <summary>
      /// Factory for case 4; same rules as case 3, with a DLEditSettingsAction payload.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
      [DebuggerNonUserCode]
      public static DLAction NewEditSettingsAction(DLEditSettingsAction item)
      {
        return new EditSettingsAction(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsEditSettingsAction
      {
        [DebuggerNonUserCode]
        get
        {
          return _tag == 4;
        }
      }

      /// <summary>
      /// Factory for case 5; same rules as case 3, with a DLUnenrollAction payload.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
      [DebuggerNonUserCode]
      public static DLAction NewUnenrollAction(DLUnenrollAction item)
      {
        return new UnenrollAction(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsUnenrollAction
      {
        [DebuggerNonUserCode]
        get
        {
          return _tag == 5;
        }
      }

      /// <summary>
      /// Factory for case 6, holding one string that may be null.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
      [DebuggerNonUserCode]
      public static DLAction NewRollback(string item)
      {
        return new Rollback(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsRollback
      {
        [DebuggerNonUserCode]
        get
        {
          return _tag == 6;
        }
      }

      /// <summary>
      /// Case 7 has no payload, so it is exposed as a property returning the shared instance rather
      /// than as a New* factory. Because only one such instance exists, a reference check against
      /// Cancel gives the same answer as IsCancel.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public static DLAction Cancel
      {
        [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
        [DebuggerNonUserCode]
        get
        {
          return _unique_Cancel;
        }
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsCancel
      {
        [DebuggerNonUserCode]
        get
        {
          return _tag == 7;
        }
      }

      /// <summary>
      /// Raw case number, matching the case index in each CompilationMapping attribute; lets
      /// callers switch without type tests.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public int Tag
      {
        [DebuggerNonUserCode]
        get
        {
          return _tag;
        }
      }

      /// <summary>
      /// Backs the DebuggerDisplay attribute on the base and on each case class, rendering the
      /// value with FSharp.Core's %A structured formatter.
      /// </summary>
      [DebuggerNonUserCode]
      [SpecialName]
      internal object __DebugDisplay()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DLAction, string>>(new PrintfFormat<FSharpFunc<DLAction, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
      }

      /// <summary>
      /// Uses FSharp.Core %+A formatting, which reads the case and field layout through the
      /// CompilationMapping attributes; a new format object is built on every call.
      /// </summary>
      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DLAction, string>>(new PrintfFormat<FSharpFunc<DLAction, string>, Unit, string, string, DLAction>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Mixes one value into a running hash: it shifts the hash left by 6 and right by 2, adds
      /// both results and the value, then adds HashSeed. Example: Combine(1, 5) gives 64 + 0 + 5 =
      /// 69, plus HashSeed = -1640531458. The right shift is arithmetic, so a negative hash keeps
      /// its sign in that term.
      /// </summary>
      private static int Combine(int hash, int value)
      {
        return HashSeed + (value + ((hash << 6) + (hash >> 2)));
      }

      /// <summary>
      /// Null maps to 0, which fits string.Equals treating two nulls as equal. Non-null strings use
      /// string.GetHashCode, which may differ between processes, so these hashes suit in-memory use
      /// only.
      /// </summary>
      private static int StringHash(string text)
      {
        if (text == null)
        {
          return 0;
        }

        return text.GetHashCode();
      }

      /// <summary>
      /// Structural hash that starts from the tag and folds in the case's fields with Combine. comp
      /// is passed only to the logger and nested action fields; strings always go through
      /// StringHash, whatever comp is. Values equal under Equals(DLAction, comp) hash alike as long
      /// as comp's hashing agrees with its equality.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        int hash;
        switch (_tag)
        {
          case 0:
            {
              StartEnrollment startEnrollment = (StartEnrollment)this;
              hash = 0;
              // Fields are folded last to first: item3, then item2, then item1. Reordering these
              // lines changes every hash for this case but not equality.
              hash = Combine(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IEventLogger>(comp, startEnrollment.item3));
              hash = Combine(hash, StringHash(startEnrollment.item2));
              hash = Combine(hash, StringHash(startEnrollment.item1));
              return hash;
            }
          case 1:
            {
              EditSettings editSettings = (EditSettings)this;
              // Example with a null item: Combine(1, 0) = 64 + 0 + 0 + HashSeed = -1640531463.
              hash = 1;
              hash = Combine(hash, StringHash(editSettings.item));
              return hash;
            }
          case 2:
            {
              Unenroll unenroll = (Unenroll)this;
              // Same field order as case 0. Starting from 2 instead of 0 mixes the tag in, so
              // Unenroll and StartEnrollment values with equal fields begin from different hashes.
              hash = 2;
              hash = Combine(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IEventLogger>(comp, unenroll.item3));
              hash = Combine(hash, StringHash(unenroll.item2));
              hash = Combine(hash, StringHash(unenroll.item1));
              return hash;
            }
          case 3:
            {
              EnrollAction enrollAction = (EnrollAction)this;
              // A single Combine of the tag with the nested action's own comparer-based hash.
              return Combine(3, enrollAction.item.GetHashCode(comp));
            }
          case 4:
            {
              EditSettingsAction editSettingsAction = (EditSettingsAction)this;
              return Combine(4, editSettingsAction.item.GetHashCode(comp));
            }
          case 5:
            {
              UnenrollAction unenrollAction = (UnenrollAction)this;
              return Combine(5, unenrollAction.item.GetHashCode(comp));
            }
          case 6:
            {
              Rollback rollback = (Rollback)this;
              hash = 6;
              hash = Combine(hash, StringHash(rollback.item));
              return hash;
            }
          // Cancel has no fields, so it leaves the switch and returns its tag, 7.
          case 7:
            break;
        }

        // Reached only for tag 7, since every other tag returns inside its case.
        return _tag;
      }

      /// <summary>
      /// Hashes with FSharp.Core's GenericEqualityComparer, so the result matches the comparer
      /// overload called with that comparer.
      /// </summary>
      public sealed override int GetHashCode()
      {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Comparer-aware equality. It returns false for null or a different tag, then checks the
      /// shared case field by field. Strings compare ordinally through string.Equals, where two
      /// nulls are equal; only the logger and nested action fields use comp.
      /// </summary>
      public bool Equals(DLAction obj, IEqualityComparer comp)
      {
        if (obj != null && _tag == obj._tag)
        {
          switch (_tag)
          {
            case 0:
              {
                StartEnrollment self = (StartEnrollment)this;
                StartEnrollment other = (StartEnrollment)obj;
                // && stops at the first mismatch, so the logger comparison runs only when both
                // strings already match.
                return string.Equals(self.item1, other.item1)
                       && string.Equals(self.item2, other.item2)
                       && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IEventLogger>(comp, self.item3, other.item3);
              }
            case 1:
              {
                EditSettings self = (EditSettings)this;
                EditSettings other = (EditSettings)obj;
                return string.Equals(self.item, other.item);
              }
            case 2:
              {
                Unenroll self = (Unenroll)this;
                Unenroll other = (Unenroll)obj;
                return string.Equals(self.item1, other.item1)
                       && string.Equals(self.item2, other.item2)
                       && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IEventLogger>(comp, self.item3, other.item3);
              }
            case 3:
              {
                EnrollAction self = (EnrollAction)this;
                EnrollAction other = (EnrollAction)obj;
                return self.item.Equals(other.item, comp);
              }
            case 4:
              {
                EditSettingsAction self = (EditSettingsAction)this;
                EditSettingsAction other = (EditSettingsAction)obj;
                return self.item.Equals(other.item, comp);
              }
            case 5:
              {
                UnenrollAction self = (UnenrollAction)this;
                UnenrollAction other = (UnenrollAction)obj;
                return self.item.Equals(other.item, comp);
              }
            case 6:
              {
                Rollback self = (Rollback)this;
                Rollback other = (Rollback)obj;
                return string.Equals(self.item, other.item);
              }
            // Both sides have tag 7, and the only tag-7 value is the shared Cancel instance, so
            // they are equal.
            case 7:
              return true;
          }
        }

        return false;
      }

      /// <summary>
      /// Non-DLAction objects, null included, are unequal; otherwise this defers to the typed
      /// overload above.
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp)
      {
        if (!(obj is DLAction dLAction))
        {
          return false;
        }

        return Equals(dLAction, comp);
      }

      /// <summary>
      /// IEquatable equality with the same shape as Equals(DLAction, comp), but no comparer is
      /// passed along. The logger is compared with FSharp.Core generic equality, and nested actions
      /// with their parameterless Equals.
      /// </summary>
      public bool Equals(DLAction obj)
      {
        if (obj != null && _tag == obj._tag)
        {
          switch (_tag)
          {
            case 0:
              {
                StartEnrollment self = (StartEnrollment)this;
                StartEnrollment other = (StartEnrollment)obj;
                return string.Equals(self.item1, other.item1)
                       && string.Equals(self.item2, other.item2)
                       && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IEventLogger>(self.item3, other.item3);
              }
            case 1:
              {
                EditSettings self = (EditSettings)this;
                EditSettings other = (EditSettings)obj;
                return string.Equals(self.item, other.item);
              }
            case 2:
              {
                Unenroll self = (Unenroll)this;
                Unenroll other = (Unenroll)obj;
                return string.Equals(self.item1, other.item1)
                       && string.Equals(self.item2, other.item2)
                       && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IEventLogger>(self.item3, other.item3);
              }
            case 3:
              {
                EnrollAction self = (EnrollAction)this;
                EnrollAction other = (EnrollAction)obj;
                return self.item.Equals(other.item);
              }
            case 4:
              {
                EditSettingsAction self = (EditSettingsAction)this;
                EditSettingsAction other = (EditSettingsAction)obj;
                return self.item.Equals(other.item);
              }
            case 5:
              {
                UnenrollAction self = (UnenrollAction)this;
                UnenrollAction other = (UnenrollAction)obj;
                return self.item.Equals(other.item);
              }
            case 6:
              {
                Rollback self = (Rollback)this;
                Rollback other = (Rollback)obj;
                return string.Equals(self.item, other.item);
              }
            case 7:
              return true;
          }
        }

        return false;
      }

      /// <summary>
      /// Sealed, so every case subclass shares this tag-then-fields equality; null and non-DLAction
      /// arguments give false.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        if (!(obj is DLAction obj2))
        {
          return false;
        }

        return Equals(obj2);
      }

      /// <summary>
      /// Creates the shared Cancel instance once, before Cancel or any other static member is first
      /// used.
      /// </summary>
      static DLAction()
      {
        _unique_Cancel = new DLAction(7);
      }

      /// <summary>
      /// Case 0, holding two strings and an IEventLogger. The fields are readonly, so the stored
      /// references never change after construction.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof(StartEnrollmentDebugView))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class StartEnrollment : DLAction
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly string item1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly string item2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly IEventLogger item3;

        /// <summary>
        /// Passes tag 0 to the base. The constructor is internal, so NewStartEnrollment is the way
        /// in from outside the assembly.
        /// </summary>
        [DynamicDependency(CaseMembers, typeof(DLAction))]
        [DebuggerNonUserCode]
        internal StartEnrollment(string item1, string item2, IEventLogger item3)
          : base(0)
        {
          this.item1 = item1;
          this.item2 = item2;
          this.item3 = item3;
        }

        /// <summary>
        /// Read-only access to the first field; the attribute's numbers are the case index and
        /// field position that FSharp.Core reflection reads.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public string Item1 => item1;

        [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
        [DebuggerNonUserCode]
        public string Item2 => item2;

        [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
        [DebuggerNonUserCode]
        public IEventLogger Item3 => item3;
      }

      /// <summary>
      /// Case 1, holding one string, with tag 1.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof(EditSettingsDebugView))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class EditSettings : DLAction
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly string item;

        [DynamicDependency(CaseMembers, typeof(DLAction))]
        [DebuggerNonUserCode]
        internal EditSettings(string item)
          : base(1)
        {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public string Item => item;
      }

      /// <summary>
      /// Case 2, with the same fields as StartEnrollment but tag 2, so the two never compare equal.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof(UnenrollDebugView))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Unenroll : DLAction
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly string item1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly string item2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly IEventLogger item3;

        [DynamicDependency(CaseMembers, typeof(DLAction))]
        [DebuggerNonUserCode]
        internal Unenroll(string item1, string item2, IEventLogger item3)
          : base(2)
        {
          this.item1 = item1;
          this.item2 = item2;
          this.item3 = item3;
        }

        [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
        [DebuggerNonUserCode]
        public string Item1 => item1;

        [CompilationMapping(SourceConstructFlags.Field, 2, 1)]
        [DebuggerNonUserCode]
        public string Item2 => item2;

        [CompilationMapping(SourceConstructFlags.Field, 2, 2)]
        [DebuggerNonUserCode]
        public IEventLogger Item3 => item3;
      }

      /// <summary>
      /// Case 3, wrapping a DLEnrollmentAction, with tag 3.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof(EnrollActionDebugView))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class EnrollAction : DLAction
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly DLEnrollmentAction item;

        [DynamicDependency(CaseMembers, typeof(DLAction))]
        [DebuggerNonUserCode]
        internal EnrollAction(DLEnrollmentAction item)
          : base(3)
        {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
        [DebuggerNonUserCode]
        public DLEnrollmentAction Item => item;
      }

      /// <summary>
      /// Case 4, wrapping a DLEditSettingsAction, with tag 4.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof(EditSettingsActionDebugView))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class EditSettingsAction : DLAction
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly DLEditSettingsAction item;

        [DynamicDependency(CaseMembers, typeof(DLAction))]
        [DebuggerNonUserCode]
        internal EditSettingsAction(DLEditSettingsAction item)
          : base(4)
        {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
        [DebuggerNonUserCode]
        public DLEditSettingsAction Item => item;
      }

      /// <summary>
      /// Case 5, wrapping a DLUnenrollAction, with tag 5.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof(UnenrollActionDebugView))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class UnenrollAction : DLAction
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly DLUnenrollAction item;

        [DynamicDependency(CaseMembers, typeof(DLAction))]
        [DebuggerNonUserCode]
        internal UnenrollAction(DLUnenrollAction item)
          : base(5)
        {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
        [DebuggerNonUserCode]
        public DLUnenrollAction Item => item;
      }

      /// <summary>
      /// Case 6, holding one string, with tag 6.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof(RollbackDebugView))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Rollback : DLAction
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly string item;

        [DynamicDependency(CaseMembers, typeof(DLAction))]
        [DebuggerNonUserCode]
        internal Rollback(string item)
          : base(6)
        {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
        [DebuggerNonUserCode]
        public string Item => item;
      }

      /// <summary>
      /// Debugger proxy for StartEnrollment, named by the DebuggerTypeProxy on that class. It shows
      /// Item1 to Item3 read from the wrapped case, since the raw fields are hidden from the
      /// debugger.
      /// </summary>
      [SpecialName]
      internal class StartEnrollmentDebugView
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal StartEnrollment _obj;

        [DynamicDependency(CaseMembers, typeof(DLAction))]
        [DebuggerNonUserCode]
        public StartEnrollmentDebugView(StartEnrollment obj)
        {
          _obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public string Item1 => _obj.item1;

        [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
        [DebuggerNonUserCode]
        public string Item2 => _obj.item2;

        [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
        [DebuggerNonUserCode]
        public IEventLogger Item3 => _obj.item3;
      }

      /// <summary>
      /// Debugger proxy for EditSettings, exposing its single Item.
      /// </summary>
      [SpecialName]
      internal class EditSettingsDebugView
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal EditSettings _obj;

        [DynamicDependency(CaseMembers, typeof(DLAction))]
        [DebuggerNonUserCode]
        public EditSettingsDebugView(EditSettings obj)
        {
          _obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public string Item => _obj.item;
      }

      /// <summary>
      /// Debugger proxy for Unenroll, with the same layout as the StartEnrollment view.
      /// </summary>
      [SpecialName]
      internal class UnenrollDebugView
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Unenroll _obj;

        [DynamicDependency(CaseMembers, typeof(DLAction))]
        [DebuggerNonUserCode]
        public UnenrollDebugView(Unenroll obj)
        {
          _obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
        [DebuggerNonUserCode]
        public string Item1 => _obj.item1;

        [CompilationMapping(SourceConstructFlags.Field, 2, 1)]
        [DebuggerNonUserCode]
        public string Item2 => _obj.item2;

        [CompilationMapping(SourceConstructFlags.Field, 2, 2)]
        [DebuggerNonUserCode]
        public IEventLogger Item3 => _obj.item3;
      }

      /// <summary>
      /// Debugger proxy for EnrollAction, exposing the wrapped DLEnrollmentAction.
      /// </summary>
      [SpecialName]
      internal class EnrollActionDebugView
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal EnrollAction _obj;

        [DynamicDependency(CaseMembers, typeof(DLAction))]
        [DebuggerNonUserCode]
        public EnrollActionDebugView(EnrollAction obj)
        {
          _obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
        [DebuggerNonUserCode]
        public DLEnrollmentAction Item => _obj.item;
      }

      /// <summary>
      /// Debugger proxy for EditSettingsAction, exposing the wrapped DLEditSettingsAction.
      /// </summary>
      [SpecialName]
      internal class EditSettingsActionDebugView
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal EditSettingsAction _obj;

        [DynamicDependency(CaseMembers, typeof(DLAction))]
        [DebuggerNonUserCode]
        public EditSettingsActionDebugView(EditSettingsAction obj)
        {
          _obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
        [DebuggerNonUserCode]
        public DLEditSettingsAction Item => _obj.item;
      }

      /// <summary>
      /// Debugger proxy for UnenrollAction, exposing the wrapped DLUnenrollAction.
      /// </summary>
      [SpecialName]
      internal class UnenrollActionDebugView
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal UnenrollAction _obj;

        [DynamicDependency(CaseMembers, typeof(DLAction))]
        [DebuggerNonUserCode]
        public UnenrollActionDebugView(UnenrollAction obj)
        {
          _obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
        [DebuggerNonUserCode]
        public DLUnenrollAction Item => _obj.item;
      }

      /// <summary>
      /// Debugger proxy for Rollback, exposing its string Item. Like the other views, it only reads
      /// the case object it was given and keeps no state of its own.
      /// </summary>
      [SpecialName]
      internal class RollbackDebugView
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Rollback _obj;

        [DynamicDependency(CaseMembers, typeof(DLAction))]
        [DebuggerNonUserCode]
        public RollbackDebugView(Rollback obj)
        {
          _obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
        [DebuggerNonUserCode]
        public string Item => _obj.item;
      }
    }
  }
