/*
 * Decodes an HTTP reply body as JSON into TResponse on top of the string parser, which sets
 * success from the status code first. A null decode result or an exception overrides that with a
 * decode error, even for status 200.
 */
using System;

using CoreUtils.Utils;

namespace LibCore.Network.Parser
{
    class ParseHttpRspForJson : ParseHttpRspForString
    {
        const string TAG = "ParseHttpRspForJson";

        protected override void ConvertToResponse<TResponse>(NetworkResult<TResponse> networkResult, string content)
        {
            try
            {
                // The body is decoded even after a non-200 status, so Response may be set while
                // IsSuccess stays false.
                networkResult.Response = JsonUtils.DecodeObj<TResponse>(content);
                if (null == networkResult.Response)
                {
                    // 解析时发生了异常
                    MarkError<TResponse>(networkResult);
                }
            }
            catch (Exception e)
            {
                // 解析时发生了异常
                MarkError<TResponse>(networkResult);
                Log.L.error(TAG, "ConvertToResponse error:" + e.Message);
            }
        }

        private void MarkError<TResponse>(NetworkResult<TResponse> networkResult)
        {
            networkResult.IsSuccess = false;
            networkResult.Error = new NetworkError(ErrorType.ERROR_DECODE_DATA, NetworkError.ERROR_CODE_UNKNOWED);
        }
    }
}
