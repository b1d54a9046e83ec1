/*
 * Defines two protobuf message classes, ScriptParams and AudioEntity, which convert a script step
 * and an audio payload to and from the protobuf binary wire format. ScriptParams can hold a
 * VideoEntity and an AudioEntity as nested messages, and its cloning, merging, equality and
 * serialization all recurse into them. Both classes follow the same cycle.
 * MergeFrom(CodedInputStream) fills fields by tag. CalculateSize and WriteTo emit only the fields
 * that differ from their defaults. Tags the class does not recognize are kept in _unknownFields
 * and written back out. The static Parser supplies empty instances for MergeFrom to fill.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {
#region Messages
/// <summary>
/// Carries one script entry: two integers, five strings, and optional nested video and audio
/// messages. A field left at 0, an empty string or null counts as unset and produces no bytes on
/// the wire.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class ScriptParams : pb::IMessage<ScriptParams>
{
  /// <summary>
  /// Shared parser whose factory makes an empty ScriptParams for each parse, which
  /// MergeFrom(CodedInputStream) then fills.
  /// </summary>
  public static pb::MessageParser<ScriptParams> Parser { get { return _parser; } }
  public static pbr::MessageDescriptor Descriptor {
    // Index 3 picks this type out of the message list of the Movie file descriptor, so reflection
    // and JSON formatting see the fields through that entry.
    get { return global::Pb.MovieReflection.Descriptor.MessageTypes[3]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Holds fields read from input whose tags no case below handles. It stays null until such a tag
  /// appears, and its contents are written after the known fields so a parse-then-write round trip
  /// keeps them.
  /// </summary>
  pb::UnknownFieldSet _unknownFields;
  public ScriptParams() {
  }

  /// <summary>
  /// Strings and integers are copied by assignment, while Video and Audio are cloned, so the copy
  /// shares no mutable nested message with the source.
  /// </summary>
  public ScriptParams(ScriptParams other) : this() {
    scriptType_ = other.scriptType_;
    text_ = other.text_;
    video_ = other.video_ != null ? other.video_.Clone() : null;
    audio_ = other.audio_ != null ? other.audio_.Clone() : null;
    action_ = other.action_;
    backgroundUrl_ = other.backgroundUrl_;
    foregroundUrl_ = other.foregroundUrl_;
    relatedId_ = other.relatedId_;
    order_ = other.order_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ScriptParams Clone() {
    return new ScriptParams(this);
  }

  /// <summary>
  /// Each field number fixes the wire tag as field number × 8 + wire type. Field 1 as a varint
  /// gives tag 8, and field 2 as length-delimited gives tag 18.
  /// </summary>
  public const int ScriptTypeFieldNumber = 1;
  private int scriptType_;

  public int ScriptType {
    get { return scriptType_; }
    set {
      scriptType_ = value;
    }
  }

  public const int TextFieldNumber = 2;
  /// <summary>
  /// Strings start empty rather than null, and each string setter rejects null through CheckNotNull
  /// with an ArgumentNullException. This lets the Length checks below run without null tests.
  /// </summary>
  private string text_ = "";

  public string Text {
    get { return text_; }
    set {
      text_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int VideoFieldNumber = 3;
  /// <summary>
  /// Null means the nested message is absent; MergeFrom creates the instance only when one arrives.
  /// </summary>
  private global::Pb.VideoEntity video_;

  public global::Pb.VideoEntity Video {
    get { return video_; }
    set {
      video_ = value;
    }
  }

  public const int AudioFieldNumber = 4;
  private global::Pb.AudioEntity audio_;

  public global::Pb.AudioEntity Audio {
    get { return audio_; }
    set {
      audio_ = value;
    }
  }

  public const int ActionFieldNumber = 5;
  private string action_ = "";

  public string Action {
    get { return action_; }
    set {
      action_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int BackgroundUrlFieldNumber = 6;
  private string backgroundUrl_ = "";

  public string BackgroundUrl {
    get { return backgroundUrl_; }
    set {
      backgroundUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int ForegroundUrlFieldNumber = 7;
  private string foregroundUrl_ = "";

  public string ForegroundUrl {
    get { return foregroundUrl_; }
    set {
      foregroundUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int RelatedIdFieldNumber = 8;
  private string relatedId_ = "";

  public string RelatedId {
    get { return relatedId_; }
    set {
      relatedId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int OrderFieldNumber = 9;
  private int order_;

  public int Order {
    get { return order_; }
    set {
      order_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as ScriptParams);
  }

  /// <summary>
  /// Compares scalars and strings by value, nested messages through their own Equals, and finally
  /// the unknown fields. A null Video and an empty VideoEntity are unequal, matching WriteTo, which
  /// emits tag 26 with a zero length for the empty one.
  /// </summary>
  public bool Equals(ScriptParams other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ScriptType != other.ScriptType) return false;
    if (Text != other.Text) return false;
    if (!object.Equals(Video, other.Video)) return false;
    if (!object.Equals(Audio, other.Audio)) return false;
    if (Action != other.Action) return false;
    if (BackgroundUrl != other.BackgroundUrl) return false;
    if (ForegroundUrl != other.ForegroundUrl) return false;
    if (RelatedId != other.RelatedId) return false;
    if (Order != other.Order) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// XORs the hashes of the non-default fields onto a seed of 1, so equal messages hash alike. A
  /// message with every field unset and no unknown fields hashes to 1.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (ScriptType != 0) hash ^= ScriptType.GetHashCode();
    if (Text.Length != 0) hash ^= Text.GetHashCode();
    if (video_ != null) hash ^= Video.GetHashCode();
    if (audio_ != null) hash ^= Audio.GetHashCode();
    if (Action.Length != 0) hash ^= Action.GetHashCode();
    if (BackgroundUrl.Length != 0) hash ^= BackgroundUrl.GetHashCode();
    if (ForegroundUrl.Length != 0) hash ^= ForegroundUrl.GetHashCode();
    if (RelatedId.Length != 0) hash ^= RelatedId.GetHashCode();
    if (Order != 0) hash ^= Order.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes fields in ascending field-number order, skipping defaults. Every raw tag fits in one
  /// byte because all field numbers are below 16. For ScriptType = 5 and all else unset, the output
  /// is 0x08 0x05.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (ScriptType != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(ScriptType);
    }
    if (Text.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Text);
    }
    if (video_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(Video);
    }
    if (audio_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(Audio);
    }
    if (Action.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(Action);
    }
    if (BackgroundUrl.Length != 0) {
      output.WriteRawTag(50);
      output.WriteString(BackgroundUrl);
    }
    if (ForegroundUrl.Length != 0) {
      output.WriteRawTag(58);
      output.WriteString(ForegroundUrl);
    }
    if (RelatedId.Length != 0) {
      output.WriteRawTag(66);
      output.WriteString(RelatedId);
    }
    if (Order != 0) {
      output.WriteRawTag(72);
      output.WriteInt32(Order);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  /// <summary>
  /// Must count exactly the bytes WriteTo emits, because a parent message writes this value as the
  /// length prefix before this message's bytes. The leading 1 in each term is the one-byte tag.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (ScriptType != 0) {
      // ComputeInt32Size returns the varint length. For 300 that is 2 bytes, so 3 is added. A
      // negative value is sign-extended to 10 bytes, so 11 is added.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ScriptType);
    }
    if (Text.Length != 0) {
      // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For Text "hi" this adds 1
      // tag + 1 length + 2 data = 4.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Text);
    }
    if (video_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Video);
    }
    if (audio_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Audio);
    }
    if (Action.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Action);
    }
    if (BackgroundUrl.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(BackgroundUrl);
    }
    if (ForegroundUrl.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ForegroundUrl);
    }
    if (RelatedId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RelatedId);
    }
    if (Order != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Order);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Overlays other onto this. A scalar or string is copied only when other holds a non-default
  /// value, so a merge can never reset a field to 0 or empty. Nested messages are merged
  /// recursively rather than replaced. A null argument changes nothing.
  /// </summary>
  public void MergeFrom(ScriptParams other) {
    if (other == null) {
      return;
    }
    if (other.ScriptType != 0) {
      ScriptType = other.ScriptType;
    }
    if (other.Text.Length != 0) {
      Text = other.Text;
    }
    if (other.video_ != null) {
      // Creating the target first and then merging into it keeps fields already set in this Video,
      // and only other's non-default values overwrite them.
      if (video_ == null) {
        Video = new global::Pb.VideoEntity();
      }
      Video.MergeFrom(other.Video);
    }
    if (other.audio_ != null) {
      if (audio_ == null) {
        Audio = new global::Pb.AudioEntity();
      }
      Audio.MergeFrom(other.Audio);
    }
    if (other.Action.Length != 0) {
      Action = other.Action;
    }
    if (other.BackgroundUrl.Length != 0) {
      BackgroundUrl = other.BackgroundUrl;
    }
    if (other.ForegroundUrl.Length != 0) {
      ForegroundUrl = other.ForegroundUrl;
    }
    if (other.RelatedId.Length != 0) {
      RelatedId = other.RelatedId;
    }
    if (other.Order != 0) {
      Order = other.Order;
    }
    // Combines both unknown-field sets; the result stays null only if both sides are null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reads tag and value pairs until ReadTag returns 0, at the end of the input or of the current
  /// length limit. Empty input leaves every field at its default. A repeated scalar or string tag
  /// overwrites the earlier value, while a repeated message tag merges into the existing instance.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Stores any unhandled tag instead of dropping it. This includes a known field number
          // sent with a different wire type, since the case labels match the whole tag.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          ScriptType = input.ReadInt32();
          break;
        }
        case 18: {
          Text = input.ReadString();
          break;
        }
        case 26: {
          // Reuses an existing Video so that split occurrences of field 3 accumulate into one
          // message.
          if (video_ == null) {
            Video = new global::Pb.VideoEntity();
          }
          input.ReadMessage(Video);
          break;
        }
        case 34: {
          if (audio_ == null) {
            Audio = new global::Pb.AudioEntity();
          }
          input.ReadMessage(Audio);
          break;
        }
        case 42: {
          Action = input.ReadString();
          break;
        }
        case 50: {
          BackgroundUrl = input.ReadString();
          break;
        }
        case 58: {
          ForegroundUrl = input.ReadString();
          break;
        }
        case 66: {
          RelatedId = input.ReadString();
          break;
        }
        case 72: {
          Order = input.ReadInt32();
          break;
        }
      }
    }
  }
  /// <summary>
  /// A static field initializer, so it is set before Parser can first be read, even though it is
  /// declared last.
  /// </summary>
  private static readonly pb::MessageParser<ScriptParams> _parser = new pb::MessageParser<ScriptParams>(() => new ScriptParams());
}

/// <summary>
/// Describes one audio payload: a Url string, a raw Data byte field, and six integer fields. The
/// same rule applies that zero, empty or null means unset.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class AudioEntity : pb::IMessage<AudioEntity>
{
  public static pb::MessageParser<AudioEntity> Parser { get { return _parser; } }
  public static pbr::MessageDescriptor Descriptor {
    // Index 4 selects this type from the Movie descriptor's message list, next to ScriptParams at
    // 3.
    get { return global::Pb.MovieReflection.Descriptor.MessageTypes[4]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  pb::UnknownFieldSet _unknownFields;
  public AudioEntity() {
  }

  /// <summary>
  /// Data is copied by reference. A ByteString cannot change after creation, so the clone and the
  /// source still cannot affect each other's bytes.
  /// </summary>
  public AudioEntity(AudioEntity other) : this() {
    dataType_ = other.dataType_;
    audioType_ = other.audioType_;
    url_ = other.url_;
    data_ = other.data_;
    sampleRate_ = other.sampleRate_;
    channel_ = other.channel_;
    format_ = other.format_;
    duration_ = other.duration_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AudioEntity Clone() {
    return new AudioEntity(this);
  }

  public const int DataTypeFieldNumber = 1;
  private int dataType_;

  public int DataType {
    get { return dataType_; }
    set {
      dataType_ = value;
    }
  }

  public const int AudioTypeFieldNumber = 2;
  private int audioType_;

  public int AudioType {
    get { return audioType_; }
    set {
      audioType_ = value;
    }
  }

  public const int UrlFieldNumber = 3;
  private string url_ = "";

  public string Url {
    get { return url_; }
    set {
      url_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int DataFieldNumber = 4;
  /// <summary>
  /// Starts as ByteString.Empty so Data.Length works without null checks; the setter rejects null.
  /// </summary>
  private pb::ByteString data_ = pb::ByteString.Empty;

  public pb::ByteString Data {
    get { return data_; }
    set {
      data_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int SampleRateFieldNumber = 5;
  private int sampleRate_;

  public int SampleRate {
    get { return sampleRate_; }
    set {
      sampleRate_ = value;
    }
  }

  public const int ChannelFieldNumber = 6;
  private int channel_;

  public int Channel {
    get { return channel_; }
    set {
      channel_ = value;
    }
  }

  public const int FormatFieldNumber = 7;
  private int format_;

  public int Format {
    get { return format_; }
    set {
      format_ = value;
    }
  }

  public const int DurationFieldNumber = 8;
  private int duration_;

  public int Duration {
    get { return duration_; }
    set {
      duration_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as AudioEntity);
  }

  public bool Equals(AudioEntity other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (DataType != other.DataType) return false;
    if (AudioType != other.AudioType) return false;
    if (Url != other.Url) return false;
    // ByteString's != operator compares byte content, so two separately read buffers with the same
    // bytes count as equal.
    if (Data != other.Data) return false;
    if (SampleRate != other.SampleRate) return false;
    if (Channel != other.Channel) return false;
    if (Format != other.Format) return false;
    if (Duration != other.Duration) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (DataType != 0) hash ^= DataType.GetHashCode();
    if (AudioType != 0) hash ^= AudioType.GetHashCode();
    if (Url.Length != 0) hash ^= Url.GetHashCode();
    if (Data.Length != 0) hash ^= Data.GetHashCode();
    if (SampleRate != 0) hash ^= SampleRate.GetHashCode();
    if (Channel != 0) hash ^= Channel.GetHashCode();
    if (Format != 0) hash ^= Format.GetHashCode();
    if (Duration != 0) hash ^= Duration.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// The varint fields 1, 2, 5, 6, 7 and 8 give tags 8, 16, 40, 48, 56 and 64. Url and Data use
  /// wire type 2, giving 26 and 34. Fields are emitted in that numeric order.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (DataType != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(DataType);
    }
    if (AudioType != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(AudioType);
    }
    if (Url.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(Url);
    }
    if (Data.Length != 0) {
      output.WriteRawTag(34);
      output.WriteBytes(Data);
    }
    if (SampleRate != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(SampleRate);
    }
    if (Channel != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(Channel);
    }
    if (Format != 0) {
      output.WriteRawTag(56);
      output.WriteInt32(Format);
    }
    if (Duration != 0) {
      output.WriteRawTag(64);
      output.WriteInt32(Duration);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (DataType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(DataType);
    }
    if (AudioType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(AudioType);
    }
    if (Url.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Url);
    }
    if (Data.Length != 0) {
      // ComputeBytesSize adds a varint length prefix to the byte count. For 200 bytes of Data the
      // prefix takes 2 bytes, so 1 + 2 + 200 = 203 is added.
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Data);
    }
    if (SampleRate != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SampleRate);
    }
    if (Channel != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Channel);
    }
    if (Format != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Format);
    }
    if (Duration != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Duration);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Data is replaced whole when other's is non-empty; bytes are never concatenated. A null
  /// argument is ignored.
  /// </summary>
  public void MergeFrom(AudioEntity other) {
    if (other == null) {
      return;
    }
    if (other.DataType != 0) {
      DataType = other.DataType;
    }
    if (other.AudioType != 0) {
      AudioType = other.AudioType;
    }
    if (other.Url.Length != 0) {
      Url = other.Url;
    }
    if (other.Data.Length != 0) {
      Data = other.Data;
    }
    if (other.SampleRate != 0) {
      SampleRate = other.SampleRate;
    }
    if (other.Channel != 0) {
      Channel = other.Channel;
    }
    if (other.Format != 0) {
      Format = other.Format;
    }
    if (other.Duration != 0) {
      Duration = other.Duration;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Follows the same loop as ScriptParams. A repeated field 4 keeps only the last Data buffer
  /// read.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Keeps unrecognized tags so that WriteTo can emit them again after the known fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          DataType = input.ReadInt32();
          break;
        }
        case 16: {
          AudioType = input.ReadInt32();
          break;
        }
        case 26: {
          Url = input.ReadString();
          break;
        }
        case 34: {
          Data = input.ReadBytes();
          break;
        }
        case 40: {
          SampleRate = input.ReadInt32();
          break;
        }
        case 48: {
          Channel = input.ReadInt32();
          break;
        }
        case 56: {
          Format = input.ReadInt32();
          break;
        }
        case 64: {
          Duration = input.ReadInt32();
          break;
        }
      }
    }
  }
  /// <summary>
  /// Factory used by Parser. Each parse begins from a fresh AudioEntity with all fields at their
  /// defaults.
  /// </summary>
  private static readonly pb::MessageParser<AudioEntity> _parser = new pb::MessageParser<AudioEntity>(() => new AudioEntity());
}

#endregion

}

#endregion Designer generated code
