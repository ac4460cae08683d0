/*
 * Models each step, user input and service result of an enrollment flow as one closed tagged union
 * with cases numbered 0 to 20. Callers build values through the static New... factories, or use
 * the shared instances of the five cases that carry no data, then branch on Tag or an Is...
 * property and downcast to the nested case class to read its Item properties. Equality and hashing
 * check the tag first and then compare or mix the case's own fields, so two separately built
 * values with equal contents are equal and hash alike. ToString and the debugger display both use
 * F# structured formatting, and the nested proxy classes show each case's fields in the debugger.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;

namespace JalriTro {

  /// <summary>
  ///  Represents an action that can be taken as part of the enrollment process.
  /// </summary>
  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public class DLEnrollmentAction : IEquatable<DLEnrollmentAction>, IStructuralEquatable {
    /// <summary>
    /// Case index fixed at construction. Equals, GetHashCode, Tag and every Is... property read it,
    /// and it must agree with the runtime subclass because the equality and hash code downcast on
    /// its value; for example tag 9 is cast to CertResult.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// Keeps this class's fields, properties and nested types when the assembly is trimmed, so
    /// reflection-based formatting and F# union reflection can still find the case classes and
    /// their items.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
    [DebuggerNonUserCode]
    internal DLEnrollmentAction(int _tag) {
      this._tag = _tag;
    }

    /// <summary>
    /// Case 0 factory: wraps two strings, a CoreConfig and an event logger into a new Begin on
    /// every call. No argument is checked, so nulls are stored as given.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction NewBegin(string item1, string item2, global::EltaRio.Basic.CoreConfig item3, BIEventClient.IEventLogger item4) {
      return new DLEnrollmentAction.Begin(item1, item2, item3, item4);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsBegin {
      [DebuggerNonUserCode]
      get { return _tag == 0; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction Rollback {
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      [DebuggerNonUserCode]
      get { return _unique_Rollback; }
    }
    /// <summary>
    /// Built once, during static initialization, through the base constructor with tag 1; equality
    /// for it falls into the default branch and compares tags only.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DLEnrollmentAction _unique_Rollback = new DLEnrollmentAction(1);
    /// <summary>
    /// True for the shared Rollback instance and for any other value built with tag 1.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsRollback {
      [DebuggerNonUserCode]
      get { return _tag == 1; }
    }

    /// <summary>
    /// Case 2 factory: carries a nested DLUserAction, so ValidateUser wraps another union whose own
    /// Equals and GetHashCode are used when this value is compared or hashed.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction NewValidateUser(DLUserAction item) {
      return new DLEnrollmentAction.ValidateUser(item);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsValidateUser {
      [DebuggerNonUserCode]
      get { return _tag == 2; }
    }

    /// <summary>
    /// Case 3 factory: holds one string; a null string is allowed, hashes as 0, and equals only
    /// another null.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction NewValidateCredential(string item) {
      return new DLEnrollmentAction.ValidateCredential(item);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsValidateCredential {
      [DebuggerNonUserCode]
      get { return _tag == 3; }
    }

    /// <summary>
    /// Case 4 factory: holds a single bool, so only two distinct ValidCredential values exist by
    /// equality, though each call allocates a new object.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction NewValidCredential(bool item) {
      return new DLEnrollmentAction.ValidCredential(item);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsValidCredential {
      [DebuggerNonUserCode]
      get { return _tag == 4; }
    }

    /// <summary>
    /// Case 5 factory: wraps a DLCapturePINAction, and comparing two CapturePIN values defers to
    /// that inner value's own equality.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction NewCapturePIN(DLCapturePINAction item) {
      return new DLEnrollmentAction.CapturePIN(item);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsCapturePIN {
      [DebuggerNonUserCode]
      get { return _tag == 5; }
    }

    /// <summary>
    /// Case 6 factory: wraps a DLCaptureFingerprintsAction, and comparing two such values defers to
    /// that inner value's own equality.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction NewCaptureFingerprints(DLCaptureFingerprintsAction item) {
      return new DLEnrollmentAction.CaptureFingerprints(item);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsCaptureFingerprints {
      [DebuggerNonUserCode]
      get { return _tag == 6; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction Cancel {
      [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
      [DebuggerNonUserCode]
      get { return _unique_Cancel; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DLEnrollmentAction _unique_Cancel = new DLEnrollmentAction(7);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsCancel {
      [DebuggerNonUserCode]
      get { return _tag == 7; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction GenerateCert {
      [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
      [DebuggerNonUserCode]
      get { return _unique_GenerateCert; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DLEnrollmentAction _unique_GenerateCert = new DLEnrollmentAction(8);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsGenerateCert {
      [DebuggerNonUserCode]
      get { return _tag == 8; }
    }

    /// <summary>
    /// Case 9 factory: pairs a string with an F# Result that is either Ok with a CertInfo or Error
    /// with a message string, so both outcomes travel in one case.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction NewCertResult(string item1, FSharpResult<KmEnvironment.ServiceMessages.CertInfo, string> item2) {
      return new DLEnrollmentAction.CertResult(item1, item2);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsCertResult {
      [DebuggerNonUserCode]
      get { return _tag == 9; }
    }

    /// <summary>
    /// Case 10 factory: the Result carries no value on success (Unit), only an error string on
    /// failure.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction NewPublishCertResult(FSharpResult<Unit, string> item) {
      return new DLEnrollmentAction.PublishCertResult(item);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsPublishCertResult {
      [DebuggerNonUserCode]
      get { return _tag == 10; }
    }

    /// <summary>
    /// Case 11 factory: wraps a nested DLAzurePublishAction union, which is compared and hashed
    /// through its own methods.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction NewPublishAzureCert(DLAzurePublishAction item) {
      return new DLEnrollmentAction.PublishAzureCert(item);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsPublishAzureCert {
      [DebuggerNonUserCode]
      get { return _tag == 11; }
    }

    /// <summary>
    /// Case 12 factory: same Result shape as PublishCertResult, but with its own tag 12, so the two
    /// never compare equal even when their Results match.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 12)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction NewEnrollResult(FSharpResult<Unit, string> item) {
      return new DLEnrollmentAction.EnrollResult(item);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsEnrollResult {
      [DebuggerNonUserCode]
      get { return _tag == 12; }
    }

    /// <summary>
    /// Case 13 factory holding one bool.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction NewFingerprintsConfigured(bool item) {
      return new DLEnrollmentAction.FingerprintsConfigured(item);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsFingerprintsConfigured {
      [DebuggerNonUserCode]
      get { return _tag == 13; }
    }

    /// <summary>
    /// Case 14 factory holding one bool; it is distinct from case 13 by tag alone, since both carry
    /// the same field type.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 14)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction NewFingerprintsInitialized(bool item) {
      return new DLEnrollmentAction.FingerprintsInitialized(item);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsFingerprintsInitialized {
      [DebuggerNonUserCode]
      get { return _tag == 14; }
    }

    /// <summary>
    /// Case 15 factory holding an int, which hashes as itself before being mixed with the tag.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 15)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction NewFingerprintsCheck(int item) {
      return new DLEnrollmentAction.FingerprintsCheck(item);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsFingerprintsCheck {
      [DebuggerNonUserCode]
      get { return _tag == 15; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction CacheCredential {
      [CompilationMapping(SourceConstructFlags.UnionCase, 16)]
      [DebuggerNonUserCode]
      get { return _unique_CacheCredential; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DLEnrollmentAction _unique_CacheCredential = new DLEnrollmentAction(16);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsCacheCredential {
      [DebuggerNonUserCode]
      get { return _tag == 16; }
    }

    /// <summary>
    /// Case 17 factory: a string plus a Unit/string Result, compared string first and then Result.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 17)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction NewCredentialCached(string item1, FSharpResult<Unit, string> item2) {
      return new DLEnrollmentAction.CredentialCached(item1, item2);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsCredentialCached {
      [DebuggerNonUserCode]
      get { return _tag == 17; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction EnrollmentComplete {
      [CompilationMapping(SourceConstructFlags.UnionCase, 18)]
      [DebuggerNonUserCode]
      get { return _unique_EnrollmentComplete; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DLEnrollmentAction _unique_EnrollmentComplete = new DLEnrollmentAction(18);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsEnrollmentComplete {
      [DebuggerNonUserCode]
      get { return _tag == 18; }
    }

    /// <summary>
    /// Case 19 factory: wraps a DLEnrollmentView value, compared and hashed through that type's own
    /// methods.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 19)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction NewNavigate(DLEnrollmentView item) {
      return new DLEnrollmentAction.Navigate(item);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsNavigate {
      [DebuggerNonUserCode]
      get { return _tag == 19; }
    }

    /// <summary>
    /// Case 20 factory: two strings and a string array. The array is stored by reference, so later
    /// changes to it by the caller show through Item3 and alter this value's equality and hash.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 20)]
    [DebuggerNonUserCode]
    public static DLEnrollmentAction NewPublishRecoveryKeys(string item1, string item2, string[] item3) {
      return new DLEnrollmentAction.PublishRecoveryKeys(item1, item2, item3);
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsPublishRecoveryKeys {
      [DebuggerNonUserCode]
      get { return _tag == 20; }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public int Tag {
      [DebuggerNonUserCode]
      get { return _tag; }
    }

    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay() {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DLEnrollmentAction, string>>(new PrintfFormat<FSharpFunc<DLEnrollmentAction,string>,Unit,string,string,string>("%+0.8A")).Invoke(this);
    }

    /// <summary>
    /// Formats with the F# %A structured printer, which writes the case name followed by its
    /// fields, so the output follows the union layout rather than a hand-written template.
    /// </summary>
    public override string ToString() {
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DLEnrollmentAction, string>>(new PrintfFormat<FSharpFunc<DLEnrollmentAction,string>,Unit,string,string,DLEnrollmentAction>("%+A")).Invoke(this);
    }

    /// <summary>
    /// Hashes by case. The seed is the tag, then each field is mixed in from the last field to the
    /// first: the new value is the field's hash plus the seed shifted left by 6, plus the seed
    /// shifted right by 2, plus a fixed negative constant. The int arithmetic wraps on overflow.
    /// Data-free cases return their tag unchanged.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) {
      if ((this) != null) {
        int num = 0;
        switch (this.Tag) {
          case 0: {
              Begin _this = (Begin)this;
              num = 0;
              // The logger has no structural hash of its own here, so it goes through the caller's
              // comparer via F# generic hashing; the config's hash is asked for with the same
              // comparer.
              num = -1640531527 + ((LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, _this.item4)) + (((num << 6) + (num >> 2))));
              num = -1640531527 + ((_this.item3.GetHashCode(comp)) + (((num << 6) + (num >> 2))));
              // A null string adds 0 rather than throwing, matching Equals, where two null strings
              // are equal.
              num = -1640531527 + (((null == _this.item2) ? 0 : (_this.item2.GetHashCode())) + (((num << 6) + (num >> 2))));
              num = -1640531527 + (((null == _this.item1) ? 0 : (_this.item1.GetHashCode())) + (((num << 6) + (num >> 2))));
              return num;
            }
          case 2: {
              ValidateUser _this = (ValidateUser)this;
              num = 2;
              // The nested union hashes itself under the same comparer, so equal inner values feed
              // the same number into the mix.
              num = -1640531527 + ((_this.item.GetHashCode(comp)) + (((num << 6) + (num >> 2))));
              return num;
            }
          case 3: {
              ValidateCredential _this = (ValidateCredential)this;
              num = 3;
              // Null credential string contributes 0; a non-null one uses the string's own hash
              // code.
              num = -1640531527 + (((null == _this.item) ? 0 : (_this.item.GetHashCode())) + (((num << 6) + (num >> 2))));
              return num;
            }
          case 4: {
              ValidCredential _this = (ValidCredential)this;
              num = 4;
              // Worked example for ValidCredential(true): the bool hashes to 1, the seed 4 gives
              // (4 << 6) + (4 >> 2) = 256 + 1 = 257, 1 + 257 = 258, and adding the constant gives
              // -1640531269.
              num = -1640531527 + ((Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashIntrinsic(_this.item)) + (((num << 6) + (num >> 2))));
              return num;
            }
          case 5: {
              CapturePIN _this = (CapturePIN)this;
              num = 5;
              num = -1640531527 + ((_this.item.GetHashCode(comp)) + (((num << 6) + (num >> 2))));
              return num;
            }
          case 6: {
              CaptureFingerprints _this = (CaptureFingerprints)this;
              num = 6;
              num = -1640531527 + ((_this.item.GetHashCode(comp)) + (((num << 6) + (num >> 2))));
              return num;
            }
          case 9: {
              CertResult _this = (CertResult)this;
              num = 9;
              // The Result is mixed in before the string; changing the order here would change
              // every stored hash for this case without breaking equality.
              num = -1640531527 + ((_this.item2.GetHashCode(comp)) + (((num << 6) + (num >> 2))));
              num = -1640531527 + (((null == _this.item1) ? 0 : (_this.item1.GetHashCode())) + (((num << 6) + (num >> 2))));
              return num;
            }
          case 10: {
              PublishCertResult _this = (PublishCertResult)this;
              num = 10;
              // Ok and Error are hashed by the Result type itself with the given comparer, so two
              // Ok () values hash alike.
              num = -1640531527 + ((_this.item.GetHashCode(comp)) + (((num << 6) + (num >> 2))));
              return num;
            }
          case 11: {
              PublishAzureCert _this = (PublishAzureCert)this;
              num = 11;
              num = -1640531527 + ((_this.item.GetHashCode(comp)) + (((num << 6) + (num >> 2))));
              return num;
            }
          case 12: {
              EnrollResult _this = (EnrollResult)this;
              num = 12;
              num = -1640531527 + ((_this.item.GetHashCode(comp)) + (((num << 6) + (num >> 2))));
              return num;
            }
          case 13: {
              FingerprintsConfigured _this = (FingerprintsConfigured)this;
              num = 13;
              // Same bool mixing as case 4, but the seed 13 gives a different result for the same
              // bool, so the two cases rarely share a hash.
              num = -1640531527 + ((Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashIntrinsic(_this.item)) + (((num << 6) + (num >> 2))));
              return num;
            }
          case 14: {
              FingerprintsInitialized _this = (FingerprintsInitialized)this;
              num = 14;
              num = -1640531527 + ((Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashIntrinsic(_this.item)) + (((num << 6) + (num >> 2))));
              return num;
            }
          case 15: {
              FingerprintsCheck _this = (FingerprintsCheck)this;
              num = 15;
              // Worked example for FingerprintsCheck(3): the int hashes to 3, (15 << 6) + (15 >>
              // 2) = 960 + 3 = 963, 3 + 963 = 966, and adding the constant gives -1640530561.
              num = -1640531527 + ((Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashIntrinsic(_this.item)) + (((num << 6) + (num >> 2))));
              return num;
            }
          case 17: {
              CredentialCached _this = (CredentialCached)this;
              num = 17;
              // As in case 9, the Result goes in first and the string second.
              num = -1640531527 + ((_this.item2.GetHashCode(comp)) + (((num << 6) + (num >> 2))));
              num = -1640531527 + (((null == _this.item1) ? 0 : (_this.item1.GetHashCode())) + (((num << 6) + (num >> 2))));
              return num;
            }
          case 19: {
              Navigate _this = (Navigate)this;
              num = 19;
              // The view value is hashed with the caller's comparer so its result matches the
              // comparer-aware Equals.
              num = -1640531527 + ((_this.item.GetHashCode(comp)) + (((num << 6) + (num >> 2))));
              return num;
            }
          case 20: {
              PublishRecoveryKeys _this = (PublishRecoveryKeys)this;
              num = 20;
              // The key array goes through F# generic hashing with the comparer, which folds in
              // its element hashes rather than the array reference, so two arrays with the same
              // keys give the same hash.
              num = -1640531527 + ((LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, _this.item3)) + (((num << 6) + (num >> 2))));
              num = -1640531527 + (((null == _this.item2) ? 0 : (_this.item2.GetHashCode())) + (((num << 6) + (num >> 2))));
              num = -1640531527 + (((null == _this.item1) ? 0 : (_this.item1.GetHashCode())) + (((num << 6) + (num >> 2))));
              return num;
            }
          // Reached only by the data-free cases 1, 7, 8, 16 and 18; for example Cancel hashes to 7
          // and EnrollmentComplete to 18.
          default: { return this._tag; }
        }
      }
      else {
        // A null receiver hashes to 0, the same value a null would get from F# generic hashing.
        return 0;
      }
    }

    /// <summary>
    /// Uses the F# generic equality comparer so that dictionary and hash set keys get the same
    /// structural hash as Equals(DLEnrollmentAction) compares. Being sealed, no case subclass can
    /// replace it and break that pairing.
    /// </summary>
    public sealed override int GetHashCode() {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Structural equality under a caller-supplied comparer, used by the IStructuralEquatable path.
    /// It returns false as soon as the tags differ, then compares the case's fields in declaration
    /// order.
    /// </summary>
    public bool Equals(DLEnrollmentAction obj, System.Collections.IEqualityComparer comp) {
      if ((this) != null) {
        if ((obj) != null) {
          int index1 = this._tag;
          int index2 = obj._tag;
          // Equal tags are required before either side is downcast; without this check the casts
          // below would fail for mixed cases.
          if (index1 == index2) {
            switch (this.Tag) {
              case 0: {
                  Begin _this = (Begin)this;
                  Begin other = (Begin)(object)obj;
                  // string.Equals is ordinal and treats two nulls as equal. The && chain stops at
                  // the first field that differs, so the config and logger are compared only when
                  // both strings match.
                  return ((string.Equals(_this.item1, other.item1)) && (string.Equals(_this.item2, other.item2))) && (_this.item3.Equals((object)other.item3, comp) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, _this.item4, other.item4));
                }
              case 2: {
                  ValidateUser _this = (ValidateUser)this;
                  ValidateUser other = (ValidateUser)obj;
                  DLUserAction l = _this.item;
                  DLUserAction r = other.item;
                  // Hands the whole comparison to the nested union, passing the comparer down so
                  // nested fields use the same rules.
                  return l.Equals(r, comp);
                }
              case 3: {
                  ValidateCredential _this = (ValidateCredential)this;
                  ValidateCredential other = (ValidateCredential)(object)obj;
                  // Only the one string is compared; null equals only null.
                  return string.Equals(_this.item, other.item);
                }
              case 4: {
                  ValidCredential _this = (ValidCredential)this;
                  ValidCredential other = (ValidCredential)(object)obj;
                  // Bool payloads are compared directly with ==, so the comparer plays no part for
                  // this case.
                  return _this.item == other.item;
                }
              case 5: {
                  CapturePIN _this = (CapturePIN)this;
                  CapturePIN other = (CapturePIN)(object)obj;
                  DLCapturePINAction l = _this.item;
                  DLCapturePINAction r = other.item;
                  return l.Equals(r, comp);
                }
              case 6: {
                  CaptureFingerprints _this = (CaptureFingerprints)this;
                  CaptureFingerprints other = (CaptureFingerprints)(object)obj;
                  DLCaptureFingerprintsAction l = _this.item;
                  DLCaptureFingerprintsAction r = other.item;
                  return l.Equals(r, comp);
                }
              case 9: {
                  CertResult _this = (CertResult)this;
                  CertResult other = (CertResult)(object)obj;
                  // The Result is compared with the comparer through F# generic equality, which
                  // covers both the Ok and the Error arm.
                  return (string.Equals(_this.item1, other.item1)) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, _this.item2, other.item2);
                }
              case 10: {
                  PublishCertResult _this = (PublishCertResult)this;
                  PublishCertResult other = (PublishCertResult)(object)obj;
                  FSharpResult<Unit, string> l = _this.item;
                  FSharpResult<Unit, string> r = other.item;
                  // Uses the Result's own comparer-aware Equals, so Ok () equals Ok (), and Error
                  // values match only on equal message strings.
                  return l.Equals(r, comp);
                }
              case 11: {
                  PublishAzureCert _this = (PublishAzureCert)this;
                  PublishAzureCert other = (PublishAzureCert)(object)obj;
                  DLAzurePublishAction l = _this.item;
                  DLAzurePublishAction r = other.item;
                  return l.Equals(r, comp);
                }
              case 12: {
                  EnrollResult _this = (EnrollResult)this;
                  EnrollResult other = (EnrollResult)(object)obj;
                  FSharpResult<Unit, string> l = _this.item;
                  FSharpResult<Unit, string> r = other.item;
                  return l.Equals(r, comp);
                }
              case 13: {
                  FingerprintsConfigured _this = (FingerprintsConfigured)this;
                  FingerprintsConfigured other = (FingerprintsConfigured)(object)obj;
                  return _this.item == other.item;
                }
              case 14: {
                  FingerprintsInitialized _this = (FingerprintsInitialized)this;
                  FingerprintsInitialized other = (FingerprintsInitialized)(object)obj;
                  return _this.item == other.item;
                }
              case 15: {
                  FingerprintsCheck _this = (FingerprintsCheck)this;
                  FingerprintsCheck other = (FingerprintsCheck)(object)obj;
                  // The int payloads must match exactly.
                  return _this.item == other.item;
                }
              case 17: {
                  CredentialCached _this = (CredentialCached)this;
                  CredentialCached other = (CredentialCached)(object)obj;
                  // Same order as case 9: string first, then the Unit/string Result through the
                  // comparer.
                  return (string.Equals(_this.item1, other.item1)) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, _this.item2, other.item2);
                }
              case 19: {
                  Navigate _this = (Navigate)this;
                  Navigate other = (Navigate)(object)obj;
                  DLEnrollmentView l = _this.item;
                  DLEnrollmentView r = other.item;
                  return l.Equals(r, comp);
                }
              case 20: {
                  PublishRecoveryKeys _this = (PublishRecoveryKeys)this;
                  PublishRecoveryKeys other = (PublishRecoveryKeys)(object)obj;
                  // The key arrays are compared element by element through F# generic equality
                  // with the comparer, not by reference, after both strings match.
                  return ((string.Equals(_this.item1, other.item1)) && (string.Equals(_this.item2, other.item2))) && (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, _this.item3, other.item3));
                }
              // Data-free cases reach here; equal tags alone make them equal, whether or not both
              // sides are the shared instance.
              default: { return true; }
            }
          }
          else {
            // Different cases are never equal, even when their payloads look alike, such as
            // FingerprintsConfigured(true) and FingerprintsInitialized(true).
            return false;
          }
        }
        else {
          // A non-null value never equals null.
          return false;
        }
      }
      else {
        // Reached only when the method is invoked on a null reference; the result is true exactly
        // when obj is null as well.
        return (obj) == null;
      }
    }

    /// <summary>
    /// Entry point for comparer-based equality against any object. Anything that is not a
    /// DLEnrollmentAction, null included, gives false before any tag is read.
    /// </summary>
    public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
      {
        var _tmp = (obj as DLEnrollmentAction);
        if ((null != _tmp)) {
          return Equals(_tmp, comp);
        }
        else {
          return false;
        }
      };
    }

    /// <summary>
    /// IEquatable equality with no comparer. It follows the same tag-then-fields order as the
    /// comparer overload, but compares fields through each field type's own Equals or F# generic
    /// equality in its equivalence-relation mode.
    /// </summary>
    public bool Equals(DLEnrollmentAction obj) {
      if ((this) != null) {
        if ((obj) != null) {
          int index1 = this._tag;
          int index2 = obj._tag;
          if (index1 == index2) {
            switch (this.Tag) {
              case 0: {
                  Begin _this = (Begin)this;
                  Begin other = (Begin)(object)obj;
                  // The config is compared with its own Equals and the logger with F# generic
                  // equality, after ordinal comparison of the two strings.
                  return ((string.Equals(_this.item1, other.item1)) && (string.Equals(_this.item2, other.item2))) && (_this.item3.Equals(other.item3) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_this.item4, other.item4));
                }
              case 2: {
                  ValidateUser _this = (ValidateUser)this;
                  ValidateUser other = (ValidateUser)obj;
                  // Defers to the nested union's own Equals.
                  return _this.item.Equals(other.item);
                }
              case 3: {
                  ValidateCredential _this = (ValidateCredential)this;
                  ValidateCredential other = (ValidateCredential)(object)obj;
                  return string.Equals(_this.item, other.item);
                }
              case 4: {
                  ValidCredential _this = (ValidCredential)this;
                  ValidCredential other = (ValidCredential)(object)obj;
                  return _this.item == other.item;
                }
              case 5: {
                  CapturePIN _this = (CapturePIN)this;
                  CapturePIN other = (CapturePIN)(object)obj;
                  return _this.item.Equals(other.item);
                }
              case 6: {
                  CaptureFingerprints _this = (CaptureFingerprints)this;
                  CaptureFingerprints other = (CaptureFingerprints)(object)obj;
                  return _this.item.Equals(other.item);
                }
              case 9: {
                  CertResult _this = (CertResult)this;
                  CertResult other = (CertResult)(object)obj;
                  // Equivalence-relation equality on the Result compares Ok payloads by CertInfo's
                  // equality and Error payloads by string content.
                  return (string.Equals(_this.item1, other.item1)) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_this.item2, other.item2);
                }
              case 10: {
                  PublishCertResult _this = (PublishCertResult)this;
                  PublishCertResult other = (PublishCertResult)(object)obj;
                  // F# generic equality on the Unit/string Result, so two Ok () values are equal
                  // and two Errors match only on equal text.
                  return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_this.item, other.item);
                }
              case 11: {
                  PublishAzureCert _this = (PublishAzureCert)this;
                  PublishAzureCert other = (PublishAzureCert)(object)obj;
                  return _this.item.Equals(other.item);
                }
              case 12: {
                  EnrollResult _this = (EnrollResult)this;
                  EnrollResult other = (EnrollResult)(object)obj;
                  return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_this.item, other.item);
                }
              case 13: {
                  FingerprintsConfigured _this = (FingerprintsConfigured)this;
                  FingerprintsConfigured other = (FingerprintsConfigured)(object)obj;
                  return _this.item == other.item;
                }
              case 14: {
                  FingerprintsInitialized _this = (FingerprintsInitialized)this;
                  FingerprintsInitialized other = (FingerprintsInitialized)(object)obj;
                  return _this.item == other.item;
                }
              case 15: {
                  FingerprintsCheck _this = (FingerprintsCheck)this;
                  FingerprintsCheck other = (FingerprintsCheck)(object)obj;
                  // The int payloads must match exactly, as in the comparer overload.
                  return _this.item == other.item;
                }
              case 17: {
                  CredentialCached _this = (CredentialCached)this;
                  CredentialCached other = (CredentialCached)(object)obj;
                  return (string.Equals(_this.item1, other.item1)) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_this.item2, other.item2);
                }
              case 19: {
                  Navigate _this = (Navigate)this;
                  Navigate other = (Navigate)(object)obj;
                  return _this.item.Equals(other.item);
                }
              case 20: {
                  PublishRecoveryKeys _this = (PublishRecoveryKeys)this;
                  PublishRecoveryKeys other = (PublishRecoveryKeys)(object)obj;
                  // Arrays are compared element by element, so the same keys in different array
                  // objects still count as equal.
                  return ((string.Equals(_this.item1, other.item1)) && (string.Equals(_this.item2, other.item2))) && (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(_this.item3, other.item3));
                }
              // Data-free cases: equal tags are enough.
              default: { return true; }
            }
          }
          else {
            return false;
          }
        }
        else {
          return false;
        }
      }
      else {
        // Only reachable through a call on a null reference; the result is true exactly when obj
        // is null too.
        return (obj) == null;
      }
    }

    /// <summary>
    /// Sealed override that routes any object to the typed Equals; non-union arguments and null
    /// give false, which keeps it in line with GetHashCode.
    /// </summary>
    public sealed override bool Equals(object obj) {
      {
        var _tmp = (obj as DLEnrollmentAction);
        if ((null != _tmp)) {
          return Equals(_tmp);
        }
        else {
          return false;
        }
      };
    }

    /// <summary>
    /// Case 0, created only by NewBegin. Its four fields are read-only after construction, and the
    /// hash mixes them from item4 back to item1.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(BeginDebugProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class Begin : DLEnrollmentAction {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string item1;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string item2;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly global::EltaRio.Basic.CoreConfig item3;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly BIEventClient.IEventLogger item4;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      internal Begin(string item1, string item2, global::EltaRio.Basic.CoreConfig item3, BIEventClient.IEventLogger item4) : base(0) {
        this.item1 = item1;
        this.item2 = item2;
        this.item3 = item3;
        this.item4 = item4;
      }
      /// <summary>
      /// The field mapping (case 0, position 0) tells F# reflection that this property is the first
      /// field of Begin, and the later properties carry positions 1 to 3.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
      [DebuggerNonUserCode]
      public string Item1 {
        [DebuggerNonUserCode]
        get { return item1; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
      [DebuggerNonUserCode]
      public string Item2 {
        [DebuggerNonUserCode]
        get { return item2; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
      [DebuggerNonUserCode]
      public global::EltaRio.Basic.CoreConfig Item3 {
        [DebuggerNonUserCode]
        get { return item3; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 0, 3)]
      [DebuggerNonUserCode]
      public BIEventClient.IEventLogger Item4 {
        [DebuggerNonUserCode]
        get { return item4; }
      }
    }

    /// <summary>
    /// Case 2, holding one nested DLUserAction; a null item would be stored as given.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(ValidateUserDebugProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class ValidateUser : DLEnrollmentAction {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly DLUserAction item;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      internal ValidateUser(DLUserAction item) : base(2) {
        this.item = item;
      }
      [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
      [DebuggerNonUserCode]
      public DLUserAction Item {
        [DebuggerNonUserCode]
        get { return item; }
      }
    }

    /// <summary>
    /// Case 3, holding one string, with the debugger shown its Item through
    /// ValidateCredentialDebugProxy.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(ValidateCredentialDebugProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class ValidateCredential : DLEnrollmentAction {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string item;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      internal ValidateCredential(string item) : base(3) {
        this.item = item;
      }
      [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
      [DebuggerNonUserCode]
      public string Item {
        [DebuggerNonUserCode]
        get { return item; }
      }
    }

    /// <summary>
    /// Case 4, holding one bool.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(ValidCredentialDebugProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class ValidCredential : DLEnrollmentAction {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly bool item;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      internal ValidCredential(bool item) : base(4) {
        this.item = item;
      }
      [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
      [DebuggerNonUserCode]
      public bool Item {
        [DebuggerNonUserCode]
        get { return item; }
      }
    }

    /// <summary>
    /// Case 5, holding one DLCapturePINAction.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(CapturePINDebugProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class CapturePIN : DLEnrollmentAction {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly DLCapturePINAction item;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      internal CapturePIN(DLCapturePINAction item) : base(5) {
        this.item = item;
      }
      [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
      [DebuggerNonUserCode]
      public DLCapturePINAction Item {
        [DebuggerNonUserCode]
        get { return item; }
      }
    }

    /// <summary>
    /// Case 6, holding one DLCaptureFingerprintsAction.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(CaptureFingerprintsDebugProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class CaptureFingerprints : DLEnrollmentAction {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly DLCaptureFingerprintsAction item;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      internal CaptureFingerprints(DLCaptureFingerprintsAction item) : base(6) {
        this.item = item;
      }
      [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
      [DebuggerNonUserCode]
      public DLCaptureFingerprintsAction Item {
        [DebuggerNonUserCode]
        get { return item; }
      }
    }

    /// <summary>
    /// Case 9, pairing a string with a Result of CertInfo or an error string; equality compares
    /// item1 before item2.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(CertResultDebugProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class CertResult : DLEnrollmentAction {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string item1;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly FSharpResult<KmEnvironment.ServiceMessages.CertInfo, string> item2;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      internal CertResult(string item1, FSharpResult<KmEnvironment.ServiceMessages.CertInfo, string> item2) : base(9) {
        this.item1 = item1;
        this.item2 = item2;
      }
      [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
      [DebuggerNonUserCode]
      public string Item1 {
        [DebuggerNonUserCode]
        get { return item1; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 9, 1)]
      [DebuggerNonUserCode]
      public FSharpResult<KmEnvironment.ServiceMessages.CertInfo, string> Item2 {
        [DebuggerNonUserCode]
        get { return item2; }
      }
    }

    /// <summary>
    /// Case 10, holding a Unit/string Result.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(PublishCertResultDebugProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class PublishCertResult : DLEnrollmentAction {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly FSharpResult<Unit, string> item;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      internal PublishCertResult(FSharpResult<Unit, string> item) : base(10) {
        this.item = item;
      }
      [CompilationMapping(SourceConstructFlags.Field, 10, 0)]
      [DebuggerNonUserCode]
      public FSharpResult<Unit, string> Item {
        [DebuggerNonUserCode]
        get { return item; }
      }
    }

    /// <summary>
    /// Case 11, holding one DLAzurePublishAction.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(PublishAzureCertDebugProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class PublishAzureCert : DLEnrollmentAction {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly DLAzurePublishAction item;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      internal PublishAzureCert(DLAzurePublishAction item) : base(11) {
        this.item = item;
      }
      [CompilationMapping(SourceConstructFlags.Field, 11, 0)]
      [DebuggerNonUserCode]
      public DLAzurePublishAction Item {
        [DebuggerNonUserCode]
        get { return item; }
      }
    }

    /// <summary>
    /// Case 12, the same payload shape as case 10 under a different tag.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(EnrollResultDebugProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class EnrollResult : DLEnrollmentAction {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly FSharpResult<Unit, string> item;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      internal EnrollResult(FSharpResult<Unit, string> item) : base(12) {
        this.item = item;
      }
      [CompilationMapping(SourceConstructFlags.Field, 12, 0)]
      [DebuggerNonUserCode]
      public FSharpResult<Unit, string> Item {
        [DebuggerNonUserCode]
        get { return item; }
      }
    }

    /// <summary>
    /// Case 13, holding one bool.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(FingerprintsConfiguredDebugProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class FingerprintsConfigured : DLEnrollmentAction {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly bool item;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      internal FingerprintsConfigured(bool item) : base(13) {
        this.item = item;
      }
      [CompilationMapping(SourceConstructFlags.Field, 13, 0)]
      [DebuggerNonUserCode]
      public bool Item {
        [DebuggerNonUserCode]
        get { return item; }
      }
    }

    /// <summary>
    /// Case 14, holding one bool.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(FingerprintsInitializedDebugProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class FingerprintsInitialized : DLEnrollmentAction {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly bool item;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      internal FingerprintsInitialized(bool item) : base(14) {
        this.item = item;
      }
      [CompilationMapping(SourceConstructFlags.Field, 14, 0)]
      [DebuggerNonUserCode]
      public bool Item {
        [DebuggerNonUserCode]
        get { return item; }
      }
    }

    /// <summary>
    /// Case 15, holding one int.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(FingerprintsCheckDebugProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class FingerprintsCheck : DLEnrollmentAction {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly int item;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      internal FingerprintsCheck(int item) : base(15) {
        this.item = item;
      }
      [CompilationMapping(SourceConstructFlags.Field, 15, 0)]
      [DebuggerNonUserCode]
      public int Item {
        [DebuggerNonUserCode]
        get { return item; }
      }
    }

    /// <summary>
    /// Case 17, holding a string and a Unit/string Result, in that order for both equality and
    /// field mapping.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(CredentialCachedDebugProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class CredentialCached : DLEnrollmentAction {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string item1;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly FSharpResult<Unit, string> item2;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      internal CredentialCached(string item1, FSharpResult<Unit, string> item2) : base(17) {
        this.item1 = item1;
        this.item2 = item2;
      }
      [CompilationMapping(SourceConstructFlags.Field, 17, 0)]
      [DebuggerNonUserCode]
      public string Item1 {
        [DebuggerNonUserCode]
        get { return item1; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 17, 1)]
      [DebuggerNonUserCode]
      public FSharpResult<Unit, string> Item2 {
        [DebuggerNonUserCode]
        get { return item2; }
      }
    }

    /// <summary>
    /// Case 19, holding one DLEnrollmentView.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(NavigateDebugProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class Navigate : DLEnrollmentAction {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly DLEnrollmentView item;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      internal Navigate(DLEnrollmentView item) : base(19) {
        this.item = item;
      }
      [CompilationMapping(SourceConstructFlags.Field, 19, 0)]
      [DebuggerNonUserCode]
      public DLEnrollmentView Item {
        [DebuggerNonUserCode]
        get { return item; }
      }
    }

    /// <summary>
    /// Case 20, holding two strings and a string array. The array is not copied on construction, so
    /// the caller and this value share it.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(PublishRecoveryKeysDebugProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class PublishRecoveryKeys : DLEnrollmentAction {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string item1;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string item2;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string[] item3;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      internal PublishRecoveryKeys(string item1, string item2, string[] item3) : base(20) {
        this.item1 = item1;
        this.item2 = item2;
        this.item3 = item3;
      }
      [CompilationMapping(SourceConstructFlags.Field, 20, 0)]
      [DebuggerNonUserCode]
      public string Item1 {
        [DebuggerNonUserCode]
        get { return item1; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 20, 1)]
      [DebuggerNonUserCode]
      public string Item2 {
        [DebuggerNonUserCode]
        get { return item2; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 20, 2)]
      [DebuggerNonUserCode]
      public string[] Item3 {
        [DebuggerNonUserCode]
        get { return item3; }
      }
    }

    /// <summary>
    /// Debugger view for Begin: the debugger shows these four Item properties instead of the hidden
    /// fields, reading straight from the wrapped instance.
    /// </summary>
    [SpecialName]
    internal class BeginDebugProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Begin _obj;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      public BeginDebugProxy(Begin obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
      [DebuggerNonUserCode]
      public string Item1 {
        [DebuggerNonUserCode]
        get { return _obj.item1; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
      [DebuggerNonUserCode]
      public string Item2 {
        [DebuggerNonUserCode]
        get { return _obj.item2; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
      [DebuggerNonUserCode]
      public global::EltaRio.Basic.CoreConfig Item3 {
        [DebuggerNonUserCode]
        get { return _obj.item3; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 0, 3)]
      [DebuggerNonUserCode]
      public BIEventClient.IEventLogger Item4 {
        [DebuggerNonUserCode]
        get { return _obj.item4; }
      }
    }

    /// <summary>
    /// Debugger view for ValidateUser, exposing its single nested action.
    /// </summary>
    [SpecialName]
    internal class ValidateUserDebugProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal ValidateUser _obj;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      public ValidateUserDebugProxy(ValidateUser obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
      [DebuggerNonUserCode]
      public DLUserAction Item {
        [DebuggerNonUserCode]
        get { return _obj.item; }
      }
    }

    /// <summary>
    /// Debugger view for ValidateCredential, exposing the credential string as Item.
    /// </summary>
    [SpecialName]
    internal class ValidateCredentialDebugProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal ValidateCredential _obj;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      public ValidateCredentialDebugProxy(ValidateCredential obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
      [DebuggerNonUserCode]
      public string Item {
        [DebuggerNonUserCode]
        get { return _obj.item; }
      }
    }

    /// <summary>
    /// Debugger view for ValidCredential, exposing the bool as Item.
    /// </summary>
    [SpecialName]
    internal class ValidCredentialDebugProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal ValidCredential _obj;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      public ValidCredentialDebugProxy(ValidCredential obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
      [DebuggerNonUserCode]
      public bool Item {
        [DebuggerNonUserCode]
        get { return _obj.item; }
      }
    }

    /// <summary>
    /// Debugger view for CapturePIN, exposing the wrapped PIN action.
    /// </summary>
    [SpecialName]
    internal class CapturePINDebugProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CapturePIN _obj;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      public CapturePINDebugProxy(CapturePIN obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
      [DebuggerNonUserCode]
      public DLCapturePINAction Item {
        [DebuggerNonUserCode]
        get { return _obj.item; }
      }
    }

    /// <summary>
    /// Debugger view for CaptureFingerprints, exposing the wrapped fingerprint action.
    /// </summary>
    [SpecialName]
    internal class CaptureFingerprintsDebugProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CaptureFingerprints _obj;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      public CaptureFingerprintsDebugProxy(CaptureFingerprints obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
      [DebuggerNonUserCode]
      public DLCaptureFingerprintsAction Item {
        [DebuggerNonUserCode]
        get { return _obj.item; }
      }
    }

    /// <summary>
    /// Debugger view for CertResult, exposing the string and the certificate Result as separate
    /// rows.
    /// </summary>
    [SpecialName]
    internal class CertResultDebugProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CertResult _obj;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      public CertResultDebugProxy(CertResult obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
      [DebuggerNonUserCode]
      public string Item1 {
        [DebuggerNonUserCode]
        get { return _obj.item1; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 9, 1)]
      [DebuggerNonUserCode]
      public FSharpResult<KmEnvironment.ServiceMessages.CertInfo, string> Item2 {
        [DebuggerNonUserCode]
        get { return _obj.item2; }
      }
    }

    /// <summary>
    /// Debugger view for PublishCertResult, exposing its Result.
    /// </summary>
    [SpecialName]
    internal class PublishCertResultDebugProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal PublishCertResult _obj;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      public PublishCertResultDebugProxy(PublishCertResult obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 10, 0)]
      [DebuggerNonUserCode]
      public FSharpResult<Unit, string> Item {
        [DebuggerNonUserCode]
        get { return _obj.item; }
      }
    }

    /// <summary>
    /// Debugger view for PublishAzureCert, exposing the wrapped publish action.
    /// </summary>
    [SpecialName]
    internal class PublishAzureCertDebugProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal PublishAzureCert _obj;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      public PublishAzureCertDebugProxy(PublishAzureCert obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 11, 0)]
      [DebuggerNonUserCode]
      public DLAzurePublishAction Item {
        [DebuggerNonUserCode]
        get { return _obj.item; }
      }
    }

    /// <summary>
    /// Debugger view for EnrollResult, exposing its Result.
    /// </summary>
    [SpecialName]
    internal class EnrollResultDebugProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal EnrollResult _obj;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      public EnrollResultDebugProxy(EnrollResult obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 12, 0)]
      [DebuggerNonUserCode]
      public FSharpResult<Unit, string> Item {
        [DebuggerNonUserCode]
        get { return _obj.item; }
      }
    }

    /// <summary>
    /// Debugger view for FingerprintsConfigured, exposing the bool.
    /// </summary>
    [SpecialName]
    internal class FingerprintsConfiguredDebugProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal FingerprintsConfigured _obj;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      public FingerprintsConfiguredDebugProxy(FingerprintsConfigured obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 13, 0)]
      [DebuggerNonUserCode]
      public bool Item {
        [DebuggerNonUserCode]
        get { return _obj.item; }
      }
    }

    /// <summary>
    /// Debugger view for FingerprintsInitialized, exposing the bool.
    /// </summary>
    [SpecialName]
    internal class FingerprintsInitializedDebugProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal FingerprintsInitialized _obj;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      public FingerprintsInitializedDebugProxy(FingerprintsInitialized obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 14, 0)]
      [DebuggerNonUserCode]
      public bool Item {
        [DebuggerNonUserCode]
        get { return _obj.item; }
      }
    }

    /// <summary>
    /// Debugger view for FingerprintsCheck, exposing the int.
    /// </summary>
    [SpecialName]
    internal class FingerprintsCheckDebugProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal FingerprintsCheck _obj;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      public FingerprintsCheckDebugProxy(FingerprintsCheck obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 15, 0)]
      [DebuggerNonUserCode]
      public int Item {
        [DebuggerNonUserCode]
        get { return _obj.item; }
      }
    }

    /// <summary>
    /// Debugger view for CredentialCached, exposing the string and the Result.
    /// </summary>
    [SpecialName]
    internal class CredentialCachedDebugProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CredentialCached _obj;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      public CredentialCachedDebugProxy(CredentialCached obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 17, 0)]
      [DebuggerNonUserCode]
      public string Item1 {
        [DebuggerNonUserCode]
        get { return _obj.item1; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 17, 1)]
      [DebuggerNonUserCode]
      public FSharpResult<Unit, string> Item2 {
        [DebuggerNonUserCode]
        get { return _obj.item2; }
      }
    }

    /// <summary>
    /// Debugger view for Navigate, exposing the target view value.
    /// </summary>
    [SpecialName]
    internal class NavigateDebugProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal Navigate _obj;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      public NavigateDebugProxy(Navigate obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 19, 0)]
      [DebuggerNonUserCode]
      public DLEnrollmentView Item {
        [DebuggerNonUserCode]
        get { return _obj.item; }
      }
    }

    /// <summary>
    /// Debugger view for PublishRecoveryKeys, exposing both strings and the key array; the array is
    /// shown by reference, so what the debugger displays is the live shared array.
    /// </summary>
    [SpecialName]
    internal class PublishRecoveryKeysDebugProxy {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal PublishRecoveryKeys _obj;
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLEnrollmentAction))]
      [DebuggerNonUserCode]
      public PublishRecoveryKeysDebugProxy(PublishRecoveryKeys obj) {
        this._obj = obj;
      }
      [CompilationMapping(SourceConstructFlags.Field, 20, 0)]
      [DebuggerNonUserCode]
      public string Item1 {
        [DebuggerNonUserCode]
        get { return _obj.item1; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 20, 1)]
      [DebuggerNonUserCode]
      public string Item2 {
        [DebuggerNonUserCode]
        get { return _obj.item2; }
      }
      [CompilationMapping(SourceConstructFlags.Field, 20, 2)]
      [DebuggerNonUserCode]
      public string[] Item3 {
        [DebuggerNonUserCode]
        get { return _obj.item3; }
      }
    }
  }
}
