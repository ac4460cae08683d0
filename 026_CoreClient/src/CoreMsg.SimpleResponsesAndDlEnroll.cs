/*
 * Defines immutable, record-shaped message types for the CoreClient core protocol: three
 * single-value responses holding a string, a byte list or a bool, and DlEnroll, a five-string
 * enrollment record that DlEnrollRequest wraps. Every type follows the same pattern:
 * Equals(object) casts and hands off to the typed Equals, the parameterless GetHashCode forwards
 * to GetHashCode(IEqualityComparer) with the F# generic equality comparer, and CompareTo(object)
 * casts and calls the typed CompareTo. Fields are internal and set through the constructors, and
 * public get-only properties expose them. Null ordering is the same everywhere: a null side sorts
 * before a non-null one. No state is shared between instances or types.
 */
namespace CoreClient {
  public static partial class CoreMsg {
    public sealed partial class DuplicateCredentialBehavior : global::System.IEquatable<global::CoreClient.CoreMsg.DuplicateCredentialBehavior>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.CoreMsg.DuplicateCredentialBehavior>, global::System.IComparable, global::System.Collections.IStructuralComparable {
      /// <summary>
      /// Returns false for null or for any object that is not a DuplicateCredentialBehavior, so
      /// mixing types in one collection never throws here; matching instances go to the typed
      /// Equals overload.
      /// </summary>
      public sealed override bool Equals(object obj) {
        // The `as` cast yields null instead of throwing when obj has another runtime type, which
        // is what sends such inputs to the false branch.
        global::CoreClient.CoreMsg.DuplicateCredentialBehavior other = obj as global::CoreClient.CoreMsg.DuplicateCredentialBehavior;
        if (other != null) {
          return this.Equals(other);
        }
        return false;
      }
    }

    /// <summary>
    /// F# record holding one string answer to a duplicate-credential-behavior query; the type name
    /// is spelled as declared, so callers and any reflection by name must use that exact spelling.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    [global::System.Serializable]
    public sealed class DuplicateCredentialBehaviorRespone : global::System.IEquatable<global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone>, global::System.IComparable, global::System.Collections.IStructuralComparable {
      /// <summary>
      /// Hidden from the debugger so only the DuplicateCredentialBehaviorResponse property shows;
      /// nothing in this class writes it after construction.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal string duplicateCredentialBehaviorResponse;
      
      /// <summary>
      /// Field index 0 places this property first in the record's field order, which F# reflection
      /// and the %+A formatter read.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public string DuplicateCredentialBehaviorResponse {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get {
          return this.duplicateCredentialBehaviorResponse;
        }
      }

