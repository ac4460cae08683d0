/*
 * Gives HostMsgResponse value-based hashing and equality, and declares the case classes that each
 * carry one payload in a readonly item field. Each case class passes its case number to the base
 * constructor. Equals and GetHashCode switch on that number, cast this (and obj) to the matching
 * class and then compare or hash the payload. The overloads that take an IEqualityComparer pass it
 * down to record payloads, while the parameterless ones call each payload's own Equals.
 * GetHashCode() goes through FSharp.Core's GenericEqualityComparer so both hash paths follow the
 * same rules. Adding a case means adding a class with its own constructor tag and a matching
 * branch in every switch here.
 */
using System;
using System.Collections;
using System.Diagnostics;

namespace CoreClient
{
    public static partial class HostMsg {
    public partial class HostMsgResponse: IEquatable<HostMsgResponse>, IStructuralEquatable, IComparable<HostMsgResponse>, IComparable, IStructuralComparable {
      /// <summary>
      /// Builds the hash by mixing the case number into the payload hash. num starts as the case
      /// number and then becomes -1640531527 + (payloadHash + (num &lt;&lt; 6) + (num &gt;&gt; 2)),
      /// so equal payloads held by different cases usually hash apart. Payload hashes take the
      /// supplied comparer so they agree with Equals(HostMsgResponse, IEqualityComparer). If the
      /// sum overflows, it wraps in an unchecked context instead of throwing.
      /// </summary>
      public int GetHashCode(global::System.Collections.IEqualityComparer comp) {
        if (this != null) {
          int num = 0;
          // Each branch casts this to one subclass, and the cast holds only because the subclass
          // below passed that same number to the base constructor; a mismatched constructor tag
          // would make the branch throw InvalidCastException.
          switch (this.Tag) {
          case 0: {
            HostMsgResponse.Profile profile = (HostMsgResponse.Profile)this;
            num = 0;
            // With num = 0 both shifts give 0, so the result is just the payload hash plus
            // -1640531527.
            num = -1640531527 + (profile.item.GetHashCode(comp) + (num << 6) + (num >> 2));
            return num;
          }
          case 1: {
            HostMsgResponse.Profiles profiles = (HostMsgResponse.Profiles)this;
            num = 1;
            // num = 1 adds 1 << 6 = 64 and 1 >> 2 = 0 to the payload hash before the constant.
            num = -1640531527 + (profiles.item.GetHashCode(comp) + (num << 6) + (num >> 2));
            return num;
          }
          case 2: {
            HostMsgResponse.Credential credential = (HostMsgResponse.Credential)this;
            num = 2;
            num = -1640531527 + (credential.item.GetHashCode(comp) + (num << 6) + (num >> 2));
            return num;
          }
          case 3: {
            HostMsgResponse.Credentials credentials = (HostMsgResponse.Credentials)this;
            num = 3;
            // num = 3 contributes 192 + 0, so two cases holding payloads with equal hashes still
            // differ by the shifted case number.
            num = -1640531527 + (credentials.item.GetHashCode(comp) + (num << 6) + (num >> 2));
            return num;
          }
          case 4: {
            HostMsgResponse.CredentialBind credentialBind = (HostMsgResponse.CredentialBind)this;
            num = 4;
            // num = 4 is the first value where the right shift adds anything: 256 + 1.
            num = -1640531527 + (credentialBind.item.GetHashCode(comp) + (num << 6) + (num >> 2));
            return num;
          }
          case 6: {
            HostMsgResponse.Registration registration = (HostMsgResponse.Registration)this;
            num = 6;
            // num = 6 contributes 384 + 1; there is no branch for 5, so that value falls to the
            // default below.
            num = -1640531527 + (registration.item.GetHashCode(comp) + (num << 6) + (num >> 2));
            return num;
          }
          case 7: {
            HostMsgResponse.SelfIssue selfIssue = (HostMsgResponse.SelfIssue)this;
            num = 7;
            num = -1640531527 + (selfIssue.item.GetHashCode(comp) + (num << 6) + (num >> 2));
            return num;
          }
          case 8: {
            HostMsgResponse.BiAuthenticate biAuthenticate = (HostMsgResponse.BiAuthenticate)this;
            num = 8;
            // num = 8 contributes 512 + 2.
            num = -1640531527 + (biAuthenticate.item.GetHashCode(comp) + (num << 6) + (num >> 2));
            return num;
          }
          case 9: {
            HostMsgResponse.MigrateDatabase migrateDatabase = (HostMsgResponse.MigrateDatabase)this;
            num = 9;
            num = -1640531527 + (migrateDatabase.item.GetHashCode(comp) + (num << 6) + (num >> 2));
            return num;
          }
          case 10: {
            HostMsgResponse.ImportV3 importV = (HostMsgResponse.ImportV3)this;
            num = 10;
            num = -1640531527 + (importV.item.GetHashCode(comp) + (num << 6) + (num >> 2));
            return num;
          }
          case 11: {
            HostMsgResponse.ExportV3 exportV = (HostMsgResponse.ExportV3)this;
            num = 11;
            num = -1640531527 + (exportV.item.GetHashCode(comp) + (num << 6) + (num >> 2));
            return num;
          }
          case 12: {
            HostMsgResponse.ServiceError serviceError = (HostMsgResponse.ServiceError)this;
            num = 12;
            num = -1640531527 + (serviceError.item.GetHashCode(comp) + (num << 6) + (num >> 2));
            return num;
          }
          case 13: {
            HostMsgResponse.FlattenedError flattenedError = (HostMsgResponse.FlattenedError)this;
            num = 13;
            num = -1640531527 + (flattenedError.item.GetHashCode(comp) + (num << 6) + (num >> 2));
            return num;
          }
          case 14: {
            HostMsgResponse.Host host = (HostMsgResponse.Host)this;
            num = 14;
            num = -1640531527 + (host.item.GetHashCode(comp) + (num << 6) + (num >> 2));
            return num;
          }
          case 15: {
            HostMsgResponse.Reentrant reentrant = (HostMsgResponse.Reentrant)this;
            num = 15;
            // The string payload is hashed with string.GetHashCode and not with comp, and a null
            // string counts as 0, so a case holding null still hashes without throwing.
            int num2 = -1640531527;
            string text = reentrant.item;
            int num3;
            if (text == null) {
              num3 = 0;
            } else {
              num3 = text.GetHashCode();
            }
            // For a null payload, 15 << 6 = 960 and 15 >> 2 = 3, so the result is -1640531527 +
            // 963 = -1640530564.
            num = num2 + (num3 + (num << 6) + (num >> 2));
            return num;
          }
          case 16: {
            HostMsgResponse.Aborted aborted = (HostMsgResponse.Aborted)this;
            num = 16;
            int num4 = -1640531527;
            string text = aborted.item;
            int num5;
            if (text == null) {
              num5 = 0;
            } else {
              num5 = text.GetHashCode();
            }
            // With a null payload, 16 << 6 = 1024 and 16 >> 2 = 4, so the result is -1640531527 +
            // 1028 = -1640530499. This differs from the null Reentrant hash only through the case
            // number.
            num = num4 + (num5 + (num << 6) + (num >> 2));
            return num;
          }
          // A Tag value with no branch here, such as 5, hashes to the raw tag field with no
          // payload mixed in. Equality for such a value likewise checks nothing beyond the tag, so
          // the two stay consistent.
          default:
            return this._tag;
          }
        }
        return 0;
      }
      
