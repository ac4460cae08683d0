/*
 * Represents the actions of a fingerprint capture screen as a closed set of twelve cases, each
 * identified by an integer tag from 0 to 11 and shaped as an F# discriminated union. Cases that
 * carry a value are nested subclasses built by the NewX factory methods. The five cases without a
 * value are shared base-class instances exposed through static properties. Callers test a case
 * through Tag or an IsX property, then cast to the nested class and read Item. Equality and
 * hashing branch on the runtime subclass first and fall back to comparing tags, so a payload case
 * matches only the same subclass with an equal payload.
 */
using Microsoft.FSharp.Core;

namespace JalriTro {
  /// <summary>
  /// Base type of every case. Payload-free cases are plain instances of this class whose only state
  /// is _tag. Payload cases derive from it and add one readonly item. Because every field is
  /// readonly, instances can be shared and compared by value. Equals(object) and GetHashCode() are
  /// sealed, so subclasses cannot override them, and all equality flows through the type tests
  /// below.
  /// </summary>
  [System.Serializable]
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
  [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
  [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
  public class DLCaptureFingerprintsAction : System.IEquatable<DLCaptureFingerprintsAction>, System.Collections.IStructuralEquatable {
      /// <summary>
      /// Named constants for three of the tag values: Navigate (0), CancelFingerprintsCapture (10)
      /// and FingerprintsCaptured (11). Every other tag appears as a bare number in the
      /// constructors, Is properties and _unique_ initialisers. Code that switches on Tag must use
      /// those numbers and keep them in step with the base(...) calls in each subclass.
      /// </summary>
      public static class Tags { public const int Navigate = 0, CancelFingerprintsCapture = 10, FingerprintsCaptured = 11; }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// DynamicDependency tells the .NET trimmer to keep this type's fields, properties and nested
    /// types whenever this constructor is kept. That lets reflection-based formatting, such as the
    /// %A printing in ToString, still find the cases and their Item properties. The constructor is
    /// internal, so only this assembly can choose a tag. It does no range check, and a tag outside
    /// 0 to 11 would make every Is property false.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLCaptureFingerprintsAction))]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal DLCaptureFingerprintsAction(int _tag) {
      this._tag = _tag;
    }

    /// <summary>
    /// Builds case 0 around the given view. Each call returns a fresh Navigate instance, so two
    /// calls with the same view give distinct objects. Those objects compare equal exactly when the
    /// view's own Equals says their items match.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static DLCaptureFingerprintsAction NewNavigate(DLCaptureFingerprintsView item) {
      return new DLCaptureFingerprintsAction.Navigate(item);
    }

    /// <summary>
    /// Each Is property compares _tag with one fixed number rather than testing the runtime type.
    /// It therefore agrees with the type tests in Equals only while each subclass passes its
    /// matching number to base(...).
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsNavigate {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return this._tag == 0; }
    }

