/*
 * Defines Protocol Buffers message types for device data, nested inside DeviceInfo: a client-data
 * record under the OS user-agent type, an SDK record, a device-type record and an authentication
 * record. Each message holds its fields as references to other messages such as Answer,
 * StringMaybe and BoolMaybe, and null means the field is absent. Data comes in through
 * MergeFrom(CodedInputStream), which reads tag by tag and creates each sub-message the first time
 * it appears, or through MergeFrom of another instance. Data goes out through WriteTo, whose byte
 * count CalculateSize must match exactly. Tags the code does not recognise are kept in
 * _unknownFields and written back out, so a read-then-write round trip keeps them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace DorviVan {
#region Messages
/// <summary>
/// Device related info
/// </summary>
public sealed partial class DeviceInfo : pb::IMessage<DeviceInfo>
{
  public static partial class Types {
    /// <summary>
    /// operating system info, only for mobile
    /// </summary>
    public sealed partial class OSVersion : pb::IMessage<OSVersion> {
      public static partial class Types {
        /// <summary>
        /// UserAgentData
        /// </summary>
        public sealed partial class UserAgentData : pb::IMessage<UserAgentData> {
          public static partial class Types {
            public sealed partial class ClientData : pb::IMessage<ClientData> {
              /// <summary>
              /// Folds another ClientData into this one. For each field set in other, an empty
              /// sub-message is created here if this side has none, and then that sub-message's own
              /// MergeFrom combines the two. Fields already set here but absent in other stay as
              /// they are.
              /// </summary>
              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public void MergeFrom(ClientData other) {
                // Merging from null does nothing rather than throwing, so callers may pass an
                // optional message directly.
                if (other == null) {
                  return;
                }
                if (other.answer_ != null) {
                  // Creating an empty Answer and merging into it gives this instance its own
                  // object; assigning other.Answer directly would make both messages share, and
                  // jointly mutate, one instance.
                  if (answer_ == null) {
                    Answer = new global::DorviVan.Answer();
                  }
                  Answer.MergeFrom(other.Answer);
                }
                if (other.platform_ != null) {
                  if (platform_ == null) {
                    Platform = new global::DorviVan.StringMaybe();
                  }
                  Platform.MergeFrom(other.Platform);
                }
                // Mobile is a BoolMaybe, while the other ClientData fields after Answer are
                // StringMaybe; the merge rule is the same for both.
                if (other.mobile_ != null) {
                  if (mobile_ == null) {
                    Mobile = new global::DorviVan.BoolMaybe();
                  }
                  Mobile.MergeFrom(other.Mobile);
                }
                if (other.architecture_ != null) {
                  if (architecture_ == null) {
                    Architecture = new global::DorviVan.StringMaybe();
                  }
                  Architecture.MergeFrom(other.Architecture);
                }
                if (other.bitness_ != null) {
                  if (bitness_ == null) {
                    Bitness = new global::DorviVan.StringMaybe();
                  }
                  Bitness.MergeFrom(other.Bitness);
                }
                if (other.model_ != null) {
                  if (model_ == null) {
                    Model = new global::DorviVan.StringMaybe();
                  }
                  Model.MergeFrom(other.Model);
                }
                if (other.platformVersion_ != null) {
                  if (platformVersion_ == null) {
                    PlatformVersion = new global::DorviVan.StringMaybe();
                  }
                  PlatformVersion.MergeFrom(other.PlatformVersion);
                }
                if (other.uaFullVerson_ != null) {
                  if (uaFullVerson_ == null) {
                    UaFullVerson = new global::DorviVan.StringMaybe();
                  }
                  UaFullVerson.MergeFrom(other.UaFullVerson);
                }
                // Unknown fields from other are added to this instance's set; the static helper
                // returns the combined set, which can be a new object when this side had none, so
                // the result must be assigned back.
                _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
              }

              /// <summary>
              /// Reads fields from a wire stream until ReadTag returns 0, which marks the end of
              /// the input or of the enclosing length-delimited message. Each tag is (field number
              /// &lt;&lt; 3) | 2, the length-delimited wire type, so field 1 is 10, field 2 is 18
              /// and so on up to field 8 at 66.
              /// </summary>
              [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
              public void MergeFrom(pb::CodedInputStream input) {
                uint tag;
                while ((tag = input.ReadTag()) != 0) {
                  switch(tag) {
                    // Any tag not listed, including a known field number sent with another wire
                    // type, is stored in _unknownFields instead of being dropped, so later fields
                    // in the stream still parse.
                    default:
                      _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                      break;
                    case 10: {
                      // The sub-message is created only when absent, so a field that appears twice
                      // in the stream merges the second copy into the first instead of replacing
                      // it.
                      if (answer_ == null) {
                        Answer = new global::DorviVan.Answer();
                      }
                      input.ReadMessage(Answer);
                      break;
                    }
                    case 18: {
                      if (platform_ == null) {
                        Platform = new global::DorviVan.StringMaybe();
                      }
                      input.ReadMessage(Platform);
                      break;
                    }
                    case 26: {
                      if (mobile_ == null) {
                        Mobile = new global::DorviVan.BoolMaybe();
                      }
                      input.ReadMessage(Mobile);
                      break;
                    }
                    case 34: {
                      if (architecture_ == null) {
                        Architecture = new global::DorviVan.StringMaybe();
                      }
                      input.ReadMessage(Architecture);
                      break;
                    }
                    case 42: {
                      if (bitness_ == null) {
                        Bitness = new global::DorviVan.StringMaybe();
                      }
                      input.ReadMessage(Bitness);
                      break;
                    }
                    case 50: {
                      if (model_ == null) {
                        Model = new global::DorviVan.StringMaybe();
                      }
                      input.ReadMessage(Model);
                      break;
                    }
                    case 58: {
                      if (platformVersion_ == null) {
                        PlatformVersion = new global::DorviVan.StringMaybe();
                      }
                      input.ReadMessage(PlatformVersion);
                      break;
                    }
                    // Tag 66 is field 8: (8 << 3) | 2 = 66.
                    case 66: {
                      if (uaFullVerson_ == null) {
                        UaFullVerson = new global::DorviVan.StringMaybe();
                      }
                      input.ReadMessage(UaFullVerson);
                      break;
                    }
                  }
                }
              }

              /// <summary>
              /// Shared parser whose factory returns a fresh empty ClientData for each parse, so
              /// parsed messages never share state.
              /// </summary>
              private static readonly pb::MessageParser<ClientData> _parser = new pb::MessageParser<ClientData>(() => new ClientData());
            }
          }
        }
      }
    }

    /// <summary>
    /// sdk info
    /// </summary>
    public sealed class BiSdkInfo : pb::IMessage<BiSdkInfo> {
      /// <summary>
      /// Holds wire fields whose tags this class does not handle; stays null until one is read or
      /// merged in.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;

      /// <summary>
      /// Exposes the static parser so callers can parse bytes into a BiSdkInfo without building an
      /// instance first.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<BiSdkInfo> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pbr::MessageDescriptor Descriptor {
        // Looks up this message's descriptor by position among DeviceInfo's nested types; index 2
        // must match where BiSdkInfo sits in the DeviceInfo schema, or reflection and JSON
        // formatting would use another type's field list.
        get { return global::DorviVan.DeviceInfo.Descriptor.NestedTypes[2]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public BiSdkInfo() {
      }

      /// <summary>
      /// Deep copy: each non-null sub-message is cloned so the copy and the original can be changed
      /// independently, and null fields stay null.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public BiSdkInfo(BiSdkInfo other) : this() {
        answer_ = other.answer_ != null ? other.answer_.Clone() : null;
        sdkVersion_ = other.sdkVersion_ != null ? other.sdkVersion_.Clone() : null;
        appVersion_ = other.appVersion_ != null ? other.appVersion_.Clone() : null;
        clientId_ = other.clientId_ != null ? other.clientId_.Clone() : null;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public BiSdkInfo Clone() {
        // Delegates to the copy constructor, so Clone is deep as well.
        return new BiSdkInfo(this);
      }

      /// <summary>Field number for the "answer" field.</summary>
      public const int AnswerFieldNumber = 1;
      /// <summary>
      /// Null means field 1 is absent; WriteTo and CalculateSize skip it, and the setter accepts
      /// null, so assigning null clears the field.
      /// </summary>
      private Answer answer_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public Answer Answer {
        get { return answer_; }
        set {
          answer_ = value;
        }
      }

      /// <summary>Field number for the "sdk_version" field.</summary>
      public const int SdkVersionFieldNumber = 2;
      private StringMaybe sdkVersion_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public StringMaybe SdkVersion {
        get { return sdkVersion_; }
        set {
          sdkVersion_ = value;
        }
      }

      /// <summary>Field number for the "app_version" field.</summary>
      public const int AppVersionFieldNumber = 3;
      private StringMaybe appVersion_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public StringMaybe AppVersion {
        get { return appVersion_; }
        set {
          appVersion_ = value;
        }
      }

      /// <summary>Field number for the "client_id" field.</summary>
      public const int ClientIdFieldNumber = 4;
      private StringMaybe clientId_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public StringMaybe ClientId {
        get { return clientId_; }
        set {
          clientId_ = value;
        }
      }

      /// <summary>
      /// A null argument or an object of another type becomes null through the as-cast and so
      /// compares unequal.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override bool Equals(object other) {
        return Equals(other as BiSdkInfo);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool Equals(BiSdkInfo other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Sub-messages are compared by value through their own Equals; object.Equals treats two
        // nulls as equal and one null against a value as unequal.
        if (!object.Equals(Answer, other.Answer)) return false;
        if (!object.Equals(SdkVersion, other.SdkVersion)) return false;
        if (!object.Equals(AppVersion, other.AppVersion)) return false;
        if (!object.Equals(ClientId, other.ClientId)) return false;
        // Unknown fields take part in equality, so two messages with the same known fields differ
        // if only one carried extra unrecognised data.
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        // Combines field hashes by XOR starting from 1; absent fields add nothing, so an empty
        // message hashes to 1. Every value Equals compares also feeds the hash, which keeps equal
        // messages at equal hashes.
        int hash = 1;
        if (answer_ != null) hash ^= Answer.GetHashCode();
        if (sdkVersion_ != null) hash ^= SdkVersion.GetHashCode();
        if (appVersion_ != null) hash ^= AppVersion.GetHashCode();
        if (clientId_ != null) hash ^= ClientId.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override string ToString() {
        // Produces JSON text for debugging and logging; it is not the binary wire format.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      /// <summary>
      /// Writes each present field as a one-byte tag followed by the length-prefixed sub-message,
      /// in ascending field-number order, then any unknown fields. The tag constants must match
      /// those in MergeFrom(CodedInputStream), or a written message would not read back into the
      /// same fields.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (answer_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(Answer);
        }
        if (sdkVersion_ != null) {
          output.WriteRawTag(18);
          output.WriteMessage(SdkVersion);
        }
        if (appVersion_ != null) {
          output.WriteRawTag(26);
          output.WriteMessage(AppVersion);
        }
        if (clientId_ != null) {
          output.WriteRawTag(34);
          output.WriteMessage(ClientId);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        // Mirrors WriteTo field by field: the 1 is the one-byte tag, and ComputeMessageSize adds
        // the length prefix plus the body. For example, a SdkVersion whose body is 5 bytes adds 1
        // + (1 + 5) = 7.
        int size = 0;
        if (answer_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Answer);
        }
        if (sdkVersion_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(SdkVersion);
        }
        if (appVersion_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(AppVersion);
        }
        if (clientId_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClientId);
        }
        // Unknown fields count toward the size because WriteTo emits them too.
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      /// <summary>
      /// Same merge rule as ClientData: present fields in other are merged recursively into this
      /// instance, empty sub-messages are created on demand, and absent fields leave this side
      /// untouched.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(BiSdkInfo other) {
        if (other == null) {
          return;
        }
        if (other.answer_ != null) {
          if (answer_ == null) {
            Answer = new global::DorviVan.Answer();
          }
          Answer.MergeFrom(other.Answer);
        }
        if (other.sdkVersion_ != null) {
          if (sdkVersion_ == null) {
            SdkVersion = new global::DorviVan.StringMaybe();
          }
          SdkVersion.MergeFrom(other.SdkVersion);
        }
        if (other.appVersion_ != null) {
          if (appVersion_ == null) {
            AppVersion = new global::DorviVan.StringMaybe();
          }
          AppVersion.MergeFrom(other.AppVersion);
        }
        if (other.clientId_ != null) {
          if (clientId_ == null) {
            ClientId = new global::DorviVan.StringMaybe();
          }
          ClientId.MergeFrom(other.ClientId);
        }
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      /// <summary>
      /// Tags 10, 18, 26 and 34 are fields 1 to 4 with the length-delimited wire type; anything
      /// else goes to _unknownFields.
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
              // Merging into an existing Answer means repeated occurrences of field 1 combine
              // rather than overwrite.
              if (answer_ == null) {
                Answer = new global::DorviVan.Answer();
              }
              input.ReadMessage(Answer);
              break;
            }
            case 18: {
              if (sdkVersion_ == null) {
                SdkVersion = new global::DorviVan.StringMaybe();
              }
              input.ReadMessage(SdkVersion);
              break;
            }
            case 26: {
              if (appVersion_ == null) {
                AppVersion = new global::DorviVan.StringMaybe();
              }
              input.ReadMessage(AppVersion);
              break;
            }
            case 34: {
              if (clientId_ == null) {
                ClientId = new global::DorviVan.StringMaybe();
              }
              input.ReadMessage(ClientId);
              break;
            }
          }
        }
      }

      /// <summary>
      /// Single static parser that creates empty BiSdkInfo instances to parse into.
      /// </summary>
      private static readonly pb::MessageParser<BiSdkInfo> _parser = new pb::MessageParser<BiSdkInfo>(() => new BiSdkInfo());
    }

    /// <summary>
    /// device type related info
    /// </summary>
    public sealed class DeviceType : pb::IMessage<DeviceType> {
      /// <summary>
      /// Unknown wire fields, kept so WriteTo can emit them again and Equals can compare them.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<DeviceType> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pbr::MessageDescriptor Descriptor {
        // Index 3 of DeviceInfo's nested types; like the other Descriptor lookups, it must follow
        // the schema's order.
        get { return global::DorviVan.DeviceInfo.Descriptor.NestedTypes[3]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public DeviceType() {
      }

      /// <summary>
      /// Deep copy of all five sub-messages plus the unknown fields; null fields are copied as
      /// null.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public DeviceType(DeviceType other) : this() {
        answer_ = other.answer_ != null ? other.answer_.Clone() : null;
        model_ = other.model_ != null ? other.model_.Clone() : null;
        isJailbroken_ = other.isJailbroken_ != null ? other.isJailbroken_.Clone() : null;
        manufacturer_ = other.manufacturer_ != null ? other.manufacturer_.Clone() : null;
        isRooted_ = other.isRooted_ != null ? other.isRooted_.Clone() : null;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public DeviceType Clone() {
        return new DeviceType(this);
      }

      /// <summary>Field number for the "answer" field.</summary>
      public const int AnswerFieldNumber = 1;
      private Answer answer_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public Answer Answer {
        get { return answer_; }
        set {
          answer_ = value;
        }
      }

      /// <summary>Field number for the "model" field.</summary>
      public const int ModelFieldNumber = 2;
      private StringMaybe model_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public StringMaybe Model {
        get { return model_; }
        set {
          model_ = value;
        }
      }

      /// <summary>Field number for the "is_jailbroken" field.</summary>
      public const int IsJailbrokenFieldNumber = 3;
      /// <summary>
      /// Field 3 holds a BoolMaybe reference, so null means the field was not sent, apart from
      /// whatever value a present BoolMaybe carries.
      /// </summary>
      private BoolMaybe isJailbroken_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public BoolMaybe IsJailbroken {
        get { return isJailbroken_; }
        set {
          isJailbroken_ = value;
        }
      }

      /// <summary>Field number for the "manufacturer" field.</summary>
      public const int ManufacturerFieldNumber = 4;
      private StringMaybe manufacturer_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public StringMaybe Manufacturer {
        get { return manufacturer_; }
        set {
          manufacturer_ = value;
        }
      }
      /// <summary>Field number for the "is_rooted" field.</summary>
      public const int IsRootedFieldNumber = 5;
      /// <summary>
      /// Field 5, the last DeviceType field; it is written with tag 42.
      /// </summary>
      private BoolMaybe isRooted_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public BoolMaybe IsRooted {
        get { return isRooted_; }
        set {
          isRooted_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override bool Equals(object other) {
        return Equals(other as DeviceType);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool Equals(DeviceType other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Fields are compared in field-number order and the first mismatch returns false.
        if (!object.Equals(Answer, other.Answer)) return false;
        if (!object.Equals(Model, other.Model)) return false;
        if (!object.Equals(IsJailbroken, other.IsJailbroken)) return false;
        if (!object.Equals(Manufacturer, other.Manufacturer)) return false;
        if (!object.Equals(IsRooted, other.IsRooted)) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      /// <summary>
      /// Same XOR scheme as BiSdkInfo; with all five fields null and no unknown fields the hash is
      /// 1.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        int hash = 1;
        if (answer_ != null) hash ^= Answer.GetHashCode();
        if (model_ != null) hash ^= Model.GetHashCode();
        if (isJailbroken_ != null) hash ^= IsJailbroken.GetHashCode();
        if (manufacturer_ != null) hash ^= Manufacturer.GetHashCode();
        if (isRooted_ != null) hash ^= IsRooted.GetHashCode();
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
      /// Tags 10 through 42 step by 8 because the field number sits above the 3-bit wire type:
      /// field 5 gives (5 &lt;&lt; 3) | 2 = 42.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void WriteTo(pb::CodedOutputStream output) {
        if (answer_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(Answer);
        }
        if (model_ != null) {
          output.WriteRawTag(18);
          output.WriteMessage(Model);
        }
        if (isJailbroken_ != null) {
          output.WriteRawTag(26);
          output.WriteMessage(IsJailbroken);
        }
        if (manufacturer_ != null) {
          output.WriteRawTag(34);
          output.WriteMessage(Manufacturer);
        }
        if (isRooted_ != null) {
          output.WriteRawTag(42);
          output.WriteMessage(IsRooted);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(output);
        }
      }

      /// <summary>
      /// Every tag here is below 128, so each fits in one varint byte, which is why each present
      /// field costs 1 plus its length-prefixed size.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        if (answer_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Answer);
        }
        if (model_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Model);
        }
        if (isJailbroken_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(IsJailbroken);
        }
        if (manufacturer_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Manufacturer);
        }
        if (isRooted_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(IsRooted);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      /// <summary>
      /// Merges each set field of other into this DeviceType, creating empty sub-messages first
      /// where this side has none; a null other is ignored.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(DeviceType other) {
        if (other == null) {
          return;
        }
        if (other.answer_ != null) {
          if (answer_ == null) {
            Answer = new global::DorviVan.Answer();
          }
          Answer.MergeFrom(other.Answer);
        }
        if (other.model_ != null) {
          if (model_ == null) {
            Model = new global::DorviVan.StringMaybe();
          }
          Model.MergeFrom(other.Model);
        }
        if (other.isJailbroken_ != null) {
          if (isJailbroken_ == null) {
            IsJailbroken = new global::DorviVan.BoolMaybe();
          }
          IsJailbroken.MergeFrom(other.IsJailbroken);
        }
        if (other.manufacturer_ != null) {
          if (manufacturer_ == null) {
            Manufacturer = new global::DorviVan.StringMaybe();
          }
          Manufacturer.MergeFrom(other.Manufacturer);
        }
        if (other.isRooted_ != null) {
          if (isRooted_ == null) {
            IsRooted = new global::DorviVan.BoolMaybe();
          }
          IsRooted.MergeFrom(other.IsRooted);
        }
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      /// <summary>
      /// Stream counterpart of the merge above: tags 10 to 42 map to fields 1 to 5, sub-messages
      /// are created on first sight and merged on repeats, and other tags go to _unknownFields.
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
              if (model_ == null) {
                Model = new global::DorviVan.StringMaybe();
              }
              input.ReadMessage(Model);
              break;
            }
            case 26: {
              if (isJailbroken_ == null) {
                IsJailbroken = new global::DorviVan.BoolMaybe();
              }
              input.ReadMessage(IsJailbroken);
              break;
            }
            case 34: {
              if (manufacturer_ == null) {
                Manufacturer = new global::DorviVan.StringMaybe();
              }
              input.ReadMessage(Manufacturer);
              break;
            }
            case 42: {
              if (isRooted_ == null) {
                IsRooted = new global::DorviVan.BoolMaybe();
              }
              input.ReadMessage(IsRooted);
              break;
            }
          }
        }
      }
      /// <summary>
      /// Static parser whose factory yields an empty DeviceType for each parse.
      /// </summary>
      private static readonly pb::MessageParser<DeviceType> _parser = new pb::MessageParser<DeviceType>(() => new DeviceType());
    }

    /// <summary>
    /// sdk level auth related info to be used in provider app
    /// </summary>
    public sealed partial class Authentication : pb::IMessage<Authentication> {
      /// <summary>
      /// Unknown wire fields for Authentication, copied in the copy constructor like the others.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<Authentication> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pbr::MessageDescriptor Descriptor {
        // Index 4 of DeviceInfo's nested types; it must match Authentication's position in the
        // schema.
        get { return global::DorviVan.DeviceInfo.Descriptor.NestedTypes[4]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public Authentication() {
      }

      /// <summary>
      /// Copies all eleven fields; the StringMaybe, BoolMaybe and Answer fields are cloned when
      /// non-null, while watchDeviceState_ is copied by plain assignment.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public Authentication(Authentication other) : this() {
        answer_ = other.answer_ != null ? other.answer_.Clone() : null;
        loginProviderName_ = other.loginProviderName_ != null ? other.loginProviderName_.Clone() : null;
        loginProviderGuid_ = other.loginProviderGuid_ != null ? other.loginProviderGuid_.Clone() : null;
        isTpmAvailable_ = other.isTpmAvailable_ != null ? other.isTpmAvailable_.Clone() : null;
        isPasswordSet_ = other.isPasswordSet_ != null ? other.isPasswordSet_.Clone() : null;
        isBiometricsSet_ = other.isBiometricsSet_ != null ? other.isBiometricsSet_.Clone() : null;
        isWatchAuthenticationEnabled_ = other.isWatchAuthenticationEnabled_ != null ? other.isWatchAuthenticationEnabled_.Clone() : null;
        // No Clone call here; the value of Types.WatchState is assigned as it stands.
        watchDeviceState_ = other.watchDeviceState_;
        isSecureEnclaveAvailable_ = other.isSecureEnclaveAvailable_ != null ? other.isSecureEnclaveAvailable_.Clone() : null;
        isWebauthnAvailable_ = other.isWebauthnAvailable_ != null ? other.isWebauthnAvailable_.Clone() : null;
        isPlatformAuthenticatorAvailable_ = other.isPlatformAuthenticatorAvailable_ != null ? other.isPlatformAuthenticatorAvailable_.Clone() : null;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public Authentication Clone() {
        return new Authentication(this);
      }

      /// <summary>Field number for the "answer" field.</summary>
      public const int AnswerFieldNumber = 1;
      /// <summary>
      /// Null means field 1 is absent; the setter stores whatever it is given, including null.
      /// </summary>
      private Answer answer_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public Answer Answer {
        get { return answer_; }
        set {
          answer_ = value;
        }
      }

      /// <summary>Field number for the "login_provider_name" field.</summary>
      public const int LoginProviderNameFieldNumber = 2;
      private StringMaybe loginProviderName_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public StringMaybe LoginProviderName {
        get { return loginProviderName_; }
        set {
          loginProviderName_ = value;
        }
      }

      /// <summary>Field number for the "login_provider_guid" field.</summary>
      public const int LoginProviderGuidFieldNumber = 3;
      private StringMaybe loginProviderGuid_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public StringMaybe LoginProviderGuid {
        get { return loginProviderGuid_; }
        set {
          loginProviderGuid_ = value;
        }
      }

      /// <summary>Field number for the "is_tpm_available" field.</summary>
      public const int IsTpmAvailableFieldNumber = 4;
      /// <summary>
      /// Field 4; null means not sent, and the copy constructor clones it when present.
      /// </summary>
      private BoolMaybe isTpmAvailable_;

      /// <summary>Field number for the "is_password_set" field.</summary>
      public const int IsPasswordSetFieldNumber = 5;
      private BoolMaybe isPasswordSet_;

      /// <summary>Field number for the "is_biometrics_set" field.</summary>
      public const int IsBiometricsSetFieldNumber = 6;
      /// <summary>
      /// Field 6; null means not sent.
      /// </summary>
      private BoolMaybe isBiometricsSet_;

      /// <summary>Field number for the "is_watch_authentication_enabled" field.</summary>
      public const int IsWatchAuthenticationEnabledFieldNumber = 7;
      private BoolMaybe isWatchAuthenticationEnabled_;

      /// <summary>Field number for the "watch_device_state" field.</summary>
      public const int WatchDeviceStateFieldNumber = 11;
      /// <summary>
      /// Field number 11 although declared between fields 7 and 8; the wire format uses the number,
      /// not the declaration order.
      /// </summary>
      private Types.WatchState watchDeviceState_;

      /// <summary>Field number for the "is_secure_enclave_available" field.</summary>
      public const int IsSecureEnclaveAvailableFieldNumber = 8;
      /// <summary>
      /// Field 8; null means not sent.
      /// </summary>
      private BoolMaybe isSecureEnclaveAvailable_;

      /// <summary>Field number for the "is_webauthn_available" field.</summary>
      public const int IsWebauthnAvailableFieldNumber = 9;
      private BoolMaybe isWebauthnAvailable_;

      /// <summary>Field number for the "is_platform_authenticator_available" field.</summary>
      public const int IsPlatformAuthenticatorAvailableFieldNumber = 10;
      /// <summary>
      /// Field 10; null means not sent, and the copy constructor clones it when present.
      /// </summary>
      private BoolMaybe isPlatformAuthenticatorAvailable_;
    }
  }
}
#endregion

}

#endregion Designer generated code
