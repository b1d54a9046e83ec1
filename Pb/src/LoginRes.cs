/*
 * A protobuf message with one 64-bit integer (field 1) and three strings (fields 2 to 4). WriteTo
 * and CalculateSize emit only fields that differ from their defaults, each behind a one-byte tag,
 * followed by any unknown fields that were kept. MergeFrom(CodedInputStream) reads tags until
 * input ends and keeps unrecognised ones in _unknownFields, so they are written back out
 * unchanged. Parser creates an empty instance through the parameterless constructor and merges
 * input into it. Equals and GetHashCode cover the four fields plus the unknown fields.
 */
using Google.Protobuf;
using System.Diagnostics;
using pb = global::Google.Protobuf;

namespace Pb
{
    public sealed class LoginRes : IMessage<LoginRes>
    {
        /// <summary>
        /// Holds input whose tags the parsing switch does not recognise. It stays null until such a
        /// field is read, and every member that uses it checks for null first.
        /// </summary>
        private UnknownFieldSet _unknownFields;

        [DebuggerNonUserCode]
        public static MessageParser<LoginRes> Parser { get { return _parser; } }

        [DebuggerNonUserCode]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            // Index 1 selects the second message type declared in UserExtReflection's descriptor,
            // so this depends on the declaration order there.
            get { return global::Pb.UserExtReflection.Descriptor.MessageTypes[1]; }
        }

        [DebuggerNonUserCode]
        global::Google.Protobuf.Reflection.MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public LoginRes() {
        }

        public const int AppidFieldNumber = 1;
        private long appid_;
        [DebuggerNonUserCode]
        public long Appid {
            get { return appid_; }
            set {
                appid_ = value;
            }
        }

        /// <summary>
        ///appkey
        /// </summary>
        public const int AppkeyFieldNumber = 2;
        private string appkey_ = "";

        [DebuggerNonUserCode]
        public string Appkey {
            get { return appkey_; }
            set {
                // CheckNotNull rejects null, so the string fields are never null and the Length
                // checks elsewhere never meet a null reference.
                appkey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>
        ///app上的userid
        /// </summary>
        public const int AppUserIdFieldNumber = 3;
        private string appUserId_ = "";

        [DebuggerNonUserCode]
        public string AppUserId {
            get { return appUserId_; }
            set {
                appUserId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public const int AccessTokenFieldNumber = 4;
        private string accessToken_ = "";

        [DebuggerNonUserCode]
        public string AccessToken {
            get { return accessToken_; }
            set {
                accessToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as LoginRes);
        }

        [DebuggerNonUserCode]
        public bool Equals(LoginRes other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (Appid != other.Appid) return false;
            if (Appkey != other.Appkey) return false;
            if (AppUserId != other.AppUserId) return false;
            if (AccessToken != other.AccessToken) return false;
            // Uses the static object Equals, so two null unknown-field sets count as equal.
            return Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            // Fields still at their default (0 or an empty string) are skipped. A message with
            // every field at its default and no unknown fields therefore hashes to 1.
            if (Appid != 0L) hash ^= Appid.GetHashCode();
            if (Appkey.Length != 0) hash ^= Appkey.GetHashCode();
            if (AppUserId.Length != 0) hash ^= AppUserId.GetHashCode();
            if (AccessToken.Length != 0) hash ^= AccessToken.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString() {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output) {
          if (Appid != 0L) {
            // Each tag is the field number shifted left by 3, ORed with the wire type. For field 1
            // as a varint this gives 1<<3|0 = 8. For strings, which are length-delimited, it gives
            // 2<<3|2 = 18, then 26 and 34.
            output.WriteRawTag(8);
            output.WriteInt64(Appid);
          }
          if (Appkey.Length != 0) {
            output.WriteRawTag(18);
            output.WriteString(Appkey);
          }
          if (AppUserId.Length != 0) {
            output.WriteRawTag(26);
            output.WriteString(AppUserId);
          }
          if (AccessToken.Length != 0) {
            output.WriteRawTag(34);
            output.WriteString(AccessToken);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(output);
          }
        }

        [DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (Appid != 0L) {
                // The 1 counts the tag byte, since every tag here is below 128 and fits in one
                // varint byte. These conditions must match those in WriteTo exactly, or the
                // computed size will differ from the bytes actually written.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(Appid);
            }
            if (Appkey.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Appkey);
            }
            if (AppUserId.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(AppUserId);
            }
            if (AccessToken.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(AccessToken);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(LoginRes other) {
            // A null source is ignored. Only non-default values are copied over, so a merge can
            // never reset a field back to 0 or an empty string.
            if (other == null) {
                return;
            }
            if (other.Appid != 0L) {
                Appid = other.Appid;
            }
            if (other.Appkey.Length != 0) {
                Appkey = other.Appkey;
            }
            if (other.AppUserId.Length != 0) {
                AppUserId = other.AppUserId;
            }
            if (other.AccessToken.Length != 0) {
                AccessToken = other.AccessToken;
            }
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          // ReadTag returns 0 at the end of input, which ends the loop. If a tag appears more than
          // once, the last value read wins.
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                // Any tag not matched below goes here, including a known field number that arrives
                // with a different wire type.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                break;
              case 8: {
                Appid = input.ReadInt64();
                break;
              }
              case 18: {
                Appkey = input.ReadString();
                break;
              }
              case 26: {
                AppUserId = input.ReadString();
                break;
              }
              case 34: {
                AccessToken = input.ReadString();
                break;
              }
          }
          }
        }

        [DebuggerNonUserCode]
        public LoginRes Clone() {
             return new LoginRes(this);
         }

        /// <summary>
        /// The factory gives the parser a new empty message for each parse.
        /// </summary>
        private static readonly pb::MessageParser<LoginRes> _parser = new pb::MessageParser<LoginRes>(() => new LoginRes());

        [DebuggerNonUserCode]
        public LoginRes(LoginRes other) : this() {
             // Strings are immutable, so copying references is enough. The unknown-field set is
             // cloned so the copy does not share it with the source.
             appid_ = other.appid_;
             appkey_ = other.appkey_;
             appUserId_ = other.appUserId_;
             accessToken_ = other.accessToken_;
             _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
         }
    }
}
