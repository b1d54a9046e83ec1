/// <summary>
/// cgi通道选择
/// </summary>
public enum CgiChannelType
{
    /// <summary>
    /// short
    /// </summary>
    CgiChannelType_ShortConn = 0x00000001,

    /// <summary>
    /// long
    /// </summary>
    CgiChannelType_LongConn = 0x00000002,

    /// <summary>
    /// all
    /// </summary>
    CgiChannelType_All = (CgiChannelType_ShortConn | CgiChannelType_LongConn),
};
