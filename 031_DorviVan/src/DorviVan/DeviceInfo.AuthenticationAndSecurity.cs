/*
 * Defines protobuf messages nested in DeviceInfo: one for a device's authentication capabilities
 * and one for a list of installed security software entries, with each field held as an optional
 * wrapper message or an enum. In Authentication and SecuritySoftware, the properties hold field
 * values and WriteTo and CalculateSize turn the set fields into tagged wire bytes. The stream
 * overload of MergeFrom reads tags back into fields, and the message overload combines two
 * instances field by field. A null wrapper and an enum at its zero value both count as unset, so
 * neither is written, hashed or merged. Tags without a matching case are kept in _unknownFields
 * and written back out, so a parse-then-write round trip keeps data this code does not model.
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
      public sealed partial class Authentication : pb::IMessage<Authentication>
      {
            /// <summary>
            /// Each wrapper property stores the reference it is given without copying or checking
            /// it. Null means absent, which makes WriteTo, CalculateSize, GetHashCode and MergeFrom
            /// skip the field. A set wrapper is written even if it carries no value of its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BoolMaybe IsTpmAvailable {
            get { return isTpmAvailable_; }
            set {
              isTpmAvailable_ = value;
            }
          }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BoolMaybe IsPasswordSet {
            get { return isPasswordSet_; }
            set {
              isPasswordSet_ = value;
            }
          }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BoolMaybe IsBiometricsSet {
            get { return isBiometricsSet_; }
            set {
              isBiometricsSet_ = value;
            }
          }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BoolMaybe IsWatchAuthenticationEnabled {
            get { return isWatchAuthenticationEnabled_; }
            set {
              isWatchAuthenticationEnabled_ = value;
            }
          }
            /// <summary>
            /// This property is a plain enum rather than a wrapper, so it cannot be null.
            /// Types.WatchState.Unknown (0) plays the unset role, and that value is never written
            /// to the wire.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Types.WatchState WatchDeviceState {
            get { return watchDeviceState_; }
            set {
              watchDeviceState_ = value;
            }
          }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BoolMaybe IsSecureEnclaveAvailable {
            get { return isSecureEnclaveAvailable_; }
            set {
              isSecureEnclaveAvailable_ = value;
            }
          }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BoolMaybe IsWebauthnAvailable {
            get { return isWebauthnAvailable_; }
            set {
              isWebauthnAvailable_ = value;
            }
          }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BoolMaybe IsPlatformAuthenticatorAvailable {
            get { return isPlatformAuthenticatorAvailable_; }
            set {
              isPlatformAuthenticatorAvailable_ = value;
            }
          }

        /// <summary>
        /// Routes to the typed overload. An argument that is not an Authentication becomes null
        /// through 'as' and so compares unequal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
          return Equals(other as Authentication);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(Authentication other) {
          // Null never equals an instance. The reference check after it is only a shortcut for
          // comparing an instance with itself.
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Wrapper fields compare through object.Equals, so two nulls are equal and a null never
          // equals a set wrapper. This matches the null checks in GetHashCode.
          if (!object.Equals(Answer, other.Answer)) return false;
          if (!object.Equals(LoginProviderName, other.LoginProviderName)) return false;
          if (!object.Equals(LoginProviderGuid, other.LoginProviderGuid)) return false;
          if (!object.Equals(IsTpmAvailable, other.IsTpmAvailable)) return false;
          if (!object.Equals(IsPasswordSet, other.IsPasswordSet)) return false;
          if (!object.Equals(IsBiometricsSet, other.IsBiometricsSet)) return false;
          if (!object.Equals(IsWatchAuthenticationEnabled, other.IsWatchAuthenticationEnabled)) return false;
          // The enum compares by value, so Unknown on both sides counts as equal.
          if (WatchDeviceState != other.WatchDeviceState) return false;
          if (!object.Equals(IsSecureEnclaveAvailable, other.IsSecureEnclaveAvailable)) return false;
          if (!object.Equals(IsWebauthnAvailable, other.IsWebauthnAvailable)) return false;
          if (!object.Equals(IsPlatformAuthenticatorAvailable, other.IsPlatformAuthenticatorAvailable)) return false;
          // Unknown fields take part in equality: two messages with the same known fields but
          // different unparsed data are not equal.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
          // Starts from 1 and XORs in the hash of each set field. For example, if only
          // IsPasswordSet is set and its hash is 6, the result is 1 ^ 6 = 7. Unset fields leave
          // the hash untouched, and XOR ignores order, so equal messages always get equal hashes.
          int hash = 1;
          if (answer_ != null) hash ^= Answer.GetHashCode();
          if (loginProviderName_ != null) hash ^= LoginProviderName.GetHashCode();
          if (loginProviderGuid_ != null) hash ^= LoginProviderGuid.GetHashCode();
          if (isTpmAvailable_ != null) hash ^= IsTpmAvailable.GetHashCode();
          if (isPasswordSet_ != null) hash ^= IsPasswordSet.GetHashCode();
          if (isBiometricsSet_ != null) hash ^= IsBiometricsSet.GetHashCode();
          if (isWatchAuthenticationEnabled_ != null) hash ^= IsWatchAuthenticationEnabled.GetHashCode();
          // The enum is left out at Unknown, the same value that WriteTo treats as unset.
          if (WatchDeviceState != Types.WatchState.Unknown) hash ^= WatchDeviceState.GetHashCode();
          if (isSecureEnclaveAvailable_ != null) hash ^= IsSecureEnclaveAvailable.GetHashCode();
          if (isWebauthnAvailable_ != null) hash ^= IsWebauthnAvailable.GetHashCode();
          if (isPlatformAuthenticatorAvailable_ != null) hash ^= IsPlatformAuthenticatorAvailable.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
          // Returns the message as JSON text built by the library's diagnostic formatter, for
          // logging and debugging.
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          // Fields go out in ascending field-number order. Each raw tag is (field number << 3) |
          // wire type. Tag 10 is field 1 with wire type 2 (length-delimited), and each following
          // wrapper field adds 8, up to 82 for field 10.
          if (answer_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(Answer);
          }
          if (loginProviderName_ != null) {
            output.WriteRawTag(18);
            output.WriteMessage(LoginProviderName);
          }
          if (loginProviderGuid_ != null) {
            output.WriteRawTag(26);
            output.WriteMessage(LoginProviderGuid);
          }
          if (isTpmAvailable_ != null) {
            output.WriteRawTag(34);
            output.WriteMessage(IsTpmAvailable);
          }
          if (isPasswordSet_ != null) {
            output.WriteRawTag(42);
            output.WriteMessage(IsPasswordSet);
          }
          if (isBiometricsSet_ != null) {
            output.WriteRawTag(50);
            output.WriteMessage(IsBiometricsSet);
          }
          if (isWatchAuthenticationEnabled_ != null) {
            output.WriteRawTag(58);
            output.WriteMessage(IsWatchAuthenticationEnabled);
          }
          if (isSecureEnclaveAvailable_ != null) {
            output.WriteRawTag(66);
            output.WriteMessage(IsSecureEnclaveAvailable);
          }
          if (isWebauthnAvailable_ != null) {
            output.WriteRawTag(74);
            output.WriteMessage(IsWebauthnAvailable);
          }
          if (isPlatformAuthenticatorAvailable_ != null) {
            output.WriteRawTag(82);
            output.WriteMessage(IsPlatformAuthenticatorAvailable);
          }
          // The enum is field 11 with wire type 0 (varint), giving tag 11 << 3 = 88. It is written
          // after field 10 to keep numeric order, even though its property sits among the earlier
          // fields. It is omitted at Unknown.
          if (WatchDeviceState != Types.WatchState.Unknown) {
            output.WriteRawTag(88);
            output.WriteEnum((int) WatchDeviceState);
          }
          // Unrecognised data captured while parsing is written again after the known fields.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          // The total must match what WriteTo emits byte for byte. Each set field costs one tag
          // byte, because field numbers 1 to 15 fit in one, plus what ComputeMessageSize returns,
          // which covers the length prefix and the body. For example, a 3-byte submessage costs 1
          // + 1 + 3 = 5.
          int size = 0;
          if (answer_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Answer);
          }
          if (loginProviderName_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(LoginProviderName);
          }
          if (loginProviderGuid_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(LoginProviderGuid);
          }
          if (isTpmAvailable_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(IsTpmAvailable);
          }
          if (isPasswordSet_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(IsPasswordSet);
          }
          if (isBiometricsSet_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(IsBiometricsSet);
          }
          if (isWatchAuthenticationEnabled_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(IsWatchAuthenticationEnabled);
          }
          // The enum's varint size depends on its value. Every declared member from 1 to 6 takes
          // one byte, so a set state adds 2 bytes in all. The order of additions does not affect
          // the sum.
          if (WatchDeviceState != Types.WatchState.Unknown) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) WatchDeviceState);
          }
          if (isSecureEnclaveAvailable_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(IsSecureEnclaveAvailable);
          }
          if (isWebauthnAvailable_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(IsWebauthnAvailable);
          }
          if (isPlatformAuthenticatorAvailable_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(IsPlatformAuthenticatorAvailable);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(Authentication other) {
          // A null source is ignored rather than rejected.
          if (other == null) {
            return;
          }
          // Submessage fields merge recursively. An absent local field is first created empty,
          // then the source's contents are merged into it, so values set only locally survive. The
          // field ends up holding its own instance, not the source's object.
          if (other.answer_ != null) {
            if (answer_ == null) {
              Answer = new Answer();
            }
            Answer.MergeFrom(other.Answer);
          }
          if (other.loginProviderName_ != null) {
            if (loginProviderName_ == null) {
              LoginProviderName = new global::DorviVan.StringMaybe();
            }
            LoginProviderName.MergeFrom(other.LoginProviderName);
          }
          if (other.loginProviderGuid_ != null) {
            if (loginProviderGuid_ == null) {
              LoginProviderGuid = new global::DorviVan.StringMaybe();
            }
            LoginProviderGuid.MergeFrom(other.LoginProviderGuid);
          }
          if (other.isTpmAvailable_ != null) {
            if (isTpmAvailable_ == null) {
              IsTpmAvailable = new global::DorviVan.BoolMaybe();
            }
            IsTpmAvailable.MergeFrom(other.IsTpmAvailable);
          }
          if (other.isPasswordSet_ != null) {
            if (isPasswordSet_ == null) {
              IsPasswordSet = new global::DorviVan.BoolMaybe();
            }
            IsPasswordSet.MergeFrom(other.IsPasswordSet);
          }
          if (other.isBiometricsSet_ != null) {
            if (isBiometricsSet_ == null) {
              IsBiometricsSet = new global::DorviVan.BoolMaybe();
            }
            IsBiometricsSet.MergeFrom(other.IsBiometricsSet);
          }
          if (other.isWatchAuthenticationEnabled_ != null) {
            if (isWatchAuthenticationEnabled_ == null) {
              IsWatchAuthenticationEnabled = new global::DorviVan.BoolMaybe();
            }
            IsWatchAuthenticationEnabled.MergeFrom(other.IsWatchAuthenticationEnabled);
          }
          // Only a non-Unknown source value overwrites the local state. Unknown in the source
          // leaves it alone, so a merge never resets the state to Unknown.
          if (other.WatchDeviceState != Types.WatchState.Unknown) {
            WatchDeviceState = other.WatchDeviceState;
          }
          if (other.isSecureEnclaveAvailable_ != null) {
            if (isSecureEnclaveAvailable_ == null) {
              IsSecureEnclaveAvailable = new global::DorviVan.BoolMaybe();
            }
            IsSecureEnclaveAvailable.MergeFrom(other.IsSecureEnclaveAvailable);
          }
          if (other.isWebauthnAvailable_ != null) {
            if (isWebauthnAvailable_ == null) {
              IsWebauthnAvailable = new global::DorviVan.BoolMaybe();
            }
            IsWebauthnAvailable.MergeFrom(other.IsWebauthnAvailable);
          }
          if (other.isPlatformAuthenticatorAvailable_ != null) {
            if (isPlatformAuthenticatorAvailable_ == null) {
              IsPlatformAuthenticatorAvailable = new global::DorviVan.BoolMaybe();
            }
            IsPlatformAuthenticatorAvailable.MergeFrom(other.IsPlatformAuthenticatorAvailable);
          }
          // Combines both unknown-field sets. The library call accepts null on either side.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
          // Reads tag by tag until ReadTag returns 0, which marks the end of the input or of the
          // enclosing length-limited submessage. A wrapper field seen twice merges into the same
          // instance instead of replacing it, in line with the message-level MergeFrom.
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                // Any tag not listed below goes into _unknownFields instead of causing a failure.
                // This includes a known field number arriving with another wire type, because that
                // gives a different tag value.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                break;
              case 10: {
                // Creates the target first so that ReadMessage can merge the length-delimited
                // bytes into it.
                if (answer_ == null) {
                  Answer = new Answer();
                }
                input.ReadMessage(Answer);
                break;
              }
              case 18: {
                if (loginProviderName_ == null) {
                  LoginProviderName = new global::DorviVan.StringMaybe();
                }
                input.ReadMessage(LoginProviderName);
                break;
              }
              case 26: {
                if (loginProviderGuid_ == null) {
                  LoginProviderGuid = new global::DorviVan.StringMaybe();
                }
                input.ReadMessage(LoginProviderGuid);
                break;
              }
              case 34: {
                if (isTpmAvailable_ == null) {
                  IsTpmAvailable = new global::DorviVan.BoolMaybe();
                }
                input.ReadMessage(IsTpmAvailable);
                break;
              }
              case 42: {
                if (isPasswordSet_ == null) {
                  IsPasswordSet = new global::DorviVan.BoolMaybe();
                }
                input.ReadMessage(IsPasswordSet);
                break;
              }
              case 50: {
                if (isBiometricsSet_ == null) {
                  IsBiometricsSet = new global::DorviVan.BoolMaybe();
                }
                input.ReadMessage(IsBiometricsSet);
                break;
              }
              case 58: {
                if (isWatchAuthenticationEnabled_ == null) {
                  IsWatchAuthenticationEnabled = new global::DorviVan.BoolMaybe();
                }
                input.ReadMessage(IsWatchAuthenticationEnabled);
                break;
              }
              case 66: {
                if (isSecureEnclaveAvailable_ == null) {
                  IsSecureEnclaveAvailable = new global::DorviVan.BoolMaybe();
                }
                input.ReadMessage(IsSecureEnclaveAvailable);
                break;
              }
              case 74: {
                if (isWebauthnAvailable_ == null) {
                  IsWebauthnAvailable = new global::DorviVan.BoolMaybe();
                }
                input.ReadMessage(IsWebauthnAvailable);
                break;
              }
              case 82: {
                if (isPlatformAuthenticatorAvailable_ == null) {
                  IsPlatformAuthenticatorAvailable = new global::DorviVan.BoolMaybe();
                }
                input.ReadMessage(IsPlatformAuthenticatorAvailable);
                break;
              }
              case 88: {
                // The varint is cast without checking it against the declared members. A number
                // such as 9 is kept as an unnamed WatchState value and is written back unchanged.
                WatchDeviceState = (global::DorviVan.DeviceInfo.Types.Authentication.Types.WatchState) input.ReadEnum();
                break;
              }
            }
          }
        }

        /// <summary>
        /// Factory the parser calls to get a fresh, empty Authentication for each parse.
        /// </summary>
        private static readonly pb::MessageParser<Authentication> _parser = new pb::MessageParser<Authentication>(() => new Authentication());

        #region Nested types
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static partial class Types {
          /// <summary>
          /// Unknown = 0 is the value every new message starts with, and serialization, hashing and
          /// merging all treat it as unset. OriginalName keeps the schema spelling, which JSON
          /// output uses.
          /// </summary>
          public enum WatchState {
            [pbr::OriginalName("UNKNOWN")] Unknown = 0,
            [pbr::OriginalName("AVAILABLE")] Available = 1,
            [pbr::OriginalName("UNSUPPORTED")] Unsupported = 2,
            [pbr::OriginalName("NOTENROLLED")] Notenrolled = 3,
            [pbr::OriginalName("NOTAVAILABLE")] Notavailable = 4,
            [pbr::OriginalName("NOTPAIRED")] Notpaired = 5,
            [pbr::OriginalName("DISCONNECTED")] Disconnected = 6,
          }

        }
        #endregion

      }

      public sealed partial class SecuritySoftware : pb::IMessage<SecuritySoftware>
      {
        /// <summary>
        /// Shared parser that builds each result from a new empty instance, exposed through Parser.
        /// </summary>
        private static readonly pb::MessageParser<SecuritySoftware> _parser = new pb::MessageParser<SecuritySoftware>(() => new SecuritySoftware());
        /// <summary>
        /// Holds wire data that has no case in the stream MergeFrom. It stays null until the first
        /// such field arrives.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<SecuritySoftware> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
          // Finds its descriptor by position among DeviceInfo's nested types, so index 5 must
          // match where this message sits in that list.
          get { return global::DorviVan.DeviceInfo.Descriptor.NestedTypes[5]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          // The explicit interface member returns the same static descriptor, so code that holds
          // only an IMessage sees the same schema.
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SecuritySoftware() {
        }

        /// <summary>
        /// Copy constructor: Answer is cloned when present and the software list is cloned with its
        /// entries, so the copy shares none of these objects with the source.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SecuritySoftware(SecuritySoftware other) : this() {
          answer_ = other.answer_ != null ? other.answer_.Clone() : null;
          software_ = other.software_.Clone();
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SecuritySoftware Clone() {
          return new SecuritySoftware(this);
        }

        /// <summary>Field number for the "answer" field.</summary>
        public const int AnswerFieldNumber = 1;
        /// <summary>
        /// Field 1 is written with tag 10 when non-null and is merged recursively, the same way
        /// Authentication handles its Answer.
        /// </summary>
        private Answer answer_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Answer Answer {
          get { return answer_; }
          set {
            answer_ = value;
          }
        }

        /// <summary>Field number for the "software" field.</summary>
        public const int SoftwareFieldNumber = 2;
        /// <summary>
        /// Codec for field 2, built with tag 18 (2 &lt;&lt; 3 | wire type 2). It writes that tag
        /// before every entry and reads entries through SoftwareInfo.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo> _repeated_software_codec
            = pb::FieldCodec.ForMessage(18, global::DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Parser);
        /// <summary>
        /// The list is created once, is readonly and has only a getter. Callers change its contents
        /// but never replace it, so it is non-null in every method below.
        /// </summary>
        private readonly pbc::RepeatedField<global::DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo> software_ = new pbc::RepeatedField<global::DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<global::DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo> Software {
          get { return software_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
          return Equals(other as SecuritySoftware);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(SecuritySoftware other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (!object.Equals(Answer, other.Answer)) return false;
          // Lists are equal only when they have the same count and equal entries in the same
          // order.
          if(!software_.Equals(other.software_)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
          int hash = 1;
          if (answer_ != null) hash ^= Answer.GetHashCode();
          // The list hash is always mixed in, even for an empty list, unlike the null-guarded
          // Answer.
          hash ^= software_.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          if (answer_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(Answer);
          }
          // Each entry goes out as its own tag-18 record. An empty list writes nothing.
          software_.WriteTo(output, _repeated_software_codec);
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          int size = 0;
          if (answer_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Answer);
          }
          // For each entry, adds one tag byte plus its length-prefixed size, matching what WriteTo
          // emits.
          size += software_.CalculateSize(_repeated_software_codec);
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(SecuritySoftware other) {
          if (other == null) {
            return;
          }
          if (other.answer_ != null) {
            if (answer_ == null) {
              Answer = new Answer();
            }
            Answer.MergeFrom(other.Answer);
          }
          // Repeated entries are appended, not replaced. Merging a source with 2 entries into a
          // target with 3 leaves 5, with the source's entries after the target's own.
          software_.Add(other.software_);
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                break;
              case 10: {
                if (answer_ == null) {
                  Answer = new Answer();
                }
                input.ReadMessage(Answer);
                break;
              }
              case 18: {
                // Adds one entry for each occurrence of tag 18, so entries spread across the input
                // build up in arrival order.
                software_.AddEntriesFrom(input, _repeated_software_codec);
                break;
              }
            }
          }
        }

        #region Nested types
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static partial class Types {
          public sealed partial class SoftwareInfo : pb::IMessage<SoftwareInfo>
          {
            /// <summary>
            /// Collects unrecognised wire data for this entry so that it takes part in equality and
            /// hashing with the rest.
            /// </summary>
            private pb::UnknownFieldSet _unknownFields;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static pb::MessageParser<SoftwareInfo> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static pbr::MessageDescriptor Descriptor {
              // Resolved as the first nested type of SecuritySoftware's descriptor, which places
              // SoftwareInfo inside SecuritySoftware in the schema.
              get { return global::DorviVan.DeviceInfo.Types.SecuritySoftware.Descriptor.NestedTypes[0]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SoftwareInfo() {
            }

            /// <summary>
            /// Each of the six fields is cloned only when set, and null stays null, so the copy
            /// keeps the same absent fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SoftwareInfo(SoftwareInfo other) : this() {
              answer_ = other.answer_ != null ? other.answer_.Clone() : null;
              category_ = other.category_ != null ? other.category_.Clone() : null;
              name_ = other.name_ != null ? other.name_.Clone() : null;
              version_ = other.version_ != null ? other.version_.Clone() : null;
              enabled_ = other.enabled_ != null ? other.enabled_.Clone() : null;
              status_ = other.status_ != null ? other.status_.Clone() : null;
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SoftwareInfo Clone() {
              return new SoftwareInfo(this);
            }

            /// <summary>Field number for the "answer" field.</summary>
            public const int AnswerFieldNumber = 1;
            private Answer answer_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Answer Answer {
              get { return answer_; }
              set {
                answer_ = value;
              }
            }

            /// <summary>Field number for the "category" field.</summary>
            public const int CategoryFieldNumber = 2;
            /// <summary>
            /// Category and Status use wrapper types nested under SoftwareInfo, while Name, Version
            /// and Enabled reuse the shared StringMaybe and BoolMaybe wrappers.
            /// </summary>
            private global::DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.CategoryMaybe category_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.CategoryMaybe Category {
              get { return category_; }
              set {
                category_ = value;
              }
            }

            /// <summary>Field number for the "name" field.</summary>
            public const int NameFieldNumber = 3;
            private global::DorviVan.StringMaybe name_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::DorviVan.StringMaybe Name {
              get { return name_; }
              set {
                name_ = value;
              }
            }

            /// <summary>Field number for the "version" field.</summary>
            public const int VersionFieldNumber = 4;
            private global::DorviVan.StringMaybe version_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::DorviVan.StringMaybe Version {
              get { return version_; }
              set {
                version_ = value;
              }
            }

            /// <summary>Field number for the "enabled" field.</summary>
            public const int EnabledFieldNumber = 5;
            private global::DorviVan.BoolMaybe enabled_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::DorviVan.BoolMaybe Enabled {
              get { return enabled_; }
              set {
                enabled_ = value;
              }
            }

            /// <summary>Field number for the "status" field.</summary>
            public const int StatusFieldNumber = 6;
            private global::DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.StatusMaybe status_;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::DorviVan.DeviceInfo.Types.SecuritySoftware.Types.SoftwareInfo.Types.StatusMaybe Status {
              get { return status_; }
              set {
                status_ = value;
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override bool Equals(object other) {
              return Equals(other as SoftwareInfo);
            }

            /// <summary>
            /// Fields compare in field-number order and stop at the first difference. A field that
            /// is null on both sides counts as equal.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Equals(SoftwareInfo other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              if (!object.Equals(Answer, other.Answer)) return false;
              if (!object.Equals(Category, other.Category)) return false;
              if (!object.Equals(Name, other.Name)) return false;
              if (!object.Equals(Version, other.Version)) return false;
              if (!object.Equals(Enabled, other.Enabled)) return false;
              if (!object.Equals(Status, other.Status)) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override int GetHashCode() {
              // Same scheme as in Authentication: start at 1 and XOR in each non-null field. A
              // SoftwareInfo with no fields set and no unknown data always hashes to 1, which
              // agrees with all such entries being equal.
              int hash = 1;
              if (answer_ != null) hash ^= Answer.GetHashCode();
              if (category_ != null) hash ^= Category.GetHashCode();
              if (name_ != null) hash ^= Name.GetHashCode();
              if (version_ != null) hash ^= Version.GetHashCode();
              if (enabled_ != null) hash ^= Enabled.GetHashCode();
              if (status_ != null) hash ^= Status.GetHashCode();
              if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
              }
              return hash;
            }
          }

        }
        #endregion

      }

    }

  }

  #endregion

}

#endregion Designer generated code