      /// <summary>
      /// Uses FSharp.Core's GenericEqualityComparer so the default hash follows the same payload
      /// rules as the comparer overload. It is sealed together with Equals(object) so a subclass
      /// cannot change one without the other.
      /// </summary>
      public sealed override int GetHashCode() {
        return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }
      
      /// <summary>
      /// Compares two responses under a supplied comparer. A null obj gives false, different tags
      /// give false, and matching tags lead to a payload comparison for that case, with comp passed
      /// down.
      /// </summary>
      public bool Equals(HostMsgResponse obj, global::System.Collections.IEqualityComparer comp) {
        if (this != null) {
          if (obj != null) {
            int num = this._tag;
            int tag = obj._tag;
            // Tags must match before the casts below, because casting obj to this case's subclass
            // would otherwise throw InvalidCastException.
            if (num == tag) {
              switch (this.Tag) {
              case 0: {
                HostMsgResponse.Profile profile = (HostMsgResponse.Profile)this;
                HostMsgResponse.Profile profile2 = (HostMsgResponse.Profile)obj;
                ProfileResponse profileResponse = profile.item;
                ProfileResponse profileResponse2 = profile2.item;
                // The result is whatever ProfileResponse's comparer-aware Equals returns, so any
                // change to how that type compares carries through here and must stay in step with
                // its GetHashCode(comp).
                return profileResponse.Equals(profileResponse2, comp);
              }
              case 1: {
                HostMsgResponse.Profiles profiles = (HostMsgResponse.Profiles)this;
                HostMsgResponse.Profiles profiles2 = (HostMsgResponse.Profiles)obj;
                ProfilesResponse profilesResponse = profiles.item;
                ProfilesResponse profilesResponse2 = profiles2.item;
                return profilesResponse.Equals(profilesResponse2, comp);
              }
              case 2: {
                HostMsgResponse.Credential credential = (HostMsgResponse.Credential)this;
                HostMsgResponse.Credential credential2 = (HostMsgResponse.Credential)obj;
                CredentialResponse credentialResponse = credential.item;
                CredentialResponse credentialResponse2 = credential2.item;
                return credentialResponse.Equals(credentialResponse2, comp);
              }
              case 3: {
                HostMsgResponse.Credentials credentials = (HostMsgResponse.Credentials)this;
                HostMsgResponse.Credentials credentials2 = (HostMsgResponse.Credentials)obj;
                CredentialsResponse credentialsResponse = credentials.item;
                CredentialsResponse credentialsResponse2 = credentials2.item;
                return credentialsResponse.Equals(credentialsResponse2, comp);
              }
              case 4: {
                HostMsgResponse.CredentialBind credentialBind = (HostMsgResponse.CredentialBind)this;
                HostMsgResponse.CredentialBind credentialBind2 = (HostMsgResponse.CredentialBind)obj;
                CredentialBindResponse credentialBindResponse = credentialBind.item;
                CredentialBindResponse credentialBindResponse2 = credentialBind2.item;
                return credentialBindResponse.Equals(credentialBindResponse2, comp);
              }
              case 6: {
                HostMsgResponse.Registration registration = (HostMsgResponse.Registration)this;
                HostMsgResponse.Registration registration2 = (HostMsgResponse.Registration)obj;
                RegistrationResponse registrationResponse = registration.item;
                RegistrationResponse registrationResponse2 = registration2.item;
                // Registration is case 6; the comparison passes comp so nested fields are compared
                // under the same rules used for hashing.
                return registrationResponse.Equals(registrationResponse2, comp);
              }
              case 7: {
                HostMsgResponse.SelfIssue selfIssue = (HostMsgResponse.SelfIssue)this;
                HostMsgResponse.SelfIssue selfIssue2 = (HostMsgResponse.SelfIssue)obj;
                SelfIssueResponse selfIssueResponse = selfIssue.item;
                SelfIssueResponse selfIssueResponse2 = selfIssue2.item;
                return selfIssueResponse.Equals(selfIssueResponse2, comp);
              }
              case 8: {
                HostMsgResponse.BiAuthenticate biAuthenticate = (HostMsgResponse.BiAuthenticate)this;
                HostMsgResponse.BiAuthenticate biAuthenticate2 = (HostMsgResponse.BiAuthenticate)obj;
                BiAuthenticateResponse biAuthenticateResponse = biAuthenticate.item;
                BiAuthenticateResponse biAuthenticateResponse2 = biAuthenticate2.item;
                return biAuthenticateResponse.Equals(biAuthenticateResponse2, comp);
              }
              case 9: {
                HostMsgResponse.MigrateDatabase migrateDatabase = (HostMsgResponse.MigrateDatabase)this;
                HostMsgResponse.MigrateDatabase migrateDatabase2 = (HostMsgResponse.MigrateDatabase)obj;
                MigrateDatabaseResponse migrateDatabaseResponse = migrateDatabase.item;
                MigrateDatabaseResponse migrateDatabaseResponse2 = migrateDatabase2.item;
                return migrateDatabaseResponse.Equals(migrateDatabaseResponse2, comp);
              }
              case 10: {
                HostMsgResponse.ImportV3 importV = (HostMsgResponse.ImportV3)this;
                HostMsgResponse.ImportV3 importV2 = (HostMsgResponse.ImportV3)obj;
                ImportV3Response importV3Response = importV.item;
                ImportV3Response importV3Response2 = importV2.item;
                return importV3Response.Equals(importV3Response2, comp);
              }
              case 11: {
                HostMsgResponse.ExportV3 exportV = (HostMsgResponse.ExportV3)this;
                HostMsgResponse.ExportV3 exportV2 = (HostMsgResponse.ExportV3)obj;
                ExportV3Response exportV3Response = exportV.item;
                ExportV3Response exportV3Response2 = exportV2.item;
                return exportV3Response.Equals(exportV3Response2, comp);
              }
              case 12: {
                HostMsgResponse.ServiceError serviceError = (HostMsgResponse.ServiceError)this;
                HostMsgResponse.ServiceError serviceError2 = (HostMsgResponse.ServiceError)obj;
                // HostMsg.ServiceError names the payload type with its outer class, because inside
                // HostMsgResponse the bare name ServiceError resolves to this case subclass.
                HostMsg.ServiceError serviceError3 = serviceError.item;
                HostMsg.ServiceError serviceError4 = serviceError2.item;
                return serviceError3.Equals(serviceError4, comp);
              }
              case 13: {
                HostMsgResponse.FlattenedError flattenedError = (HostMsgResponse.FlattenedError)this;
                HostMsgResponse.FlattenedError flattenedError2 = (HostMsgResponse.FlattenedError)obj;
                FlattenedErrorResponse flattenedErrorResponse = flattenedError.item;
                FlattenedErrorResponse flattenedErrorResponse2 = flattenedError2.item;
                return flattenedErrorResponse.Equals(flattenedErrorResponse2, comp);
              }
              case 14: {
                HostMsgResponse.Host host = (HostMsgResponse.Host)this;
                HostMsgResponse.Host host2 = (HostMsgResponse.Host)obj;
                HostError hostError = host.item;
                HostError hostError2 = host2.item;
                // The HostError payload is compared with its own comparer-aware Equals, like every
                // other record payload.
                return hostError.Equals(hostError2, comp);
              }
              case 15: {
                HostMsgResponse.Reentrant reentrant = (HostMsgResponse.Reentrant)this;
                HostMsgResponse.Reentrant reentrant2 = (HostMsgResponse.Reentrant)obj;
                // string.Equals(string, string) compares ordinally and treats two nulls as equal,
                // which matches the hash giving 0 for null. comp plays no part for string
                // payloads.
                return string.Equals(reentrant.item, reentrant2.item);
              }
              case 16: {
                HostMsgResponse.Aborted aborted = (HostMsgResponse.Aborted)this;
                HostMsgResponse.Aborted aborted2 = (HostMsgResponse.Aborted)obj;
                return string.Equals(aborted.item, aborted2.item);
              }
              // Matching tags with no branch here, such as 5, are equal without any payload
              // comparison.
              default:
                return true;
              }
            }
            return false;
          }
          return false;
        }
        return obj == null;
      }
      
