/*
 * Holds protobuf message code for device description data: the merge and parse logic of the nested
 * Software message, its two enums, and the whole OSVersion message with its wrapped optional
 * fields. Each OSVersion field is a nested message that is null when absent. The copy constructor,
 * Equals, GetHashCode, WriteTo, CalculateSize and MergeFrom all test those fields for null the
 * same way, so a null field counts as not present everywhere. Software parsing runs through
 * MergeFrom(CodedInputStream), which dispatches on wire tags and keeps unrecognized ones in
 * _unknownFields so they can be written back. WriteTo and CalculateSize must agree on which fields
 * are emitted and on each tag's byte length, because a computed size becomes the length prefix
 * when the message is nested.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace DorviVan {

#region Messages
public sealed partial class DeviceInfo : pb::IMessage<DeviceInfo>
{
  public static partial class Types {
    public sealed partial class Applications : pb::IMessage<Applications>
    {
      public static partial class Types {
        public sealed partial class Software : pb::IMessage<Software>
        {
          /// <summary>
          /// Combines another Software into this one field by field. Nested messages are merged
          /// recursively rather than replaced, and enum values are copied only when they are
          /// non-zero. A null argument leaves this instance unchanged.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public void MergeFrom(Software other) {
            if (other == null) {
              return;
            }
            // If this side has no Answer yet, an empty one is created first and other's content is
            // merged into it. This message then holds its own Answer object rather than other's.
            if (other.answer_ != null) {
              if (answer_ == null) {
                Answer = new global::DorviVan.Answer();
              }
              // Merging into an Answer that already exists keeps any of its values that other
              // leaves unset, instead of overwriting the whole sub-message.
              Answer.MergeFrom(other.Answer);
            }
            // Zero (Unsupported) is the enum default, so a source left at Unsupported never
            // overwrites a value set here. For example, this=Bit64 and other=Unsupported keeps
            // Bit64, while other=Unknown (1) replaces it with Unknown.
            if (other.Architecture != global::DorviVan.DeviceInfo.Types.Applications.Types.Arch.Unsupported) {
              Architecture = other.Architecture;
            }
            // Same rule as Architecture: DomainUnsupported (0) in other never replaces a value
            // already set here.
            if (other.InstallDomain != global::DorviVan.DeviceInfo.Types.Applications.Types.InstallDomain.DomainUnsupported) {
              InstallDomain = other.InstallDomain;
            }
            // Each StringMaybe field from here on follows the Answer pattern: allocate an empty
            // instance when missing, then merge other's content into it.
            if (other.identifier_ != null) {
              if (identifier_ == null) {
                Identifier = new global::DorviVan.StringMaybe();
              }
              Identifier.MergeFrom(other.Identifier);
            }
            if (other.name_ != null) {
              if (name_ == null) {
                Name = new global::DorviVan.StringMaybe();
              }
              Name.MergeFrom(other.Name);
            }
            if (other.version_ != null) {
              if (version_ == null) {
                Version = new global::DorviVan.StringMaybe();
              }
              Version.MergeFrom(other.Version);
            }
            if (other.publisher_ != null) {
              if (publisher_ == null) {
                Publisher = new global::DorviVan.StringMaybe();
              }
              Publisher.MergeFrom(other.Publisher);
            }
            if (other.installLocation_ != null) {
              if (installLocation_ == null) {
                InstallLocation = new global::DorviVan.StringMaybe();
              }
              InstallLocation.MergeFrom(other.InstallLocation);
            }
            if (other.installDate_ != null) {
              if (installDate_ == null) {
                InstallDate = new global::DorviVan.StringMaybe();
              }
              InstallDate.MergeFrom(other.InstallDate);
            }
            if (other.language_ != null) {
              if (language_ == null) {
                Language = new global::DorviVan.StringMaybe();
              }
              Language.MergeFrom(other.Language);
            }
            // Unknown fields from both messages are combined, so data under field numbers this
            // code does not recognize survives the merge.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
          }

          /// <summary>
          /// Reads fields until ReadTag returns 0, which marks the end of input. Each case value is
          /// a protobuf tag, made of the field number shifted left by 3 and ORed with the wire
          /// type. For example, 10 is field 1 as length-delimited (1&lt;&lt;3|2), and 16 is field 2
          /// as varint (2&lt;&lt;3|0).
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
              switch(tag) {
                // Tags not listed are stored in _unknownFields rather than dropped. This includes
                // a known field number that arrives with a different wire type, such as field 2 as
                // tag 18.
                default:
                  _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                  break;
                case 10: {
                  // A second occurrence of field 1 merges into the existing Answer instead of
                  // replacing it, which is protobuf's rule for singular message fields.
                  if (answer_ == null) {
                    Answer = new global::DorviVan.Answer();
                  }
                  input.ReadMessage(Answer);
                  break;
                }
                case 16: {
                  // The raw integer is cast without a range check, so a value outside Arch's named
                  // members is kept as that number rather than rejected.
                  Architecture = (global::DorviVan.DeviceInfo.Types.Applications.Types.Arch) input.ReadEnum();
                  break;
                }
                case 24: {
                  InstallDomain = (global::DorviVan.DeviceInfo.Types.Applications.Types.InstallDomain) input.ReadEnum();
                  break;
                }
                // 34 is field 4 (4<<3|2). The message cases below step by 8 per field number, up
                // to 82 for field 10 (Language).
                case 34: {
                  if (identifier_ == null) {
                    Identifier = new global::DorviVan.StringMaybe();
                  }
                  input.ReadMessage(Identifier);
                  break;
                }
                case 42: {
                  if (name_ == null) {
                    Name = new global::DorviVan.StringMaybe();
                  }
                  input.ReadMessage(Name);
                  break;
                }
                case 50: {
                  if (version_ == null) {
                    Version = new global::DorviVan.StringMaybe();
                  }
                  input.ReadMessage(Version);
                  break;
                }
                case 58: {
                  if (publisher_ == null) {
                    Publisher = new global::DorviVan.StringMaybe();
                  }
                  input.ReadMessage(Publisher);
                  break;
                }
                case 66: {
                  if (installLocation_ == null) {
                    InstallLocation = new global::DorviVan.StringMaybe();
                  }
                  input.ReadMessage(InstallLocation);
                  break;
                }
                case 74: {
                  if (installDate_ == null) {
                    InstallDate = new global::DorviVan.StringMaybe();
                  }
                  input.ReadMessage(InstallDate);
                  break;
                }
                case 82: {
                  if (language_ == null) {
                    Language = new global::DorviVan.StringMaybe();
                  }
                  input.ReadMessage(Language);
                  break;
                }
              }
            }
          }

          /// <summary>
          /// Factory the parser uses to create an empty Software before merging parsed bytes into
          /// it.
          /// </summary>
          private static readonly pb::MessageParser<Software> _parser = new pb::MessageParser<Software>(() => new Software());
        }

        /// <summary>
        /// Architecture values. 0 is the unset default, which MergeFrom(Software) never copies over
        /// a value that is already set.
        /// </summary>
        public enum Arch {
          [pbr::OriginalName("ARCH_UNSUPPORTED")] Unsupported = 0,
          [pbr::OriginalName("ARCH_UNKNOWN")] Unknown = 1,
          /// <summary>
          /// 32bit x86
          /// </summary>
          [pbr::OriginalName("ARCH_BIT32")] Bit32 = 2,
          /// <summary>
          /// 64bit x86
          /// </summary>
          [pbr::OriginalName("ARCH_BIT64")] Bit64 = 3,
        }

        /// <summary>
        ///Next index: 4
        /// </summary>
        public enum InstallDomain {
          /// <summary>
          /// As with Arch, the zero member is the default that merging treats as absent.
          /// </summary>
          [pbr::OriginalName("DOMAIN_UNSUPPORTED")] DomainUnsupported = 0,
          [pbr::OriginalName("DOMAIN_UNKNOWN")] DomainUnknown = 1,
          /// <summary>
          /// Installed to the user's targetDir
          /// </summary>
          [pbr::OriginalName("DOMAIN_USER")] DomainUser = 2,
          /// <summary>
          /// Installed to the machine's targetDir
          /// </summary>
          [pbr::OriginalName("DOMAIN_MACHINE")] DomainMachine = 3,
        }
      }
    }

    public sealed partial class OSVersion : pb::IMessage<OSVersion>
    {
      /// <summary>
      /// Holds fields whose tags OSVersion does not recognize. They are carried through cloning,
      /// equality, hashing, sizing, writing and merging along with the known fields.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<OSVersion> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pbr::MessageDescriptor Descriptor {
        // Looks up index 1 of DeviceInfo's nested message types, so it relies on OSVersion being
        // second in the schema's nested-message order.
        get { return global::DorviVan.DeviceInfo.Descriptor.NestedTypes[1]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public OSVersion() {
      }

      /// <summary>
      /// Makes a deep copy: each non-null nested message is cloned, so later edits to the copy's
      /// sub-messages do not reach other. Fields that are null stay null.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public OSVersion(OSVersion other) : this() {
        answer_ = other.answer_ != null ? other.answer_.Clone() : null;
        major_ = other.major_ != null ? other.major_.Clone() : null;
        minor_ = other.minor_ != null ? other.minor_.Clone() : null;
        build_ = other.build_ != null ? other.build_.Clone() : null;
        patch_ = other.patch_ != null ? other.patch_.Clone() : null;
        rsrPatch_ = other.rsrPatch_ != null ? other.rsrPatch_.Clone() : null;
        versionExtra_ = other.versionExtra_ != null ? other.versionExtra_.Clone() : null;
        revision_ = other.revision_ != null ? other.revision_.Clone() : null;
        servicePack_ = other.servicePack_ != null ? other.servicePack_.Clone() : null;
        isServer_ = other.isServer_ != null ? other.isServer_.Clone() : null;
        sdk_ = other.sdk_ != null ? other.sdk_.Clone() : null;
        previewSdk_ = other.previewSdk_ != null ? other.previewSdk_.Clone() : null;
        incremental_ = other.incremental_ != null ? other.incremental_.Clone() : null;
        securityPatch_ = other.securityPatch_ != null ? other.securityPatch_.Clone() : null;
        release_ = other.release_ != null ? other.release_.Clone() : null;
        userAgent_ = other.userAgent_ != null ? other.userAgent_.Clone() : null;
        userAgentData_ = other.userAgentData_ != null ? other.userAgentData_.Clone() : null;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public OSVersion Clone() {
        return new OSVersion(this);
      }

      /// <summary>
      /// Each field is a nested wrapper message rather than a scalar, so null means absent and a
      /// present wrapper carries its own value. The setters assign directly with no check, so
      /// setting null removes the field from WriteTo and CalculateSize.
      /// </summary>
      public const int AnswerFieldNumber = 1;
      private global::DorviVan.Answer answer_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::DorviVan.Answer Answer {
        get { return answer_; }
        set {
          answer_ = value;
        }
      }

      public const int MajorFieldNumber = 2;
      private global::DorviVan.Int32Maybe major_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::DorviVan.Int32Maybe Major {
        get { return major_; }
        set {
          major_ = value;
        }
      }

      public const int MinorFieldNumber = 3;
      private global::DorviVan.Int32Maybe minor_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::DorviVan.Int32Maybe Minor {
        get { return minor_; }
        set {
          minor_ = value;
        }
      }

      public const int BuildFieldNumber = 4;
      private global::DorviVan.StringMaybe build_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::DorviVan.StringMaybe Build {
        get { return build_; }
        set {
          build_ = value;
        }
      }

      public const int PatchFieldNumber = 5;
      private global::DorviVan.Int32Maybe patch_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::DorviVan.Int32Maybe Patch {
        get { return patch_; }
        set {
          patch_ = value;
        }
      }

      /// <summary>
      /// Field numbers are wire identifiers, not declaration order. RsrPatch, VersionExtra and
      /// Release use 15, 16 and 17 although they are declared among lower numbers, and WriteTo
      /// emits fields by number.
      /// </summary>
      public const int RsrPatchFieldNumber = 15;
      private global::DorviVan.StringMaybe rsrPatch_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::DorviVan.StringMaybe RsrPatch {
        get { return rsrPatch_; }
        set {
          rsrPatch_ = value;
        }
      }

      public const int VersionExtraFieldNumber = 16;
      private global::DorviVan.StringMaybe versionExtra_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::DorviVan.StringMaybe VersionExtra {
        get { return versionExtra_; }
        set {
          versionExtra_ = value;
        }
      }

      public const int RevisionFieldNumber = 6;
      private global::DorviVan.Int32Maybe revision_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::DorviVan.Int32Maybe Revision {
        get { return revision_; }
        set {
          revision_ = value;
        }
      }

      public const int ServicePackFieldNumber = 7;
      private global::DorviVan.StringMaybe servicePack_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::DorviVan.StringMaybe ServicePack {
        get { return servicePack_; }
        set {
          servicePack_ = value;
        }
      }

      public const int IsServerFieldNumber = 8;
      private global::DorviVan.BoolMaybe isServer_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::DorviVan.BoolMaybe IsServer {
        get { return isServer_; }
        set {
          isServer_ = value;
        }
      }

      public const int SdkFieldNumber = 9;
      private global::DorviVan.Int32Maybe sdk_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::DorviVan.Int32Maybe Sdk {
        get { return sdk_; }
        set {
          sdk_ = value;
        }
      }

      public const int PreviewSdkFieldNumber = 10;
      private global::DorviVan.Int32Maybe previewSdk_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::DorviVan.Int32Maybe PreviewSdk {
        get { return previewSdk_; }
        set {
          previewSdk_ = value;
        }
      }

      public const int IncrementalFieldNumber = 11;
      private global::DorviVan.StringMaybe incremental_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::DorviVan.StringMaybe Incremental {
        get { return incremental_; }
        set {
          incremental_ = value;
        }
      }

      public const int SecurityPatchFieldNumber = 12;
      private global::DorviVan.StringMaybe securityPatch_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::DorviVan.StringMaybe SecurityPatch {
        get { return securityPatch_; }
        set {
          securityPatch_ = value;
        }
      }

      public const int ReleaseFieldNumber = 17;
      private global::DorviVan.StringMaybe release_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::DorviVan.StringMaybe Release {
        get { return release_; }
        set {
          release_ = value;
        }
      }

      public const int UserAgentFieldNumber = 13;
      private global::DorviVan.StringMaybe userAgent_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::DorviVan.StringMaybe UserAgent {
        get { return userAgent_; }
        set {
          userAgent_ = value;
        }
      }

      public const int UserAgentDataFieldNumber = 14;
      /// <summary>
      /// Unlike the other fields, which use the shared Int32Maybe, StringMaybe and BoolMaybe
      /// wrappers, this one is typed by the UserAgentData message declared under OSVersion.Types.
      /// </summary>
      private global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData userAgentData_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData UserAgentData {
        get { return userAgentData_; }
        set {
          userAgentData_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override bool Equals(object other) {
        // An argument that is not an OSVersion becomes null through the as cast and so compares
        // unequal.
        return Equals(other as OSVersion);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool Equals(OSVersion other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // object.Equals treats two nulls as equal and a null against a non-null as unequal before
        // it calls the wrapper's own Equals. So an absent field matches only another absent field.
        if (!object.Equals(Answer, other.Answer)) return false;
        if (!object.Equals(Major, other.Major)) return false;
        if (!object.Equals(Minor, other.Minor)) return false;
        if (!object.Equals(Build, other.Build)) return false;
        if (!object.Equals(Patch, other.Patch)) return false;
        if (!object.Equals(RsrPatch, other.RsrPatch)) return false;
        if (!object.Equals(VersionExtra, other.VersionExtra)) return false;
        if (!object.Equals(Revision, other.Revision)) return false;
        if (!object.Equals(ServicePack, other.ServicePack)) return false;
        if (!object.Equals(IsServer, other.IsServer)) return false;
        if (!object.Equals(Sdk, other.Sdk)) return false;
        if (!object.Equals(PreviewSdk, other.PreviewSdk)) return false;
        if (!object.Equals(Incremental, other.Incremental)) return false;
        if (!object.Equals(SecurityPatch, other.SecurityPatch)) return false;
        if (!object.Equals(Release, other.Release)) return false;
        if (!object.Equals(UserAgent, other.UserAgent)) return false;
        if (!object.Equals(UserAgentData, other.UserAgentData)) return false;
        // Unknown fields are compared too, so two messages with identical known fields but
        // different unrecognized data are unequal.
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        // Starts at 1 and XORs in the hash of each present field. Absent fields add nothing, which
        // matches Equals treating null as equal only to null.
        int hash = 1;
        if (answer_ != null) hash ^= Answer.GetHashCode();
        if (major_ != null) hash ^= Major.GetHashCode();
        if (minor_ != null) hash ^= Minor.GetHashCode();
        if (build_ != null) hash ^= Build.GetHashCode();
        if (patch_ != null) hash ^= Patch.GetHashCode();
        if (rsrPatch_ != null) hash ^= RsrPatch.GetHashCode();
        if (versionExtra_ != null) hash ^= VersionExtra.GetHashCode();
        if (revision_ != null) hash ^= Revision.GetHashCode();
        if (servicePack_ != null) hash ^= ServicePack.GetHashCode();
        if (isServer_ != null) hash ^= IsServer.GetHashCode();
        if (sdk_ != null) hash ^= Sdk.GetHashCode();
        if (previewSdk_ != null) hash ^= PreviewSdk.GetHashCode();
        if (incremental_ != null) hash ^= Incremental.GetHashCode();
        if (securityPatch_ != null) hash ^= SecurityPatch.GetHashCode();
        if (release_ != null) hash ^= Release.GetHashCode();
        if (userAgent_ != null) hash ^= UserAgent.GetHashCode();
        if (userAgentData_ != null) hash ^= UserAgentData.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override string ToString() {
        // Renders the message as JSON text through Google.Protobuf's diagnostic formatter, for
        // logs and debugging rather than wire output.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (answer_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(Answer);
        }
        if (major_ != null) {
          output.WriteRawTag(18);
          output.WriteMessage(Major);
        }
        if (minor_ != null) {
          output.WriteRawTag(26);
          output.WriteMessage(Minor);
        }
        if (build_ != null) {
          output.WriteRawTag(34);
          output.WriteMessage(Build);
        }
        if (patch_ != null) {
          output.WriteRawTag(42);
          output.WriteMessage(Patch);
        }
        if (revision_ != null) {
          output.WriteRawTag(50);
          output.WriteMessage(Revision);
        }
        if (servicePack_ != null) {
          output.WriteRawTag(58);
          output.WriteMessage(ServicePack);
        }
        if (isServer_ != null) {
          output.WriteRawTag(66);
          output.WriteMessage(IsServer);
        }
        if (sdk_ != null) {
          output.WriteRawTag(74);
          output.WriteMessage(Sdk);
        }
        if (previewSdk_ != null) {
          output.WriteRawTag(82);
          output.WriteMessage(PreviewSdk);
        }
        if (incremental_ != null) {
          output.WriteRawTag(90);
          output.WriteMessage(Incremental);
        }
        if (securityPatch_ != null) {
          output.WriteRawTag(98);
          output.WriteMessage(SecurityPatch);
        }
        if (userAgent_ != null) {
          output.WriteRawTag(106);
          output.WriteMessage(UserAgent);
        }
        if (userAgentData_ != null) {
          output.WriteRawTag(114);
          output.WriteMessage(UserAgentData);
        }
        // Field 15 gives tag 122 (15<<3|2), the largest tag that still fits in one varint byte.
        if (rsrPatch_ != null) {
          output.WriteRawTag(122);
          output.WriteMessage(RsrPatch);
        }
        if (versionExtra_ != null) {
          // Field 16 gives tag 130, which exceeds 127 and so takes two varint bytes. The first
          // byte is the low 7 bits (2) plus the continuation bit, which is 130. The second byte is
          // 130>>7, which is 1.
          output.WriteRawTag(130, 1);
          output.WriteMessage(VersionExtra);
        }
        if (release_ != null) {
          // Field 17 gives 17<<3|2 = 138, which is encoded the same way as the two bytes 138 and
          // 1.
          output.WriteRawTag(138, 1);
          output.WriteMessage(Release);
        }
        // Unknown fields are written last, after all known fields.
        if (_unknownFields != null) {
          _unknownFields.WriteTo(output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (answer_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Answer);
        }
        if (major_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Major);
        }
        if (minor_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Minor);
        }
        if (build_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Build);
        }
        if (patch_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Patch);
        }
        if (rsrPatch_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(RsrPatch);
        }
        if (versionExtra_ != null) {
          // VersionExtra (field 16) and, below, Release (field 17) need two tag bytes, matching
          // the two-byte tags written in WriteTo.
          size += 2 + pb::CodedOutputStream.ComputeMessageSize(VersionExtra);
        }
        if (revision_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Revision);
        }
        if (servicePack_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ServicePack);
        }
        if (isServer_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(IsServer);
        }
        if (sdk_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Sdk);
        }
        if (previewSdk_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(PreviewSdk);
        }
        if (incremental_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Incremental);
        }
        if (securityPatch_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(SecurityPatch);
        }
        if (release_ != null) {
          size += 2 + pb::CodedOutputStream.ComputeMessageSize(Release);
        }
        if (userAgent_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(UserAgent);
        }
        if (userAgentData_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(UserAgentData);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(OSVersion other) {
        if (other == null) {
          return;
        }
        if (other.answer_ != null) {
          if (answer_ == null) {
            Answer = new global::DorviVan.Answer();
          }
          Answer.MergeFrom(other.Answer);
        }
        if (other.major_ != null) {
          if (major_ == null) {
            Major = new global::DorviVan.Int32Maybe();
          }
          Major.MergeFrom(other.Major);
        }
        if (other.minor_ != null) {
          if (minor_ == null) {
            Minor = new global::DorviVan.Int32Maybe();
          }
          Minor.MergeFrom(other.Minor);
        }
        if (other.build_ != null) {
          if (build_ == null) {
            Build = new global::DorviVan.StringMaybe();
          }
          Build.MergeFrom(other.Build);
        }
        if (other.patch_ != null) {
          if (patch_ == null) {
            Patch = new global::DorviVan.Int32Maybe();
          }
          Patch.MergeFrom(other.Patch);
        }
        if (other.rsrPatch_ != null) {
          if (rsrPatch_ == null) {
            RsrPatch = new global::DorviVan.StringMaybe();
          }
          RsrPatch.MergeFrom(other.RsrPatch);
        }
        if (other.versionExtra_ != null) {
          if (versionExtra_ == null) {
            VersionExtra = new global::DorviVan.StringMaybe();
          }
          VersionExtra.MergeFrom(other.VersionExtra);
        }
        if (other.revision_ != null) {
          if (revision_ == null) {
            Revision = new global::DorviVan.Int32Maybe();
          }
          Revision.MergeFrom(other.Revision);
        }
        if (other.servicePack_ != null) {
          if (servicePack_ == null) {
            ServicePack = new global::DorviVan.StringMaybe();
          }
          ServicePack.MergeFrom(other.ServicePack);
        }
        if (other.isServer_ != null) {
          if (isServer_ == null) {
            IsServer = new global::DorviVan.BoolMaybe();
          }
          IsServer.MergeFrom(other.IsServer);
        }
        if (other.sdk_ != null) {
          if (sdk_ == null) {
            Sdk = new global::DorviVan.Int32Maybe();
          }
          Sdk.MergeFrom(other.Sdk);
        }
        if (other.previewSdk_ != null) {
          if (previewSdk_ == null) {
            PreviewSdk = new global::DorviVan.Int32Maybe();
          }
          PreviewSdk.MergeFrom(other.PreviewSdk);
        }
        if (other.incremental_ != null) {
          if (incremental_ == null) {
            Incremental = new global::DorviVan.StringMaybe();
          }
          Incremental.MergeFrom(other.Incremental);
        }
        if (other.securityPatch_ != null) {
          if (securityPatch_ == null) {
            SecurityPatch = new global::DorviVan.StringMaybe();
          }
          SecurityPatch.MergeFrom(other.SecurityPatch);
        }
        if (other.release_ != null) {
          if (release_ == null) {
            Release = new global::DorviVan.StringMaybe();
          }
          Release.MergeFrom(other.Release);
        }
        if (other.userAgent_ != null) {
          if (userAgent_ == null) {
            UserAgent = new global::DorviVan.StringMaybe();
          }
          UserAgent.MergeFrom(other.UserAgent);
        }
        if (other.userAgentData_ != null) {
          if (userAgentData_ == null) {
            UserAgentData = new global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData();
          }
          UserAgentData.MergeFrom(other.UserAgentData);
        }
        // Unrecognized fields from other are combined into this message's set, so they are kept
        // after the merge.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
