/*
 * Defines three protocol buffer message classes nested under DeviceInfo.OSVersion.UserAgentData.
 * Each class holds only optional embedded sub-messages of types Answer, StringMaybe and BoolMaybe,
 * each stored as a plain reference where null means absent. Every class writes each non-null field
 * as a one-byte tag followed by a length-prefixed message, and computes its byte count with the
 * same null checks. HostPlatform and Device parse through MergeFrom(CodedInputStream), which
 * dispatches on tag values and keeps unrecognised wire data in _unknownFields so it is written
 * back out. Clone, Equals, GetHashCode, WriteTo and CalculateSize each walk the same field set, so
 * a new field has to be added to all of them together.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace DorviVan {
  #region Messages
  public sealed partial class DeviceInfo : pb::IMessage<DeviceInfo>
  {
    #region Nested types
    public static partial class Types {
      public sealed partial class OSVersion : pb::IMessage<OSVersion>
      {
        #region Nested types
        public static partial class Types {
          public sealed partial class UserAgentData : pb::IMessage<UserAgentData>
          {
            #region Nested types
            public static partial class Types {
              public sealed partial class HostPlatform : pb::IMessage<HostPlatform>
              {
                /// <summary>
                /// Shared parser whose factory lambda builds a fresh, empty HostPlatform for every
                /// parse, so parsed bytes always land in a new instance rather than one already in
                /// use.
                /// </summary>
                private static readonly pb::MessageParser<HostPlatform> _parser = new pb::MessageParser<HostPlatform>(() => new HostPlatform());

                /// <summary>
                /// Index 1 ties this class to the second nested message declared inside
                /// UserAgentData's descriptor. If those nested declarations are reordered without
                /// updating the index, reflection and the JSON output of ToString describe the
                /// wrong message.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public static pbr::MessageDescriptor Descriptor {
                  get { return global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Descriptor.NestedTypes[1]; }
                }

                /// <summary>
                /// The explicit IMessage implementation lets code that holds only the interface
                /// reach the same static descriptor.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                pbr::MessageDescriptor pb::IMessage.Descriptor {
                  get { return Descriptor; }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public HostPlatform() {
                }

                /// <summary>
                /// Deep copy: each present sub-message is cloned rather than shared, so later edits
                /// to the copy cannot reach the source, and fields that are null in the source stay
                /// null here.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public HostPlatform(HostPlatform other) : this() {
                  answer_ = other.answer_ != null ? other.answer_.Clone() : null;
                  name_ = other.name_ != null ? other.name_.Clone() : null;
                  version_ = other.version_ != null ? other.version_.Clone() : null;
                  // Unknown fields gathered during parsing are copied too, so a clone serialises
                  // to the same bytes as its source.
                  _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public HostPlatform Clone() {
                  return new HostPlatform(this);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public Answer Answer {
                  get { return answer_; }
                  // The setter stores the reference as given, with no copy and no null check.
                  // After assignment the caller and this message share one Answer instance, and
                  // assigning null removes field 1 from WriteTo, CalculateSize and equality.
                  set {
                    answer_ = value;
                  }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public StringMaybe Name {
                  get { return name_; }
                  // Same sharing rule as Answer: the instance is kept by reference, and null means
                  // field 2 (tag 18) is left out when writing.
                  set {
                    name_ = value;
                  }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public StringMaybe Version {
                  get { return version_; }
                  // Null here drops field 3 (tag 26) from output and size, exactly as for the
                  // other fields.
                  set {
                    version_ = value;
                  }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public override bool Equals(object other) {
                  // The as cast turns any argument that is not a HostPlatform, including null,
                  // into null, which the typed overload then reports as unequal.
                  return Equals(other as HostPlatform);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public bool Equals(HostPlatform other) {
                  if (ReferenceEquals(other, null)) {
                    return false;
                  }
                  // The reference check short-circuits comparison of an instance with itself
                  // before any field is examined.
                  if (ReferenceEquals(other, this)) {
                    return true;
                  }
                  // object.Equals treats two null fields as equal and a null field against a set
                  // one as unequal. Otherwise it defers to the sub-message's own Equals, so
                  // comparison is by value through every level of nesting.
                  if (!object.Equals(Answer, other.Answer)) return false;
                  if (!object.Equals(Name, other.Name)) return false;
                  if (!object.Equals(Version, other.Version)) return false;
                  // Unknown fields count too: two messages whose known fields match but which
                  // carry different unrecognised wire data are not equal.
                  return Equals(_unknownFields, other._unknownFields);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public override int GetHashCode() {
                  // Starts at 1 and XORs in the hash of each present field, so a message with
                  // nothing set hashes to 1. Equal messages have equal fields and therefore equal
                  // hashes, which keeps this consistent with Equals.
                  int hash = 1;
                  if (answer_ != null) hash ^= Answer.GetHashCode();
                  if (name_ != null) hash ^= Name.GetHashCode();
                  if (version_ != null) hash ^= Version.GetHashCode();
                  if (_unknownFields != null) {
                    hash ^= _unknownFields.GetHashCode();
                  }
                  return hash;
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public override string ToString() {
                  // Renders the message as diagnostic JSON through its descriptor, for logs and
                  // debugging rather than as an interchange format.
                  return pb::JsonFormatter.ToDiagnosticString(this);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void WriteTo(pb::CodedOutputStream output) {
                  // Each tag is the field number times 8 plus wire type 2 (length-delimited).
                  // Field 1 gives 1*8+2 = 10, field 2 gives 18 and field 3 gives 26. Fields are
                  // written in field-number order and only when non-null.
                  if (answer_ != null) {
                    output.WriteRawTag(10);
                    // WriteMessage puts the sub-message's byte length as a varint before its body,
                    // which is what later lets ReadMessage bound the nested read.
                    output.WriteMessage(Answer);
                  }
                  if (name_ != null) {
                    output.WriteRawTag(18);
                    output.WriteMessage(Name);
                  }
                  if (version_ != null) {
                    output.WriteRawTag(26);
                    output.WriteMessage(Version);
                  }
                  // Unknown fields go last, after all known ones, so data this class does not
                  // recognise survives a read-then-write round trip.
                  if (_unknownFields != null) {
                    _unknownFields.WriteTo(output);
                  }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public int CalculateSize() {
                  // Each present field costs one tag byte (every tag here is below 128, so it fits
                  // in one varint byte) plus ComputeMessageSize, which covers the length prefix
                  // and the body. For example, a Name whose body is 5 bytes adds 1 + (1 + 5) = 7.
                  // The total must match what WriteTo emits, since parents use it to write this
                  // message's length prefix.
                  int size = 0;
                  if (answer_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(Answer);
                  }
                  if (name_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(Name);
                  }
                  if (version_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(Version);
                  }
                  if (_unknownFields != null) {
                    size += _unknownFields.CalculateSize();
                  }
                  return size;
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void MergeFrom(HostPlatform other) {
                  // A null source leaves this message unchanged.
                  if (other == null) {
                    return;
                  }
                  // A present sub-message in other is merged into ours rather than replacing it.
                  // If ours is null, an empty one is created first and the other's set values are
                  // layered on top. Fields absent in other leave ours as they were.
                  if (other.answer_ != null) {
                    if (answer_ == null) {
                      Answer = new Answer();
                    }
                    Answer.MergeFrom(other.Answer);
                  }
                  if (other.name_ != null) {
                    if (name_ == null) {
                      Name = new StringMaybe();
                    }
                    Name.MergeFrom(other.Name);
                  }
                  if (other.version_ != null) {
                    if (version_ == null) {
                      Version = new StringMaybe();
                    }
                    Version.MergeFrom(other.Version);
                  }
                  // The two unknown-field sets are combined, with one created on this side if it
                  // was null.
                  _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void MergeFrom(pb::CodedInputStream input) {
                  uint tag;
                  // Loops until ReadTag returns 0, which marks the end of the input. When this
                  // method is entered through a parent's ReadMessage, the same 0 marks the end of
                  // this message's length-limited slice.
                  while ((tag = input.ReadTag()) != 0) {
                  switch(tag) {
                      // Any tag not matched by a case, including a known field number sent with an
                      // unexpected wire type, is kept in _unknownFields instead of being dropped
                      // or raising an error. Listing default first does not change which case
                      // matches.
                      default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                      case 10: {
                        // A repeated occurrence of field 1 merges into the existing Answer instead
                        // of replacing it. For example, two tag-10 records that set different
                        // Answer fields produce one Answer holding both.
                        if (answer_ == null) {
                          Answer = new Answer();
                        }
                        input.ReadMessage(Answer);
                        break;
                      }
                      case 18: {
                        if (name_ == null) {
                          Name = new StringMaybe();
                        }
                        // The same merge-into-existing rule applies to Name, so a later tag-18
                        // record overrides only the values it actually carries.
                        input.ReadMessage(Name);
                        break;
                      }
                      case 26: {
                        if (version_ == null) {
                          Version = new StringMaybe();
                        }
                        input.ReadMessage(Version);
                        break;
                      }
                    }
                  }
                }

              }

              /// <summary>
              /// Device message with one Answer and four StringMaybe sub-messages as fields 1 to 5.
              /// It uses the same copy, equality, write, size, merge and parse pattern as
              /// HostPlatform.
              /// </summary>
              public sealed class Device : pb::IMessage<Device>
              {
                /// <summary>
                /// Factory lambda builds a new, empty Device for each parse.
                /// </summary>
                private static readonly pb::MessageParser<Device> _parser = new pb::MessageParser<Device>(() => new Device());
                /// <summary>
                /// Holds wire data with unrecognised tags. It stays null until such data is parsed
                /// or merged in, and every method below treats null as empty.
                /// </summary>
                private pb::UnknownFieldSet _unknownFields;

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public static pb::MessageParser<Device> Parser { get { return _parser; } }

                /// <summary>
                /// Index 2 binds Device to the third nested message of UserAgentData's descriptor,
                /// and must track the declaration order there.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public static pbr::MessageDescriptor Descriptor {
                  get { return global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Descriptor.NestedTypes[2]; }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                pbr::MessageDescriptor pb::IMessage.Descriptor {
                  get { return Descriptor; }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public Device() {
                }

                /// <summary>
                /// Each of the five sub-messages is cloned when present, so the copy owns its own
                /// instances and shares nothing mutable with other.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public Device(Device other) : this() {
                  answer_ = other.answer_ != null ? other.answer_.Clone() : null;
                  architecture_ = other.architecture_ != null ? other.architecture_.Clone() : null;
                  model_ = other.model_ != null ? other.model_.Clone() : null;
                  type_ = other.type_ != null ? other.type_.Clone() : null;
                  vendor_ = other.vendor_ != null ? other.vendor_.Clone() : null;
                  // Cloning the unknown-field set keeps round-trip bytes identical between
                  // original and copy.
                  _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public Device Clone() {
                  return new Device(this);
                }

                /// <summary>Field number for the "answer" field.</summary>
                public const int AnswerFieldNumber = 1;
                /// <summary>
                /// Backing field for field 1. Null means Answer is absent, and it is not written or
                /// counted.
                /// </summary>
                private Answer answer_;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public Answer Answer {
                  get { return answer_; }
                  // Stores the caller's instance directly, with no copy, so changes the caller
                  // makes to it later show up in this Device.
                  set {
                    answer_ = value;
                  }
                }

                /// <summary>Field number for the "architecture" field.</summary>
                public const int ArchitectureFieldNumber = 2;
                private StringMaybe architecture_;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public StringMaybe Architecture {
                  get { return architecture_; }
                  set {
                    architecture_ = value;
                  }
                }

                /// <summary>Field number for the "model" field.</summary>
                public const int ModelFieldNumber = 3;
                private StringMaybe model_;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public StringMaybe Model {
                  get { return model_; }
                  set {
                    model_ = value;
                  }
                }

                /// <summary>Field number for the "type" field.</summary>
                public const int TypeFieldNumber = 4;
                private StringMaybe type_;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public StringMaybe Type {
                  get { return type_; }
                  set {
                    type_ = value;
                  }
                }

                /// <summary>Field number for the "vendor" field.</summary>
                public const int VendorFieldNumber = 5;
                /// <summary>
                /// The last of the five fields, written under tag 42 when non-null.
                /// </summary>
                private StringMaybe vendor_;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public StringMaybe Vendor {
                  get { return vendor_; }
                  set {
                    vendor_ = value;
                  }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public override bool Equals(object other) {
                  // Any non-Device argument, null included, becomes null through the as cast and
                  // compares unequal.
                  return Equals(other as Device);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public bool Equals(Device other) {
                  if (ReferenceEquals(other, null)) {
                    return false;
                  }
                  if (ReferenceEquals(other, this)) {
                    return true;
                  }
                  // Fields are compared in declaration order, and the first mismatch returns false
                  // without checking the rest.
                  if (!object.Equals(Answer, other.Answer)) return false;
                  if (!object.Equals(Architecture, other.Architecture)) return false;
                  if (!object.Equals(Model, other.Model)) return false;
                  if (!object.Equals(Type, other.Type)) return false;
                  if (!object.Equals(Vendor, other.Vendor)) return false;
                  // Unknown wire data takes part in equality just as the named fields do.
                  return Equals(_unknownFields, other._unknownFields);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public override int GetHashCode() {
                  // XOR of the present fields' hashes over a starting value of 1. Unset fields
                  // leave the value unchanged, so an empty Device hashes to 1.
                  int hash = 1;
                  if (answer_ != null) hash ^= Answer.GetHashCode();
                  if (architecture_ != null) hash ^= Architecture.GetHashCode();
                  if (model_ != null) hash ^= Model.GetHashCode();
                  if (type_ != null) hash ^= Type.GetHashCode();
                  if (vendor_ != null) hash ^= Vendor.GetHashCode();
                  if (_unknownFields != null) {
                    hash ^= _unknownFields.GetHashCode();
                  }
                  return hash;
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public override string ToString() {
                  return pb::JsonFormatter.ToDiagnosticString(this);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void WriteTo(pb::CodedOutputStream output) {
                  // Tags for fields 1 to 5 with wire type 2 are 10, 18, 26, 34 and 42. For
                  // example, vendor is field 5, and 5*8+2 = 42.
                  if (answer_ != null) {
                    output.WriteRawTag(10);
                    output.WriteMessage(Answer);
                  }
                  if (architecture_ != null) {
                    output.WriteRawTag(18);
                    output.WriteMessage(Architecture);
                  }
                  if (model_ != null) {
                    output.WriteRawTag(26);
                    output.WriteMessage(Model);
                  }
                  if (type_ != null) {
                    output.WriteRawTag(34);
                    output.WriteMessage(Type);
                  }
                  if (vendor_ != null) {
                    output.WriteRawTag(42);
                    output.WriteMessage(Vendor);
                  }
                  // Unrecognised data is written after the five known fields, matching the order
                  // CalculateSize assumes.
                  if (_unknownFields != null) {
                    _unknownFields.WriteTo(output);
                  }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public int CalculateSize() {
                  // Sums one tag byte plus the prefixed message size for each non-null field, then
                  // the unknown fields. An empty Device measures 0 bytes, so it serialises to
                  // nothing.
                  int size = 0;
                  if (answer_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(Answer);
                  }
                  if (architecture_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(Architecture);
                  }
                  if (model_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(Model);
                  }
                  if (type_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(Type);
                  }
                  if (vendor_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(Vendor);
                  }
                  if (_unknownFields != null) {
                    size += _unknownFields.CalculateSize();
                  }
                  return size;
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void MergeFrom(Device other) {
                  // Merging from null is a no-op.
                  if (other == null) {
                    return;
                  }
                  // Each sub-message present in other is merged into ours, with an empty instance
                  // created first when ours is null. Set values in other therefore overwrite,
                  // while our values for fields other lacks stay.
                  if (other.answer_ != null) {
                    if (answer_ == null) {
                      Answer = new Answer();
                    }
                    Answer.MergeFrom(other.Answer);
                  }
                  if (other.architecture_ != null) {
                    if (architecture_ == null) {
                      Architecture = new StringMaybe();
                    }
                    Architecture.MergeFrom(other.Architecture);
                  }
                  if (other.model_ != null) {
                    if (model_ == null) {
                      Model = new StringMaybe();
                    }
                    Model.MergeFrom(other.Model);
                  }
                  if (other.type_ != null) {
                    if (type_ == null) {
                      Type = new StringMaybe();
                    }
                    Type.MergeFrom(other.Type);
                  }
                  if (other.vendor_ != null) {
                    if (vendor_ == null) {
                      Vendor = new StringMaybe();
                    }
                    Vendor.MergeFrom(other.Vendor);
                  }
                  // Unknown fields from both sides are kept, combined into one set.
                  _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void MergeFrom(pb::CodedInputStream input) {
                  uint tag;
                  // Reads field records until ReadTag returns 0 at the end of input or of the
                  // enclosing length-limited message.
                  while ((tag = input.ReadTag()) != 0) {
                  switch(tag) {
                      // Unmatched tags, including known field numbers sent with a different wire
                      // type, are preserved in _unknownFields rather than rejected.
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
                        if (architecture_ == null) {
                          Architecture = new StringMaybe();
                        }
                        input.ReadMessage(Architecture);
                        break;
                      }
                      case 26: {
                        if (model_ == null) {
                          Model = new StringMaybe();
                        }
                        input.ReadMessage(Model);
                        break;
                      }
                      // Tag 34 is field 4 (4*8+2). A repeated record merges into the existing Type
                      // instance instead of replacing it.
                      case 34: {
                        if (type_ == null) {
                          Type = new StringMaybe();
                        }
                        input.ReadMessage(Type);
                        break;
                      }
                      // Tag 42 is field 5. As with the other cases, the sub-message is created on
                      // first sight and merged into on any later occurrence.
                      case 42: {
                        if (vendor_ == null) {
                          Vendor = new StringMaybe();
                        }
                        input.ReadMessage(Vendor);
                        break;
                      }
                    }
                  }
                }

              }

              public sealed partial class ClientData : pb::IMessage<ClientData>
              {
                /// <summary>
                /// Unrecognised wire data for ClientData, null until some is merged in. Equality,
                /// hashing, size and writing all include it.
                /// </summary>
                private pb::UnknownFieldSet _unknownFields;

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public static pb::MessageParser<ClientData> Parser { get { return _parser; } }

                /// <summary>
                /// Index 3 binds ClientData to the fourth nested message of UserAgentData's
                /// descriptor, so it depends on the declaration order there.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public static pbr::MessageDescriptor Descriptor {
                  get { return global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Descriptor.NestedTypes[3]; }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                pbr::MessageDescriptor pb::IMessage.Descriptor {
                  get { return Descriptor; }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public ClientData() {
                }

                /// <summary>
                /// Deep copy of all eight sub-messages, each cloned only when present, so the new
                /// ClientData shares no mutable parts with the source.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public ClientData(ClientData other) : this() {
                  answer_ = other.answer_ != null ? other.answer_.Clone() : null;
                  platform_ = other.platform_ != null ? other.platform_.Clone() : null;
                  mobile_ = other.mobile_ != null ? other.mobile_.Clone() : null;
                  architecture_ = other.architecture_ != null ? other.architecture_.Clone() : null;
                  bitness_ = other.bitness_ != null ? other.bitness_.Clone() : null;
                  model_ = other.model_ != null ? other.model_.Clone() : null;
                  platformVersion_ = other.platformVersion_ != null ? other.platformVersion_.Clone() : null;
                  uaFullVerson_ = other.uaFullVerson_ != null ? other.uaFullVerson_.Clone() : null;
                  _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public ClientData Clone() {
                  return new ClientData(this);
                }

                /// <summary>Field number for the "answer" field.</summary>
                public const int AnswerFieldNumber = 1;
                /// <summary>
                /// Null means field 1 is absent. Unlike a present but empty Answer, it produces no
                /// bytes at all.
                /// </summary>
                private Answer answer_;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public Answer Answer {
                  get { return answer_; }
                  set {
                    answer_ = value;
                  }
                }

                /// <summary>Field number for the "platform" field.</summary>
                public const int PlatformFieldNumber = 2;
                private StringMaybe platform_;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public StringMaybe Platform {
                  get { return platform_; }
                  set {
                    // Assigns the given reference directly, with no defensive copy, so the caller
                    // and this message share the instance.
                    platform_ = value;
                  }
                }

                /// <summary>Field number for the "mobile" field.</summary>
                public const int MobileFieldNumber = 3;
                /// <summary>
                /// Unlike the other ClientData fields, Mobile holds a BoolMaybe. A null reference
                /// means the field is not sent, which differs from a present BoolMaybe.
                /// </summary>
                private BoolMaybe mobile_;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public BoolMaybe Mobile {
                  get { return mobile_; }
                  set {
                    mobile_ = value;
                  }
                }

                /// <summary>Field number for the "architecture" field.</summary>
                public const int ArchitectureFieldNumber = 4;
                private StringMaybe architecture_;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public StringMaybe Architecture {
                  get { return architecture_; }
                  set {
                    architecture_ = value;
                  }
                }

                /// <summary>Field number for the "bitness" field.</summary>
                public const int BitnessFieldNumber = 5;
                private StringMaybe bitness_;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public StringMaybe Bitness {
                  get { return bitness_; }
                  set {
                    bitness_ = value;
                  }
                }

                /// <summary>Field number for the "model" field.</summary>
                public const int ModelFieldNumber = 6;
                private StringMaybe model_;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public StringMaybe Model {
                  get { return model_; }
                  set {
                    model_ = value;
                  }
                }

                /// <summary>Field number for the "platform_version" field.</summary>
                public const int PlatformVersionFieldNumber = 7;
                private StringMaybe platformVersion_;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public StringMaybe PlatformVersion {
                  get { return platformVersion_; }
                  set {
                    platformVersion_ = value;
                  }
                }

                /// <summary>Field number for the "ua_full_verson" field.</summary>
                public const int UaFullVersonFieldNumber = 8;
                /// <summary>
                /// Field 8, written under tag 66. The property name follows the field name
                /// ua_full_verson.
                /// </summary>
                private StringMaybe uaFullVerson_;
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public StringMaybe UaFullVerson {
                  get { return uaFullVerson_; }
                  set {
                    uaFullVerson_ = value;
                  }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public override bool Equals(object other) {
                  // Non-ClientData arguments, null included, turn into null through the cast and
                  // are reported as unequal.
                  return Equals(other as ClientData);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public bool Equals(ClientData other) {
                  if (ReferenceEquals(other, null)) {
                    return false;
                  }
                  if (ReferenceEquals(other, this)) {
                    return true;
                  }
                  // Compares the eight fields in field-number order by value, through each
                  // sub-message's Equals, and stops at the first difference.
                  if (!object.Equals(Answer, other.Answer)) return false;
                  if (!object.Equals(Platform, other.Platform)) return false;
                  if (!object.Equals(Mobile, other.Mobile)) return false;
                  if (!object.Equals(Architecture, other.Architecture)) return false;
                  if (!object.Equals(Bitness, other.Bitness)) return false;
                  if (!object.Equals(Model, other.Model)) return false;
                  if (!object.Equals(PlatformVersion, other.PlatformVersion)) return false;
                  if (!object.Equals(UaFullVerson, other.UaFullVerson)) return false;
                  // Unknown fields must match as well for two ClientData instances to be equal.
                  return Equals(_unknownFields, other._unknownFields);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public override int GetHashCode() {
                  // Starts at 1 and XORs each present field's hash. With no fields and no unknown
                  // data, the result stays 1.
                  int hash = 1;
                  if (answer_ != null) hash ^= Answer.GetHashCode();
                  if (platform_ != null) hash ^= Platform.GetHashCode();
                  if (mobile_ != null) hash ^= Mobile.GetHashCode();
                  if (architecture_ != null) hash ^= Architecture.GetHashCode();
                  if (bitness_ != null) hash ^= Bitness.GetHashCode();
                  if (model_ != null) hash ^= Model.GetHashCode();
                  if (platformVersion_ != null) hash ^= PlatformVersion.GetHashCode();
                  if (uaFullVerson_ != null) hash ^= UaFullVerson.GetHashCode();
                  if (_unknownFields != null) {
                    hash ^= _unknownFields.GetHashCode();
                  }
                  return hash;
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public override string ToString() {
                  return pb::JsonFormatter.ToDiagnosticString(this);
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void WriteTo(pb::CodedOutputStream output) {
                  // Tags follow field number times 8 plus wire type 2: 10, 18, 26, 34, 42, 50, 58
                  // and 66 for fields 1 to 8. Fields are emitted in that order and only when
                  // non-null.
                  if (answer_ != null) {
                    output.WriteRawTag(10);
                    output.WriteMessage(Answer);
                  }
                  if (platform_ != null) {
                    output.WriteRawTag(18);
                    output.WriteMessage(Platform);
                  }
                  if (mobile_ != null) {
                    output.WriteRawTag(26);
                    output.WriteMessage(Mobile);
                  }
                  if (architecture_ != null) {
                    output.WriteRawTag(34);
                    output.WriteMessage(Architecture);
                  }
                  if (bitness_ != null) {
                    output.WriteRawTag(42);
                    output.WriteMessage(Bitness);
                  }
                  // Tags 50, 58 and 66 are fields 6, 7 and 8 (6*8+2, 7*8+2, 8*8+2). Each stays
                  // below 128 and so remains a single byte, which the 1 + in CalculateSize relies
                  // on.
                  if (model_ != null) {
                    output.WriteRawTag(50);
                    output.WriteMessage(Model);
                  }
                  if (platformVersion_ != null) {
                    output.WriteRawTag(58);
                    output.WriteMessage(PlatformVersion);
                  }
                  if (uaFullVerson_ != null) {
                    output.WriteRawTag(66);
                    output.WriteMessage(UaFullVerson);
                  }
                  // Unknown fields are appended after all eight known ones, so unrecognised data
                  // is carried through when the message is written again.
                  if (_unknownFields != null) {
                    _unknownFields.WriteTo(output);
                  }
                }

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public int CalculateSize() {
                  // Adds up to eight one-byte tags plus each present field's length-prefixed size,
                  // then unknown fields. An empty ClientData measures 0, and the sum must match
                  // WriteTo byte for byte.
                  int size = 0;
                  if (answer_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(Answer);
                  }
                  if (platform_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(Platform);
                  }
                  // Mobile is sized like every other field here: one tag byte plus the BoolMaybe's
                  // prefixed length.
                  if (mobile_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(Mobile);
                  }
                  if (architecture_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(Architecture);
                  }
                  if (bitness_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(Bitness);
                  }
                  if (model_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(Model);
                  }
                  if (platformVersion_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlatformVersion);
                  }
                  if (uaFullVerson_ != null) {
                    size += 1 + pb::CodedOutputStream.ComputeMessageSize(UaFullVerson);
                  }
                  // Unknown fields report their own encoded size, including their original tags.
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
    #endregion
  }
  #endregion
}

#endregion Designer generated code
