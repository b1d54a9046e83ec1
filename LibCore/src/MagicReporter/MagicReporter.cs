using System;
using System.Diagnostics;
using Google.Protobuf;
using pb = global::Google.Protobuf;

namespace MagicReporter
{
    public sealed class AVSyncTimeRequest : IMessage<AVSyncTimeRequest>, IBufferMessage {
        private UnknownFieldSet _unknownFields;
        public const int UidFieldNumber = 1;

        public const int TaskIdFieldNumber = 2;

        public const int AppidFieldNumber = 3;
        private int appid_;

        public const int ModuleTypeFieldNumber = 4;
        private ModuleType moduleType_;

        public const int LiveTypeFieldNumber = 5;
        private int liveType_;

        public const int DeviceNameFieldNumber = 6;

        public const int DeviceIpFieldNumber = 7;

        public const int AudioTsFieldNumber = 8;
        private long audioTs_;

        public const int VideoTsFieldNumber = 9;
        private long videoTs_;

        public const int CustomJsonFieldNumber = 10;

        private static readonly pb::MessageParser<AVSyncTimeRequest> _parser = new pb::MessageParser<AVSyncTimeRequest>(() => new AVSyncTimeRequest());

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static Google.Protobuf.MessageParser<AVSyncTimeRequest> Parser { get { return _parser; } }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            get { return ReportReflection.Descriptor.MessageTypes[10]; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get { return Descriptor; }
        }

        String uid_ = "";

        String taskId_ = "";

        String deviceName_ = "";

        String deviceIp_ = "";

