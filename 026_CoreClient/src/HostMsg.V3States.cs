/*
 * Defines the states and state records that host messages carry for credential export and import,
 * and gives a credential request its equality and ordering. EnumState is a closed set of four
 * cases, and each case is one shared instance. ExportV3State and ImportV3State are immutable
 * records that each hold an EnumState alongside their other fields. Equality, hashing and ordering
 * are structural. Records compare field by field in declaration order, and the state field hands
 * off to EnumState, whose order and hash come from its integer tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json.Linq;

namespace CoreClient
{
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static partial class HostMsg
  {
    /// <summary>
    /// Closed set of four states. The constructor is internal, so outside code reaches a state only
    /// through the static properties, and each returns the single instance created in its static
    /// field. Equals and CompareTo still go by the tag alone, not by reference. JSON goes through
    /// the union converter named in the JsonConverter attribute, and the debugger shows the text
    /// built by __DebugDisplay.
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    [global::Newtonsoft.Json.JsonConverter(typeof(global::EltaRio.CustomJsonConverter.UnionTypeConverter))]
    [global::Microsoft.FSharp.Core.RequireQualifiedAccess]
    [global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    public sealed class EnumState : global::System.IEquatable<global::CoreClient.HostMsg.EnumState>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.HostMsg.EnumState>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
      /// <summary>
      /// Case number from 0 to 3, set once by the constructor. It alone drives equality, hashing,
      /// ordering and every Is* property.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly int _tag;
      /// <summary>
      /// Shared instance for tag 0. Because the field is static readonly, Processing always returns
      /// the same object.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly global::CoreClient.HostMsg.EnumState _unique_Processing = new global::CoreClient.HostMsg.EnumState(0);
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static global::CoreClient.HostMsg.EnumState Processing { [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)] [global::System.Diagnostics.DebuggerNonUserCode] get => _unique_Processing; }
      /// <summary>
      /// True only for tag 0. The check reads Tag rather than comparing references, so any instance
      /// carrying tag 0 matches.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsProcessing { [global::System.Diagnostics.DebuggerNonUserCode] get => Tag == 0; }
      /// <summary>
      /// Tag 1 places Pending after Processing and before Started in CompareTo.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly global::CoreClient.HostMsg.EnumState _unique_Pending = new global::CoreClient.HostMsg.EnumState(1);
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static global::CoreClient.HostMsg.EnumState Pending { [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)] [global::System.Diagnostics.DebuggerNonUserCode] get => _unique_Pending; }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsPending { [global::System.Diagnostics.DebuggerNonUserCode] get => Tag == 1; }
      /// <summary>
      /// Tag 2. Started sorts after Pending and before Finished.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly global::CoreClient.HostMsg.EnumState _unique_Started = new global::CoreClient.HostMsg.EnumState(2);
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static global::CoreClient.HostMsg.EnumState Started { [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)] [global::System.Diagnostics.DebuggerNonUserCode] get => _unique_Started; }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsStarted { [global::System.Diagnostics.DebuggerNonUserCode] get => Tag == 2; }
      /// <summary>
      /// Tag 3 is the highest, so Finished sorts last among the four states.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly global::CoreClient.HostMsg.EnumState _unique_Finished = new global::CoreClient.HostMsg.EnumState(3);
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public static global::CoreClient.HostMsg.EnumState Finished { [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)] [global::System.Diagnostics.DebuggerNonUserCode] get => _unique_Finished; }
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public bool IsFinished { [global::System.Diagnostics.DebuggerNonUserCode] get => Tag == 3; }
      /// <summary>
      /// Only stores the tag. DynamicDependency tells the trimmer to keep this type's fields,
      /// properties and nested types, so reflection can still find them after trimming.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.EnumState))]
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal EnumState(int _tag) { this._tag = _tag; }
      /// <summary>
      /// Public view of _tag, read by every Is* property. The field is readonly and set only by the
      /// internal constructor.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public int Tag { [global::System.Diagnostics.DebuggerNonUserCode] get => _tag; }
    
      /// <summary>
      /// Formats with FSharp.Core's %+0.8A structured printer. The type's DebuggerDisplay attribute
      /// calls this with nq, so the debugger shows the text without quotes.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      [global::System.Runtime.CompilerServices.SpecialName]
      internal object __DebugDisplay() => global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.EnumState, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this!);
      /// <summary>
      /// Uses the same structured printer as __DebugDisplay with the %+A format, without the .8
      /// setting.
      /// </summary>
      public override string ToString() => global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.EnumState, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.HostMsg.EnumState>("%+A")).Invoke(this!);
      /// <summary>
      /// Orders by tag. A null argument ranks below any instance, so the result is 1; equal tags
      /// give 0; otherwise FSharp.Core's Compare on the ints decides. For example, Pending (1)
      /// against Finished (3) returns -1.
      /// </summary>
      public int CompareTo(global::CoreClient.HostMsg.EnumState obj) => this is null 
        ? obj is null ? 0 : -1 
        : obj is null ? 1
          : _tag == obj._tag ? 0
          : global::Microsoft.FSharp.Core.Operators.Compare(_tag, obj._tag);
      /// <summary>
      /// The cast throws InvalidCastException for a non-EnumState argument. A null argument passes
      /// through the cast and yields 1.
      /// </summary>
      public int CompareTo(object obj) => CompareTo((global::CoreClient.HostMsg.EnumState) obj);
      /// <summary>
      /// Same null and equal-tag rules, but unequal tags go to the supplied comparer, so its sign
      /// convention decides the result. A non-EnumState obj makes the cast throw.
      /// </summary>
      public int CompareTo(object obj, global::System.Collections.IComparer comp) => 
        this is null
          ? (obj is null ? 0 : -1) :
          obj is null ? 1 :
          _tag == ((HostMsg.EnumState)obj)._tag ? 0
          : comp.Compare(_tag, ((HostMsg.EnumState)obj)._tag);
      /// <summary>
      /// The hash is the tag itself, for example 2 for Started, and comp is ignored. Instances that
      /// are equal by tag therefore always hash alike.
      /// </summary>
      public int GetHashCode(global::System.Collections.IEqualityComparer comp) => this is null ? 0 : _tag;
      /// <summary>
      /// Routes through the structural overload with FSharp.Core's generic comparer, so both hash
      /// paths return the tag.
      /// </summary>
      public sealed override int GetHashCode() => ((global::System.Collections.IStructuralEquatable)this).GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      /// <summary>
      /// The as operator turns a non-EnumState argument into null, so the result is false instead
      /// of an exception.
      /// </summary>
      public bool Equals(object obj, global::System.Collections.IEqualityComparer comp) => this.Equals(obj as global::CoreClient.HostMsg.EnumState, comp);
      /// <summary>
      /// Equal exactly when the other instance is non-null and carries the same tag.
      /// </summary>
      public bool Equals(global::CoreClient.HostMsg.EnumState obj) => this is null ? obj is null : !(obj is null) && _tag == obj._tag;
      public bool Equals(global::CoreClient.HostMsg.EnumState obj, global::System.Collections.IEqualityComparer comp) => this is null ? obj is null : !(obj is null) && _tag == obj._tag;
      public sealed override bool Equals(object obj) => this.Equals(obj as global::CoreClient.HostMsg.EnumState);
    }
    
    [global::System.Serializable]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed partial class ExportV3State : global::System.IEquatable<global::CoreClient.HostMsg.ExportV3State>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.HostMsg.ExportV3State>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
      /// <summary>
      /// Immutable record pairing a credential identifier with its export state. Both fields are
      /// set only by the constructor, and ordering looks at credential_id first.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal string _credential_id;
      /// <summary>
      /// Holds one of the shared EnumState instances, which compares and hashes by tag.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::CoreClient.HostMsg.EnumState _state;
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public string credential_id {[global::System.Diagnostics.DebuggerNonUserCode] get => this._credential_id; }
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
      public global::CoreClient.HostMsg.EnumState state {[global::System.Diagnostics.DebuggerNonUserCode] get => this._state; }
      /// <summary>
      /// Stores both values as given, with no null check. DynamicDependency keeps the record's
      /// fields and properties for reflection when trimming.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.ExportV3State))]
      public ExportV3State(string credential_id, global::CoreClient.HostMsg.EnumState state) { this._credential_id = credential_id; this._state = state; }
      /// <summary>
      /// Prints the record with FSharp.Core's %+A structured format.
      /// </summary>
      public override string ToString() => global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.ExportV3State, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.HostMsg.ExportV3State>("%+A")).Invoke(this!);
      /// <summary>
      /// The ordinal comparison of credential_id decides first. It compares code points, so "B"
      /// sorts before "a". Only when the ids are equal does the state tag decide; for example, the
      /// same id with Pending against Started gives a negative result.
      /// </summary>
      public int CompareTo(global::CoreClient.HostMsg.ExportV3State obj) => this is null 
        ? obj is null ? 0 : -1 
        : obj is null ? 1
          : global::System.StringComparer.Ordinal.Compare(credential_id, obj.credential_id) is var i0 && i0 < 0 ? i0
          : i0 > 0 ? i0
          : global::Microsoft.FSharp.Core.Operators.Compare(state, obj.state);
      /// <summary>
      /// Throws InvalidCastException for an argument that is not an ExportV3State. A null argument
      /// yields 1.
      /// </summary>
      public int CompareTo(object obj) => this.CompareTo((global::CoreClient.HostMsg.ExportV3State) obj);
      /// <summary>
      /// Same field order, but the state step calls EnumState.CompareTo with comp, so the comparer
      /// affects only the tags. credential_id stays ordinal whatever comp is.
      /// </summary>
      public int CompareTo(object obj, global::System.Collections.IComparer comp) => 
        this is null
          ? (obj is null ? 0 : -1) :
          obj is null ? 1 :
          global::System.StringComparer.Ordinal.Compare(credential_id, ((HostMsg.ExportV3State)obj).credential_id) is var i0 && i0 < 0 ? i0 :
          i0 > 0 ?
          i0 :
          state.CompareTo((object)((HostMsg.ExportV3State)obj).state, comp);
    }
    
    [global::System.Serializable]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed partial class ImportV3State : global::System.IEquatable<global::CoreClient.HostMsg.ImportV3State>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.HostMsg.ImportV3State>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
      /// <summary>
      /// Immutable record of five import values: url, token, state and two integer timeouts.
      /// Equality, hashing and ordering all use every field.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal string _url;
      /// <summary>
      /// Compared ordinally and case-sensitively in both CompareTo and Equals.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal string _token;
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal global::CoreClient.HostMsg.EnumState _state;
      /// <summary>
      /// No range is enforced here, so zero or negative values are stored as given.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal int _timeout_sec;
      /// <summary>
      /// Like timeout_sec, stored unchecked. It is the last field consulted when ordering.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal int _timeout_total;
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public string url {[global::System.Diagnostics.DebuggerNonUserCode] get => this._url; }
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
      public string token {[global::System.Diagnostics.DebuggerNonUserCode] get => this._token; }
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
      public global::CoreClient.HostMsg.EnumState state {[global::System.Diagnostics.DebuggerNonUserCode] get => this._state; }
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
      public int timeout_sec {[global::System.Diagnostics.DebuggerNonUserCode] get => this._timeout_sec; }
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
      public int timeout_total {[global::System.Diagnostics.DebuggerNonUserCode] get => this._timeout_total; }
      /// <summary>
      /// Assigns all five fields as passed, with no validation. DynamicDependency keeps the
      /// record's members for reflection after trimming.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.ImportV3State))]
      public ImportV3State(string url, string token, global::CoreClient.HostMsg.EnumState state, int timeout_sec, int timeout_total) { this._url = url; this._token = token; this._state = state; this._timeout_sec = timeout_sec; this._timeout_total = timeout_total; }
      /// <summary>
      /// Prints the record with FSharp.Core's %+A structured format.
      /// </summary>
      public override string ToString() => global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::CoreClient.HostMsg.ImportV3State, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.HostMsg.ImportV3State>("%+A")).Invoke(this!);
      /// <summary>
      /// Lexicographic over the fields in declaration order: url, token, state tag, timeout_sec,
      /// then timeout_total. Each step returns at the first nonzero result. For example, with equal
      /// url, token and state, timeout_sec 30 against 60 returns a negative value and timeout_total
      /// is never read.
      /// </summary>
      public int CompareTo(global::CoreClient.HostMsg.ImportV3State obj) => this is null 
        ? obj is null ? 0 : -1 
        : obj is null ? 1
          : global::System.StringComparer.Ordinal.Compare(url, obj.url) is var i0 && i0 < 0 ? i0
          : i0 > 0 ? i0
          : global::System.StringComparer.Ordinal.Compare(token, obj.token) is var i2 && i2 < 0 ? i2
          : i2 > 0 ? i2
          : global::Microsoft.FSharp.Core.Operators.Compare(state, obj.state) is var i3 && i3 < 0 ? i3
          : i3 > 0 ? i3
          : global::System.Collections.Generic.Comparer<int>.Default.Compare(timeout_sec, obj.timeout_sec) is var i4 && i4 < 0 ? i4
          : i4 > 0 ? i4
          : global::System.Collections.Generic.Comparer<int>.Default.Compare(timeout_total, obj.timeout_total);
      /// <summary>
      /// Throws InvalidCastException for an argument that is not an ImportV3State. A null argument
      /// yields 1.
      /// </summary>
      public int CompareTo(object obj) => this.CompareTo((global::CoreClient.HostMsg.ImportV3State) obj);
      /// <summary>
      /// The two strings stay ordinal whatever comp is. State and both ints go through comp, so a
      /// custom comparer changes only those three steps.
      /// </summary>
      public int CompareTo(object obj, global::System.Collections.IComparer comp) => 
        this is null
          ? (obj is null ? 0 : -1) :
          obj is null ? 1 :
          global::System.StringComparer.Ordinal.Compare(url, ((HostMsg.ImportV3State)obj).url) is var i0 && i0 < 0 ? i0 :
          i0 > 0 ? i0 :
          global::System.StringComparer.Ordinal.Compare(token, ((HostMsg.ImportV3State)obj).token) is var i2 && i2 < 0 ? i2 :
          i2 > 0 ? i2 :
          comp.Compare(state, ((HostMsg.ImportV3State)obj).state) is var i3 && i3 < 0 ? i3 :
          i3 > 0 ? i3 :
          comp.Compare(timeout_sec, ((HostMsg.ImportV3State)obj).timeout_sec) is var i4 && i4 < 0 ? i4 :
          i4 > 0 ?
          i4 :
          comp.Compare(timeout_total, ((HostMsg.ImportV3State)obj).timeout_total);
      /// <summary>
      /// Folds the fields in reverse declaration order, timeout_total first and url last. Each step
      /// adds the field's hash, the running hash shifted left by 6 and right by 2, and a fixed
      /// constant. Sums wrap around in the default unchecked context.
      /// </summary>
      public int GetHashCode(global::System.Collections.IEqualityComparer comp)
      {
        if (this is null) return 0;
        int hash = 0;
        // With the hash starting at 0 and timeout_total 5, this step gives -1640531527 + 5 + 0 =
        // -1640531522, which feeds the next step.
        hash = -1640531527 + (_timeout_total + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + (_timeout_sec + ((hash << 6) + (hash >> 2)));
        // The state's hash is its tag, taken through the comparer-aware overload.
        hash = -1640531527 + (_state.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
        // Both strings hash with their own GetHashCode regardless of comp, which matches the
        // comp-independent string equality below. A null string adds 0 instead of throwing.
        hash = -1640531527 + ((_token != null ? ((object)_token).GetHashCode() : 0) + ((hash << 6) + (hash >> 2)));
        hash = -1640531527 + ((_url != null ? ((object)_url).GetHashCode() : 0) + ((hash << 6) + (hash >> 2)));
        return hash;
      }
      /// <summary>
      /// Uses FSharp.Core's generic comparer, so plain hashing matches the structural overload.
      /// </summary>
      public sealed override int GetHashCode() => ((global::System.Collections.IStructuralEquatable)this).GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      public bool Equals(object obj, global::System.Collections.IEqualityComparer comp) => this.Equals(obj as global::CoreClient.HostMsg.ImportV3State, comp);
      /// <summary>
      /// Every field must match: strings by string.Equals (ordinal and case-sensitive), state by
      /// tag, and ints by value. The &amp;&amp; chain stops at the first mismatch.
      /// </summary>
      public bool Equals(global::CoreClient.HostMsg.ImportV3State obj) => this is null ? obj is null : !(obj is null) && string.Equals(url, obj.url) && string.Equals(token, obj.token) && state.Equals(obj.state) && global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(timeout_sec, obj.timeout_sec) && global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(timeout_total, obj.timeout_total);
      /// <summary>
      /// Same checks, but state and both ints go through comp, while url and token stay ordinal.
      /// </summary>
      public bool Equals(global::CoreClient.HostMsg.ImportV3State obj, global::System.Collections.IEqualityComparer comp) => this is null ? obj is null : !(obj is null) && string.Equals(url, obj.url) && string.Equals(token, obj.token) && state.Equals(obj.state, comp) && comp.Equals(timeout_sec, obj.timeout_sec) && comp.Equals(timeout_total, obj.timeout_total);
      /// <summary>
      /// The as operator makes any non-ImportV3State argument, null included, give false.
      /// </summary>
      public sealed override bool Equals(object obj) => this.Equals(obj as global::CoreClient.HostMsg.ImportV3State);
    }
    
    public sealed partial class AuthNCredentialsRequest : global::System.IEquatable<global::CoreClient.HostMsg.AuthNCredentialsRequest>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.HostMsg.AuthNCredentialsRequest>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
      /// <summary>
      /// Ordering depends only on the ait array, using FSharp.Core generic comparison. It treats
      /// arrays structurally: the shorter array orders first, and arrays of equal length are
      /// compared element by element. A null argument ranks below any instance.
      /// </summary>
      public int CompareTo(global::CoreClient.HostMsg.AuthNCredentialsRequest obj) => this is null 
        ? obj is null ? 0 : -1 
        : obj is null ? 1
          : global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<global::CoreClient.HostMsg.CoreCredentialV1[]>(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, ait, obj.ait);
      /// <summary>
      /// Throws InvalidCastException for an argument that is not an AuthNCredentialsRequest.
      /// </summary>
      public int CompareTo(object obj) => this.CompareTo((global::CoreClient.HostMsg.AuthNCredentialsRequest) obj);
      /// <summary>
      /// Same structural array comparison, but the caller's comparer is passed in for the elements.
      /// </summary>
      public int CompareTo(object obj, global::System.Collections.IComparer comp) => 
        this is null
          ? (obj is null ? 0 : -1) :
          obj is null ? 1 :
          global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<global::CoreClient.HostMsg.CoreCredentialV1[]>(comp, ait, (((global::CoreClient.HostMsg.AuthNCredentialsRequest)obj).ait));
      /// <summary>
      /// The hash is the fixed constant plus comp's hash of the array. The shift terms act on zero
      /// and add nothing, and the OR with 0 leaves the value unchanged.
      /// </summary>
      public int GetHashCode(global::System.Collections.IEqualityComparer comp) => this is null ? 0 : 0 | -1640531527 + comp.GetHashCode(this.ait) + ((((0 << 6) + (0 >> 2))));
      /// <summary>
      /// Uses FSharp.Core's generic comparer, so the array is hashed structurally, not by
      /// reference.
      /// </summary>
      public sealed override int GetHashCode() => ((global::System.Collections.IStructuralEquatable)this).GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      public bool Equals(object obj, global::System.Collections.IEqualityComparer comp) => this.Equals(obj as global::CoreClient.HostMsg.AuthNCredentialsRequest, comp);
      /// <summary>
      /// Structural equality over the array through FSharp.Core, so two distinct arrays holding
      /// equal elements make the requests equal.
      /// </summary>
      public bool Equals(global::CoreClient.HostMsg.AuthNCredentialsRequest obj) => this is null ? obj is null : !(obj is null) && global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<global::CoreClient.HostMsg.CoreCredentialV1[]>(ait, obj.ait);
      /// <summary>
      /// Hands the array test entirely to comp, so its semantics decide equality.
      /// </summary>
      public bool Equals(global::CoreClient.HostMsg.AuthNCredentialsRequest obj, global::System.Collections.IEqualityComparer comp) => this is null ? obj is null : !(obj is null) && comp.Equals(ait, (obj.ait));
      /// <summary>
      /// The as operator makes any non-AuthNCredentialsRequest argument give false.
      /// </summary>
      public sealed override bool Equals(object obj) => this.Equals(obj as global::CoreClient.HostMsg.AuthNCredentialsRequest);
    }
  }
}
