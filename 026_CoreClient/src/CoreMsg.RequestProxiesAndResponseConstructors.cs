/*
 * Gives the debugger a readable view of several request union cases, and defines the response
 * union's tag, factory methods and case tests. Each request proxy is built from one case object,
 * hides that object, and shows only its single payload through Item. On the response side, each
 * NewX factory wraps a payload in its own case subclass. The matching IsX property and Tag read
 * back the integer _tag that the base constructor stores once. The CompilationMapping, SumType and
 * DynamicDependency attributes let FSharp.Core reflection and the trimmer see the union's shape
 * and keep its members.
 */
using static EltaRio.CustomJsonConverter;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CoreClient
{
    public static partial class CoreMsg
    {
        public partial class CoreMsgRequest: IEquatable<CoreMsgRequest>, IStructuralEquatable
        {
            [SpecialName]
            internal partial class DeleteCredentialDebugTypeProxy
            {
                /// <summary>
                /// Item reads the wrapped case's item field on every call, so the debugger shows
                /// that case's current payload rather than a value captured when the proxy was
                /// built.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 26)]
                [DebuggerNonUserCode]
                public DeleteCredentialRequest Item
                {
                    // Marked as non-user code so that stepping under Just My Code does not stop
                    // inside this getter while a request is being inspected.
                    [DebuggerNonUserCode]
                    get => _obj.item;
                }
            }

            /// <summary>
            /// Debugger view of the TestLayeredAuth case. The debugger constructs it with the case
            /// instance and lists this class's public members in place of the case's own fields.
            /// </summary>
            [SpecialName]
            internal class TestLayeredAuthDebugTypeProxy
            {
                /// <summary>
                /// Hidden so that the expanded view shows only Item, instead of the raw case object
                /// nested a second time under the proxy.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal TestLayeredAuth _obj;

                /// <summary>
                /// DynamicDependency tells the trimmer to keep CoreMsgRequest's fields and
                /// properties whenever this constructor is kept. The debugger creates the proxy by
                /// reflection, not through calls the trimmer can trace.
                /// </summary>
                [DebuggerNonUserCode]
                [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                public TestLayeredAuthDebugTypeProxy(TestLayeredAuth obj)
                {
                    // No check is made here; a null case would only fail later, when Item
                    // dereferences _obj.
                    _obj = obj;
                }

                /// <summary>
                /// Exposes the TestLayeredAuthRequest payload as a single row named Item, matching
                /// the one field the case carries.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 27)]
                [DebuggerNonUserCode]
                public TestLayeredAuthRequest Item
                {
                    // Same pattern as the other getters: a direct field read with no caching and
                    // no side effects.
                    [DebuggerNonUserCode]
                    get => _obj.item;
                }
            }

            /// <summary>
            /// View of the LayeredAuthReplyResponse case. Its Item is typed LayeredAuthReplyRequest
            /// because that is the type of the case's item field.
            /// </summary>
            [SpecialName]
            internal class LayeredAuthReplyResponseDebugTypeProxy
            {
                /// <summary>
                /// Hidden like the other _obj fields, so only the payload row appears in the
                /// debugger.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal LayeredAuthReplyResponse _obj;

                /// <summary>
                /// Keeps CoreMsgRequest members reachable under trimming, for the same reflective
                /// construction as the other proxies.
                /// </summary>
                [DebuggerNonUserCode]
                [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                public LayeredAuthReplyResponseDebugTypeProxy(LayeredAuthReplyResponse obj)
                {
                    _obj = obj;
                }

                /// <summary>
                /// The payload row for this case. Reading it never mutates the case.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 28)]
                [DebuggerNonUserCode]
                public LayeredAuthReplyRequest Item
                {
                    [DebuggerNonUserCode]
                    get => _obj.item;
                }
            }

            /// <summary>
            /// View of the ExportV3 case, exposing its ExportV3Request payload.
            /// </summary>
            [SpecialName]
            internal class ExportV3DebugTypeProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal ExportV3 _obj;

                /// <summary>
                /// The constructor only captures the case reference; the payload is read when Item
                /// is evaluated.
                /// </summary>
                [DebuggerNonUserCode]
                [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                public ExportV3DebugTypeProxy(ExportV3 obj)
                {
                    _obj = obj;
                }

                [CompilationMapping(SourceConstructFlags.Field, 30)]
                [DebuggerNonUserCode]
                public ExportV3Request Item
                {
                    [DebuggerNonUserCode]
                    get => _obj.item;
                }
            }

            /// <summary>
            /// View of the ModernWDLEnroll case, exposing its ModernWDLEnrollRequest payload.
            /// </summary>
            [SpecialName]
            internal class ModernWDLEnrollDebugTypeProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal ModernWDLEnroll _obj;

                [DebuggerNonUserCode]
                [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                public ModernWDLEnrollDebugTypeProxy(ModernWDLEnroll obj)
                {
                    _obj = obj;
                }

                /// <summary>
                /// Item has the payload type of this one case, so the debugger can expand the
                /// request's own fields directly.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 31)]
                [DebuggerNonUserCode]
                public ModernWDLEnrollRequest Item
                {
                    [DebuggerNonUserCode]
                    get => _obj.item;
                }
            }

            /// <summary>
            /// View of the ModernWDLUpdatePIN case, exposing its ModernWDLUpdatePINRequest payload.
            /// </summary>
            [SpecialName]
            internal class ModernWDLUpdatePINDebugTypeProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal ModernWDLUpdatePIN _obj;

                [DebuggerNonUserCode]
                [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                public ModernWDLUpdatePINDebugTypeProxy(ModernWDLUpdatePIN obj)
                {
                    _obj = obj;
                }

                [CompilationMapping(SourceConstructFlags.Field, 32)]
                [DebuggerNonUserCode]
                public ModernWDLUpdatePINRequest Item
                {
                    [DebuggerNonUserCode]
                    get => _obj.item;
                }
            }

            /// <summary>
            /// View of the ModernWDLFactoryReset case, exposing its ModernWDLFactoryResetRequest
            /// payload.
            /// </summary>
            [SpecialName]
            internal class ModernWDLFactoryResetDebugTypeProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal ModernWDLFactoryReset _obj;

                [DebuggerNonUserCode]
                [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                public ModernWDLFactoryResetDebugTypeProxy(ModernWDLFactoryReset obj)
                {
                    _obj = obj;
                }

                [CompilationMapping(SourceConstructFlags.Field, 33)]
                [DebuggerNonUserCode]
                public ModernWDLFactoryResetRequest Item
                {
                    [DebuggerNonUserCode]
                    get => _obj.item;
                }
            }

            /// <summary>
            /// View of the CreateCredentialV2 case, exposing its CreateCredentialV2Request payload.
            /// </summary>
            [SpecialName]
            internal class CreateCredentialV2DebugTypeProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal CreateCredentialV2 _obj;

                [DebuggerNonUserCode]
                [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                public CreateCredentialV2DebugTypeProxy(CreateCredentialV2 obj)
                {
                    _obj = obj;
                }

                [CompilationMapping(SourceConstructFlags.Field, 34)]
                [DebuggerNonUserCode]
                public CreateCredentialV2Request Item
                {
                    [DebuggerNonUserCode]
                    get => _obj.item;
                }
            }

            /// <summary>
            /// View of the DeleteAllProfiles case, exposing its DeleteAllProfilesRequest payload.
            /// </summary>
            [SpecialName]
            internal class DeleteAllProfilesDebugTypeProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal DeleteAllProfiles _obj;

                [DebuggerNonUserCode]
                [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                public DeleteAllProfilesDebugTypeProxy(DeleteAllProfiles obj)
                {
                    _obj = obj;
                }

                /// <summary>
                /// As with every proxy in this group, Item is the only visible member, so the
                /// expanded node shows exactly one child.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 35)]
                [DebuggerNonUserCode]
                public DeleteAllProfilesRequest Item
                {
                    [DebuggerNonUserCode]
                    get => _obj.item;
                }
            }
        }

        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [JsonConverter(typeof(UnionTypeConverter))]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public abstract partial class CoreMsgResponse: IEquatable<CoreMsgResponse>, IStructuralEquatable, IComparable<CoreMsgResponse>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Case discriminator, written once by the constructor and read by Tag and by every IsX
            /// test. The class attributes send JSON through UnionTypeConverter, which the using
            /// static at the top lets the code name unqualified. The debugger caption comes from
            /// __DebugDisplay, and nq shows it without quotes.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            /// <summary>
            /// Internal, so code outside this assembly cannot derive new cases and must go through
            /// the NewX factories. DynamicDependency keeps nested case types, fields and properties
            /// alive under trimming.
            /// </summary>
            [DebuggerNonUserCode]
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgResponse))]
            internal CoreMsgResponse(int _tag)
            {
                // Readonly, so a value can never change case after construction. Whatever tag a
                // subclass passes here is what IsX and Tag report.
                this._tag = _tag;
            }

            #region Factories

            /// <summary>
            /// The CompilationMapping index equals the tag that IsUnit tests, 0 here.
            /// Microsoft.FSharp.Core.Unit is spelled out because, inside this class, the bare name
            /// Unit resolves to the nested case type that this factory constructs.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerNonUserCode]
            public static CoreMsgResponse NewUnit(OkResponse<Microsoft.FSharp.Core.Unit> item) =>
                new Unit(item);

            /// <summary>
            /// True only when _tag is 0. Hidden from the debugger so the expanded view is not
            /// cluttered with sixteen flags.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsUnit
            {
                [DebuggerNonUserCode]
                get => _tag == 0;
            }

            /// <summary>
            /// Returns the base type, so a caller must check IsDeviceInfo, or Tag equal to 1,
            /// before casting to reach the payload.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            [DebuggerNonUserCode]
            public static CoreMsgResponse NewDeviceInfo(OkResponse<DeviceInfoResponse> item) =>
                new DeviceInfo(item);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsDeviceInfo
            {
                [DebuggerNonUserCode]
                get => _tag == 1;
            }

            /// <summary>
            /// Builds the case with tag 2. Its payload is a BytesResponse wrapped in OkResponse.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            [DebuggerNonUserCode]
            public static CoreMsgResponse NewBytes(OkResponse<BytesResponse> item) =>
                new Bytes(item);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsBytes
            {
                [DebuggerNonUserCode]
                get => _tag == 2;
            }

            /// <summary>
            /// NewError and NewVerifyUserErrorString both take ErrResponse&lt;string&gt;, so only
            /// the tag tells them apart: 3 versus 14. Choose the factory by meaning, because the
            /// payload type cannot decide it.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            [DebuggerNonUserCode]
            public static CoreMsgResponse NewError(ErrResponse<string> item) =>
                new Error(item);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsError
            {
                [DebuggerNonUserCode]
                get => _tag == 3;
            }

            /// <summary>
            /// Tag 4, wrapping a BoolResponse.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            [DebuggerNonUserCode]
            public static CoreMsgResponse NewBool(OkResponse<BoolResponse> item) =>
                new Bool(item);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsBool
            {
                [DebuggerNonUserCode]
                get => _tag == 4;
            }

            /// <summary>
            /// CoreMsg.FeatureFlagResponse[] is qualified because the bare name would bind to the
            /// nested case class of the same name. Nothing here rejects an empty or null array, so
            /// either still yields a tag 5 value.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
            [DebuggerNonUserCode]
            public static CoreMsgResponse NewFeatureFlagResponse(OkResponse<CoreMsg.FeatureFlagResponse[]> item) =>
                new FeatureFlagResponse(item);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsFeatureFlagResponse
            {
                [DebuggerNonUserCode]
                get => _tag == 5;
            }

            /// <summary>
            /// Tag 6, wrapping a DeviceGatewayUrlResponse.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
            [DebuggerNonUserCode]
            public static CoreMsgResponse NewDeviceGatewayUrl(OkResponse<DeviceGatewayUrlResponse> item) =>
                new DeviceGatewayUrl(item);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsDeviceGatewayUrl
            {
                [DebuggerNonUserCode]
                get => _tag == 6;
            }

            /// <summary>
            /// Tag 7, wrapping a FilePathResponse.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
            [DebuggerNonUserCode]
            public static CoreMsgResponse NewFilePath(OkResponse<FilePathResponse> item) =>
                new FilePath(item);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsFilePath
            {
                [DebuggerNonUserCode]
                get => _tag == 7;
            }

            /// <summary>
            /// Tag 8, wrapping a ClientEnvironmentResponse.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
            [DebuggerNonUserCode]
            public static CoreMsgResponse NewClientEnvironment(OkResponse<ClientEnvironmentResponse> item) =>
                new ClientEnvironment(item);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsClientEnvironment
            {
                [DebuggerNonUserCode]
                get => _tag == 8;
            }

            /// <summary>
            /// Tag 9, wrapping a SelectedCredentialIdResponse.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
            [DebuggerNonUserCode]
            public static CoreMsgResponse NewSelectedCredentialId(OkResponse<SelectedCredentialIdResponse> item) =>
                new SelectedCredentialId(item);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsSelectedCredentialId
            {
                [DebuggerNonUserCode]
                get => _tag == 9;
            }

            /// <summary>
            /// Tag 10. The payload type name must be written exactly as it is declared, or this
            /// signature will not compile.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
            [DebuggerNonUserCode]
            public static CoreMsgResponse NewDuplicateCredentialBehavior(OkResponse<DuplicateCredentialBehaviorRespone> item) =>
                new DuplicateCredentialBehavior(item);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsDuplicateCredentialBehavior
            {
                [DebuggerNonUserCode]
                get => _tag == 10;
            }

            /// <summary>
            /// Tag 11, the success case for user verification. Failures use tags 13 and 14 instead.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
            [DebuggerNonUserCode]
            public static CoreMsgResponse NewVerifyUser(OkResponse<VerifyUserResponse> item) =>
                new VerifyUser(item);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsVerifyUser
            {
                [DebuggerNonUserCode]
                get => _tag == 11;
            }

            /// <summary>
            /// Tag 12, wrapping a VerifyPivPinResponse.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 12)]
            [DebuggerNonUserCode]
            public static CoreMsgResponse NewVerifyPivPin(OkResponse<VerifyPivPinResponse> item) =>
                new VerifyPivPin(item);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsVerifyPivPin
            {
                [DebuggerNonUserCode]
                get => _tag == 12;
            }

            /// <summary>
            /// CoreMsg.VerifyUserError is qualified for the same reason as FeatureFlagResponse. Tag
            /// 13 carries a structured error, while NewVerifyUserErrorString, tag 14, carries a
            /// string error instead.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
            [DebuggerNonUserCode]
            public static CoreMsgResponse NewVerifyUserError(ErrResponse<CoreMsg.VerifyUserError> item) =>
                new VerifyUserError(item);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsVerifyUserError
            {
                [DebuggerNonUserCode]
                get => _tag == 13;
            }

            [CompilationMapping(SourceConstructFlags.UnionCase, 14)]
            [DebuggerNonUserCode]
            public static CoreMsgResponse NewVerifyUserErrorString(ErrResponse<string> item) =>
                new VerifyUserErrorString(item);

            /// <summary>
            /// True only for tag 14. It is false for a tag 3 Error, even though both cases hold an
            /// ErrResponse&lt;string&gt;.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsVerifyUserErrorString
            {
                [DebuggerNonUserCode]
                get => _tag == 14;
            }

            /// <summary>
            /// A success string, wrapped in OkResponse&lt;string&gt;, so it differs from the two
            /// string errors both in wrapper type and in tag, 15.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 15)]
            [DebuggerNonUserCode]
            public static CoreMsgResponse NewLayeredAuthUrl(OkResponse<string> item) =>
                new LayeredAuthUrl(item);

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsLayeredAuthUrl
            {
                [DebuggerNonUserCode]
                get => _tag == 15;
            }

            /// <summary>
            /// Exposes the raw discriminator, 0 through 15, so callers can switch on the case. A
            /// new case needs a fresh number kept in step across three places: its
            /// CompilationMapping index, its IsX test and the value its subclass passes to the
            /// constructor.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                // Returns the stored field unchanged; it is never recomputed from the runtime
                // type.
                [DebuggerNonUserCode]
                get => _tag;
            }

            #endregion
        }
    }
}
