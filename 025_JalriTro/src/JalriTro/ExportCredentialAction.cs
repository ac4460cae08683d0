/*
 * Models the actions of a credential-export flow as one closed set of eleven cases. Each case is
 * identified by an integer tag held in the base class. Eight cases carry data and are nested
 * subclasses with readonly fields; the three data-free cases are shared single instances exposed
 * as static properties. Callers build values through the New* factories or those properties, then
 * branch on Tag, the Is* properties or a type test. Equality, ordering and hashing all look at the
 * tag first and then at the case's fields in a fixed order. Debugger proxies expose those fields
 * for inspection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using Microsoft.FSharp.Core;


namespace JalriTro {
  /// <summary>
  /// Base of every case. The SumType mapping attribute marks it as an F# union, so FSharp.Core
  /// printing and reflection treat the whole hierarchy as one value type. It implements typed and
  /// structural equality and comparison, so values can be used as keys in hashed or sorted
  /// collections and compared with a caller-supplied comparer.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
  [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
  [Serializable]
  public class ExportCredentialAction : IEquatable<ExportCredentialAction>, IComparable<ExportCredentialAction>, IComparable, IStructuralEquatable, IStructuralComparable {
      /// <summary>
      /// Integer constants matching the values stored in _tag, so a switch on Tag can use names
      /// instead of numbers. Each constant equals the number a case's constructor passes to
      /// base(...) and the value its Is* property tests, so all three must change together.
      /// </summary>
      public static class Tags { public const int SetMode = 0, RequestExport = 1, ExportReady = 2, ExportFinished = 3, CancelExport = 4, NavigateExportV3 = 5, ExportV3Status = 6, CancelExportV3 = 7, Code = 8, QRCode = 9, ExportV3Response = 10; }

    /// <summary>
    /// Case discriminator, fixed at construction. Every comparison, hash and Is* check reads it,
    /// and its numeric order decides how values of different cases sort.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// Single shared instance for the data-free ExportFinished case, returned by the static
    /// property of that name. It has no fields, so one object is enough, and equality still works
    /// by tag rather than by reference.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ExportCredentialAction _unique_ExportFinished = new ExportCredentialAction(3);

    /// <summary>
    /// Shared instance for CancelExport, built with tag 4 and returned by the CancelExport
    /// property.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ExportCredentialAction _unique_CancelExport = new ExportCredentialAction(4);

    /// <summary>
    /// Shared instance for CancelExportV3, built with tag 7 and returned by the CancelExportV3
    /// property.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly ExportCredentialAction _unique_CancelExportV3 = new ExportCredentialAction(7);

    /// <summary>
    /// Stores only the tag. It is internal, so code outside this assembly cannot add cases and must
    /// use the factories. The DynamicDependency attribute keeps this type's fields, properties and
    /// nested types from being trimmed, which the reflection-based %A printing in ToString and
    /// __DebugDisplay depends on.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCredentialAction))]
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal ExportCredentialAction(int tag) {
      this._tag = tag;
    }
    /// <summary>
    /// Public read of the discriminator, in the range 0 to 10 as listed in Tags. It is hidden from
    /// the debugger because the display string and proxies already show the case.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public int Tag { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return _tag; } }

    /// <summary>
    /// Backs the DebuggerDisplay attribute. It formats this value with FSharp.Core's printf %A, so
    /// the debugger shows the case name and its fields as text.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal object __DebugDisplay() {
      return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<ExportCredentialAction, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
    }
  
    /// <summary>
    /// Renders the case name followed by its field values through FSharp.Core's structured %A
    /// formatting. The text for nested fields depends on how those field types print.
    /// </summary>
    public override string ToString() {
      return
        Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<ExportCredentialAction, string>, Unit, string, string, ExportCredentialAction>("%+A")).Invoke(this)
      ;
    }
    /// <summary>
    /// Orders two actions. Null sorts before any instance, values of different cases sort by tag,
    /// and values of the same case compare their fields left to right, stopping at the first
    /// difference. The result is a signed difference rather than just -1, 0 or 1, so callers should
    /// test only its sign.
    /// </summary>
    public int CompareTo(ExportCredentialAction obj) {
      // Two nulls compare equal, a null receiver sorts first, and a non-null receiver against a
      // null argument returns 1.
      if (this == null) {
        if (obj == null) {
          return 0;
        } else {
          return -1;
        }
      } else if (obj == null) {
          return 1;
      } else {
        // Different cases sort in tag order. Tags lie in 0..10, so the subtraction cannot
        // overflow. For example, RequestExport (1) against QRCode (9) gives 1 - 9 = -8, placing
        // RequestExport first.
        int objTag = this._tag;
        int objTag2 = obj._tag;
        if (objTag != objTag2) return objTag - objTag2;

        // Both values have the same tag from here on, and each subclass sets its own tag in its
        // constructor, so the downcasts in each branch match the runtime type.
        switch (this._tag) {
          // SetMode compares its single ExportCredentialMode field through that type's structural
          // CompareTo, using the F# generic comparer.
          case 0: {
              ExportCredentialAction.SetMode me = (ExportCredentialAction.SetMode)this;
              ExportCredentialAction.SetMode other = (ExportCredentialAction.SetMode)obj;
              var comp =
                Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer
              ;
              return me.item.CompareTo(other.item, comp);
            }
          case 1: {
              ExportCredentialAction.RequestExport me = (ExportCredentialAction.RequestExport)this;
              ExportCredentialAction.RequestExport other = (ExportCredentialAction.RequestExport)obj;
              var comp =
                Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer
              ;
              // Ordinal comparison of the string payloads: characters compare by UTF-16 code unit
              // with no culture rules, and a null string sorts before any non-null one.
              return string.CompareOrdinal(me.item, other.item);
            }
          case 2: {
              ExportCredentialAction.ExportReady me = (ExportCredentialAction.ExportReady)this;
              ExportCredentialAction.ExportReady other = (ExportCredentialAction.ExportReady)obj;
              var comp =
                Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer
              ;
              // ExportReady orders exactly like RequestExport, by ordinal comparison of its
              // string.
              return string.CompareOrdinal(me.item, other.item);
            }
          // NavigateExportV3 is ordered lexicographically: the ExportV3Mode field decides first,
          // and the string field breaks ties only when the modes compare equal.
          case 5: {
              ExportCredentialAction.NavigateExportV3 me = (ExportCredentialAction.NavigateExportV3)this;
              ExportCredentialAction.NavigateExportV3 other = (ExportCredentialAction.NavigateExportV3)obj;
              var comp =
                Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer
              ;
              int c = me.item1.CompareTo(other.item1, comp);
              if (c < 0) {
                return c;
              } else {
                if (c > 0) {
                  return c;
                } else {
                  // Reached only when item1 compared equal, so two navigations with the same mode
                  // are ordered by their string.
                  return string.CompareOrdinal(me.item2, other.item2);
                }
              }
            }
          // ExportV3Status reverses the field roles of NavigateExportV3: its string leads and the
          // EnumState field only breaks ties.
          case 6: {
              ExportCredentialAction.ExportV3Status me = (ExportCredentialAction.ExportV3Status)this;
              ExportCredentialAction.ExportV3Status other = (ExportCredentialAction.ExportV3Status)obj;
              var comp =
                Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer
              ;
              int c = string.CompareOrdinal(me.item1, other.item1);
              if (c < 0) {
                return c;
              } else {
                if (c > 0) {
                  return c;
                } else {
                  // The strings matched, so the state field decides through its structural
                  // CompareTo.
                  return me.item2.CompareTo(other.item2, comp);
                }
              }
            }
          // Code defers to the nested ExportCodeAction's structural CompareTo, so ordering within
          // this case is whatever that type defines.
          case 8: {
              ExportCredentialAction.Code me = (ExportCredentialAction.Code)this;
              ExportCredentialAction.Code other = (ExportCredentialAction.Code)obj;
              var comp =
                Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer
              ;
              return me.item.CompareTo(other.item, comp);
            }
          // QRCode compares its string ordinally, like the other string-only cases.
          case 9: {
              ExportCredentialAction.QRCode me = (ExportCredentialAction.QRCode)this;
              ExportCredentialAction.QRCode other = (ExportCredentialAction.QRCode)obj;
              var comp =
                Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer
              ;
              return string.CompareOrdinal(me.item, other.item);
            }
          // ExportV3Response compares its FSharpResult payload structurally: Ok values come before
          // Error values, and then the contents are compared.
          case 10: {
              ExportCredentialAction.ExportV3Response me = (ExportCredentialAction.ExportV3Response)this;
              ExportCredentialAction.ExportV3Response other = (ExportCredentialAction.ExportV3Response)obj;
              var comp =
                Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer
              ;
              return me.item.CompareTo(other.item, comp);
            }
          // The data-free cases ExportFinished, CancelExport and CancelExportV3 reach here. With
          // equal tags they have nothing else to compare, so they are equal.
          default:             return 0;
        }
    }
  }
    /// <summary>
    /// Non-generic IComparable entry point that casts and delegates to the typed overload. A null
    /// argument yields 1, while an object of another type throws InvalidCastException from the
    /// cast.
    /// </summary>
    public int CompareTo(object obj) {
     return this.CompareTo((ExportCredentialAction) obj);
    }
    /// <summary>
    /// IStructuralComparable entry point. It follows the same null and tag rules as the typed
    /// overload, but passes the supplied comparer down to the fields that accept one.
    /// </summary>
    public int CompareTo(object obj, System.Collections.IComparer comp) {
      // The cast comes before any null check, so an argument of another type throws
      // InvalidCastException. A null argument casts to null and takes the branch that returns 1.
      ExportCredentialAction other = (ExportCredentialAction)obj;
      if (this == null) {
        if ((ExportCredentialAction)obj == null) {
          return 0;
        } else {
          return -1;
        }
      } else if ((ExportCredentialAction)obj == null) {
          return 1;
      } else {
        int objTag = this._tag;
        int objTag2 = other._tag;
        // Tag difference again; for example, SetMode (0) against Code (8) yields -8.
        if (objTag != objTag2) return objTag - objTag2;

        // Each branch below mirrors the typed CompareTo, except that comp replaces the generic
        // comparer for the SetMode, NavigateExportV3 mode, ExportV3Status state, Code and
        // ExportV3Response fields.
        switch (this._tag) {
          case 0: {
              ExportCredentialAction.SetMode me = (ExportCredentialAction.SetMode)this;
              ExportCredentialAction.SetMode other2 = (ExportCredentialAction.SetMode)other;
              return me.item.CompareTo(other2.item, comp);
            }
          case 1: {
              ExportCredentialAction.RequestExport me = (ExportCredentialAction.RequestExport)this;
              ExportCredentialAction.RequestExport other2 = (ExportCredentialAction.RequestExport)other;
              // String payloads are compared ordinally whatever comparer was supplied.
              return string.CompareOrdinal(me.item, other2.item);
            }
          case 2: {
              ExportCredentialAction.ExportReady me = (ExportCredentialAction.ExportReady)this;
              ExportCredentialAction.ExportReady other2 = (ExportCredentialAction.ExportReady)other;
              return string.CompareOrdinal(me.item, other2.item);
            }
          case 5: {
              ExportCredentialAction.NavigateExportV3 me = (ExportCredentialAction.NavigateExportV3)this;
              ExportCredentialAction.NavigateExportV3 other2 = (ExportCredentialAction.NavigateExportV3)other;
              // The caller's comparer orders the ExportV3Mode; the string below is still compared
              // ordinally.
              int c = me.item1.CompareTo(other2.item1, comp);
              if (c < 0) {
                return c;
              } else {
                if (c > 0) {
                  return c;
                } else {
                  return string.CompareOrdinal(me.item2, other2.item2);
                }
              }
            }
          case 6: {
              ExportCredentialAction.ExportV3Status me = (ExportCredentialAction.ExportV3Status)this;
              ExportCredentialAction.ExportV3Status other2 = (ExportCredentialAction.ExportV3Status)other;
              int c = string.CompareOrdinal(me.item1, other2.item1);
              if (c < 0) {
                return c;
              } else {
                if (c > 0) {
                  return c;
                } else {
                  // The strings tied, so the state field decides using the caller's comparer.
                  return me.item2.CompareTo(other2.item2, comp);
                }
              }
            }
          case 8: {
              ExportCredentialAction.Code me = (ExportCredentialAction.Code)this;
              ExportCredentialAction.Code other2 = (ExportCredentialAction.Code)other;
              // The nested ExportCodeAction receives the caller's comparer for its own field
              // comparisons.
              return me.item.CompareTo(other2.item, comp);
            }
          case 9: {
              ExportCredentialAction.QRCode me = (ExportCredentialAction.QRCode)this;
              ExportCredentialAction.QRCode other2 = (ExportCredentialAction.QRCode)other;
              return string.CompareOrdinal(me.item, other2.item);
            }
          case 10: {
              ExportCredentialAction.ExportV3Response me = (ExportCredentialAction.ExportV3Response)this;
              ExportCredentialAction.ExportV3Response other2 = (ExportCredentialAction.ExportV3Response)other;
              // The FSharpResult payload is compared structurally with the caller's comparer.
              return me.item.CompareTo(other2.item, comp);
            }
          // Data-free cases with equal tags compare equal.
          default:             return 0;
        }
    }
  }
    /// <summary>
    /// Hashes the tag and the fields with one repeated step. It seeds num with the tag, then for
    /// each field sets num = -1640531527 + fieldHash + (num &lt;&lt; 6) + (num &gt;&gt; 2). Fields
    /// that accept a comparer hash through comp; string fields use string.GetHashCode, with null
    /// counted as 0. In the default unchecked context the sums wrap on overflow instead of
    /// throwing.
    /// </summary>
    public int GetHashCode(System.Collections.IEqualityComparer comp) {
      if (this == null) {
        return 0;
      } else {
        int tag = this._tag;
        switch (tag) {
          case 0: {
              ExportCredentialAction.SetMode x = (ExportCredentialAction.SetMode)this;
              // For SetMode the seed is 0, so the shift term is 0 and the result is -1640531527
              // plus the field's hash; for example, a field hash of 100 gives -1640531427.
              int num = 0;
              num = -1640531527 + ((x.item.GetHashCode(comp) + ((num << 6) + (num >> 2))));
              return num;
            }
          case 1: {
              ExportCredentialAction.RequestExport x = (ExportCredentialAction.RequestExport)this;
              int num = 1;
              // A null string contributes 0. With seed 1 the shift term is (1 << 6) + (1 >> 2) =
              // 64 + 0 = 64, so a null payload hashes to -1640531527 + 64 = -1640531463.
              num = -1640531527 + ((((((object)x.item == null) ? 0 : ((object)x.item).GetHashCode())) + ((num << 6) + (num >> 2))));
              return num;
            }
          case 2: {
              ExportCredentialAction.ExportReady x = (ExportCredentialAction.ExportReady)this;
              int num = 2;
              // Seed 2 gives a shift term of 128 + 0 = 128. RequestExport and ExportReady holding
              // the same string therefore hash differently.
              num = -1640531527 + ((((((object)x.item == null) ? 0 : ((object)x.item).GetHashCode())) + ((num << 6) + (num >> 2))));
              return num;
            }
          case 5: {
              ExportCredentialAction.NavigateExportV3 x = (ExportCredentialAction.NavigateExportV3)this;
              int num = 5;
              // Fields are folded last to first: the string goes in with seed 5 (shift term 320 +
              // 1 = 321), and that step's result seeds the mode field's step. Equality reads the
              // fields in the opposite order, but equal values still produce equal hashes.
              num = -1640531527 + ((((((object)x.item2 == null) ? 0 : ((object)x.item2).GetHashCode())) + ((num << 6) + (num >> 2))));
              num = -1640531527 + ((x.item1.GetHashCode(comp) + ((num << 6) + (num >> 2))));
              return num;
            }
          case 6: {
              ExportCredentialAction.ExportV3Status x = (ExportCredentialAction.ExportV3Status)this;
              int num = 6;
              // The state field is folded first and the string second; seed 6 gives a first shift
              // term of 384 + 1 = 385.
              num = -1640531527 + ((x.item2.GetHashCode(comp) + ((num << 6) + (num >> 2))));
              num = -1640531527 + ((((((object)x.item1 == null) ? 0 : ((object)x.item1).GetHashCode())) + ((num << 6) + (num >> 2))));
              return num;
            }
          case 8: {
              ExportCredentialAction.Code x = (ExportCredentialAction.Code)this;
              int num = 8;
              // Seed 8 gives a shift term of 512 + 2 = 514, which is added to the nested
              // ExportCodeAction's structural hash.
              num = -1640531527 + ((x.item.GetHashCode(comp) + ((num << 6) + (num >> 2))));
              return num;
            }
          case 9: {
              ExportCredentialAction.QRCode x = (ExportCredentialAction.QRCode)this;
              int num = 9;
              // Seed 9 gives a shift term of 576 + 2 = 578; a null string contributes 0.
              num = -1640531527 + ((((((object)x.item == null) ? 0 : ((object)x.item).GetHashCode())) + ((num << 6) + (num >> 2))));
              return num;
            }
          case 10: {
              ExportCredentialAction.ExportV3Response x = (ExportCredentialAction.ExportV3Response)this;
              int num = 10;
              // Seed 10 gives a shift term of 640 + 2 = 642, which is added to the FSharpResult's
              // structural hash.
              num = -1640531527 + ((x.item.GetHashCode(comp) + ((num << 6) + (num >> 2))));
              return num;
            }
          // Data-free cases hash to their tag alone: ExportFinished to 3, CancelExport to 4 and
          // CancelExportV3 to 7. Equal values therefore hash equally, as Equals requires.
          default:             return this._tag;
        }
    }
  }
    /// <summary>
    /// Ordinary hashing goes through the F# generic equality comparer, so it agrees with the
    /// structural overload above. It is sealed, so no case subclass can override it and break that
    /// agreement.
    /// </summary>
    public sealed override int GetHashCode() { return GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
    /// <summary>
    /// Structural equality: true only when both values are non-null, have the same tag and every
    /// field matches. Strings compare by ordinal string.Equals and other fields through comp.
    /// Fields are tested left to right, and the first mismatch returns false.
    /// </summary>
    public bool Equals(ExportCredentialAction obj, System.Collections.IEqualityComparer comp) {
      if ((this != null)) {
        if (this != null) {
          if ((obj != null)) {
            int objTag = this._tag;
            int objTag2 = obj._tag;
            // A tag mismatch means different cases, which are never equal even when their payloads
            // look alike, such as a RequestExport and an ExportReady holding the same string.
            if ((objTag == objTag2)) {
              switch (this._tag) {
                case 0: {
                    ExportCredentialAction.SetMode me = (ExportCredentialAction.SetMode)this;
                    ExportCredentialAction.SetMode other = (ExportCredentialAction.SetMode)obj;
                    // The mode field is compared with its structural Equals, passing the caller's
                    // comparer on.
                    if (!me.item.Equals(other.item, comp)) {
                      return false;
                    } else {
                      return true;
                    }
                  }
                case 1: {
                    ExportCredentialAction.RequestExport me = (ExportCredentialAction.RequestExport)this;
                    ExportCredentialAction.RequestExport other = (ExportCredentialAction.RequestExport)obj;
                    // string.Equals is ordinal and treats two nulls as equal, so two RequestExport
                    // values with null payloads are equal.
                    if (!string.Equals(me.item, other.item)) {
                      return false;
                    } else {
                      return true;
                    }
                  }
                case 2: {
                    ExportCredentialAction.ExportReady me = (ExportCredentialAction.ExportReady)this;
                    ExportCredentialAction.ExportReady other = (ExportCredentialAction.ExportReady)obj;
                    if (!string.Equals(me.item, other.item)) {
                      return false;
                    } else {
                      return true;
                    }
                  }
                case 5: {
                    ExportCredentialAction.NavigateExportV3 me = (ExportCredentialAction.NavigateExportV3)this;
                    ExportCredentialAction.NavigateExportV3 other = (ExportCredentialAction.NavigateExportV3)obj;
                    // The mode is checked first; the string is checked only when the modes match.
                    if (!me.item1.Equals(other.item1, comp)) {
                      return false;
                    } else {
                      if (!string.Equals(me.item2, other.item2)) {
                        return false;
                      } else {
                        return true;
                      }
                    }
                  }
                case 6: {
                    ExportCredentialAction.ExportV3Status me = (ExportCredentialAction.ExportV3Status)this;
                    ExportCredentialAction.ExportV3Status other = (ExportCredentialAction.ExportV3Status)obj;
                    // The string is checked first, then the state, the same order CompareTo uses
                    // for this case.
                    if (!string.Equals(me.item1, other.item1)) {
                      return false;
                    } else {
                      if (!me.item2.Equals(other.item2, comp)) {
                        return false;
                      } else {
                        return true;
                      }
                    }
                  }
                case 8: {
                    ExportCredentialAction.Code me = (ExportCredentialAction.Code)this;
                    ExportCredentialAction.Code other = (ExportCredentialAction.Code)obj;
                    // The nested ExportCodeAction decides with the caller's comparer.
                    if (!me.item.Equals(other.item, comp)) {
                      return false;
                    } else {
                      return true;
                    }
                  }
                case 9: {
                    ExportCredentialAction.QRCode me = (ExportCredentialAction.QRCode)this;
                    ExportCredentialAction.QRCode other = (ExportCredentialAction.QRCode)obj;
                    if (!string.Equals(me.item, other.item)) {
                      return false;
                    } else {
                      return true;
                    }
                  }
                case 10: {
                    ExportCredentialAction.ExportV3Response me = (ExportCredentialAction.ExportV3Response)this;
                    ExportCredentialAction.ExportV3Response other = (ExportCredentialAction.ExportV3Response)obj;
                    // The FSharpResult payload is compared through its object Equals overload,
                    // using the caller's comparer.
                    if (!me.item.Equals((object)other.item, comp)) {
                      return false;
                    } else {
                      return true;
                    }
                  }
                // Data-free cases with equal tags are equal, which also covers comparing a shared
                // singleton with itself.
                default:                 return true;
              }
            } else {
              // Different tags mean not equal.
              return false;
            }
          } else {
            // A null argument never equals a non-null instance.
            return false;
          }
        } else {
          return false;
        }
      } else {
        return obj == null;
      }
  }
    /// <summary>
    /// Accepts any object. Anything that is not an ExportCredentialAction, including null, gives
    /// false; otherwise the typed structural overload decides.
    /// </summary>
    public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
      var obj2 = obj as ExportCredentialAction;
          if (obj2 != null) {
            return this.Equals(obj2, comp);
          } else {
            return false;
          }
  }
    /// <summary>
    /// IEquatable equality with the same case-by-case rules as the structural overload, except that
    /// fields use their own Equals instead of a supplied comparer.
    /// </summary>
    public bool Equals(ExportCredentialAction obj) {
      if ((this != null)) {
        if (this != null) {
          if ((obj != null)) {
            int objTag = this._tag;
            int objTag2 = obj._tag;
            if ((objTag == objTag2)) {
              switch (this._tag) {
                case 0: {
                    ExportCredentialAction.SetMode me = (ExportCredentialAction.SetMode)this;
                    ExportCredentialAction.SetMode other = (ExportCredentialAction.SetMode)obj;
                    // Uses ExportCredentialMode's own Equals directly.
                    if (!me.item.Equals(other.item)) {
                      return false;
                    } else {
                      return true;
                    }
                  }
                case 1: {
                    ExportCredentialAction.RequestExport me = (ExportCredentialAction.RequestExport)this;
                    ExportCredentialAction.RequestExport other = (ExportCredentialAction.RequestExport)obj;
                    if (!string.Equals(me.item, other.item)) {
                      return false;
                    } else {
                      return true;
                    }
                  }
                case 2: {
                    ExportCredentialAction.ExportReady me = (ExportCredentialAction.ExportReady)this;
                    ExportCredentialAction.ExportReady other = (ExportCredentialAction.ExportReady)obj;
                    if (!string.Equals(me.item, other.item)) {
                      return false;
                    } else {
                      return true;
                    }
                  }
                case 5: {
                    ExportCredentialAction.NavigateExportV3 me = (ExportCredentialAction.NavigateExportV3)this;
                    ExportCredentialAction.NavigateExportV3 other = (ExportCredentialAction.NavigateExportV3)obj;
                    // The mode is compared with its own Equals before the string is looked at.
                    if (!me.item1.Equals(other.item1)) {
                      return false;
                    } else {
                      if (!string.Equals(me.item2, other.item2)) {
                        return false;
                      } else {
                        return true;
                      }
                    }
                  }
                case 6: {
                    ExportCredentialAction.ExportV3Status me = (ExportCredentialAction.ExportV3Status)this;
                    ExportCredentialAction.ExportV3Status other = (ExportCredentialAction.ExportV3Status)obj;
                    if (!string.Equals(me.item1, other.item1)) {
                      return false;
                    } else {
                      // The state is compared with its own Equals once the strings match.
                      if (!me.item2.Equals(other.item2)) {
                        return false;
                      } else {
                        return true;
                      }
                    }
                  }
                case 8: {
                    ExportCredentialAction.Code me = (ExportCredentialAction.Code)this;
                    ExportCredentialAction.Code other = (ExportCredentialAction.Code)obj;
                    if (!me.item.Equals(other.item)) {
                      return false;
                    } else {
                      return true;
                    }
                  }
                case 9: {
                    ExportCredentialAction.QRCode me = (ExportCredentialAction.QRCode)this;
                    ExportCredentialAction.QRCode other = (ExportCredentialAction.QRCode)obj;
                    if (!string.Equals(me.item, other.item)) {
                      return false;
                    } else {
                      return true;
                    }
                  }
                case 10: {
                    ExportCredentialAction.ExportV3Response me = (ExportCredentialAction.ExportV3Response)this;
                    ExportCredentialAction.ExportV3Response other = (ExportCredentialAction.ExportV3Response)obj;
                    // The FSharpResult payload is compared with FSharp.Core's generic equality in
                    // its equivalence-relation form. It checks that both sides are Ok or both are
                    // Error, then compares the contents structurally.
                    if (!LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpResult<FSharpOption<string>, string>>(me.item, other.item)) {
                      return false;
                    } else {
                      return true;
                    }
                  }
                // Equal tags with no fields are equal.
                default:                 return true;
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
        return obj == null;
      }
  }
    /// <summary>
    /// Object.Equals override. Arguments that are not an ExportCredentialAction, including null,
    /// return false; otherwise the typed Equals decides. It is sealed, like GetHashCode, so all
    /// cases share one definition of equality.
    /// </summary>
    public sealed override bool Equals(object obj) {
      var obj2 = obj as ExportCredentialAction;
          if (obj2 != null) {
            return this.Equals(obj2);
          } else {
            return false;
          }
  }

            /// <summary>
            /// Factory for the SetMode case. Each call allocates a new instance, and its equality
            /// with another SetMode depends only on the wrapped mode.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static ExportCredentialAction NewSetMode(ExportCredentialMode item) { return new ExportCredentialAction.SetMode(item); }

            /// <summary>
            /// True when the tag is 0, equivalent to a type test for SetMode.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsSetMode { [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return (this._tag == 0); } }

            /// <summary>
            /// Creates a RequestExport around a string. A null string is stored unchanged, and
            /// equality, ordering and hashing all handle it: equal to another null, sorted first,
            /// hashed as 0.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static ExportCredentialAction NewRequestExport(string item) { return new ExportCredentialAction.RequestExport(item); }

            /// <summary>
            /// True when the tag is 1.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsRequestExport { [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return (this._tag == 1); } }

            /// <summary>
            /// Creates an ExportReady around a string, stored unchanged; null is accepted the same
            /// way as for RequestExport.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static ExportCredentialAction NewExportReady(string item) { return new ExportCredentialAction.ExportReady(item); }

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsExportReady { [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return (this._tag == 2); } }

        /// <summary>
        /// Returns the shared ExportFinished instance instead of allocating, so any two
        /// ExportFinished values obtained here are also the same reference.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static ExportCredentialAction ExportFinished { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)] [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return ExportCredentialAction._unique_ExportFinished; } }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsExportFinished { [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return (this._tag == 3); } }

        /// <summary>
        /// Shared CancelExport instance, tag 4.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static ExportCredentialAction CancelExport { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)] [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return ExportCredentialAction._unique_CancelExport; } }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsCancelExport { [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return (this._tag == 4); } }

            /// <summary>
            /// Creates a NavigateExportV3 from a mode and a string; ordering, equality and hashing
            /// all consider both fields.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static ExportCredentialAction NewNavigateExportV3(ExportV3Mode item1, string item2) { return new ExportCredentialAction.NavigateExportV3(item1, item2); }

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsNavigateExportV3 { [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return (this._tag == 5); } }

            /// <summary>
            /// Creates an ExportV3Status from a string and a CoreClient.HostMsg.EnumState; the
            /// string leads when ordering.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 6)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static ExportCredentialAction NewExportV3Status(string item1, CoreClient.HostMsg.EnumState item2) { return new ExportCredentialAction.ExportV3Status(item1, item2); }

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsExportV3Status { [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return (this._tag == 6); } }

        /// <summary>
        /// Shared CancelExportV3 instance, tag 7. It is distinct from CancelExport, which has tag
        /// 4, so the two never compare equal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static ExportCredentialAction CancelExportV3 { [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 7)] [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return ExportCredentialAction._unique_CancelExportV3; } }

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsCancelExportV3 { [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return (this._tag == 7); } }

            /// <summary>
            /// Wraps a nested ExportCodeAction; comparison, equality and hashing of this case defer
            /// to that value.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 8)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static ExportCredentialAction NewCode(ExportCodeAction item) { return new ExportCredentialAction.Code(item); }

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsCode { [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return (this._tag == 8); } }

            /// <summary>
            /// Creates a QRCode around a string, stored unchanged.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 9)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static ExportCredentialAction NewQRCode(string item) { return new ExportCredentialAction.QRCode(item); }

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsQRCode { [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return (this._tag == 9); } }

            /// <summary>
            /// Wraps an FSharpResult whose Ok side holds an optional string and whose Error side
            /// holds a string.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 10)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static ExportCredentialAction NewExportV3Response(FSharpResult<FSharpOption<string>, string> item) { return new ExportCredentialAction.ExportV3Response(item); }

            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public bool IsExportV3Response { [System.Diagnostics.DebuggerNonUserCodeAttribute] get { return (this._tag == 10); } }
      /// <summary>
      /// Case 0. In a debugger, the SetModeDebugView proxy is shown in place of the raw fields.
      /// </summary>
      [Serializable]
      [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(ExportCredentialAction.SetModeDebugView))]
      [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
      public class SetMode : ExportCredentialAction {
    /// <summary>
    /// The mode carried by this action. It is readonly, so the value cannot change after
    /// construction and its hash stays stable while it sits in a hashed collection.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly ExportCredentialMode item;


        /// <summary>
        /// Internal, so SetMode values are built through NewSetMode. Passing 0 to the base keeps
        /// Tag, IsSetMode and the switch branches in step.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCredentialAction))]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        internal SetMode(ExportCredentialMode item) : base(0) {
        this.item = item;
      }

            /// <summary>
            /// Read-only access to the mode; the mapping attribute records it as field 0 of case 0
            /// for FSharp.Core reflection.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public ExportCredentialMode Item { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this.item; } }
      }
      /// <summary>
      /// Case 1, with a single string payload compared ordinally.
      /// </summary>
      [Serializable]
      [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(ExportCredentialAction.RequestExportDebugView))]
      [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
      public class RequestExport : ExportCredentialAction {
    /// <summary>
    /// The string payload, which may be null.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly string item;


        /// <summary>
        /// Passes tag 1; called by NewRequestExport.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCredentialAction))]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        internal RequestExport(string item) : base(1) {
        this.item = item;
      }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Item { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this.item; } }
      }
      /// <summary>
      /// Case 2. It has the same shape as RequestExport but a distinct tag, so the two are never
      /// equal.
      /// </summary>
      [Serializable]
      [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(ExportCredentialAction.ExportReadyDebugView))]
      [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
      public class ExportReady : ExportCredentialAction {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly string item;


        /// <summary>
        /// Passes tag 2; called by NewExportReady.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCredentialAction))]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        internal ExportReady(string item) : base(2) {
        this.item = item;
      }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Item { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this.item; } }
      }
      /// <summary>
      /// Case 5, with two fields; Item1 and Item2 map to fields 0 and 1 of that case.
      /// </summary>
      [Serializable]
      [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(ExportCredentialAction.NavigateExportV3DebugView))]
      [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
      public class NavigateExportV3 : ExportCredentialAction {
    /// <summary>
    /// Tested first in ordering and equality.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly ExportV3Mode item1;

    /// <summary>
    /// Tie-breaking string for ordering; it is folded into the hash before item1.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly string item2;


        /// <summary>
        /// Stores both fields and passes tag 5.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCredentialAction))]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        internal NavigateExportV3(ExportV3Mode item1, string item2) : base(5) {
        this.item1 = item1;
        this.item2 = item2;
      }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 5, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public ExportV3Mode Item1 { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this.item1; } }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 5, 1)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Item2 { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this.item2; } }
      }
      /// <summary>
      /// Case 6, a string followed by an EnumState.
      /// </summary>
      [Serializable]
      [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(ExportCredentialAction.ExportV3StatusDebugView))]
      [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
      public class ExportV3Status : ExportCredentialAction {
    /// <summary>
    /// Leading key for ordering and equality.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly string item1;

    /// <summary>
    /// Compared through the supplied comparer or through its own Equals, depending on which
    /// overload is called.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly CoreClient.HostMsg.EnumState item2;


        /// <summary>
        /// Stores both fields and passes tag 6.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCredentialAction))]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        internal ExportV3Status(string item1, CoreClient.HostMsg.EnumState item2) : base(6) {
        this.item1 = item1;
        this.item2 = item2;
      }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Item1 { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this.item1; } }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 1)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public CoreClient.HostMsg.EnumState Item2 { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this.item2; } }
      }
      /// <summary>
      /// Case 8, wrapping the nested ExportCodeAction type.
      /// </summary>
      [Serializable]
      [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(ExportCredentialAction.CodeDebugView))]
      [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
      public class Code : ExportCredentialAction {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly ExportCodeAction item;


        /// <summary>
        /// Passes tag 8; called by NewCode.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCredentialAction))]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        internal Code(ExportCodeAction item) : base(8) {
        this.item = item;
      }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 8, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public ExportCodeAction Item { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this.item; } }
      }
      /// <summary>
      /// Case 9, with a single string payload.
      /// </summary>
      [Serializable]
      [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(ExportCredentialAction.QRCodeDebugView))]
      [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
      public class QRCode : ExportCredentialAction {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly string item;


        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCredentialAction))]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        internal QRCode(string item) : base(9) {
        this.item = item;
      }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 9, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Item { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this.item; } }
      }
      /// <summary>
      /// Case 10, wrapping an FSharpResult.
      /// </summary>
      [Serializable]
      [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(ExportCredentialAction.ExportV3ResponseDebugView))]
      [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
      public class ExportV3Response : ExportCredentialAction {
    /// <summary>
    /// The result payload, compared, hashed and tested for equality structurally.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly FSharpResult<FSharpOption<string>, string> item;


        /// <summary>
        /// Passes tag 10; called by NewExportV3Response.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCredentialAction))]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        internal ExportV3Response(FSharpResult<FSharpOption<string>, string> item) : base(10) {
        this.item = item;
      }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 10, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public FSharpResult<FSharpOption<string>, string> Item { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this.item; } }
      }

      /// <summary>
      /// Debugger proxy for SetMode, named by DebuggerTypeProxyAttribute. It keeps a reference to
      /// the inspected value and exposes its field as Item.
      /// </summary>
      internal class SetModeDebugView {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal ExportCredentialAction.SetMode _obj;

        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCredentialAction))]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SetModeDebugView(ExportCredentialAction.SetMode obj) {
        this._obj = obj;
      }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public ExportCredentialMode Item { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this._obj.item; } }
      }

      /// <summary>
      /// Debugger proxy for RequestExport, exposing its string as Item.
      /// </summary>
      internal class RequestExportDebugView {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal ExportCredentialAction.RequestExport _obj;

        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCredentialAction))]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RequestExportDebugView(ExportCredentialAction.RequestExport obj) {
        this._obj = obj;
      }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Item { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this._obj.item; } }
      }

      /// <summary>
      /// Debugger proxy for ExportReady, exposing its string as Item.
      /// </summary>
      internal class ExportReadyDebugView {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal ExportCredentialAction.ExportReady _obj;

        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCredentialAction))]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ExportReadyDebugView(ExportCredentialAction.ExportReady obj) {
        this._obj = obj;
      }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Item { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this._obj.item; } }
      }

      /// <summary>
      /// Debugger proxy for NavigateExportV3, exposing both fields under the same names as the
      /// case's own properties.
      /// </summary>
      internal class NavigateExportV3DebugView {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal ExportCredentialAction.NavigateExportV3 _obj;

        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCredentialAction))]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public NavigateExportV3DebugView(ExportCredentialAction.NavigateExportV3 obj) {
        this._obj = obj;
      }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 5, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public ExportV3Mode Item1 { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this._obj.item1; } }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 5, 1)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Item2 { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this._obj.item2; } }
      }

      /// <summary>
      /// Debugger proxy for ExportV3Status, exposing the string and the state.
      /// </summary>
      internal class ExportV3StatusDebugView {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal ExportCredentialAction.ExportV3Status _obj;

        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCredentialAction))]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ExportV3StatusDebugView(ExportCredentialAction.ExportV3Status obj) {
        this._obj = obj;
      }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Item1 { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this._obj.item1; } }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 1)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public CoreClient.HostMsg.EnumState Item2 { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this._obj.item2; } }
      }

      /// <summary>
      /// Debugger proxy for Code, exposing the nested ExportCodeAction.
      /// </summary>
      internal class CodeDebugView {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal ExportCredentialAction.Code _obj;

        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCredentialAction))]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public CodeDebugView(ExportCredentialAction.Code obj) {
        this._obj = obj;
      }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 8, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public ExportCodeAction Item { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this._obj.item; } }
      }

      /// <summary>
      /// Debugger proxy for QRCode, exposing its string.
      /// </summary>
      internal class QRCodeDebugView {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal ExportCredentialAction.QRCode _obj;

        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCredentialAction))]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public QRCodeDebugView(ExportCredentialAction.QRCode obj) {
        this._obj = obj;
      }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 9, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public string Item { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this._obj.item; } }
      }

      /// <summary>
      /// Debugger proxy for ExportV3Response, exposing the FSharpResult payload.
      /// </summary>
      internal class ExportV3ResponseDebugView {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal ExportCredentialAction.ExportV3Response _obj;

        [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(ExportCredentialAction))]
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ExportV3ResponseDebugView(ExportCredentialAction.ExportV3Response obj) {
        this._obj = obj;
      }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 10, 0)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            public FSharpResult<FSharpOption<string>, string> Item { [System.Diagnostics.DebuggerNonUserCodeAttribute]get { return this._obj.item; } }
      }
  }
}
