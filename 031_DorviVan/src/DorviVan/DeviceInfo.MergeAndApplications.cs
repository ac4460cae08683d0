/*
 * Reads, merges and serializes device-inventory messages built on Google.Protobuf.
 * DeviceInfo.MergeFrom(DeviceInfo) folds a second instance into this one field by field.
 * MergeFrom(CodedInputStream) decodes wire-format tags and routes each one to its sub-message or
 * enum, and sends any tag it does not recognize into _unknownFields. The nested Applications
 * message holds an optional Answer and a repeated list of Software entries, and its WriteTo,
 * CalculateSize and MergeFrom(CodedInputStream) must agree on tags 10 and 18. Software carries two
 * enums and several optional wrapped strings, and leaves out any enum at its default and any null
 * sub-message when writing, sizing and hashing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace DorviVan {
  public sealed partial class DeviceInfo : pb::IMessage<DeviceInfo> {
    /// <summary>
    /// Shared parser for DeviceInfo; its factory makes a fresh empty instance for every parse,
    /// which the input stream then fills through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<DeviceInfo> _parser = new pb::MessageParser<DeviceInfo>(() => new DeviceInfo());

    /// <summary>
    /// Merges another DeviceInfo into this one. A message field is merged recursively, and the
    /// target sub-message is created first when it is null. An enum is copied only when the source
    /// holds a non-default value. A null sub-message in the source leaves the matching field here
    /// untouched, so merging never clears a field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DeviceInfo other) {
      // A null source is treated as empty and merges nothing rather than throwing.
      if (other == null) {
        return;
      }
      // A sub-message is built only when the source has one, so merging from an empty DeviceInfo
      // allocates nothing; the new object is assigned through the property before MergeFrom copies
      // into it.
      if (other.answer_ != null) {
        if (answer_ == null) {
          Answer = new global::DorviVan.Answer();
        }
        Answer.MergeFrom(other.Answer);
      }
      // Enums follow proto3 default rules: Unspecified counts as unset, so a target Platform of
      // any other value survives a merge from a source whose Platform is Unspecified.
      if (other.Platform != global::DorviVan.Platform.Unspecified) {
        Platform = other.Platform;
      }
      if (other.appVersion_ != null) {
        if (appVersion_ == null) {
          AppVersion = new global::DorviVan.StringMaybe();
        }
        AppVersion.MergeFrom(other.AppVersion);
      }
      // The same rule applies to Core, whose default is LibDraraFen. A source that carries that
      // value leaves the target's Core unchanged.
      if (other.Core != global::DorviVan.Core.Go) {
        // The test is against Core.Go, so a source whose Core equals Go leaves this Core as it
        // was, and any other source value replaces it.
        Core = other.Core;
      }
      if (other.osVersion_ != null) {
        if (osVersion_ == null) {
          OsVersion = new global::DorviVan.DeviceInfo.Types.OSVersion();
        }
        OsVersion.MergeFrom(other.OsVersion);
      }
      if (other.deviceType_ != null) {
        if (deviceType_ == null) {
          DeviceType = new global::DorviVan.DeviceInfo.Types.DeviceType();
        }
        DeviceType.MergeFrom(other.DeviceType);
      }
      if (other.authentication_ != null) {
        if (authentication_ == null) {
          Authentication = new global::DorviVan.DeviceInfo.Types.Authentication();
        }
        Authentication.MergeFrom(other.Authentication);
      }
      if (other.volumes_ != null) {
        if (volumes_ == null) {
          Volumes = new global::DorviVan.DeviceInfo.Types.Volumes();
        }
        Volumes.MergeFrom(other.Volumes);
      }
      if (other.securitySoftware_ != null) {
        if (securitySoftware_ == null) {
          SecuritySoftware = new global::DorviVan.DeviceInfo.Types.SecuritySoftware();
        }
        SecuritySoftware.MergeFrom(other.SecuritySoftware);
      }
      if (other.authorizationSettings_ != null) {
        if (authorizationSettings_ == null) {
          AuthorizationSettings = new global::DorviVan.DeviceInfo.Types.AuthorizationSettings();
        }
        AuthorizationSettings.MergeFrom(other.AuthorizationSettings);
      }
      // Applications is merged rather than replaced, so its Software list ends up holding the
      // target's entries followed by the source's (see Applications.MergeFrom below).
      if (other.applications_ != null) {
        if (applications_ == null) {
          Applications = new global::DorviVan.DeviceInfo.Types.Applications();
        }
        Applications.MergeFrom(other.Applications);
      }
      if (other.appInstanceId_ != null) {
        if (appInstanceId_ == null) {
          AppInstanceId = new global::DorviVan.StringMaybe();
        }
        AppInstanceId.MergeFrom(other.AppInstanceId);
      }
      if (other.hardwareUuid_ != null) {
        if (hardwareUuid_ == null) {
          HardwareUuid = new global::DorviVan.StringMaybe();
        }
        HardwareUuid.MergeFrom(other.HardwareUuid);
      }
      if (other.intuneManagedDeviceId_ != null) {
        if (intuneManagedDeviceId_ == null) {
          IntuneManagedDeviceId = new global::DorviVan.StringMaybe();
        }
        IntuneManagedDeviceId.MergeFrom(other.IntuneManagedDeviceId);
      }
      if (other.osDomainName_ != null) {
        if (osDomainName_ == null) {
          OsDomainName = new global::DorviVan.StringMaybe();
        }
        OsDomainName.MergeFrom(other.OsDomainName);
      }
      if (other.hostname_ != null) {
        if (hostname_ == null) {
          Hostname = new global::DorviVan.StringMaybe();
        }
        Hostname.MergeFrom(other.Hostname);
      }
      if (other.hardwareSerialNum_ != null) {
        if (hardwareSerialNum_ == null) {
          HardwareSerialNum = new global::DorviVan.StringMaybe();
        }
        HardwareSerialNum.MergeFrom(other.HardwareSerialNum);
      }
      if (other.tpmInfo_ != null) {
        if (tpmInfo_ == null) {
          TpmInfo = new global::DorviVan.DeviceInfo.Types.TPMInfo();
        }
        TpmInfo.MergeFrom(other.TpmInfo);
      }
      if (other.crowdstrikeAgentId_ != null) {
        if (crowdstrikeAgentId_ == null) {
          CrowdstrikeAgentId = new global::DorviVan.StringMaybe();
        }
        CrowdstrikeAgentId.MergeFrom(other.CrowdstrikeAgentId);
      }
      if (other.biSdkInfo_ != null) {
        if (biSdkInfo_ == null) {
          BiSdkInfo = new global::DorviVan.DeviceInfo.Types.BiSdkInfo();
        }
        BiSdkInfo.MergeFrom(other.BiSdkInfo);
      }
      if (other.keyProvenances_ != null) {
        if (keyProvenances_ == null) {
          KeyProvenances = new global::DorviVan.DeviceInfo.Types.KeyProvenances();
        }
        KeyProvenances.MergeFrom(other.KeyProvenances);
      }
      // IsHalEnabled is wrapped in a BoolMaybe message, so whether it is set is tracked by the
      // wrapper being non-null rather than by the boolean's value.
      if (other.isHalEnabled_ != null) {
        if (isHalEnabled_ == null) {
          IsHalEnabled = new global::DorviVan.BoolMaybe();
        }
        IsHalEnabled.MergeFrom(other.IsHalEnabled);
      }
      if (other.locale_ != null) {
        if (locale_ == null) {
          Locale = new global::DorviVan.DeviceInfo.Types.Locale();
        }
        Locale.MergeFrom(other.Locale);
      }
      if (other.intuneManagedDeviceName_ != null) {
        if (intuneManagedDeviceName_ == null) {
          IntuneManagedDeviceName = new global::DorviVan.StringMaybe();
        }
        IntuneManagedDeviceName.MergeFrom(other.IntuneManagedDeviceName);
      }
      if (other.intuneDeviceId_ != null) {
        if (intuneDeviceId_ == null) {
          IntuneDeviceId = new global::DorviVan.StringMaybe();
        }
        IntuneDeviceId.MergeFrom(other.IntuneDeviceId);
      }
      if (other.jamfProId_ != null) {
        if (jamfProId_ == null) {
          JamfProId = new global::DorviVan.StringMaybe();
        }
        JamfProId.MergeFrom(other.JamfProId);
      }
      if (other.googleWorkspaceManagementId_ != null) {
        if (googleWorkspaceManagementId_ == null) {
          GoogleWorkspaceManagementId = new global::DorviVan.StringMaybe();
        }
        GoogleWorkspaceManagementId.MergeFrom(other.GoogleWorkspaceManagementId);
      }
      // Unknown fields from both sides are combined; UnknownFieldSet.MergeFrom returns the set to
      // keep, so its result must be assigned back to _unknownFields.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Decodes protobuf wire data into this instance, merging with whatever it already holds. Each
    /// tag is the field number times eight plus the wire type: 10 is field 1 length-delimited
    /// (1*8+2), 16 is field 2 varint (2*8+0), and 104 is field 13 varint (13*8+0).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited message, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // A tag without a case lands here and is kept as it was read. This includes a known
            // field number sent with an unexpected wire type: tag 17 (field 2, wire type 1) does
            // not match case 16, so it is stored as unknown.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Reading into the existing Answer means a field that appears twice in the stream is
            // merged into one object instead of the later copy replacing the earlier one.
            if (answer_ == null) {
              Answer = new global::DorviVan.Answer();
            }
            input.ReadMessage(Answer);
            break;
          }
          case 16: {
            // The cast does not validate, so an enum number with no named member is stored as that
            // raw value.
            Platform = (global::DorviVan.Platform) input.ReadEnum();
            break;
          }
          case 26: {
            if (appVersion_ == null) {
              AppVersion = new global::DorviVan.StringMaybe();
            }
            input.ReadMessage(AppVersion);
            break;
          }
          // Fields 4 to 12 are all length-delimited sub-messages, so their tags rise by eight each
          // time: 34, 42, 50 and so on up to 98.
          case 34: {
            if (osVersion_ == null) {
              OsVersion = new global::DorviVan.DeviceInfo.Types.OSVersion();
            }
            input.ReadMessage(OsVersion);
            break;
          }
          case 42: {
            if (deviceType_ == null) {
              DeviceType = new global::DorviVan.DeviceInfo.Types.DeviceType();
            }
            input.ReadMessage(DeviceType);
            break;
          }
          case 50: {
            if (authentication_ == null) {
              Authentication = new global::DorviVan.DeviceInfo.Types.Authentication();
            }
            input.ReadMessage(Authentication);
            break;
          }
          case 58: {
            if (volumes_ == null) {
              Volumes = new global::DorviVan.DeviceInfo.Types.Volumes();
            }
            input.ReadMessage(Volumes);
            break;
          }
          case 66: {
            if (securitySoftware_ == null) {
              SecuritySoftware = new global::DorviVan.DeviceInfo.Types.SecuritySoftware();
            }
            input.ReadMessage(SecuritySoftware);
            break;
          }
          case 74: {
            if (authorizationSettings_ == null) {
              AuthorizationSettings = new global::DorviVan.DeviceInfo.Types.AuthorizationSettings();
            }
            input.ReadMessage(AuthorizationSettings);
            break;
          }
          case 82: {
            if (applications_ == null) {
              Applications = new global::DorviVan.DeviceInfo.Types.Applications();
            }
            input.ReadMessage(Applications);
            break;
          }
          case 90: {
            if (appInstanceId_ == null) {
              AppInstanceId = new global::DorviVan.StringMaybe();
            }
            input.ReadMessage(AppInstanceId);
            break;
          }
          case 98: {
            if (hardwareUuid_ == null) {
              HardwareUuid = new global::DorviVan.StringMaybe();
            }
            input.ReadMessage(HardwareUuid);
            break;
          }
          case 104: {
            // Core is field 13 as a varint; like Platform, the number read is cast without
            // checking.
            Core = (global::DorviVan.Core) input.ReadEnum();
            break;
          }
          // Field 13 was the varint Core, so field 14 resumes the length-delimited tags at 114
          // (14*8+2).
          case 114: {
            if (intuneManagedDeviceId_ == null) {
              IntuneManagedDeviceId = new global::DorviVan.StringMaybe();
            }
            input.ReadMessage(IntuneManagedDeviceId);
            break;
          }
          case 122: {
            if (osDomainName_ == null) {
              OsDomainName = new global::DorviVan.StringMaybe();
            }
            input.ReadMessage(OsDomainName);
            break;
          }
          // From field 16 onward the tag no longer fits in seven bits, so it takes two varint
          // bytes on the wire, for example 130 = 16*8+2.
          case 130: {
            if (hostname_ == null) {
              Hostname = new global::DorviVan.StringMaybe();
            }
            input.ReadMessage(Hostname);
            break;
          }
          case 138: {
            if (hardwareSerialNum_ == null) {
              HardwareSerialNum = new global::DorviVan.StringMaybe();
            }
            input.ReadMessage(HardwareSerialNum);
            break;
          }
          case 146: {
            if (tpmInfo_ == null) {
              TpmInfo = new global::DorviVan.DeviceInfo.Types.TPMInfo();
            }
            input.ReadMessage(TpmInfo);
            break;
          }
          case 154: {
            if (crowdstrikeAgentId_ == null) {
              CrowdstrikeAgentId = new global::DorviVan.StringMaybe();
            }
            input.ReadMessage(CrowdstrikeAgentId);
            break;
          }
          case 162: {
            if (biSdkInfo_ == null) {
              BiSdkInfo = new global::DorviVan.DeviceInfo.Types.BiSdkInfo();
            }
            input.ReadMessage(BiSdkInfo);
            break;
          }
          case 170: {
            if (keyProvenances_ == null) {
              KeyProvenances = new global::DorviVan.DeviceInfo.Types.KeyProvenances();
            }
            input.ReadMessage(KeyProvenances);
            break;
          }
          case 178: {
            if (isHalEnabled_ == null) {
              IsHalEnabled = new global::DorviVan.BoolMaybe();
            }
            input.ReadMessage(IsHalEnabled);
            break;
          }
          case 186: {
            if (locale_ == null) {
              Locale = new global::DorviVan.DeviceInfo.Types.Locale();
            }
            input.ReadMessage(Locale);
            break;
          }
          case 194: {
            if (intuneManagedDeviceName_ == null) {
              IntuneManagedDeviceName = new global::DorviVan.StringMaybe();
            }
            input.ReadMessage(IntuneManagedDeviceName);
            break;
          }
          case 202: {
            if (intuneDeviceId_ == null) {
              IntuneDeviceId = new global::DorviVan.StringMaybe();
            }
            input.ReadMessage(IntuneDeviceId);
            break;
          }
          case 210: {
            if (jamfProId_ == null) {
              JamfProId = new global::DorviVan.StringMaybe();
            }
            input.ReadMessage(JamfProId);
            break;
          }
          // The highest tag handled here, 218, is field 27 length-delimited (27*8+2).
          case 218: {
            if (googleWorkspaceManagementId_ == null) {
              GoogleWorkspaceManagementId = new global::DorviVan.StringMaybe();
            }
            input.ReadMessage(GoogleWorkspaceManagementId);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the DeviceInfo message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static partial class Types {
      /// <summary>
      /// Installed Application metadata
      /// </summary>
      public sealed partial class Applications : pb::IMessage<Applications> {
        /// <summary>
        /// Holds fields read from input that match no case in MergeFrom(CodedInputStream); it stays
        /// null until one appears and is written back out after the known fields.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>
        /// Parser whose factory produces a new empty Applications for each parse.
        /// </summary>
        private static readonly pb::MessageParser<Applications> _parser = new pb::MessageParser<Applications>(() => new Applications());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<Applications> Parser { get { return _parser; } }

        /// <summary>
        /// Resolves to the first nested message type in DeviceInfo's descriptor, which ties this
        /// class to that position.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
          get { return global::DorviVan.DeviceInfo.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        /// <summary>
        /// Field 1 is written with raw tag 10 (1*8+2) because Answer is a length-delimited message.
        /// </summary>
        public const int AnswerFieldNumber = 1;
        private global::DorviVan.Answer answer_;

        public const int SoftwareFieldNumber = 2;
        /// <summary>
        /// Codec for the repeated Software field. 18 is field 2 with wire type 2 (2*8+2), and it
        /// must match the case label in MergeFrom(CodedInputStream) so that what WriteTo emits is
        /// read back.
        /// </summary>
        private static readonly pb::FieldCodec<global::DorviVan.DeviceInfo.Types.Applications.Types.Software> _repeated_software_codec
            = pb::FieldCodec.ForMessage(18, global::DorviVan.DeviceInfo.Types.Applications.Types.Software.Parser);
        /// <summary>
        /// The list is readonly and created with the object, so the Software property never returns
        /// null and callers add or remove entries on it in place.
        /// </summary>
        private readonly pbc::RepeatedField<global::DorviVan.DeviceInfo.Types.Applications.Types.Software> software_ = new pbc::RepeatedField<global::DorviVan.DeviceInfo.Types.Applications.Types.Software>();

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Applications() {
        }

        /// <summary>
        /// Copy constructor behind Clone: Answer is cloned when present, and the list goes through
        /// RepeatedField.Clone, so later changes to one instance's list do not show in the other.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Applications(Applications other) : this() {
          answer_ = other.answer_ != null ? other.answer_.Clone() : null;
          software_ = other.software_.Clone();
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Applications Clone() {
          return new Applications(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::DorviVan.Answer Answer {
          get { return answer_; }
          set {
            answer_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::DorviVan.DeviceInfo.Types.Applications.Types.Software> Software {
          get { return software_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as Applications);
        }

        /// <summary>
        /// Two instances are equal when their Answers match (two nulls count as a match), their
        /// Software lists hold equal entries in the same order, and their unknown fields match.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(Applications other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (!object.Equals(Answer, other.Answer)) return false;
          // RepeatedField equality compares the counts and then each pair of entries by position,
          // so the same entries in a different order are not equal.
          if(!software_.Equals(other.software_)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Starts at 1 and XORs in the hash of each present part; a null Answer or unknown-field
        /// set adds nothing, which keeps equal instances on equal hashes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (answer_ != null) hash ^= Answer.GetHashCode();
          hash ^= software_.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          // Produces the JSON diagnostic form of the message for logging and debugging.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes fields in field-number order: Answer under tag 10 when present, then each
        /// Software entry under tag 18 with its length prefix, then any unknown fields. An empty
        /// list writes nothing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (answer_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(Answer);
          }
          software_.WriteTo(output, _repeated_software_codec);
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        /// <summary>
        /// Must add up exactly what WriteTo emits, since callers use it to size buffers and length
        /// prefixes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (answer_ != null) {
            // One byte for tag 10 plus what ComputeMessageSize returns for the length prefix and
            // body; an Answer whose body is 5 bytes costs 1 + 1 + 5 = 7.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Answer);
          }
          // Adds the tag, length prefix and body of every entry, and zero for an empty list.
          size += software_.CalculateSize(_repeated_software_codec);
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Merges another Applications: Answer is merged recursively, and Software entries are
        /// appended rather than replaced, so merging the same source twice repeats its entries. A
        /// null source is ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Applications other) {
          if (other == null) {
            return;
          }
          if (other.answer_ != null) {
            if (answer_ == null) {
              Answer = new global::DorviVan.Answer();
            }
            Answer.MergeFrom(other.Answer);
          }
          software_.Add(other.software_);
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Parses wire data into this instance; only tags 10 and 18 are known, and every other tag
        /// is kept as unknown.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                break;
              case 10: {
                if (answer_ == null) {
                  Answer = new global::DorviVan.Answer();
                }
                input.ReadMessage(Answer);
                break;
              }
              case 18: {
                // Each occurrence of tag 18 adds one more Software entry, so entries keep the
                // order in which they appear in the input.
                software_.AddEntriesFrom(input, _repeated_software_codec);
                break;
              }
            }
          }
        }

        #region Nested types
        /// <summary>Container for nested types declared in the Applications message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static partial class Types {
          public sealed partial class Software : pb::IMessage<Software> {
            /// <summary>
            /// Unknown fields read for a Software entry, written after the known fields by WriteTo
            /// and counted by CalculateSize.
            /// </summary>
            private pb::UnknownFieldSet _unknownFields;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pb::MessageParser<Software> Parser { get { return _parser; } }

            /// <summary>
            /// Resolves to the first nested type of the Applications descriptor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public static pbr::MessageDescriptor Descriptor {
              get { return global::DorviVan.DeviceInfo.Types.Applications.Descriptor.NestedTypes[0]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Software() {
            }

            /// <summary>
            /// Copy constructor behind Clone: the enum fields are copied as values, and each
            /// message field is cloned when it is non-null, so the copy shares no sub-message
            /// object with the source.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Software(Software other) : this() {
              answer_ = other.answer_ != null ? other.answer_.Clone() : null;
              architecture_ = other.architecture_;
              installDomain_ = other.installDomain_;
              identifier_ = other.identifier_ != null ? other.identifier_.Clone() : null;
              name_ = other.name_ != null ? other.name_.Clone() : null;
              version_ = other.version_ != null ? other.version_.Clone() : null;
              publisher_ = other.publisher_ != null ? other.publisher_.Clone() : null;
              installLocation_ = other.installLocation_ != null ? other.installLocation_.Clone() : null;
              installDate_ = other.installDate_ != null ? other.installDate_.Clone() : null;
              language_ = other.language_ != null ? other.language_.Clone() : null;
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public Software Clone() {
              return new Software(this);
            }

            public const int AnswerFieldNumber = 1;
            private global::DorviVan.Answer answer_;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::DorviVan.Answer Answer {
              get { return answer_; }
              set {
                answer_ = value;
              }
            }

            public const int ArchitectureFieldNumber = 2;
            /// <summary>
            /// Defaults to Arch.Unsupported, which WriteTo, CalculateSize and GetHashCode all treat
            /// as unset.
            /// </summary>
            private global::DorviVan.DeviceInfo.Types.Applications.Types.Arch architecture_ = global::DorviVan.DeviceInfo.Types.Applications.Types.Arch.Unsupported;

            /// <summary>
            /// Architecture of the Software
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::DorviVan.DeviceInfo.Types.Applications.Types.Arch Architecture {
              get { return architecture_; }
              set {
                architecture_ = value;
              }
            }

            public const int InstallDomainFieldNumber = 3;
            /// <summary>
            /// Defaults to DomainUnsupported, which is treated as unset in the same way as
            /// Architecture.
            /// </summary>
            private global::DorviVan.DeviceInfo.Types.Applications.Types.InstallDomain installDomain_ = global::DorviVan.DeviceInfo.Types.Applications.Types.InstallDomain.DomainUnsupported;

            /// <summary>
            /// Software Installation Domain (System vs User wide)
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::DorviVan.DeviceInfo.Types.Applications.Types.InstallDomain InstallDomain {
              get { return installDomain_; }
              set {
                installDomain_ = value;
              }
            }

            public const int IdentifierFieldNumber = 4;
            /// <summary>
            /// Message-typed fields like this one stay null until assigned, and null means the
            /// field is left out of the encoded form.
            /// </summary>
            private global::DorviVan.StringMaybe identifier_;

            /// <summary>
            /// Software Identifier i.e. com.git.git or art.macos.oh-my-zsh
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::DorviVan.StringMaybe Identifier {
              get { return identifier_; }
              set {
                identifier_ = value;
              }
            }

            public const int NameFieldNumber = 5;
            private global::DorviVan.StringMaybe name_;

            /// <summary>
            /// Display Name of Software
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::DorviVan.StringMaybe Name {
              get { return name_; }
              set {
                name_ = value;
              }
            }

            public const int VersionFieldNumber = 6;
            private global::DorviVan.StringMaybe version_;

            /// <summary>
            /// Display Version of Software
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::DorviVan.StringMaybe Version {
              get { return version_; }
              set {
                version_ = value;
              }
            }

            public const int PublisherFieldNumber = 7;
            private global::DorviVan.StringMaybe publisher_;

            /// <summary>
            /// Name of the Publisher
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::DorviVan.StringMaybe Publisher {
              get { return publisher_; }
              set {
                publisher_ = value;
              }
            }

            public const int InstallLocationFieldNumber = 8;
            private global::DorviVan.StringMaybe installLocation_;

            /// <summary>
            /// Mainbody location of the Software on the Device
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::DorviVan.StringMaybe InstallLocation {
              get { return installLocation_; }
              set {
                installLocation_ = value;
              }
            }

            public const int InstallDateFieldNumber = 9;
            private global::DorviVan.StringMaybe installDate_;

            /// <summary>
            /// Date when this Software was installed
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::DorviVan.StringMaybe InstallDate {
              get { return installDate_; }
              set {
                installDate_ = value;
              }
            }

            public const int LanguageFieldNumber = 10;
            private global::DorviVan.StringMaybe language_;

            /// <summary>
            /// Primary Language presented to the End-User
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::DorviVan.StringMaybe Language {
              get { return language_; }
              set {
                language_ = value;
              }
            }

            /// <summary>
            /// The as-cast yields null for any other type, and the typed Equals returns false for
            /// null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override bool Equals(object other) {
              return Equals(other as Software);
            }

            /// <summary>
            /// Compares the fields in field-number order and stops at the first difference. Message
            /// fields go through object.Equals, so two nulls match and a null never matches a
            /// present value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public bool Equals(Software other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              if (!object.Equals(Answer, other.Answer)) return false;
              if (Architecture != other.Architecture) return false;
              if (InstallDomain != other.InstallDomain) return false;
              if (!object.Equals(Identifier, other.Identifier)) return false;
              if (!object.Equals(Name, other.Name)) return false;
              if (!object.Equals(Version, other.Version)) return false;
              if (!object.Equals(Publisher, other.Publisher)) return false;
              if (!object.Equals(InstallLocation, other.InstallLocation)) return false;
              if (!object.Equals(InstallDate, other.InstallDate)) return false;
              if (!object.Equals(Language, other.Language)) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            /// <summary>
            /// Default enums and null messages are skipped, so an unset field hashes the same as
            /// one never written.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override int GetHashCode() {
              int hash = 1;
              if (answer_ != null) hash ^= Answer.GetHashCode();
              if (Architecture != global::DorviVan.DeviceInfo.Types.Applications.Types.Arch.Unsupported) hash ^= Architecture.GetHashCode();
              if (InstallDomain != global::DorviVan.DeviceInfo.Types.Applications.Types.InstallDomain.DomainUnsupported) hash ^= InstallDomain.GetHashCode();
              if (identifier_ != null) hash ^= Identifier.GetHashCode();
              if (name_ != null) hash ^= Name.GetHashCode();
              if (version_ != null) hash ^= Version.GetHashCode();
              if (publisher_ != null) hash ^= Publisher.GetHashCode();
              if (installLocation_ != null) hash ^= InstallLocation.GetHashCode();
              if (installDate_ != null) hash ^= InstallDate.GetHashCode();
              if (language_ != null) hash ^= Language.GetHashCode();
              if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
              }
              return hash;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public override string ToString() {
              return pb::JsonFormatter.ToDiagnosticString(this);
            }

            /// <summary>
            /// Emits only fields that differ from their default, in field-number order: tags 10, 16
            /// and 24, then 34 through 82 in steps of eight. Each tag is field*8 plus wire type,
            /// for example 24 = 3*8+0 for InstallDomain and 82 = 10*8+2 for Language.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public void WriteTo(pb::CodedOutputStream output) {
              if (answer_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(Answer);
              }
              // An Architecture equal to Unsupported is not written, so a reader decoding this
              // entry gets Unsupported back through the field's default.
              if (Architecture != global::DorviVan.DeviceInfo.Types.Applications.Types.Arch.Unsupported) {
                output.WriteRawTag(16);
                output.WriteEnum((int) Architecture);
              }
              if (InstallDomain != global::DorviVan.DeviceInfo.Types.Applications.Types.InstallDomain.DomainUnsupported) {
                output.WriteRawTag(24);
                output.WriteEnum((int) InstallDomain);
              }
              if (identifier_ != null) {
                output.WriteRawTag(34);
                output.WriteMessage(Identifier);
              }
              if (name_ != null) {
                output.WriteRawTag(42);
                output.WriteMessage(Name);
              }
              if (version_ != null) {
                output.WriteRawTag(50);
                output.WriteMessage(Version);
              }
              if (publisher_ != null) {
                output.WriteRawTag(58);
                output.WriteMessage(Publisher);
              }
              if (installLocation_ != null) {
                output.WriteRawTag(66);
                output.WriteMessage(InstallLocation);
              }
              if (installDate_ != null) {
                output.WriteRawTag(74);
                output.WriteMessage(InstallDate);
              }
              if (language_ != null) {
                output.WriteRawTag(82);
                output.WriteMessage(Language);
              }
              if (_unknownFields != null) {
                _unknownFields.WriteTo(output);
              }
            }

            /// <summary>
            /// Mirrors WriteTo field by field; every tag here is below 128, so each takes one byte.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public int CalculateSize() {
              int size = 0;
              if (answer_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Answer);
              }
              if (Architecture != global::DorviVan.DeviceInfo.Types.Applications.Types.Arch.Unsupported) {
                // Enums are varints: a value of 3 costs 1 tag byte plus 1 value byte, while a
                // value of 200 needs 2 value bytes.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Architecture);
              }
              if (InstallDomain != global::DorviVan.DeviceInfo.Types.Applications.Types.InstallDomain.DomainUnsupported) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) InstallDomain);
              }
              if (identifier_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Identifier);
              }
              if (name_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Name);
              }
              if (version_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Version);
              }
              if (publisher_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Publisher);
              }
              if (installLocation_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(InstallLocation);
              }
              if (installDate_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(InstallDate);
              }
              if (language_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Language);
              }
              // Unknown fields count toward the size because WriteTo writes them after the known
              // fields.
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }
          }

        }
        #endregion

      }
    }
    #endregion

  }
}
#endregion Designer generated code
