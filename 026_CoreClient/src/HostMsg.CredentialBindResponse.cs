/*
 * Defines a tagged union of credential-binding response cases and three single-field records, with
 * structural ordering for all four types and equality and hashing for the records, built on F#
 * core library helpers. CredentialBindResponse holds an integer tag that selects one of five
 * cases. Four cases carry a payload reached through case subclasses, while the tag-2 case has no
 * payload and is shared as one static instance. Comparison orders by tag first and only then
 * delegates to the payload's own comparison, passing either the F# generic comparer or a
 * caller-supplied comparer. The records compare, equate and hash by their single member, and every
 * type renders text through the F# "%+A" structured formatter.
 */
using System;

namespace CoreClient {
  // Namespace: CoreClient
  public static partial class HostMsg {
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    [global::System.Serializable]
    [global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    public partial class CredentialBindResponse : global::System.Collections.IStructuralComparable, global::System.IComparable, global::System.IComparable<global::CoreClient.HostMsg.CredentialBindResponse>, global::System.IEquatable<global::CoreClient.HostMsg.CredentialBindResponse>, global::System.Collections.IStructuralEquatable {
      /// <summary>
      /// Case discriminator read by Tag and by each IsX property: 0 ImportDeviceResponse, 1
      /// RegistrationDeviceResponse, 2 DeviceBindResponse, 3 DelegateBindResponse, 4
      /// ExportV3BindResponse, matching the UnionCase indexes on the case members. Comparison
      /// orders cases by this number, so renumbering the cases changes sort order.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly int _tag;

      /// <summary>
      /// The single instance of the payload-free case, built with tag 2 when the type initializes;
      /// the DeviceBindResponse property returns this same object on every call, so all
      /// DeviceBindResponse values are one reference.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly global::CoreClient.HostMsg.CredentialBindResponse _unique_DeviceBindResponse = new global::CoreClient.HostMsg.CredentialBindResponse(2);

      /// <summary>
      /// Factory for case 0: wraps the CredentialBind payload in an ImportDeviceResponse subclass
      /// instance, whose item field the comparison methods read after casting.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static global::CoreClient.HostMsg.CredentialBindResponse NewImportDeviceResponse(global::CoreClient.HostMsg.CredentialBind item) { return new global::CoreClient.HostMsg.CredentialBindResponse.ImportDeviceResponse(item); }

      /// <summary>
      /// True only when Tag is 0; hidden from the debugger view like the other case tests.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool IsImportDeviceResponse { [global::System.Diagnostics.DebuggerNonUserCodeAttribute] get { return this.Tag == 0; } }

      /// <summary>
      /// Factory for case 1; it takes the same CredentialBind payload type as case 0, so only the
      /// tag distinguishes a registration response from an import response.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static global::CoreClient.HostMsg.CredentialBindResponse NewRegistrationDeviceResponse(global::CoreClient.HostMsg.CredentialBind item) { return new global::CoreClient.HostMsg.CredentialBindResponse.RegistrationDeviceResponse(item); }

      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool IsRegistrationDeviceResponse { [global::System.Diagnostics.DebuggerNonUserCodeAttribute] get { return this.Tag == 1; } }

      /// <summary>
      /// Accessor for case 2, which carries no payload; unlike the other cases it has no New
      /// factory and always returns the shared _unique_DeviceBindResponse object.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static global::CoreClient.HostMsg.CredentialBindResponse DeviceBindResponse {
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get { return global::CoreClient.HostMsg.CredentialBindResponse._unique_DeviceBindResponse; }
      }
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool IsDeviceBindResponse { [global::System.Diagnostics.DebuggerNonUserCodeAttribute] get { return this.Tag == 2; } }

      /// <summary>
      /// Factory for case 3, whose payload is a DelegateURL value rather than a CredentialBind.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static global::CoreClient.HostMsg.CredentialBindResponse NewDelegateBindResponse(global::CoreClient.HostMsg.DelegateURL item) { return new global::CoreClient.HostMsg.CredentialBindResponse.DelegateBindResponse(item); }

      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool IsDelegateBindResponse { [global::System.Diagnostics.DebuggerNonUserCodeAttribute] get { return this.Tag == 3; } }

      /// <summary>
      /// Factory for case 4, wrapping an ExportV3Response record from this file, so ordering within
      /// this case falls through to that record's comparison of its optional message.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static global::CoreClient.HostMsg.CredentialBindResponse NewExportV3BindResponse(global::CoreClient.HostMsg.ExportV3Response item) { return new global::CoreClient.HostMsg.CredentialBindResponse.ExportV3BindResponse(item); }

      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool IsExportV3BindResponse { [global::System.Diagnostics.DebuggerNonUserCodeAttribute] get { return this.Tag == 4; } }

      /// <summary>
      /// DynamicDependency tells .NET trimming tools to keep this type's fields, properties and
      /// nested case types, which reflection-based printing such as %A reads at run time. The
      /// constructor is internal, so outside code gets instances only through the factories and the
      /// DeviceBindResponse accessor.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.CredentialBindResponse))]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal CredentialBindResponse(int _tag) {
        this._tag = _tag;
      }
      /// <summary>
      /// Public read of _tag; the switch statements and the IsX properties go through it, so its
      /// value decides which subclass cast is attempted.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int Tag { [global::System.Diagnostics.DebuggerNonUserCodeAttribute] get { return _tag; } }
      /// <summary>
      /// Backs the DebuggerDisplay attribute on the class, where "nq" drops the surrounding quotes;
      /// it formats with "%+0.8A", a different format string from the "%+A" that ToString uses.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal object __DebugDisplay() { return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.CredentialBindResponse, string>,global::Microsoft.FSharp.Core.Unit,string,string,string>("%+0.8A")).Invoke(this); }
      /// <summary>
      /// Structured text via F# printf "%+A", which prints the case name with its payload; a new
      /// string is built on each call.
      /// </summary>
      public override string ToString() { return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.CredentialBindResponse, string>,global::Microsoft.FSharp.Core.Unit,string,string,global::CoreClient.HostMsg.CredentialBindResponse>("%+A")).Invoke(this); }
      // Implements: System.IComparable<HostMsg.CredentialBindResponse>
      public int CompareTo(global::CoreClient.HostMsg.CredentialBindResponse obj) {
        // Null handling: a null sorts before any instance, and two nulls compare as equal.
        if (this == null) return obj == null ? 0 : -1;
        else {
          if (obj == null) return 1;
          else {
            // Tags are compared before any payload; for example an ImportDeviceResponse (tag 0)
            // against a DelegateBindResponse (tag 3) returns 0 - 3 = -3, so cases sort in tag
            // order whatever their payloads hold.
            int c = this._tag;
            int c_ = obj._tag;
            if (c == c_) {
              // Same tag: both values are cast to that case's subclass, and their payloads are
              // compared through CompareTo(object, IComparer) with F#'s GenericComparer.
              switch (this.Tag) {
                case 1: return ((global::CoreClient.HostMsg.CredentialBindResponse.RegistrationDeviceResponse)this).item.CompareTo((object)((global::CoreClient.HostMsg.CredentialBindResponse.RegistrationDeviceResponse)obj).item, global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
                case 0: return ((global::CoreClient.HostMsg.CredentialBindResponse.ImportDeviceResponse)this).item.CompareTo((object)((global::CoreClient.HostMsg.CredentialBindResponse.ImportDeviceResponse)obj).item, global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
                case 3: return ((global::CoreClient.HostMsg.CredentialBindResponse.DelegateBindResponse)this).item.CompareTo((object)((global::CoreClient.HostMsg.CredentialBindResponse.DelegateBindResponse)obj).item, global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
                case 4: return ((global::CoreClient.HostMsg.CredentialBindResponse.ExportV3BindResponse)this).item.CompareTo((object)((global::CoreClient.HostMsg.CredentialBindResponse.ExportV3BindResponse)obj).item, global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
                // Reached for tag 2, the payload-free case, and for any equal tag outside 0, 1, 3
                // and 4; such values are equal in order.
                default: return 0;
              }
            }
            else return c - c_;
          }
        }
      }
      // Implements: System.IComparable
      public int CompareTo(object obj) {
        // The cast throws InvalidCastException when obj is non-null and of another type; a null
        // obj sorts before this.
        return this.CompareTo((global::CoreClient.HostMsg.CredentialBindResponse)obj);
      }
      // Implements: System.Collections.IStructuralComparable
      public int CompareTo(object obj, global::System.Collections.IComparer comp) {
        // Same ordering as the typed CompareTo, except that the caller's comparer is passed down
        // to the payload comparison in place of GenericComparer, so nested structural comparisons
        // keep using it.
        global::CoreClient.HostMsg.CredentialBindResponse x_ = (global::CoreClient.HostMsg.CredentialBindResponse)obj;
        if (this == null) return x_ == null ? 0 : -1;
        else {
          if (x_ == null) return 1;
          else {
            int c = this._tag;
            int c_ = x_._tag;
            if (c == c_) {
              switch (this.Tag) {
                case 1: return ((global::CoreClient.HostMsg.CredentialBindResponse.RegistrationDeviceResponse)this).item.CompareTo((object)((global::CoreClient.HostMsg.CredentialBindResponse.RegistrationDeviceResponse)x_).item, comp);
                case 0: return ((global::CoreClient.HostMsg.CredentialBindResponse.ImportDeviceResponse)this).item.CompareTo((object)((global::CoreClient.HostMsg.CredentialBindResponse.ImportDeviceResponse)x_).item, comp);
                case 3: return ((global::CoreClient.HostMsg.CredentialBindResponse.DelegateBindResponse)this).item.CompareTo((object)((global::CoreClient.HostMsg.CredentialBindResponse.DelegateBindResponse)x_).item, comp);
                case 4: return ((global::CoreClient.HostMsg.CredentialBindResponse.ExportV3BindResponse)this).item.CompareTo((object)((global::CoreClient.HostMsg.CredentialBindResponse.ExportV3BindResponse)x_).item, comp);
                // With equal tags, tag 2 has no payload to compare, so the comparison ends at 0.
                default: return 0;
              }
            }
            else return c - c_;
          }
        }
      }
    }

    /// <summary>
    /// Record with one CredentialBind member; ordering, equality and hashing all reduce to that
    /// member's own implementations.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    [global::System.Serializable]
    public sealed class CredentialBindRegistration : global::System.Collections.IStructuralComparable, global::System.IComparable, global::System.IComparable<global::CoreClient.HostMsg.CredentialBindRegistration>, global::System.IEquatable<global::CoreClient.HostMsg.CredentialBindRegistration>, global::System.Collections.IStructuralEquatable {
      /// <summary>
      /// Set once in the constructor and never reassigned; the Registration property exposes it.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly global::CoreClient.HostMsg.CredentialBind _registration;

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public global::CoreClient.HostMsg.CredentialBind Registration {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get { return this._registration; }
      }
      /// <summary>
      /// Stores the given CredentialBind as its only state; the attribute keeps the record's fields
      /// and properties for reflection-based printing.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.CredentialBindRegistration))]
      public CredentialBindRegistration(global::CoreClient.HostMsg.CredentialBind registration) {
        this._registration = registration;
      }
      public override string ToString() { return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.CredentialBindRegistration, string>,global::Microsoft.FSharp.Core.Unit,string,string,global::CoreClient.HostMsg.CredentialBindRegistration>("%+A")).Invoke(this); }
      // Implements: System.IComparable<HostMsg.CredentialBindRegistration>
      public int CompareTo(global::CoreClient.HostMsg.CredentialBindRegistration obj) {
        // A null argument sorts first; otherwise the result is whatever the registration's
        // comparison under GenericComparer returns.
        if (this == null) return obj == null ? 0 : -1;
        else {
          if (obj == null) return 1;
          else return this._registration.CompareTo((object)obj._registration, global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
        }
      }
      // Implements: System.IComparable
      public int CompareTo(object obj) {
        // Same cast rule as the union: an object of another type throws InvalidCastException, and
        // null sorts before this.
        return this.CompareTo((global::CoreClient.HostMsg.CredentialBindRegistration)obj);
      }
      // Implements: System.Collections.IStructuralComparable
      public int CompareTo(object obj, global::System.Collections.IComparer comp) {
        // Uses the caller's comparer for the member, reading it through the Registration property,
        // which returns the same _registration field.
        global::CoreClient.HostMsg.CredentialBindRegistration x_ = (global::CoreClient.HostMsg.CredentialBindRegistration)obj;
        if (this == null) return x_ == null ? 0 : -1;
        else {
          if (x_ == null) return 1;
          else return ((global::CoreClient.HostMsg.CredentialBindRegistration)this).Registration.CompareTo((object)((global::CoreClient.HostMsg.CredentialBindRegistration)x_).Registration, comp);
        }
      }
      // Implements: System.Collections.IStructuralEquatable
      public int GetHashCode(global::System.Collections.IEqualityComparer comp) {
        // A null instance hashes to 0. Otherwise, because num starts at 0, the shift term (num <<
        // 6) + (num >> 2) is 0 and the result is -1640531527 plus the member's hash; a member hash
        // of 10 gives -1640531517. The additions wrap on overflow in C#'s default unchecked
        // context.
        if (this == null) return 0;
        else {
          int num = 0;
          num = (-1640531527 + this._registration.GetHashCode(comp) + ((num << 6) + (num >> 2)));
          return num;
        }
      }
      /// <summary>
      /// Routes through GenericEqualityComparer, so the parameterless hash agrees with
      /// GetHashCode(comp) for that comparer.
      /// </summary>
      public override int GetHashCode() { return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer); }
      /// <summary>
      /// Comparer-aware equality: null equals only null; otherwise the member's Equals(object,
      /// IEqualityComparer) decides using comp.
      /// </summary>
      public bool Equals(global::CoreClient.HostMsg.CredentialBindRegistration obj, global::System.Collections.IEqualityComparer comp) {
        if (this == null) return (obj == null);
        else {
          if (obj == null) return false;
          else return this._registration.Equals(obj._registration, comp);
        }
      }
      // Implements: System.Collections.IStructuralEquatable
      public bool Equals(object obj, global::System.Collections.IEqualityComparer comp) {
        // The as-cast turns null or a value of another type into null, which yields false instead
        // of throwing.
        global::CoreClient.HostMsg.CredentialBindRegistration x_ = (obj as global::CoreClient.HostMsg.CredentialBindRegistration);
        if (x_ == null) return false;
        return this.Equals(x_, comp);
      }
      // Implements: System.IEquatable<HostMsg.CredentialBindRegistration>
      public bool Equals(global::CoreClient.HostMsg.CredentialBindRegistration obj) {
        // Plain equality without a comparer: delegates to the member's one-argument Equals.
        if (this == null) return (obj == null);
        else {
          if (obj == null) return false;
          else return this._registration.Equals(obj._registration);
        }
      }
      /// <summary>
      /// Object overload: anything that is not a CredentialBindRegistration, null included, is
      /// unequal; otherwise the typed Equals decides.
      /// </summary>
      public override bool Equals(object obj) {
        global::CoreClient.HostMsg.CredentialBindRegistration x_ = (obj as global::CoreClient.HostMsg.CredentialBindRegistration);
        if (x_ == null) return false;
        return this.Equals(x_);
      }
    }

    /// <summary>
    /// Record holding an optional string. In F# None is a null reference, so comparison, equality
    /// and hashing go through F# generic helpers that accept a null None, not through members
    /// called on the field.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    [global::System.Serializable]
    public sealed class ExportV3Response : global::System.Collections.IStructuralComparable, global::System.IComparable, global::System.IComparable<global::CoreClient.HostMsg.ExportV3Response>, global::System.IEquatable<global::CoreClient.HostMsg.ExportV3Response>, global::System.Collections.IStructuralEquatable {
      /// <summary>
      /// Read through custom_match_msg; both None and Some values are valid contents.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly global::Microsoft.FSharp.Core.FSharpOption<string> _custom_match_msg;

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public global::Microsoft.FSharp.Core.FSharpOption<string> custom_match_msg {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get { return this._custom_match_msg; }
      }
      /// <summary>
      /// Stores the option as given, None included.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.ExportV3Response))]
      public ExportV3Response(global::Microsoft.FSharp.Core.FSharpOption<string> custom_match_msg) {
        this._custom_match_msg = custom_match_msg;
      }
      /// <summary>
      /// Prints the record with its field name and value via "%+A".
      /// </summary>
      public override string ToString() { return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.ExportV3Response, string>,global::Microsoft.FSharp.Core.Unit,string,string,global::CoreClient.HostMsg.ExportV3Response>("%+A")).Invoke(this); }
      // Implements: System.IComparable<HostMsg.ExportV3Response>
      public int CompareTo(global::CoreClient.HostMsg.ExportV3Response obj) {
        // A null argument sorts first. The field is compared with F# generic comparison under
        // GenericComparer, which orders None before any Some and compares two Some strings
        // ordinally.
        if (this == null) return obj == null ? 0 : -1;
        else {
          if (obj == null) return 1;
          else return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<global::Microsoft.FSharp.Core.FSharpOption<string>>(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, ((global::CoreClient.HostMsg.ExportV3Response)this)._custom_match_msg, ((global::CoreClient.HostMsg.ExportV3Response)obj)._custom_match_msg);
        }
      }
      // Implements: System.IComparable
      public int CompareTo(object obj) {
        // Cast rule as above: a non-null object of another type throws InvalidCastException.
        return this.CompareTo((global::CoreClient.HostMsg.ExportV3Response)obj);
      }
      /// <summary>
      /// Equality on the optional field using the caller's comparer; two None values are equal.
      /// </summary>
      public bool Equals(global::CoreClient.HostMsg.ExportV3Response obj, global::System.Collections.IEqualityComparer comp) {
        if (this == null) return (obj == null);
        else {
          if (obj == null) return false;
          else return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::Microsoft.FSharp.Core.FSharpOption<string>>(comp, ((global::CoreClient.HostMsg.ExportV3Response)this)._custom_match_msg, ((global::CoreClient.HostMsg.ExportV3Response)obj)._custom_match_msg);
        }
      }
      // Implements: System.Collections.IStructuralEquatable
      public bool Equals(object obj, global::System.Collections.IEqualityComparer comp) {
        // Unlike the other records, a non-matching obj is not rejected at this point: the as-cast
        // makes it null, and the typed Equals then returns false because this is not null.
        global::CoreClient.HostMsg.ExportV3Response x_ = (obj as global::CoreClient.HostMsg.ExportV3Response);
        return ((global::CoreClient.HostMsg.ExportV3Response)this).Equals(x_, comp);
      }
      // Implements: System.Collections.IStructuralComparable
      public int CompareTo(object obj, global::System.Collections.IComparer comp) {
        // Same as the typed CompareTo, except that the caller's comparer decides the order of the
        // field.
        global::CoreClient.HostMsg.ExportV3Response x_ = (global::CoreClient.HostMsg.ExportV3Response)obj;
        if (this == null) return x_ == null ? 0 : -1;
        else {
          if (x_ == null) return 1;
          else return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<global::Microsoft.FSharp.Core.FSharpOption<string>>(comp, ((global::CoreClient.HostMsg.ExportV3Response)this)._custom_match_msg, ((global::CoreClient.HostMsg.ExportV3Response)x_)._custom_match_msg);
        }
      }
      /// <summary>
      /// Uses GenericEqualityComparer, so the parameterless hash matches GetHashCode(comp) for that
      /// comparer.
      /// </summary>
      public override int GetHashCode() { return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer); }
      // Implements: System.Collections.IStructuralEquatable
      public int GetHashCode(global::System.Collections.IEqualityComparer comp) {
        // A null instance hashes to 0.
        if (this == null) return 0;
        else {
          int num = 0;
          // GenericHashWithComparerIntrinsic hashes the option, None included, and the same mix as
          // the other records adds -1640531527, since num is 0 before this line.
          num = (-1640531527 + global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<global::Microsoft.FSharp.Core.FSharpOption<string>>(comp, ((global::CoreClient.HostMsg.ExportV3Response)this)._custom_match_msg) + ((num <<  6) + (num >> 2)));
          return num;
        }
      }
      /// <summary>
      /// A null or non-matching obj is unequal; otherwise the IEquatable Equals decides.
      /// </summary>
      public override bool Equals(object obj) {
        global::CoreClient.HostMsg.ExportV3Response x_ = (obj as global::CoreClient.HostMsg.ExportV3Response);
        if (x_ == null) return false;
        return this.Equals(x_);
      }
      // Implements: System.IEquatable<HostMsg.ExportV3Response>
      public bool Equals(global::CoreClient.HostMsg.ExportV3Response obj) {
        // Uses F#'s ER (equivalence-relation) equality on the option with no caller comparer; two
        // None values are equal, and two Some values are equal when their strings match.
        if (this == null) return (obj == null);
        else {
          if (obj == null) return false;
          else return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<global::Microsoft.FSharp.Core.FSharpOption<string>>(((global::CoreClient.HostMsg.ExportV3Response)this)._custom_match_msg, ((global::CoreClient.HostMsg.ExportV3Response)obj)._custom_match_msg);
        }
      }
    }

