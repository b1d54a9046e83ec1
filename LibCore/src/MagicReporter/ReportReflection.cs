/*
 * Builds the protobuf file descriptor for the report schema once, in a static constructor, from an
 * embedded serialized descriptor. It registers four enum types and twelve message types against
 * that descriptor, in order. Each message class reads its own descriptor from this one by
 * position, as ActionMessageRequest does with MessageTypes[0]. The first read of Descriptor,
 * directly or through a message class, runs the constructor, and every caller then shares the same
 * instance.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MagicReporter {

  /// <summary>
  ///*
  /// 1、枚举类型
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static partial class ReportReflection {

    #region Descriptor
    /// <summary>
    /// Written only by the static constructor; after that it is shared, read-only in practice, by
    /// every message and enum that depends on it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Has no lazy check of its own; the static constructor has already filled the field before any
    /// read of this property can finish, so callers never see null in normal use.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion

    #region Static constructor
    /// <summary>
    /// Runs once per application domain, before the first access to any static member of this
    /// class. It calls each message class's Parser, so those classes' static fields are initialized
    /// during this run.
    /// </summary>
    static ReportReflection() {
      // The base64 text is split into chunks, joined with string.Concat, and decoded into the
      // serialized descriptor bytes. Those bytes must stay consistent with the generated message
      // classes, since field and type lookups depend on their order.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlSZXBvcnQvcHJvdG8vcmVwb3J0LnByb3RvEg5tYWdpY19yZXBvcnRlciKV",
            "AgoUQWN0aW9uTWVzc2FnZVJlcXVlc3QSCwoDdWlkGAEgASgJEg8KB3Rhc2tf",
            "aWQYAiABKAkSMQoMc2VydmljZV90eXBlGAMgASgOMhsubWFnaWNfcmVwb3J0",
            "ZXIuU2VydmljZVR5cGUSLwoLbW9kdWxlX3R5cGUYBCABKA4yGi5tYWdpY19y",
            "ZXBvcnRlci5Nb2R1bGVUeXBlEhEKCWxpdmVfdHlwZRgFIAEoBRIvCgthY3Rp",
            "b25fdHlwZRgGIAEoDjIaLm1hZ2ljX3JlcG9ydGVyLkFjdGlvblR5cGUSEwoL",
            "ZGV2aWNlX25hbWUYByABKAkSDQoFYXBwaWQYCCABKAUSEwoLY3VzdG9tX2pz",
            "b24YCSABKAkiQQoSQWN0aW9uTWVzc2FnZVJlcGx5EgsKA3VpZBgBIAEoCRIP",
            "Cgd0YXNrX2lkGAIgASgJEg0KBWVycm9yGAMgASgFIroCChNBY3Rpb25SZXN1",
            "bHRSZXF1ZXN0EgsKA3VpZBgBIAEoCRIPCgd0YXNrX2lkGAIgASgJEjEKDHNl",
            "cnZpY2VfdHlwZRgDIAEoDjIbLm1hZ2ljX3JlcG9ydGVyLlNlcnZpY2VUeXBl",
            "Ei8KC21vZHVsZV90eXBlGAQgASgOMhoubWFnaWNfcmVwb3J0ZXIuTW9kdWxl",
            "VHlwZRIRCglsaXZlX3R5cGUYBSABKAUSLwoLYWN0aW9uX3R5cGUYBiABKA4y",
            "Gi5tYWdpY19yZXBvcnRlci5BY3Rpb25UeXBlEg0KBWVycm9yGAcgASgFEhUK",
            "DWVycm9yX21lc3NhZ2UYCCABKAkSEwoLZGV2aWNlX25hbWUYCSABKAkSDQoF",
            "YXBwaWQYCiABKAUSEwoLY3VzdG9tX2pzb24YCyABKAkiQAoRQWN0aW9uUmVz",
            "dWx0UmVwbHkSCwoDdWlkGAEgASgJEg8KB3Rhc2tfaWQYAiABKAkSDQoFZXJy",
            "b3IYAyABKAUimAIKFUFWU2VydmljZVN0YXRlUmVxdWVzdBILCgN1aWQYASAB",
            "KAkSDwoHdGFza19pZBgCIAEoCRIRCglsaXZlX3R5cGUYAyABKAUSFwoPaW5w",
            "dXRfYXVkaW9fZnBzGAQgASgFEhgKEG91dHB1dF9hdWRpb19mcHMYBSABKAUS",
            "FwoPaW5wdXRfdmlkZW9fZnBzGAYgASgFEhgKEG91dHB1dF92aWRlb19mcHMY",
            "ByABKAUSEwoLZGV2aWNlX25hbWUYCCABKAkSLwoLbW9kdWxlX3R5cGUYCSAB",
            "KA4yGi5tYWdpY19yZXBvcnRlci5Nb2R1bGVUeXBlEg0KBWFwcGlkGAogASgF",
            "EhMKC2N1c3RvbV9qc29uGAsgASgJIkIKE0FWU2VydmljZVN0YXRlUmVwbHkS",
            "CwoDdWlkGAEgASgJEg8KB3Rhc2tfaWQYAiABKAkSDQoFZXJyb3IYAyABKAUi",
            "wAEKFUFJU2VydmljZVN0YXRlUmVxdWVzdBILCgN1aWQYASABKAkSDwoHdGFz",
            "a19pZBgCIAEoCRIRCglsaXZlX3R5cGUYAyABKAUSDAoEY29zdBgEIAEoBRIT",
            "CgtkZXZpY2VfbmFtZRgFIAEoCRIvCgttb2R1bGVfdHlwZRgGIAEoDjIaLm1h",
            "Z2ljX3JlcG9ydGVyLk1vZHVsZVR5cGUSDQoFYXBwaWQYByABKAUSEwoLY3Vz",
            "dG9tX2pzb24YCCABKAkiQgoTQUlTZXJ2aWNlU3RhdGVSZXBseRILCgN1aWQY",
            "ASABKAkSDwoHdGFza19pZBgCIAEoCRINCgVlcnJvchgDIAEoBSLjAgoTQWxh",
            "cm1NZXNzYWdlUmVxdWVzdBILCgN1aWQYASABKAkSDwoHdGFza19pZBgCIAEo",
            "CRINCgVhcHBpZBgDIAEoBRIvCgttb2R1bGVfdHlwZRgEIAEoDjIaLm1hZ2lj",
            "X3JlcG9ydGVyLk1vZHVsZVR5cGUSEQoJbGl2ZV90eXBlGAUgASgFEi8KC2Fj",
            "dGlvbl90eXBlGAYgASgOMhoubWFnaWNfcmVwb3J0ZXIuQWN0aW9uVHlwZRIT",
            "CgtkZXZpY2VfbmFtZRgHIAEoCRIRCglkZXZpY2VfaXAYCCABKAkSMwoNc2V2",
            "ZXJpdHlfdHlwZRgJIAEoDjIcLm1hZ2ljX3JlcG9ydGVyLlNldmVyaXR5VHlw",
            "ZRIQCghzdXBwbGllchgKIAEoCRISCgphbGVydF9uYW1lGAsgASgJEhIKCmFs",
            "ZXJ0X3RleHQYDCABKAkSEwoLY3VzdG9tX2pzb24YDSABKAkiQAoRQWxhcm1N",
            "ZXNzYWdlUmVwbHkSCwoDdWlkGAEgASgJEg8KB3Rhc2tfaWQYAiABKAkSDQoF",
            "ZXJyb3IYAyABKAUi5QEKEUFWU3luY1RpbWVSZXF1ZXN0EgsKA3VpZBgBIAEo",
            "CRIPCgd0YXNrX2lkGAIgASgJEg0KBWFwcGlkGAMgASgFEi8KC21vZHVsZV90",
            "eXBlGAQgASgOMhoubWFnaWNfcmVwb3J0ZXIuTW9kdWxlVHlwZRIRCglsaXZl",
            "X3R5cGUYBSABKAUSEwoLZGV2aWNlX25hbWUYBiABKAkSEQoJZGV2aWNlX2lw",
            "GAcgASgJEhAKCGF1ZGlvX3RzGAggASgDEhAKCHZpZGVvX3RzGAkgASgDEhMK",
            "C2N1c3RvbV9qc29uGAogASgJIj4KD0FWU3luY1RpbWVSZXBseRILCgN1aWQY",
            "ASABKAkSDwoHdGFza19pZBgCIAEoCRINCgVlcnJvchgDIAEoBSpICgtTZXJ2",
            "aWNlVHlwZRIQCgxTRVJWSUNFX05PTkUQABIVChBTRVJWSUNFX1hQUk9KRUNU",
            "EJBOEhAKClNFUlZJQ0VfTFgQoJwBKuACCgpNb2R1bGVUeXBlEg8KC01PRFVM",
            "RV9OT05FEAASEgoNTU9EVUxFX0NMSUVOVBCQThIVChBNT0RVTEVfQ0xJRU5U",
            "X1BDEJFOEhYKEU1PRFVMRV9DTElFTlRfV0VCEJJOEhoKFU1PRFVMRV9DTElF",
            "TlRfQU5EUk9JRBCTThIWChFNT0RVTEVfQ0xJRU5UX0lPUxCUThITCg1NT0RV",
            "TEVfU0VSVkVSEKCcARIPCglNT0RVTEVfQVYQsOoBEhYKEE1PRFVMRV9YTUFH",
            "SUNTREsQwLgCEhoKFE1PRFVMRV9YTUFHSUNfU0RLX0FJEMG4AhIhChtNT0RV",
            "TEVfWE1BR0lDX1NES19BSV9GSUxURVIQwrgCEh0KF01PRFVMRV9YTUFHSUNf",
            "U0RLX01JWEVSEMO4AhIdChdNT0RVTEVfWE1BR0lDX1NES19PVVRDQhDEuAIS",
            "DwoJTU9EVUxFX0FJENCGAyp4CgxTZXZlcml0eVR5cGUSEQoNU0VWRVJJVFlf",
            "Tk9ORRAAEhUKEVNFVkVSSVRZX0RJU0FTVEVSEAESFQoRU0VWRVJJVFlfQ1JJ",
            "VElDQUwQAhIUChBTRVZFUklUWV9XQVJOSU5HEAMSEQoNU0VWRVJJVFlfSU5G",
            "TxAEKnsKCkFjdGlvblR5cGUSDwoLQUNUSU9OX05PTkUQABIQCgxBQ1RJT05f",
            "U1RBUlQQARIPCgtBQ1RJT05fU1RPUBACEhQKEEFDVElPTl9QVVNIX1RBU0sQ",
            "AxIQCgxBQ1RJT05fTE9HSU4QBBIRCg1BQ1RJT05fTE9HT1VUEAUy2AQKDVJl",
            "cG9ydFNlcnZpY2USYQoTUmVwb3J0QWN0aW9uTWVzc2FnZRIkLm1hZ2ljX3Jl",
            "cG9ydGVyLkFjdGlvbk1lc3NhZ2VSZXF1ZXN0GiIubWFnaWNfcmVwb3J0ZXIu",
            "QWN0aW9uTWVzc2FnZVJlcGx5IgASXgoSUmVwb3J0QWN0aW9uUmVzdWx0EiMu",
            "bWFnaWNfcmVwb3J0ZXIuQWN0aW9uUmVzdWx0UmVxdWVzdBohLm1hZ2ljX3Jl",
            "cG9ydGVyLkFjdGlvblJlc3VsdFJlcGx5IgASZAoUUmVwb3J0QVZTZXJ2aWNl",
            "U3RhdGUSJS5tYWdpY19yZXBvcnRlci5BVlNlcnZpY2VTdGF0ZVJlcXVlc3Qa",
            "Iy5tYWdpY19yZXBvcnRlci5BVlNlcnZpY2VTdGF0ZVJlcGx5IgASZAoUUmVw",
            "b3J0QUlTZXJ2aWNlU3RhdGUSJS5tYWdpY19yZXBvcnRlci5BSVNlcnZpY2VT",
            "dGF0ZVJlcXVlc3QaIy5tYWdpY19yZXBvcnRlci5BSVNlcnZpY2VTdGF0ZVJl",
            "cGx5IgASXgoSUmVwb3J0QWxhcm1NZXNzYWdlEiMubWFnaWNfcmVwb3J0ZXIu",
            "QWxhcm1NZXNzYWdlUmVxdWVzdBohLm1hZ2ljX3JlcG9ydGVyLkFsYXJtTWVz",
            "c2FnZVJlcGx5IgASWAoQUmVwb3J0QVZTeW5jVGltZRIhLm1hZ2ljX3JlcG9y",
            "dGVyLkFWU3luY1RpbWVSZXF1ZXN0Gh8ubWFnaWNfcmVwb3J0ZXIuQVZTeW5j",
            "VGltZVJlcGx5IgBiBnByb3RvMw=="));
      // Builds the FileDescriptor with an empty dependency array, so the schema imports no other
      // descriptor files. The enum list and the message list are matched to the descriptor's types
      // by position, so the order here fixes each message's MessageTypes index. Each message
      // entry's property names must follow that message's field order so that reflection can bind
      // to the C# properties. The null arguments after each name list mean no oneofs and no nested
      // types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(
        descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::MagicReporter.ServiceType), typeof(global::MagicReporter.ModuleType), typeof(global::MagicReporter.SeverityType), typeof(global::MagicReporter.ActionType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::MagicReporter.ActionMessageRequest), global::MagicReporter.ActionMessageRequest.Parser, new[]{ "Uid", "TaskId", "ServiceType", "ModuleType", "LiveType", "ActionType", "DeviceName", "Appid", "CustomJson" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MagicReporter.ActionMessageReply), global::MagicReporter.ActionMessageReply.Parser, new[]{ "Uid", "TaskId", "Error" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MagicReporter.ActionResultRequest), global::MagicReporter.ActionResultRequest.Parser, new[]{ "Uid", "TaskId", "ServiceType", "ModuleType", "LiveType", "ActionType", "Error", "ErrorMessage", "DeviceName", "Appid", "CustomJson" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MagicReporter.ActionResultReply), global::MagicReporter.ActionResultReply.Parser, new[]{ "Uid", "TaskId", "Error" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MagicReporter.AVServiceStateRequest), global::MagicReporter.AVServiceStateRequest.Parser, new[]{ "Uid", "TaskId", "LiveType", "InputAudioFps", "OutputAudioFps", "InputVideoFps", "OutputVideoFps", "DeviceName", "ModuleType", "Appid", "CustomJson" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MagicReporter.AVServiceStateReply), global::MagicReporter.AVServiceStateReply.Parser, new[]{ "Uid", "TaskId", "Error" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MagicReporter.AIServiceStateRequest), global::MagicReporter.AIServiceStateRequest.Parser, new[]{ "Uid", "TaskId", "LiveType", "Cost", "DeviceName", "ModuleType", "Appid", "CustomJson" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MagicReporter.AIServiceStateReply), global::MagicReporter.AIServiceStateReply.Parser, new[]{ "Uid", "TaskId", "Error" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MagicReporter.AlarmMessageRequest), global::MagicReporter.AlarmMessageRequest.Parser, new[]{ "Uid", "TaskId", "Appid", "ModuleType", "LiveType", "ActionType", "DeviceName", "DeviceIp", "SeverityType", "Supplier", "AlertName", "AlertText", "CustomJson" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MagicReporter.AlarmMessageReply), global::MagicReporter.AlarmMessageReply.Parser, new[]{ "Uid", "TaskId", "Error" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MagicReporter.AVSyncTimeRequest), global::MagicReporter.AVSyncTimeRequest.Parser, new[]{ "Uid", "TaskId", "Appid", "ModuleType", "LiveType", "DeviceName", "DeviceIp", "AudioTs", "VideoTs", "CustomJson" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::MagicReporter.AVSyncTimeReply), global::MagicReporter.AVSyncTimeReply.Parser, new[]{ "Uid", "TaskId", "Error" }, null, null, null, null)
          }));
    }
    #endregion

  }

}

#endregion Designer generated code
