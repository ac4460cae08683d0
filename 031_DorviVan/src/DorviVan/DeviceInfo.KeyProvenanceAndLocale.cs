/*
 * Protobuf message code for two types nested in DeviceInfo: the merge and parse logic of
 * KeyProvenances.Info, the KeyProvenance enum, and the whole Locale message. Every field is an
 * optional submessage. It is null when absent, created on demand, and merged recursively rather
 * than overwritten. Parsing reads tags until the input ends and routes each known tag to its
 * field. Any other tag is kept in _unknownFields, which WriteTo writes back out. For Locale,
 * WriteTo and CalculateSize must agree field for field, because a serialized message is
 * length-prefixed by its computed size.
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
  public static partial class Types
  {
    /// <summary>
    /// Describes what keys exist for a given profile, and how they'were provenanced.
    /// </summary>
    public sealed partial class KeyProvenances : pb::IMessage<KeyProvenances>
        , pb::IMessage
        , global::System.IEquatable<KeyProvenances>
        , pb::IDeepCloneable<KeyProvenances>
    {
      public static partial class Types
      {
        public sealed partial class Info : pb::IMessage<Info>
            , pb::IMessage
            , global::System.IEquatable<Info>
            , pb::IDeepCloneable<Info>
        {
          [global::System.Diagnostics.DebuggerNonUserCode()]
          public void MergeFrom(Info other) {
            // Merging from null is a no-op rather than an error.
            if (other == null) {
              return;
            }
            // A set submessage in other is merged into this one, not assigned, so subfields that
            // other leaves unset keep their current values. An empty instance is created first
            // when this side has none.
            if (other.profileHandle_ != null) {
              if (profileHandle_ == null) {
                ProfileHandle = new global::DorviVan.StringMaybe();
              }
              ProfileHandle.MergeFrom(other.ProfileHandle);
            }
            if (other.keyHandle_ != null) {
              if (keyHandle_ == null) {
                KeyHandle = new global::DorviVan.StringMaybe();
              }
              KeyHandle.MergeFrom(other.KeyHandle);
            }
            if (other.keyProvenance_ != null) {
              if (keyProvenance_ == null) {
                KeyProvenance = new global::DorviVan.DeviceInfo.Types.KeyProvenances.Types.KeyProvenanceMaybe();
              }
              KeyProvenance.MergeFrom(other.KeyProvenance);
            }
            // Unknown fields from both messages are combined, so data this schema does not define
            // survives a merge.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
          }

          [global::System.Diagnostics.DebuggerNonUserCode()]
          public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the input or the end of the enclosing length-limited
            // message, which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
              switch(tag) {
                default:
                  // Unrecognized tags are stored rather than dropped, so they are not lost when
                  // the message is written again.
                  _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                  break;
                // A tag is (field number << 3) | wire type, and wire type 2 is length-delimited.
                // So 10 is field 1, 18 is field 2 and 26 is field 3.
                case 10: {
                  // Reading into an existing instance means a field that appears twice in the
                  // stream is merged, not replaced.
                  if (profileHandle_ == null) {
                    ProfileHandle = new global::DorviVan.StringMaybe();
                  }
                  input.ReadMessage(ProfileHandle);
                  break;
                }
                case 18: {
                  if (keyHandle_ == null) {
                    KeyHandle = new global::DorviVan.StringMaybe();
                  }
                  input.ReadMessage(KeyHandle);
                  break;
                }
                case 26: {
                  if (keyProvenance_ == null) {
                    KeyProvenance = new global::DorviVan.DeviceInfo.Types.KeyProvenances.Types.KeyProvenanceMaybe();
                  }
                  input.ReadMessage(KeyProvenance);
                  break;
                }
              }
            }
          }

          /// <summary>
          /// The factory gives each parse a fresh, empty Info.
          /// </summary>
          private static readonly pb::MessageParser<Info> _parser = new pb::MessageParser<Info>(() => new Info());
        }

        /// <summary>
        /// For a given Key, indicates where it came from.
        /// </summary>
        public enum KeyProvenance {
          /// <summary>
          /// Zero is the value an unset enum field reads as.
          /// </summary>
          [pbr::OriginalName("UNKNOWN")] Unknown = 0,
          [pbr::OriginalName("TEE")] Tee = 1,
          [pbr::OriginalName("FILE")] File = 2,
        }

      }
    }

    /// <summary>
    /// (readonly) Sent from Host to Core. Describes locale to the core.
    /// </summary>
    public sealed partial class Locale : pb::IMessage<Locale>
        , pb::IMessage
        , global::System.IEquatable<Locale>
        , pb::IDeepCloneable<Locale>
    {
      /// <summary>
      /// Stays null until an unknown field is parsed or merged in. Null contributes nothing to
      /// size, output or hash.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;

      /// <summary>Field number for the "answer" field.</summary>
      public const int AnswerFieldNumber = 1;
      private global::DorviVan.Answer answer_;
      /// <summary>
      /// Provides the answer/locale formats their asking for.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public global::DorviVan.Answer Answer {
        // The setter stores the reference as given, with no copy. Null marks the field absent, so
        // WriteTo skips it.
        get { return answer_; }
        set {
          answer_ = value;
        }
      }

      /// <summary>Field number for the "current" field.</summary>
      public const int CurrentFieldNumber = 2;
      private global::DorviVan.StringMaybe current_;
      /// <summary>
      /// Overrides the host's current locale.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCode]
      public global::DorviVan.StringMaybe Current {
        // Same as Answer: the reference is stored as given, and null means absent.
        get { return current_; }
        set {
          current_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public override bool Equals(object other) {
        // The as-cast yields null for any other type, so comparing with a non-Locale returns
        // false.
        return Equals(other as Locale);
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public bool Equals(Locale other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // object.Equals treats two nulls as equal and otherwise defers to the submessage's own
        // value equality.
        if (!object.Equals(Answer, other.Answer)) return false;
        if (!object.Equals(Current, other.Current)) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public override int GetHashCode() {
        // Absent fields leave the hash unchanged. Equal messages XOR the same field hashes, so
        // they hash alike.
        int hash = 1;
        if (answer_ != null) hash ^= Answer.GetHashCode();
        if (current_ != null) hash ^= Current.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public override string ToString() {
        // Renders the message as JSON for debugging.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public void WriteTo(pb::CodedOutputStream output) {
        // Fields are written in ascending field-number order. Each is a tag followed by a
        // length-prefixed body.
        if (answer_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(Answer);
        }
        if (current_ != null) {
          output.WriteRawTag(18);
          output.WriteMessage(Current);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public int CalculateSize() {
        int size = 0;
        if (answer_ != null) {
          // The leading 1 is the tag byte, since tags 10 and 18 each fit in one varint byte.
          // ComputeMessageSize counts the length prefix plus the body.
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Answer);
        }
        if (current_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Current);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public void MergeFrom(Locale other) {
        if (other == null) {
          return;
        }
        // This uses the same lazy-create-then-merge rule as Info, so only the subfields set in
        // other overwrite values here.
        if (other.answer_ != null) {
          if (answer_ == null) {
            Answer = new global::DorviVan.Answer();
          }
          Answer.MergeFrom(other.Answer);
        }
        if (other.current_ != null) {
          if (current_ == null) {
            Current = new global::DorviVan.StringMaybe();
          }
          Current.MergeFrom(other.Current);
        }
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
              break;
            case 10: {
              // A repeated occurrence of field 1 merges into the existing Answer.
              if (answer_ == null) {
                Answer = new global::DorviVan.Answer();
              }
              input.ReadMessage(Answer);
              break;
            }
            case 18: {
              if (current_ == null) {
                Current = new global::DorviVan.StringMaybe();
              }
              input.ReadMessage(Current);
              break;
            }
          }
        }
      }

      private static readonly pb::MessageParser<Locale> _parser = new pb::MessageParser<Locale>(() => new Locale());

      [global::System.Diagnostics.DebuggerNonUserCode]
      public static pb::MessageParser<Locale> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public static pbr::MessageDescriptor Descriptor {
        // The descriptor is looked up by position in DeviceInfo's nested type list.
        get { return global::DorviVan.DeviceInfo.Descriptor.NestedTypes[10]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public Locale() {
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public Locale(Locale other) : this() {
        // This is a deep copy: submessages are cloned, so changing the copy's Answer or Current
        // does not affect the original.
        answer_ = other.answer_ != null ? other.answer_.Clone() : null;
        current_ = other.current_ != null ? other.current_.Clone() : null;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCode]
      public Locale Clone() {
        return new Locale(this);
      }

    }

  }
}

#endregion

}

#endregion Designer generated code