      /// <summary>
      /// Non-generic entry used through IStructuralEquatable. Anything that is not a
      /// HostMsgResponse, including null, compares unequal before the typed overload runs.
      /// </summary>
      public bool Equals(object obj, global::System.Collections.IEqualityComparer comp) {
        HostMsgResponse hostMsgResponse = obj as HostMsgResponse;
        // The typed overload does the tag check and the payload comparison, so both entry points
        // give the same answer.
        return hostMsgResponse != null && this.Equals(hostMsgResponse, comp);
      }
      
      /// <summary>
      /// Uses the same tag-then-payload order as the comparer overload, but each payload's
      /// parameterless Equals does the comparing. The two overloads can disagree only if a payload
      /// type's own two Equals methods disagree.
      /// </summary>
      public bool Equals(HostMsgResponse obj) {
        if (this != null) {
          if (obj != null) {
            int num = this._tag;
            int tag = obj._tag;
            // As in the comparer overload, this tag check guards the casts that follow.
            if (num == tag) {
              switch (this.Tag) {
              case 0: {
                HostMsgResponse.Profile profile = (HostMsgResponse.Profile)this;
                HostMsgResponse.Profile profile2 = (HostMsgResponse.Profile)obj;
                // The call goes to the payload's parameterless Equals, so its result and
                // GetHashCode() agree only if ProfileResponse keeps its own Equals and hash
                // consistent.
                return profile.item.Equals(profile2.item);
              }
              case 1: {
                HostMsgResponse.Profiles profiles = (HostMsgResponse.Profiles)this;
                HostMsgResponse.Profiles profiles2 = (HostMsgResponse.Profiles)obj;
                return profiles.item.Equals(profiles2.item);
              }
              case 2: {
                HostMsgResponse.Credential credential = (HostMsgResponse.Credential)this;
                HostMsgResponse.Credential credential2 = (HostMsgResponse.Credential)obj;
                return credential.item.Equals(credential2.item);
              }
              case 3: {
                HostMsgResponse.Credentials credentials = (HostMsgResponse.Credentials)this;
                HostMsgResponse.Credentials credentials2 = (HostMsgResponse.Credentials)obj;
                return credentials.item.Equals(credentials2.item);
              }
              case 4: {
                HostMsgResponse.CredentialBind credentialBind = (HostMsgResponse.CredentialBind)this;
                HostMsgResponse.CredentialBind credentialBind2 = (HostMsgResponse.CredentialBind)obj;
                return credentialBind.item.Equals(credentialBind2.item);
              }
              case 6: {
                HostMsgResponse.Registration registration = (HostMsgResponse.Registration)this;
                HostMsgResponse.Registration registration2 = (HostMsgResponse.Registration)obj;
                return registration.item.Equals(registration2.item);
              }
              case 7: {
                HostMsgResponse.SelfIssue selfIssue = (HostMsgResponse.SelfIssue)this;
                HostMsgResponse.SelfIssue selfIssue2 = (HostMsgResponse.SelfIssue)obj;
                return selfIssue.item.Equals(selfIssue2.item);
              }
              case 8: {
                HostMsgResponse.BiAuthenticate biAuthenticate = (HostMsgResponse.BiAuthenticate)this;
                HostMsgResponse.BiAuthenticate biAuthenticate2 = (HostMsgResponse.BiAuthenticate)obj;
                return biAuthenticate.item.Equals(biAuthenticate2.item);
              }
              case 9: {
                HostMsgResponse.MigrateDatabase migrateDatabase = (HostMsgResponse.MigrateDatabase)this;
                HostMsgResponse.MigrateDatabase migrateDatabase2 = (HostMsgResponse.MigrateDatabase)obj;
                return migrateDatabase.item.Equals(migrateDatabase2.item);
              }
              case 10: {
                HostMsgResponse.ImportV3 importV = (HostMsgResponse.ImportV3)this;
                HostMsgResponse.ImportV3 importV2 = (HostMsgResponse.ImportV3)obj;
                return importV.item.Equals(importV2.item);
              }
              case 11: {
                HostMsgResponse.ExportV3 exportV = (HostMsgResponse.ExportV3)this;
                HostMsgResponse.ExportV3 exportV2 = (HostMsgResponse.ExportV3)obj;
                return exportV.item.Equals(exportV2.item);
              }
              case 12: {
                HostMsgResponse.ServiceError serviceError = (HostMsgResponse.ServiceError)this;
                HostMsgResponse.ServiceError serviceError2 = (HostMsgResponse.ServiceError)obj;
                // The ServiceError payload goes through its own parameterless Equals, with no
                // comparer involved.
                return serviceError.item.Equals(serviceError2.item);
              }
              case 13: {
                HostMsgResponse.FlattenedError flattenedError = (HostMsgResponse.FlattenedError)this;
                HostMsgResponse.FlattenedError flattenedError2 = (HostMsgResponse.FlattenedError)obj;
                return flattenedError.item.Equals(flattenedError2.item);
              }
              case 14: {
                HostMsgResponse.Host host = (HostMsgResponse.Host)this;
                HostMsgResponse.Host host2 = (HostMsgResponse.Host)obj;
                return host.item.Equals(host2.item);
              }
              case 15: {
                HostMsgResponse.Reentrant reentrant = (HostMsgResponse.Reentrant)this;
                HostMsgResponse.Reentrant reentrant2 = (HostMsgResponse.Reentrant)obj;
                // Ordinal string comparison, where two nulls count as equal.
                return string.Equals(reentrant.item, reentrant2.item);
              }
              case 16: {
                HostMsgResponse.Aborted aborted = (HostMsgResponse.Aborted)this;
                HostMsgResponse.Aborted aborted2 = (HostMsgResponse.Aborted)obj;
                return string.Equals(aborted.item, aborted2.item);
              }
              // Cases with no branch here match on tag alone, as in the comparer overload.
              default:
                return true;
              }
            }
            return false;
          }
          return false;
        }
        return obj == null;
      }
      