        String customJson_ = "";

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public AVSyncTimeRequest() {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public AVSyncTimeRequest(AVSyncTimeRequest other) : this() {
            uid_ = other.uid_;
            taskId_ = other.taskId_;
            appid_ = other.appid_;
            moduleType_ = other.moduleType_;
            liveType_ = other.liveType_;
            deviceName_ = other.deviceName_;
            deviceIp_ = other.deviceIp_;
            audioTs_ = other.audioTs_;
            videoTs_ = other.videoTs_;
            customJson_ = other.customJson_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public AVSyncTimeRequest Clone() {
            return new AVSyncTimeRequest(this);
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public String Uid {
            get { return uid_; }
            set {
                uid_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public String TaskId {
            get { return taskId_; }
            set {
                taskId_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int Appid {
            get { return appid_; }
            set {
                appid_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ModuleType ModuleType {
            get { return moduleType_; }
            set {
                moduleType_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int LiveType {
            get { return liveType_; }
            set {
                liveType_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public String DeviceName {
            get { return deviceName_; }
            set {
                deviceName_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public String DeviceIp {
            get { return deviceIp_; }
            set {
                deviceIp_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public long AudioTs {
            get { return audioTs_; }
            set {
                audioTs_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public long VideoTs {
            get { return videoTs_; }
            set {
                videoTs_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public String CustomJson {
            get { return customJson_; }
            set {
                customJson_ = ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
            return Equals(other as AVSyncTimeRequest);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(AVSyncTimeRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }

            if (ReferenceEquals(other, this)) {
                return true;
            }

            if (Uid != other.Uid) {
                return false;
            }

            if (TaskId != other.TaskId) {
                return false;
            }

            if (Appid != other.Appid) {
                return false;
            }

            if (ModuleType != other.ModuleType) {
                return false;
            }

            if (LiveType != other.LiveType) {
                return false;
            }

            if (DeviceName != other.DeviceName) {
                return false;
            }

            if (DeviceIp != other.DeviceIp) {
                return false;
            }

            if (AudioTs != other.AudioTs) {
                return false;
            }

            if (VideoTs != other.VideoTs) {
                return false;
            }

            if (CustomJson != other.CustomJson) {
                return false;
            }

            return Object.Equals(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
            int hash = 1;
            if (Uid.Length != 0) {
                hash ^= Uid.GetHashCode();
            }

            if (TaskId.Length != 0) {
                hash ^= TaskId.GetHashCode();
            }

            if (Appid != 0) {
                hash ^= Appid.GetHashCode();
            }

            if (ModuleType != 0) {
                hash ^= ModuleType.GetHashCode();
            }

            if (LiveType != 0) {
                hash ^= LiveType.GetHashCode();
            }

            if (DeviceName.Length != 0) {
                hash ^= DeviceName.GetHashCode();
            }

            if (DeviceIp.Length != 0) {
                hash ^= DeviceIp.GetHashCode();
            }

            if (AudioTs != 0L) {
                hash ^= AudioTs.GetHashCode();
            }

            if (VideoTs != 0L) {
                hash ^= VideoTs.GetHashCode();
            }

            if (CustomJson.Length != 0) {
                hash ^= CustomJson.GetHashCode();
            }

            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }

            return hash;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
            output.WriteRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void Google.Protobuf.IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output) {
            if (Uid.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(Uid);
            }

            if (TaskId.Length != 0) {
                output.WriteRawTag( 18);
                output.WriteString(TaskId);
            }

            if (Appid != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(Appid);
            }

            if (ModuleType != 0) {
                output.WriteRawTag(32);
                output.WriteEnum((int) ModuleType);
            }

            if (LiveType != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(LiveType);
            }

            if (DeviceName.Length != 0) {
                output.WriteRawTag(50);
                output.WriteString(DeviceName);
            }

            if (DeviceIp.Length != 0) {
                output.WriteRawTag(58);
                output.WriteString(DeviceIp);
            }

            if (AudioTs != 0L) {
                output.WriteRawTag(64);
                output.WriteInt64(AudioTs);
            }

            if (VideoTs != 0L) {
                output.WriteRawTag(72);
                output.WriteInt64(VideoTs);
            }

            if (CustomJson.Length != 0) {
                output.WriteRawTag(82);
                output.WriteString(CustomJson);
            }

            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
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

            if (ModuleType != 0) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ModuleType);
            }

            if (LiveType != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(LiveType);
            }

            if (DeviceName.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceName);
            }

            if (DeviceIp.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceIp);
            }

            if (AudioTs != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(AudioTs);
            }

            if (VideoTs != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(VideoTs);
            }

            if (CustomJson.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(CustomJson);
            }

            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }

            return size;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(AVSyncTimeRequest other) {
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

            if (other.ModuleType != 0) {
                ModuleType = other.ModuleType;
            }

            if (other.LiveType != 0) {
                LiveType = other.LiveType;
            }

            if (other.DeviceName.Length != 0) {
                DeviceName = other.DeviceName;
            }

            if (other.DeviceIp.Length != 0) {
                DeviceIp = other.DeviceIp;
            }

            if (other.AudioTs != 0L) {
                AudioTs = other.AudioTs;
            }

            if (other.VideoTs != 0L) {
                VideoTs = other.VideoTs;
            }

            if (other.CustomJson.Length != 0) {
                CustomJson = other.CustomJson;
            }

            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
            input.ReadRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void Google.Protobuf.IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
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
                        ModuleType = (ModuleType) input.ReadEnum();
                        break;
                    }
                    case 40: {
                        LiveType = input.ReadInt32();
                        break;
                    }
                    case 50: {
                        DeviceName = input.ReadString();
                        break;
                    }
                    case 58: {
                        DeviceIp = input.ReadString();
                        break;
                    }
                    case 64: {
                        AudioTs = input.ReadInt64();
                        break;
                    }
                    case 72: {
                        VideoTs = input.ReadInt64();
                        break;
                    }
                    case 82: {
                        CustomJson = input.ReadString();
                        break;
                    }
                }
            }
        }
    }

    #region Messages

    public sealed class AVSyncTimeReply : IMessage<AVSyncTimeReply>, IBufferMessage {
        private UnknownFieldSet _unknownFields;

        public const int UidFieldNumber = 1;

        public const int TaskIdFieldNumber = 2;

        public const int ErrorFieldNumber = 3;
        private int error_;

        private static readonly pb::MessageParser<AVSyncTimeReply> _parser = new pb::MessageParser<AVSyncTimeReply>(() => new AVSyncTimeReply());

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static Google.Protobuf.MessageParser<AVSyncTimeReply> Parser { get { return _parser; } }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
            get { return ReportReflection.Descriptor.MessageTypes[11]; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
            get { return Descriptor; }
        }

        private string uid_ = "";
        private string taskId_ = "";

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public AVSyncTimeReply() {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public AVSyncTimeReply(AVSyncTimeReply other) : this() {
            uid_ = other.uid_;
            taskId_ = other.taskId_;
            error_ = other.error_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public AVSyncTimeReply Clone() {
            return new AVSyncTimeReply(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string Uid {
            get { return uid_; }
            set {
                uid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string TaskId {
            get { return taskId_; }
            set {
                taskId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int Error {
            get { return error_; }
            set {
                error_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
            return Equals(other as AVSyncTimeReply);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(AVSyncTimeReply other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }

            if (ReferenceEquals(other, this)) {
                return true;
            }

            if (Uid != other.Uid) {
                return false;
            }

            if (TaskId != other.TaskId) {
                return false;
            }

            if (Error != other.Error) {
                return false;
            }

            return Object.Equals(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
            int hash = 1;
            if (Uid.Length != 0) {
                hash ^= Uid.GetHashCode();
            }

            if (TaskId.Length != 0) {
                hash ^= TaskId.GetHashCode();
            }

            if (Error != 0) {
                hash ^= Error.GetHashCode();
            }

            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }

            return hash;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
            output.WriteRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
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
                output.WriteInt32(Error);
            }

            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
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

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(AVSyncTimeReply other) {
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

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
            input.ReadRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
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

    #endregion

}
