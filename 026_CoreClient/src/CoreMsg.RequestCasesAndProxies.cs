/*
 * Defines several cases of the CoreMsgRequest request union, plus a set of small proxy classes
 * that each wrap one existing case object. Each case here holds one typed request payload in a
 * read-only internal field and exposes it through Item. Each case passes a fixed integer tag to
 * the CoreMsgRequest base, and that tag equals the number in the case's CompilationMapping
 * attribute, so the two must be changed together. Each proxy stores one case instance and reads
 * that instance's internal item field every time its Item is read. The case constructors shown are
 * internal, so outside code cannot build these cases directly.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using static EltaRio.CustomJsonConverter;
using Microsoft.FSharp.Core;
using Newtonsoft.Json;

namespace CoreClient
{
    public static partial class CoreMsg
    {
        public partial class CoreMsgRequest : IEquatable<CoreMsgRequest>, IStructuralEquatable
        {
            public partial class ModernWDLEnroll : CoreMsgRequest
            {
                /// <summary>
                /// Exposes the case payload. The FSharp.Core mapping marks this as field 0 of case
                /// 31, which places it just before the cases below, numbered 32 to 35.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 31, 0)] 
                public CoreMsg.ModernWDLEnrollRequest Item => item;
            }
            /// <summary>
            /// The debugger shows the string returned by __DebugDisplay() for this case, and the nq
            /// specifier drops the surrounding quotes.
            /// </summary>
            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            public class ModernWDLUpdatePIN : CoreMsgRequest
            {
                /// <summary>
                /// Hidden from the debugger's variable view, so the payload appears only once,
                /// through the Item property.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal readonly CoreMsg.ModernWDLUpdatePINRequest item;

                /// <summary>
                /// DynamicDependency tells the trimmer to keep CoreMsgRequest's public and
                /// non-public fields and properties whenever this constructor is kept. The
                /// constructor passes tag 32 to the base, which must match the 32 in the mapping on
                /// Item.
                /// </summary>
                [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                internal ModernWDLUpdatePIN(CoreMsg.ModernWDLUpdatePINRequest item) : base(32) {this.item = item;}
                /// <summary>
                /// Read-only view of the stored payload. The 0 in the mapping is the field index
                /// within case 32, and this case has only that one field.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 32, 0)] 
                public CoreMsg.ModernWDLUpdatePINRequest Item => item;
            }
            /// <summary>
            /// The same layout as ModernWDLUpdatePIN, one payload field behind Item, here with tag
            /// 33.
            /// </summary>
            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            public class ModernWDLFactoryReset : CoreMsgRequest
            {
                /// <summary>
                /// Assigned once in the constructor and never reassigned, because the field is
                /// readonly.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal readonly CoreMsg.ModernWDLFactoryResetRequest item;

                /// <summary>
                /// Base tag 33 identifies this case. The tag passed to the base here must stay
                /// equal to the mapping number on Item.
                /// </summary>
                [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                internal ModernWDLFactoryReset(CoreMsg.ModernWDLFactoryResetRequest item) : base(33) {this.item = item;}
                /// <summary>
                /// Field 0 of case 33, which returns the factory-reset request stored at
                /// construction.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 33, 0)] 
                public CoreMsg.ModernWDLFactoryResetRequest Item => item;
            }
            /// <summary>
            /// A case with tag 34 that carries a CreateCredentialV2Request.
            /// </summary>
            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            public class CreateCredentialV2 : CoreMsgRequest
            {
                /// <summary>
                /// Not browsable in the debugger, and exposed publicly only through Item.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal readonly CoreMsg.CreateCredentialV2Request item;

                /// <summary>
                /// Keeps the base type's fields and properties through trimming, and hands tag 34
                /// to the CoreMsgRequest constructor before the payload is stored.
                /// </summary>
                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                internal CreateCredentialV2(CoreMsg.CreateCredentialV2Request item) : base(34) {this.item = item;}
                /// <summary>
                /// Mapping (Field, 34, 0) ties this property to the first field of case 34.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 34, 0)] 
                public CoreMsg.CreateCredentialV2Request Item => item;
            }
            /// <summary>
            /// The last case in this part, with tag 35, carrying a DeleteAllProfilesRequest.
            /// </summary>
            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            public class DeleteAllProfiles : CoreMsgRequest
            {
                /// <summary>
                /// Payload for case 35, set only by the internal constructor.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal readonly CoreMsg.DeleteAllProfilesRequest item;

                /// <summary>
                /// Passes 35 to the base. If the two numbers diverge, the tag and the mapping on
                /// Item would name different cases.
                /// </summary>
                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                internal DeleteAllProfiles(CoreMsg.DeleteAllProfilesRequest item) : base(35) {this.item = item;}
                /// <summary>
                /// Returns the payload of case 35 as field index 0.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 35, 0)] 
                public CoreMsg.DeleteAllProfilesRequest Item => item;
            }
            /// <summary>
            /// Wraps one CreateProfile case and re-exposes its payload. Its mapping number 2
            /// matches that case's position in the union.
            /// </summary>
            internal class CreateProfileProxy
            {
                /// <summary>
                /// The wrapped case. It is hidden in the debugger so that only Item shows.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal CoreMsg.CoreMsgRequest.CreateProfile _obj;

                /// <summary>
                /// Stores the given case reference as passed. The constructor is public, but the
                /// class itself is internal.
                /// </summary>
                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                public CreateProfileProxy(CoreMsg.CoreMsgRequest.CreateProfile obj) {_obj = obj;}
                /// <summary>
                /// Reads the case's internal item field on every access, so the value comes from
                /// the wrapped object and not from the proxy.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 2, 0)] 
                public CoreMsg.CreateProfileRequest Item => _obj.item;
            }
            /// <summary>
            /// Proxy over the DeleteProfileV2 case, which is case 3.
            /// </summary>
            internal class DeleteProfileV2Proxy
            {
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal CoreMsg.CoreMsgRequest.DeleteProfileV2 _obj;

                /// <summary>
                /// Keeps CoreMsgRequest's members through trimming while this constructor is kept,
                /// and records the case to be read later.
                /// </summary>
                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                public DeleteProfileV2Proxy(CoreMsg.CoreMsgRequest.DeleteProfileV2 obj) {_obj = obj;}
                /// <summary>
                /// The payload type is DeleteProfileRequest even though the case is named
                /// DeleteProfileV2. Item returns whatever that case holds.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 3, 0)] 
                public CoreMsg.DeleteProfileRequest Item => _obj.item;
            }
            /// <summary>
            /// Proxy over the CredentialBind case, which is case 4.
            /// </summary>
            internal class CredentialBindProxy
            {
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal CoreMsg.CoreMsgRequest.CredentialBind _obj;

                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                public CredentialBindProxy(CoreMsg.CoreMsgRequest.CredentialBind obj) {_obj = obj;}
                /// <summary>
                /// Field 0 of case 4, read from the wrapped CredentialBind object.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 4, 0)] 
                public CoreMsg.CredentialBindRequest Item => _obj.item;
            }
            /// <summary>
            /// Proxy over the ExportV2 case, which is case 5.
            /// </summary>
            internal class ExportV2Proxy
            {
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal CoreMsg.CoreMsgRequest.ExportV2 _obj;

                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                public ExportV2Proxy(CoreMsg.CoreMsgRequest.ExportV2 obj) {_obj = obj;}
                /// <summary>
                /// This case carries an ExportRequest rather than a type with a V2 suffix, so
                /// Item's type follows the payload and not the case name.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 5, 0)] 
                public CoreMsg.ExportRequest Item => _obj.item;
            }
            /// <summary>
            /// Proxy over the HandleUrl case, which is case 6. Numbering jumps from 6 to 9 in this
            /// file because the cases in between have no proxy here.
            /// </summary>
            internal class HandleUrlProxy
            {
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal CoreMsg.CoreMsgRequest.HandleUrl _obj;

                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                public HandleUrlProxy(CoreMsg.CoreMsgRequest.HandleUrl obj) {_obj = obj;}
                /// <summary>
                /// Returns the HandleUrlRequest held by the wrapped case.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 6, 0)] 
                public CoreMsg.HandleUrlRequest Item => _obj.item;
            }
            /// <summary>
            /// Proxy for DlEnroll, which is case 9.
            /// </summary>
            internal class DlEnrollProxy
            {
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal CoreMsg.CoreMsgRequest.DlEnroll _obj;

                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                public DlEnrollProxy(CoreMsg.CoreMsgRequest.DlEnroll obj) {_obj = obj;}
                /// <summary>
                /// Field 0 of case 9, read directly from _obj.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 9, 0)] 
                public CoreMsg.DlEnrollRequest Item => _obj.item;
            }
            /// <summary>
            /// Proxy for DlUnenroll, which is case 10.
            /// </summary>
            internal class DlUnenrollProxy
            {
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal CoreMsg.CoreMsgRequest.DlUnenroll _obj;

                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                public DlUnenrollProxy(CoreMsg.CoreMsgRequest.DlUnenroll obj) {_obj = obj;}
                /// <summary>
                /// Returns the DlUnenrollRequest stored in the wrapped case.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 10, 0)] 
                public CoreMsg.DlUnenrollRequest Item => _obj.item;
            }
            /// <summary>
            /// Proxy for DlSetRecoveryKeys, which is case 11.
            /// </summary>
            internal class DlSetRecoveryKeysProxy
            {
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal CoreMsg.CoreMsgRequest.DlSetRecoveryKeys _obj;

                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                public DlSetRecoveryKeysProxy(CoreMsg.CoreMsgRequest.DlSetRecoveryKeys obj) {_obj = obj;}
                /// <summary>
                /// Case 11's single field, reached through the wrapped object's internal item.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 11, 0)] 
                public CoreMsg.DlSetRecoveryKeysRequest Item => _obj.item;
            }
            /// <summary>
            /// Proxy for CreatePgpKeyV2, which is case 15.
            /// </summary>
            internal class CreatePgpKeyV2Proxy
            {
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal CoreMsg.CoreMsgRequest.CreatePgpKeyV2 _obj;

                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                public CreatePgpKeyV2Proxy(CoreMsg.CoreMsgRequest.CreatePgpKeyV2 obj) {_obj = obj;}
                /// <summary>
                /// As with ExportV2, the payload type, CreatePgpKeyRequest, drops the V2 suffix of
                /// the case name.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 15, 0)] 
                public CoreMsg.CreatePgpKeyRequest Item => _obj.item;
            }
            /// <summary>
            /// Proxy for DeletePgpKey, which is case 16.
            /// </summary>
            internal class DeletePgpKeyProxy
            {
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal CoreMsg.CoreMsgRequest.DeletePgpKey _obj;

                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                public DeletePgpKeyProxy(CoreMsg.CoreMsgRequest.DeletePgpKey obj) {_obj = obj;}
                /// <summary>
                /// Field 0 of case 16.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 16, 0)] 
                public CoreMsg.DeletePgpKeyRequest Item => _obj.item;
            }
            /// <summary>
            /// Proxy for ConfigureGit, which is case 17.
            /// </summary>
            internal class ConfigureGitProxy
            {
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal CoreMsg.CoreMsgRequest.ConfigureGit _obj;

                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                public ConfigureGitProxy(CoreMsg.CoreMsgRequest.ConfigureGit obj) {_obj = obj;}
                /// <summary>
                /// Returns the ConfigureGitRequest held by the wrapped case.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 17, 0)] 
                public CoreMsg.ConfigureGitRequest Item => _obj.item;
            }
            /// <summary>
            /// Proxy for Listen, which is case 18.
            /// </summary>
            internal class ListenProxy
            {
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal CoreMsg.CoreMsgRequest.Listen _obj;

                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                public ListenProxy(CoreMsg.CoreMsgRequest.Listen obj) {_obj = obj;}
                /// <summary>
                /// Field 0 of case 18, read from _obj on each access.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 18, 0)] 
                public CoreMsg.ListenRequest Item => _obj.item;
            }
            /// <summary>
            /// Proxy for AllEntitlementsV2, which is case 19.
            /// </summary>
            internal class AllEntitlementsV2Proxy
            {
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal CoreMsg.CoreMsgRequest.AllEntitlementsV2 _obj;

                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                public AllEntitlementsV2Proxy(CoreMsg.CoreMsgRequest.AllEntitlementsV2 obj) {_obj = obj;}
                /// <summary>
                /// Returns the AllEntitlementsV2Request stored in the wrapped case.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 19, 0)] 
                public CoreMsg.AllEntitlementsV2Request Item => _obj.item;
            }
            /// <summary>
            /// Proxy for UpdateAllCredentialInfo, which is case 20.
            /// </summary>
            internal class UpdateAllCredentialInfoProxy
            {
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal CoreMsg.CoreMsgRequest.UpdateAllCredentialInfo _obj;

                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                public UpdateAllCredentialInfoProxy(CoreMsg.CoreMsgRequest.UpdateAllCredentialInfo obj) {_obj = obj;}
                /// <summary>
                /// Field 0 of case 20.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 20, 0)] 
                public CoreMsg.UpdateAllCredentialInfoRequest Item => _obj.item;
            }
            /// <summary>
            /// Proxy for MigrateDatabase, which is case 21.
            /// </summary>
            internal class MigrateDatabaseProxy
            {
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal CoreMsg.CoreMsgRequest.MigrateDatabase _obj;

                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                public MigrateDatabaseProxy(CoreMsg.CoreMsgRequest.MigrateDatabase obj) {_obj = obj;}
                /// <summary>
                /// Returns the MigrateDatabaseRequest held by the wrapped case.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 21, 0)] 
                public CoreMsg.MigrateDatabaseRequest Item => _obj.item;
            }
            /// <summary>
            /// Proxy for SecureFleetDeleteCredential, which is case 24.
            /// </summary>
            internal class SecureFleetDeleteCredentialProxy
            {
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal CoreMsg.CoreMsgRequest.SecureFleetDeleteCredential _obj;

                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                public SecureFleetDeleteCredentialProxy(CoreMsg.CoreMsgRequest.SecureFleetDeleteCredential obj) {_obj = obj;}
                /// <summary>
                /// Field 0 of case 24, read through the wrapped object's internal item.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 24, 0)] 
                public CoreMsg.SecureFleetDeleteCredentialRequest Item => _obj.item;
            }
            internal partial class DeleteCredentialProxy
            {
                /// <summary>
                /// The DeleteCredential case this proxy wraps. It is hidden from the debugger's
                /// member list.
                /// </summary>
                [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
                internal CoreMsg.CoreMsgRequest.DeleteCredential _obj;

                /// <summary>
                /// Stores the DeleteCredential case reference for later reads. Trimming keeps
                /// CoreMsgRequest's fields and properties as long as this constructor is kept.
                /// </summary>
                [DynamicDependencyAttribute(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
                [DebuggerNonUserCode]
                public DeleteCredentialProxy(CoreMsg.CoreMsgRequest.DeleteCredential obj) {_obj = obj;}
            }
        }
    }
}