      /// <summary>
      /// Override of Object.Equals: null or a foreign type returns false, and any other
      /// HostMsgResponse goes through the typed overload.
      /// </summary>
      public sealed override bool Equals(object obj) {
        HostMsgResponse hostMsgResponse = obj as HostMsgResponse;
        return hostMsgResponse != null && this.Equals(hostMsgResponse);
      }
      
      /// <summary>
      /// Case 0, wrapping a ProfileResponse. DebuggerDisplay calls __DebugDisplay() for the
      /// one-line view, and the type proxy decides what the debugger expands.
      /// </summary>
      [Serializable]
      [System.Runtime.CompilerServices.SpecialName]
      [System.Diagnostics.DebuggerTypeProxy(typeof(HostMsgResponse.ProfileDebugTypeProxy))]
      [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Profile: HostMsgResponse {
        /// <summary>
        /// Hidden from the debugger so the payload shows only through the proxy. Being readonly,
        /// the reference is fixed at construction, so the case's hash input cannot be swapped
        /// afterwards.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly ProfileResponse item;
        
        /// <summary>
        /// Tells the trimmer to keep the public and non-public fields and properties of
        /// HostMsgResponse whenever this constructor is kept. Reflection over the base type then
        /// still finds them after trimming.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.HostMsgResponse))]
        [System.Diagnostics.DebuggerNonUserCode]
        internal Profile(ProfileResponse item): base(0) {
          // Tag 0 goes to the base here, and Equals and GetHashCode switch on it, so it must match
          // the Profile branch number in each switch.
          this.item = item;
        }
        
        /// <summary>
        /// CompilationMapping marks Item as field 0 of case 0, which FSharp.Core reflection uses to
        /// find the case's fields.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public ProfileResponse Item {
          [System.Diagnostics.DebuggerNonUserCode]
          get {
            // Returns the stored payload reference itself; nothing is copied.
            return this.item;
          }
        }
      }
      
