/*
 * Gives the CoreMsgRequest tagged union its equality rules, and declares three of its case classes
 * that each wrap one request payload. Two requests are equal only when both are CoreMsgRequest
 * instances with the same tag. For the tags listed in the switches, their wrapped payloads must
 * also compare equal. The object-typed overloads narrow the argument with an `as` cast and forward
 * to the typed overloads. The comparer overload passes its IEqualityComparer down into each
 * payload's own Equals, while the plain overload calls the payload's one-argument Equals. Each
 * case class stores its payload in a readonly field set by an internal constructor, which hands
 * the case's tag number to the base class, and that number is what equality checks first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace CoreClient
{
  public static partial class CoreMsg
  {
    public partial class CoreMsgRequest : IEquatable<CoreMsgRequest>, IStructuralEquatable
    {
      /// <summary>
      /// Structural equality used through IStructuralEquatable: the same tag-then-payload walk as
      /// the plain Equals overload, but the supplied comparer is forwarded into every payload
      /// comparison, so the caller decides how nested values are matched.
      /// </summary>
      public bool Equals(CoreMsgRequest obj, IEqualityComparer comp)
      {
        // A null argument is never equal to an instance, so it returns false without looking at
        // tags.
        if (obj != null)
        {
          // Reads the raw tag fields of both sides, so a mismatch is found before any cast. For
          // example, a CreateProfile (tag 2) against a DeleteProfileV2 (tag 3) returns false here.
          int num = this._tag;
          int num2 = obj._tag;
          // Once this check passes, both objects carry the same tag, and each case below casts
          // both sides to the one subclass that tag selects; the casts depend on this order.
          if (num != num2)
          {
            return false;
          }
          // Only the tags listed here have their payloads compared. Any other tag falls through to
          // return true once the tags match, so two such requests are equal by tag alone.
          switch (this.Tag)
          {
              // Two CreateProfile requests, both tag 2, are equal exactly when their
              // CreateProfileRequest payloads are equal under the given comparer.
              case 2:
              {
                  CreateProfile createProfile = (CreateProfile)this;
                  CreateProfile createProfile2 = (CreateProfile)obj;
                  // The payload is read from the internal readonly field rather than the public
                  // Item property; both return the same reference for this case.
                  CreateProfileRequest item = createProfile.item;
                  CreateProfileRequest item2 = createProfile2.item;
                  // Forwards the caller's comparer, so equality of the nested request follows the
                  // same rules as the outer comparison.
                  return item.Equals(item2, comp);
              }
              // Tag 3 matches the base(3) call in the DeleteProfileV2 constructor below, which is
              // what ties this case label to that subclass.
              case 3:
              {
                  DeleteProfileV2 deleteProfileV = (DeleteProfileV2)this;
                  DeleteProfileV2 deleteProfileV2 = (DeleteProfileV2)obj;
                  DeleteProfileRequest item3 = deleteProfileV.item;
                  DeleteProfileRequest item4 = deleteProfileV2.item;
                  return item3.Equals(item4, comp);
              }
              // Tag 4 matches the base(4) call in the CredentialBind constructor below.
              case 4:
              {
                  CredentialBind credentialBind = (CredentialBind)this;
                  CredentialBind credentialBind2 = (CredentialBind)obj;
                  CredentialBindRequest item5 = credentialBind.item;
                  CredentialBindRequest item6 = credentialBind2.item;
                  return item5.Equals(item6, comp);
              }
              case 5:
              {
                  ExportV2 exportV = (ExportV2)this;
                  ExportV2 exportV2 = (ExportV2)obj;
                  ExportRequest item7 = exportV.item;
                  ExportRequest item8 = exportV2.item;
                  return item7.Equals(item8, comp);
              }
              case 6:
              {
                  HandleUrl handleUrl = (HandleUrl)this;
                  HandleUrl handleUrl2 = (HandleUrl)obj;
                  HandleUrlRequest item9 = handleUrl.item;
                  HandleUrlRequest item10 = handleUrl2.item;
                  return item9.Equals(item10, comp);
              }
              case 9:
              {
                  DlEnroll dlEnroll = (DlEnroll)this;
                  DlEnroll dlEnroll2 = (DlEnroll)obj;
                  DlEnrollRequest item11 = dlEnroll.item;
                  DlEnrollRequest item12 = dlEnroll2.item;
                  return item11.Equals(item12, comp);
              }
              case 10:
              {
                  DlUnenroll dlUnenroll = (DlUnenroll)this;
                  DlUnenroll dlUnenroll2 = (DlUnenroll)obj;
                  DlUnenrollRequest item13 = dlUnenroll.item;
                  DlUnenrollRequest item14 = dlUnenroll2.item;
                  return item13.Equals(item14, comp);
              }
              case 11:
              {
                  DlSetRecoveryKeys dlSetRecoveryKeys = (DlSetRecoveryKeys)this;
                  DlSetRecoveryKeys dlSetRecoveryKeys2 = (DlSetRecoveryKeys)obj;
                  DlSetRecoveryKeysRequest item15 = dlSetRecoveryKeys.item;
                  DlSetRecoveryKeysRequest item16 = dlSetRecoveryKeys2.item;
                  return item15.Equals(item16, comp);
              }
              case 15:
              {
                  CreatePgpKeyV2 createPgpKeyV = (CreatePgpKeyV2)this;
                  CreatePgpKeyV2 createPgpKeyV2 = (CreatePgpKeyV2)obj;
                  CreatePgpKeyRequest item17 = createPgpKeyV.item;
                  CreatePgpKeyRequest item18 = createPgpKeyV2.item;
                  return item17.Equals(item18, comp);
              }
              case 16:
              {
                  DeletePgpKey deletePgpKey = (DeletePgpKey)this;
                  DeletePgpKey deletePgpKey2 = (DeletePgpKey)obj;
                  DeletePgpKeyRequest item19 = deletePgpKey.item;
                  DeletePgpKeyRequest item20 = deletePgpKey2.item;
                  return item19.Equals(item20, comp);
              }
              case 17:
              {
                  ConfigureGit configureGit = (ConfigureGit)this;
                  ConfigureGit configureGit2 = (ConfigureGit)obj;
                  ConfigureGitRequest item21 = configureGit.item;
                  ConfigureGitRequest item22 = configureGit2.item;
                  return item21.Equals(item22, comp);
              }
              case 18:
              {
                  Listen listen = (Listen)this;
                  Listen listen2 = (Listen)obj;
                  ListenRequest item23 = listen.item;
                  ListenRequest item24 = listen2.item;
                  return item23.Equals(item24, comp);
              }
              case 19:
              {
                  AllEntitlementsV2 allEntitlementsV = (AllEntitlementsV2)this;
                  AllEntitlementsV2 allEntitlementsV2 = (AllEntitlementsV2)obj;
                  AllEntitlementsV2Request item25 = allEntitlementsV.item;
                  AllEntitlementsV2Request item26 = allEntitlementsV2.item;
                  return item25.Equals(item26, comp);
              }
              case 20:
              {
                  UpdateAllCredentialInfo updateAllCredentialInfo = (UpdateAllCredentialInfo)this;
                  UpdateAllCredentialInfo updateAllCredentialInfo2 = (UpdateAllCredentialInfo)obj;
                  UpdateAllCredentialInfoRequest item27 = updateAllCredentialInfo.item;
                  UpdateAllCredentialInfoRequest item28 = updateAllCredentialInfo2.item;
                  return item27.Equals(item28, comp);
              }
              case 21:
              {
                  MigrateDatabase migrateDatabase = (MigrateDatabase)this;
                  MigrateDatabase migrateDatabase2 = (MigrateDatabase)obj;
                  MigrateDatabaseRequest item29 = migrateDatabase.item;
                  MigrateDatabaseRequest item30 = migrateDatabase2.item;
                  return item29.Equals(item30, comp);
              }
              // The tag numbers skip values such as 22, 23 and 25; those tags reach the final
              // return true, not a case here.
              case 24:
              {
                  SecureFleetDeleteCredential secureFleetDeleteCredential = (SecureFleetDeleteCredential)this;
                  SecureFleetDeleteCredential secureFleetDeleteCredential2 = (SecureFleetDeleteCredential)obj;
                  SecureFleetDeleteCredentialRequest item31 = secureFleetDeleteCredential.item;
                  SecureFleetDeleteCredentialRequest item32 = secureFleetDeleteCredential2.item;
                  return item31.Equals(item32, comp);
              }
              case 26:
              {
                  DeleteCredential deleteCredential = (DeleteCredential)this;
                  DeleteCredential deleteCredential2 = (DeleteCredential)obj;
                  DeleteCredentialRequest item33 = deleteCredential.item;
                  DeleteCredentialRequest item34 = deleteCredential2.item;
                  return item33.Equals(item34, comp);
              }
              case 27:
              {
                  TestLayeredAuth testLayeredAuth = (TestLayeredAuth)this;
                  TestLayeredAuth testLayeredAuth2 = (TestLayeredAuth)obj;
                  TestLayeredAuthRequest item35 = testLayeredAuth.item;
                  TestLayeredAuthRequest item36 = testLayeredAuth2.item;
                  return item35.Equals(item36, comp);
              }
              case 28:
              {
                  LayeredAuthReplyResponse layeredAuthReplyResponse = (LayeredAuthReplyResponse)this;
                  LayeredAuthReplyResponse layeredAuthReplyResponse2 = (LayeredAuthReplyResponse)obj;
                  LayeredAuthReplyRequest item37 = layeredAuthReplyResponse.item;
                  LayeredAuthReplyRequest item38 = layeredAuthReplyResponse2.item;
                  return item37.Equals(item38, comp);
              }
              case 30:
              {
                  ExportV3 exportV3 = (ExportV3)this;
                  ExportV3 exportV4 = (ExportV3)obj;
                  ExportV3Request item39 = exportV3.item;
                  ExportV3Request item40 = exportV4.item;
                  return item39.Equals(item40, comp);
              }
              case 31:
              {
                  ModernWDLEnroll modernWDLEnroll = (ModernWDLEnroll)this;
                  ModernWDLEnroll modernWDLEnroll2 = (ModernWDLEnroll)obj;
                  ModernWDLEnrollRequest item41 = modernWDLEnroll.item;
                  ModernWDLEnrollRequest item42 = modernWDLEnroll2.item;
                  return item41.Equals(item42, comp);
              }
              case 32:
              {
                  ModernWDLUpdatePIN modernWDLUpdatePIN = (ModernWDLUpdatePIN)this;
                  ModernWDLUpdatePIN modernWDLUpdatePIN2 = (ModernWDLUpdatePIN)obj;
                  ModernWDLUpdatePINRequest item43 = modernWDLUpdatePIN.item;
                  ModernWDLUpdatePINRequest item44 = modernWDLUpdatePIN2.item;
                  return item43.Equals(item44, comp);
              }
              case 33:
              {
                  ModernWDLFactoryReset modernWDLFactoryReset = (ModernWDLFactoryReset)this;
                  ModernWDLFactoryReset modernWDLFactoryReset2 = (ModernWDLFactoryReset)obj;
                  ModernWDLFactoryResetRequest item45 = modernWDLFactoryReset.item;
                  ModernWDLFactoryResetRequest item46 = modernWDLFactoryReset2.item;
                  return item45.Equals(item46, comp);
              }
              case 34:
              {
                  CreateCredentialV2 createCredentialV = (CreateCredentialV2)this;
                  CreateCredentialV2 createCredentialV2 = (CreateCredentialV2)obj;
                  CreateCredentialV2Request item47 = createCredentialV.item;
                  CreateCredentialV2Request item48 = createCredentialV2.item;
                  return item47.Equals(item48, comp);
              }
              case 35:
              {
                  DeleteAllProfiles deleteAllProfiles = (DeleteAllProfiles)this;
                  DeleteAllProfiles deleteAllProfiles2 = (DeleteAllProfiles)obj;
                  DeleteAllProfilesRequest item49 = deleteAllProfiles.item;
                  DeleteAllProfilesRequest item50 = deleteAllProfiles2.item;
                  // The last listed case compares the DeleteAllProfilesRequest payloads; every
                  // case returns directly, so no case falls through to the next.
                  return item49.Equals(item50, comp);
              }
          }
          // Reached only for a non-null argument with a matching tag that has no case above; for
          // example two requests that both carry tag 0 are reported equal.
          return true;
        }
        // Reached only when the argument was null.
        return false;
      }

      /// <summary>
      /// Entry point for callers that hold an untyped object, such as structural comparison over
      /// collections; it keeps the comparer while narrowing the type.
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp)
      {
        // An `as` cast yields null both for a null argument and for an object of an unrelated
        // type, so both lead to false below.
        CoreMsgRequest coreMsgRequest = obj as CoreMsgRequest;
        if (coreMsgRequest != null)
        {
          // Delegates to the typed comparer overload, which does the tag and payload checks.
          return this.Equals(coreMsgRequest, comp);
        }
        // Objects that are not CoreMsgRequest instances never equal a request.
        return false;
      }

      /// <summary>
      /// IEquatable equality without a comparer: same null check, tag check and per-tag payload
      /// comparison as the comparer overload, but each payload uses its own one-argument Equals.
      /// </summary>
      public bool Equals(CoreMsgRequest obj)
      {
        if (obj != null)
        {
          // As in the comparer overload, the raw tags are compared first so the casts in the
          // switch only run when both sides are the same case.
          int num = this._tag;
          int num2 = obj._tag;
          if (num != num2)
          {
            return false;
          }
          // The set of tags with a payload comparison matches the comparer overload exactly, so
          // both overloads agree on which cases are equal by tag alone.
          switch (this.Tag)
          {
              // For example, two CreateProfile requests are equal when CreateProfileRequest.Equals
              // reports their payloads equal.
              case 2:
              {
                  CreateProfile createProfile = (CreateProfile)this;
                  CreateProfile createProfile2 = (CreateProfile)obj;
                  // Calls the payload's own Equals, which means the payload type's default
                  // equality decides, not any comparer.
                  return createProfile.item.Equals(createProfile2.item);
              }
              case 3:
              {
                  DeleteProfileV2 deleteProfileV = (DeleteProfileV2)this;
                  DeleteProfileV2 deleteProfileV2 = (DeleteProfileV2)obj;
                  return deleteProfileV.item.Equals(deleteProfileV2.item);
              }
              case 4:
              {
                  CredentialBind credentialBind = (CredentialBind)this;
                  CredentialBind credentialBind2 = (CredentialBind)obj;
                  return credentialBind.item.Equals(credentialBind2.item);
              }
              case 5:
              {
                  ExportV2 exportV = (ExportV2)this;
                  ExportV2 exportV2 = (ExportV2)obj;
                  return exportV.item.Equals(exportV2.item);
              }
              case 6:
              {
                  HandleUrl handleUrl = (HandleUrl)this;
                  HandleUrl handleUrl2 = (HandleUrl)obj;
                  return handleUrl.item.Equals(handleUrl2.item);
              }
              case 9:
              {
                  DlEnroll dlEnroll = (DlEnroll)this;
                  DlEnroll dlEnroll2 = (DlEnroll)obj;
                  return dlEnroll.item.Equals(dlEnroll2.item);
              }
              case 10:
              {
                  DlUnenroll dlUnenroll = (DlUnenroll)this;
                  DlUnenroll dlUnenroll2 = (DlUnenroll)obj;
                  return dlUnenroll.item.Equals(dlUnenroll2.item);
              }
              case 11:
              {
                  DlSetRecoveryKeys dlSetRecoveryKeys = (DlSetRecoveryKeys)this;
                  DlSetRecoveryKeys dlSetRecoveryKeys2 = (DlSetRecoveryKeys)obj;
                  return dlSetRecoveryKeys.item.Equals(dlSetRecoveryKeys2.item);
              }
              case 15:
              {
                  CreatePgpKeyV2 createPgpKeyV = (CreatePgpKeyV2)this;
                  CreatePgpKeyV2 createPgpKeyV2 = (CreatePgpKeyV2)obj;
                  return createPgpKeyV.item.Equals(createPgpKeyV2.item);
              }
              case 16:
              {
                  DeletePgpKey deletePgpKey = (DeletePgpKey)this;
                  DeletePgpKey deletePgpKey2 = (DeletePgpKey)obj;
                  return deletePgpKey.item.Equals(deletePgpKey2.item);
              }
              case 17:
              {
                  ConfigureGit configureGit = (ConfigureGit)this;
                  ConfigureGit configureGit2 = (ConfigureGit)obj;
                  return configureGit.item.Equals(configureGit2.item);
              }
              case 18:
              {
                  Listen listen = (Listen)this;
                  Listen listen2 = (Listen)obj;
                  return listen.item.Equals(listen2.item);
              }
              case 19:
              {
                  AllEntitlementsV2 allEntitlementsV = (AllEntitlementsV2)this;
                  AllEntitlementsV2 allEntitlementsV2 = (AllEntitlementsV2)obj;
                  return allEntitlementsV.item.Equals(allEntitlementsV2.item);
              }
              case 20:
              {
                  UpdateAllCredentialInfo updateAllCredentialInfo = (UpdateAllCredentialInfo)this;
                  UpdateAllCredentialInfo updateAllCredentialInfo2 = (UpdateAllCredentialInfo)obj;
                  return updateAllCredentialInfo.item.Equals(updateAllCredentialInfo2.item);
              }
              case 21:
              {
                  MigrateDatabase migrateDatabase = (MigrateDatabase)this;
                  MigrateDatabase migrateDatabase2 = (MigrateDatabase)obj;
                  return migrateDatabase.item.Equals(migrateDatabase2.item);
              }
              case 24:
              {
                  SecureFleetDeleteCredential secureFleetDeleteCredential = (SecureFleetDeleteCredential)this;
                  SecureFleetDeleteCredential secureFleetDeleteCredential2 = (SecureFleetDeleteCredential)obj;
                  return secureFleetDeleteCredential.item.Equals(secureFleetDeleteCredential2.item);
              }
              case 26:
              {
                  DeleteCredential deleteCredential = (DeleteCredential)this;
                  DeleteCredential deleteCredential2 = (DeleteCredential)obj;
                  return deleteCredential.item.Equals(deleteCredential2.item);
              }
              case 27:
              {
                  TestLayeredAuth testLayeredAuth = (TestLayeredAuth)this;
                  TestLayeredAuth testLayeredAuth2 = (TestLayeredAuth)obj;
                  return testLayeredAuth.item.Equals(testLayeredAuth2.item);
              }
              case 28:
              {
                  LayeredAuthReplyResponse layeredAuthReplyResponse = (LayeredAuthReplyResponse)this;
                  LayeredAuthReplyResponse layeredAuthReplyResponse2 = (LayeredAuthReplyResponse)obj;
                  return layeredAuthReplyResponse.item.Equals(layeredAuthReplyResponse2.item);
              }
              case 30:
              {
                  ExportV3 exportV3 = (ExportV3)this;
                  ExportV3 exportV4 = (ExportV3)obj;
                  return exportV3.item.Equals(exportV4.item);
              }
              case 31:
              {
                  ModernWDLEnroll modernWDLEnroll = (ModernWDLEnroll)this;
                  ModernWDLEnroll modernWDLEnroll2 = (ModernWDLEnroll)obj;
                  return modernWDLEnroll.item.Equals(modernWDLEnroll2.item);
              }
              case 32:
              {
                  ModernWDLUpdatePIN modernWDLUpdatePIN = (ModernWDLUpdatePIN)this;
                  ModernWDLUpdatePIN modernWDLUpdatePIN2 = (ModernWDLUpdatePIN)obj;
                  return modernWDLUpdatePIN.item.Equals(modernWDLUpdatePIN2.item);
              }
              case 33:
              {
                  ModernWDLFactoryReset modernWDLFactoryReset = (ModernWDLFactoryReset)this;
                  ModernWDLFactoryReset modernWDLFactoryReset2 = (ModernWDLFactoryReset)obj;
                  return modernWDLFactoryReset.item.Equals(modernWDLFactoryReset2.item);
              }
              case 34:
              {
                  CreateCredentialV2 createCredentialV = (CreateCredentialV2)this;
                  CreateCredentialV2 createCredentialV2 = (CreateCredentialV2)obj;
                  return createCredentialV.item.Equals(createCredentialV2.item);
              }
              case 35:
              {
                  DeleteAllProfiles deleteAllProfiles = (DeleteAllProfiles)this;
                  DeleteAllProfiles deleteAllProfiles2 = (DeleteAllProfiles)obj;
                  return deleteAllProfiles.item.Equals(deleteAllProfiles2.item);
              }
          }
          // Tags with no case above are equal once their tags match, as in the comparer overload.
          return true;
        }
        // A null argument is never equal.
        return false;
      }

      /// <summary>
      /// Sealed so no case subclass can replace it; every case shares the single tag-then-payload
      /// rule defined in this class.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        // Narrows to CoreMsgRequest; a null or a differently typed argument becomes null and
        // returns false.
        CoreMsgRequest coreMsgRequest = obj as CoreMsgRequest;
        if (coreMsgRequest != null)
        {
          // Forwards to the typed Equals above, so the object and typed paths give the same answer
          // for the same pair.
          return this.Equals(coreMsgRequest);
        }
        return false;
      }

      /// <summary>
      /// Case class for tag 2, wrapping a single CreateProfileRequest. The debugger shows it
      /// through __DebugDisplay instead of listing its fields.
      /// </summary>
      [Serializable]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [SpecialName]
      public class CreateProfile : CoreMsgRequest
      {
        /// <summary>
        /// The payload is hidden from the debugger's field view and is readonly, so it is fixed at
        /// construction and cannot change afterwards.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly CreateProfileRequest item;

        /// <summary>
        /// The internal constructor lets only code in this assembly build the case.
        /// DynamicDependency keeps CoreMsgRequest's fields and properties when the assembly is
        /// trimmed, so reflection over the union still finds them.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
        [DebuggerNonUserCode]
        internal CreateProfile(CreateProfileRequest item) : base(2)
        {
          // Stores the payload as given; the constructor itself does no null check on it.
          this.item = item;
        }

        /// <summary>
        /// CompilationMapping marks this property as field 0 of union case 2, the metadata
        /// FSharp.Core reflection reads to map the case and its fields.
        /// </summary>
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
        public CreateProfileRequest Item
        {
          // Returns the same reference held in the readonly field, so the equality methods and
          // outside callers see the same payload.
          [DebuggerNonUserCode]
          get
          {
            return this.item;
          }
        }
      }

      /// <summary>
      /// Case class for tag 3, wrapping a single DeleteProfileRequest, built the same way as
      /// CreateProfile.
      /// </summary>
      [Serializable]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [SpecialName]
      public class DeleteProfileV2 : CoreMsgRequest
      {
        /// <summary>
        /// Readonly and hidden from the debugger; the equality methods read this field directly for
        /// tag 3.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly DeleteProfileRequest item;

        /// <summary>
        /// Only this assembly can construct the case. The base(3) argument fixes the tag that both
        /// Equals overloads compare before casting to DeleteProfileV2.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
        [DebuggerNonUserCode]
        internal DeleteProfileV2(DeleteProfileRequest item) : base(3)
        {
          // Stores the payload unchanged; it is never reassigned after this point.
          this.item = item;
        }

        /// <summary>
        /// Marked as field 0 of union case 3 for FSharp.Core reflection, and exposes the stored
        /// payload read-only.
        /// </summary>
        [DebuggerNonUserCode]
        [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
        public DeleteProfileRequest Item
        {
          [DebuggerNonUserCode]
          get
          {
            return this.item;
          }
        }
      }

      [Serializable]
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [SpecialName]
      public partial class CredentialBind : CoreMsgRequest
      {
        /// <summary>
        /// Payload of the CredentialBind case; the equality methods read this field for tag 4.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly CredentialBindRequest item;

        /// <summary>
        /// The base(4) argument fixes this case's tag; if it changed, the case 4 branches in both
        /// Equals overloads would no longer reach this class.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(CoreMsgRequest))]
        [DebuggerNonUserCode]
        internal CredentialBind(CredentialBindRequest item) : base(4)
        {
          // Stores the CredentialBindRequest payload, fixed for the instance's lifetime because
          // the field is readonly.
          this.item = item;
        }
      }
    }
  }
}