    public sealed partial class CredentialBindImport : global::System.Collections.IStructuralComparable, global::System.IComparable, global::System.IComparable<global::CoreClient.HostMsg.CredentialBindImport>, global::System.IEquatable<global::CoreClient.HostMsg.CredentialBindImport>, global::System.Collections.IStructuralEquatable {
      /// <summary>
      /// CredentialBindImport is a partial class whose ajm member drives all the ordering, equality
      /// and hashing below; ToString formats the whole value with "%+A".
      /// </summary>
      public override string ToString() { return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.CredentialBindImport, string>,global::Microsoft.FSharp.Core.Unit,string,string,global::CoreClient.HostMsg.CredentialBindImport>("%+A")).Invoke(this); }
      // Implements: System.IComparable<HostMsg.CredentialBindImport>
      public int CompareTo(global::CoreClient.HostMsg.CredentialBindImport obj) {
        if (this == null) return obj == null ? 0 : -1;
        else {
          // A null argument sorts first; otherwise the result comes from ajm.CompareTo under
          // GenericComparer.
          if (obj == null) return 1;
          else return ((global::CoreClient.HostMsg.CredentialBindImport)this).ajm.CompareTo((object)((global::CoreClient.HostMsg.CredentialBindImport)obj).ajm, global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
        }
      }
      // Implements: System.IComparable
      public int CompareTo(object obj) {
        // Same cast rule as the other types: an object of another type throws
        // InvalidCastException.
        return this.CompareTo((global::CoreClient.HostMsg.CredentialBindImport)obj);
      }
      // Implements: System.Collections.IStructuralComparable
      public int CompareTo(object obj, global::System.Collections.IComparer comp) {
        // Same as the typed CompareTo, except that the caller's comparer is passed to ajm.
        global::CoreClient.HostMsg.CredentialBindImport x_ = (global::CoreClient.HostMsg.CredentialBindImport)obj;
        if (this == null) return x_ == null ? 0 : -1;
        else {
          if (x_ == null) return 1;
          else return ((global::CoreClient.HostMsg.CredentialBindImport)this).ajm.CompareTo((object)((global::CoreClient.HostMsg.CredentialBindImport)x_).ajm, comp);
        }
      }
      // Implements: System.Collections.IStructuralEquatable
      public int GetHashCode(global::System.Collections.IEqualityComparer comp) {
        // A null instance hashes to 0; otherwise the result is -1640531527 plus ajm's hash under
        // comp, so a hash of 7 gives -1640531520.
        if (this == null) return 0;
        else {
          int num = 0;
          num = (-1640531527 + this.ajm.GetHashCode(comp) + ((num << 6) + (num >> 2)));
          return num;
        }
      }
      /// <summary>
      /// Delegates with GenericEqualityComparer, so the two hash overloads agree.
      /// </summary>
      public override int GetHashCode() { return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer); }
      /// <summary>
      /// Comparer-aware equality: null equals only null; otherwise ajm.Equals(object, comp)
      /// decides.
      /// </summary>
      public bool Equals(global::CoreClient.HostMsg.CredentialBindImport obj, global::System.Collections.IEqualityComparer comp) {
        if (this == null) return (obj == null);
        else {
          if (obj == null) return false;
          else return this.ajm.Equals(obj.ajm, comp);
        }
      }
      // Implements: System.Collections.IStructuralEquatable
      public bool Equals(object obj, global::System.Collections.IEqualityComparer comp) {
        // A null or foreign-type obj becomes null through as, and the method returns false.
        global::CoreClient.HostMsg.CredentialBindImport x_ = (obj as global::CoreClient.HostMsg.CredentialBindImport);
        if (x_ == null) return false;
        return this.Equals(x_, comp);
      }
      // Implements: System.IEquatable<HostMsg.CredentialBindImport>
      public bool Equals(global::CoreClient.HostMsg.CredentialBindImport obj) {
        // Uses ajm's own Equals without a comparer.
        if (this == null) return (obj == null);
        else {
          if (obj == null) return false;
          else return this.ajm.Equals(obj.ajm);
        }
      }
      /// <summary>
      /// Object overload: values that are not a CredentialBindImport, null included, are unequal.
      /// </summary>
      public override bool Equals(object obj) {
        global::CoreClient.HostMsg.CredentialBindImport x_ = (obj as global::CoreClient.HostMsg.CredentialBindImport);
        if (x_ == null) return false;
        return this.Equals(x_);
      }
    }
  }
}
