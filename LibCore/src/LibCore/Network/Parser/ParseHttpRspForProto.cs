/*
 * Parses a raw HTTP body, with no envelope, as a protobuf message. Only status 200 counts: the
 * body is merged into a new TResponse, and a merge failure becomes a decode error. Any other
 * status becomes a network error with an unknown code. ParseResponseFromSvc does nothing here.
 */
using System;
using System.Net;
using System.Net.Http;
using Google.Protobuf;

namespace LibCore.Network.Parser
{
    public class ParseHttpRspForProto : IParser<HttpResponseMessage>
    {
        const string TAG = "ParseHttpRspForbytes";

        /// <summary>
        /// The body is already buffered when the transporter calls this, so the result is filled
        /// when this method returns.
        /// </summary>
        public void ParseResponse<TResponse>(NetworkResult<TResponse> networkResult, HttpResponseMessage result)
        {
            // The body is read before the status check and .Result blocks until it arrives; a
            // failed read throws out of this method.
            byte[] data = result.Content.ReadAsByteArrayAsync().Result;

            networkResult.IsSuccess = false;
            // Only exactly 200 passes. A 204, for example, takes the network-error branch.
            if (result.StatusCode.Equals(HttpStatusCode.OK))
            {
                try
                {
                    // Needs a public parameterless constructor; a TResponse that is not an
                    // IMessage fails at the cast and ends in the catch.
                    TResponse Response = Activator.CreateInstance<TResponse>();
                    ((Google.Protobuf.IMessage)Response).MergeFrom(data);
                    networkResult.Response = Response;
                    networkResult.IsSuccess = true;
                }
                catch (Exception ex)
                {
                    Log.L.error(TAG, "ParseResponse error" + ex);
                    networkResult.Error = new NetworkError(ErrorType.ERROR_DECODE_DATA, NetworkError.ERROR_CODE_UNKNOWED);
                }
            }
            else
            {
                networkResult.Error = new NetworkError(ErrorType.ERROR_NETWORK, NetworkError.ERROR_CODE_UNKNOWED);
            }
        }

        public void ParseResponseFromSvc<TResponse>(NetworkResult<TResponse> networkResult, bool IsSuccess, byte[] InBuffer, int ErrorCode)
        {

        }
    }
}
