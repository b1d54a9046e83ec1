/*
 * Protocol Buffers message types: four requests carrying action results, audio/video service
 * state, AI service state and alarms, and five replies that each hold only a uid, a task id and an
 * error code. Every class keeps its fields in private members with non-null defaults. It writes
 * only fields that differ from their default, in field-number order, and reads fields back in any
 * order by switching on the wire tag. Tags a class does not know are kept and written back after
 * the known fields, so a message passed through loses nothing. Parser builds instances from bytes,
 * and Descriptor points at the matching entry of ReportReflection's message list.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MagicReporter {

public sealed partial class ActionMessageReply : pb::IMessage<ActionMessageReply>
    , pb::IBufferMessage
{
  /// <summary>
  /// One parser per message type, shared by all callers; its factory hands each parse a new empty
  /// ActionMessageReply to fill, so parsed results never share state.
  /// </summary>
  private static readonly pb::MessageParser<ActionMessageReply> _parser = new pb::MessageParser<ActionMessageReply>(() => new ActionMessageReply());
  /// <summary>
  /// Stays null until a tag this class does not recognise is read or merged in; every later use
  /// tests for null rather than creating an empty set.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<ActionMessageReply> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Position 1 in the reflection list for this schema; the index has to follow the order of
    // messages in that schema, or reflection and JSON output would describe a different type.
    get { return global::MagicReporter.ReportReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // The interface view returns the same static descriptor, so code holding only an IMessage sees
    // the same schema.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ActionMessageReply() {
    // Partial hook: when no body is declared for it, the language drops this call, so construction
    // costs nothing extra.
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ActionMessageReply(ActionMessageReply other) : this() {
    // Backing fields are assigned directly, skipping the setters' null checks; the source's fields
    // were set through those checks or started as "", so they are never null here.
    uid_ = other.uid_;
    taskId_ = other.taskId_;
    error_ = other.error_;
    // Unknown fields go through UnknownFieldSet.Clone instead of plain assignment, so the copy
    // gets its own set rather than the original's.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ActionMessageReply Clone() {
    // Clone is the copy constructor; strings are immutable, so sharing them cannot let one object
    // change the other.
    return new ActionMessageReply(this);
  }

  /// <summary>Field number for the "uid" field.</summary>
  public const int UidFieldNumber = 1;
  /// <summary>
  /// Starts as "" rather than null, so the Length tests in the writer, sizer and merger run without
  /// a null test.
  /// </summary>
  private string uid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Uid {
    get { return uid_; }
    set {
      // Null throws ArgumentNullException; an empty string is accepted and reads as unset, since
      // empty strings are never written.
      uid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "task_id" field.</summary>
  public const int TaskIdFieldNumber = 2;
  private string taskId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string TaskId {
    get { return taskId_; }
    set {
      taskId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "error" field.</summary>
  public const int ErrorFieldNumber = 3;
  /// <summary>
  /// Zero is the unset value: it is skipped on write and in merges, so a reply with error 0 and one
  /// with no error field decode the same.
  /// </summary>
  private int error_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Error {
    get { return error_; }
    set {
      error_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // The as-cast turns any other type into null, which the typed Equals treats as unequal.
    return Equals(other as ActionMessageReply);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(ActionMessageReply other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared in field-number order, and the first difference ends the check.
    if (Uid != other.Uid) return false;
    if (TaskId != other.TaskId) return false;
    if (Error != other.Error) return false;
    // Static object.Equals counts two null unknown sets as equal, so messages with no unknown
    // fields compare on their three fields alone.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only fields holding non-default values, in step with Equals: an
    // all-default message with no unknown fields hashes to 1.
    int hash = 1;
    if (Uid.Length != 0) hash ^= Uid.GetHashCode();
    if (TaskId.Length != 0) hash ^= TaskId.GetHashCode();
    if (Error != 0) hash ^= Error.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Renders the message as JSON text through JsonFormatter, for logs and the debugger rather
    // than for sending.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands off to InternalWriteTo below by way of the library's buffer writer.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Tag 10 is field 1 shifted left by three, OR wire type 2 for length-delimited data: (1 << 3)
    // | 2 = 10.
    if (Uid.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Uid);
    }
    if (TaskId.Length != 0) {
      // Tag 18 = (2 << 3) | 2 for TaskId, also length-delimited.
      output.WriteRawTag(18);
      output.WriteString(TaskId);
    }
    // Tag 24 is (3 << 3) | 0, field 3 as a varint; an error of 0 adds no bytes at all.
    if (Error != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Error);
    }
    // Unknown fields go after the known ones, so their content survives but not their place among
    // the known fields.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Uid.Length != 0) {
      // One byte for the tag plus the length prefix and the UTF-8 bytes: Uid "u1" costs 1 + 1 + 2
      // = 4 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Uid);
    }
    if (TaskId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TaskId);
    }
    if (Error != 0) {
      // A varint of the value: Error 5 costs 1 + 1 = 2 bytes, while any negative value takes the
      // full ten-byte varint, 11 in all.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    // Has to agree byte for byte with InternalWriteTo, since writers rely on this count when
    // sizing output.
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(ActionMessageReply other) {
    // Merging null is a no-op rather than an error.
    if (other == null) {
      return;
    }
    // Only non-empty values overwrite, so merging cannot clear a field: a source with Uid ""
    // leaves this Uid as it was.
    if (other.Uid.Length != 0) {
      Uid = other.Uid;
    }
    if (other.TaskId.Length != 0) {
      TaskId = other.TaskId;
    }
    if (other.Error != 0) {
      Error = other.Error;
    }
    // Unknown fields from both sides are combined instead of the source's replacing this one's.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads through the library, which ends in InternalMergeFrom below; fields already set stay
    // unless the input carries them.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag yields 0 at the end of input, ending the loop; a field seen twice keeps its last
    // value.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not matched, including a known field sent with another wire type (field 1 as a
          // varint is tag 8), is kept as unknown instead of failing the parse.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Assigned through the property, so the value passes the same setter as a caller's
          // would.
          Uid = input.ReadString();
          break;
        }
        case 18: {
          TaskId = input.ReadString();
          break;
        }
        case 24: {
          Error = input.ReadInt32();
          break;
        }
      }
    }
  }

}

public sealed partial class ActionResultRequest : pb::IMessage<ActionResultRequest>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser; its factory gives each parse a blank ActionResultRequest.
  /// </summary>
  private static readonly pb::MessageParser<ActionResultRequest> _parser = new pb::MessageParser<ActionResultRequest>(() => new ActionResultRequest());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<ActionResultRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Position 2 in the schema's message list.
    get { return global::MagicReporter.ReportReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ActionResultRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ActionResultRequest(ActionResultRequest other) : this() {
    // All eleven fields are copied by plain assignment; enums and ints are values and strings
    // immutable, so only the unknown set needs its own clone.
    uid_ = other.uid_;
    taskId_ = other.taskId_;
    serviceType_ = other.serviceType_;
    moduleType_ = other.moduleType_;
    liveType_ = other.liveType_;
    actionType_ = other.actionType_;
    error_ = other.error_;
    errorMessage_ = other.errorMessage_;
    deviceName_ = other.deviceName_;
    appid_ = other.appid_;
    customJson_ = other.customJson_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ActionResultRequest Clone() {
    return new ActionResultRequest(this);
  }

  /// <summary>Field number for the "uid" field.</summary>
  public const int UidFieldNumber = 1;
  /// <summary>
  /// Same "" default as every string field here, keeping the null-free rule the writer and sizer
  /// depend on.
  /// </summary>
  private string uid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string TaskId {
    get { return taskId_; }
    set {
      taskId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "service_type" field.</summary>
  public const int ServiceTypeFieldNumber = 3;
  /// <summary>
  /// ServiceNone is the unset value for this enum field: it is never written and never overwrites
  /// on merge.
  /// </summary>
  private global::MagicReporter.ServiceType serviceType_ = global::MagicReporter.ServiceType.ServiceNone;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::MagicReporter.ServiceType ServiceType {
    get { return serviceType_; }
    set {
      // No range check: any int cast to ServiceType is stored and later written as that number.
      serviceType_ = value;
    }
  }

  /// <summary>Field number for the "module_type" field.</summary>
  public const int ModuleTypeFieldNumber = 4;
  /// <summary>
  /// ModuleNone plays the same unset role, so a request built without a module type sends no field
  /// 4 at all.
  /// </summary>
  private global::MagicReporter.ModuleType moduleType_ = global::MagicReporter.ModuleType.ModuleNone;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
  /// LiveType is a plain int, not an enum, so 0 is its unset value.
  /// </summary>
  private int liveType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int LiveType {
    get { return liveType_; }
    set {
      liveType_ = value;
    }
  }

  /// <summary>Field number for the "action_type" field.</summary>
  public const int ActionTypeFieldNumber = 6;
  /// <summary>
  /// ActionNone counts as unset; choosing it explicitly looks the same on the wire as never setting
  /// it.
  /// </summary>
  private global::MagicReporter.ActionType actionType_ = global::MagicReporter.ActionType.ActionNone;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::MagicReporter.ActionType ActionType {
    get { return actionType_; }
    set {
      actionType_ = value;
    }
  }

  /// <summary>Field number for the "error" field.</summary>
  public const int ErrorFieldNumber = 7;
  /// <summary>
  /// Error travels in the request itself here, as field 7, while in each reply it is field 3.
  /// </summary>
  private int error_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Error {
    get { return error_; }
    set {
      error_ = value;
    }
  }

  /// <summary>Field number for the "error_message" field.</summary>
  public const int ErrorMessageFieldNumber = 8;
  /// <summary>
  /// ErrorMessage rejects null like the other strings; set it to "" to leave it out.
  /// </summary>
  private string errorMessage_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string ErrorMessage {
    get { return errorMessage_; }
    set {
      errorMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "device_name" field.</summary>
  public const int DeviceNameFieldNumber = 9;
  /// <summary>
  /// DeviceName is field 9 here but field 8 in AVServiceStateRequest, so the same name has a
  /// different tag in each message.
  /// </summary>
  private string deviceName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string DeviceName {
    get { return deviceName_; }
    set {
      deviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "appid" field.</summary>
  public const int AppidFieldNumber = 10;
  /// <summary>
  /// Appid is field 10 here, encoded as a varint int32.
  /// </summary>
  private int appid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Appid {
    get { return appid_; }
    set {
      appid_ = value;
    }
  }

  /// <summary>Field number for the "custom_json" field.</summary>
  public const int CustomJsonFieldNumber = 11;
  /// <summary>
  /// CustomJson is stored and sent as opaque text; nothing in this class parses or checks it as
  /// JSON.
  /// </summary>
  private string customJson_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string CustomJson {
    get { return customJson_; }
    set {
      customJson_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // Delegates to the typed overload, which returns false for null and for other types.
    return Equals(other as ActionResultRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(ActionResultRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Enums compare by their numeric value, so two requests holding the same unnamed number still
    // match.
    if (Uid != other.Uid) return false;
    if (TaskId != other.TaskId) return false;
    if (ServiceType != other.ServiceType) return false;
    if (ModuleType != other.ModuleType) return false;
    if (LiveType != other.LiveType) return false;
    if (ActionType != other.ActionType) return false;
    if (Error != other.Error) return false;
    if (ErrorMessage != other.ErrorMessage) return false;
    if (DeviceName != other.DeviceName) return false;
    if (Appid != other.Appid) return false;
    if (CustomJson != other.CustomJson) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Same scheme as the replies: start at 1 and XOR each non-default field; enum fields count
    // only when not at their None value.
    int hash = 1;
    if (Uid.Length != 0) hash ^= Uid.GetHashCode();
    if (TaskId.Length != 0) hash ^= TaskId.GetHashCode();
    if (ServiceType != global::MagicReporter.ServiceType.ServiceNone) hash ^= ServiceType.GetHashCode();
    if (ModuleType != global::MagicReporter.ModuleType.ModuleNone) hash ^= ModuleType.GetHashCode();
    if (LiveType != 0) hash ^= LiveType.GetHashCode();
    if (ActionType != global::MagicReporter.ActionType.ActionNone) hash ^= ActionType.GetHashCode();
    if (Error != 0) hash ^= Error.GetHashCode();
    if (ErrorMessage.Length != 0) hash ^= ErrorMessage.GetHashCode();
    if (DeviceName.Length != 0) hash ^= DeviceName.GetHashCode();
    if (Appid != 0) hash ^= Appid.GetHashCode();
    if (CustomJson.Length != 0) hash ^= CustomJson.GetHashCode();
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
    // Fields are written in field-number order, tags 10 through 90, each guarded by its own
    // default test.
    if (Uid.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Uid);
    }
    if (TaskId.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(TaskId);
    }
    // Tag 24 = (3 << 3) | 0; the enum goes out as its int value, like any varint.
    if (ServiceType != global::MagicReporter.ServiceType.ServiceNone) {
      output.WriteRawTag(24);
      output.WriteEnum((int) ServiceType);
    }
    if (ModuleType != global::MagicReporter.ModuleType.ModuleNone) {
      output.WriteRawTag(32);
      output.WriteEnum((int) ModuleType);
    }
    if (LiveType != 0) {
      // Tag 40 = (5 << 3) | 0 for LiveType.
      output.WriteRawTag(40);
      output.WriteInt32(LiveType);
    }
    if (ActionType != global::MagicReporter.ActionType.ActionNone) {
      // Tag 48 = (6 << 3) | 0 for ActionType.
      output.WriteRawTag(48);
      output.WriteEnum((int) ActionType);
    }
    if (Error != 0) {
      // Tag 56 = (7 << 3) | 0 for Error.
      output.WriteRawTag(56);
      output.WriteInt32(Error);
    }
    if (ErrorMessage.Length != 0) {
      // Tag 66 = (8 << 3) | 2, the length-delimited form every string field uses.
      output.WriteRawTag(66);
      output.WriteString(ErrorMessage);
    }
    if (DeviceName.Length != 0) {
      // Tag 74 = (9 << 3) | 2 for DeviceName.
      output.WriteRawTag(74);
      output.WriteString(DeviceName);
    }
    if (Appid != 0) {
      // Tag 80 = (10 << 3) | 0; with field numbers up to 15 every tag stays under 128 and fits in
      // one byte.
      output.WriteRawTag(80);
      output.WriteInt32(Appid);
    }
    if (CustomJson.Length != 0) {
      // Tag 90 = (11 << 3) | 2 for CustomJson, the last known field.
      output.WriteRawTag(90);
      output.WriteString(CustomJson);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Uid.Length != 0) {
      // The leading 1 in each term is that one-byte tag.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Uid);
    }
    if (TaskId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TaskId);
    }
    if (ServiceType != global::MagicReporter.ServiceType.ServiceNone) {
      // Enum size is the varint size of its int value: a ServiceType numbered 2 adds 1 + 1 = 2
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ServiceType);
    }
    if (ModuleType != global::MagicReporter.ModuleType.ModuleNone) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ModuleType);
    }
    if (LiveType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LiveType);
    }
    if (ActionType != global::MagicReporter.ActionType.ActionNone) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActionType);
    }
    if (Error != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
    }
    if (ErrorMessage.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ErrorMessage);
    }
    if (DeviceName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceName);
    }
    if (Appid != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Appid);
    }
    if (CustomJson.Length != 0) {
      // A CustomJson of 200 ASCII characters costs 1 tag byte + 2 length bytes + 200 = 203, since
      // lengths over 127 need a second varint byte.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CustomJson);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(ActionResultRequest other) {
    // A null source leaves this message unchanged.
    if (other == null) {
      return;
    }
    if (other.Uid.Length != 0) {
      Uid = other.Uid;
    }
    if (other.TaskId.Length != 0) {
      TaskId = other.TaskId;
    }
    // A source left at ServiceNone cannot set this one's service type back to ServiceNone.
    if (other.ServiceType != global::MagicReporter.ServiceType.ServiceNone) {
      ServiceType = other.ServiceType;
    }
    if (other.ModuleType != global::MagicReporter.ModuleType.ModuleNone) {
      ModuleType = other.ModuleType;
    }
    // The same holds for LiveType 0: merging only adds or overwrites values that are set.
    if (other.LiveType != 0) {
      LiveType = other.LiveType;
    }
    if (other.ActionType != global::MagicReporter.ActionType.ActionNone) {
      ActionType = other.ActionType;
    }
    if (other.Error != 0) {
      Error = other.Error;
    }
    if (other.ErrorMessage.Length != 0) {
      ErrorMessage = other.ErrorMessage;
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
    // Unknown fields are combined last, after all known fields.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Parses into this instance, so calling it on a filled message merges rather than replaces.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // The switch matches whole tags, so each case fixes both field number and wire type.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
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
          // ReadEnum gives an int that is cast without checking, so numbers the enum does not name
          // are kept and written back unchanged.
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
        case 56: {
          Error = input.ReadInt32();
          break;
        }
        case 66: {
          ErrorMessage = input.ReadString();
          break;
        }
        case 74: {
          DeviceName = input.ReadString();
          break;
        }
        case 80: {
          // Appid reads as a varint int32 under tag 80, matching the writer.
          Appid = input.ReadInt32();
          break;
        }
        case 90: {
          CustomJson = input.ReadString();
          break;
        }
      }
    }
  }

}

public sealed partial class ActionResultReply : pb::IMessage<ActionResultReply>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser; each parse fills a new ActionResultReply.
  /// </summary>
  private static readonly pb::MessageParser<ActionResultReply> _parser = new pb::MessageParser<ActionResultReply>(() => new ActionResultReply());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<ActionResultReply> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Position 3 in the schema's message list.
    get { return global::MagicReporter.ReportReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ActionResultReply() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ActionResultReply(ActionResultReply other) : this() {
    // Same three fields as ActionMessageReply with the same numbers, so bytes written by either
    // parse into the other without loss.
    uid_ = other.uid_;
    taskId_ = other.taskId_;
    error_ = other.error_;
    // The unknown set is cloned so the copy does not share it with the original.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ActionResultReply Clone() {
    return new ActionResultReply(this);
  }

  /// <summary>Field number for the "uid" field.</summary>
  public const int UidFieldNumber = 1;
  private string uid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Uid {
    get { return uid_; }
    set {
      // Null throws, as for every string setter here; use "" for no uid.
      uid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "task_id" field.</summary>
  public const int TaskIdFieldNumber = 2;
  private string taskId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string TaskId {
    get { return taskId_; }
    set {
      taskId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "error" field.</summary>
  public const int ErrorFieldNumber = 3;
  /// <summary>
  /// Zero cannot be told from absent: a reply that sets Error to 0 encodes to the same bytes as one
  /// that never sets it.
  /// </summary>
  private int error_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Error {
    get { return error_; }
    set {
      error_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // Delegates to the typed overload below.
    return Equals(other as ActionResultReply);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(ActionResultReply other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Uid != other.Uid) return false;
    if (TaskId != other.TaskId) return false;
    if (Error != other.Error) return false;
    // Unknown fields take part in equality, so two replies whose known fields match but that came
    // from inputs with different extra fields are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Only non-default fields feed the hash, so it stays consistent with Equals.
    int hash = 1;
    if (Uid.Length != 0) hash ^= Uid.GetHashCode();
    if (TaskId.Length != 0) hash ^= TaskId.GetHashCode();
    if (Error != 0) hash ^= Error.GetHashCode();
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
    // Writes at most three tags, 10, 18 and 24; an all-default reply with no unknown fields writes
    // zero bytes.
    if (Uid.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Uid);
    }
    if (TaskId.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(TaskId);
    }
    if (Error != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Error);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // An empty reply sizes to 0, matching the writer; Uid "a", TaskId "t1", Error 1 sizes to 3 + 4
    // + 2 = 9.
    int size = 0;
    if (Uid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Uid);
    }
    if (TaskId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TaskId);
    }
    if (Error != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(ActionResultReply other) {
    if (other == null) {
      return;
    }
    // An empty Uid in the source leaves this reply's Uid untouched.
    if (other.Uid.Length != 0) {
      Uid = other.Uid;
    }
    if (other.TaskId.Length != 0) {
      TaskId = other.TaskId;
    }
    if (other.Error != 0) {
      Error = other.Error;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads from the stream into this instance through InternalMergeFrom below.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Parsing does not depend on order: tags 24, 10, 18 fill the same fields as 10, 18, 24.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags are kept so they can be written back out.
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
          Error = input.ReadInt32();
          break;
        }
      }
    }
  }

}

public sealed partial class AVServiceStateRequest : pb::IMessage<AVServiceStateRequest>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser; each parse fills a new AVServiceStateRequest.
  /// </summary>
  private static readonly pb::MessageParser<AVServiceStateRequest> _parser = new pb::MessageParser<AVServiceStateRequest>(() => new AVServiceStateRequest());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<AVServiceStateRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Position 4 in the schema's message list.
    get { return global::MagicReporter.ReportReflection.Descriptor.MessageTypes[4]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AVServiceStateRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AVServiceStateRequest(AVServiceStateRequest other) : this() {
    // Copies all eleven fields; the four fps fields are ints copied by value.
    uid_ = other.uid_;
    taskId_ = other.taskId_;
    liveType_ = other.liveType_;
    inputAudioFps_ = other.inputAudioFps_;
    outputAudioFps_ = other.outputAudioFps_;
    inputVideoFps_ = other.inputVideoFps_;
    outputVideoFps_ = other.outputVideoFps_;
    deviceName_ = other.deviceName_;
    moduleType_ = other.moduleType_;
    appid_ = other.appid_;
    customJson_ = other.customJson_;
    // Only the unknown set needs a clone of its own.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AVServiceStateRequest Clone() {
    return new AVServiceStateRequest(this);
  }

  /// <summary>Field number for the "uid" field.</summary>
  public const int UidFieldNumber = 1;
  private string uid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string TaskId {
    get { return taskId_; }
    set {
      taskId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "live_type" field.</summary>
  public const int LiveTypeFieldNumber = 3;
  /// <summary>
  /// LiveType is field 3 here but field 5 in ActionResultRequest, so these messages cannot be
  /// decoded as one another.
  /// </summary>
  private int liveType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int LiveType {
    get { return liveType_; }
    set {
      liveType_ = value;
    }
  }

  /// <summary>Field number for the "input_audio_fps" field.</summary>
  public const int InputAudioFpsFieldNumber = 4;
  /// <summary>
  /// The four fps fields are plain int32: 0 means unset and is never written, and a negative value
  /// is still sent, taking ten bytes.
  /// </summary>
  private int inputAudioFps_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int InputAudioFps {
    get { return inputAudioFps_; }
    set {
      inputAudioFps_ = value;
    }
  }

  /// <summary>Field number for the "output_audio_fps" field.</summary>
  public const int OutputAudioFpsFieldNumber = 5;
  private int outputAudioFps_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int OutputAudioFps {
    get { return outputAudioFps_; }
    set {
      outputAudioFps_ = value;
    }
  }

  /// <summary>Field number for the "input_video_fps" field.</summary>
  public const int InputVideoFpsFieldNumber = 6;
  private int inputVideoFps_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int InputVideoFps {
    get { return inputVideoFps_; }
    set {
      inputVideoFps_ = value;
    }
  }

  /// <summary>Field number for the "output_video_fps" field.</summary>
  public const int OutputVideoFpsFieldNumber = 7;
  private int outputVideoFps_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int OutputVideoFps {
    get { return outputVideoFps_; }
    set {
      outputVideoFps_ = value;
    }
  }

  /// <summary>Field number for the "device_name" field.</summary>
  public const int DeviceNameFieldNumber = 8;
  /// <summary>
  /// DeviceName is field 8 in this message, tag 66.
  /// </summary>
  private string deviceName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string DeviceName {
    get { return deviceName_; }
    set {
      deviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "module_type" field.</summary>
  public const int ModuleTypeFieldNumber = 9;
  /// <summary>
  /// ModuleType sits at field 9 here, after DeviceName, where ActionResultRequest has it at field
  /// 4.
  /// </summary>
  private global::MagicReporter.ModuleType moduleType_ = global::MagicReporter.ModuleType.ModuleNone;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::MagicReporter.ModuleType ModuleType {
    get { return moduleType_; }
    set {
      moduleType_ = value;
    }
  }

  /// <summary>Field number for the "appid" field.</summary>
  public const int AppidFieldNumber = 10;
  private int appid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Appid {
    get { return appid_; }
    set {
      appid_ = value;
    }
  }

  /// <summary>Field number for the "custom_json" field.</summary>
  public const int CustomJsonFieldNumber = 11;
  /// <summary>
  /// CustomJson keeps field 11, as in ActionResultRequest.
  /// </summary>
  private string customJson_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string CustomJson {
    get { return customJson_; }
    set {
      customJson_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as AVServiceStateRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(AVServiceStateRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Eleven field checks plus unknown fields; two requests that differ only in one fps field are
    // unequal.
    if (Uid != other.Uid) return false;
    if (TaskId != other.TaskId) return false;
    if (LiveType != other.LiveType) return false;
    if (InputAudioFps != other.InputAudioFps) return false;
    if (OutputAudioFps != other.OutputAudioFps) return false;
    if (InputVideoFps != other.InputVideoFps) return false;
    if (OutputVideoFps != other.OutputVideoFps) return false;
    if (DeviceName != other.DeviceName) return false;
    if (ModuleType != other.ModuleType) return false;
    if (Appid != other.Appid) return false;
    if (CustomJson != other.CustomJson) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // An int's hash code is the int itself, so InputAudioFps 30 and OutputAudioFps 30 cancel out
    // in the XOR; the hash then matches a message with neither set, which Equals still tells
    // apart.
    int hash = 1;
    if (Uid.Length != 0) hash ^= Uid.GetHashCode();
    if (TaskId.Length != 0) hash ^= TaskId.GetHashCode();
    if (LiveType != 0) hash ^= LiveType.GetHashCode();
    if (InputAudioFps != 0) hash ^= InputAudioFps.GetHashCode();
    if (OutputAudioFps != 0) hash ^= OutputAudioFps.GetHashCode();
    if (InputVideoFps != 0) hash ^= InputVideoFps.GetHashCode();
    if (OutputVideoFps != 0) hash ^= OutputVideoFps.GetHashCode();
    if (DeviceName.Length != 0) hash ^= DeviceName.GetHashCode();
    if (ModuleType != global::MagicReporter.ModuleType.ModuleNone) hash ^= ModuleType.GetHashCode();
    if (Appid != 0) hash ^= Appid.GetHashCode();
    if (CustomJson.Length != 0) hash ^= CustomJson.GetHashCode();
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
    if (Uid.Length != 0) {
      // Tag 10 = (1 << 3) | 2 for Uid, as in every message here.
      output.WriteRawTag(10);
      output.WriteString(Uid);
    }
    if (TaskId.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(TaskId);
    }
    if (LiveType != 0) {
      // Tag 24 = (3 << 3) | 0 for LiveType in this message.
      output.WriteRawTag(24);
      output.WriteInt32(LiveType);
    }
    if (InputAudioFps != 0) {
      // Tag 32 = (4 << 3) | 0 for InputAudioFps.
      output.WriteRawTag(32);
      output.WriteInt32(InputAudioFps);
    }
    if (OutputAudioFps != 0) {
      // Tag 40 = (5 << 3) | 0 for OutputAudioFps.
      output.WriteRawTag(40);
      output.WriteInt32(OutputAudioFps);
    }
    if (InputVideoFps != 0) {
      // Tag 48 = (6 << 3) | 0 for InputVideoFps.
      output.WriteRawTag(48);
      output.WriteInt32(InputVideoFps);
    }
    if (OutputVideoFps != 0) {
      // Tag 56 = (7 << 3) | 0 for OutputVideoFps.
      output.WriteRawTag(56);
      output.WriteInt32(OutputVideoFps);
    }
    if (DeviceName.Length != 0) {
      // Tag 66 = (8 << 3) | 2: DeviceName is length-delimited.
      output.WriteRawTag(66);
      output.WriteString(DeviceName);
    }
    if (ModuleType != global::MagicReporter.ModuleType.ModuleNone) {
      // Tag 72 = (9 << 3) | 0, an enum varint.
      output.WriteRawTag(72);
      output.WriteEnum((int) ModuleType);
    }
    if (Appid != 0) {
      // Tag 80 = (10 << 3) | 0 for Appid.
      output.WriteRawTag(80);
      output.WriteInt32(Appid);
    }
    if (CustomJson.Length != 0) {
      // Tag 90 = (11 << 3) | 2 for CustomJson.
      output.WriteRawTag(90);
      output.WriteString(CustomJson);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Uid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Uid);
    }
    if (TaskId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TaskId);
    }
    if (LiveType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LiveType);
    }
    if (InputAudioFps != 0) {
      // An InputAudioFps of 50 costs 1 + 1 = 2 bytes; 200 costs 1 + 2 = 3, since varints carry 7
      // bits per byte and 200 exceeds 127.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(InputAudioFps);
    }
    if (OutputAudioFps != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(OutputAudioFps);
    }
    if (InputVideoFps != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(InputVideoFps);
    }
    if (OutputVideoFps != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(OutputVideoFps);
    }
    if (DeviceName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceName);
    }
    if (ModuleType != global::MagicReporter.ModuleType.ModuleNone) {
      // The module type is sized as an enum, the varint size of its number.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ModuleType);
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

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(AVServiceStateRequest other) {
    if (other == null) {
      return;
    }
    if (other.Uid.Length != 0) {
      Uid = other.Uid;
    }
    if (other.TaskId.Length != 0) {
      TaskId = other.TaskId;
    }
    if (other.LiveType != 0) {
      LiveType = other.LiveType;
    }
    // A source fps of 0 leaves this one's value as it was, so a merge cannot bring an fps back to
    // zero.
    if (other.InputAudioFps != 0) {
      InputAudioFps = other.InputAudioFps;
    }
    if (other.OutputAudioFps != 0) {
      OutputAudioFps = other.OutputAudioFps;
    }
    if (other.InputVideoFps != 0) {
      InputVideoFps = other.InputVideoFps;
    }
    if (other.OutputVideoFps != 0) {
      OutputVideoFps = other.OutputVideoFps;
    }
    if (other.DeviceName.Length != 0) {
      DeviceName = other.DeviceName;
    }
    if (other.ModuleType != global::MagicReporter.ModuleType.ModuleNone) {
      ModuleType = other.ModuleType;
    }
    if (other.Appid != 0) {
      Appid = other.Appid;
    }
    if (other.CustomJson.Length != 0) {
      CustomJson = other.CustomJson;
    }
    // Unknown fields of both sides are kept after the merge.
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
    // Reading stops at tag 0, the end of the input.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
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
          LiveType = input.ReadInt32();
          break;
        }
        case 32: {
          InputAudioFps = input.ReadInt32();
          break;
        }
        case 40: {
          OutputAudioFps = input.ReadInt32();
          break;
        }
        case 48: {
          InputVideoFps = input.ReadInt32();
          break;
        }
        case 56: {
          OutputVideoFps = input.ReadInt32();
          break;
        }
        case 66: {
          DeviceName = input.ReadString();
          break;
        }
        case 72: {
          // The cast accepts numbers ModuleType does not name; they survive a round trip
          // unchanged.
          ModuleType = (global::MagicReporter.ModuleType) input.ReadEnum();
          break;
        }
        case 80: {
          Appid = input.ReadInt32();
          break;
        }
        case 90: {
          CustomJson = input.ReadString();
          break;
        }
      }
    }
  }

}

public sealed partial class AVServiceStateReply : pb::IMessage<AVServiceStateReply>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser; each parse fills a new AVServiceStateReply.
  /// </summary>
  private static readonly pb::MessageParser<AVServiceStateReply> _parser = new pb::MessageParser<AVServiceStateReply>(() => new AVServiceStateReply());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<AVServiceStateReply> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Position 5 in the schema's message list.
    get { return global::MagicReporter.ReportReflection.Descriptor.MessageTypes[5]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AVServiceStateReply() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AVServiceStateReply(AVServiceStateReply other) : this() {
    // Same three fields as the other replies, uid, task id and error at 1, 2 and 3.
    uid_ = other.uid_;
    taskId_ = other.taskId_;
    error_ = other.error_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AVServiceStateReply Clone() {
    return new AVServiceStateReply(this);
  }

  /// <summary>Field number for the "uid" field.</summary>
  public const int UidFieldNumber = 1;
  private string uid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string TaskId {
    get { return taskId_; }
    set {
      taskId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "error" field.</summary>
  public const int ErrorFieldNumber = 3;
  private int error_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Error {
    get { return error_; }
    set {
      error_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as AVServiceStateReply);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(AVServiceStateReply other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Uid != other.Uid) return false;
    if (TaskId != other.TaskId) return false;
    if (Error != other.Error) return false;
    // Unknown fields count in equality as in the other messages.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (Uid.Length != 0) hash ^= Uid.GetHashCode();
    if (TaskId.Length != 0) hash ^= TaskId.GetHashCode();
    if (Error != 0) hash ^= Error.GetHashCode();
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
    // Uid and TaskId are skipped when empty, so after parsing an empty task id cannot be told from
    // a missing one.
    if (Uid.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Uid);
    }
    if (TaskId.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(TaskId);
    }
    if (Error != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Error);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    // Each string costs its tag byte, a length varint and its UTF-8 bytes.
    if (Uid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Uid);
    }
    if (TaskId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TaskId);
    }
    if (Error != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(AVServiceStateReply other) {
    if (other == null) {
      return;
    }
    // Merge copies only non-empty strings and a non-zero error.
    if (other.Uid.Length != 0) {
      Uid = other.Uid;
    }
    if (other.TaskId.Length != 0) {
      TaskId = other.TaskId;
    }
    if (other.Error != 0) {
      Error = other.Error;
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
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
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
          // A negative error written as a ten-byte varint reads back as the same negative int32.
          Error = input.ReadInt32();
          break;
        }
      }
    }
  }

}

public sealed partial class AIServiceStateRequest : pb::IMessage<AIServiceStateRequest>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser; each parse fills a new AIServiceStateRequest.
  /// </summary>
  private static readonly pb::MessageParser<AIServiceStateRequest> _parser = new pb::MessageParser<AIServiceStateRequest>(() => new AIServiceStateRequest());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<AIServiceStateRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Position 6 in the schema's message list.
    get { return global::MagicReporter.ReportReflection.Descriptor.MessageTypes[6]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AIServiceStateRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AIServiceStateRequest(AIServiceStateRequest other) : this() {
    // Copies the eight fields; Cost is an int copied by value.
    uid_ = other.uid_;
    taskId_ = other.taskId_;
    liveType_ = other.liveType_;
    cost_ = other.cost_;
    deviceName_ = other.deviceName_;
    moduleType_ = other.moduleType_;
    appid_ = other.appid_;
    customJson_ = other.customJson_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AIServiceStateRequest Clone() {
    return new AIServiceStateRequest(this);
  }

  /// <summary>Field number for the "uid" field.</summary>
  public const int UidFieldNumber = 1;
  private string uid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string TaskId {
    get { return taskId_; }
    set {
      taskId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "live_type" field.</summary>
  public const int LiveTypeFieldNumber = 3;
  private int liveType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int LiveType {
    get { return liveType_; }
    set {
      liveType_ = value;
    }
  }

  /// <summary>Field number for the "cost" field.</summary>
  public const int CostFieldNumber = 4;
  /// <summary>
  /// Cost is a plain int32; 0 is not sent, so a zero cost and an unset cost look alike on the wire.
  /// </summary>
  private int cost_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Cost {
    get { return cost_; }
    set {
      cost_ = value;
    }
  }

  /// <summary>Field number for the "device_name" field.</summary>
  public const int DeviceNameFieldNumber = 5;
  /// <summary>
  /// DeviceName is field 5 here, tag 42, while in AVServiceStateRequest it is field 8.
  /// </summary>
  private string deviceName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string DeviceName {
    get { return deviceName_; }
    set {
      deviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "module_type" field.</summary>
  public const int ModuleTypeFieldNumber = 6;
  /// <summary>
  /// ModuleType is field 6 in this message, tag 48.
  /// </summary>
  private global::MagicReporter.ModuleType moduleType_ = global::MagicReporter.ModuleType.ModuleNone;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::MagicReporter.ModuleType ModuleType {
    get { return moduleType_; }
    set {
      moduleType_ = value;
    }
  }

  /// <summary>Field number for the "appid" field.</summary>
  public const int AppidFieldNumber = 7;
  /// <summary>
  /// Appid is field 7 in this message, tag 56.
  /// </summary>
  private int appid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Appid {
    get { return appid_; }
    set {
      appid_ = value;
    }
  }

  /// <summary>Field number for the "custom_json" field.</summary>
  public const int CustomJsonFieldNumber = 8;
  /// <summary>
  /// CustomJson is field 8, the last, and its text is carried as given.
  /// </summary>
  private string customJson_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string CustomJson {
    get { return customJson_; }
    set {
      customJson_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as AIServiceStateRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(AIServiceStateRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Uid != other.Uid) return false;
    if (TaskId != other.TaskId) return false;
    if (LiveType != other.LiveType) return false;
    // Cost takes part in equality like any other field.
    if (Cost != other.Cost) return false;
    if (DeviceName != other.DeviceName) return false;
    if (ModuleType != other.ModuleType) return false;
    if (Appid != other.Appid) return false;
    if (CustomJson != other.CustomJson) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (Uid.Length != 0) hash ^= Uid.GetHashCode();
    if (TaskId.Length != 0) hash ^= TaskId.GetHashCode();
    if (LiveType != 0) hash ^= LiveType.GetHashCode();
    // Cost's hash is its own value, so Cost 7 XORs 7 into the running hash.
    if (Cost != 0) hash ^= Cost.GetHashCode();
    if (DeviceName.Length != 0) hash ^= DeviceName.GetHashCode();
    if (ModuleType != global::MagicReporter.ModuleType.ModuleNone) hash ^= ModuleType.GetHashCode();
    if (Appid != 0) hash ^= Appid.GetHashCode();
    if (CustomJson.Length != 0) hash ^= CustomJson.GetHashCode();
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
    if (Uid.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Uid);
    }
    if (TaskId.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(TaskId);
    }
    if (LiveType != 0) {
      // Tag 24 = (3 << 3) | 0 for LiveType.
      output.WriteRawTag(24);
      output.WriteInt32(LiveType);
    }
    if (Cost != 0) {
      // Tag 32 = (4 << 3) | 0 for Cost.
      output.WriteRawTag(32);
      output.WriteInt32(Cost);
    }
    if (DeviceName.Length != 0) {
      // Tag 42 = (5 << 3) | 2 for DeviceName.
      output.WriteRawTag(42);
      output.WriteString(DeviceName);
    }
    if (ModuleType != global::MagicReporter.ModuleType.ModuleNone) {
      // Tag 48 = (6 << 3) | 0 for ModuleType.
      output.WriteRawTag(48);
      output.WriteEnum((int) ModuleType);
    }
    if (Appid != 0) {
      // Tag 56 = (7 << 3) | 0 for Appid.
      output.WriteRawTag(56);
      output.WriteInt32(Appid);
    }
    if (CustomJson.Length != 0) {
      // Tag 66 = (8 << 3) | 2 for CustomJson.
      output.WriteRawTag(66);
      output.WriteString(CustomJson);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Uid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Uid);
    }
    if (TaskId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TaskId);
    }
    if (LiveType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LiveType);
    }
    if (Cost != 0) {
      // Cost 1000 takes 1 + 2 = 3 bytes, as 1000 needs two 7-bit varint groups.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Cost);
    }
    if (DeviceName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceName);
    }
    if (ModuleType != global::MagicReporter.ModuleType.ModuleNone) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ModuleType);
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

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(AIServiceStateRequest other) {
    if (other == null) {
      return;
    }
    if (other.Uid.Length != 0) {
      Uid = other.Uid;
    }
    if (other.TaskId.Length != 0) {
      TaskId = other.TaskId;
    }
    if (other.LiveType != 0) {
      LiveType = other.LiveType;
    }
    // A source Cost of 0 does not overwrite this one's cost.
    if (other.Cost != 0) {
      Cost = other.Cost;
    }
    if (other.DeviceName.Length != 0) {
      DeviceName = other.DeviceName;
    }
    if (other.ModuleType != global::MagicReporter.ModuleType.ModuleNone) {
      ModuleType = other.ModuleType;
    }
    if (other.Appid != 0) {
      Appid = other.Appid;
    }
    if (other.CustomJson.Length != 0) {
      CustomJson = other.CustomJson;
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
    // Each loop pass reads one tag and its value.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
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
          LiveType = input.ReadInt32();
          break;
        }
        case 32: {
          Cost = input.ReadInt32();
          break;
        }
        case 42: {
          // Here tag 42, not 66, carries DeviceName, matching the writer above.
          DeviceName = input.ReadString();
          break;
        }
        case 48: {
          ModuleType = (global::MagicReporter.ModuleType) input.ReadEnum();
          break;
        }
        case 56: {
          Appid = input.ReadInt32();
          break;
        }
        case 66: {
          CustomJson = input.ReadString();
          break;
        }
      }
    }
  }

}

public sealed partial class AIServiceStateReply : pb::IMessage<AIServiceStateReply>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser; each parse fills a new AIServiceStateReply.
  /// </summary>
  private static readonly pb::MessageParser<AIServiceStateReply> _parser = new pb::MessageParser<AIServiceStateReply>(() => new AIServiceStateReply());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<AIServiceStateReply> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Position 7 in the schema's message list.
    get { return global::MagicReporter.ReportReflection.Descriptor.MessageTypes[7]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AIServiceStateReply() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AIServiceStateReply(AIServiceStateReply other) : this() {
    // Same uid, task id and error layout as the other replies.
    uid_ = other.uid_;
    taskId_ = other.taskId_;
    error_ = other.error_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AIServiceStateReply Clone() {
    return new AIServiceStateReply(this);
  }

  /// <summary>Field number for the "uid" field.</summary>
  public const int UidFieldNumber = 1;
  private string uid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string TaskId {
    get { return taskId_; }
    set {
      taskId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "error" field.</summary>
  public const int ErrorFieldNumber = 3;
  private int error_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Error {
    get { return error_; }
    set {
      error_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as AIServiceStateReply);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(AIServiceStateReply other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Uid != other.Uid) return false;
    if (TaskId != other.TaskId) return false;
    if (Error != other.Error) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (Uid.Length != 0) hash ^= Uid.GetHashCode();
    if (TaskId.Length != 0) hash ^= TaskId.GetHashCode();
    // A zero Error adds nothing to the hash, as it adds nothing to the bytes.
    if (Error != 0) hash ^= Error.GetHashCode();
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
    if (Uid.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Uid);
    }
    if (TaskId.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(TaskId);
    }
    if (Error != 0) {
      // Tag 24 = (3 << 3) | 0 for Error.
      output.WriteRawTag(24);
      output.WriteInt32(Error);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Uid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Uid);
    }
    if (TaskId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TaskId);
    }
    if (Error != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(AIServiceStateReply other) {
    if (other == null) {
      return;
    }
    // An empty source Uid leaves this one's Uid as it was.
    if (other.Uid.Length != 0) {
      Uid = other.Uid;
    }
    if (other.TaskId.Length != 0) {
      TaskId = other.TaskId;
    }
    if (other.Error != 0) {
      Error = other.Error;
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
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unmatched tags are kept in the unknown set.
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
          Error = input.ReadInt32();
          break;
        }
      }
    }
  }

}

public sealed partial class AlarmMessageRequest : pb::IMessage<AlarmMessageRequest>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser; each parse fills a new AlarmMessageRequest.
  /// </summary>
  private static readonly pb::MessageParser<AlarmMessageRequest> _parser = new pb::MessageParser<AlarmMessageRequest>(() => new AlarmMessageRequest());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<AlarmMessageRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Position 8 in the schema's message list.
    get { return global::MagicReporter.ReportReflection.Descriptor.MessageTypes[8]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AlarmMessageRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AlarmMessageRequest(AlarmMessageRequest other) : this() {
    // Thirteen fields copied by assignment; the three enums are values and the strings immutable.
    uid_ = other.uid_;
    taskId_ = other.taskId_;
    appid_ = other.appid_;
    moduleType_ = other.moduleType_;
    liveType_ = other.liveType_;
    actionType_ = other.actionType_;
    deviceName_ = other.deviceName_;
    deviceIp_ = other.deviceIp_;
    severityType_ = other.severityType_;
    supplier_ = other.supplier_;
    alertName_ = other.alertName_;
    alertText_ = other.alertText_;
    customJson_ = other.customJson_;
    // The unknown set is cloned, not shared.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AlarmMessageRequest Clone() {
    return new AlarmMessageRequest(this);
  }

  /// <summary>Field number for the "uid" field.</summary>
  public const int UidFieldNumber = 1;
  private string uid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string TaskId {
    get { return taskId_; }
    set {
      taskId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "appid" field.</summary>
  public const int AppidFieldNumber = 3;
  /// <summary>
  /// Appid is field 3 here, tag 24, where the other requests put it at field 7 or 10.
  /// </summary>
  private int appid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Appid {
    get { return appid_; }
    set {
      appid_ = value;
    }
  }

  /// <summary>Field number for the "module_type" field.</summary>
  public const int ModuleTypeFieldNumber = 4;
  /// <summary>
  /// ModuleNone marks unset, as in the other requests.
  /// </summary>
  private global::MagicReporter.ModuleType moduleType_ = global::MagicReporter.ModuleType.ModuleNone;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::MagicReporter.ModuleType ModuleType {
    get { return moduleType_; }
    set {
      moduleType_ = value;
    }
  }

  /// <summary>Field number for the "live_type" field.</summary>
  public const int LiveTypeFieldNumber = 5;
  private int liveType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int LiveType {
    get { return liveType_; }
    set {
      liveType_ = value;
    }
  }

  /// <summary>Field number for the "action_type" field.</summary>
  public const int ActionTypeFieldNumber = 6;
  /// <summary>
  /// ActionNone marks unset and is never written.
  /// </summary>
  private global::MagicReporter.ActionType actionType_ = global::MagicReporter.ActionType.ActionNone;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string DeviceName {
    get { return deviceName_; }
    set {
      deviceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "device_ip" field.</summary>
  public const int DeviceIpFieldNumber = 8;
  /// <summary>
  /// DeviceIp is text with no format check; any non-null string is stored.
  /// </summary>
  private string deviceIp_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string DeviceIp {
    get { return deviceIp_; }
    set {
      deviceIp_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "severity_type" field.</summary>
  public const int SeverityTypeFieldNumber = 9;
  /// <summary>
  /// SeverityNone is the unset value; an alarm left at it sends no severity field.
  /// </summary>
  private global::MagicReporter.SeverityType severityType_ = global::MagicReporter.SeverityType.SeverityNone;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::MagicReporter.SeverityType SeverityType {
    get { return severityType_; }
    set {
      severityType_ = value;
    }
  }

  /// <summary>Field number for the "supplier" field.</summary>
  public const int SupplierFieldNumber = 10;
  private string supplier_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Supplier {
    get { return supplier_; }
    set {
      // Supplier rejects null like the other strings.
      supplier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "alert_name" field.</summary>
  public const int AlertNameFieldNumber = 11;
  private string alertName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string AlertName {
    get { return alertName_; }
    set {
      // AlertName and AlertText are separate string fields, 11 and 12.
      alertName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "alert_text" field.</summary>
  public const int AlertTextFieldNumber = 12;
  private string alertText_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string AlertText {
    get { return alertText_; }
    set {
      alertText_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "custom_json" field.</summary>
  public const int CustomJsonFieldNumber = 13;
  /// <summary>
  /// CustomJson is field 13, the highest number in this file, yet its tag 106 still fits in one
  /// byte.
  /// </summary>
  private string customJson_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string CustomJson {
    get { return customJson_; }
    set {
      customJson_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as AlarmMessageRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(AlarmMessageRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Thirteen field checks plus unknown fields decide equality.
    if (Uid != other.Uid) return false;
    if (TaskId != other.TaskId) return false;
    if (Appid != other.Appid) return false;
    if (ModuleType != other.ModuleType) return false;
    if (LiveType != other.LiveType) return false;
    if (ActionType != other.ActionType) return false;
    if (DeviceName != other.DeviceName) return false;
    if (DeviceIp != other.DeviceIp) return false;
    if (SeverityType != other.SeverityType) return false;
    if (Supplier != other.Supplier) return false;
    if (AlertName != other.AlertName) return false;
    if (AlertText != other.AlertText) return false;
    if (CustomJson != other.CustomJson) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Only non-default fields feed the hash; enum fields count only when not at their None value.
    int hash = 1;
    if (Uid.Length != 0) hash ^= Uid.GetHashCode();
    if (TaskId.Length != 0) hash ^= TaskId.GetHashCode();
    if (Appid != 0) hash ^= Appid.GetHashCode();
    if (ModuleType != global::MagicReporter.ModuleType.ModuleNone) hash ^= ModuleType.GetHashCode();
    if (LiveType != 0) hash ^= LiveType.GetHashCode();
    if (ActionType != global::MagicReporter.ActionType.ActionNone) hash ^= ActionType.GetHashCode();
    if (DeviceName.Length != 0) hash ^= DeviceName.GetHashCode();
    if (DeviceIp.Length != 0) hash ^= DeviceIp.GetHashCode();
    if (SeverityType != global::MagicReporter.SeverityType.SeverityNone) hash ^= SeverityType.GetHashCode();
    if (Supplier.Length != 0) hash ^= Supplier.GetHashCode();
    if (AlertName.Length != 0) hash ^= AlertName.GetHashCode();
    if (AlertText.Length != 0) hash ^= AlertText.GetHashCode();
    if (CustomJson.Length != 0) hash ^= CustomJson.GetHashCode();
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
    if (Uid.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Uid);
    }
    if (TaskId.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(TaskId);
    }
    if (Appid != 0) {
      // Tag 24 = (3 << 3) | 0 holds Appid here; the same tag holds ServiceType in
      // ActionResultRequest and LiveType in AVServiceStateRequest.
      output.WriteRawTag(24);
      output.WriteInt32(Appid);
    }
    if (ModuleType != global::MagicReporter.ModuleType.ModuleNone) {
      // Tag 32 = (4 << 3) | 0 for ModuleType.
      output.WriteRawTag(32);
      output.WriteEnum((int) ModuleType);
    }
    if (LiveType != 0) {
      // Tag 40 = (5 << 3) | 0 for LiveType.
      output.WriteRawTag(40);
      output.WriteInt32(LiveType);
    }
    if (ActionType != global::MagicReporter.ActionType.ActionNone) {
      // Tag 48 = (6 << 3) | 0 for ActionType.
      output.WriteRawTag(48);
      output.WriteEnum((int) ActionType);
    }
    if (DeviceName.Length != 0) {
      // Tag 58 = (7 << 3) | 2 for DeviceName.
      output.WriteRawTag(58);
      output.WriteString(DeviceName);
    }
    if (DeviceIp.Length != 0) {
      // Tag 66 = (8 << 3) | 2 for DeviceIp.
      output.WriteRawTag(66);
      output.WriteString(DeviceIp);
    }
    if (SeverityType != global::MagicReporter.SeverityType.SeverityNone) {
      // Tag 72 = (9 << 3) | 0 for SeverityType.
      output.WriteRawTag(72);
      output.WriteEnum((int) SeverityType);
    }
    if (Supplier.Length != 0) {
      // Tag 82 = (10 << 3) | 2 for Supplier.
      output.WriteRawTag(82);
      output.WriteString(Supplier);
    }
    if (AlertName.Length != 0) {
      // Tag 90 = (11 << 3) | 2 for AlertName.
      output.WriteRawTag(90);
      output.WriteString(AlertName);
    }
    if (AlertText.Length != 0) {
      // Tag 98 = (12 << 3) | 2 for AlertText.
      output.WriteRawTag(98);
      output.WriteString(AlertText);
    }
    if (CustomJson.Length != 0) {
      // Tag 106 = (13 << 3) | 2; tags stay one byte up to field 15, whose largest tag is (15 << 3)
      // | 7 = 127.
      output.WriteRawTag(106);
      output.WriteString(CustomJson);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Uid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Uid);
    }
    if (TaskId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TaskId);
    }
    if (Appid != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Appid);
    }
    if (ModuleType != global::MagicReporter.ModuleType.ModuleNone) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ModuleType);
    }
    if (LiveType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LiveType);
    }
    if (ActionType != global::MagicReporter.ActionType.ActionNone) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActionType);
    }
    if (DeviceName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceName);
    }
    if (DeviceIp.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceIp);
    }
    if (SeverityType != global::MagicReporter.SeverityType.SeverityNone) {
      // Severity is sized as an enum, the varint size of its number.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SeverityType);
    }
    if (Supplier.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Supplier);
    }
    if (AlertName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(AlertName);
    }
    if (AlertText.Length != 0) {
      // An AlertText of 300 UTF-8 bytes costs 1 + 2 + 300 = 303; the length counts bytes, not
      // characters.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(AlertText);
    }
    if (CustomJson.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CustomJson);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(AlarmMessageRequest other) {
    if (other == null) {
      return;
    }
    if (other.Uid.Length != 0) {
      Uid = other.Uid;
    }
    if (other.TaskId.Length != 0) {
      TaskId = other.TaskId;
    }
    if (other.Appid != 0) {
      Appid = other.Appid;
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
    if (other.DeviceIp.Length != 0) {
      DeviceIp = other.DeviceIp;
    }
    // A source left at SeverityNone keeps this alarm's severity.
    if (other.SeverityType != global::MagicReporter.SeverityType.SeverityNone) {
      SeverityType = other.SeverityType;
    }
    if (other.Supplier.Length != 0) {
      Supplier = other.Supplier;
    }
    if (other.AlertName.Length != 0) {
      AlertName = other.AlertName;
    }
    if (other.AlertText.Length != 0) {
      AlertText = other.AlertText;
    }
    if (other.CustomJson.Length != 0) {
      CustomJson = other.CustomJson;
    }
    // Unknown fields from both alarms are combined.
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
    // Reading stops at tag 0, the end of the input.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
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
          Appid = input.ReadInt32();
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
        case 66: {
          DeviceIp = input.ReadString();
          break;
        }
        case 72: {
          // Unnamed severity numbers are kept as they are.
          SeverityType = (global::MagicReporter.SeverityType) input.ReadEnum();
          break;
        }
        case 82: {
          Supplier = input.ReadString();
          break;
        }
        case 90: {
          AlertName = input.ReadString();
          break;
        }
        case 98: {
          AlertText = input.ReadString();
          break;
        }
        case 106: {
          CustomJson = input.ReadString();
          break;
        }
      }
    }
  }

}

public sealed partial class AlarmMessageReply : pb::IMessage<AlarmMessageReply>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser; each parse fills a new AlarmMessageReply.
  /// </summary>
  private static readonly pb::MessageParser<AlarmMessageReply> _parser = new pb::MessageParser<AlarmMessageReply>(() => new AlarmMessageReply());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<AlarmMessageReply> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Position 9 in the schema's message list, the last message here.
    get { return global::MagicReporter.ReportReflection.Descriptor.MessageTypes[9]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AlarmMessageReply() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AlarmMessageReply(AlarmMessageReply other) : this() {
    // Same three-field reply layout as the others.
    uid_ = other.uid_;
    taskId_ = other.taskId_;
    error_ = other.error_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public AlarmMessageReply Clone() {
    return new AlarmMessageReply(this);
  }

  /// <summary>Field number for the "uid" field.</summary>
  public const int UidFieldNumber = 1;
  private string uid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string TaskId {
    get { return taskId_; }
    set {
      taskId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "error" field.</summary>
  public const int ErrorFieldNumber = 3;
  private int error_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Error {
    get { return error_; }
    set {
      error_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as AlarmMessageReply);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(AlarmMessageReply other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Uid != other.Uid) return false;
    if (TaskId != other.TaskId) return false;
    if (Error != other.Error) return false;
    // Unknown fields count in equality.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (Uid.Length != 0) hash ^= Uid.GetHashCode();
    if (TaskId.Length != 0) hash ^= TaskId.GetHashCode();
    if (Error != 0) hash ^= Error.GetHashCode();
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
    if (Uid.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Uid);
    }
    if (TaskId.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(TaskId);
    }
    if (Error != 0) {
      output.WriteRawTag(24);
      // Error goes out as a varint under tag 24.
      output.WriteInt32(Error);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Uid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Uid);
    }
    if (TaskId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TaskId);
    }
    if (Error != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    // An empty reply sizes to 0.
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(AlarmMessageReply other) {
    if (other == null) {
      return;
    }
    if (other.Uid.Length != 0) {
      Uid = other.Uid;
    }
    if (other.TaskId.Length != 0) {
      TaskId = other.TaskId;
    }
    if (other.Error != 0) {
      Error = other.Error;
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
    while ((tag = input.ReadTag()) != 0) {
      // Unmatched tags fall to the default branch and are kept.
      switch(tag) {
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
          Error = input.ReadInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
