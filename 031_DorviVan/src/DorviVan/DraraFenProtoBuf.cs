/*
 * Defines five protocol buffer messages. Answer carries a status of type AnswerType and an error
 * text. The other four pair an optional Answer with one value: a string, int, long or bool. Each
 * class writes itself with WriteTo, reports its encoded length with CalculateSize, and reads with
 * MergeFrom over a CodedInputStream; the static Parser drives that read into a fresh instance.
 * Scalar fields equal to their default (empty string, zero, false, Unsupported) are skipped on
 * write, while the nested Answer counts as present whenever it is non-null. Tags a reader does not
 * handle are kept in the unknown-field set and written back after the known fields.
 */
namespace DorviVan
{
    /// <summary>
    /// Status message with two fields: field 1 is an AnswerType and field 2 an error text. Each
    /// wrapper type below embeds it as its own field 1.
    /// </summary>
    public sealed class Answer : Google.Protobuf.IMessage<Answer> {
    
    
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not handle. It stays null
        /// until one arrives, and every method that uses it checks for null first.
        /// </summary>
        private Google.Protobuf.UnknownFieldSet _unknownFields;
        
        public const int TypeFieldNumber = 1;
        /// <summary>
        /// Left unset, this holds the enum's default value. The write, size, hash and merge paths
        /// all treat Unsupported as the value to skip.
        /// </summary>
        private AnswerType type_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static Google.Protobuf.MessageParser<Answer> Parser { get { return _parser; } }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            // Index 0 ties Answer to the first message type in the DeviceReflection descriptor.
            // The wrappers use indices 1 to 4, so each index has to match that message's position
            // there.
            get { return global::DorviVan.DeviceReflection.Descriptor.MessageTypes[0]; }
        }
    
