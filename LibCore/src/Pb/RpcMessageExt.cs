/*
 * Defines two protobuf messages in the Pb namespace, RPCInput (object and function names, a
 * request payload and a string-to-string option map) and ServerPush (a command id, a body payload
 * and the same kind of option map), plus the static holder for their shared file descriptor. Each
 * message serializes through IBufferMessage: WriteTo and MergeFrom hand off to InternalWriteTo and
 * InternalMergeFrom, which switch on wire tags. Fields at their proto3 default value are skipped
 * when writing, sizing, hashing and merging. Tags the message does not know are kept in
 * _unknownFields and written back out, so they survive a parse and write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

/// <summary>Holder for reflection information generated from rpc_message_ext.proto</summary>
public static partial class RpcMessageExtReflection {

  #region Descriptor
  /// <summary>File descriptor for rpc_message_ext.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned once by the static constructor; the static Descriptor properties on each message
  /// index into its MessageTypes.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once, before the first use of Descriptor. It decodes the embedded base64 text into the
  /// serialized descriptor bytes and builds the FileDescriptor from them.
  /// </summary>
  static RpcMessageExtReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChVycGNfbWVzc2FnZV9leHQucHJvdG8SAnBiIoIBCghSUENJbnB1dBILCgNv",
          "YmoYASABKAkSDAoEZnVuYxgCIAEoCRILCgNyZXEYAyABKAwSIgoDb3B0GAQg",
          "AygLMhUucGIuUlBDSW5wdXQuT3B0RW50cnkaKgoIT3B0RW50cnkSCwoDa2V5",
          "GAEgASgJEg0KBXZhbHVlGAIgASgJOgI4ASKfAQoJUlBDT3V0cHV0EgsKA3Jl",
          "dBgBIAEoBRILCgNyc3AYAiABKAwSIwoDb3B0GAMgAygLMhYucGIuUlBDT3V0",
          "cHV0Lk9wdEVudHJ5EgwKBGRlc2MYBCABKAkSCwoDb2JqGAUgASgJEgwKBGZ1",
          "bmMYBiABKAkaKgoIT3B0RW50cnkSCwoDa2V5GAEgASgJEg0KBXZhbHVlGAIg",
          "ASgJOgI4ASJ8CgpTZXJ2ZXJQdXNoEg4KBmNtZF9pZBgBIAEoBRIMCgRib2R5",
          "GAIgASgMEiQKA29wdBgDIAMoCzIXLnBiLlNlcnZlclB1c2guT3B0RW50cnka",
          "KgoIT3B0RW50cnkSCwoDa2V5GAEgASgJEg0KBXZhbHVlGAIgASgJOgI4AWIG",
          "cHJvdG8z"));
    // No dependency descriptors are passed. The CLR type entries must follow the order of the
    // messages in the descriptor, and each property-name array must follow its message's field
    // order. Each message gets one null nested slot, for the map-entry type behind Opt, which has
    // no CLR class of its own.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Pb.RPCInput), global::Pb.RPCInput.Parser, new[]{ "Obj", "Func", "Req", "Opt" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
          new pbr::GeneratedClrTypeInfo(typeof(global::Pb.RPCOutput), global::Pb.RPCOutput.Parser, new[]{ "Ret", "Rsp", "Opt", "Desc", "Obj", "Func" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
          new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ServerPush), global::Pb.ServerPush.Parser, new[]{ "CmdId", "Body", "Opt" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
        }));
  }
  #endregion

}

public sealed partial class RPCInput : pb::IMessage<RPCInput>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory builds an empty RPCInput, which parsing then fills through
  /// MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<RPCInput> _parser = new pb::MessageParser<RPCInput>(() => new RPCInput());
  /// <summary>
  /// Stays null until an unrecognised tag is read, so messages without unknown data carry no extra
  /// set.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<RPCInput> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is RPCInput's position among the messages in the descriptor.
    get { return global::Pb.RpcMessageExtReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public RPCInput() {
    // Partial hook: if no declaration implements OnConstruction, C# removes this call, so
    // constructing an instance costs nothing extra.
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public RPCInput(RPCInput other) : this() {
    obj_ = other.obj_;
    func_ = other.func_;
    req_ = other.req_;
    opt_ = other.opt_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public RPCInput Clone() {
    return new RPCInput(this);
  }

  /// <summary>Field number for the "obj" field.</summary>
  public const int ObjFieldNumber = 1;
  /// <summary>
  /// Starts as "" rather than null, so the Length checks in sizing, writing and hashing never meet
  /// null.
  /// </summary>
  private string obj_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Obj {
    get { return obj_; }
    set {
      // Throws ArgumentNullException on null, which keeps the non-null rule that the rest of the
      // class depends on.
      obj_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "func" field.</summary>
  public const int FuncFieldNumber = 2;
  private string func_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Func {
    get { return func_; }
    set {
      func_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "req" field.</summary>
  public const int ReqFieldNumber = 3;
  private pb::ByteString req_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pb::ByteString Req {
    get { return req_; }
    set {
      req_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "opt" field.</summary>
  public const int OptFieldNumber = 4;
  /// <summary>
  /// The key is written under tag 10 and the value under tag 18 inside each entry. Each entry is
  /// framed under tag 34, which is field 4 with wire type 2 (length-delimited), the same tag that
  /// InternalMergeFrom matches.
  /// </summary>
  private static readonly pbc::MapField<string, string>.Codec _map_opt_codec
      = new pbc::MapField<string, string>.Codec(pb::FieldCodec.ForString(10, ""), pb::FieldCodec.ForString(18, ""), 34);
  /// <summary>
  /// Readonly with a getter only: callers change Opt's contents, never replace the map, so the
  /// codec and the Clone logic always work on this instance.
  /// </summary>
  private readonly pbc::MapField<string, string> opt_ = new pbc::MapField<string, string>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::MapField<string, string> Opt {
    get { return opt_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as RPCInput);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(RPCInput other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Obj != other.Obj) return false;
    if (Func != other.Func) return false;
    if (Req != other.Req) return false;
    if (!Opt.Equals(other.Opt)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Fields at their default are left out, so a message whose fields are empty hashes like a new
    // instance, which matches Equals treating them as equal.
    int hash = 1;
    if (Obj.Length != 0) hash ^= Obj.GetHashCode();
    if (Func.Length != 0) hash ^= Func.GetHashCode();
    if (Req.Length != 0) hash ^= Req.GetHashCode();
    hash ^= Opt.GetHashCode();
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
    // Goes through WriteRawMessage, which calls InternalWriteTo below on the stream's write
    // context.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in field-number order and only when non-empty, so an empty Obj takes no
    // bytes at all. For example, Obj "ab" writes tag byte 10, length byte 2, then the two
    // characters.
    if (Obj.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Obj);
    }
    if (Func.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Func);
    }
    if (Req.Length != 0) {
      output.WriteRawTag(26);
      output.WriteBytes(Req);
    }
    // Writes one tag-34 entry per map pair, using the codec above.
    opt_.WriteTo(ref output, _map_opt_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Each set field costs one tag byte, because field numbers below 16 fit one varint byte, plus
    // the length-prefixed data. For example, Obj "ab" adds 1 + (1 + 2) = 4. This must stay in step
    // with InternalWriteTo, because the stream writers size buffers from it.
    int size = 0;
    if (Obj.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Obj);
    }
    if (Func.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Func);
    }
    if (Req.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Req);
    }
    size += opt_.CalculateSize(_map_opt_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(RPCInput other) {
    // A null source is ignored, not an error.
    if (other == null) {
      return;
    }
    // Proto3 merge rule: only non-default values overwrite, so an empty Obj in other leaves this
    // Obj as it was.
    if (other.Obj.Length != 0) {
      Obj = other.Obj;
    }
    if (other.Func.Length != 0) {
      Func = other.Func;
    }
    if (other.Req.Length != 0) {
      Req = other.Req;
    }
    opt_.Add(other.opt_);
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
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop. A repeated scalar tag simply overwrites the earlier value.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags, including known fields sent with an unexpected wire type, are
          // stored rather than rejected.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          Obj = input.ReadString();
          break;
        }
        case 18: {
          Func = input.ReadString();
          break;
        }
        case 26: {
          Req = input.ReadBytes();
          break;
        }
        case 34: {
          // Reads one length-delimited entry per tag 34. Under protobuf map rules, a later entry
          // with the same key replaces the earlier one.
          opt_.AddEntriesFrom(ref input, _map_opt_codec);
          break;
        }
      }
    }
  }

}

public sealed partial class ServerPush : pb::IMessage<ServerPush>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<ServerPush> _parser = new pb::MessageParser<ServerPush>(() => new ServerPush());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<ServerPush> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 2 is ServerPush's position in the descriptor; index 1 belongs to RPCOutput, as the
    // type list in the static constructor shows.
    get { return global::Pb.RpcMessageExtReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ServerPush() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ServerPush(ServerPush other) : this() {
    // Copies the int and shares the immutable body bytes, while the option map gets its own clone.
    cmdId_ = other.cmdId_;
    body_ = other.body_;
    opt_ = other.opt_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ServerPush Clone() {
    return new ServerPush(this);
  }

  /// <summary>Field number for the "cmd_id" field.</summary>
  public const int CmdIdFieldNumber = 1;
  /// <summary>
  /// Zero is the proto3 default, so a CmdId of 0 is never written and cannot be told apart from an
  /// unset one after parsing.
  /// </summary>
  private int cmdId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CmdId {
    get { return cmdId_; }
    set {
      cmdId_ = value;
    }
  }

  /// <summary>Field number for the "body" field.</summary>
  public const int BodyFieldNumber = 2;
  private pb::ByteString body_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pb::ByteString Body {
    get { return body_; }
    set {
      body_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "opt" field.</summary>
  public const int OptFieldNumber = 3;
  private static readonly pbc::MapField<string, string>.Codec _map_opt_codec
      = new pbc::MapField<string, string>.Codec(pb::FieldCodec.ForString(10, ""), pb::FieldCodec.ForString(18, ""), 26);
  private readonly pbc::MapField<string, string> opt_ = new pbc::MapField<string, string>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::MapField<string, string> Opt {
    get { return opt_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ServerPush);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(ServerPush other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CmdId != other.CmdId) return false;
    if (Body != other.Body) return false;
    if (!Opt.Equals(other.Opt)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Skipping a zero CmdId keeps the hash equal to that of a new instance when all fields hold
    // defaults.
    if (CmdId != 0) hash ^= CmdId.GetHashCode();
    if (Body.Length != 0) hash ^= Body.GetHashCode();
    hash ^= Opt.GetHashCode();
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
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Tag 8 is field 1 with wire type 0 (varint). Negative values are sign-extended and take ten
    // bytes on the wire.
    if (CmdId != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(CmdId);
    }
    if (Body.Length != 0) {
      output.WriteRawTag(18);
      output.WriteBytes(Body);
    }
    opt_.WriteTo(ref output, _map_opt_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (CmdId != 0) {
      // ComputeInt32Size gives the varint length. For example, CmdId 300 needs two bytes, so this
      // adds 1 + 2 = 3.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CmdId);
    }
    if (Body.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Body);
    }
    size += opt_.CalculateSize(_map_opt_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(ServerPush other) {
    if (other == null) {
      return;
    }
    // Because 0 counts as unset, merging cannot reset CmdId to zero; assign the property directly
    // for that.
    if (other.CmdId != 0) {
      CmdId = other.CmdId;
    }
    if (other.Body.Length != 0) {
      Body = other.Body;
    }
    opt_.Add(other.opt_);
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
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // Must match the tag written in InternalWriteTo; the body under 18 and the map entries
        // under 26 follow the same field-number scheme.
        case 8: {
          CmdId = input.ReadInt32();
          break;
        }
        case 18: {
          Body = input.ReadBytes();
          break;
        }
        case 26: {
          opt_.AddEntriesFrom(ref input, _map_opt_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
