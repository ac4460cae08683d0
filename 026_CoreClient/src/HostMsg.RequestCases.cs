/*
 * Defines the payload-carrying cases of the HostMsgRequest union as nested subclasses, most of
 * which hold exactly one request record in a readonly field and expose it through a read-only Item
 * property. A case's constructor passes a fixed integer tag to the HostMsgRequest base
 * constructor, and the first number in the CompilationMapping attribute on Item repeats that tag,
 * so FSharp.Core reflection can match the property to its case. Constructors are internal, so
 * cases can only be built from inside the assembly. The subclasses hold no other state, and none
 * of the code here changes a payload after construction.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;


namespace CoreClient
{
  public static partial class HostMsg
  {
    public partial class HostMsgRequest : System.IEquatable<HostMsgRequest>, System.Collections.IStructuralEquatable, System.IComparable<HostMsgRequest>, System.IComparable, System.Collections.IStructuralComparable
    {
      public partial class NotImplemented : HostMsgRequest
      {
        /// <summary>
        /// Item returns the string payload of NotImplemented; the mapping marks it as field 0 of
        /// case 0, which is how FSharp.Core reflection such as FSharpValue.GetUnionFields finds the
        /// case's fields.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public string Item { [DebuggerNonUserCode] get => this.item; }
      }

      /// <summary>
      /// The DebuggerDisplay string calls __DebugDisplay() on the instance, and the nq specifier
      /// shows its result without surrounding quotes; the other case classes use the same attribute
      /// set.
      /// </summary>
      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class DeleteKey : HostMsgRequest
      {
        /// <summary>
        /// DynamicDependency tells the IL trimmer to keep the public and non-public fields and
        /// properties of HostMsgRequest whenever this constructor is kept, so reflection over the
        /// base still finds them in a trimmed build.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal DeleteKey(HostMsg.DeleteKeyRequest item) : base(1)
        {
          // There is no null check, so a null payload is stored as given and Item later returns
          // null.
          this.item = item;
        }

        /// <summary>
        /// Hiding the raw field keeps the debugger from showing the payload twice, once here and
        /// once through Item.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.DeleteKeyRequest item;
        /// <summary>
        /// The first argument, 1, must equal the tag passed to base(1), and the second, 0, is the
        /// payload's position within the case; if one is changed without the other, reflection ties
        /// Item to the wrong case.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public HostMsg.DeleteKeyRequest Item { [DebuggerNonUserCode] get => this.item; }
      }

      /// <summary>
      /// DeleteCerts follows the same pattern as DeleteKey but with tag 2 and a DeleteCertsRequest
      /// payload.
      /// </summary>
      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class DeleteCerts : HostMsgRequest
      {
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal DeleteCerts(HostMsg.DeleteCertsRequest item) : base(2)
        {
          // The field is readonly, so this constructor is the only place it can be assigned; later
          // code can read the payload but cannot swap it for another.
          this.item = item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.DeleteCertsRequest item;
        /// <summary>
        /// Case number 2 here matches base(2) in the constructor above.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
        [DebuggerNonUserCode]
        public HostMsg.DeleteCertsRequest Item { [DebuggerNonUserCode] get => this.item; }
      }

      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Ask : HostMsgRequest
      {
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal Ask(HostMsg.AskRequest item) : base(3)
        {
          this.item = item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.AskRequest item;
        /// <summary>
        /// Field index 0 with case 3: Ask carries a single AskRequest and nothing else.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
        [DebuggerNonUserCode]
        public HostMsg.AskRequest Item { [DebuggerNonUserCode] get => this.item; }
      }

      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class VerifyUser : HostMsgRequest
      {
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal VerifyUser(HostMsg.VerifyUserRequest item) : base(4)
        {
          // Stores the VerifyUserRequest unchanged; the class adds no validation, so any checks on
          // it must happen before construction.
          this.item = item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.VerifyUserRequest item;
        [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
        [DebuggerNonUserCode]
        public HostMsg.VerifyUserRequest Item { [DebuggerNonUserCode] get => this.item; }
      }

      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class VerifyPivPin : HostMsgRequest
      {
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal VerifyPivPin(HostMsg.VerifyPivPinRequest item) : base(5)
        {
          this.item = item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.VerifyPivPinRequest item;
        /// <summary>
        /// Worked match: base(5) in the constructor and case 5 here both refer to VerifyPivPin.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
        [DebuggerNonUserCode]
        public HostMsg.VerifyPivPinRequest Item { [DebuggerNonUserCode] get => this.item; }
      }

      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Log : HostMsgRequest
      {
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal Log(HostMsg.LogRequest item) : base(8)
        {
          this.item = item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.LogRequest item;
        /// <summary>
        /// Case 8, field 0: the mapping for Log's single LogRequest payload, in step with base(8).
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 8, 0)]
        [DebuggerNonUserCode]
        public HostMsg.LogRequest Item { [DebuggerNonUserCode] get => this.item; }
      }

      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class GetCert : HostMsgRequest
      {
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal GetCert(HostMsg.GetCertRequest item) : base(9)
        {
          this.item = item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.GetCertRequest item;
        [CompilationMapping(SourceConstructFlags.Field, 9, 0)]
        [DebuggerNonUserCode]
        public HostMsg.GetCertRequest Item { [DebuggerNonUserCode] get => this.item; }
      }

      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class PutCert : HostMsgRequest
      {
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal PutCert(HostMsg.PutCertRequest item) : base(10)
        {
          this.item = item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.PutCertRequest item;
        /// <summary>
        /// Both the case number 10 here and base(10) have to change together if the PutCert tag is
        /// ever moved.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 10, 0)]
        [DebuggerNonUserCode]
        public HostMsg.PutCertRequest Item { [DebuggerNonUserCode] get => this.item; }
      }

      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class AuthenticationPrompt : HostMsgRequest
      {
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal AuthenticationPrompt(HostMsg.AuthenticationPromptRequest item) : base(11)
        {
          this.item = item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.AuthenticationPromptRequest item;
        [CompilationMapping(SourceConstructFlags.Field, 11, 0)]
        [DebuggerNonUserCode]
        public HostMsg.AuthenticationPromptRequest Item { [DebuggerNonUserCode] get => this.item; }
      }

      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class GetFilePath : HostMsgRequest
      {
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal GetFilePath(HostMsg.GetFilePath item) : base(12)
        {
          this.item = item;
        }

        /// <summary>
        /// Holds the HostMsg.GetFilePath payload, not an instance of this case class, even though
        /// both types are named GetFilePath.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.GetFilePath item;
        /// <summary>
        /// Case 12, field 0, matching base(12); the property type is again the qualified outer
        /// HostMsg.GetFilePath.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 12, 0)]
        [DebuggerNonUserCode]
        public HostMsg.GetFilePath Item { [DebuggerNonUserCode] get => this.item; }
      }

      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Sign : HostMsgRequest
      {
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal Sign(HostMsg.SignRequest item) : base(13)
        {
          this.item = item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.SignRequest item;
        /// <summary>
        /// Ties Item to case 13, the same tag as base(13) in Sign's constructor.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 13, 0)]
        [DebuggerNonUserCode]
        public HostMsg.SignRequest Item { [DebuggerNonUserCode] get => this.item; }
      }

      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Encrypt : HostMsgRequest
      {
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal Encrypt(HostMsg.EncryptRequest item) : base(14)
        {
          this.item = item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.EncryptRequest item;
        [CompilationMapping(SourceConstructFlags.Field, 14, 0)]
        [DebuggerNonUserCode]
        public HostMsg.EncryptRequest Item { [DebuggerNonUserCode] get => this.item; }
      }

      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Decrypt : HostMsgRequest
      {
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal Decrypt(HostMsg.DecryptRequest item) : base(15)
        {
          this.item = item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.DecryptRequest item;
        /// <summary>
        /// Case 15 here must stay equal to the tag passed to base(15).
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 15, 0)]
        [DebuggerNonUserCode]
        public HostMsg.DecryptRequest Item { [DebuggerNonUserCode] get => this.item; }
      }

      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class NewKey : HostMsgRequest
      {
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal NewKey(HostMsg.NewKeyRequest item) : base(16)
        {
          this.item = item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.NewKeyRequest item;
        /// <summary>
        /// Field 0 of case 16; NewKey has only this one field.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 16, 0)]
        [DebuggerNonUserCode]
        public HostMsg.NewKeyRequest Item { [DebuggerNonUserCode] get => this.item; }
      }

      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class PublicKey : HostMsgRequest
      {
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal PublicKey(HostMsg.PublicKeyRequest item) : base(17)
        {
          this.item = item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.PublicKeyRequest item;
        /// <summary>
        /// Case 17 matches base(17).
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 17, 0)]
        [DebuggerNonUserCode]
        public HostMsg.PublicKeyRequest Item { [DebuggerNonUserCode] get => this.item; }
      }

      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class ImportStarted : HostMsgRequest
      {
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal ImportStarted(HostMsg.ImportStartedRequest item) : base(18)
        {
          this.item = item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.ImportStartedRequest item;
        /// <summary>
        /// Case 18 matches base(18); Item is read-only and returns the stored ImportStartedRequest.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 18, 0)]
        [DebuggerNonUserCode]
        public HostMsg.ImportStartedRequest Item { [DebuggerNonUserCode] get => this.item; }
      }

      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class ImportManifestReceived : HostMsgRequest
      {
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal ImportManifestReceived(HostMsg.ImportManifestReceivedRequest item) : base(19)
        {
          this.item = item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.ImportManifestReceivedRequest item;
        /// <summary>
        /// Case 19, field 0, matching base(19).
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 19, 0)]
        [DebuggerNonUserCode]
        public HostMsg.ImportManifestReceivedRequest Item { [DebuggerNonUserCode] get => this.item; }
      }

      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class ImportRequestsToSign : HostMsgRequest
      {
        [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(HostMsgRequest))]
        [DebuggerNonUserCode]
        internal ImportRequestsToSign(HostMsg.ImportRequestsToSignRequest item) : base(20)
        {
          this.item = item;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.ImportRequestsToSignRequest item;
        /// <summary>
        /// Case 20, field 0; it must move together with base(20) if the tag is renumbered.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 20, 0)]
        [DebuggerNonUserCode]
        public HostMsg.ImportRequestsToSignRequest Item { [DebuggerNonUserCode] get => this.item; }
      }

      [System.Serializable]
      [SpecialName]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      public partial class ImportReceivedSigned : HostMsgRequest
      {
        /// <summary>
        /// Readonly payload of the ImportReceivedSigned case, hidden from the debugger in the same
        /// way as the other cases' fields.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly HostMsg.ImportReceivedSignedRequest item;
      }
    }
  }
}
