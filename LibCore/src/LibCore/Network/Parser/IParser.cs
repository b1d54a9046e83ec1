/*
 * Fills a NetworkResult either from a transport-specific raw reply of type T or from a success
 * flag, reply bytes and an error code.
 */
namespace LibCore.Network.Parser
{
    public interface IParser<T>
    {
        void ParseResponse<TResponse>(NetworkResult<TResponse> networkResult, T result);
        void ParseResponseFromSvc<TResponse>(NetworkResult<TResponse> networkResult, bool IsSuccess, byte[] InBuffer, int ErrorCode);
    }
}
