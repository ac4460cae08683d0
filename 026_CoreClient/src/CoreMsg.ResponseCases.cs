/*
 * Defines the cases of CoreMsgResponse, a closed set of reply shapes in which each nested subclass
 * wraps exactly one payload and passes a fixed integer tag from 0 to 13 to the base constructor.
 * Equality, hashing and ordering compare those tags first and, only when two values share a tag,
 * hand the payload comparison to CoreMsg's EqualsResponse, EqualsResponseWith, CompareResponse,
 * CompareResponseWith and HashResponse. Most cases carry an OkResponse<T> from
 * EltaRio.CustomJsonConverter, while Error and VerifyUserError carry an ErrResponse<T>. ToString
 * and the debugger view both render values with FSharp.Core's structured printf formatting. The
 * case constructors are internal, so code outside the assembly reads the payload through each
 * case's Item property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CoreClient {
  public static partial class CoreMsg {
    public abstract partial class CoreMsgResponse : IEquatable<CoreMsgResponse>, IStructuralEquatable, IComparable<CoreMsgResponse>, IComparable, IStructuralComparable {
      /// <summary>
      /// Backs the DebuggerDisplay attribute on every case through the "{__DebugDisplay(),nq}"
      /// expression. It uses the "%+0.8A" format, which differs from the "%+A" format that ToString
      /// uses.
      /// </summary>
      [SpecialName, DebuggerNonUserCode] internal object __DebugDisplay() {
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<CoreMsgResponse, string>, Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
      }

      /// <summary>
      /// Renders the whole value, including the case name and payload, with FSharp.Core's "%+A"
      /// structured formatter.
      /// </summary>
      public override string ToString() {
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<CoreMsgResponse, string>, Microsoft.FSharp.Core.Unit, string, string, CoreMsgResponse>("%+A")).Invoke(this);
      }

      /// <summary>
      /// Orders values first by case tag and then by payload. A null argument sorts before any
      /// instance, so the method returns 1 for it.
      /// </summary>
      public int CompareTo(CoreMsgResponse obj) {
        if (this == null) {
          return obj == null ? 0 : -1;
        }
        if (obj != null) {
          var thisTag = _tag;
          var otherTag = obj._tag;
          // Different tags are ordered by their difference. For example, Bytes (tag 2) compared
          // with Error (tag 3) gives 2 - 3 = -1, so cases sort in declaration order.
          // CompareResponse is reached only when both values are the same case, so it can assume
          // matching payload types.
          return thisTag == otherTag ? CoreMsg.CompareResponse(this, obj, null) : thisTag - otherTag;
        }
        return 1;
      }

      /// <summary>
      /// A null argument casts without error and follows the null path above. An object that is not
      /// a CoreMsgResponse makes the cast throw InvalidCastException rather than return a result.
      /// </summary>
      public int CompareTo(object obj) => CompareTo((CoreMsgResponse) obj);

      /// <summary>
      /// This overload has the same tag-first rule as CompareTo(CoreMsgResponse), but it forwards
      /// the caller's comparer so payload fields are compared with comp instead of the default
      /// ordering. A non-CoreMsgResponse argument throws on the cast.
      /// </summary>
      public int CompareTo(object obj, IComparer comp) {
        CoreMsgResponse other = (CoreMsgResponse) obj;
        if (this == null) {
          return (CoreMsgResponse) obj == null ? 0 : -1;
        }
        if ((CoreMsgResponse) obj != null) {
          var thisTag = _tag;
          var otherTag = other._tag;
          return thisTag == otherTag ? CoreMsg.CompareResponseWith(comp, this, other, null) : thisTag - otherTag;
        }
        return 1;
      }

      /// <summary>
      /// Hashing delegates to HashResponse with the supplied comparer, so values that
      /// EqualsResponseWith treats as equal under the same comparer should hash alike.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp) => this != null ? CoreMsg.HashResponse(comp, this, null) : 0;

      /// <summary>
      /// Uses FSharp.Core's generic equality comparer, so the default hash follows the same
      /// structural rules as Equals(CoreMsgResponse).
      /// </summary>
      public sealed override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

      /// <summary>
      /// Two values are equal only if both are non-null and share a tag. The payload check with
      /// comp runs only after the tags match.
      /// </summary>
      public bool Equals(CoreMsgResponse obj, IEqualityComparer comp) {
        if (this != null) {
          if (obj != null) {
            var thisTag = _tag;
            var otherTag = obj._tag;
            // The && short-circuits, so EqualsResponseWith never sees two different case types.
            return thisTag == otherTag && CoreMsg.EqualsResponseWith(this, obj, comp, null);
          }
          return false;
        }
        return (CoreMsgResponse) obj == null;
      }

      /// <summary>
      /// The "as" cast turns a non-CoreMsgResponse argument into null, so a value of any other
      /// type, or null, gives false instead of throwing.
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp) {
        var other = obj as CoreMsgResponse;
        return other != null && Equals(other, comp);
      }

      /// <summary>
      /// This is the default structural equality: a tag check followed by EqualsResponse on the
      /// payloads. A null argument gives false.
      /// </summary>
      public bool Equals(CoreMsgResponse obj) {
        if (this != null) {
          if (obj != null) {
            var thisTag = _tag;
            var otherTag = obj._tag;
            return thisTag == otherTag && CoreMsg.EqualsResponse(this, obj, null);
          }
          return false;
        }
        return (CoreMsgResponse) obj == null;
      }

      /// <summary>
      /// Sealed so that no case subclass can override equality and break its agreement with the
      /// sealed GetHashCode.
      /// </summary>
      public sealed override bool Equals(object obj) {
        var other = obj as CoreMsgResponse;
        return other != null && Equals(other);
      }

      /// <summary>
      /// Tag 0. It wraps a successful reply with no data. Microsoft.FSharp.Core.Unit is written in
      /// full throughout because the case class's own name, Unit, would otherwise shadow it.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof (CoreMsg.CoreMsgResponse.UnitDebugTypeProxy))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Unit : CoreMsgResponse {
        /// <summary>
        /// The raw field is hidden from debugger views, so only the Item property appears there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly EltaRio.CustomJsonConverter.OkResponse<Microsoft.FSharp.Core.Unit> item;

        /// <summary>
        /// DynamicDependency keeps CoreMsgResponse's public and non-public fields and properties
        /// when trimming preserves this constructor, because the printf-based ToString and debugger
        /// display inspect them by reflection.
        /// </summary>
        [DebuggerNonUserCode]
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (CoreMsg.CoreMsgResponse))]
        internal Unit(EltaRio.CustomJsonConverter.OkResponse<Microsoft.FSharp.Core.Unit> item) : base(0) {
          this.item = item;
        }

        /// <summary>
        /// Marks Item as field 0 of case 0 for FSharp.Core reflection and formatting. The second
        /// argument must match the tag passed to the base constructor.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public EltaRio.CustomJsonConverter.OkResponse<Microsoft.FSharp.Core.Unit> Item {
          [DebuggerNonUserCode]
          get => item;
        }
      }

      /// <summary>
      /// Tag 1. It wraps a successful reply whose data is a CoreMsg.DeviceInfoResponse.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof (CoreMsg.CoreMsgResponse.DeviceInfoDebugTypeProxy))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class DeviceInfo : CoreMsgResponse {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DeviceInfoResponse> item;

        [DebuggerNonUserCode]
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (CoreMsg.CoreMsgResponse))]
        internal DeviceInfo(EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DeviceInfoResponse> item) : base(1) {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DeviceInfoResponse> Item {
          [DebuggerNonUserCode]
          get => item;
        }
      }

      /// <summary>
      /// Tag 2. It wraps a successful reply carrying a CoreMsg.BytesResponse.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof (CoreMsg.CoreMsgResponse.BytesDebugTypeProxy))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Bytes : CoreMsgResponse {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly EltaRio.CustomJsonConverter.OkResponse<CoreMsg.BytesResponse> item;

        [DebuggerNonUserCode]
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (CoreMsg.CoreMsgResponse))]
        internal Bytes(EltaRio.CustomJsonConverter.OkResponse<CoreMsg.BytesResponse> item) : base(2) {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
        [DebuggerNonUserCode]
        public EltaRio.CustomJsonConverter.OkResponse<CoreMsg.BytesResponse> Item {
          [DebuggerNonUserCode]
          get => item;
        }
      }

      /// <summary>
      /// Tag 3. It is one of the two failure cases: its payload is an ErrResponse whose error value
      /// is a plain string, not an OkResponse.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof (CoreMsgResponse.ErrorDebugTypeProxy))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Error : CoreMsgResponse {
        /// <summary>
        /// Because this field's type differs from the success cases, code that switches on the case
        /// must handle Error separately to reach the message text.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly EltaRio.CustomJsonConverter.ErrResponse<string> item;

        [DebuggerNonUserCode]
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (CoreMsgResponse))]
        internal Error(EltaRio.CustomJsonConverter.ErrResponse<string> item) : base(3) {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
        [DebuggerNonUserCode]
        public EltaRio.CustomJsonConverter.ErrResponse<string> Item {
          [DebuggerNonUserCode]
          get => item;
        }
      }

      /// <summary>
      /// Tag 4. It wraps a successful reply carrying a CoreMsg.BoolResponse.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof (CoreMsg.CoreMsgResponse.BoolDebugTypeProxy))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Bool : CoreMsgResponse {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly EltaRio.CustomJsonConverter.OkResponse<CoreMsg.BoolResponse> item;

        [DebuggerNonUserCode]
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (CoreMsg.CoreMsgResponse))]
        internal Bool(EltaRio.CustomJsonConverter.OkResponse<CoreMsg.BoolResponse> item) : base(4) {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
        [DebuggerNonUserCode]
        public EltaRio.CustomJsonConverter.OkResponse<CoreMsg.BoolResponse> Item {
          [DebuggerNonUserCode]
          get => item;
        }
      }

      /// <summary>
      /// Tag 5. This case class shares its name with CoreMsg.FeatureFlagResponse, so the payload
      /// type below is written with the CoreMsg prefix to name the outer type rather than this
      /// case.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof (CoreMsg.CoreMsgResponse.FeatureFlagResponseDebugTypeProxy))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class FeatureFlagResponse : CoreMsgResponse {
        /// <summary>
        /// The payload is an array of CoreMsg.FeatureFlagResponse, so a single reply can carry any
        /// number of flags, including none. Array equality and ordering are left to EqualsResponse
        /// and CompareResponse.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly EltaRio.CustomJsonConverter.OkResponse<CoreMsg.FeatureFlagResponse[]> item;

        [DebuggerNonUserCode]
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (CoreMsg.CoreMsgResponse))]
        internal FeatureFlagResponse(EltaRio.CustomJsonConverter.OkResponse<CoreMsg.FeatureFlagResponse[]> item) : base(5) {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
        [DebuggerNonUserCode]
        public EltaRio.CustomJsonConverter.OkResponse<CoreMsg.FeatureFlagResponse[]> Item {
          [DebuggerNonUserCode]
          get => item;
        }
      }

      /// <summary>
      /// Tag 6. It wraps a successful reply carrying a CoreMsg.DeviceGatewayUrlResponse.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof (CoreMsg.CoreMsgResponse.DeviceGatewayUrlDebugTypeProxy))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class DeviceGatewayUrl : CoreMsgResponse {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DeviceGatewayUrlResponse> item;

        [DebuggerNonUserCode]
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (CoreMsg.CoreMsgResponse))]
        internal DeviceGatewayUrl(EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DeviceGatewayUrlResponse> item) : base(6) {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 6, 0)]
        [DebuggerNonUserCode]
        public EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DeviceGatewayUrlResponse> Item {
          [DebuggerNonUserCode]
          get => item;
        }
      }

      /// <summary>
      /// Tag 7. It wraps a successful reply carrying a CoreMsg.FilePathResponse.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof (CoreMsg.CoreMsgResponse.FilePathDebugTypeProxy))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class FilePath : CoreMsgResponse {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly EltaRio.CustomJsonConverter.OkResponse<CoreMsg.FilePathResponse> item;

        [DebuggerNonUserCode]
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (CoreMsg.CoreMsgResponse))]
        internal FilePath(EltaRio.CustomJsonConverter.OkResponse<CoreMsg.FilePathResponse> item) : base(7) {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
        [DebuggerNonUserCode]
        public EltaRio.CustomJsonConverter.OkResponse<CoreMsg.FilePathResponse> Item {
          [DebuggerNonUserCode]
          get => item;
        }
      }

      /// <summary>
      /// Tag 8. It wraps a successful reply carrying a CoreMsg.ClientEnvironmentResponse.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof (CoreMsg.CoreMsgResponse.ClientEnvironmentDebugTypeProxy))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class ClientEnvironment : CoreMsgResponse {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly EltaRio.CustomJsonConverter.OkResponse<CoreMsg.ClientEnvironmentResponse> item;

        [DebuggerNonUserCode]
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (CoreMsg.CoreMsgResponse))]
        internal ClientEnvironment(EltaRio.CustomJsonConverter.OkResponse<CoreMsg.ClientEnvironmentResponse> item) : base(8) {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 8, 0)]
        [DebuggerNonUserCode]
        public EltaRio.CustomJsonConverter.OkResponse<CoreMsg.ClientEnvironmentResponse> Item {
          [DebuggerNonUserCode]
          get => item;
        }
      }

      /// <summary>
      /// Tag 9. It wraps a successful reply carrying a CoreMsg.SelectedCredentialIdResponse.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof (CoreMsg.CoreMsgResponse.SelectedCredentialIdDebugTypeProxy))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class SelectedCredentialId : CoreMsgResponse {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly EltaRio.CustomJsonConverter.OkResponse<CoreMsg.SelectedCredentialIdResponse> item;

        [DebuggerNonUserCode]
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (CoreMsg.CoreMsgResponse))]
        internal SelectedCredentialId(EltaRio.CustomJsonConverter.OkResponse<CoreMsg.SelectedCredentialIdResponse> item) : base(9) {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
        [DebuggerNonUserCode]
        public EltaRio.CustomJsonConverter.OkResponse<CoreMsg.SelectedCredentialIdResponse> Item {
          [DebuggerNonUserCode]
          get => item;
        }
      }

      /// <summary>
      /// Tag 10. Its payload type is spelled DuplicateCredentialBehaviorRespone, and references to
      /// it must use that exact spelling.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof (CoreMsg.CoreMsgResponse.DuplicateCredentialBehaviorDebugTypeProxy))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class DuplicateCredentialBehavior : CoreMsgResponse {
        /// <summary>
        /// The payload is an OkResponse over CoreMsg.DuplicateCredentialBehaviorRespone, and it
        /// follows the same tag-10 mapping used by the constructor and by Item.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DuplicateCredentialBehaviorRespone> item;

        [DebuggerNonUserCode]
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (CoreMsg.CoreMsgResponse))]
        internal DuplicateCredentialBehavior(EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DuplicateCredentialBehaviorRespone> item) : base(10) {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 10, 0)]
        [DebuggerNonUserCode]
        public EltaRio.CustomJsonConverter.OkResponse<CoreMsg.DuplicateCredentialBehaviorRespone> Item {
          [DebuggerNonUserCode]
          get => item;
        }
      }

      /// <summary>
      /// Tag 11. It is the success result of user verification, carrying a
      /// CoreMsg.VerifyUserResponse. Its failure counterpart is VerifyUserError, tag 13.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof (CoreMsgResponse.VerifyUserDebugTypeProxy))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class VerifyUser : CoreMsgResponse {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly EltaRio.CustomJsonConverter.OkResponse<CoreMsg.VerifyUserResponse> item;

        [DebuggerNonUserCode]
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (CoreMsg.CoreMsgResponse))]
        internal VerifyUser(EltaRio.CustomJsonConverter.OkResponse<CoreMsg.VerifyUserResponse> item) : base(11) {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 11, 0)]
        [DebuggerNonUserCode]
        public EltaRio.CustomJsonConverter.OkResponse<CoreMsg.VerifyUserResponse> Item {
          [DebuggerNonUserCode]
          get => item;
        }
      }

      /// <summary>
      /// Tag 12. It wraps a successful reply carrying a CoreMsg.VerifyPivPinResponse.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof (CoreMsg.CoreMsgResponse.VerifyPivPinDebugTypeProxy))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class VerifyPivPin : CoreMsgResponse {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly EltaRio.CustomJsonConverter.OkResponse<CoreMsg.VerifyPivPinResponse> item;

        [DebuggerNonUserCode]
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (CoreMsg.CoreMsgResponse))]
        internal VerifyPivPin(EltaRio.CustomJsonConverter.OkResponse<CoreMsg.VerifyPivPinResponse> item) : base(12) {
          this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 12, 0)]
        [DebuggerNonUserCode]
        public EltaRio.CustomJsonConverter.OkResponse<CoreMsg.VerifyPivPinResponse> Item {
          [DebuggerNonUserCode]
          get => item;
        }
      }

      /// <summary>
      /// Tag 13, the last and highest tag, so it sorts after every other case in CompareTo. It
      /// shares its name with CoreMsg.VerifyUserError, which is why the payload type is prefixed
      /// with CoreMsg.
      /// </summary>
      [Serializable]
      [SpecialName]
      [DebuggerTypeProxy(typeof (CoreMsg.CoreMsgResponse.VerifyUserErrorDebugTypeProxy))]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class VerifyUserError : CoreMsgResponse {
        /// <summary>
        /// Like Error, this case holds an ErrResponse, but its error value is the structured
        /// CoreMsg.VerifyUserError instead of a string. Callers therefore get typed failure details
        /// for verification.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly EltaRio.CustomJsonConverter.ErrResponse<CoreMsg.VerifyUserError> item;

        [DebuggerNonUserCode]
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof (CoreMsg.CoreMsgResponse))]
        internal VerifyUserError(EltaRio.CustomJsonConverter.ErrResponse<CoreMsg.VerifyUserError> item) : base(13) {
          this.item = item;
        }

        /// <summary>
        /// The second argument, 13, must stay in step with base(13) above. FSharp.Core reflection
        /// and the printed form match the case through this pairing.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 13, 0)]
        [DebuggerNonUserCode]
        public EltaRio.CustomJsonConverter.ErrResponse<CoreMsg.VerifyUserError> Item {
          [DebuggerNonUserCode]
          get => item;
        }
      }
    }
  }
}
