/*
 * Defines two cases of the CoreMsgResponse union, VerifyUserErrorString with case number 14 and
 * LayeredAuthUrl with 15, each holding one payload that is passed in once and then only read. Also
 * defines sixteen debugger proxy classes, one per response case numbered 0 through 15; each keeps
 * a reference to a case instance and shows only that case's payload as Item. Last, it declares the
 * CoreMessage union with a request case and a response case, factory methods for each, and Is
 * properties and a Tag worked out by type test. The case number written in each constructor,
 * CompilationMapping attribute and proxy must agree.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static EltaRio.CustomJsonConverter;
using Microsoft.FSharp.Core;
namespace CoreClient;

public static partial class CoreMsg
{
  public abstract partial class CoreMsgResponse : IEquatable<CoreMsgResponse>, IStructuralEquatable, IComparable<CoreMsgResponse>, IComparable, IStructuralComparable
  {

    /// <summary>
    /// Case 14 carries an ErrResponse&lt;string&gt;, the same payload type as the Error case 3, so
    /// code must tell the two apart by case and not by payload.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(CoreMsgResponse.VerifyUserErrorStringDebugTypeProxy))]
    public class VerifyUserErrorString : CoreMsgResponse
    {
      /// <summary>
      /// Keeps the public and non-public fields and properties of CoreMsgResponse when the app is
      /// trimmed, so code that reaches them only by reflection still finds them.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      internal VerifyUserErrorString(ErrResponse<string> item) : base(14)
      {
        // The payload is stored as given, with no null check, and cannot change afterwards because
        // the field is readonly.
        this.item = item;
      }

      /// <summary>
      /// Marks Item as field 0 of union case 14 for FSharp.Core reflection; changing either number
      /// without the constructor and proxy would make the three disagree.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 14, 0)]
      [DebuggerNonUserCode]
      public ErrResponse<string> Item
      {
        [DebuggerNonUserCode]
        get
        {
          return item;
        }
      }

      /// <summary>
      /// Hidden from the debugger so the payload shows once, through Item; it is internal so the
      /// proxy classes below can read it directly.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly ErrResponse<string> item;
    }

    /// <summary>
    /// Case 15 carries an OkResponse&lt;string&gt;, a success payload, unlike case 14, which wraps
    /// an error payload of the same string type.
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(CoreMsgResponse.LayeredAuthUrlDebugTypeProxy))]
    public class LayeredAuthUrl : CoreMsgResponse
    {
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      internal LayeredAuthUrl(OkResponse<string> item) : base(15)
      {
        this.item = item;
      }

      /// <summary>
      /// Marks Item as field 0 of union case 15.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 15, 0)]
      [DebuggerNonUserCode]
      public OkResponse<string> Item
      {
        [DebuggerNonUserCode]
        get
        {
          return item;
        }
      }

      /// <summary>
      /// Readonly, so the value set by the constructor is the one every later read of Item or the
      /// proxy sees.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly OkResponse<string> item;
    }

    /// <summary>
    /// Debugger view for case 0; like every proxy here, it keeps the inspected instance and reads
    /// its item field only when the debugger asks for Item.
    /// </summary>
    [SpecialName]
    internal class UnitDebugTypeProxy
    {
      /// <summary>
      /// Field 0 of case 0; the payload is an OkResponse of the FSharp.Core Unit type, which
      /// carries no data beyond the response wrapper.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
      [DebuggerNonUserCode]
      public OkResponse<Microsoft.FSharp.Core.Unit> Item
      {
        [DebuggerNonUserCode]
        get
        {
          return _obj.item;
        }
      }

      /// <summary>
      /// The debugger builds the proxy through this public constructor; the attribute keeps
      /// CoreMsgResponse members that the proxy reads reachable after trimming.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      public UnitDebugTypeProxy(CoreMsgResponse.Unit obj)
      {
        _obj = obj;
      }

      /// <summary>
      /// Hidden so the debugger lists only Item and not the wrapped instance a second time.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CoreMsgResponse.Unit _obj;
    }

    /// <summary>
    /// Debugger view for case 1, whose payload is an OkResponse&lt;DeviceInfoResponse&gt;.
    /// </summary>
    [SpecialName]
    internal class DeviceInfoDebugTypeProxy
    {
      [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
      [DebuggerNonUserCode]
      public OkResponse<DeviceInfoResponse> Item
      {
        [DebuggerNonUserCode]
        get
        {
          return _obj.item;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      public DeviceInfoDebugTypeProxy(CoreMsgResponse.DeviceInfo obj)
      {
        _obj = obj;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CoreMsgResponse.DeviceInfo _obj;
    }

    /// <summary>
    /// Debugger view for case 2, whose payload is an OkResponse&lt;BytesResponse&gt;.
    /// </summary>
    [SpecialName]
    internal class BytesDebugTypeProxy
    {
      [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
      [DebuggerNonUserCode]
      public OkResponse<BytesResponse> Item
      {
        [DebuggerNonUserCode]
        get
        {
          return _obj.item;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      public BytesDebugTypeProxy(CoreMsgResponse.Bytes obj)
      {
        _obj = obj;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CoreMsgResponse.Bytes _obj;
    }

    /// <summary>
    /// Debugger view for case 3, one of the cases here whose payload is an ErrResponse rather than
    /// an OkResponse.
    /// </summary>
    [SpecialName]
    internal class ErrorDebugTypeProxy
    {
      /// <summary>
      /// Field 0 of case 3, the ErrResponse&lt;string&gt; payload of the Error case.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
      [DebuggerNonUserCode]
      public ErrResponse<string> Item
      {
        [DebuggerNonUserCode]
        get
        {
          return _obj.item;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      public ErrorDebugTypeProxy(CoreMsgResponse.Error obj)
      {
        _obj = obj;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CoreMsgResponse.Error _obj;
    }

    /// <summary>
    /// Debugger view for case 4, whose payload is an OkResponse&lt;BoolResponse&gt;.
    /// </summary>
    [SpecialName]
    internal class BoolDebugTypeProxy
    {
      [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
      [DebuggerNonUserCode]
      public OkResponse<BoolResponse> Item
      {
        [DebuggerNonUserCode]
        get
        {
          return _obj.item;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      public BoolDebugTypeProxy(CoreMsgResponse.Bool obj)
      {
        _obj = obj;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CoreMsgResponse.Bool _obj;
    }

    /// <summary>
    /// Debugger view for case 5; the case is named FeatureFlagResponse but its payload is an array
    /// of CoreMsg.FeatureFlagResponse wrapped in OkResponse, two distinct types with the same short
    /// name.
    /// </summary>
    [SpecialName]
    internal class FeatureFlagResponseDebugTypeProxy
    {
      /// <summary>
      /// The array type is written with the CoreMsg prefix so it names the outer type and not the
      /// case class of the same name.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
      [DebuggerNonUserCode]
      public OkResponse<CoreMsg.FeatureFlagResponse[]> Item
      {
        [DebuggerNonUserCode]
        get
        {
          return _obj.item;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      public FeatureFlagResponseDebugTypeProxy(CoreMsgResponse.FeatureFlagResponse obj)
      {
        _obj = obj;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CoreMsgResponse.FeatureFlagResponse _obj;
    }

    /// <summary>
    /// Debugger view for case 6, whose payload is an OkResponse&lt;DeviceGatewayUrlResponse&gt;.
    /// </summary>
    [SpecialName]
    internal class DeviceGatewayUrlDebugTypeProxy
    {
      [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
      [DebuggerNonUserCode]
      public OkResponse<DeviceGatewayUrlResponse> Item
      {
        [DebuggerNonUserCode]
        get
        {
          return _obj.item;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      public DeviceGatewayUrlDebugTypeProxy(CoreMsgResponse.DeviceGatewayUrl obj)
      {
        _obj = obj;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CoreMsgResponse.DeviceGatewayUrl _obj;
    }

    /// <summary>
    /// Debugger view for case 7, whose payload is an OkResponse&lt;FilePathResponse&gt;.
    /// </summary>
    [SpecialName]
    internal class FilePathDebugTypeProxy
    {
      [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
      [DebuggerNonUserCode]
      public OkResponse<FilePathResponse> Item
      {
        [DebuggerNonUserCode]
        get
        {
          return _obj.item;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      public FilePathDebugTypeProxy(CoreMsgResponse.FilePath obj)
      {
        _obj = obj;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CoreMsgResponse.FilePath _obj;
    }

    /// <summary>
    /// Debugger view for case 8, whose payload is an OkResponse&lt;ClientEnvironmentResponse&gt;.
    /// </summary>
    [SpecialName]
    internal class ClientEnvironmentDebugTypeProxy
    {
      [CompilationMapping(SourceConstructFlags.Field, 8, 0)]
      [DebuggerNonUserCode]
      public OkResponse<ClientEnvironmentResponse> Item
      {
        [DebuggerNonUserCode]
        get
        {
          return _obj.item;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      public ClientEnvironmentDebugTypeProxy(CoreMsgResponse.ClientEnvironment obj)
      {
        _obj = obj;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CoreMsgResponse.ClientEnvironment _obj;
    }

    /// <summary>
    /// Debugger view for case 9, whose payload is an
    /// OkResponse&lt;SelectedCredentialIdResponse&gt;.
    /// </summary>
    [SpecialName]
    internal class SelectedCredentialIdDebugTypeProxy
    {
      [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
      [DebuggerNonUserCode]
      public OkResponse<SelectedCredentialIdResponse> Item
      {
        [DebuggerNonUserCode]
        get
        {
          return _obj.item;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      public SelectedCredentialIdDebugTypeProxy(CoreMsgResponse.SelectedCredentialId obj)
      {
        _obj = obj;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CoreMsgResponse.SelectedCredentialId _obj;
    }

    /// <summary>
    /// Debugger view for case 10; the payload type is spelled DuplicateCredentialBehaviorRespone
    /// and must be used exactly as written.
    /// </summary>
    [SpecialName]
    internal class DuplicateCredentialBehaviorDebugTypeProxy
    {
      [CompilationMapping(SourceConstructFlags.Field, 10, 0)]
      [DebuggerNonUserCode]
      public OkResponse<DuplicateCredentialBehaviorRespone> Item
      {
        [DebuggerNonUserCode]
        get
        {
          return _obj.item;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      public DuplicateCredentialBehaviorDebugTypeProxy(CoreMsgResponse.DuplicateCredentialBehavior obj)
      {
        _obj = obj;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CoreMsgResponse.DuplicateCredentialBehavior _obj;
    }

    /// <summary>
    /// Debugger view for case 11, whose payload is an OkResponse&lt;VerifyUserResponse&gt;.
    /// </summary>
    [SpecialName]
    internal class VerifyUserDebugTypeProxy
    {
      [CompilationMapping(SourceConstructFlags.Field, 11, 0)]
      [DebuggerNonUserCode]
      public OkResponse<VerifyUserResponse> Item
      {
        [DebuggerNonUserCode]
        get
        {
          return _obj.item;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      public VerifyUserDebugTypeProxy(CoreMsgResponse.VerifyUser obj)
      {
        _obj = obj;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CoreMsgResponse.VerifyUser _obj;
    }

    /// <summary>
    /// Debugger view for case 12, whose payload is an OkResponse&lt;VerifyPivPinResponse&gt;.
    /// </summary>
    [SpecialName]
    internal class VerifyPivPinDebugTypeProxy
    {
      [CompilationMapping(SourceConstructFlags.Field, 12, 0)]
      [DebuggerNonUserCode]
      public OkResponse<VerifyPivPinResponse> Item
      {
        [DebuggerNonUserCode]
        get
        {
          return _obj.item;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      public VerifyPivPinDebugTypeProxy(CoreMsgResponse.VerifyPivPin obj)
      {
        _obj = obj;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CoreMsgResponse.VerifyPivPin _obj;
    }

    /// <summary>
    /// Debugger view for case 13, whose payload is an ErrResponse of CoreMsg.VerifyUserError, the
    /// outer error type rather than the case class of the same name.
    /// </summary>
    [SpecialName]
    internal class VerifyUserErrorDebugTypeProxy
    {
      [CompilationMapping(SourceConstructFlags.Field, 13, 0)]
      [DebuggerNonUserCode]
      public ErrResponse<CoreMsg.VerifyUserError> Item
      {
        [DebuggerNonUserCode]
        get
        {
          return _obj.item;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      public VerifyUserErrorDebugTypeProxy(CoreMsgResponse.VerifyUserError obj)
      {
        _obj = obj;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CoreMsgResponse.VerifyUserError _obj;
    }

    /// <summary>
    /// Debugger view for case 14, the VerifyUserErrorString case defined above in this file.
    /// </summary>
    [SpecialName]
    internal class VerifyUserErrorStringDebugTypeProxy
    {
      [CompilationMapping(SourceConstructFlags.Field, 14, 0)]
      [DebuggerNonUserCode]
      public ErrResponse<string> Item
      {
        [DebuggerNonUserCode]
        get
        {
          // Reads the internal item field of the case directly rather than going through the
          // public Item property.
          return _obj.item;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      public VerifyUserErrorStringDebugTypeProxy(CoreMsgResponse.VerifyUserErrorString obj)
      {
        _obj = obj;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CoreMsgResponse.VerifyUserErrorString _obj;
    }

    /// <summary>
    /// Debugger view for case 15, the LayeredAuthUrl case defined above in this file.
    /// </summary>
    [SpecialName]
    internal class LayeredAuthUrlDebugTypeProxy
    {
      [CompilationMapping(SourceConstructFlags.Field, 15, 0)]
      [DebuggerNonUserCode]
      public OkResponse<string> Item
      {
        [DebuggerNonUserCode]
        get
        {
          return _obj.item;
        }
      }

      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
      [DebuggerNonUserCode]
      public LayeredAuthUrlDebugTypeProxy(CoreMsgResponse.LayeredAuthUrl obj)
      {
        _obj = obj;
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal CoreMsgResponse.LayeredAuthUrl _obj;
    }
  }

  [CompilationMapping(SourceConstructFlags.SumType)]
  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  public abstract partial class CoreMessage : IEquatable<CoreMessage>, IStructuralEquatable
  {
    /// <summary>
    /// The constructor is internal and the class abstract, so the only instances are the two cases
    /// made through the factory methods below; the attribute also keeps nested types, which hold
    /// the cases, after trimming.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMessage))]
    [DebuggerNonUserCode]
    internal CoreMessage()
    {
    }

    /// <summary>
    /// Marks this factory as union case 0; it wraps the request in a new case object each time it
    /// is called.
    /// </summary>
    [DebuggerNonUserCode]
    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    public static CoreMessage NewCoreMsgRequest(CoreMsg.CoreMsgRequest item)
    {
      // The nested CoreMsgRequest case class shares its name with CoreMsg.CoreMsgRequest, so the
      // parameter is written with the CoreMsg prefix to name the outer request type.
      return new CoreMessage.CoreMsgRequest(item);
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsCoreMsgRequest
    {
      [DebuggerNonUserCode]
      get
      {
        return this is CoreMsg.CoreMessage.CoreMsgRequest;
      }
    }

    /// <summary>
    /// Marks this factory as union case 1, wrapping a response in a new case object.
    /// </summary>
    [DebuggerNonUserCode]
    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    public static CoreMessage NewCoreMsgResponse(CoreMsg.CoreMsgResponse item)
    {
      return new CoreMessage.CoreMsgResponse(item);
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsCoreMsgResponse
    {
      [DebuggerNonUserCode]
      get
      {
        // A plain type test, so a response case reports true whatever its payload holds, null
        // included.
        return this is CoreMsg.CoreMessage.CoreMsgResponse;
      }
    }

    /// <summary>
    /// Hidden from the debugger browser because the DebuggerDisplay text and the Is properties
    /// already show which case this is.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag
    {
      [DebuggerNonUserCode]
      get
      {
        // Only the response case is tested: a response gives 1 and any other instance, which here
        // means a request, gives 0, matching the case numbers in the UnionCase attributes above.
        return this is CoreMessage.CoreMsgResponse ? 1 : 0;
      }
    }
  }
}
