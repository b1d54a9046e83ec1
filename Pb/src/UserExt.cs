/*
 * Builds the reflection descriptor for a protobuf schema from embedded base64 data when
 * UserExtReflection is first used. It registers LoginRes, with properties Appid, Appkey, AppUserId
 * and AccessToken, against the second of two message slots by position. The first slot gets null
 * and has no generated class.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

/// <summary>Holder for reflection information generated from user_ext.proto</summary>
public static partial class UserExtReflection {

  #region Descriptor
  /// <summary>File descriptor for user_ext.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    // Reading this property runs the static constructor first, so the descriptor is set by then.
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  static UserExtReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Cg51c2VyX2V4dC5wcm90bxICcGIiCQoHVW51c2VkMCJUCghMb2dpblJlcxIN",
          "CgVhcHBpZBgBIAEoAxIOCgZhcHBrZXkYAiABKAkSEwoLYXBwX3VzZXJfaWQY",
          "AyABKAkSFAoMYWNjZXNzX3Rva2VuGAQgASgJYgZwcm90bzM="));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          null,
          new pbr::GeneratedClrTypeInfo(typeof(global::Pb.LoginRes), global::Pb.LoginRes.Parser, new[]{ "Appid", "Appkey", "AppUserId", "AccessToken" }, null, null, null, null)
        }));
  }
  #endregion

}

}

#endregion Designer generated code