    /// <summary>
    /// Builds case 1 carrying an integer. The value is not range-checked. It takes part in equality
    /// through ==, and in hashing it is added directly to the mixed case number.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static DLCaptureFingerprintsAction NewStartFingerprintsCapture(int item) {
      return new DLCaptureFingerprintsAction.StartFingerprintsCapture(item);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsStartFingerprintsCapture {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return this._tag == 1; }
    }

    /// <summary>
    /// Builds case 2 around an F# Result holding either an Ok integer or an Error string. Equality
    /// compares the whole Result, so an Ok value never equals an Error value. Two Error values
    /// match only when their strings are equal.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static DLCaptureFingerprintsAction NewSelectFingerprintReader(FSharpResult<int, string> item) {
      return new DLCaptureFingerprintsAction.SelectFingerprintReader(item);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsSelectFingerprintReader {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return this._tag == 2; }
    }

    /// <summary>
    /// Builds case 3 around a BIEnrolledFingers value. Unlike the other payloads, it is hashed and
    /// compared through the F# generic HashCompare helpers rather than through its own methods, so
    /// those helpers decide how its contents are compared.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static DLCaptureFingerprintsAction NewSelectFingerprint(VelraNix.BIEnrolledFingers item) {
      return new DLCaptureFingerprintsAction.SelectFingerprint(item);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsSelectFingerprint {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return this._tag == 3; }
    }

    /// <summary>
    /// Case 4 has no payload. The getter returns the same shared instance on every read, created
    /// once when the type's static fields initialise. Callers can compare it by reference, and
    /// Equals gives the same answer by comparing tags.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static DLCaptureFingerprintsAction SelectFingerprintNext {
      [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return DLCaptureFingerprintsAction._unique_SelectFingerprintNext; }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsSelectFingerprintNext {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return this._tag == 4; }
    }

    /// <summary>
    /// Builds case 5 carrying an integer. It hashes and compares exactly like
    /// StartFingerprintsCapture except that the mixed starting value is 5 rather than 1. So
    /// ScanFingerprint 3 and StartFingerprintsCapture 3 differ in both hash and equality.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static DLCaptureFingerprintsAction NewScanFingerprint(int item) {
      return new DLCaptureFingerprintsAction.ScanFingerprint(item);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsScanFingerprint {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return this._tag == 5; }
    }

    /// <summary>
    /// Shared payload-free instance for case 6. Its hash is simply 6, the value of _tag, because
    /// GetHashCode has no branch of its own for it.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static DLCaptureFingerprintsAction ScanFingerprintRetry {
      [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 6)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return DLCaptureFingerprintsAction._unique_ScanFingerprintRetry; }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsScanFingerprintRetry {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return this._tag == 6; }
    }

    /// <summary>
    /// Builds case 7 carrying a flag. For hashing, true counts as 1 and false as 0, so the two
    /// variants differ by exactly one before the constant is added.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 7)]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static DLCaptureFingerprintsAction NewScanFingerprintRemove(bool item) {
      return new DLCaptureFingerprintsAction.ScanFingerprintRemove(item);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsScanFingerprintRemove {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return this._tag == 7; }
    }

    /// <summary>
    /// Builds case 8 around a BIFingerprintEnrollmentResult. The hash casts this value to int, and
    /// both Equals overloads compare it with ==, without consulting any comparer.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 8)]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static DLCaptureFingerprintsAction NewScanFingerprintUpdate(VelraNix.BIFingerprintEnrollmentResult item) {
      return new DLCaptureFingerprintsAction.ScanFingerprintUpdate(item);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsScanFingerprintUpdate {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return this._tag == 8; }
    }

    /// <summary>
    /// Shared payload-free instance for case 9; its hash is 9.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static DLCaptureFingerprintsAction ScanFingerprintEnd {
      [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 9)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return DLCaptureFingerprintsAction._unique_ScanFingerprintEnd; }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsScanFingerprintEnd {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return this._tag == 9; }
    }

    /// <summary>
    /// Shared payload-free instance for case 10, the number also named by
    /// Tags.CancelFingerprintsCapture.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static DLCaptureFingerprintsAction CancelFingerprintsCapture {
      [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 10)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return DLCaptureFingerprintsAction._unique_CancelFingerprintsCapture; }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsCancelFingerprintsCapture {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return this._tag == 10; }
    }

    /// <summary>
    /// Shared payload-free instance for case 11, the number also named by
    /// Tags.FingerprintsCaptured; its hash is 11.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public static DLCaptureFingerprintsAction FingerprintsCaptured {
      [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 11)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return DLCaptureFingerprintsAction._unique_FingerprintsCaptured; }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsFingerprintsCaptured {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return this._tag == 11; }
    }

    /// <summary>
    /// Exposes the raw discriminator for switch statements. The value equals the number in each
    /// case's CompilationMapping attribute, so tag 4 means SelectFingerprintNext even though Tags
    /// has no constant for it.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public int Tag {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get {
        return _tag;
      }
    }
    /// <summary>
    /// Supplies the DebuggerDisplay text for the base class and every nested case by formatting the
    /// whole value with F# printf-style formatting. It uses %+0.8A, a different format string from
    /// the %+A in ToString, so debugger text and ToString output need not match.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal object __DebugDisplay() {
      return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<DLCaptureFingerprintsAction, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
    }

    /// <summary>
    /// Formats the value with F# structured printing (%+A), which reads case names and Item
    /// properties by reflection. This is why the DynamicDependency attributes keep those members
    /// alive under trimming.
    /// </summary>
    public override string ToString() {
      return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<DLCaptureFingerprintsAction, string>, Microsoft.FSharp.Core.Unit, string, string, DLCaptureFingerprintsAction>("%+A")).Invoke(this);
    }

    /// <summary>
    /// Hashes by runtime subclass first. For each payload case it starts from the case number,
    /// mixes it as (num &lt;&lt; 6) + (num &gt;&gt; 2), then adds the payload hash and a fixed
    /// constant. Payload-free cases skip all of this and return _tag itself. The arithmetic runs in
    /// C#'s default unchecked context, so large sums wrap around instead of throwing.
    /// </summary>
    public int GetHashCode(System.Collections.IEqualityComparer comp) {
      if (this is DLCaptureFingerprintsAction.Navigate) {
        DLCaptureFingerprintsAction.Navigate _unionEqualityHelper = ((DLCaptureFingerprintsAction.Navigate)this);
        int num = 0;
        // Navigate starts from 0, so both shift terms are 0. The hash is the view's comparer-aware
        // hash plus the constant.
        num = (num << 6) + (num >> 2) + _unionEqualityHelper.item.GetHashCode(comp) + -1640531527;
        return num;
      } else if (this is DLCaptureFingerprintsAction.StartFingerprintsCapture) {
        DLCaptureFingerprintsAction.StartFingerprintsCapture _unionEqualityHelper = ((DLCaptureFingerprintsAction.StartFingerprintsCapture)this);
        int num = 1;
        // Worked example for StartFingerprintsCapture 3: (1 << 6) = 64 and (1 >> 2) = 0. Then 64 +
        // 0 + 3 = 67, and 67 + -1640531527 = -1640531460.
        num = (num << 6) + (num >> 2) + _unionEqualityHelper.item + -1640531527;
        return num;
      } else if (this is DLCaptureFingerprintsAction.SelectFingerprintReader) {
        DLCaptureFingerprintsAction.SelectFingerprintReader _unionEqualityHelper = ((DLCaptureFingerprintsAction.SelectFingerprintReader)this);
        int num = 2;
        // The Result payload is hashed with the supplied comparer, so hashing of its Ok or Error
        // contents follows comp.
        num = (num << 6) + (num >> 2) + _unionEqualityHelper.item.GetHashCode(comp) + -1640531527;
        return num;
      } else if (this is DLCaptureFingerprintsAction.SelectFingerprint) {
        DLCaptureFingerprintsAction.SelectFingerprint _unionEqualityHelper = ((DLCaptureFingerprintsAction.SelectFingerprint)this);
        int num = 3;
        // The BIEnrolledFingers payload goes through the F# generic hash with the given comparer,
        // matching the generic equality helper used for this case in Equals.
        num = (num << 6) + (num >> 2) + Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, _unionEqualityHelper.item) + -1640531527;
        return num;
      } else if (this is DLCaptureFingerprintsAction.ScanFingerprint) {
        DLCaptureFingerprintsAction.ScanFingerprint _unionEqualityHelper = ((DLCaptureFingerprintsAction.ScanFingerprint)this);
        int num = 5;
        // Worked example for ScanFingerprint 5: (5 << 6) = 320 and (5 >> 2) = 1. Then 320 + 1 + 5
        // = 326, and 326 + -1640531527 = -1640531201.
        num = (num << 6) + (num >> 2) + _unionEqualityHelper.item + -1640531527;
        return num;
      } else if (this is DLCaptureFingerprintsAction.ScanFingerprintRemove) {
        DLCaptureFingerprintsAction.ScanFingerprintRemove _unionEqualityHelper = ((DLCaptureFingerprintsAction.ScanFingerprintRemove)this);
        int num = 7;
        // Worked example for ScanFingerprintRemove true: (7 << 6) = 448 and (7 >> 2) = 1. Then 448
        // + 1 + 1 = 450, giving -1640531077. The false variant gives -1640531078.
        num = (num << 6) + (num >> 2) + (_unionEqualityHelper.item ? 1 : 0) + -1640531527;
        return num;
      } else if (this is DLCaptureFingerprintsAction.ScanFingerprintUpdate) {
        DLCaptureFingerprintsAction.ScanFingerprintUpdate _unionEqualityHelper = ((DLCaptureFingerprintsAction.ScanFingerprintUpdate)this);
        int num = 8;
        // Starting value 8 gives 512 + 2 = 514, before the payload converted to int and the
        // constant are added.
        num = (num << 6) + (num >> 2) + ((int)_unionEqualityHelper.item) + -1640531527;
        return num;
      } else {
        // Reached only by the payload-free cases, since every payload subclass is handled above.
        // Their hashes are 4, 6, 9, 10 and 11, which never coincide with each other. Equal values
        // always share a hash because Equals compares the same tag.
        return this._tag;
      }
    }

    /// <summary>
    /// Uses the F# generic equality comparer, so the parameterless hash follows the comparer-based
    /// path above. Being sealed keeps every subclass on this one implementation.
    /// </summary>
    public sealed override int GetHashCode() {
      return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Compares within the same case only. Each branch first checks that obj is the same nested
    /// subclass and otherwise returns false, so a Navigate never equals a StartFingerprintsCapture.
    /// A null obj fails every type test and yields false. Payloads are compared through comp where
    /// the payload accepts one. The int, bool and enrollment-result payloads use == directly.
    /// </summary>
    public bool Equals(DLCaptureFingerprintsAction obj, System.Collections.IEqualityComparer comp) {
      if (this is DLCaptureFingerprintsAction.Navigate) {
        if (obj is DLCaptureFingerprintsAction.Navigate) {
          DLCaptureFingerprintsAction.Navigate _unionEqualityHelper = ((DLCaptureFingerprintsAction.Navigate)this);
          DLCaptureFingerprintsAction.Navigate _unionEqualityHelper2 = ((DLCaptureFingerprintsAction.Navigate)obj);
          // The result comes from the comparer-aware Equals of this instance's view, called with
          // the other instance's view as its argument.
          return _unionEqualityHelper.item.Equals(_unionEqualityHelper2.item, comp);
        } else {
          return false;
        }
      } else if (this is DLCaptureFingerprintsAction.StartFingerprintsCapture) {
        if (obj is DLCaptureFingerprintsAction.StartFingerprintsCapture) {
          DLCaptureFingerprintsAction.StartFingerprintsCapture _unionEqualityHelper = ((DLCaptureFingerprintsAction.StartFingerprintsCapture)this);
          DLCaptureFingerprintsAction.StartFingerprintsCapture _unionEqualityHelper2 = ((DLCaptureFingerprintsAction.StartFingerprintsCapture)obj);
          return _unionEqualityHelper.item == _unionEqualityHelper2.item;
        } else {
          return false;
        }
      } else if (this is DLCaptureFingerprintsAction.SelectFingerprintReader) {
        if (obj is DLCaptureFingerprintsAction.SelectFingerprintReader) {
          DLCaptureFingerprintsAction.SelectFingerprintReader _unionEqualityHelper = ((DLCaptureFingerprintsAction.SelectFingerprintReader)this);
          DLCaptureFingerprintsAction.SelectFingerprintReader _unionEqualityHelper2 = ((DLCaptureFingerprintsAction.SelectFingerprintReader)obj);
          return _unionEqualityHelper.item.Equals(_unionEqualityHelper2.item, comp);
        } else {
          return false;
        }
      } else if (this is DLCaptureFingerprintsAction.SelectFingerprint) {
        if (obj is DLCaptureFingerprintsAction.SelectFingerprint) {
          DLCaptureFingerprintsAction.SelectFingerprint _unionEqualityHelper = ((DLCaptureFingerprintsAction.SelectFingerprint)this);
          DLCaptureFingerprintsAction.SelectFingerprint _unionEqualityHelper2 = ((DLCaptureFingerprintsAction.SelectFingerprint)obj);
          // Mirrors the hash branch for this case: both use the F# generic helpers with the same
          // comparer, so equal values keep equal hashes.
          return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, _unionEqualityHelper.item, _unionEqualityHelper2.item);
        } else {
          return false;
        }
      } else if (this is DLCaptureFingerprintsAction.ScanFingerprint) {
        if (obj is DLCaptureFingerprintsAction.ScanFingerprint) {
          DLCaptureFingerprintsAction.ScanFingerprint _unionEqualityHelper = ((DLCaptureFingerprintsAction.ScanFingerprint)this);
          DLCaptureFingerprintsAction.ScanFingerprint _unionEqualityHelper2 = ((DLCaptureFingerprintsAction.ScanFingerprint)obj);
          return _unionEqualityHelper.item == _unionEqualityHelper2.item;
        } else {
          return false;
        }
      } else if (this is DLCaptureFingerprintsAction.ScanFingerprintRemove) {
        if (obj is DLCaptureFingerprintsAction.ScanFingerprintRemove) {
          DLCaptureFingerprintsAction.ScanFingerprintRemove _unionEqualityHelper = ((DLCaptureFingerprintsAction.ScanFingerprintRemove)this);
          DLCaptureFingerprintsAction.ScanFingerprintRemove _unionEqualityHelper2 = ((DLCaptureFingerprintsAction.ScanFingerprintRemove)obj);
          return _unionEqualityHelper.item == _unionEqualityHelper2.item;
        } else {
          return false;
        }
      } else if (this is DLCaptureFingerprintsAction.ScanFingerprintUpdate) {
        if (obj is DLCaptureFingerprintsAction.ScanFingerprintUpdate) {
          DLCaptureFingerprintsAction.ScanFingerprintUpdate _unionEqualityHelper = ((DLCaptureFingerprintsAction.ScanFingerprintUpdate)this);
          DLCaptureFingerprintsAction.ScanFingerprintUpdate _unionEqualityHelper2 = ((DLCaptureFingerprintsAction.ScanFingerprintUpdate)obj);
          return _unionEqualityHelper.item == _unionEqualityHelper2.item;
        } else {
          return false;
        }
      } else if (obj is DLCaptureFingerprintsAction) {
        int _tag = this._tag;
        int _tag2 = ((DLCaptureFingerprintsAction)obj)._tag;
        return _tag == _tag2;
      } else {
        return false;
      }
    }

    /// <summary>
    /// Entry point for non-generic structural comparison. Values of other types and null return
    /// false before the typed overload runs.
    /// </summary>
    public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
      return obj is DLCaptureFingerprintsAction && Equals((DLCaptureFingerprintsAction)obj, comp);
    }

    /// <summary>
    /// Implements IEquatable with the same branch structure as the comparer overload, but without a
    /// comparer. Navigate defers to the view's Equals. The Result and BIEnrolledFingers payloads go
    /// through the F# generic equality helper, and the int, bool and enrollment-result payloads use
    /// ==. Both overloads must be edited together when a case is added, or they would disagree on
    /// what counts as equal.
    /// </summary>
    public bool Equals(DLCaptureFingerprintsAction obj) {
      if (this is DLCaptureFingerprintsAction.Navigate) {
        if (obj is DLCaptureFingerprintsAction.Navigate) {
          return ((DLCaptureFingerprintsAction.Navigate)this).item.Equals(((DLCaptureFingerprintsAction.Navigate)obj).item);
        } else {
          return false;
        }
      } else if (this is DLCaptureFingerprintsAction.StartFingerprintsCapture) {
        if (obj is DLCaptureFingerprintsAction.StartFingerprintsCapture) {
          DLCaptureFingerprintsAction.StartFingerprintsCapture _unionEqualityHelper = ((DLCaptureFingerprintsAction.StartFingerprintsCapture)this);
          DLCaptureFingerprintsAction.StartFingerprintsCapture _unionEqualityHelper2 = ((DLCaptureFingerprintsAction.StartFingerprintsCapture)obj);
          return _unionEqualityHelper.item == _unionEqualityHelper2.item;
        } else {
          return false;
        }
      } else if (this is DLCaptureFingerprintsAction.SelectFingerprintReader) {
        if (obj is DLCaptureFingerprintsAction.SelectFingerprintReader) {
          DLCaptureFingerprintsAction.SelectFingerprintReader _unionEqualityHelper = ((DLCaptureFingerprintsAction.SelectFingerprintReader)this);
          DLCaptureFingerprintsAction.SelectFingerprintReader _unionEqualityHelper2 = ((DLCaptureFingerprintsAction.SelectFingerprintReader)obj);
          // The F# generic equality helper compares the two Result values structurally: the Ok or
          // Error case first, then the integer or string inside.
          return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_unionEqualityHelper.item, _unionEqualityHelper2.item);
        } else {
          return false;
        }
      } else if (this is DLCaptureFingerprintsAction.SelectFingerprint) {
        if (obj is DLCaptureFingerprintsAction.SelectFingerprint) {
          DLCaptureFingerprintsAction.SelectFingerprint _unionEqualityHelper = ((DLCaptureFingerprintsAction.SelectFingerprint)this);
          DLCaptureFingerprintsAction.SelectFingerprint _unionEqualityHelper2 = ((DLCaptureFingerprintsAction.SelectFingerprint)obj);
          return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_unionEqualityHelper.item, _unionEqualityHelper2.item);
        } else {
          return false;
        }
      } else if (this is DLCaptureFingerprintsAction.ScanFingerprint) {
        if (obj is DLCaptureFingerprintsAction.ScanFingerprint) {
          DLCaptureFingerprintsAction.ScanFingerprint _unionEqualityHelper = ((DLCaptureFingerprintsAction.ScanFingerprint)this);
          DLCaptureFingerprintsAction.ScanFingerprint _unionEqualityHelper2 = ((DLCaptureFingerprintsAction.ScanFingerprint)obj);
          return _unionEqualityHelper.item == _unionEqualityHelper2.item;
        } else {
          return false;
        }
      } else if (this is DLCaptureFingerprintsAction.ScanFingerprintRemove) {
        if (obj is DLCaptureFingerprintsAction.ScanFingerprintRemove) {
          DLCaptureFingerprintsAction.ScanFingerprintRemove _unionEqualityHelper = ((DLCaptureFingerprintsAction.ScanFingerprintRemove)this);
          DLCaptureFingerprintsAction.ScanFingerprintRemove _unionEqualityHelper2 = ((DLCaptureFingerprintsAction.ScanFingerprintRemove)obj);
          return _unionEqualityHelper.item == _unionEqualityHelper2.item;
        } else {
          return false;
        }
      } else if (this is DLCaptureFingerprintsAction.ScanFingerprintUpdate) {
        if (obj is DLCaptureFingerprintsAction.ScanFingerprintUpdate) {
          DLCaptureFingerprintsAction.ScanFingerprintUpdate _unionEqualityHelper = ((DLCaptureFingerprintsAction.ScanFingerprintUpdate)this);
          DLCaptureFingerprintsAction.ScanFingerprintUpdate _unionEqualityHelper2 = ((DLCaptureFingerprintsAction.ScanFingerprintUpdate)obj);
          return _unionEqualityHelper.item == _unionEqualityHelper2.item;
        } else {
          return false;
        }
      } else if (obj is DLCaptureFingerprintsAction) {
        int _tag = this._tag;
        int _tag2 = ((DLCaptureFingerprintsAction)obj)._tag;
        return _tag == _tag2;
      } else {
        return false;
      }
    }

    /// <summary>
    /// Sealed override used by collections and object.Equals. It filters out null and other types,
    /// then delegates to the typed overload, so the two always agree.
    /// </summary>
    public sealed override bool Equals(object obj) {
      return obj is DLCaptureFingerprintsAction && Equals((DLCaptureFingerprintsAction)obj);
    }
    /// <summary>
    /// Case 0, carrying the view to move to. The payload field is hidden from the debugger and
    /// shown instead through NavigateDebugProxy, so the debugger lists a single Item entry.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerTypeProxy(typeof(DLCaptureFingerprintsAction.NavigateDebugProxy))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class Navigate : DLCaptureFingerprintsAction {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly DLCaptureFingerprintsView item;

      [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLCaptureFingerprintsAction))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal Navigate(DLCaptureFingerprintsView item) :
          base(0) {
        this.item = item;
      }

      /// <summary>
      /// The CompilationMapping Field attribute marks this as field 0 of case 0. F# reflection and
      /// the %A formatter use it to find the payload.
      /// </summary>
      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public DLCaptureFingerprintsView Item {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return item;
        }
      }
    }
    /// <summary>
    /// Case 1, holding the integer passed to NewStartFingerprintsCapture. Its constructor forwards
    /// 1 to the base, so IsStartFingerprintsCapture and the type test in Equals agree.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerTypeProxy(typeof(DLCaptureFingerprintsAction.StartFingerprintsCaptureDebugProxy))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class StartFingerprintsCapture : DLCaptureFingerprintsAction {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly int item;

      [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLCaptureFingerprintsAction))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal StartFingerprintsCapture(int item) :
          base(1) {
        this.item = item;
      }

      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int Item {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return item;
        }
      }
    }
    /// <summary>
    /// Case 2, holding an F# Result of either an Ok integer or an Error string.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerTypeProxy(typeof(DLCaptureFingerprintsAction.SelectFingerprintReaderDebugProxy))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class SelectFingerprintReader : DLCaptureFingerprintsAction {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly FSharpResult<int, string> item;

      [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLCaptureFingerprintsAction))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal SelectFingerprintReader(FSharpResult<int, string> item) :
          base(2) {
        this.item = item;
      }

      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public FSharpResult<int, string> Item {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return item;
        }
      }
    }
    /// <summary>
    /// Case 3, holding a BIEnrolledFingers value that is compared and hashed only through the F#
    /// generic helpers.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerTypeProxy(typeof(DLCaptureFingerprintsAction.SelectFingerprintDebugProxy))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class SelectFingerprint : DLCaptureFingerprintsAction {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly VelraNix.BIEnrolledFingers item;

      [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLCaptureFingerprintsAction))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal SelectFingerprint(VelraNix.BIEnrolledFingers item) :
          base(3) {
        this.item = item;
      }

      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public VelraNix.BIEnrolledFingers Item {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return item;
        }
      }
    }
    /// <summary>
    /// Case 5. There is no subclass for tag 4, because SelectFingerprintNext carries nothing and
    /// exists as a shared base-class instance.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerTypeProxy(typeof(DLCaptureFingerprintsAction.ScanFingerprintDebugProxy))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class ScanFingerprint : DLCaptureFingerprintsAction {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly int item;

      [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLCaptureFingerprintsAction))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal ScanFingerprint(int item) :
          base(5) {
        this.item = item;
      }

      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 5, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int Item {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return item;
        }
      }
    }
    /// <summary>
    /// Case 7. Tag 6 between it and case 5 is the shared ScanFingerprintRetry instance.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerTypeProxy(typeof(DLCaptureFingerprintsAction.ScanFingerprintRemoveDebugProxy))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class ScanFingerprintRemove : DLCaptureFingerprintsAction {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly bool item;

      [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLCaptureFingerprintsAction))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal ScanFingerprintRemove(bool item) :
          base(7) {
        this.item = item;
      }

      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 7, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Item {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return item;
        }
      }
    }
    /// <summary>
    /// Case 8, the last payload case. Tags 9 to 11 are all payload-free.
    /// </summary>
    [System.Serializable]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerTypeProxy(typeof(DLCaptureFingerprintsAction.ScanFingerprintUpdateDebugProxy))]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class ScanFingerprintUpdate : DLCaptureFingerprintsAction {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly VelraNix.BIFingerprintEnrollmentResult item;

      [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLCaptureFingerprintsAction))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal ScanFingerprintUpdate(VelraNix.BIFingerprintEnrollmentResult item) :
          base(8) {
        this.item = item;
      }

      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 8, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public VelraNix.BIFingerprintEnrollmentResult Item {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return item;
        }
      }
    }
    /// <summary>
    /// Debugger view for Navigate. The debugger constructs it with the case being inspected and
    /// displays its Item property, which reads the hidden field directly.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class NavigateDebugProxy {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal DLCaptureFingerprintsAction.Navigate _obj;

      [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLCaptureFingerprintsAction))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public NavigateDebugProxy(DLCaptureFingerprintsAction.Navigate obj) {
        _obj = obj;
      }

      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public DLCaptureFingerprintsView Item {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return _obj.item;
        }
      }
    }
    /// <summary>
    /// Debugger view for StartFingerprintsCapture, built the same way as NavigateDebugProxy and
    /// showing the integer payload.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class StartFingerprintsCaptureDebugProxy {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal DLCaptureFingerprintsAction.StartFingerprintsCapture _obj;

      [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLCaptureFingerprintsAction))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public StartFingerprintsCaptureDebugProxy(DLCaptureFingerprintsAction.StartFingerprintsCapture obj) {
        _obj = obj;
      }

      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int Item {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return _obj.item;
        }
      }
    }
    /// <summary>
    /// Debugger view for SelectFingerprintReader, exposing the Result payload as Item.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class SelectFingerprintReaderDebugProxy {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal DLCaptureFingerprintsAction.SelectFingerprintReader _obj;

      [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLCaptureFingerprintsAction))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public SelectFingerprintReaderDebugProxy(DLCaptureFingerprintsAction.SelectFingerprintReader obj) {
        _obj = obj;
      }

      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public FSharpResult<int, string> Item {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return _obj.item;
        }
      }
    }
    /// <summary>
    /// Debugger view for SelectFingerprint, exposing the BIEnrolledFingers payload as Item.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class SelectFingerprintDebugProxy {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal DLCaptureFingerprintsAction.SelectFingerprint _obj;

      [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLCaptureFingerprintsAction))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public SelectFingerprintDebugProxy(DLCaptureFingerprintsAction.SelectFingerprint obj) {
        _obj = obj;
      }

      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public VelraNix.BIEnrolledFingers Item {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return _obj.item;
        }
      }
    }
    /// <summary>
    /// Debugger view for ScanFingerprint, exposing its integer payload.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class ScanFingerprintDebugProxy {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal DLCaptureFingerprintsAction.ScanFingerprint _obj;

      [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLCaptureFingerprintsAction))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public ScanFingerprintDebugProxy(DLCaptureFingerprintsAction.ScanFingerprint obj) {
        _obj = obj;
      }

      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 5, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int Item {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return _obj.item;
        }
      }
    }
    /// <summary>
    /// Debugger view for ScanFingerprintRemove, exposing its flag.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class ScanFingerprintRemoveDebugProxy {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal DLCaptureFingerprintsAction.ScanFingerprintRemove _obj;

      [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLCaptureFingerprintsAction))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public ScanFingerprintRemoveDebugProxy(DLCaptureFingerprintsAction.ScanFingerprintRemove obj) {
        _obj = obj;
      }

      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 7, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool Item {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return _obj.item;
        }
      }
    }
    /// <summary>
    /// Debugger view for ScanFingerprintUpdate, exposing the enrollment result.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal class ScanFingerprintUpdateDebugProxy {
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      internal DLCaptureFingerprintsAction.ScanFingerprintUpdate _obj;

      [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLCaptureFingerprintsAction))]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public ScanFingerprintUpdateDebugProxy(DLCaptureFingerprintsAction.ScanFingerprintUpdate obj) {
        _obj = obj;
      }

      [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 8, 0)]
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public VelraNix.BIFingerprintEnrollmentResult Item {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        get {
          return _obj.item;
        }
      }
    }
    /// <summary>
    /// Shared instances for the five payload-free cases, created once during static initialisation
    /// with tags 4, 6, 9, 10 and 11. The static properties return these, so every read of
    /// SelectFingerprintNext and the others yields the same object.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly DLCaptureFingerprintsAction _unique_SelectFingerprintNext = new DLCaptureFingerprintsAction(4);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly DLCaptureFingerprintsAction _unique_ScanFingerprintRetry = new DLCaptureFingerprintsAction(6);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly DLCaptureFingerprintsAction _unique_ScanFingerprintEnd = new DLCaptureFingerprintsAction(9);
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly DLCaptureFingerprintsAction _unique_CancelFingerprintsCapture = new DLCaptureFingerprintsAction(10);
    /// <summary>
    /// FingerprintsCaptured is the final case, at tag 11. Any new case would need an unused tag,
    /// plus matching branches in both Equals overloads and in GetHashCode.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly DLCaptureFingerprintsAction _unique_FingerprintsCaptured = new DLCaptureFingerprintsAction(11);
  }
}
