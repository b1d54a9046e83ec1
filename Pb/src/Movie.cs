/*
 * Builds the reflection descriptor for a protobuf schema with five message slots from embedded
 * data, and defines VideoEntity, a message that declares no fields of its own. MovieReflection's
 * static constructor decodes the data and registers VideoEntity, ScriptParams and AudioEntity
 * against the last three slots by position. The first two slots get null, so they have no
 * generated class. VideoEntity reads its descriptor back from slot 2. Every tag it parses is
 * stored in its unknown-field set, and that set is all it compares, hashes, sizes, writes and
 * merges, so parsed bytes are written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

/// <summary>Holder for reflection information generated from movie.proto</summary>
public static partial class MovieReflection {

  #region Descriptor
  /// <summary>File descriptor for movie.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    // Reading this property runs the static constructor first, so the descriptor is already built
    // by then.
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  static MovieReflection() {
    // The schema is stored as base64 chunks that are joined and decoded here. Registration below
    // goes by position, so the messages this data describes must stay in the same order as the
    // type-info array.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Cgttb3ZpZS5wcm90bxICcGIiCQoHVW51c2VkMCIJCgdVbnVzZWQxIg0KC1Zp",
          "ZGVvRW50aXR5ItQBCgxTY3JpcHRQYXJhbXMSEwoLc2NyaXB0X3R5cGUYASAB",
          "KAUSDAoEdGV4dBgCIAEoCRIeCgV2aWRlbxgDIAEoCzIPLnBiLlZpZGVvRW50",
          "aXR5Eh4KBWF1ZGlvGAQgASgLMg8ucGIuQXVkaW9FbnRpdHkSDgoGYWN0aW9u",
          "GAUgASgJEhYKDmJhY2tncm91bmRfdXJsGAYgASgJEhYKDmZvcmVncm91bmRf",
          "dXJsGAcgASgJEhIKCnJlbGF0ZWRfaWQYCCABKAkSDQoFb3JkZXIYCSABKAUi",
          "lwEKC0F1ZGlvRW50aXR5EhEKCWRhdGFfdHlwZRgBIAEoBRISCgphdWRpb190",
          "eXBlGAIgASgFEgsKA3VybBgDIAEoCRIMCgRkYXRhGAQgASgMEhMKC3NhbXBs",
          "ZV9yYXRlGAUgASgFEg8KB2NoYW5uZWwYBiABKAUSDgoGZm9ybWF0GAcgASgF",
          "EhAKCGR1cmF0aW9uGAggASgFYgZwcm90bzM="));
    // No dependency files are passed. Each slot of the array pairs with one message of the file by
    // position: null slots get no class, VideoEntity's null name list means it exposes no
    // properties, and the other two lists bind properties to fields in order.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          null,
          null,
          new pbr::GeneratedClrTypeInfo(typeof(global::Pb.VideoEntity), global::Pb.VideoEntity.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ScriptParams), global::Pb.ScriptParams.Parser, new[]{ "ScriptType", "Text", "Video", "Audio", "Action", "BackgroundUrl", "ForegroundUrl", "RelatedId", "Order" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AudioEntity), global::Pb.AudioEntity.Parser, new[]{ "DataType", "AudioType", "Url", "Data", "SampleRate", "Channel", "Format", "Duration" }, null, null, null, null)
        }));
  }
  #endregion

}

public sealed partial class VideoEntity : pb::IMessage<VideoEntity>
    , pb::IBufferMessage
{
  /// <summary>
  /// Each parse gets a new VideoEntity from this factory, so parsed messages share no state.
  /// </summary>
  private static readonly pb::MessageParser<VideoEntity> _parser = new pb::MessageParser<VideoEntity>(() => new VideoEntity());
  /// <summary>
  /// Stays null until an unknown tag is parsed or another message's set is merged in, and it is the
  /// whole content of the message.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<VideoEntity> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 2 is VideoEntity's position in MovieReflection's type-info array. If that array is
    // reordered without changing this index, this returns another message's descriptor.
    get { return global::Pb.MovieReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public VideoEntity() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public VideoEntity(VideoEntity other) : this() {
    // Clones the unknown fields so the copy and the original do not share one mutable set.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public VideoEntity Clone() {
    return new VideoEntity(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as VideoEntity);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(VideoEntity other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // With no declared fields, equality rests on the unknown fields alone. For example, two new
    // instances both hold null, and object.Equals(null, null) is true, so they compare equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and mixes in only the unknown fields, so every message without them hashes to 1.
    // This agrees with Equals treating such messages as equal.
    int hash = 1;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage hands control back to InternalWriteTo below through IBufferMessage.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // An empty message sizes to 0, which matches InternalWriteTo writing nothing for it.
    int size = 0;
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(VideoEntity other) {
    if (other == null) {
      return;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag gives 0 at the end of the input, which ends the loop. No field numbers are declared,
    // so every tag reaches the default case and is kept as an unknown field, added to any set
    // already held.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
      }
    }
  }

}

}

#endregion Designer generated code
