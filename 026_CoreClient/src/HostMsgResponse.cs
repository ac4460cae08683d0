/*
 * Models a host response as a tagged union in which each case is a nested subclass holding one
 * payload and an integer Tag that identifies the case. Callers build values through the New*
 * factories, or take the shared RouteError instance, and test the case with the Is* properties,
 * which only compare Tag. Every CompareTo overload ends in the comparer-taking one, which orders
 * values by tag first and by payload only when the tags match. ToString and the debugger display
 * both use F# printf-style structural formatting.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace CoreClient
{
  public static partial class HostMsg
  {
    public partial class HostMsgResponse : IEquatable<global::CoreClient.HostMsg.HostMsgResponse>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::CoreClient.HostMsg.HostMsgResponse>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
      /// <summary>
      /// Case 7 wraps a SelfIssueResponse payload in a SelfIssue subclass. The later factories
      /// follow the same pattern, one tag number higher for each case.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
      [DebuggerNonUserCode]
      public static global::CoreClient.HostMsg.HostMsgResponse NewSelfIssue(global::CoreClient.HostMsg.SelfIssueResponse item){
        return new SelfIssue(item);
      }

      /// <summary>
      /// The debugger hides this property because it only restates Tag. It is true exactly when the
      /// value came from NewSelfIssue.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsSelfIssue{[DebuggerNonUserCode]
      get{ return Tag == 7; }}

      [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
      [DebuggerNonUserCode]
      public static global::CoreClient.HostMsg.HostMsgResponse NewBiAuthenticate(global::CoreClient.HostMsg.BiAuthenticateResponse item){
        return new BiAuthenticate(item);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsBiAuthenticate{[DebuggerNonUserCode]
      get{ return Tag == 8; }}

      [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
      [DebuggerNonUserCode]
      public static global::CoreClient.HostMsg.HostMsgResponse NewMigrateDatabase(global::CoreClient.HostMsg.MigrateDatabaseResponse item){
        return new MigrateDatabase(item);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsMigrateDatabase{[DebuggerNonUserCode]
      get{ return Tag == 9; }}

      [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
      [DebuggerNonUserCode]
      public static global::CoreClient.HostMsg.HostMsgResponse NewImportV3(global::CoreClient.HostMsg.ImportV3Response item){
        return new ImportV3(item);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsImportV3{[DebuggerNonUserCode]
      get{ return Tag == 10; }}

      [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
      [DebuggerNonUserCode]
      public static global::CoreClient.HostMsg.HostMsgResponse NewExportV3(global::CoreClient.HostMsg.ExportV3Response item){
        return new ExportV3(item);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsExportV3{[DebuggerNonUserCode]
      get{ return Tag == 11; }}

      [CompilationMapping(SourceConstructFlags.UnionCase, 12)]
      [DebuggerNonUserCode]
      public static global::CoreClient.HostMsg.HostMsgResponse NewServiceError(global::CoreClient.HostMsg.ServiceError item){
        return new ServiceError(item);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsServiceError{[DebuggerNonUserCode]
      get{ return Tag == 12; }}

      [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
      [DebuggerNonUserCode]
      public static global::CoreClient.HostMsg.HostMsgResponse NewFlattenedError(global::CoreClient.HostMsg.FlattenedErrorResponse item){
        return new FlattenedError(item);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsFlattenedError{[DebuggerNonUserCode]
      get{ return Tag == 13; }}

      [CompilationMapping(SourceConstructFlags.UnionCase, 14)]
      [DebuggerNonUserCode]
      public static global::CoreClient.HostMsg.HostMsgResponse NewHost(global::CoreClient.HostMsg.HostError item){
        return new Host(item);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsHost{[DebuggerNonUserCode]
      get{ return Tag == 14; }}

      /// <summary>
      /// Tags 15 and 16 carry a plain string instead of a response object, so CompareTo orders them
      /// with an ordinal string comparison.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 15)]
      [DebuggerNonUserCode]
      public static global::CoreClient.HostMsg.HostMsgResponse NewReentrant(string item){
        return new Reentrant(item);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsReentrant{[DebuggerNonUserCode]
      get{ return Tag == 15; }}

      [CompilationMapping(SourceConstructFlags.UnionCase, 16)]
      [DebuggerNonUserCode]
      public static global::CoreClient.HostMsg.HostMsgResponse NewAborted(string item){
        return new Aborted(item);
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsAborted{[DebuggerNonUserCode]
      get{ return Tag == 16; }}

      /// <summary>
      /// RouteError has no payload, so every use returns the same shared _unique_RouteError
      /// instance instead of allocating a new one. For this case, reference identity is the same as
      /// equality.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public static global::CoreClient.HostMsg.HostMsgResponse RouteError{[CompilationMapping(SourceConstructFlags.UnionCase, 17)]
      [DebuggerNonUserCode]
      get{ return _unique_RouteError; }}

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsRouteError{[DebuggerNonUserCode]
      get{ return Tag == 17; }}

      /// <summary>
      /// All case tests and all ordering read this single stored tag and never inspect the runtime
      /// subclass.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public int Tag{[DebuggerNonUserCode]
      get{ return _tag; }}

      [SpecialName]
      [DebuggerNonUserCode]
      internal object __DebugDisplay(){
        // Formats the value with a separate format string that only the debugger display uses.
        // This keeps the debugger view apart from ToString.
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<global::CoreClient.HostMsg.HostMsgResponse, string>>(
          new PrintfFormat<FSharpFunc<global::CoreClient.HostMsg.HostMsgResponse, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
      }

      public override string ToString(){
        // "%+A" prints the case name and its payload in structured form. An example is the case
        // name followed by the formatted item.
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<global::CoreClient.HostMsg.HostMsgResponse, string>>(
          new PrintfFormat<FSharpFunc<global::CoreClient.HostMsg.HostMsgResponse, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::CoreClient.HostMsg.HostMsgResponse>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Passes in the F# generic comparer, so nested payloads compare structurally with F#
      /// semantics.
      /// </summary>
      public int CompareTo(global::CoreClient.HostMsg.HostMsgResponse obj){
        return CompareTo((object)obj, LanguagePrimitives.GenericComparer);
      }

      /// <summary>
      /// The cast throws InvalidCastException if obj is some other type. A null obj passes through
      /// and sorts before this value.
      /// </summary>
      public int CompareTo(object obj){
        return CompareTo((global::CoreClient.HostMsg.HostMsgResponse)obj);
      }

      public int CompareTo(object obj, global::System.Collections.IComparer comp){
        // The cast succeeds for null, so the null check that follows still sees it.
        var other = (global::CoreClient.HostMsg.HostMsgResponse)obj;
        // A non-null value always sorts after null.
        if (other == null)
        {
          return 1;
        }
        // When the cases differ, the tag difference decides the order and the payloads are never
        // read. For example, a SelfIssue (7) compared with a ServiceError (12) returns -5.
        if (_tag != other._tag)
        {
          return _tag - other._tag;
        }
        // Equal tags guarantee that both values are the same subclass, so each cast to that case
        // below is valid for both this and other.
        switch (Tag)
        {
          // Each payload case hands the same comparer on to its item's own CompareTo. This keeps
          // nested comparisons consistent with the caller's choice of comparer.
          case 0:
            return ((Profile)this).item.CompareTo((object)((Profile)other).item, comp);
          case 1:
            return ((Profiles)this).item.CompareTo((object)((Profiles)other).item, comp);
          case 2:
            return ((Credential)this).item.CompareTo((object)((Credential)other).item, comp);
          case 3:
            return ((Credentials)this).item.CompareTo((object)((Credentials)other).item, comp);
          case 4:
            return ((CredentialBind)this).item.CompareTo((object)((CredentialBind)other).item, comp);
          case 6:
            return ((Registration)this).item.CompareTo((object)((Registration)other).item, comp);
          case 7:
            return ((SelfIssue)this).item.CompareTo((object)((SelfIssue)other).item, comp);
          case 8:
            return ((BiAuthenticate)this).item.CompareTo((object)((BiAuthenticate)other).item, comp);
          case 9:
            return ((MigrateDatabase)this).item.CompareTo((object)((MigrateDatabase)other).item, comp);
          case 10:
            return ((ImportV3)this).item.CompareTo((object)((ImportV3)other).item, comp);
          case 11:
            return ((ExportV3)this).item.CompareTo((object)((ExportV3)other).item, comp);
          case 12:
            return ((ServiceError)this).item.CompareTo((object)((ServiceError)other).item, comp);
          case 13:
            return ((FlattenedError)this).item.CompareTo((object)((FlattenedError)other).item, comp);
          case 14:
            return ((Host)this).item.CompareTo((object)((Host)other).item, comp);
          case 15:
            // CompareOrdinal compares UTF-16 code units without culture rules, so the order does
            // not change with the current locale.
            return string.CompareOrdinal(((Reentrant)this).item, ((Reentrant)other).item);
          case 16:
            return string.CompareOrdinal(((Aborted)this).item, ((Aborted)other).item);
          // Any tag not listed, including 17 for RouteError, reaches this branch. Two such values
          // with the same tag compare equal because there is no payload to separate them.
          default:
            return 0;
        }
      }
    }
  }
}
