/*
 * Defines the request cases of a host message as a tagged union in which each case has an integer
 * Tag. The New factories wrap a typed payload in the subclass for that case. The Is properties
 * test Tag against that case's number, so callers can find the case without a type check.
 * ClientEnvironment has no payload and is served from a stored instance, and text output goes
 * through F# structured %A formatting.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace CoreClient {
  public static partial class HostMsg {
    public partial class HostMsgRequest : IEquatable<HostMsgRequest>, IStructuralEquatable, IComparable<HostMsgRequest>, IComparable, IStructuralComparable {

      /// <summary>
      /// True only for the payload-free ClientEnvironment case, number 27, which sits between
      /// CredentialStateChanged (26) and SelectCredential (28).
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsClientEnvironment {
        [DebuggerNonUserCode]
        get {
          return Tag == 27;
        }
      }

      /// <summary>
      /// The CompilationMapping number on each factory equals the Tag value its matching Is
      /// property tests. For example, NewSelectCredential is marked 28 and IsSelectCredential
      /// checks Tag == 28. Any new case must keep these two numbers in step.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 28)]
      [DebuggerNonUserCode]
      public static HostMsgRequest NewSelectCredential(SelectCredentialRequest item) {
        return new HostMsgRequest.SelectCredential(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsSelectCredential {
        [DebuggerNonUserCode]
        get {
          return Tag == 28;
        }
      }

      /// <summary>
      /// Selects the V1 case as its own case, separate from SelectCredential. It carries a
      /// SelectCredentialV1Request, and its Is property checks Tag 29 rather than 28.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 29)]
      [DebuggerNonUserCode]
      public static HostMsgRequest NewSelectCredentialV1(SelectCredentialV1Request item) {
        return new HostMsgRequest.SelectCredentialV1(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsSelectCredentialV1 {
        [DebuggerNonUserCode]
        get {
          return Tag == 29;
        }
      }

      [CompilationMapping(SourceConstructFlags.UnionCase, 30)]
      [DebuggerNonUserCode]
      public static HostMsgRequest NewListenStatus(ListenStatusRequest item) {
        return new HostMsgRequest.ListenStatus(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsListenStatus {
        [DebuggerNonUserCode]
        get {
          return Tag == 30;
        }
      }

      [CompilationMapping(SourceConstructFlags.UnionCase, 31)]
      [DebuggerNonUserCode]
      public static HostMsgRequest NewDuplicateCredentialBehavior(DuplicateCredentialBehaviorRequest item) {
        return new HostMsgRequest.DuplicateCredentialBehavior(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsDuplicateCredentialBehavior {
        [DebuggerNonUserCode]
        get {
          return Tag == 31;
        }
      }

      [CompilationMapping(SourceConstructFlags.UnionCase, 32)]
      [DebuggerNonUserCode]
      public static HostMsgRequest NewAuthNCredentials(AuthNCredentialsRequest item) {
        return new HostMsgRequest.AuthNCredentials(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsAuthNCredentials {
        [DebuggerNonUserCode]
        get {
          return Tag == 32;
        }
      }

      [CompilationMapping(SourceConstructFlags.UnionCase, 33)]
      [DebuggerNonUserCode]
      public static HostMsgRequest NewLayeredAuthUrl(LayeredAuthUrlRequest item) {
        return new HostMsgRequest.LayeredAuthUrl(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsLayeredAuthUrl {
        [DebuggerNonUserCode]
        get {
          return Tag == 33;
        }
      }

      /// <summary>
      /// The payload type is the nested HostMsg.ImportV3State, whose name matches the union case it
      /// is wrapped in here.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 34)]
      [DebuggerNonUserCode]
      public static HostMsgRequest NewImportV3State(HostMsg.ImportV3State item) {
        return new HostMsgRequest.ImportV3State(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsImportV3State {
        [DebuggerNonUserCode]
        get {
          return Tag == 34;
        }
      }

      /// <summary>
      /// Number 35 is the highest case tested in this part; cases 26 through 35 are covered here.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 35)]
      [DebuggerNonUserCode]
      public static HostMsgRequest NewExportV3State(HostMsg.ExportV3State item) {
        return new HostMsgRequest.ExportV3State(item);
      }

      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsExportV3State {
        [DebuggerNonUserCode]
        get {
          return Tag == 35;
        }
      }

      /// <summary>
      /// This property has no factory in this part, so a CredentialStateChanged value has to come
      /// from elsewhere. Only the tag test, 26, is given here.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public bool IsCredentialStateChanged {
        [DebuggerNonUserCode]
        get {
          return Tag == 26;
        }
      }

      /// <summary>
      /// Unlike the New factories, this returns the instance held in _unique_ClientEnvironment
      /// instead of constructing a new object.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public static HostMsgRequest ClientEnvironment {
        [CompilationMapping(SourceConstructFlags.UnionCase, 27)]
        [DebuggerNonUserCode]
        get {
          return HostMsgRequest._unique_ClientEnvironment;
        }
      }

      /// <summary>
      /// Every Is property reads this value, which is backed by _tag, so a wrong _tag would make
      /// the case tests report the wrong case.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public int Tag {
        [DebuggerNonUserCode]
        get {
          return _tag;
        }
      }

      /// <summary>
      /// Text for the debugger view, built with the "%+0.8A" format. ToString below uses plain
      /// "%+A" for ordinary output.
      /// </summary>
      [SpecialName]
      [DebuggerNonUserCode]
      internal object __DebugDisplay() {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HostMsgRequest, string>>(new PrintfFormat<FSharpFunc<HostMsgRequest, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
      }

      /// <summary>
      /// Passes this value to the printf-style formatter with "%+A" and returns the string it
      /// builds.
      /// </summary>
      public override string ToString() {
        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<HostMsgRequest, string>>(new PrintfFormat<FSharpFunc<HostMsgRequest, string>, Unit, string, string, HostMsgRequest>("%+A")).Invoke(this);
      }
    }
  }
}