        [global::System.Diagnostics.DebuggerNonUserCode]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get { return Descriptor; }
        }
        
        public const int ErrorFieldNumber = 2;
        /// <summary>
        /// Starts as an empty string rather than null. Because the setter refuses null,
        /// Error.Length can be read everywhere below without a null check.
        /// </summary>
        private string error_ = "";

        [global::System.Diagnostics.DebuggerNonUserCode]
        public Answer() {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public Answer(Answer other) : this() {
            // Copies the enum and the string reference; strings are immutable, so sharing the
            // reference is enough. Unknown fields go through UnknownFieldSet.Clone instead of
            // sharing the reference.
            type_ = other.type_;
            error_ = other.error_;
            _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public Answer Clone() {
            return new Answer(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::DorviVan.AnswerType Type {
            get { return type_; }
            set {
                // Any number cast to AnswerType is accepted, including one the enum does not name.
                // Such a value is stored and written back as the same number.
                type_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public string Error {
            get { return error_; }
            set {
                // CheckNotNull throws ArgumentNullException for null, which keeps error_ non-null.
                // Assign an empty string to clear the field, which also drops it from the wire.
                error_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            // An argument of another type becomes null through 'as', so the typed overload returns
            // false for it.
            return Equals(other as Answer);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(Answer other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (Type != other.Type) return false;
            if (Error != other.Error) return false;
            // Unknown fields take part in equality: two messages with the same Type and Error
            // still differ if only one kept an unrecognised tag. This is the static object.Equals,
            // so two null sets compare equal.
            return Equals(_unknownFields, other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            // Starts at 1 and XORs in only fields that differ from their default. A fresh Answer
            // therefore hashes to 1, and messages that are equal under Equals get equal hashes.
            int hash = 1;
            if (Type != global::DorviVan.AnswerType.Unsupported) hash ^= Type.GetHashCode();
            if (Error.Length != 0) hash ^= Error.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString() {
            // Renders the message as JSON text for logs and debugging, not as wire bytes.
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            // The default Unsupported is never written. A reader sees Unsupported for both an explicit
            // Unsupported and an absent field, so the two can't be told apart.
            if (Type != global::DorviVan.AnswerType.Unsupported) {
                // Tag 8 is field 1 with wire type 0 (varint): 1 << 3 | 0. The enum follows as its
                // integer value.
                output.WriteRawTag(8);
                output.WriteEnum((int) Type);
            }
            if (Error.Length != 0) {
                // Tag 18 is field 2 with wire type 2 (length-delimited): 2 << 3 | 2. WriteString
                // puts the UTF-8 byte count in front of the bytes.
                output.WriteRawTag(18);
                output.WriteString(Error);
            }
            // Unknown fields go out after the known ones, so a round trip keeps them but may move
            // them relative to the known fields.
            if (_unknownFields != null) {
                _unknownFields.WriteTo(output);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            // Has to mirror WriteTo field by field, since the result is used for length prefixes
            // when this message is nested. Example: a Type whose number is between 1 and 127 and
            // Error "abc" give 1 + 1 for the enum plus 1 + (1 + 3) for the string, 6 bytes in all.
            int size = 0;
            if (Type != global::DorviVan.AnswerType.Unsupported) {
                // The leading 1 is the tag byte. Field numbers 1 to 15 always fit in a single tag
                // byte.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int) Type);
            }
            if (Error.Length != 0) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Error);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(Answer other) {
            // A null source is ignored rather than throwing.
            if (other == null) {
                return;
            }
            // Only non-default values overwrite this message. A merge can therefore never reset
            // Type to Unsupported or Error to empty; to clear them, assign directly.
            if (other.Type != global::DorviVan.AnswerType.Unsupported) {
                Type = other.Type;
            }
            if (other.Error.Length != 0) {
                Error = other.Error;
            }
            // Keeps this message's unknown fields and adds the other's to them.
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the input, or at the end of the current nested
            // message's length limit, which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Any other tag is skipped and stored rather than failing the parse. This
                        // includes field 1 or 2 arriving with an unexpected wire type, since that
                        // gives a different tag number.
                        _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 8: {
                        // If field 1 appears more than once, each occurrence overwrites the last,
                        // so the final value in the input wins.
                        Type = (global::DorviVan.AnswerType) input.ReadEnum();
                        break;
                    }
                    case 18: {
                        // Decodes the length-prefixed UTF-8 bytes. A later occurrence replaces the
                        // earlier text rather than appending to it.
                        Error = input.ReadString();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shared parser whose factory gives each parse a new, empty Answer to merge into.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Answer> _parser = new Google.Protobuf.MessageParser<Answer>(() => new Answer());
        
    }
    
    /// <summary>
    /// Wrapper pairing an optional Answer (field 1) with a string (field 2).
    /// </summary>
    public sealed class StringMaybe : Google.Protobuf.IMessage<StringMaybe> {
    
    
        private Google.Protobuf.UnknownFieldSet _unknownFields;
        
        public const int AnswerFieldNumber = 1;
        /// <summary>
        /// Presence of the nested Answer is tracked by null: null means absent, and any non-null
        /// Answer is written, even an empty one.
        /// </summary>
        private global::DorviVan.Answer answer_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static Google.Protobuf.MessageParser<StringMaybe> Parser { get { return _parser; } }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            // Index 1 in the DeviceReflection message list; it has to match this message's
            // position there.
            get { return global::DorviVan.DeviceReflection.Descriptor.MessageTypes[1]; }
        }
    
        [global::System.Diagnostics.DebuggerNonUserCode]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get { return Descriptor; }
        }
        
        public const int ValueFieldNumber = 2;
        private string value_ = "";

        [global::System.Diagnostics.DebuggerNonUserCode]
        public StringMaybe() {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public StringMaybe(StringMaybe other) : this() {
            // Deep copy: the nested Answer is cloned, so later edits to the copy's Answer leave
            // the source unchanged.
            answer_ = other.answer_ != null ? other.answer_.Clone() : null;
            value_ = other.value_;
            _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public StringMaybe Clone() {
            return new StringMaybe(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::DorviVan.Answer Answer {
            get { return answer_; }
            set {
                // Stores the reference as given, null included, and setting null removes the
                // field. Two wrappers given the same instance share it, so a change made through
                // one shows in the other.
                answer_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public string Value {
            get { return value_; }
            set {
                // Rejects null with ArgumentNullException, so Value.Length is always safe to read;
                // an empty string means the field is not written.
                value_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as StringMaybe);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(StringMaybe other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // object.Equals treats two null Answers as equal, but a null one and an empty one as
            // different. This matches the wire, where an empty Answer is still written as tag 10
            // with length 0.
            if (!object.Equals(Answer, other.Answer)) return false;
            if (Value != other.Value) return false;
            return Equals(_unknownFields, other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            // The nested hash is XORed in only when an Answer is present, so a wrapper with
            // neither field set hashes to 1.
            if (answer_ != null) hash ^= Answer.GetHashCode();
            if (Value.Length != 0) hash ^= Value.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString() {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (answer_ != null) {
                // Tag 10 is field 1 with wire type 2. WriteMessage puts the nested Answer's byte
                // size in front of its bytes.
                output.WriteRawTag(10);
                output.WriteMessage(Answer);
            }
            if (Value.Length != 0) {
                // Tag 18 is field 2, length-delimited. It is the same number Answer uses for
                // Error, since tags only have meaning within their own message.
                output.WriteRawTag(18);
                output.WriteString(Value);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(output);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (answer_ != null) {
                // ComputeMessageSize counts the nested bytes plus their length prefix. Example: a
                // 6-byte Answer costs 1 + (1 + 6) = 8 bytes, and an empty Answer still costs 1 + 1
                // = 2.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Answer);
            }
            if (Value.Length != 0) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Value);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(StringMaybe other) {
            if (other == null) {
                return;
            }
            if (other.answer_ != null) {
                // Merges into the existing Answer instead of replacing it, creating one first if
                // absent. Example: if this side's Answer has only Type set and the other's has
                // only Error, the result keeps both.
                if (answer_ == null) {
                    Answer = new global::DorviVan.Answer();
                }
                Answer.MergeFrom(other.Answer);
            }
            if (other.Value.Length != 0) {
                Value = other.Value;
            }
            // Keeps this message's unknown fields and adds the other's.
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 10: {
                        // Because the Answer is created only when absent, a second occurrence of
                        // field 1 merges into the first rather than replacing it. This is the
                        // protocol buffer rule for embedded messages.
                        if (answer_ == null) {
                            Answer = new global::DorviVan.Answer();
                        }
                        input.ReadMessage(Answer);
                        break;
                    }
                    case 18: {
                        // Last occurrence wins; a string cannot be merged field by field the way
                        // the nested Answer is.
                        Value = input.ReadString();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shared parser; each parse starts from a new StringMaybe whose Answer is null.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<StringMaybe> _parser = new Google.Protobuf.MessageParser<StringMaybe>(() => new StringMaybe());
        
    }
    
    /// <summary>
    /// Wrapper pairing an optional Answer (field 1) with a 32-bit integer (field 2).
    /// </summary>
    public sealed class Int32Maybe : Google.Protobuf.IMessage<Int32Maybe> {
    
    
        private Google.Protobuf.UnknownFieldSet _unknownFields;
        
        public const int AnswerFieldNumber = 1;
        private global::DorviVan.Answer answer_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static Google.Protobuf.MessageParser<Int32Maybe> Parser { get { return _parser; } }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            get { return global::DorviVan.DeviceReflection.Descriptor.MessageTypes[2]; }
        }
    
        [global::System.Diagnostics.DebuggerNonUserCode]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get { return Descriptor; }
        }
        
        public const int ValueFieldNumber = 2;
        /// <summary>
        /// Zero is both the default and the marker for "not written", so a Value of 0 never reaches
        /// the wire and reads back as 0.
        /// </summary>
        private int value_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        public Int32Maybe() {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public Int32Maybe(Int32Maybe other) : this() {
            // The nested Answer is cloned rather than shared; the int is copied by value.
            answer_ = other.answer_ != null ? other.answer_.Clone() : null;
            value_ = other.value_;
            _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public Int32Maybe Clone() {
            return new Int32Maybe(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::DorviVan.Answer Answer {
            get { return answer_; }
            set {
                answer_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int Value {
            get { return value_; }
            set {
                value_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as Int32Maybe);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(Int32Maybe other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // A null Answer and an empty one compare as different, while Values compare as plain
            // integers.
            if (!object.Equals(Answer, other.Answer)) return false;
            if (Value != other.Value) return false;
            return Equals(_unknownFields, other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            if (answer_ != null) hash ^= Answer.GetHashCode();
            // Adds the value's hash only when it is nonzero, which keeps the hash in line with
            // what WriteTo emits.
            if (Value != 0) hash ^= Value.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString() {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (answer_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(Answer);
            }
            if (Value != 0) {
                // Tag 16 is field 2 with wire type 0 (varint): 2 << 3 | 0.
                output.WriteRawTag(16);
                output.WriteInt32(Value);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(output);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (answer_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Answer);
            }
            if (Value != 0) {
                // Negative values are sign-extended to 64 bits, so any negative Value takes 10
                // bytes. Example: 300 costs 1 + 2 = 3 bytes, while -1 costs 1 + 10 = 11.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Value);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(Int32Maybe other) {
            if (other == null) {
                return;
            }
            // Same merge rule as StringMaybe: a present Answer is merged into this one, created
            // first if needed.
            if (other.answer_ != null) {
                if (answer_ == null) {
                    Answer = new global::DorviVan.Answer();
                }
                Answer.MergeFrom(other.Answer);
            }
            // A zero in the source never overwrites, so a merge cannot set Value back to 0.
            if (other.Value != 0) {
                Value = other.Value;
            }
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 10: {
                        // A repeated field 1 merges into the same Answer instance, so the fields
                        // it carries accumulate.
                        if (answer_ == null) {
                            Answer = new global::DorviVan.Answer();
                        }
                        input.ReadMessage(Answer);
                        break;
                    }
                    case 16: {
                        // A repeated field 2 overwrites the earlier value; the last one read is
                        // kept.
                        Value = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shared parser; each parse starts from a new Int32Maybe.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Int32Maybe> _parser = new Google.Protobuf.MessageParser<Int32Maybe>(() => new Int32Maybe());
        
    }

    /// <summary>
    /// Wrapper pairing an optional Answer (field 1) with a 64-bit integer (field 2).
    /// </summary>
    public sealed class Int64Maybe : Google.Protobuf.IMessage<Int64Maybe> {
    
    
        private Google.Protobuf.UnknownFieldSet _unknownFields;
        
        public const int AnswerFieldNumber = 1;
        private global::DorviVan.Answer answer_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static Google.Protobuf.MessageParser<Int64Maybe> Parser { get { return _parser; } }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            get { return global::DorviVan.DeviceReflection.Descriptor.MessageTypes[3]; }
        }
    
        [global::System.Diagnostics.DebuggerNonUserCode]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get { return Descriptor; }
        }
        
        public const int ValueFieldNumber = 2;
        /// <summary>
        /// As with the other scalars, 0L is the default and is never written.
        /// </summary>
        private long value_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        public Int64Maybe() {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public Int64Maybe(Int64Maybe other) : this() {
            // The nested Answer is cloned; the long is copied by value.
            answer_ = other.answer_ != null ? other.answer_.Clone() : null;
            value_ = other.value_;
            _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public Int64Maybe Clone() {
            return new Int64Maybe(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::DorviVan.Answer Answer {
            get { return answer_; }
            set {
                answer_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public long Value {
            get { return value_; }
            set {
                value_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as Int64Maybe);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(Int64Maybe other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (!object.Equals(Answer, other.Answer)) return false;
            if (Value != other.Value) return false;
            return Equals(_unknownFields, other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            if (answer_ != null) hash ^= Answer.GetHashCode();
            // long.GetHashCode folds the high and low 32 bits together before the XOR.
            if (Value != 0L) hash ^= Value.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString() {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (answer_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(Answer);
            }
            if (Value != 0L) {
                // Tag 16 is field 2 as a varint, the same tag Int32Maybe uses. Only the read and
                // write width differ between the two.
                output.WriteRawTag(16);
                output.WriteInt64(Value);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(output);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (answer_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Answer);
            }
            if (Value != 0L) {
                // Varint length grows 1 byte per 7 bits. Example: 1L << 40 needs 41 bits, so 6
                // bytes plus the tag makes 7; any negative value takes 10 bytes plus the tag.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Value);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(Int64Maybe other) {
            if (other == null) {
                return;
            }
            // A present source Answer is merged into this one, which is created first if needed,
            // rather than replacing it.
            if (other.answer_ != null) {
                if (answer_ == null) {
                    Answer = new global::DorviVan.Answer();
                }
                Answer.MergeFrom(other.Answer);
            }
            // Only a nonzero source value overwrites this one.
            if (other.Value != 0L) {
                Value = other.Value;
            }
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 10: {
                        // A repeated field 1 merges into the Answer already read.
                        if (answer_ == null) {
                            Answer = new global::DorviVan.Answer();
                        }
                        input.ReadMessage(Answer);
                        break;
                    }
                    case 16: {
                        // Reads a full 64-bit varint; if field 2 repeats, the last value wins.
                        Value = input.ReadInt64();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shared parser; each parse starts from a new Int64Maybe.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<Int64Maybe> _parser = new Google.Protobuf.MessageParser<Int64Maybe>(() => new Int64Maybe());
        
    }

    /// <summary>
    /// Wrapper pairing an optional Answer (field 1) with a bool (field 2).
    /// </summary>
    public sealed class BoolMaybe : Google.Protobuf.IMessage<BoolMaybe> {
    
    
        private Google.Protobuf.UnknownFieldSet _unknownFields;
        
        public const int AnswerFieldNumber = 1;
        private global::DorviVan.Answer answer_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static Google.Protobuf.MessageParser<BoolMaybe> Parser { get { return _parser; } }
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            get { return global::DorviVan.DeviceReflection.Descriptor.MessageTypes[4]; }
        }
    
        [global::System.Diagnostics.DebuggerNonUserCode]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get { return Descriptor; }
        }
        
        public const int ValueFieldNumber = 2;
        /// <summary>
        /// false is the default and is never written, so only true ever appears on the wire.
        /// </summary>
        private bool value_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        public BoolMaybe() {
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public BoolMaybe(BoolMaybe other) : this() {
            // The nested Answer is cloned; the bool is copied by value.
            answer_ = other.answer_ != null ? other.answer_.Clone() : null;
            value_ = other.value_;
            _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public BoolMaybe Clone() {
            return new BoolMaybe(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::DorviVan.Answer Answer {
            get { return answer_; }
            set {
                answer_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Value {
            get { return value_; }
            set {
                value_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as BoolMaybe);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(BoolMaybe other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (!object.Equals(Answer, other.Answer)) return false;
            if (Value != other.Value) return false;
            return Equals(_unknownFields, other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            if (answer_ != null) hash ^= Answer.GetHashCode();
            // Only true reaches the XOR, and true.GetHashCode() is 1. A BoolMaybe holding just
            // true therefore hashes to 1 ^ 1 = 0.
            if (Value != false) hash ^= Value.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString() {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (answer_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(Answer);
            }
            if (Value != false) {
                // Tag 16 is field 2 as a varint; true is encoded as the single byte 1.
                output.WriteRawTag(16);
                output.WriteBool(Value);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(output);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (answer_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Answer);
            }
            if (Value != false) {
                // Fixed cost with no size call: one tag byte plus one byte for the encoded true.
                size += 1 + 1;
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(BoolMaybe other) {
            if (other == null) {
                return;
            }
            // A present source Answer is merged into this one, created first if absent.
            if (other.answer_ != null) {
                if (answer_ == null) {
                    Answer = new global::DorviVan.Answer();
                }
                Answer.MergeFrom(other.Answer);
            }
            // A merge can set Value to true but never back to false.
            if (other.Value != false) {
                Value = other.Value;
            }
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                    case 10: {
                        // A repeated field 1 merges into the Answer already read.
                        if (answer_ == null) {
                            Answer = new global::DorviVan.Answer();
                        }
                        input.ReadMessage(Answer);
                        break;
                    }
                    case 16: {
                        // ReadBool reads a varint and treats any nonzero value as true, so it
                        // accepts encodings other than a single byte of 1.
                        Value = input.ReadBool();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shared parser; each parse starts from a new BoolMaybe whose Value is false.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<BoolMaybe> _parser = new Google.Protobuf.MessageParser<BoolMaybe>(() => new BoolMaybe());
    }

}
