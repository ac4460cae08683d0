/*
 * Models the response data of user verification as read-only records. VerifyPivPinResponse holds
 * one string and UsedFactor holds ten boolean factor flags. Qualification pairs an enrollment
 * state string with a UsedFactor, and VerifiedQualification and VerifyUserResponse each wrap the
 * level below. Each type exposes its data through getter-only properties over fields the
 * constructor sets, and implements structural equality and ordering by hand. Comparing two
 * VerifyUserResponse values descends through VerifiedQualification to Qualification, which
 * compares the state string ordinally and then the flags in declaration order.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;

namespace CoreClient
{ // Core Messages
  public static partial class CoreMsg
  {
    public sealed partial class VerifyPivPinResponse : IEquatable<VerifyPivPinResponse>, IStructuralEquatable,
      IComparable<VerifyPivPinResponse>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// Read-only view of the single string this response carries. Every equality, hash and
      /// ordering method of this type works on that one value.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string VerifyPivPin {
        [DebuggerNonUserCode] get { return this.abl; }
      }

      /// <summary>
      /// Keeps this type's fields and properties from being trimmed away, since the "%+A" printer
      /// used by ToString reads them by reflection at run time.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
        DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
        typeof(VerifyPivPinResponse))]
      public VerifyPivPinResponse(string verifyPivPin)
      {
        // Stored as given; a null string is accepted and handled by the null-aware comparison,
        // equality and hash methods below.
        this.abl = verifyPivPin;
      }

      public override string ToString()
      {
        // Renders the value with the F# "%+A" structured format, which prints the record together
        // with its field names; the format object is built anew on each call.
        return ExtraTopLevelOperators.PrintFormatToString(
          new PrintfFormat<FSharpFunc<VerifyPivPinResponse, string>, Unit, string, string,
            VerifyPivPinResponse>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Orders by the string using ordinal (char code) comparison, so "B" sorts before "a". A null
      /// string sorts before any non-null one, and a null argument makes this instance sort after
      /// it.
      /// </summary>
      public int CompareTo(VerifyPivPinResponse obj)
      {
        if (this == null) {
          if (obj == null) return 0;
          else return -1;
        } else {
          if (obj == null) return 1;
          {
            IComparer gcomp = LanguagePrimitives.GenericComparer;
            return string.CompareOrdinal(this.abl, obj.abl);
          }
        }
      }

      /// <summary>
      /// Casts the argument, so passing another type throws InvalidCastException, while null
      /// reaches the typed overload and yields 1.
      /// </summary>
      public int CompareTo(object obj)
      {
        return this.CompareTo((VerifyPivPinResponse) obj);
      }

      /// <summary>
      /// The comparer argument is not consulted; the strings are compared ordinally exactly as in
      /// the typed overload.
      /// </summary>
      public int CompareTo(object obj, IComparer comp)
      {
        var tobj = (VerifyPivPinResponse) obj;
        if (this == null) {
          if ((VerifyPivPinResponse) obj == null) return 0;
          else return -1;
        } else {
          if ((VerifyPivPinResponse) obj == null) return 1;
          return string.CompareOrdinal(this.abl, tobj.abl);
        }
      }

      /// <summary>
      /// Applies one mixing step, constant + string hash + (num &lt;&lt; 6) + (num &gt;&gt; 2), to
      /// a seed of zero. With a null string every other term is zero, so the result is just
      /// -1640531527. The comparer argument is not used.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this == null) return 0;
        {
          var num = 0;
          num = -1640531527 + ((this.abl != null ? this.abl.GetHashCode() : 0) + ((num << 6) + (num >> 2)));
          return num;
        }
      }

      /// <summary>
      /// Routes through the comparer overload so both hashing paths return the same value, keeping
      /// dictionary and set lookups consistent with Equals.
      /// </summary>
      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Equal when both strings match under string.Equals, which is ordinal and case-sensitive;
      /// two null strings count as equal.
      /// </summary>
      public bool Equals(VerifyPivPinResponse obj, IEqualityComparer comp)
      {
        if (this == null) {
          return !(obj != null);
        } else {
          if (obj == null) return false;
          {
            return string.Equals(this.abl, obj.abl);
          }
        }
      }

      /// <summary>
      /// Returns false for null or for any object that is not this type, and otherwise defers to
      /// the typed overload.
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp)
      {
        var tobj = this;
        var tobj1 = obj as VerifyPivPinResponse;
        return tobj1 != null && tobj.Equals(tobj1, comp);
      }

      public bool Equals(VerifyPivPinResponse obj)
      {
        if (this == null) {
          return !(obj != null);
        } else {
          if (obj == null) return false;
          {
            return string.Equals(this.abl, obj.abl);
          }
        }
      }

      /// <summary>
      /// The as-cast turns a wrong-typed or null argument into null, which the typed overload
      /// answers with false.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        return this.Equals(obj as VerifyPivPinResponse);
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class UsedFactor : IEquatable<UsedFactor>, IStructuralEquatable,
      IComparable<UsedFactor>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// Backing fields for the ten flags, hidden from the debugger's variable view so only the
      /// properties below appear there; the constructor sets them.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool @_some_biometric;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool @_fingerprint;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool @_face;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool @_iris;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool @_some_knowledge;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool @_pin;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool @_password;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool @_some_possession;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool @_watch;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool @_unknown;

      /// <summary>
      /// The CompilationMapping index on each property (0 to 9) records its position in the record.
      /// This matches the order in which the constructor takes its arguments and in which
      /// comparison walks the flags.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public bool some_biometric {
        [DebuggerNonUserCode] get { return this.@_some_biometric; }
      }

      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public bool fingerprint {
        [DebuggerNonUserCode] get { return this.@_fingerprint; }
      }

      [CompilationMapping(SourceConstructFlags.Field, 2)]
      public bool face {
        [DebuggerNonUserCode] get { return this.@_face; }
      }

      [CompilationMapping(SourceConstructFlags.Field, 3)]
      public bool iris {
        [DebuggerNonUserCode] get { return this.@_iris; }
      }

      [CompilationMapping(SourceConstructFlags.Field, 4)]
      public bool some_knowledge {
        [DebuggerNonUserCode] get { return this.@_some_knowledge; }
      }

      [CompilationMapping(SourceConstructFlags.Field, 5)]
      public bool pin {
        [DebuggerNonUserCode] get { return this.@_pin; }
      }

      [CompilationMapping(SourceConstructFlags.Field, 6)]
      public bool password {
        [DebuggerNonUserCode] get { return this.@_password; }
      }

      [CompilationMapping(SourceConstructFlags.Field, 7)]
      public bool some_possession {
        [DebuggerNonUserCode] get { return this.@_some_possession; }
      }

      [CompilationMapping(SourceConstructFlags.Field, 8)]
      public bool watch {
        [DebuggerNonUserCode] get { return this.@_watch; }
      }

      [CompilationMapping(SourceConstructFlags.Field, 9)]
      public bool unknown {
        [DebuggerNonUserCode] get { return this.@_unknown; }
      }

      /// <summary>
      /// Takes all ten flags positionally, so callers must pass them in field order. Swapping two
      /// booleans still compiles but changes which factor is reported.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
        DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
        typeof(UsedFactor))]
      public UsedFactor(bool some_biometric, bool fingerprint, bool face, bool iris, bool some_knowledge, bool pin,
        bool password, bool some_possession, bool watch, bool unknown)
      {
        this.@_some_biometric = some_biometric;
        this.@_fingerprint = fingerprint;
        this.@_face = face;
        this.@_iris = iris;
        this.@_some_knowledge = some_knowledge;
        this.@_pin = pin;
        this.@_password = password;
        this.@_some_possession = some_possession;
        this.@_watch = watch;
        this.@_unknown = unknown;
      }

      /// <summary>
      /// Prints every flag with its name through the "%+A" structured formatter.
      /// </summary>
      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString(
          new PrintfFormat<FSharpFunc<UsedFactor, string>, Unit, string, string, UsedFactor>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Compares the flags one at a time in declaration order, treating false as 0 and true as 1,
      /// and returns at the first difference. For example, if both have some_biometric false but
      /// only this one has fingerprint set, the result is 1 - 0 = 1. Results are always -1, 0 or 1.
      /// </summary>
      public int CompareTo(UsedFactor obj)
      {
        if (this == null) {
          if (obj == null) return 0;
          else return -1;
        } else {
          if (obj == null) return 1;
          {
            int c;
            IComparer gcomp = LanguagePrimitives.GenericComparer;
            c = (this.@_some_biometric ? 1 : 0) - (obj.@_some_biometric ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            c = (this.@_fingerprint ? 1 : 0) - (obj.@_fingerprint ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            c = (this.@_face ? 1 : 0) - (obj.@_face ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            c = (this.@_iris ? 1 : 0) - (obj.@_iris ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            c = (this.@_some_knowledge ? 1 : 0) - (obj.@_some_knowledge ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            c = (this.@_pin ? 1 : 0) - (obj.@_pin ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            c = (this.@_password ? 1 : 0) - (obj.@_password ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            c = (this.@_some_possession ? 1 : 0) - (obj.@_some_possession ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            c = (this.@_watch ? 1 : 0) - (obj.@_watch ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            // The last flag needs no early exit: its difference is the final answer, and it is 0
            // when all ten flags match.
            return (this.@_unknown ? 1 : 0) - (obj.@_unknown ? 1 : 0);
          }
        }
      }

      public int CompareTo(object obj)
      {
        return this.CompareTo((UsedFactor) obj);
      }

      /// <summary>
      /// Uses the same field-by-field order as the typed overload; the comparer argument is ignored
      /// because every field is a boolean.
      /// </summary>
      public int CompareTo(object obj, IComparer comp)
      {
        // A null argument casts to null and makes this instance compare as greater; an argument of
        // another type throws InvalidCastException here.
        var tobj = (UsedFactor) obj;
        if (this == null) {
          if ((UsedFactor) obj == null) return 0;
          else return -1;
        } else {
          if ((UsedFactor) obj == null) return 1;
          {
            int c;
            c = (this.@_some_biometric ? 1 : 0) - (tobj.@_some_biometric ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            c = (this.@_fingerprint ? 1 : 0) - (tobj.@_fingerprint ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            c = (this.@_face ? 1 : 0) - (tobj.@_face ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            c = (this.@_iris ? 1 : 0) - (tobj.@_iris ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            c = (this.@_some_knowledge ? 1 : 0) - (tobj.@_some_knowledge ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            c = (this.@_pin ? 1 : 0) - (tobj.@_pin ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            c = (this.@_password ? 1 : 0) - (tobj.@_password ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            c = (this.@_some_possession ? 1 : 0) - (tobj.@_some_possession ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            c = (this.@_watch ? 1 : 0) - (tobj.@_watch ? 1 : 0);
            if (c < 0) return c;
            else if (c > 0) return c;
            return (this.@_unknown ? 1 : 0) - (tobj.@_unknown ? 1 : 0);
          }
        }
      }

      /// <summary>
      /// Folds the flags from the last (unknown) back to the first (some_biometric), each step
      /// computing constant + flag + (num &lt;&lt; 6) + (num &gt;&gt; 2). The arithmetic wraps on
      /// overflow unless the project enables checked arithmetic. On the first step num is 0, so it
      /// yields -1640531527, plus 1 if unknown is set. Every step reuses num, so the position of
      /// each flag affects the hash.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this == null) return 0;
        {
          var num = 0;
          num = -1640531527 + ((this.@_unknown ? 1 : 0) + ((num << 6) + (num >> 2)));
          num = -1640531527 + ((this.@_watch ? 1 : 0) + ((num << 6) + (num >> 2)));
          num = -1640531527 + ((this.@_some_possession ? 1 : 0) + ((num << 6) + (num >> 2)));
          num = -1640531527 + ((this.@_password ? 1 : 0) + ((num << 6) + (num >> 2)));
          num = -1640531527 + ((this.@_pin ? 1 : 0) + ((num << 6) + (num >> 2)));
          num = -1640531527 + ((this.@_some_knowledge ? 1 : 0) + ((num << 6) + (num >> 2)));
          num = -1640531527 + ((this.@_iris ? 1 : 0) + ((num << 6) + (num >> 2)));
          num = -1640531527 + ((this.@_face ? 1 : 0) + ((num << 6) + (num >> 2)));
          num = -1640531527 + ((this.@_fingerprint ? 1 : 0) + ((num << 6) + (num >> 2)));
          num = -1640531527 + ((this.@_some_biometric ? 1 : 0) + ((num << 6) + (num >> 2)));
          return num;
        }
      }

      /// <summary>
      /// Delegates to the comparer overload so both hash paths agree with each other and with
      /// Equals.
      /// </summary>
      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Walks the flags in declaration order and returns false at the first mismatch; booleans
      /// need no comparer, so comp goes unused.
      /// </summary>
      public bool Equals(UsedFactor obj, IEqualityComparer comp)
      {
        if (this == null) {
          return !(obj != null);
        } else {
          if (obj == null) return false;
          if (this.@_some_biometric == obj.@_some_biometric) {
            if (this.@_fingerprint == obj.@_fingerprint) {
              if (this.@_face == obj.@_face) {
                if (this.@_iris == obj.@_iris) {
                  if (this.@_some_knowledge == obj.@_some_knowledge) {
                    if (this.@_pin == obj.@_pin) {
                      if (this.@_password == obj.@_password) {
                        if (this.@_some_possession == obj.@_some_possession) {
                          if (this.@_watch == obj.@_watch) {
                            // Only reached when the first nine flags match, so the tenth flag
                            // decides the result.
                            return this.@_unknown == obj.@_unknown;
                          } else {
                            return false;
                          }
                        } else {
                          return false;
                        }
                      } else {
                        return false;
                      }
                    } else {
                      return false;
                    }
                  } else {
                    return false;
                  }
                } else {
                  return false;
                }
              } else {
                return false;
              }
            } else {
              return false;
            }
          } else {
            return false;
          }
        }
      }

      /// <summary>
      /// Rejects null or a wrong type with false before delegating to the typed overload.
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp)
      {
        var tobj = this;
        var tobj1 = obj as UsedFactor;
        return tobj1 != null && tobj.Equals(tobj1, comp);
      }

      /// <summary>
      /// Applies the same rule as the comparer overload, written as one short-circuit chain: all
      /// ten flags must match.
      /// </summary>
      public bool Equals(UsedFactor obj)
      {
        if (this == null) {
          return !(obj != null);
        } else {
          if (obj == null) return false;
          return
            this.@_some_biometric == obj.@_some_biometric &&
            (this.@_fingerprint == obj.@_fingerprint &&
             (this.@_face == obj.@_face &&
              (this.@_iris == obj.@_iris &&
               (this.@_some_knowledge == obj.@_some_knowledge &&
                (this.@_pin == obj.@_pin &&
                 (this.@_password == obj.@_password &&
                  (this.@_some_possession == obj.@_some_possession &&
                   (this.@_watch == obj.@_watch && this.@_unknown == obj.@_unknown))))))));
        }
      }

      /// <summary>
      /// A null or wrong-typed argument becomes null through the as-cast and compares unequal.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        return this.Equals(obj as UsedFactor);
      }
    }

    /// <summary>
    /// Pairs an enrollment state string with the UsedFactor flags. Ordering, equality and hashing
    /// treat the string as the primary key and the flags as the tie-breaker.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class Qualification : IEquatable<Qualification>, IStructuralEquatable, IComparable<Qualification>,
      IComparable, IStructuralComparable
    {
      /// <summary>
      /// Hidden backing fields for the two record members; the constructor sets them and the
      /// getters below expose them.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal string @_enrollment_state;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal UsedFactor @_used_factor;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public string enrollment_state {
        [DebuggerNonUserCode] get { return this.@_enrollment_state; }
      }

      [CompilationMapping(SourceConstructFlags.Field, 1)]
      public UsedFactor used_factor {
        [DebuggerNonUserCode] get { return this.@_used_factor; }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
        DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
        typeof(Qualification))]
      public Qualification(string enrollment_state, UsedFactor used_factor)
      {
        // Neither argument is checked; a null state string is tolerated by the string comparisons
        // and the hash below.
        this.@_enrollment_state = enrollment_state;
        this.@_used_factor = used_factor;
      }

      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString(
          new PrintfFormat<FSharpFunc<Qualification, string>, Unit, string, string, Qualification>("%+A")).Invoke(
          this);
      }

      /// <summary>
      /// Orders by enrollment state first, using ordinal comparison in which null sorts before any
      /// string. Only when the states tie does it fall through to UsedFactor's comparer overload,
      /// which compares the flags in declaration order.
      /// </summary>
      public int CompareTo(Qualification obj)
      {
        if (this == null) {
          if (obj == null) return 0;
          else return -1;
        } else {
          if (obj == null) return 1;
          {
            int c;
            IComparer gcomp = LanguagePrimitives.GenericComparer;
            c = string.CompareOrdinal(this.@_enrollment_state, obj.@_enrollment_state);
            if (c < 0) return c;
            else if (c > 0) return c;
            gcomp = LanguagePrimitives.GenericComparer;
            return this.@_used_factor.CompareTo(obj.@_used_factor, gcomp);
          }
        }
      }

      public int CompareTo(object obj)
      {
        return this.CompareTo((Qualification) obj);
      }

      /// <summary>
      /// Passes the caller's comparer down to UsedFactor, which ignores it, so the result matches
      /// the typed overload.
      /// </summary>
      public int CompareTo(object obj, IComparer comp)
      {
        var tobj = (Qualification) obj;
        if (this == null) {
          if ((Qualification) obj == null) return 0;
          else return -1;
        } else {
          if ((Qualification) obj == null) return 1;
          {
            int c;
            c = string.CompareOrdinal(this.@_enrollment_state, tobj.@_enrollment_state);
            if (c < 0) return c;
            else if (c > 0) return c;
            return this.@_used_factor.CompareTo(tobj.@_used_factor, comp);
          }
        }
      }

      /// <summary>
      /// Mixes used_factor's hash first and the enrollment state second, each with the same
      /// shift-and-add step; a null state string contributes 0 to its step.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this == null) return 0;
        {
          var num = 0;
          num =
            -1640531527 +
            (this.@_used_factor.GetHashCode(comp) + ((num << 6) + (num >> 2)));
          num =
            -1640531527 +
            ((this.@_enrollment_state != null
               ? this.@_enrollment_state.GetHashCode()
               : 0) + ((num << 6) + (num >> 2)));
          return num;
        }
      }

      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Checks the enrollment state first, ordinally and case-sensitively, so the ten flags are
      /// compared only when the strings match.
      /// </summary>
      public bool Equals(Qualification obj, IEqualityComparer comp)
      {
        if (this == null) {
          return !(obj != null);
        } else {
          if (obj == null) return false;
          if (string.Equals(this.@_enrollment_state, obj.@_enrollment_state)) {
            return this.@_used_factor.Equals(obj.@_used_factor, comp);
          } else {
            return false;
          }
        }
      }

      /// <summary>
      /// Returns false for null or for an object of another type, and otherwise defers to the typed
      /// comparer overload.
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp)
      {
        var tobj = this;
        var tobj1 = obj as Qualification;
        return tobj1 != null && tobj.Equals(tobj1, comp);
      }

      /// <summary>
      /// Uses UsedFactor's typed Equals rather than its comparer overload; both apply the same
      /// ten-flag rule, so the outcome is identical.
      /// </summary>
      public bool Equals(Qualification obj)
      {
        if (this == null) {
          return !(obj != null);
        } else {
          if (obj == null) return false;
          return string.Equals(this.@_enrollment_state, obj.@_enrollment_state) &&
                 this.@_used_factor.Equals(obj.@_used_factor);
        }
      }

      /// <summary>
      /// The as-cast sends null for a wrong-typed argument, which the typed overload treats as
      /// unequal.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        return this.Equals(obj as Qualification);
      }
    }

    /// <summary>
    /// Wraps a single Qualification. Ordering, equality and hashing all delegate to it, so two
    /// instances relate exactly as their qualifications do.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class VerifiedQualification : IEquatable<VerifiedQualification>, IStructuralEquatable,
      IComparable<VerifiedQualification>, IComparable, IStructuralComparable
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Qualification @_qualification;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public Qualification qualification {
        [DebuggerNonUserCode] get { return this.@_qualification; }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
        DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
        typeof(VerifiedQualification))]
      public VerifiedQualification(Qualification qualification)
      {
        // Stored as given without a null check.
        this.@_qualification = qualification;
      }

      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString(
          new PrintfFormat<FSharpFunc<VerifiedQualification, string>, Unit, string, string, VerifiedQualification>(
            "%+A")).Invoke(this);
      }

      /// <summary>
      /// Hands the generic comparer to Qualification's comparer overload, which compares the state
      /// string and then the flags.
      /// </summary>
      public int CompareTo(VerifiedQualification obj)
      {
        if (this == null) {
          if (obj == null) return 0;
          else return -1;
        } else {
          if (obj == null) return 1;
          {
            IComparer gcomp = LanguagePrimitives.GenericComparer;
            return this.@_qualification.CompareTo(obj.@_qualification, gcomp);
          }
        }
      }

      public int CompareTo(object obj)
      {
        return this.CompareTo((VerifiedQualification) obj);
      }

      /// <summary>
      /// A null argument makes this instance compare as greater; an argument of another type throws
      /// InvalidCastException at the cast.
      /// </summary>
      public int CompareTo(object obj, IComparer comp)
      {
        var tobj = (VerifiedQualification) obj;
        if (this == null) {
          if ((VerifiedQualification) obj == null) return 0;
          else return -1;
        } else {
          if ((VerifiedQualification) obj == null) return 1;
          return this.@_qualification.CompareTo(tobj.@_qualification, comp);
        }
      }

      /// <summary>
      /// Applies a single mixing step to the qualification's own hash h. Because num starts at 0
      /// and both shifts of 0 are 0, the result is -1640531527 + h.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this == null) return 0;
        {
          var num = 0;
          num =
            -1640531527 +
            (this.@_qualification.GetHashCode(comp) +
             ((num << 6) + (num >> 2)));
          return num;
        }
      }

      public sealed override int GetHashCode()
      {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Delegates to Qualification's comparer overload, passing the same comparer along.
      /// </summary>
      public bool Equals(VerifiedQualification obj, IEqualityComparer comp)
      {
        if (this == null) {
          return !(obj != null);
        } else {
          if (obj == null) return false;
          return this.@_qualification.Equals(obj.@_qualification, comp);
        }
      }

      public bool Equals(object obj, IEqualityComparer comp)
      {
        var tobj = this;
        var tobj1 = obj as VerifiedQualification;
        return tobj1 != null && tobj.Equals(tobj1, comp);
      }

      /// <summary>
      /// Delegates to Qualification's typed Equals, which checks the state string and then all ten
      /// flags.
      /// </summary>
      public bool Equals(VerifiedQualification obj)
      {
        if (this == null) {
          return !(obj != null);
        } else {
          if (obj == null) return false;
          return this.@_qualification.Equals(obj.@_qualification);
        }
      }

      public sealed override bool Equals(object obj)
      {
        return this.Equals(obj as VerifiedQualification);
      }
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed partial class VerifyUserResponse : IEquatable<VerifyUserResponse>, IStructuralEquatable,
      IComparable<VerifyUserResponse>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// Backing field for the Verification property; it holds the constructor's verifyUserResponse
      /// argument unchanged.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal VerifiedQualification @_verifyUserResponse;

      [CompilationMapping(SourceConstructFlags.Field, 0)]
      public VerifiedQualification Verification {
        [DebuggerNonUserCode] get { return this.@_verifyUserResponse; }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields |
        DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
        typeof(VerifyUserResponse))]
      public VerifyUserResponse(VerifiedQualification verifyUserResponse)
      {
        // Stored as given without a null check.
        this.@_verifyUserResponse = verifyUserResponse;
      }

      /// <summary>
      /// Prints the nested records through the "%+A" formatter, so the output shows every level
      /// down to the individual flags.
      /// </summary>
      public override string ToString()
      {
        return ExtraTopLevelOperators.PrintFormatToString(
          new PrintfFormat<FSharpFunc<VerifyUserResponse, string>, Unit, string, string, VerifyUserResponse>("%+A"))
          .Invoke(this);
      }

      /// <summary>
      /// Orders two responses by their verified qualifications. That chain ends in comparing the
      /// enrollment state and then the ten flags.
      /// </summary>
      public int CompareTo(VerifyUserResponse obj)
      {
        if (this == null) {
          if (obj == null) return 0;
          else return -1;
        } else {
          if (obj == null) return 1;
          {
            IComparer gcomp = LanguagePrimitives.GenericComparer;
            return this.@_verifyUserResponse.CompareTo(obj.@_verifyUserResponse, gcomp);
          }
        }
      }

      /// <summary>
      /// Casts the argument, so passing another type throws InvalidCastException, while null
      /// reaches the typed overload and yields 1.
      /// </summary>
      public int CompareTo(object obj)
      {
        return this.CompareTo((VerifyUserResponse) obj);
      }

      /// <summary>
      /// Forwards the caller's comparer to VerifiedQualification, which passes it on to
      /// Qualification and then to UsedFactor.
      /// </summary>
      public int CompareTo(object obj, IComparer comp)
      {
        var tobj = (VerifyUserResponse) obj;
        if (this == null) {
          if ((VerifyUserResponse) obj == null) return 0;
          else return -1;
        } else {
          if ((VerifyUserResponse) obj == null) return 1;
          return this.@_verifyUserResponse.CompareTo(tobj.@_verifyUserResponse, comp);
        }
      }
    }
  }
}
