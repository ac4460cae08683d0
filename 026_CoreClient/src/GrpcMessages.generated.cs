/*
 * Defines immutable message types: a response wrapper, a layered-authentication request, a
 * two-case reply status, a reply pairing that status with an auth_state string, a request wrapping
 * such a reply, and a url holder. Fields are set once in constructors. Where shown, equality and
 * ordering are structural and follow F# record and union rules, and hashing folds each field into
 * an accumulator. Outer types delegate to inner ones, so ordering a LayeredAuthReplyRequest goes
 * through LayeredAuthReply and then the ReplyStatus tags. ToString uses the FSharp.Core "%+A"
 * structured printer.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using Microsoft.FSharp.Collections;

namespace CoreClient {
  public static partial class CoreMsg {
    /// <summary>
    /// Represents the response to the VerifyUser call.
    /// </summary>
    public sealed partial class VerifyUserResponse : IEquatable<VerifyUserResponse>, IStructuralEquatable, IComparable<VerifyUserResponse>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// Folds the single field abz into a zero-seeded accumulator. Because hash starts at 0, both
      /// shift terms add nothing, so the result is -1640531527 plus abz's comparer-driven hash,
      /// wrapping on overflow in the default unchecked context. Instances that are equal share abz,
      /// so this stays consistent with Equals.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp) {
        if( this != null) {
          int hash = 0;
          hash = -1640531527 + ((abz)).GetHashCode(comp) + (hash << 6) + (hash >> 2);
          return hash;
        }
        else {
          return 0;
        }
      }

      /// <summary>
      /// Uses FSharp.Core's generic equality comparer, so the parameterless hash matches the
      /// structural one and dictionary lookups agree with Equals.
      /// </summary>
      public override int GetHashCode() {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// A null argument is unequal; otherwise the result is whether abz matches under comp. The
      /// comparer is passed down so nested values are compared the same way throughout.
      /// </summary>
      public bool Equals(VerifyUserResponse obj, IEqualityComparer comp) {
        if( this != null) {
          if(obj == null) {
            return false;
          }
          else
            if( !((abz).Equals(obj.abz, comp)))
            {
              return false;
            }
            else
            {
              return true;
            }
        }
        else {
          return obj == null;
        }
      }

      /// <summary>
      /// The type test comes first, so a null or an object of any other type returns false rather
      /// than throwing.
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp) {
        if(obj is VerifyUserResponse _tmp_VerifyUserResponse) {
          return this.Equals(_tmp_VerifyUserResponse, comp);
        }
        return false;
      }

      /// <summary>
      /// Same test as the comparer overload, but calls abz's own Equals; this is the path taken by
      /// IEquatable-based collections.
      /// </summary>
      public bool Equals(VerifyUserResponse obj) {
        if( this != null) {
          if(obj == null) {
            return false;
          }
          else
            if( !(abz.Equals(obj.abz)))
            {
              return false;
            }
            else
            {
              return true;
            }
        }
        else {
          return obj == null;
        }
      }

      /// <summary>
      /// Routes object-typed calls through the typed overload, giving false for null or other
      /// types.
      /// </summary>
      public override bool Equals(object obj) {
        if(obj is VerifyUserResponse _tmp_VerifyUserResponse) {
          return this.Equals(_tmp_VerifyUserResponse);
        }
        return false;
      }
    }

    /// <summary>
    /// Represents a request to test layered authentication.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class TestLayeredAuthRequest : IEquatable<TestLayeredAuthRequest>, IStructuralEquatable, IComparable<TestLayeredAuthRequest>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// Set once by the constructor and read back through TestLayeredAuth; nothing changes it
      /// afterwards.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly HostMsg.HostDelegateStatus testLayeredAuth;
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public HostMsg.HostDelegateStatus TestLayeredAuth {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get { return this.testLayeredAuth; }
      }

      /// <summary>
      /// The dynamic dependency keeps this type's fields and properties whenever the constructor
      /// survives trimming, because the %A printer reaches them reflectively. The status is stored
      /// as given.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(
        (global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties),
        typeof(global::CoreClient.CoreMsg.TestLayeredAuthRequest))]
      public TestLayeredAuthRequest(HostMsg.HostDelegateStatus testLayeredAuth) {
        this.testLayeredAuth = testLayeredAuth;
      }

      /// <summary>
      /// Formats with F# structured printing, which names the record field and prints the wrapped
      /// status inside it; a new format object is built on each call.
      /// </summary>
      public override string ToString() {
        return
          ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<TestLayeredAuthRequest, string>>(
            (new PrintfFormat<FSharpFunc<TestLayeredAuthRequest, string>, Unit, string, string, TestLayeredAuthRequest>("%+A")))
          .Invoke(this);
      }


      /// <summary>
      /// Orders by the wrapped status using FSharp.Core's generic comparer. A null argument sorts
      /// before this instance, so the result is 1.
      /// </summary>
      public int CompareTo(TestLayeredAuthRequest obj) {
        if( this != null) {
          if(obj != null) {
            return 
              (this.testLayeredAuth).CompareTo(obj.testLayeredAuth, LanguagePrimitives.GenericComparer);
          }
          else {
            return 1;
          }
        }
        else {
          if(obj == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
      }

      /// <summary>
      /// Casts and delegates: a null becomes a null reference and yields 1, while an object of
      /// another type throws InvalidCastException.
      /// </summary>
      public int CompareTo(object obj) {
        return CompareTo(
          (TestLayeredAuthRequest)obj);
      }

      /// <summary>
      /// Same ordering as the typed overload, but passes the caller's comparer to the field so
      /// structural comparisons of containing records stay uniform. The cast throws for a
      /// non-matching type.
      /// </summary>
      public int CompareTo(object obj, IComparer comp) {
        TestLayeredAuthRequest tupledArg = (TestLayeredAuthRequest)obj;
        if( this != null) {
          if((TestLayeredAuthRequest)obj != null) {
            return 
              (this.testLayeredAuth).CompareTo(tupledArg.testLayeredAuth, comp);
          }
          else {
            return 1;
          }
        }
        else {
          if((TestLayeredAuthRequest)obj == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
      }

      /// <summary>
      /// Because the seed is zero, both shift terms are zero, and the result is -1640531527 plus
      /// the field's hash under comp.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp) {
        if( this != null) {
          int hash = 0;
          hash = -1640531527 + ((this.testLayeredAuth)).GetHashCode(comp) + (hash << 6) + (hash >> 2);
          return hash;
        }
        else {
          return 0;
        }
      }

      public override int GetHashCode() {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Equal when the argument is non-null and the wrapped status matches under comp.
      /// </summary>
      public bool Equals(TestLayeredAuthRequest obj, IEqualityComparer comp) {
        if( this != null) {
          if(obj == null) {
            return false;
          }
          else
            if( !((this.testLayeredAuth).Equals(obj.testLayeredAuth, comp)))
            {
              return false;
            }
            else
            {
              return true;
            }
        }
        else {
          return obj == null;
        }
      }

      /// <summary>
      /// Null or a foreign type gives false; anything else goes to the typed comparer overload.
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp) {
        if(obj is TestLayeredAuthRequest _tmp_TestLayeredAuthRequest) {
          return this.Equals(_tmp_TestLayeredAuthRequest, comp);
        }
        return false;
      }

      /// <summary>
      /// Uses the field's own Equals without a comparer, matching the IEquatable contract.
      /// </summary>
      public bool Equals(TestLayeredAuthRequest obj) {
        if( this != null) {
          if(obj == null) {
            return false;
          }
          else
            if( !(this.testLayeredAuth.Equals(obj.testLayeredAuth)))
            {
              return false;
            }
            else
            {
              return true;
            }
        }
        else {
          return obj == null;
        }
      }

      public override bool Equals(object obj) {
        if(obj is TestLayeredAuthRequest _tmp_TestLayeredAuthRequest) {
          return this.Equals(_tmp_TestLayeredAuthRequest);
        }
        return false;
      }
    }

    /// <summary>
    /// Represents the status of a reply.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::Newtonsoft.Json.JsonConverterAttribute(typeof(global::EltaRio.CustomJsonConverter.UnionTypeConverter))]
    [global::Microsoft.FSharp.Core.RequireQualifiedAccessAttribute()]
    [global::System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public sealed class ReplyStatus : IEquatable<ReplyStatus>, IStructuralEquatable, IComparable<ReplyStatus>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// Case number: 0 for Canceled and 1 for Error. Equality, hashing and ordering all read only
      /// this value, so the numbering fixes the sort order.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly int _tag;
      /// <summary>
      /// Neither case carries data, so each is one shared instance created when the type is
      /// initialised. The Canceled and Error properties hand these out, so callers can compare by
      /// reference or by tag.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly ReplyStatus _unique_Canceled = new ReplyStatus((int) 0);
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static CoreMsg.ReplyStatus Canceled {
        // The union-case mapping marks this property as case 0, so F# reflection and printing
        // treat it as the Canceled case.
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get { return _unique_Canceled; }
      }
      /// <summary>
      /// Tests the tag rather than the reference, so it also holds for any instance built with tag
      /// 0 through the internal constructor.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool IsCanceled { [global::System.Diagnostics.DebuggerNonUserCodeAttribute] get { return _tag == 0; } }
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly ReplyStatus _unique_Error = new ReplyStatus((int) 1);
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static CoreMsg.ReplyStatus Error {
        // Marks this property as union case 1, which matches the tag stored in _unique_Error.
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get { return _unique_Error; }
      }
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool IsError { [global::System.Diagnostics.DebuggerNonUserCodeAttribute] get { return _tag == 1; } }

      /// <summary>
      /// Exposes the raw case number for switch-style matching. Ordering and hashing derive from
      /// it, so the values must stay stable.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public int Tag {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get { return _tag; }
      }

      /// <summary>
      /// Backs the DebuggerDisplay attribute on the class, using a separate %A format from ToString
      /// so the debugger view can differ from normal text output.
      /// </summary>
      [global::System.Runtime.CompilerServices.SpecialName]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal object __DebugDisplay() {
        return
          ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ReplyStatus, string>>(
            (new PrintfFormat<FSharpFunc<ReplyStatus, string>, Unit, string, string, string>("%+0.8A")))
          .Invoke(this);
      }


      /// <summary>
      /// Internal, so outside code can only obtain the two shared cases. The dynamic dependency
      /// keeps fields, nested types and properties available for reflection-based printing after
      /// trimming.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(
        (global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties),
        typeof(global::CoreClient.CoreMsg.ReplyStatus))]
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal ReplyStatus(int _tag) {
        this._tag = _tag;
      }

      /// <summary>
      /// Prints the case name through F# structured formatting; for example, the Canceled instance
      /// prints as Canceled.
      /// </summary>
      public override string ToString() {
        return
          ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ReplyStatus, string>>(
            (new PrintfFormat<FSharpFunc<ReplyStatus, string>, Unit, string, string, ReplyStatus>("%+A")))
          .Invoke(this);
      }


      /// <summary>
      /// Orders by tag difference: Canceled against Error gives 0 - 1 = -1, and Error against
      /// Canceled gives 1 - 0 = 1. Equal tags return 0 early, and a null argument gives 1.
      /// </summary>
      public int CompareTo(ReplyStatus obj) {
        if( this != null) {
          if(obj != null) {
            if(this._tag == obj._tag) {
              return 0;
            }
            return 
              this._tag - obj._tag;
          }
          else {
            return 1;
          }
        }
        else {
          if(obj == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
      }

      /// <summary>
      /// Casts and delegates: null yields 1, and a non-ReplyStatus argument throws
      /// InvalidCastException.
      /// </summary>
      public int CompareTo(object obj) {
        return CompareTo(
          (ReplyStatus)obj);
      }

      /// <summary>
      /// comp is ignored because a tag needs no element comparer; the result is the same as the
      /// typed overload.
      /// </summary>
      public int CompareTo(object obj, IComparer comp) {
        ReplyStatus tupledArg = (ReplyStatus)obj;
        if( this != null) {
          if((ReplyStatus)obj != null) {
            if(this._tag == tupledArg._tag) {
              return 0;
            }
            return 
              this._tag - tupledArg._tag;
          }
          else {
            return 1;
          }
        }
        else {
          if((ReplyStatus)obj == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
      }

      /// <summary>
      /// The hash is the tag itself, so Canceled hashes to 0 and Error to 1; comp is unused.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp) {
        if( this != null) {
          return this._tag;
        }
        else {
          return 0;
        }
      }

      public override int GetHashCode() {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Equality reduces to tag equality, with null unequal to any instance; comp is unused.
      /// </summary>
      public bool Equals(ReplyStatus obj, IEqualityComparer comp) {
        if( this != null) {
          if(obj == null) {
            return false;
          }
          else
            if( !(this._tag == obj._tag))
            {
              return false;
            }
            else
            {
              return true;
            }
        }
        else {
          return obj == null;
        }
      }

      /// <summary>
      /// Null or a foreign type gives false.
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp) {
        if(obj is ReplyStatus _tmp_ReplyStatus) {
          return this.Equals(_tmp_ReplyStatus, comp);
        }
        return false;
      }

      /// <summary>
      /// Same tag test as the comparer overload, used by IEquatable-based collections.
      /// </summary>
      public bool Equals(ReplyStatus obj) {
        if( this != null) {
          if(obj == null) {
            return false;
          }
          else
            if( !(this._tag == obj._tag))
            {
              return false;
            }
            else
            {
              return true;
            }
        }
        else {
          return obj == null;
        }
      }

      public override bool Equals(object obj) {
        if(obj is ReplyStatus _tmp_ReplyStatus) {
          return this.Equals(_tmp_ReplyStatus);
        }
        return false;
      }
    }

    /// <summary>
    /// Represents a reply to a layered authentication request.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class LayeredAuthReply : IEquatable<LayeredAuthReply>, IStructuralEquatable, IComparable<LayeredAuthReply>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// Outcome of the reply. It decides ordering first and is folded second into the hash.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly CoreMsg.ReplyStatus _status;
      /// <summary>
      /// State string, which may be null. Null is handled by ordinal comparison, by string.Equals
      /// and by the null guard in the hash.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly string _auth_state;
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public CoreMsg.ReplyStatus status {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get { return this._status; }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
      public string auth_state {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get { return this._auth_state; }
      }

      /// <summary>
      /// Stores both values unchanged, and the record cannot be modified after this.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(
        (global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties),
        typeof(global::CoreClient.CoreMsg.LayeredAuthReply))]
      public LayeredAuthReply(CoreMsg.ReplyStatus status, string auth_state) {
        this._status = status;
        this._auth_state = auth_state;
      }

      public override string ToString() {
        return
          ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LayeredAuthReply, string>>(
            (new PrintfFormat<FSharpFunc<LayeredAuthReply, string>, Unit, string, string, LayeredAuthReply>("%+A")))
          .Invoke(this);
      }


      /// <summary>
      /// Lexicographic ordering: the status tags decide first, and only on a tie does
      /// string.CompareOrdinal order auth_state, where null sorts before any string. Example:
      /// (Canceled, "z") precedes (Error, "a") because 0 - 1 = -1 ends the comparison before the
      /// strings are looked at.
      /// </summary>
      public int CompareTo(LayeredAuthReply obj) {
        if( this != null) {
          if(obj != null) {
            int num;
            num = 
              (this._status).CompareTo(obj._status, LanguagePrimitives.GenericComparer);
            if(num < 0) {
              return num;
            }
            if(num > 0) {
              return num;
            }
            return 
              string.CompareOrdinal(this._auth_state, obj._auth_state);
          }
          else {
            return 1;
          }
        }
        else {
          if(obj == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
      }

      /// <summary>
      /// Casts and delegates, so a wrong type throws InvalidCastException and null yields 1.
      /// </summary>
      public int CompareTo(object obj) {
        return CompareTo(
          (LayeredAuthReply)obj);
      }

      /// <summary>
      /// Passes comp only to the status comparison. auth_state is always ordered ordinally,
      /// whatever comparer is supplied.
      /// </summary>
      public int CompareTo(object obj, IComparer comp) {
        LayeredAuthReply tupledArg = (LayeredAuthReply)obj;
        if( this != null) {
          if((LayeredAuthReply)obj != null) {
            int num;
            num = 
              (this._status).CompareTo(tupledArg._status, comp);
            if(num < 0) {
              return num;
            }
            if(num > 0) {
              return num;
            }
            return 
              string.CompareOrdinal(this._auth_state, tupledArg._auth_state);
          }
          else {
            return 1;
          }
        }
        else {
          if((LayeredAuthReply)obj == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
      }

      /// <summary>
      /// Two-step fold: auth_state is folded first, with null counted as 0, and then the status tag
      /// is added along with the shifted first result. With a null auth_state, the first step gives
      /// -1640531527 and the second gives 329500263 for Canceled or 329500264 for Error after
      /// 32-bit wraparound. auth_state uses string.GetHashCode rather than comp, which matches the
      /// ordinal string.Equals used for equality.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp) {
        if( this != null) {
          int hash = 0;
          hash = -1640531527 + ((this._auth_state != null ? (this._auth_state).GetHashCode() : 0)) + (hash << 6) + (hash >> 2);
          hash = -1640531527 + ((this._status).GetHashCode(comp)) + (hash << 6) + (hash >> 2);
          return hash;
        }
        else {
          return 0;
        }
      }

      /// <summary>
      /// Uses the generic equality comparer so the result matches the structural overload.
      /// </summary>
      public override int GetHashCode() {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Checks status under comp first, then auth_state with ordinal, case-sensitive
      /// string.Equals. Two null auth_state values count as equal.
      /// </summary>
      public bool Equals(LayeredAuthReply obj, IEqualityComparer comp) {
        if( this != null) {
          if(obj == null) {
            return false;
          }
          else
            if( !((this._status).Equals(obj._status, comp)))
            {
              return false;
            }
            else
              if( !string.Equals(this._auth_state, obj._auth_state))
              {
                return false;
              }
              else
              {
                return true;
              }
        }
        else {
          return obj == null;
        }
      }

      public bool Equals(object obj, IEqualityComparer comp) {
        if(obj is LayeredAuthReply _tmp_LayeredAuthReply) {
          return this.Equals(_tmp_LayeredAuthReply, comp);
        }
        return false;
      }

      /// <summary>
      /// Same two checks, but the status uses its typed Equals, which compares tags.
      /// </summary>
      public bool Equals(LayeredAuthReply obj) {
        if( this != null) {
          if(obj == null) {
            return false;
          }
          else
            if( !this._status.Equals(obj._status))
            {
              return false;
            }
            else
              if( !string.Equals(this._auth_state, obj._auth_state))
              {
                return false;
              }
              else
              {
                return true;
              }
        }
        else {
          return obj == null;
        }
      }

      /// <summary>
      /// Null or a foreign type gives false.
      /// </summary>
      public override bool Equals(object obj) {
        if(obj is LayeredAuthReply _tmp_LayeredAuthReply) {
          return this.Equals(_tmp_LayeredAuthReply);
        }
        return false;
      }
    }

    /// <summary>
    /// Represents a request to reply to a layered authentication request.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class LayeredAuthReplyRequest : IEquatable<LayeredAuthReplyRequest>, IStructuralEquatable, IComparable<LayeredAuthReplyRequest>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// The wrapped reply, set once by the constructor; it determines all equality, ordering and
      /// hashing of this request.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly CoreMsg.LayeredAuthReply layeredAuthReply;
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public CoreMsg.LayeredAuthReply LayeredAuthReply {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get { return this.layeredAuthReply; }
      }

      [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(
        (global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties),
        typeof(global::CoreClient.CoreMsg.LayeredAuthReplyRequest))]
      public LayeredAuthReplyRequest(CoreMsg.LayeredAuthReply layeredAuthReply) {
        this.layeredAuthReply = layeredAuthReply;
      }

      public override string ToString() {
        return
          ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LayeredAuthReplyRequest, string>>(
            (new PrintfFormat<FSharpFunc<LayeredAuthReplyRequest, string>, Unit, string, string, LayeredAuthReplyRequest>("%+A")))
          .Invoke(this);
      }


      /// <summary>
      /// Ordering belongs entirely to the wrapped reply: the status tag first, then auth_state
      /// ordinally. A null argument gives 1.
      /// </summary>
      public int CompareTo(LayeredAuthReplyRequest obj) {
        if( this != null) {
          if(obj != null) {
            return 
              (this.layeredAuthReply).CompareTo(obj.layeredAuthReply, LanguagePrimitives.GenericComparer);
          }
          else {
            return 1;
          }
        }
        else {
          if(obj == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
      }

      public int CompareTo(object obj) {
        return CompareTo(
          (LayeredAuthReplyRequest)obj);
      }

      /// <summary>
      /// Forwards the caller's comparer to the wrapped reply, which in turn applies it only to the
      /// status.
      /// </summary>
      public int CompareTo(object obj, IComparer comp) {
        LayeredAuthReplyRequest tupledArg = (LayeredAuthReplyRequest)obj;
        if( this != null) {
          if((LayeredAuthReplyRequest)obj != null) {
            return 
              (this.layeredAuthReply).CompareTo(tupledArg.layeredAuthReply, comp);
          }
          else {
            return 1;
          }
        }
        else {
          if((LayeredAuthReplyRequest)obj == null) {
            return 0;
          }
          else {
            return -1;
          }
        }
      }

      /// <summary>
      /// -1640531527 plus the wrapped reply's structural hash, so two requests wrapping equal
      /// replies hash alike.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp) {
        if( this != null) {
          int hash = 0;
          hash = -1640531527 + ((this.layeredAuthReply)).GetHashCode(comp) + (hash << 6) + (hash >> 2);
          return hash;
        }
        else {
          return 0;
        }
      }

      public override int GetHashCode() {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Equal exactly when the argument is non-null and the wrapped replies are equal under comp.
      /// </summary>
      public bool Equals(LayeredAuthReplyRequest obj, IEqualityComparer comp) {
        if( this != null) {
          if(obj == null) {
            return false;
          }
          else
            if( !((this.layeredAuthReply).Equals(obj.layeredAuthReply, comp)))
            {
              return false;
            }
            else
            {
              return true;
            }
        }
        else {
          return obj == null;
        }
      }

      public bool Equals(object obj, IEqualityComparer comp) {
        if(obj is LayeredAuthReplyRequest _tmp_LayeredAuthReplyRequest) {
          return this.Equals(_tmp_LayeredAuthReplyRequest, comp);
        }
        return false;
      }

      /// <summary>
      /// Delegates to LayeredAuthReply.Equals, which compares the status tag and then auth_state
      /// ordinally.
      /// </summary>
      public bool Equals(LayeredAuthReplyRequest obj) {
        if( this != null) {
          if(obj == null) {
            return false;
          }
          else
            if( !this.layeredAuthReply.Equals(obj.layeredAuthReply))
            {
              return false;
            }
            else
            {
              return true;
            }
        }
        else {
          return obj == null;
        }
      }

      /// <summary>
      /// Null or a foreign type gives false.
      /// </summary>
      public override bool Equals(object obj) {
        if(obj is LayeredAuthReplyRequest _tmp_LayeredAuthReplyRequest) {
          return this.Equals(_tmp_LayeredAuthReplyRequest);
        }
        return false;
      }
    }

    /// <summary>
    /// Represents a URL code.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed partial class UrlCode : IEquatable<UrlCode>, IStructuralEquatable, IComparable<UrlCode>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// Url text stored by the constructor and exposed read-only through url.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly string _url;
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public string url {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        get { return this._url; }
      }

      /// <summary>
      /// Stores the url unchanged, with no format or null check in this constructor.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(
        (global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties),
        typeof(global::CoreClient.CoreMsg.UrlCode))]
      public UrlCode(string url) {
        this._url = url;
      }
    }
  }
}
