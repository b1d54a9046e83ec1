/*
 * Parses replies wrapped in a Pb.RPCOutput envelope into a protobuf response. The shared base
 * method checks transport success, then the envelope's Ret, then merges the inner Rsp bytes into a
 * new TResponse. Each failure leaves IsSuccess false with a network, business or decode error. One
 * subclass feeds it a MarsTaskWrapper's stored bytes and error code; the other feeds it an
 * HttpResponseMessage's body and status code.
 */
using LibCore.Network.Mars;
using System.Net.Http;
using Google.Protobuf;

namespace LibCore.Network.Parser
{
    abstract class ParseByteForUnipacketBase<T> : IParser<T>
    {
        const string TAG = "ParseByteForUnipacket";

        public abstract void ParseResponse<TResponse>(NetworkResult<TResponse> networkResult, T result);

        public virtual void ParseResponseFromSvc<TResponse>(NetworkResult<TResponse> networkResult, bool IsSuccess, byte[] InBuffer, int ErrorCode)
        {
        }

        protected void ParseToUnipacket<TResponse>(bool isSuccess, byte[] data, int errorCode, NetworkResult<TResponse> networkResult)
        {
            // IsSuccess is cleared first, so every path except full success leaves it false.
            networkResult.IsSuccess = false;
            if(isSuccess)
            {
                // ParseFrom sits outside the try, so an envelope that fails to parse propagates to
                // the caller instead of becoming a decode error.
                Pb.RPCOutput rpcOutput = Pb.RPCOutput.Parser.ParseFrom(data); 
                // Ret 0 means the call succeeded. Any other value, such as 1001, becomes a
                // business error that carries Ret and Desc.
                if (0 == rpcOutput.Ret)
                {
                    try
                    {
                        // MergeFrom 和 Parsefrom 重复调用没有问题，都会重新复制
                        TResponse Rsp = System.Activator.CreateInstance<TResponse>();
                        ((Google.Protobuf.IMessage)Rsp).MergeFrom(rpcOutput.Rsp);
                        networkResult.Response = Rsp;
                        // The envelope's Opt is handed to the caller unchanged as ExtParams.
                        networkResult.ExtParams = rpcOutput.Opt;
                        networkResult.IsSuccess = true;
                    }
                    catch(System.Exception ex)
                    {
                        Log.L.error(TAG, "ParseResponse error" + ex);
                        networkResult.Error = new NetworkError(ErrorType.ERROR_DECODE_DATA, NetworkError.ERROR_CODE_UNKNOWED);
                    }
                }
                else
                {
                    // 业务层面错误信息
                    networkResult.Error = new NetworkError(ErrorType.ERROR_BIZ, rpcOutput.Ret, rpcOutput.Desc);
                    return; 
                }
            }
            else
            {
                // The code is the Mars error code, or the HTTP status for the HTTP subclass, e.g.
                // 500.
                networkResult.Error = new NetworkError(ErrorType.ERROR_NETWORK, errorCode, "");
            }
        }
    }


    internal class ParseByteForUnipacketFromMars : ParseByteForUnipacketBase<MarsTaskWrapper>
    {
        public override void ParseResponse<TResponse>(NetworkResult<TResponse> networkResult, MarsTaskWrapper task)
        {
            // Reads fields set by onBuf2Resp and onCompleted, so it is only meaningful after
            // completion.
            ParseToUnipacket(task.IsSuccess, task.InBuffer, task.ErrorCode, networkResult);
        }

        public override void ParseResponseFromSvc<TResponse>(NetworkResult<TResponse> networkResult, bool IsSuccess, byte[] InBuffer, int ErrorCode)
        {
            ParseToUnipacket(IsSuccess, InBuffer, ErrorCode, networkResult);
        }
    }

    internal class ParseByteForUnipacketFromHttp : ParseByteForUnipacketBase<HttpResponseMessage>
    {
        /// <summary>
        /// The body is already buffered when the transporter calls this, so the result fields are
        /// filled when this returns.
        /// </summary>
        public override void ParseResponse<TResponse>(NetworkResult<TResponse> networkResult, HttpResponseMessage result)
        {
            // .Result blocks the calling thread until the bytes are available.
            byte[] data = result.Content.ReadAsByteArrayAsync().Result;
            // Any 2xx status counts as transport success. A 404, for example, becomes a network
            // error with code 404.
            ParseToUnipacket(result.IsSuccessStatusCode, data, (int)result.StatusCode, networkResult);
        }
    }
}