      /// <summary>
      /// Keeps every field and property of this type when the constructor survives trimming,
      /// because reflection-based consumers such as the F# printer read them by metadata.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute
       (global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields |
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields |
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties |
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties,
        typeof(DuplicateCredentialBehaviorRespone))]
      public DuplicateCredentialBehaviorRespone(string duplicateCredentialBehaviorResponse)
      {
        // Stores the argument unchecked; null and empty strings are accepted, and the equality and
        // comparison methods below handle a null value.
        this.duplicateCredentialBehaviorResponse = duplicateCredentialBehaviorResponse;
      }

      /// <summary>
      /// Formats through the F# printf engine with the structured "%+A" specifier, so the text
      /// shows the record and its field rather than the plain type name that object.ToString would
      /// give.
      /// </summary>
      public override string ToString() {
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Orders by the single string field. Null handling comes first: two nulls are equal (0), a
      /// null receiver gives -1 and a null argument gives 1.
      /// </summary>
      public int CompareTo(global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone obj) {
        if (this == null) {
          if (((object)obj) == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
        else {
          if (((object)obj) == null) {
            return 1;
          }
          else {
            System.Collections.IComparer genericComparer = (global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
            /// This comparison will compare strings using Ordinal comparisons.
            {
              // Ordinal comparison uses UTF-16 code unit values and ignores culture: "Allow"
              // versus "allow" compares 'A' (65) with 'a' (97) and returns a negative number, and
              // a null field sorts before any string, even an empty one.
              return string.CompareOrdinal(duplicateCredentialBehaviorResponse, obj.duplicateCredentialBehaviorResponse);
            }
          }
        }
      }

      /// <summary>
      /// Casts before delegating, so an object of another type throws InvalidCastException, while a
      /// null argument casts cleanly and yields 1.
      /// </summary>
      public int CompareTo(object obj) {
        return CompareTo(((global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone)obj));
      }

      /// <summary>
      /// The comparer argument is not used; the result equals that of the typed CompareTo, ordinal
      /// order included.
      /// </summary>
      public int CompareTo(object obj, System.Collections.IComparer comp) {
        global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone other = ((global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone)obj);
        if (this == null) {
          if (((object)((global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone)obj)) == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
        else {
          if (((object)((global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone)obj)) == null) {
            return 1;
          }
          else {
            /// This comparison will compare strings using Ordinal comparisons.
            {
              return string.CompareOrdinal(duplicateCredentialBehaviorResponse, other.duplicateCredentialBehaviorResponse);
            }
          }
        }
      }

      /// <summary>
      /// The comp argument is not consulted. With hash starting at 0 the mixing term (hash &lt;&lt;
      /// 6) + (hash &gt;&gt; 2) is 0, so the result is -1640531527 plus the string's hash; a null
      /// field therefore hashes to exactly -1640531527.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp) {
        if (this == null) {
          return 0;
        }
        else {
          {
            int hash = 0;
            int offset = -1640531527;
            string value = duplicateCredentialBehaviorResponse;
            int valueHash;
            if (((object)value) == null) {
              valueHash = 0;
            }
            else {
              // string.GetHashCode is not guaranteed stable across processes, so these hash codes
              // must not be stored or sent elsewhere.
              valueHash = value.GetHashCode();
            }
            // Runs in the default unchecked context, so if the sum overflows it wraps around
            // instead of throwing.
            hash = offset + (valueHash + ((hash << 6) + (hash >> 2)));
            return hash;
          }
        }
      }

      /// <summary>
      /// Routes through the comparer overload so both hashing entry points give the same value for
      /// a given instance.
      /// </summary>
      public sealed override int GetHashCode() {
        return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Equal when both fields hold the same characters under ordinal, case-sensitive rules; two
      /// null fields count as equal, and comp is ignored. This matches CompareTo returning 0, which
      /// keeps sorted and hashed collections consistent.
      /// </summary>
      public bool Equals(global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone obj, System.Collections.IEqualityComparer comp) {
        if (this == null) {
          return ((object)obj) == null;
        }
        else {
          if (((object)obj) == null) {
            return false;
          }
          else {
            // Static string.Equals is null-safe: ("Allow", "allow") is false, (null, null) is true
            // and (null, "") is false.
            return string.Equals(duplicateCredentialBehaviorResponse, obj.duplicateCredentialBehaviorResponse);
          }
        }
      }

      /// <summary>
      /// A null or foreign-typed obj gives false without calling the typed overload.
      /// </summary>
      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone current = this;
        global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone other = (obj as global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone);
        if (other != null) {
          return current.Equals(other, comp);
        }
        return false;
      }

      /// <summary>
      /// Same rule as the comparer overload above; when the field type or its equality rule
      /// changes, both overloads and GetHashCode must be updated together.
      /// </summary>
      public bool Equals(global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone obj) {
        if (this == null) {
          return ((object)obj) == null;
        }
        else {
          if (((object)obj) == null) {
            return false;
          }
          else {
            return string.Equals(duplicateCredentialBehaviorResponse, obj.duplicateCredentialBehaviorResponse);
          }
        }
      }

      /// <summary>
      /// Non-matching types and null return false; otherwise defers to the typed Equals.
      /// </summary>
      public sealed override bool Equals(object obj) {
        global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone other = (obj as global::CoreClient.CoreMsg.DuplicateCredentialBehaviorRespone);
        if (other != null) {
          return this.Equals(other);
        }
        return false;
      }
    }

    /// <summary>
    /// F# record carrying one device-information string; its equality, ordering and hashing follow
    /// the same string rules as DuplicateCredentialBehaviorRespone.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    [global::System.Serializable]
    public sealed class DeviceInfoResponse : global::System.IEquatable<global::CoreClient.CoreMsg.DeviceInfoResponse>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.CoreMsg.DeviceInfoResponse>, global::System.IComparable, global::System.Collections.IStructuralComparable {
      /// <summary>
      /// Backing storage for DeviceInfo, hidden from debugger views; only the constructor assigns
      /// it in this class.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal string deviceInfo;

      /// <summary>
      /// Record field index 0; this is the only field of the record.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public string DeviceInfo {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get {
          return this.deviceInfo;
        }
      }

      /// <summary>
      /// Preserves fields and properties under trimming so reflection-driven formatting and
      /// serialization still see deviceInfo.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute
       (global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields |
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields |
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties |
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties,
        typeof(DeviceInfoResponse))]
      public DeviceInfoResponse(string deviceInfo)
      {
        // Null is accepted as-is; there is no validation of content or length.
        this.deviceInfo = deviceInfo;
      }

      /// <summary>
      /// Uses F# "%+A" structured formatting of the record.
      /// </summary>
      public override string ToString() {
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.DeviceInfoResponse, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.DeviceInfoResponse, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.CoreMsg.DeviceInfoResponse>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Null receiver and argument are ranked as in the other records; two non-null instances are
      /// ordered ordinally by deviceInfo, so "Z" (90) sorts before "a" (97).
      /// </summary>
      public int CompareTo(global::CoreClient.CoreMsg.DeviceInfoResponse obj) {
        if (this == null) {
          if (((object)obj) == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
        else {
          if (((object)obj) == null) {
            return 1;
          }
          else {
            System.Collections.IComparer genericComparer = (global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
            /// This comparison will compare strings using Ordinal comparisons.
            {
              // A null deviceInfo compares less than any non-null string, and two null values
              // compare equal.
              return string.CompareOrdinal(deviceInfo, obj.deviceInfo);
            }
          }
        }
      }

      /// <summary>
      /// The cast throws InvalidCastException for a foreign type; null is allowed and gives 1.
      /// </summary>
      public int CompareTo(object obj) {
        return CompareTo(((global::CoreClient.CoreMsg.DeviceInfoResponse)obj));
      }

      /// <summary>
      /// Ignores comp and gives the same ordinal result as the typed overload.
      /// </summary>
      public int CompareTo(object obj, System.Collections.IComparer comp) {
        global::CoreClient.CoreMsg.DeviceInfoResponse other = ((global::CoreClient.CoreMsg.DeviceInfoResponse)obj);
        if (this == null) {
          if (((object)((global::CoreClient.CoreMsg.DeviceInfoResponse)obj)) == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
        else {
          if (((object)((global::CoreClient.CoreMsg.DeviceInfoResponse)obj)) == null) {
            return 1;
          }
          else {
            /// This comparison will compare strings using Ordinal comparisons.
            {
              return string.CompareOrdinal(deviceInfo, other.deviceInfo);
            }
          }
        }
      }

      /// <summary>
      /// Hash is -1640531527 plus deviceInfo's string hash, since the mixing term starts at zero; a
      /// null value hashes to -1640531527, and comp is unused.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp) {
        if (this == null) {
          return 0;
        }
        else {
          {
            int hash = 0;
            int offset = -1640531527;
            string value = deviceInfo;
            int valueHash;
            if (((object)value) == null) {
              valueHash = 0;
            }
            else {
              valueHash = value.GetHashCode();
            }
            // Integer overflow here wraps silently under the default unchecked arithmetic.
            hash = offset + (valueHash + ((hash << 6) + (hash >> 2)));
            return hash;
          }
        }
      }

      /// <summary>
      /// Single source of truth for hashing: forwards to the comparer overload.
      /// </summary>
      public sealed override int GetHashCode() {
        return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Ordinal, case-sensitive and null-safe equality on deviceInfo; comp plays no part.
      /// </summary>
      public bool Equals(global::CoreClient.CoreMsg.DeviceInfoResponse obj, System.Collections.IEqualityComparer comp) {
        if (this == null) {
          return ((object)obj) == null;
        }
        else {
          if (((object)obj) == null) {
            return false;
          }
          else {
            return string.Equals(deviceInfo, obj.deviceInfo);
          }
        }
      }

      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        global::CoreClient.CoreMsg.DeviceInfoResponse current = this;
        global::CoreClient.CoreMsg.DeviceInfoResponse other = (obj as global::CoreClient.CoreMsg.DeviceInfoResponse);
        if (other != null) {
          return current.Equals(other, comp);
        }
        return false;
      }

      /// <summary>
      /// Must stay consistent with the comparer overload and with CompareTo returning 0.
      /// </summary>
      public bool Equals(global::CoreClient.CoreMsg.DeviceInfoResponse obj) {
        if (this == null) {
          return ((object)obj) == null;
        }
        else {
          if (((object)obj) == null) {
            return false;
          }
          else {
            return string.Equals(deviceInfo, obj.deviceInfo);
          }
        }
      }

      /// <summary>
      /// Non-null instances of this exact type reach the typed Equals; anything else is false.
      /// </summary>
      public sealed override bool Equals(object obj) {
        global::CoreClient.CoreMsg.DeviceInfoResponse other = (obj as global::CoreClient.CoreMsg.DeviceInfoResponse);
        if (other != null) {
          return this.Equals(other);
        }
        return false;
      }
    }

    /// <summary>
    /// F# record carrying raw bytes as an immutable F# list rather than an array, so equality and
    /// ordering compare contents, not references.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    [global::System.Serializable]
    public sealed class BytesResponse : global::System.IEquatable<global::CoreClient.CoreMsg.BytesResponse>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.CoreMsg.BytesResponse>, global::System.IComparable, global::System.Collections.IStructuralComparable {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::Microsoft.FSharp.Collections.FSharpList<byte> bytes;

      /// <summary>
      /// Record field index 0, the record's only field.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public global::Microsoft.FSharp.Collections.FSharpList<byte> Bytes {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get {
          return this.bytes;
        }
      }

      [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute
       (global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields |
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields |
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties |
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties,
        typeof(BytesResponse))]
      public BytesResponse(global::Microsoft.FSharp.Collections.FSharpList<byte> bytes)
      {
        // Keeps the caller's list itself; because F# lists cannot be changed in place, sharing it
        // does not let the caller alter this record later.
        this.bytes = bytes;
      }

      public override string ToString() {
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.BytesResponse, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.BytesResponse, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.CoreMsg.BytesResponse>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Orders non-null instances lexicographically by byte, using F# generic comparison: [1;2]
      /// versus [1;3] is negative at the second element, and [1] versus [1;0] is negative because
      /// the shorter list is a prefix of the longer.
      /// </summary>
      public int CompareTo(global::CoreClient.CoreMsg.BytesResponse obj) {
        if (this == null) {
          if (((object)obj) == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
        else {
          if (((object)obj) == null) {
            return 1;
          }
          else {
            System.Collections.IComparer genericComparer = (global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
            global::Microsoft.FSharp.Collections.FSharpList<byte> left = bytes;
            global::Microsoft.FSharp.Collections.FSharpList<byte> right = obj.bytes;
            // Delegates to the list's structural comparison with the F# generic comparer, which
            // walks both lists element by element.
            return left.CompareTo((object)right, genericComparer);
          }
        }
      }

      public int CompareTo(object obj) {
        return CompareTo(((global::CoreClient.CoreMsg.BytesResponse)obj));
      }

      /// <summary>
      /// Unlike the string-based records, this overload forwards comp to the list comparison, so a
      /// custom comparer does change the byte ordering here.
      /// </summary>
      public int CompareTo(object obj, System.Collections.IComparer comp) {
        global::CoreClient.CoreMsg.BytesResponse other = ((global::CoreClient.CoreMsg.BytesResponse)obj);
        if (this == null) {
          if (((object)((global::CoreClient.CoreMsg.BytesResponse)obj)) == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
        else {
          if (((object)((global::CoreClient.CoreMsg.BytesResponse)obj)) == null) {
            return 1;
          }
          else {
            global::Microsoft.FSharp.Collections.FSharpList<byte> left = bytes;
            global::Microsoft.FSharp.Collections.FSharpList<byte> right = other.bytes;
            return left.CompareTo((object)right, comp);
          }
        }
      }

      /// <summary>
      /// Hash comes from the list's structural hash under comp, so two lists holding the same bytes
      /// hash alike even when they are different objects.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp) {
        if (this == null) {
          return 0;
        }
        else {
          {
            int hash = 0;
            // With hash starting at 0 the mixing term vanishes, giving -1640531527 plus the list
            // hash, wrapped on overflow.
            hash = -1640531527 + (bytes.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
            return hash;
          }
        }
      }

      /// <summary>
      /// Passes the F# generic equality comparer so the parameterless hash agrees with structural
      /// Equals.
      /// </summary>
      public sealed override int GetHashCode() {
        return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Equality under comp compares the two lists element by element; the same bytes in the same
      /// order are equal, and any difference in length or value makes them unequal.
      /// </summary>
      public bool Equals(global::CoreClient.CoreMsg.BytesResponse obj, System.Collections.IEqualityComparer comp) {
        if (this == null) {
          return ((object)obj) == null;
        }
        else {
          if (((object)obj) == null) {
            return false;
          }
          else {
            global::Microsoft.FSharp.Collections.FSharpList<byte> left = bytes;
            global::Microsoft.FSharp.Collections.FSharpList<byte> right = obj.bytes;
            return left.Equals((object)right, comp);
          }
        }
      }

      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        global::CoreClient.CoreMsg.BytesResponse current = this;
        global::CoreClient.CoreMsg.BytesResponse other = (obj as global::CoreClient.CoreMsg.BytesResponse);
        if (other != null) {
          return current.Equals(other, comp);
        }
        return false;
      }

      public bool Equals(global::CoreClient.CoreMsg.BytesResponse obj) {
        if (this == null) {
          return ((object)obj) == null;
        }
        else {
          if (((object)obj) == null) {
            return false;
          }
          else {
            // F# generic structural equality on the lists: [0x01;0x02] equals a separately built
            // [0x01;0x02], while [0x01;0x02] and [0x02;0x01] differ.
            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<global::Microsoft.FSharp.Collections.FSharpList<byte>>(this.bytes, obj.bytes);
          }
        }
      }

      /// <summary>
      /// A null or foreign-typed argument returns false; otherwise uses the structural typed
      /// Equals.
      /// </summary>
      public sealed override bool Equals(object obj) {
        global::CoreClient.CoreMsg.BytesResponse other = (obj as global::CoreClient.CoreMsg.BytesResponse);
        if (other != null) {
          return this.Equals(other);
        }
        return false;
      }
    }

    /// <summary>
    /// F# record wrapping a single boolean result.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    [global::System.Serializable]
    public sealed class BoolResponse : global::System.IEquatable<global::CoreClient.CoreMsg.BoolResponse>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.CoreMsg.BoolResponse>, global::System.IComparable, global::System.Collections.IStructuralComparable {
      /// <summary>
      /// Backing value for the Bool property; the constructor is the only writer in this class.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal bool boolValue;

      /// <summary>
      /// Record field index 0, the only field.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public bool Bool {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get {
          return this.boolValue;
        }
      }

      [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute
       (global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields |
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields |
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties |
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties,
        typeof(BoolResponse))]
      public BoolResponse(bool @bool)
      {
        // The parameter is named @bool because bool is a C# keyword; the @ prefix lets it be used
        // as an identifier.
        this.boolValue = @bool;
      }

      /// <summary>
      /// Uses F# "%+A" structured formatting of the record.
      /// </summary>
      public override string ToString() {
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.BoolResponse, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.BoolResponse, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.CoreMsg.BoolResponse>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Null receiver and argument are ranked as in the other records; otherwise false sorts
      /// before true.
      /// </summary>
      public int CompareTo(global::CoreClient.CoreMsg.BoolResponse obj) {
        if (this == null) {
          if (((object)obj) == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
        else {
          if (((object)obj) == null) {
            return 1;
          }
          else {
            System.Collections.IComparer genericComparer = (global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
            bool left = boolValue;
            bool right = obj.boolValue;
            // Maps false to 0 and true to 1 and subtracts: true versus false gives 1 - 0 = 1,
            // false versus true gives -1 and equal values give 0. The result is always within
            // -1..1.
            return (left ? 1 : 0) - (right ? 1 : 0);
          }
        }
      }

      /// <summary>
      /// Throws InvalidCastException for a non-BoolResponse argument; a null argument yields 1.
      /// </summary>
      public int CompareTo(object obj) {
        return CompareTo(((global::CoreClient.CoreMsg.BoolResponse)obj));
      }

      /// <summary>
      /// comp is not used; the result equals that of the typed overload.
      /// </summary>
      public int CompareTo(object obj, System.Collections.IComparer comp) {
        global::CoreClient.CoreMsg.BoolResponse other = ((global::CoreClient.CoreMsg.BoolResponse)obj);
        if (this == null) {
          if (((object)((global::CoreClient.CoreMsg.BoolResponse)obj)) == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
        else {
          if (((object)((global::CoreClient.CoreMsg.BoolResponse)obj)) == null) {
            return 1;
          }
          else {
            bool left = boolValue;
            bool right = other.boolValue;
            return (left ? 1 : 0) - (right ? 1 : 0);
          }
        }
      }

      /// <summary>
      /// Only two hash values are possible for non-null instances: true gives -1640531527 + 1 =
      /// -1640531526 and false gives -1640531527, because the mixing term is zero when hash starts
      /// at 0.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp) {
        if (this == null) {
          return 0;
        }
        else {
          {
            int hash = 0;
            hash = -1640531527 + ((boolValue ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            return hash;
          }
        }
      }

      /// <summary>
      /// Forwards to the comparer overload so both hash entry points agree.
      /// </summary>
      public sealed override int GetHashCode() {
        return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Plain boolean equality; comp is ignored.
      /// </summary>
      public bool Equals(global::CoreClient.CoreMsg.BoolResponse obj, System.Collections.IEqualityComparer comp) {
        if (this == null) {
          return ((object)obj) == null;
        }
        else {
          if (((object)obj) == null) {
            return false;
          }
          else {
            return boolValue == obj.boolValue;
          }
        }
      }

      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        global::CoreClient.CoreMsg.BoolResponse current = this;
        global::CoreClient.CoreMsg.BoolResponse other = (obj as global::CoreClient.CoreMsg.BoolResponse);
        if (other != null) {
          return current.Equals(other, comp);
        }
        return false;
      }

      /// <summary>
      /// Same rule as the comparer overload; both must stay in step with CompareTo, where equal
      /// flags give 0.
      /// </summary>
      public bool Equals(global::CoreClient.CoreMsg.BoolResponse obj) {
        if (this == null) {
          return ((object)obj) == null;
        }
        else {
          if (((object)obj) == null) {
            return false;
          }
          else {
            return boolValue == obj.boolValue;
          }
        }
      }

      /// <summary>
      /// A null or foreign-typed argument returns false; otherwise uses the typed Equals.
      /// </summary>
      public sealed override bool Equals(object obj) {
        global::CoreClient.CoreMsg.BoolResponse other = (obj as global::CoreClient.CoreMsg.BoolResponse);
        if (other != null) {
          return this.Equals(other);
        }
        return false;
      }
    }

    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    [global::System.Serializable]
    public sealed partial class DlEnroll : global::System.IEquatable<global::CoreClient.CoreMsg.DlEnroll>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.CoreMsg.DlEnroll>, global::System.IComparable, global::System.Collections.IStructuralComparable {
      /// <summary>
      /// DlEnroll is an F# record of five strings; this first field backs public_key. The public
      /// property names are snake_case while the fields are camelCase, so reflection by property
      /// name must use the snake_case spellings.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal string publicKey;

      /// <summary>
      /// Backs credential_id, the record's second field.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal string credentialId;

      /// <summary>
      /// Backs upn, the third field.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal string userPrincipalName;

      /// <summary>
      /// Backs domain, the fourth field.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal string domainName;

      /// <summary>
      /// Backs dl_base_url, the fifth and last field.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal string dlBaseUrl;

      /// <summary>
      /// Record field index 0. Indices 0 to 4 fix the field order seen by F# reflection and by the
      /// %+A output, and they match the constructor's parameter order.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public string public_key {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get {
          return this.publicKey;
        }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
      public string credential_id {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get {
          return this.credentialId;
        }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
      public string upn {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get {
          return this.userPrincipalName;
        }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
      public string domain {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get {
          return this.domainName;
        }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
      public string dl_base_url {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get {
          return this.dlBaseUrl;
        }
      }

      /// <summary>
      /// Keeps all fields and properties when trimming, because reflection-based formatting and
      /// serialization read them.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute
       (global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields |
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields |
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties |
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties,
        typeof(DlEnroll))]
      public DlEnroll(string public_key, string credential_id, string upn, string domain, string dl_base_url)
      {
        // Each argument is stored unchecked, so any of the five may be null or empty; the Equals
        // overloads treat two nulls in the same position as equal.
        this.publicKey = public_key;
        this.credentialId = credential_id;
        this.userPrincipalName = upn;
        this.domainName = domain;
        this.dlBaseUrl = dl_base_url;
      }

      /// <summary>
      /// Uses F# "%+A" structured formatting, so all five fields appear in the text.
      /// </summary>
      public override string ToString() {
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.DlEnroll, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.CoreMsg.DlEnroll, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.CoreMsg.DlEnroll>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Handles null on either side as the other records do (null first), then hands field
      /// ordering to CoreMsg.CompareDlEnroll, passing null as its third argument.
      /// </summary>
      public int CompareTo(global::CoreClient.CoreMsg.DlEnroll obj) {
        if (this == null) {
          if (((object)obj) == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
        else {
          if (((object)obj) == null) {
            return 1;
          }
          else {
            return global::CoreClient.CoreMsg.CompareDlEnroll(this, obj, null);
          }
        }
      }

      /// <summary>
      /// Casts first, so a foreign type throws InvalidCastException; a null argument returns 1.
      /// </summary>
      public int CompareTo(object obj) {
        return CompareTo(((global::CoreClient.CoreMsg.DlEnroll)obj));
      }

      /// <summary>
      /// Routes to CoreMsg.CompareDlEnrollWithComparer, a different helper from the typed overload,
      /// and passes null instead of comp. Both helpers must produce the same ordering, or sorted
      /// collections will order the same records differently depending on which interface they
      /// call.
      /// </summary>
      public int CompareTo(object obj, System.Collections.IComparer comp) {
        global::CoreClient.CoreMsg.DlEnroll other = ((global::CoreClient.CoreMsg.DlEnroll)obj);
        if (this == null) {
          if (((object)((global::CoreClient.CoreMsg.DlEnroll)obj)) == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
        else {
          if (((object)((global::CoreClient.CoreMsg.DlEnroll)obj)) == null) {
            return 1;
          }
          else {
            return global::CoreClient.CoreMsg.CompareDlEnrollWithComparer(this, other, null);
          }
        }
      }

      /// <summary>
      /// Hashing is delegated to CoreMsg.HashDlEnroll with a null second argument; comp is not
      /// forwarded. Whatever fields that helper uses, instances that Equals calls equal must get
      /// equal hashes.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp) {
        if (this == null) {
          return 0;
        }
        else {
          return global::CoreClient.CoreMsg.HashDlEnroll(this, null);
        }
      }

      /// <summary>
      /// Forwards to the comparer overload so both hash entry points agree.
      /// </summary>
      public sealed override int GetHashCode() {
        return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Compares the five fields in declaration order and stops at the first mismatch; comp is
      /// ignored. For example, two records differing only in domain run three successful
      /// comparisons and return false at the fourth.
      /// </summary>
      public bool Equals(global::CoreClient.CoreMsg.DlEnroll obj, System.Collections.IEqualityComparer comp) {
        if (this == null) {
          return ((object)obj) == null;
        }
        else {
          if (((object)obj) == null) {
            return false;
          }
          else {
            // Static string.Equals is ordinal, case-sensitive and null-safe, so "Contoso" and
            // "contoso" differ while two null public keys match.
            if (string.Equals(publicKey, obj.publicKey)) {
              if (string.Equals(credentialId, obj.credentialId)) {
                if (string.Equals(userPrincipalName, obj.userPrincipalName)) {
                  if (string.Equals(domainName, obj.domainName)) {
                    return string.Equals(dlBaseUrl, obj.dlBaseUrl);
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
                return false;
              }
            }
            else {
              return false;
            }
          }
        }
      }

      /// <summary>
      /// A null or foreign-typed argument returns false without reaching the field comparisons.
      /// </summary>
      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        global::CoreClient.CoreMsg.DlEnroll current = this;
        global::CoreClient.CoreMsg.DlEnroll other = (obj as global::CoreClient.CoreMsg.DlEnroll);
        if (other != null) {
          return current.Equals(other, comp);
        }
        return false;
      }

      /// <summary>
      /// Repeats the comparer overload's field-by-field logic; a new field must be added to both
      /// overloads, in the same position, and reflected in the hashing and comparison helpers.
      /// </summary>
      public bool Equals(global::CoreClient.CoreMsg.DlEnroll obj) {
        if (this == null) {
          return ((object)obj) == null;
        }
        else {
          if (((object)obj) == null) {
            return false;
          }
          else {
            if (string.Equals(publicKey, obj.publicKey)) {
              if (string.Equals(credentialId, obj.credentialId)) {
                if (string.Equals(userPrincipalName, obj.userPrincipalName)) {
                  if (string.Equals(domainName, obj.domainName)) {
                    return string.Equals(dlBaseUrl, obj.dlBaseUrl);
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
                return false;
              }
            }
            else {
              return false;
            }
          }
        }
      }

      /// <summary>
      /// Non-matching types give false; otherwise defers to the typed Equals.
      /// </summary>
      public sealed override bool Equals(object obj) {
        global::CoreClient.CoreMsg.DlEnroll other = (obj as global::CoreClient.CoreMsg.DlEnroll);
        if (other != null) {
          return this.Equals(other);
        }
        return false;
      }
    }

    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    [global::System.Serializable]
    public sealed partial class DlEnrollRequest : global::System.IEquatable<global::CoreClient.CoreMsg.DlEnrollRequest>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.CoreMsg.DlEnrollRequest>, global::System.IComparable, global::System.Collections.IStructuralComparable {
      /// <summary>
      /// Holds the single DlEnroll record that this request type wraps; the field is internal and
      /// hidden from debugger views.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::CoreClient.CoreMsg.DlEnroll dlEnroll;
    }
  }
}