      /// <summary>
      /// Case 1, wrapping a ProfilesResponse. It is built and exposed the same way as Profile.
      /// </summary>
      [Serializable]
      [System.Runtime.CompilerServices.SpecialName]
      [System.Diagnostics.DebuggerTypeProxy(typeof(HostMsgResponse.ProfilesDebugTypeProxy))]
      [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Profiles: HostMsgResponse {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly ProfilesResponse item;
        
        [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.HostMsgResponse))]
        [System.Diagnostics.DebuggerNonUserCode]
        internal Profiles(ProfilesResponse item): base(1) {
          // The base tag 1 routes this instance to the case 1 branches of Equals and GetHashCode.
          this.item = item;
        }
        
        /// <summary>
        /// Field 0 of case 1, for FSharp.Core reflection.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public ProfilesResponse Item {
          [System.Diagnostics.DebuggerNonUserCode]
          get {
            return this.item;
          }
        }
      }
      
      /// <summary>
      /// Case 2, wrapping a CredentialResponse.
      /// </summary>
      [Serializable]
      [System.Runtime.CompilerServices.SpecialName]
      [System.Diagnostics.DebuggerTypeProxy(typeof(HostMsgResponse.CredentialDebugTypeProxy))]
      [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Credential: HostMsgResponse {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly CredentialResponse item;
        
        [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.HostMsgResponse))]
        [System.Diagnostics.DebuggerNonUserCode]
        internal Credential(CredentialResponse item): base(2) {
          // Base tag 2 must match the Credential branches in the switches above.
          this.item = item;
        }
        
