/*
 * Reads an HTTP reply as text, marks success only for status 200, then passes the text to
 * ConvertToResponse whatever the status. The base conversion sets Response only when TResponse is
 * string; subclasses override it to decode other types. An exception while reading or converting
 * becomes a decode error.
 */
using System;
using System.Net;
using System.Net.Http;

namespace LibCore.Network.Parser
{
    public class ParseHttpRspForString : IParser<HttpResponseMessage>
    {
        /// <summary>
        /// The body is already buffered when the transporter calls this, so it is read
        /// synchronously and the result is filled when this returns.
        /// </summary>
        public void ParseResponse<TResponse>(NetworkResult<TResponse> networkResult, HttpResponseMessage result)
        {
            try
            {
                // .Result blocks until the text is read; a read failure surfaces as an exception
                // caught below.
                string data = result.Content.ReadAsStringAsync().Result;
                if (result.StatusCode.Equals(HttpStatusCode.OK))
                {
                    networkResult.IsSuccess = true;
                }
                else
                {
                    // The code here is 0, not the HTTP status, so callers cannot tell a 404 from a
                    // 500.
                    networkResult.Error = new NetworkError(ErrorType.ERROR_NETWORK, 0);
                    networkResult.IsSuccess = false;
                }
                // Runs for failed statuses too, so Response may hold an error page's text while
                // IsSuccess is false.
                ConvertToResponse(networkResult, data);
            }
            catch (Exception ex)
            {
                Log.L.error(this, $"ParseResponse failed. Exception={ex} result={result}");
                networkResult.IsSuccess = false;
                networkResult.Error = new NetworkError(ErrorType.ERROR_DECODE_DATA, NetworkError.ERROR_CODE_UNKNOWED);
            }
        }

        public void ParseResponseFromSvc<TResponse>(NetworkResult<TResponse> networkResult, bool IsSuccess, byte[] InBuffer, int ErrorCode)
        {

        }

        protected virtual void ConvertToResponse<TResponse>(NetworkResult<TResponse> networkResult, string content)
        {
            // For any other TResponse, Response is left unset.
            if (typeof(TResponse).Equals(typeof(string)))
            {
                networkResult.Response = (TResponse)Convert.ChangeType(content, typeof(TResponse));
            }
        }
    }
}
