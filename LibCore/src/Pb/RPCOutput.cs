/*
 * Protobuf message with an int result code, a byte payload, a string-to-string option map and
 * three string fields. It is serialized and parsed with the proto3 rule that fields holding their
 * default value are left out. WriteTo and CalculateSize must list the same fields in step.
 * MergeFrom(CodedInputStream) dispatches on the same tag numbers that WriteTo emits.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed partial class RPCOutput : pb::IMessage<RPCOutput> {
  /// <summary>
  /// One shared parser; each parse starts from a new RPCOutput built by this factory.
  /// </summary>
  private static readonly pb::MessageParser<RPCOutput> _parser = new pb::MessageParser<RPCOutput>(() => new RPCOutput());
  /// <summary>
  /// Holds fields whose tags this type does not handle, so they survive a read and write round
  /// trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  public const int RetFieldNumber = 1;
  private int ret_;
  public int Ret {
    get { return ret_; }
    set {
      ret_ = value;
    }
  }

  public const int RspFieldNumber = 2;
  private pb::ByteString rsp_ = pb::ByteString.Empty;
  public pb::ByteString Rsp {
    get { return rsp_; }
    set {
      // Null is rejected with ArgumentNullException; use ByteString.Empty for no payload.
      rsp_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int OptFieldNumber = 3;
  private static readonly pbc::MapField<string, string>.Codec _map_opt_codec
      = new pbc::MapField<string, string>.Codec(pb::FieldCodec.ForString(10), pb::FieldCodec.ForString(18), 26);
  private readonly pbc::MapField<string, string> opt_ = new pbc::MapField<string, string>();
  public pbc::MapField<string, string> Opt {
    get { return opt_; }
  }

  public const int DescFieldNumber = 4;
  private string desc_ = "";
  public string Desc {
    get { return desc_; }
    set {
      desc_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int ObjFieldNumber = 5;
  private string obj_ = "";
  public string Obj {
    get { return obj_; }
    set {
      obj_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int FuncFieldNumber = 6;
  private string func_ = "";
  public string Func {
    get { return func_; }
    set {
      func_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<RPCOutput> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 is the second message in RpcMessageExtReflection's file descriptor, so reordering
    // messages there would break this lookup.
    get { return global::Pb.RpcMessageExtReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RPCOutput() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RPCOutput(RPCOutput other) : this() {
    ret_ = other.ret_;
    rsp_ = other.rsp_;
    // The map is cloned so the copies can be changed independently. ByteString and strings are
    // immutable and can be shared.
    opt_ = other.opt_.Clone();
    desc_ = other.desc_;
    obj_ = other.obj_;
    func_ = other.func_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RPCOutput Clone() {
    return new RPCOutput(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as RPCOutput);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(RPCOutput other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Ret != other.Ret) return false;
    if (Rsp != other.Rsp) return false;
    if (!Opt.Equals(other.Opt)) return false;
    if (Desc != other.Desc) return false;
    if (Obj != other.Obj) return false;
    if (Func != other.Func) return false;
    // Unknown fields count toward equality, so two messages with equal known fields can still
    // differ.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Default values are skipped, matching the fields WriteTo leaves out.
    if (Ret != 0) hash ^= Ret.GetHashCode();
    if (Rsp.Length != 0) hash ^= Rsp.GetHashCode();
    hash ^= Opt.GetHashCode();
    if (Desc.Length != 0) hash ^= Desc.GetHashCode();
    if (Obj.Length != 0) hash ^= Obj.GetHashCode();
    if (Func.Length != 0) hash ^= Func.GetHashCode();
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
    // Each tag is (field number << 3) | wire type. Ret is field 1 as a varint, giving 8. Rsp,
    // Desc, Obj and Func are length-delimited fields 2, 4, 5 and 6, giving 18, 34, 42 and 50.
    if (Ret != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Ret);
    }
    if (Rsp.Length != 0) {
      output.WriteRawTag(18);
      output.WriteBytes(Rsp);
    }
    opt_.WriteTo(output, _map_opt_codec);
    if (Desc.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(Desc);
    }
    if (Obj.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(Obj);
    }
    if (Func.Length != 0) {
      output.WriteRawTag(50);
      output.WriteString(Func);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Ret != 0) {
      // Each tag fits in one byte because every field number here is below 16, hence the 1 added
      // to each field's size.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Ret);
    }
    if (Rsp.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Rsp);
    }
    size += opt_.CalculateSize(_map_opt_codec);
    if (Desc.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Desc);
    }
    if (Obj.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Obj);
    }
    if (Func.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Func);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(RPCOutput other) {
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so merging cannot reset a field to 0 or empty.
    if (other.Ret != 0) {
      Ret = other.Ret;
    }
    if (other.Rsp.Length != 0) {
      Rsp = other.Rsp;
    }
    opt_.Add(other.opt_);
    if (other.Desc.Length != 0) {
      Desc = other.Desc;
    }
    if (other.Obj.Length != 0) {
      Obj = other.Obj;
    }
    if (other.Func.Length != 0) {
      Func = other.Func;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop. A repeated scalar field keeps
    // the last value read, while map entries accumulate.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unhandled tags are stored rather than rejected, so newer senders can add fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Ret = input.ReadInt32();
          break;
        }
        case 18: {
          Rsp = input.ReadBytes();
          break;
        }
        case 26: {
          opt_.AddEntriesFrom(input, _map_opt_codec);
          break;
        }
        case 34: {
          Desc = input.ReadString();
          break;
        }
        case 42: {
          Obj = input.ReadString();
          break;
        }
        case 50: {
          Func = input.ReadString();
          break;
        }
      }
    }
  }
}
#endregion
}
#endregion Designer generated code