        /// <summary>
        /// Field 0 of case 2.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public CredentialResponse Item {
          [System.Diagnostics.DebuggerNonUserCode]
          get {
            return this.item;
          }
        }
      }
      
      /// <summary>
      /// Case 3, wrapping a CredentialsResponse.
      /// </summary>
      [Serializable]
      [System.Runtime.CompilerServices.SpecialName]
      [System.Diagnostics.DebuggerTypeProxy(typeof(HostMsgResponse.CredentialsDebugTypeProxy))]
      [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Credentials: HostMsgResponse {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly CredentialsResponse item;
        
        [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.HostMsgResponse))]
        [System.Diagnostics.DebuggerNonUserCode]
        internal Credentials(CredentialsResponse item): base(3) {
          // Base tag 3 selects the Credentials branches.
          this.item = item;
        }
        
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public CredentialsResponse Item {
          [System.Diagnostics.DebuggerNonUserCode]
          get {
            return this.item;
          }
        }
      }
      
      /// <summary>
      /// Case 4, wrapping a CredentialBindResponse.
      /// </summary>
      [Serializable]
      [System.Runtime.CompilerServices.SpecialName]
      [System.Diagnostics.DebuggerTypeProxy(typeof(HostMsgResponse.CredentialBindDebugTypeProxy))]
      [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class CredentialBind: HostMsgResponse {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly CredentialBindResponse item;
        
        [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.HostMsgResponse))]
        [System.Diagnostics.DebuggerNonUserCode]
        internal CredentialBind(CredentialBindResponse item): base(4) {
          // Base tag 4 selects the CredentialBind branches, whose hash gets 256 + 1 from the case
          // number.
          this.item = item;
        }
        
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 4, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public CredentialBindResponse Item {
          [System.Diagnostics.DebuggerNonUserCode]
          get {
            return this.item;
          }
        }
      }
      
      /// <summary>
      /// Case 6, wrapping a RegistrationResponse. No case shown here uses 5, so that value reaches
      /// only the default branches of hashing and equality.
      /// </summary>
      [Serializable]
      [System.Runtime.CompilerServices.SpecialName]
      [System.Diagnostics.DebuggerTypeProxy(typeof(HostMsgResponse.RegistrationDebugTypeProxy))]
      [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
      public class Registration: HostMsgResponse {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly RegistrationResponse item;
        
        [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::CoreClient.HostMsg.HostMsgResponse))]
        [System.Diagnostics.DebuggerNonUserCode]
        internal Registration(RegistrationResponse item): base(6) {
          // Base tag 6, the value that the Registration branches of Equals and GetHashCode test
          // for.
          this.item = item;
        }
        
        /// <summary>
        /// Field 0 of case 6; the case number in the mapping matches the constructor tag, not the
        /// class's position in this file.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6, 0)]
        [System.Diagnostics.DebuggerNonUserCode]
        public RegistrationResponse Item {
          [System.Diagnostics.DebuggerNonUserCode]
          get {
            return this.item;
          }
        }
      }
      
      [Serializable]
      [System.Runtime.CompilerServices.SpecialName]
      [System.Diagnostics.DebuggerTypeProxy(typeof(HostMsgResponse.SelfIssueDebugTypeProxy))]
      [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
      public partial class SelfIssue: HostMsgResponse {
        /// <summary>
        /// Payload for case 7, read by the SelfIssue branches of Equals and GetHashCode above. It
        /// is hidden from the debugger like the other item fields.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly SelfIssueResponse item;
      }
    }
  }
}
