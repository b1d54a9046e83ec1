/*
 * Generated protobuf enum of operation codes; the numeric values are what protobuf serializes, so
 * they must stay as they are.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {
  #region Enums
  /// <summary>
  /// Declaration order differs from numeric order; protobuf uses only the assigned values.
  /// </summary>
  public enum OperationType {
    [pbr::OriginalName("OP_HEARTBEAT")] OpHeartbeat = 0,
    [pbr::OriginalName("OP_SEND_SMS")] OpSendSms = 5,
    /// <summary>
    /// 下线操作
    /// </summary>
    [pbr::OriginalName("OP_DISCONNECT_REPLY")] OpDisconnectReply = 6,
    /// <summary>
    /// for connect
    /// </summary>
    [pbr::OriginalName("OP_AUTH")] OpAuth = 1,
    [pbr::OriginalName("OP_ROOM_CHANGE")] OpRoomChange = 2,
    [pbr::OriginalName("OP_TEST")] OpTest = 254,
    [pbr::OriginalName("OP_TEST_REPLY")] OpTestReply = 255,
  }

  #endregion

}

#endregion Designer generated code
