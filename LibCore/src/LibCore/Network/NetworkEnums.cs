/*
 * Declares the error categories a NetworkResult can carry, the Mars connection states and the
 * speed-test outcomes.
 */
using Google.Protobuf;

namespace LibCore.Network
{
    /// <summary>
    /// The parsers use ERROR_NETWORK for transport failures, ERROR_BIZ for a nonzero envelope Ret,
    /// and ERROR_DECODE_DATA when the body cannot become TResponse.
    /// </summary>
    public enum ErrorType
    {
        ERROR_NETWORK,
        ERROR_BIZ,
        ERROR_DECODE_DATA,
    }

    public enum MarsNetStatus
    {
        kNetworkUnkown = -1,
        kNetworkUnavailable = 0,
        kGateWayFailed = 1,
        kServerFailed = 2,
        kConnecting = 3,
        kConnected = 4,
        kServerDown = 5,
    };

    public enum TestResult
    {
        NONE = -1,//空 未测速
        SUCESS = 0,//没问题
        TESTING = 1,//在测速
        FAILED = 2,//测速失败了
    };
}
