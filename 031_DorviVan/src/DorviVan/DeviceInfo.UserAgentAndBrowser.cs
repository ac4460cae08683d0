/*
 * Decodes and encodes a tree of nested protocol buffer messages: an OS version record whose fields
 * are wrapper messages, a user agent record beneath it, and browser and host platform records
 * beneath that. Each type fills itself from a CodedInputStream by looping over tags. It merges
 * every recognised field into a sub-message that it creates on first sight, and keeps any tag it
 * does not recognise in an unknown field set so that a later WriteTo emits it again. The static
 * parsers hand out empty instances that MergeFrom then fills. WriteTo depends on each nested
 * message's CalculateSize, because the library writes that size as the length prefix, so the two
 * must agree on which fields are present. The copy constructors, Equals, GetHashCode, WriteTo,
 * CalculateSize and both MergeFrom overloads each walk the same fields, so a field added to one
 * has to be added to all of them.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using System;

namespace DorviVan
{
    public sealed partial class DeviceInfo : pb::IMessage<global::DorviVan.DeviceInfo>, pb::IMessage, global::System.IEquatable<global::DorviVan.DeviceInfo>, pb::IDeepCloneable<global::DorviVan.DeviceInfo>
    {
        public static partial class Types
        {
            public sealed partial class OSVersion : pb::IMessage<global::DorviVan.DeviceInfo.Types.OSVersion>, pb::IMessage, global::System.IEquatable<global::DorviVan.DeviceInfo.Types.OSVersion>, pb::IDeepCloneable<global::DorviVan.DeviceInfo.Types.OSVersion>
            {
                /// <summary>
                /// Fills this OSVersion from wire data and merges into whatever it already holds
                /// instead of clearing first, so two calls on the same instance combine both
                /// inputs. Every recognised field here is a length-delimited sub-message, which is
                /// why every case tag ends in wire type 2.
                /// </summary>
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public void MergeFrom(pb::CodedInputStream input)
                {
                    // The tag is kept between ReadTag and the switch because the default branch
                    // needs the stream positioned just after it to read the unknown payload.
                    uint tag;
                    // ReadTag returns 0 once the stream or the current length limit is used up,
                    // which ends the loop. When this method runs for a nested message, that limit
                    // is the sub-message's own length, so the loop stops at its boundary instead
                    // of reading into the parent's bytes.
                    while ((tag = input.ReadTag()) != 0)
                    {
                        // Each case value is the full tag, the field number shifted left three
                        // bits with wire type 2 in the low bits. Field 1 gives (1 << 3) | 2 = 10,
                        // and field 9 gives (9 << 3) | 2 = 74.
                        switch (tag)
                        {
                            default:
                                // Unrecognised tags are kept, and so are known field numbers
                                // arriving with another wire type, such as tag 8 for field 1 as a
                                // varint. MergeFieldFrom reads the payload and adds it to
                                // _unknownFields, creating the set if it is still null, so the
                                // data survives a round trip through WriteTo.
                                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                                break;
                            case 10:
                                {
                                    // The sub-message is created only the first time its tag
                                    // appears. If the same field shows up again later in the
                                    // input, ReadMessage merges into the existing instance instead
                                    // of replacing it.
                                    if (answer_ == null)
                                    {
                                        Answer = new global::DorviVan.Answer();
                                    }
                                    // ReadMessage reads a length varint, limits the stream to that
                                    // many bytes and runs the sub-message's own MergeFrom inside
                                    // that limit. A length that runs past the end of the input
                                    // makes the library throw, so partial data is not returned.
                                    input.ReadMessage(Answer);
                                    break;
                                }
                            case 18:
                                {
                                    if (major_ == null)
                                    {
                                        // Major, Minor, Patch, Revision, Sdk and PreviewSdk are
                                        // read as Int32Maybe. Build, ServicePack, Incremental,
                                        // SecurityPatch, UserAgent, RsrPatch, VersionExtra and
                                        // Release are read as StringMaybe. A field that never
                                        // appears stays null, which keeps "absent" apart from
                                        // "present but empty".
                                        Major = new global::DorviVan.Int32Maybe();
                                    }
                                    input.ReadMessage(Major);
                                    break;
                                }
                            case 26:
                                {
                                    if (minor_ == null)
                                    {
                                        Minor = new global::DorviVan.Int32Maybe();
                                    }
                                    input.ReadMessage(Minor);
                                    break;
                                }
                            case 34:
                                {
                                    if (build_ == null)
                                    {
                                        Build = new global::DorviVan.StringMaybe();
                                    }
                                    input.ReadMessage(Build);
                                    break;
                                }
                            case 42:
                                {
                                    if (patch_ == null)
                                    {
                                        Patch = new global::DorviVan.Int32Maybe();
                                    }
                                    input.ReadMessage(Patch);
                                    break;
                                }
                            case 50:
                                {
                                    if (revision_ == null)
                                    {
                                        Revision = new global::DorviVan.Int32Maybe();
                                    }
                                    input.ReadMessage(Revision);
                                    break;
                                }
                            case 58:
                                {
                                    if (servicePack_ == null)
                                    {
                                        ServicePack = new global::DorviVan.StringMaybe();
                                    }
                                    input.ReadMessage(ServicePack);
                                    break;
                                }
                            case 66:
                                {
                                    if (isServer_ == null)
                                    {
                                        // IsServer is the one field in this reader that uses
                                        // BoolMaybe; tag 66 is (8 << 3) | 2.
                                        IsServer = new global::DorviVan.BoolMaybe();
                                    }
                                    input.ReadMessage(IsServer);
                                    break;
                                }
                            case 74:
                                {
                                    if (sdk_ == null)
                                    {
                                        Sdk = new global::DorviVan.Int32Maybe();
                                    }
                                    input.ReadMessage(Sdk);
                                    break;
                                }
                            case 82:
                                {
                                    if (previewSdk_ == null)
                                    {
                                        PreviewSdk = new global::DorviVan.Int32Maybe();
                                    }
                                    input.ReadMessage(PreviewSdk);
                                    break;
                                }
                            case 90:
                                {
                                    if (incremental_ == null)
                                    {
                                        Incremental = new global::DorviVan.StringMaybe();
                                    }
                                    input.ReadMessage(Incremental);
                                    break;
                                }
                            case 98:
                                {
                                    if (securityPatch_ == null)
                                    {
                                        SecurityPatch = new global::DorviVan.StringMaybe();
                                    }
                                    input.ReadMessage(SecurityPatch);
                                    break;
                                }
                            case 106:
                                {
                                    if (userAgent_ == null)
                                    {
                                        UserAgent = new global::DorviVan.StringMaybe();
                                    }
                                    input.ReadMessage(UserAgent);
                                    break;
                                }
                            case 114:
                                {
                                    if (userAgentData_ == null)
                                    {
                                        // Tag 114 (field 14) holds a whole UserAgentData message.
                                        // Its own MergeFrom below takes over parsing for the
                                        // length of that sub-message, then control returns here
                                        // for the next OSVersion tag.
                                        UserAgentData = new global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData();
                                    }
                                    input.ReadMessage(UserAgentData);
                                    break;
                                }
                            case 122:
                                {
                                    if (rsrPatch_ == null)
                                    {
                                        RsrPatch = new global::DorviVan.StringMaybe();
                                    }
                                    input.ReadMessage(RsrPatch);
                                    break;
                                }
                            // From field 16 up the tag no longer fits in seven bits. 130 is (16 <<
                            // 3) | 2 and travels as the two bytes 0x82 0x01, but ReadTag returns
                            // the decoded value, so the case still matches 130.
                            case 130:
                                {
                                    if (versionExtra_ == null)
                                    {
                                        VersionExtra = new global::DorviVan.StringMaybe();
                                    }
                                    input.ReadMessage(VersionExtra);
                                    break;
                                }
                            // Field 17 gives (17 << 3) | 2 = 138. Tags may come in any order,
                            // because each case only looks at its own tag and not at the tags
                            // before it.
                            case 138:
                                {
                                    if (release_ == null)
                                    {
                                        Release = new global::DorviVan.StringMaybe();
                                    }
                                    input.ReadMessage(Release);
                                    break;
                                }
                        }
                    }
                }

                /// <summary>
                /// A single static parser whose factory returns a new, empty OSVersion for each
                /// parse, which MergeFrom then fills.
                /// </summary>
                private static readonly pb::MessageParser<OSVersion> _parser = new pb::MessageParser<OSVersion>(() => new OSVersion());

                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                public static partial class Types
                {
                    public sealed partial class UserAgentData : pb::IMessage<global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData>, pb::IMessage, global::System.IEquatable<global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData>, pb::IDeepCloneable<global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData>
                    {
                        /// <summary>
                        /// Holds data read from the wire under tags this type does not recognise.
                        /// It stays null until the first such field appears, and every method below
                        /// treats null as having none.
                        /// </summary>
                        private pb::UnknownFieldSet _unknownFields;
                        /// <summary>
                        /// These constants are the numbers encoded into the tags as (number
                        /// &lt;&lt; 3) | 2. AnswerFieldNumber 1 therefore matches tag 10 in both
                        /// WriteTo and MergeFrom.
                        /// </summary>
                        public const int AnswerFieldNumber = 1;
                        private global::DorviVan.Answer answer_;
                        public const int BrowserFieldNumber = 2;
                        private global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.Browser browser_;
                        public const int PlatformFieldNumber = 3;
                        /// <summary>
                        /// Platform and HostPlatform share the HostPlatform message type but are
                        /// separate fields, 3 and 6, each stored under its own tag.
                        /// </summary>
                        private global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.HostPlatform platform_;
                        /// <summary>
                        /// HostPlatform is field 6 even though it is declared before Device and
                        /// ClientData. Its tag 50 follows from the number, not from where it sits
                        /// in the class.
                        /// </summary>
                        public const int HostPlatformFieldNumber = 6;
                        private global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.HostPlatform hostPlatform_;
                        public const int DeviceFieldNumber = 4;
                        private global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.Device device_;
                        public const int ClientDataFieldNumber = 5;
                        private global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.ClientData clientData_;

                        /// <summary>
                        /// Each parse made through this parser starts from a fresh UserAgentData
                        /// returned by the factory.
                        /// </summary>
                        private static readonly pb::MessageParser<UserAgentData> _parser = new pb::MessageParser<UserAgentData>(() => new UserAgentData());

                        /// <summary>
                        /// The public way to parse a standalone UserAgentData from bytes or a
                        /// stream; it returns the shared instance above.
                        /// </summary>
                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public static pb::MessageParser<UserAgentData> Parser { get { return _parser; } }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public static pbr::MessageDescriptor Descriptor
                        {
                            // Looks up the descriptor by position, taking UserAgentData as entry 0
                            // of OSVersion's nested types. The index has to follow the order of
                            // nested types in the schema, not the order in C#.
                            get { return global::DorviVan.DeviceInfo.Types.OSVersion.Descriptor.NestedTypes[0]; }
                        }

                        /// <summary>
                        /// Explicit interface member, so that code holding only an IMessage reaches
                        /// the same static descriptor.
                        /// </summary>
                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        pbr::MessageDescriptor pb::IMessage.Descriptor
                        {
                            get { return Descriptor; }
                        }

                        /// <summary>
                        /// Leaves every field and _unknownFields null, which is the "nothing set"
                        /// state: WriteTo writes nothing and CalculateSize returns 0.
                        /// </summary>
                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public UserAgentData()
                        {
                        }

                        /// <summary>
                        /// Makes a deep copy. Each present sub-message is cloned, so changing the
                        /// copy's Browser later leaves the original's Browser as it was, and fields
                        /// that are absent stay null.
                        /// </summary>
                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public UserAgentData(UserAgentData other) : this()
                        {
                            answer_ = other.answer_ != null ? other.answer_.Clone() : null;
                            browser_ = other.browser_ != null ? other.browser_.Clone() : null;
                            platform_ = other.platform_ != null ? other.platform_.Clone() : null;
                            hostPlatform_ = other.hostPlatform_ != null ? other.hostPlatform_.Clone() : null;
                            device_ = other.device_ != null ? other.device_.Clone() : null;
                            clientData_ = other.clientData_ != null ? other.clientData_.Clone() : null;
                            // Unknown fields are copied too, so a clone writes out the same
                            // unrecognised data as its source.
                            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public UserAgentData Clone()
                        {
                            // Delegates to the copy constructor, so Clone and copying stay in step
                            // when fields change.
                            return new UserAgentData(this);
                        }

                        /// <summary>
                        /// The setters store the reference as given, with no copy and no null
                        /// check. Assigning null makes the field absent again, and one instance
                        /// assigned to two parents is shared by both.
                        /// </summary>
                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public global::DorviVan.Answer Answer
                        {
                            get { return answer_; }
                            set { answer_ = value; }
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.Browser Browser
                        {
                            get { return browser_; }
                            set { browser_ = value; }
                        }

                        /// <summary>
                        /// Platform and HostPlatform have the same type but different backing
                        /// fields, so assigning one never affects the other.
                        /// </summary>
                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.HostPlatform Platform
                        {
                            get { return platform_; }
                            set { platform_ = value; }
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.HostPlatform HostPlatform
                        {
                            get { return hostPlatform_; }
                            set { hostPlatform_ = value; }
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.Device Device
                        {
                            get { return device_; }
                            set { device_ = value; }
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.ClientData ClientData
                        {
                            get { return clientData_; }
                            set { clientData_ = value; }
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public override bool Equals(object other)
                        {
                            // The "as" cast turns any argument that is not a UserAgentData into
                            // null, which the typed overload reports as unequal.
                            return Equals(other as UserAgentData);
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public bool Equals(UserAgentData other)
                        {
                            // A null argument is never equal to a live instance.
                            if (ReferenceEquals(other, null))
                            {
                                return false;
                            }
                            // The same reference is equal without comparing any fields.
                            if (ReferenceEquals(other, this))
                            {
                                return true;
                            }
                            // object.Equals counts two nulls as equal and one null as unequal, and
                            // otherwise calls the sub-message's own Equals. Equality is therefore
                            // by value through the whole tree.
                            if (!object.Equals(Answer, other.Answer)) return false;
                            if (!object.Equals(Browser, other.Browser)) return false;
                            if (!object.Equals(Platform, other.Platform)) return false;
                            if (!object.Equals(HostPlatform, other.HostPlatform)) return false;
                            if (!object.Equals(Device, other.Device)) return false;
                            if (!object.Equals(ClientData, other.ClientData)) return false;
                            // Unknown fields take part as well: two messages with the same known
                            // fields but different unrecognised data compare unequal.
                            return object.Equals(_unknownFields, other._unknownFields);
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public override int GetHashCode()
                        {
                            // Starts at 1 and XORs in the hash of each present field, so absent
                            // fields add nothing and an all-null message hashes to 1. Equal
                            // messages have the same present fields with equal values, so they get
                            // equal hashes, as Equals requires.
                            int hash = 1;
                            if (answer_ != null) hash ^= Answer.GetHashCode();
                            if (browser_ != null) hash ^= Browser.GetHashCode();
                            if (platform_ != null) hash ^= Platform.GetHashCode();
                            if (hostPlatform_ != null) hash ^= HostPlatform.GetHashCode();
                            if (device_ != null) hash ^= Device.GetHashCode();
                            if (clientData_ != null) hash ^= ClientData.GetHashCode();
                            if (_unknownFields != null)
                            {
                                hash ^= _unknownFields.GetHashCode();
                            }
                            return hash;
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public override string ToString()
                        {
                            // Gives JSON text meant for logging and debugging, built by the
                            // library formatter, not the binary wire form.
                            return pb::JsonFormatter.ToDiagnosticString(this);
                        }

                        /// <summary>
                        /// Writes fields in ascending field number, so HostPlatform (6) comes after
                        /// ClientData (5) even though it is declared earlier. MergeFrom accepts any
                        /// order, but this fixed order means equal messages serialise the same way.
                        /// </summary>
                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public void WriteTo(pb::CodedOutputStream output)
                        {
                            if (answer_ != null)
                            {
                                // WriteRawTag writes the ready-made tag byte 10, which is (1 << 3)
                                // | 2. WriteMessage then writes the sub-message's length, taken
                                // from its CalculateSize, followed by its body.
                                output.WriteRawTag(10);
                                output.WriteMessage(Answer);
                            }
                            if (browser_ != null)
                            {
                                output.WriteRawTag(18);
                                output.WriteMessage(Browser);
                            }
                            if (platform_ != null)
                            {
                                output.WriteRawTag(26);
                                output.WriteMessage(Platform);
                            }
                            if (device_ != null)
                            {
                                output.WriteRawTag(34);
                                output.WriteMessage(Device);
                            }
                            if (clientData_ != null)
                            {
                                output.WriteRawTag(42);
                                output.WriteMessage(ClientData);
                            }
                            // Field 6 goes under tag 50, which is (6 << 3) | 2, after all
                            // lower-numbered fields.
                            if (hostPlatform_ != null)
                            {
                                output.WriteRawTag(50);
                                output.WriteMessage(HostPlatform);
                            }
                            // Unknown fields are written last, after every known field, so
                            // re-serialising a parsed message can move them relative to where they
                            // were in the input while keeping their content.
                            if (_unknownFields != null)
                            {
                                _unknownFields.WriteTo(output);
                            }
                        }

                        /// <summary>
                        /// Returns the exact number of bytes WriteTo produces, and must count the
                        /// same present fields, because a parent uses this value as the length
                        /// prefix. Each present field costs one tag byte plus ComputeMessageSize,
                        /// which is the length varint plus the body. For example, a Device whose
                        /// body is 5 bytes adds 1 + 1 + 5 = 7.
                        /// </summary>
                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public int CalculateSize()
                        {
                            int size = 0;
                            if (answer_ != null)
                            {
                                // The leading 1 is the tag. Every field number here is below 16,
                                // so (number << 3) | 2 is at most 127 and fits in one varint byte.
                                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Answer);
                            }
                            if (browser_ != null)
                            {
                                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Browser);
                            }
                            if (platform_ != null)
                            {
                                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Platform);
                            }
                            if (hostPlatform_ != null)
                            {
                                size += 1 + pb::CodedOutputStream.ComputeMessageSize(HostPlatform);
                            }
                            if (device_ != null)
                            {
                                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Device);
                            }
                            if (clientData_ != null)
                            {
                                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClientData);
                            }
                            if (_unknownFields != null)
                            {
                                // The unknown set's size already includes the tags it stores, so
                                // nothing extra is added for them.
                                size += _unknownFields.CalculateSize();
                            }
                            return size;
                        }

                        /// <summary>
                        /// Merges another instance into this one field by field. A field absent in
                        /// other leaves this one's value alone, and a field present in both is
                        /// merged recursively instead of being replaced.
                        /// </summary>
                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public void MergeFrom(UserAgentData other)
                        {
                            // A null argument is a no-op, not an error.
                            if (other == null)
                            {
                                return;
                            }
                            if (other.answer_ != null)
                            {
                                // An empty target is created first so the recursive merge has an
                                // instance to fill when this side was absent.
                                if (answer_ == null)
                                {
                                    Answer = new global::DorviVan.Answer();
                                }
                                // Answer's own MergeFrom decides how the values inside the two
                                // Answer messages combine.
                                Answer.MergeFrom(other.Answer);
                            }
                            if (other.browser_ != null)
                            {
                                if (browser_ == null)
                                {
                                    Browser = new global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.Browser();
                                }
                                Browser.MergeFrom(other.Browser);
                            }
                            if (other.platform_ != null)
                            {
                                if (platform_ == null)
                                {
                                    Platform = new global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.HostPlatform();
                                }
                                Platform.MergeFrom(other.Platform);
                            }
                            if (other.hostPlatform_ != null)
                            {
                                if (hostPlatform_ == null)
                                {
                                    HostPlatform = new global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.HostPlatform();
                                }
                                HostPlatform.MergeFrom(other.HostPlatform);
                            }
                            if (other.device_ != null)
                            {
                                if (device_ == null)
                                {
                                    Device = new global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.Device();
                                }
                                Device.MergeFrom(other.Device);
                            }
                            if (other.clientData_ != null)
                            {
                                if (clientData_ == null)
                                {
                                    ClientData = new global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.ClientData();
                                }
                                ClientData.MergeFrom(other.ClientData);
                            }
                            // Unknown fields from other are added to this instance's set. The call
                            // can return a newly created set when this one was null, which is why
                            // the result is assigned back.
                            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
                        }

                        /// <summary>
                        /// Works like the OSVersion reader but with tags 10 through 50. WriteTo
                        /// puts tag 50 (HostPlatform) after 42 (ClientData), yet this switch
                        /// handles each tag whenever it arrives.
                        /// </summary>
                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public void MergeFrom(pb::CodedInputStream input)
                        {
                            uint tag;
                            while ((tag = input.ReadTag()) != 0)
                            {
                                switch (tag)
                                {
                                    // Anything other than the six tags below, for example a field
                                    // number this type does not define, goes into _unknownFields
                                    // instead of causing an error.
                                    default:
                                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                                        break;
                                    case 10:
                                        {
                                            if (answer_ == null)
                                            {
                                                Answer = new global::DorviVan.Answer();
                                            }
                                            input.ReadMessage(Answer);
                                            break;
                                        }
                                    case 18:
                                        {
                                            if (browser_ == null)
                                            {
                                                Browser = new global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.Browser();
                                            }
                                            input.ReadMessage(Browser);
                                            break;
                                        }
                                    // Tag 26 fills Platform and tag 50 fills HostPlatform, and
                                    // both create a HostPlatform instance. Swapping the two tags
                                    // would quietly swap the fields instead of failing.
                                    case 26:
                                        {
                                            if (platform_ == null)
                                            {
                                                Platform = new global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.HostPlatform();
                                            }
                                            input.ReadMessage(Platform);
                                            break;
                                        }
                                    case 34:
                                        {
                                            if (device_ == null)
                                            {
                                                Device = new global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.Device();
                                            }
                                            input.ReadMessage(Device);
                                            break;
                                        }
                                    case 42:
                                        {
                                            if (clientData_ == null)
                                            {
                                                ClientData = new global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.ClientData();
                                            }
                                            input.ReadMessage(ClientData);
                                            break;
                                        }
                                    // Tag 50 is (6 << 3) | 2, matching HostPlatformFieldNumber.
                                    case 50:
                                        {
                                            if (hostPlatform_ == null)
                                            {
                                                HostPlatform = new global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.HostPlatform();
                                            }
                                            input.ReadMessage(HostPlatform);
                                            break;
                                        }
                                }
                            }
                        }

                        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                        public static partial class Types
                        {
                            public sealed partial class Browser : pb::IMessage<global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.Browser>, pb::IMessage, global::System.IEquatable<global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.Browser>, pb::IDeepCloneable<global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.Browser>
                            {
                                /// <summary>
                                /// Browser has the same layout pattern: an Answer at field 1 and
                                /// four StringMaybe wrappers at fields 2 to 5. All of them are
                                /// optional and stay null until set or read.
                                /// </summary>
                                private pb::UnknownFieldSet _unknownFields;
                                public const int AnswerFieldNumber = 1;
                                private global::DorviVan.Answer answer_;
                                public const int NameFieldNumber = 2;
                                private global::DorviVan.StringMaybe name_;
                                public const int VersionFieldNumber = 3;
                                private global::DorviVan.StringMaybe version_;
                                public const int EngineNameFieldNumber = 4;
                                private global::DorviVan.StringMaybe engineName_;
                                public const int EngineVersionFieldNumber = 5;
                                private global::DorviVan.StringMaybe engineVersion_;

                                /// <summary>
                                /// The factory creates a new, empty Browser for each parse made
                                /// through this parser.
                                /// </summary>
                                private static readonly pb::MessageParser<Browser> _parser = new pb::MessageParser<Browser>(() => new Browser());

                                /// <summary>
                                /// Returns the shared parser for reading a standalone Browser.
                                /// </summary>
                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public static pb::MessageParser<Browser> Parser { get { return _parser; } }

                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public static pbr::MessageDescriptor Descriptor
                                {
                                    // Browser is taken as entry 0 of UserAgentData's nested types.
                                    // This index and the one in UserAgentData's descriptor both
                                    // depend on the order of nested types in the schema.
                                    get { return global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Descriptor.NestedTypes[0]; }
                                }

                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                pbr::MessageDescriptor pb::IMessage.Descriptor
                                {
                                    // Lets IMessage callers reach the static descriptor.
                                    get { return Descriptor; }
                                }

                                /// <summary>
                                /// Starts with all five fields null, so the empty Browser writes no
                                /// bytes.
                                /// </summary>
                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public Browser()
                                {
                                }

                                /// <summary>
                                /// Deep copy: each present wrapper is cloned, so changing the
                                /// copy's Name later leaves the source's Name as it was.
                                /// </summary>
                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public Browser(Browser other) : this()
                                {
                                    answer_ = other.answer_ != null ? other.answer_.Clone() : null;
                                    name_ = other.name_ != null ? other.name_.Clone() : null;
                                    version_ = other.version_ != null ? other.version_.Clone() : null;
                                    engineName_ = other.engineName_ != null ? other.engineName_.Clone() : null;
                                    engineVersion_ = other.engineVersion_ != null ? other.engineVersion_.Clone() : null;
                                    // Copies the unrecognised data as well, so the clone can write
                                    // it back out.
                                    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
                                }

                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public Browser Clone()
                                {
                                    // Both Clone and IDeepCloneable go through the copy
                                    // constructor.
                                    return new Browser(this);
                                }

                                /// <summary>
                                /// Stores the given reference directly. Null clears the field, so
                                /// WriteTo skips tag 10 and CalculateSize counts nothing for it.
                                /// </summary>
                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public global::DorviVan.Answer Answer
                                {
                                    get { return answer_; }
                                    set { answer_ = value; }
                                }

                                /// <summary>
                                /// Name, Version, EngineName and EngineVersion are separate
                                /// StringMaybe slots under tags 18, 26, 34 and 42.
                                /// </summary>
                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public global::DorviVan.StringMaybe Name
                                {
                                    get { return name_; }
                                    set { name_ = value; }
                                }

                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public global::DorviVan.StringMaybe Version
                                {
                                    get { return version_; }
                                    set { version_ = value; }
                                }

                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public global::DorviVan.StringMaybe EngineName
                                {
                                    get { return engineName_; }
                                    set { engineName_ = value; }
                                }

                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public global::DorviVan.StringMaybe EngineVersion
                                {
                                    get { return engineVersion_; }
                                    set { engineVersion_ = value; }
                                }

                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public override bool Equals(object other)
                                {
                                    // Any argument that is not a Browser becomes null through the
                                    // cast and therefore compares unequal.
                                    return Equals(other as Browser);
                                }

                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public bool Equals(Browser other)
                                {
                                    // A null argument returns false before any field is read.
                                    if (ReferenceEquals(other, null))
                                    {
                                        return false;
                                    }
                                    if (ReferenceEquals(other, this))
                                    {
                                        return true;
                                    }
                                    // Compares all five fields by value, treating two nulls as
                                    // equal, and returns false at the first field that differs.
                                    if (!object.Equals(Answer, other.Answer)) return false;
                                    if (!object.Equals(Name, other.Name)) return false;
                                    if (!object.Equals(Version, other.Version)) return false;
                                    if (!object.Equals(EngineName, other.EngineName)) return false;
                                    if (!object.Equals(EngineVersion, other.EngineVersion)) return false;
                                    // A difference in unrecognised data alone is enough to make
                                    // two Browsers unequal.
                                    return object.Equals(_unknownFields, other._unknownFields);
                                }

                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public override int GetHashCode()
                                {
                                    // An empty Browser hashes to 1, and each present field XORs in
                                    // its own hash.
                                    int hash = 1;
                                    if (answer_ != null) hash ^= Answer.GetHashCode();
                                    if (name_ != null) hash ^= Name.GetHashCode();
                                    if (version_ != null) hash ^= Version.GetHashCode();
                                    if (engineName_ != null) hash ^= EngineName.GetHashCode();
                                    if (engineVersion_ != null) hash ^= EngineVersion.GetHashCode();
                                    if (_unknownFields != null)
                                    {
                                        hash ^= _unknownFields.GetHashCode();
                                    }
                                    return hash;
                                }

                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public override string ToString()
                                {
                                    // JSON-style diagnostic text from the library formatter.
                                    return pb::JsonFormatter.ToDiagnosticString(this);
                                }

                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public void WriteTo(pb::CodedOutputStream output)
                                {
                                    // Writes fields 1 to 5 in order under tags 10, 18, 26, 34 and
                                    // 42, skipping any that are null.
                                    if (answer_ != null)
                                    {
                                        output.WriteRawTag(10);
                                        output.WriteMessage(Answer);
                                    }
                                    if (name_ != null)
                                    {
                                        output.WriteRawTag(18);
                                        output.WriteMessage(Name);
                                    }
                                    if (version_ != null)
                                    {
                                        output.WriteRawTag(26);
                                        output.WriteMessage(Version);
                                    }
                                    if (engineName_ != null)
                                    {
                                        output.WriteRawTag(34);
                                        output.WriteMessage(EngineName);
                                    }
                                    if (engineVersion_ != null)
                                    {
                                        output.WriteRawTag(42);
                                        output.WriteMessage(EngineVersion);
                                    }
                                    // Unrecognised data is written after the five known fields.
                                    if (_unknownFields != null)
                                    {
                                        _unknownFields.WriteTo(output);
                                    }
                                }

                                /// <summary>
                                /// Must mirror WriteTo exactly, because UserAgentData writes this
                                /// number as the length prefix in front of the Browser body.
                                /// </summary>
                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public int CalculateSize()
                                {
                                    int size = 0;
                                    if (answer_ != null)
                                    {
                                        // For example, an Answer whose body is 3 bytes adds 1 tag
                                        // byte + 1 length byte + 3 = 5. A body of 128 bytes or
                                        // more needs a two-byte length varint, and
                                        // ComputeMessageSize accounts for that.
                                        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Answer);
                                    }
                                    if (name_ != null)
                                    {
                                        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Name);
                                    }
                                    if (version_ != null)
                                    {
                                        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Version);
                                    }
                                    if (engineName_ != null)
                                    {
                                        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EngineName);
                                    }
                                    if (engineVersion_ != null)
                                    {
                                        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EngineVersion);
                                    }
                                    if (_unknownFields != null)
                                    {
                                        size += _unknownFields.CalculateSize();
                                    }
                                    return size;
                                }

                                /// <summary>
                                /// Combines another Browser into this one. If this one has only
                                /// Name and other has only Version, the result has both, and if
                                /// both have Name, the two StringMaybe values are merged by
                                /// StringMaybe's own MergeFrom.
                                /// </summary>
                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public void MergeFrom(Browser other)
                                {
                                    // Passing null leaves this Browser unchanged.
                                    if (other == null)
                                    {
                                        return;
                                    }
                                    if (other.answer_ != null)
                                    {
                                        if (answer_ == null)
                                        {
                                            Answer = new global::DorviVan.Answer();
                                        }
                                        Answer.MergeFrom(other.Answer);
                                    }
                                    if (other.name_ != null)
                                    {
                                        if (name_ == null)
                                        {
                                            // A missing wrapper is created empty before merging,
                                            // so other's values land in an instance this Browser
                                            // holds.
                                            Name = new global::DorviVan.StringMaybe();
                                        }
                                        Name.MergeFrom(other.Name);
                                    }
                                    if (other.version_ != null)
                                    {
                                        if (version_ == null)
                                        {
                                            Version = new global::DorviVan.StringMaybe();
                                        }
                                        Version.MergeFrom(other.Version);
                                    }
                                    if (other.engineName_ != null)
                                    {
                                        if (engineName_ == null)
                                        {
                                            EngineName = new global::DorviVan.StringMaybe();
                                        }
                                        EngineName.MergeFrom(other.EngineName);
                                    }
                                    if (other.engineVersion_ != null)
                                    {
                                        if (engineVersion_ == null)
                                        {
                                            EngineVersion = new global::DorviVan.StringMaybe();
                                        }
                                        EngineVersion.MergeFrom(other.EngineVersion);
                                    }
                                    // The result is assigned back because the merge can return a
                                    // new set when this Browser had none.
                                    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
                                }

                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public void MergeFrom(pb::CodedInputStream input)
                                {
                                    // Reads until ReadTag returns 0, which happens at the end of
                                    // the input or at the end of the length given for this Browser
                                    // inside its parent.
                                    uint tag;
                                    while ((tag = input.ReadTag()) != 0)
                                    {
                                        switch (tag)
                                        {
                                            default:
                                                // Unknown tags are kept for re-serialisation instead
                                                // of being skipped.
                                                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                                                break;
                                            // Tag 10, which is (1 << 3) | 2, carries the Answer
                                            // sub-message.
                                            case 10:
                                                {
                                                    if (answer_ == null)
                                                    {
                                                        Answer = new global::DorviVan.Answer();
                                                    }
                                                    input.ReadMessage(Answer);
                                                    break;
                                                }
                                            case 18:
                                                {
                                                    // A repeated Name tag merges into the existing
                                                    // wrapper instead of replacing it.
                                                    if (name_ == null)
                                                    {
                                                        Name = new global::DorviVan.StringMaybe();
                                                    }
                                                    input.ReadMessage(Name);
                                                    break;
                                                }
                                            case 26:
                                                {
                                                    if (version_ == null)
                                                    {
                                                        Version = new global::DorviVan.StringMaybe();
                                                    }
                                                    input.ReadMessage(Version);
                                                    break;
                                                }
                                            case 34:
                                                {
                                                    if (engineName_ == null)
                                                    {
                                                        EngineName = new global::DorviVan.StringMaybe();
                                                    }
                                                    input.ReadMessage(EngineName);
                                                    break;
                                                }
                                            case 42:
                                                {
                                                    if (engineVersion_ == null)
                                                    {
                                                        EngineVersion = new global::DorviVan.StringMaybe();
                                                    }
                                                    // Tag 42, which is (5 << 3) | 2, is the highest tag
                                                    // Browser recognises; anything above it goes to the
                                                    // default branch.
                                                    input.ReadMessage(EngineVersion);
                                                    break;
                                                }
                                        }
                                    }
                                }
                            }

                            public sealed partial class HostPlatform : pb::IMessage<global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.HostPlatform>, pb::IMessage, global::System.IEquatable<global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.HostPlatform>, pb::IDeepCloneable<global::DorviVan.DeviceInfo.Types.OSVersion.Types.UserAgentData.Types.HostPlatform>
                            {
                                /// <summary>
                                /// HostPlatform carries an Answer plus Name and Version wrappers at
                                /// fields 1 to 3. Both UserAgentData.Platform and
                                /// UserAgentData.HostPlatform hold instances of this type.
                                /// </summary>
                                private pb::UnknownFieldSet _unknownFields;
                                public const int AnswerFieldNumber = 1;
                                private global::DorviVan.Answer answer_;
                                public const int NameFieldNumber = 2;
                                private global::DorviVan.StringMaybe name_;
                                public const int VersionFieldNumber = 3;
                                private global::DorviVan.StringMaybe version_;

                                /// <summary>
                                /// Static entry point for parsing a standalone HostPlatform from
                                /// bytes or a stream.
                                /// </summary>
                                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                                public static pb::MessageParser<HostPlatform> Parser { get { return _parser; } }
                            }
                        }
                    }
                }
            }
        }
    }
}
