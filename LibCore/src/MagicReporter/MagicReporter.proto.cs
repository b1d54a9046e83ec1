#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MagicReporter {

  #region Enums
  /// <summary>模块类型</summary>
  public enum ModuleType {
    /// <summary>
    /// 空
    /// </summary>
    [pbr::OriginalName("MODULE_NONE")] ModuleNone = 0,
    /// <summary>
    /// 端侧终端
    /// </summary>
    [pbr::OriginalName("MODULE_CLIENT")] ModuleClient = 10000,
    /// <summary>
    /// pc
    /// </summary>
    [pbr::OriginalName("MODULE_CLIENT_PC")] ModuleClientPc = 10001,
    /// <summary>
    /// web
    /// </summary>
    [pbr::OriginalName("MODULE_CLIENT_WEB")] ModuleClientWeb = 10002,
    /// <summary>
    /// android
    /// </summary>
    [pbr::OriginalName("MODULE_CLIENT_ANDROID")] ModuleClientAndroid = 10003,
    /// <summary>
    /// ios
    /// </summary>
    [pbr::OriginalName("MODULE_CLIENT_IOS")] ModuleClientIos = 10004,
    /// <summary>
    /// 服务端终端
    /// </summary>
    [pbr::OriginalName("MODULE_SERVER")] ModuleServer = 20000,
    /// <summary>
    /// av
    /// </summary>
    [pbr::OriginalName("MODULE_AV")] ModuleAv = 30000,
    /// <summary>
    /// xmagic sdk
    /// </summary>
    [pbr::OriginalName("MODULE_XMAGICSDK")] ModuleXmagicsdk = 40000,
    /// <summary>
    /// 大模型
    /// </summary>
    [pbr::OriginalName("MODULE_XMAGIC_SDK_AI")] ModuleXmagicSdkAi = 40001,
    /// <summary>
    /// AI滤镜
    /// </summary>
    [pbr::OriginalName("MODULE_XMAGIC_SDK_AI_FILTER")] ModuleXmagicSdkAiFilter = 40002,
    /// <summary>
    /// 混流sdk
    /// </summary>
    [pbr::OriginalName("MODULE_XMAGIC_SDK_MIXER")] ModuleXmagicSdkMixer = 40003,
    /// <summary>
    /// outcb
    /// </summary>
    [pbr::OriginalName("MODULE_XMAGIC_SDK_OUTCB")] ModuleXmagicSdkOutcb = 40004,
    /// <summary>
    /// AI
    /// </summary>
    [pbr::OriginalName("MODULE_AI")] ModuleAi = 50000,
  }

  /// <summary>上报的操作行为类型</summary>
  public enum ActionType {
    /// <summary>
    /// Zero default, which protobuf treats as not set.
    /// </summary>
    [pbr::OriginalName("ACTION_NONE")] ActionNone = 0,
    /// <summary>
    /// 开启
    /// </summary>
    [pbr::OriginalName("ACTION_START")] ActionStart = 1,
    /// <summary>
    /// 终止
    /// </summary>
    [pbr::OriginalName("ACTION_STOP")] ActionStop = 2,
    /// <summary>
    /// 处理任务
    /// </summary>
    [pbr::OriginalName("ACTION_PUSH_TASK")] ActionPushTask = 3,
    /// <summary>
    /// 登录
    /// </summary>
    [pbr::OriginalName("ACTION_LOGIN")] ActionLogin = 4,
    /// <summary>
    /// 登出
    /// </summary>
    [pbr::OriginalName("ACTION_LOGOUT")] ActionLogout = 5,
  }

  /// <summary>服务器类型</summary>
  public enum ServiceType {
    /// <summary>
    /// 控制台
    /// </summary>
    [pbr::OriginalName("SERVICE_NONE")] ServiceNone = 0,
    /// <summary>
   /// xproject
    /// </summary>
    [pbr::OriginalName("SERVICE_XPROJECT")] ServiceXproject = 10000,
    /// <summary>
    /// lx
    /// </summary>
    [pbr::OriginalName("SERVICE_LX")] ServiceLx = 20000,
  }

  /// <summary>事件严重激烈程度类型,参考rfc5424</summary>
  public enum SeverityType {
    /// <summary>
    /// Zero means not set; lower values below it are more severe.
    /// </summary>
    [pbr::OriginalName("SEVERITY_NONE")] SeverityNone = 0,
    [pbr::OriginalName("SEVERITY_DISASTER")] SeverityDisaster = 1,
    [pbr::OriginalName("SEVERITY_CRITICAL")] SeverityCritical = 2,
    [pbr::OriginalName("SEVERITY_WARNING")] SeverityWarning = 3,
    [pbr::OriginalName("SEVERITY_INFO")] SeverityInfo = 4,
  }

  #endregion

}

#endregion Designer generated code
