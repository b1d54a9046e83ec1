/*
 * Holds the first message type of the report descriptor as a mutable protobuf message with nine
 * scalar fields, and implements its copying, equality, hashing, size calculation, binary writing,
 * merging and parsing. Writing goes from WriteTo into InternalWriteTo, and parsing goes from
 * MergeFrom(CodedInputStream) or Parser into InternalMergeFrom, both keyed on the same tag
 * numbers. Any field at its default (empty string, zero, or the None enum member) is skipped when
 * writing, sizing, hashing and merging. Input the parser does not recognize is kept in
 * _unknownFields and written back out after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MagicReporter {

#region Messages
/// <summary>
///*
/// 1、动作通知
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed partial class ActionMessageRequest : pb::IMessage<ActionMessageRequest>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory makes a fresh empty instance for each parse, so parsed messages
  /// never share state through it.
  /// </summary>
  private static readonly pb::MessageParser<ActionMessageRequest> _parser = new pb::MessageParser<ActionMessageRequest>(() => new ActionMessageRequest());
  /// <summary>
  /// Stays null until an unrecognized tag is read or a merge or clone brings unknown fields in,
  /// which is why every use below checks for null or goes through UnknownFieldSet helpers that
  /// accept null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<ActionMessageRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 ties this class to the first entry in the type list registered in ReportReflection,
    // and reading it runs that class's static constructor on first use.
    get { return global::MagicReporter.ReportReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ActionMessageRequest() {
    // OnConstruction is a partial method with no body here, so the call compiles away unless
    // another part of this partial class supplies one.
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copy constructor used by Clone: scalar and enum fields are assigned directly, while the
  /// unknown fields get their own clone so that a later merge into the copy leaves the source
  /// unchanged.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ActionMessageRequest(ActionMessageRequest other) : this() {
    uid_ = other.uid_;
    taskId_ = other.taskId_;
    serviceType_ = other.serviceType_;
    moduleType_ = other.moduleType_;
    liveType_ = other.liveType_;
    actionType_ = other.actionType_;
    deviceName_ = other.deviceName_;
    appid_ = other.appid_;
    customJson_ = other.customJson_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ActionMessageRequest Clone() {
    return new ActionMessageRequest(this);
  }

  /// <summary>Field number for the "uid" field.</summary>
  public const int UidFieldNumber = 1;
  /// <summary>
  /// String fields start as empty rather than null, and the setter rejects null with an
  /// ArgumentNullException, so the Length checks used when writing, hashing and merging never meet
  /// null.
  /// </summary>
  private string uid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Uid {
    get { return uid_; }
    set {
      uid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "task_id" field.</summary>
  public const int TaskIdFieldNumber = 2;
  private string taskId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string TaskId {
    get { return taskId_; }
    set {
      taskId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "service_type" field.</summary>
  public const int ServiceTypeFieldNumber = 3;
  private global::MagicReporter.ServiceType serviceType_ = global::MagicReporter.ServiceType.ServiceNone;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::MagicReporter.ServiceType ServiceType {
    get { return serviceType_; }
    set {
      serviceType_ = value;
    }
  }

  /// <summary>Field number for the "module_type" field.</summary>
  public const int ModuleTypeFieldNumber = 4;
  private global::MagicReporter.ModuleType moduleType_ = global::MagicReporter.ModuleType.ModuleNone;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::MagicReporter.ModuleType ModuleType {
    get { return moduleType_; }
    set {
      moduleType_ = value;
    }
  }

  /// <summary>Field number for the "live_type" field.</summary>
  public const int LiveTypeFieldNumber = 5;
  /// <summary>
  /// A plain int with no range check; 0 means unset and is never written to the wire.
  /// </summary>
  private int liveType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int LiveType {
    get { return liveType_; }
    set {
      liveType_ = value;
    }
  }

  /// <summary>Field number for the "action_type" field.</summary>
  public const int ActionTypeFieldNumber = 6;
  private global::MagicReporter.ActionType actionType_ = global::MagicReporter.ActionType.ActionNone;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::MagicReporter.ActionType ActionType {
    get { return actionType_; }
    set {
      actionType_ = value;
    }
  }

  /// <summary>Field number for the "device_name" field.</summary>
  public const int DeviceNameFieldNumber = 7;
  private string deviceName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string DeviceName {
    get { return deviceName_; }
    set {
      deviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "appid" field.</summary>
  public const int AppidFieldNumber = 8;
  private int appid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Appid {
    get { return appid_; }
    set {
      appid_ = value;
    }
  }

  /// <summary>Field number for the "custom_json" field.</summary>
  public const int CustomJsonFieldNumber = 9;
  private string customJson_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string CustomJson {
    get { return customJson_; }
    set {
      customJson_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// The object overload casts with as, so a null or a different type becomes null and compares
  /// unequal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ActionMessageRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(ActionMessageRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // String != in C# compares by ordinal value, not by reference.
    if (Uid != other.Uid) return false;
    if (TaskId != other.TaskId) return false;
    if (ServiceType != other.ServiceType) return false;
    if (ModuleType != other.ModuleType) return false;
    if (LiveType != other.LiveType) return false;
    if (ActionType != other.ActionType) return false;
    if (DeviceName != other.DeviceName) return false;
    if (Appid != other.Appid) return false;
    if (CustomJson != other.CustomJson) return false;
    // The static object.Equals returns true when both unknown field sets are null and false when
    // only one is, before it compares their contents.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Only non-default fields change the hash, so two messages that differ only in unset fields
    // hash the same, and an all-default message with no unknown fields hashes to 1.
    int hash = 1;
    if (Uid.Length != 0) hash ^= Uid.GetHashCode();
    if (TaskId.Length != 0) hash ^= TaskId.GetHashCode();
    if (ServiceType != global::MagicReporter.ServiceType.ServiceNone) hash ^= ServiceType.GetHashCode();
    if (ModuleType != global::MagicReporter.ModuleType.ModuleNone) hash ^= ModuleType.GetHashCode();
    if (LiveType != 0) hash ^= LiveType.GetHashCode();
    if (ActionType != global::MagicReporter.ActionType.ActionNone) hash ^= ActionType.GetHashCode();
    if (DeviceName.Length != 0) hash ^= DeviceName.GetHashCode();
    if (Appid != 0) hash ^= Appid.GetHashCode();
    if (CustomJson.Length != 0) hash ^= CustomJson.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Produces the JSON diagnostic form; it is for display and logging, not for the wire.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage sends the write back into InternalWriteTo below through the IBufferMessage
    // interface.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each tag is the field number shifted left three bits, OR'd with the wire type; here 1 << 3 |
    // 2 = 10 marks field 1 as length-delimited. Fields go out in field-number order, and default
    // values are left out as proto3 requires.
    if (Uid.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Uid);
    }
    if (TaskId.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(TaskId);
    }
    if (ServiceType != global::MagicReporter.ServiceType.ServiceNone) {
      // Enums go on the wire as their integer value. For example, ServiceXproject is sent as the
      // varint 10000 and needs two bytes.
      output.WriteRawTag(24);
      output.WriteEnum((int) ServiceType);
    }
    if (ModuleType != global::MagicReporter.ModuleType.ModuleNone) {
      output.WriteRawTag(32);
      output.WriteEnum((int) ModuleType);
    }
    if (LiveType != 0) {
      output.WriteRawTag(40);
      // Negative values are written as ten-byte varints, so a negative LiveType costs 11 bytes
      // including its tag.
      output.WriteInt32(LiveType);
    }
    if (ActionType != global::MagicReporter.ActionType.ActionNone) {
      output.WriteRawTag(48);
      output.WriteEnum((int) ActionType);
    }
    if (DeviceName.Length != 0) {
      output.WriteRawTag(58);
      output.WriteString(DeviceName);
    }
    if (Appid != 0) {
      output.WriteRawTag(64);
      output.WriteInt32(Appid);
    }
    if (CustomJson.Length != 0) {
      output.WriteRawTag(74);
      output.WriteString(CustomJson);
    }
    // Unknown fields go out after the known ones, so data this class cannot read still survives a
    // parse-then-write round trip.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Must mirror InternalWriteTo exactly, field by field. The leading 1 in each term is the tag
    // byte, which is one byte because every field number here is below 16. For example, Uid "abc"
    // adds 1 + (1 length byte + 3) = 5.
    int size = 0;
    if (Uid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Uid);
    }
    if (TaskId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TaskId);
    }
    if (ServiceType != global::MagicReporter.ServiceType.ServiceNone) {
      // The enum size is the varint length of its integer value. For example, ModuleType.ModuleAi
      // (50000) takes 3 bytes, plus 1 for the tag, giving 4.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ServiceType);
    }
    if (ModuleType != global::MagicReporter.ModuleType.ModuleNone) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ModuleType);
    }
    if (LiveType != 0) {
      // ComputeInt32Size returns 10 for any negative value, matching the sign-extended varint that
      // WriteInt32 writes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LiveType);
    }
    if (ActionType != global::MagicReporter.ActionType.ActionNone) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActionType);
    }
    if (DeviceName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceName);
    }
    if (Appid != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Appid);
    }
    if (CustomJson.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CustomJson);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(ActionMessageRequest other) {
    // A null source leaves this message as it was.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so merging cannot reset a field here back to empty or
    // zero; set the property directly to clear it.
    if (other.Uid.Length != 0) {
      Uid = other.Uid;
    }
    if (other.TaskId.Length != 0) {
      TaskId = other.TaskId;
    }
    if (other.ServiceType != global::MagicReporter.ServiceType.ServiceNone) {
      ServiceType = other.ServiceType;
    }
    if (other.ModuleType != global::MagicReporter.ModuleType.ModuleNone) {
      ModuleType = other.ModuleType;
    }
    if (other.LiveType != 0) {
      LiveType = other.LiveType;
    }
    if (other.ActionType != global::MagicReporter.ActionType.ActionNone) {
      ActionType = other.ActionType;
    }
    if (other.DeviceName.Length != 0) {
      DeviceName = other.DeviceName;
    }
    if (other.Appid != 0) {
      Appid = other.Appid;
    }
    if (other.CustomJson.Length != 0) {
      CustomJson = other.CustomJson;
    }
    // Combines both sets of unknown fields, keeping null when both are null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. If a field repeats, the last
    // value read wins.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        // Tags not listed below are kept, and this includes a known field number sent with an
        // unexpected wire type; for example, field 1 as a varint arrives as tag 8 and is stored
        // here, not in Uid.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          Uid = input.ReadString();
          break;
        }
        case 18: {
          TaskId = input.ReadString();
          break;
        }
        case 24: {
          // The cast accepts any integer, so an enum value not defined in ServiceType is kept as
          // its raw number instead of being rejected.
          ServiceType = (global::MagicReporter.ServiceType) input.ReadEnum();
          break;
        }
        case 32: {
          ModuleType = (global::MagicReporter.ModuleType) input.ReadEnum();
          break;
        }
        case 40: {
          LiveType = input.ReadInt32();
          break;
        }
        case 48: {
          ActionType = (global::MagicReporter.ActionType) input.ReadEnum();
          break;
        }
        case 58: {
          DeviceName = input.ReadString();
          break;
        }
        case 64: {
          Appid = input.ReadInt32();
          break;
        }
        case 74: {
          CustomJson = input.ReadString();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
