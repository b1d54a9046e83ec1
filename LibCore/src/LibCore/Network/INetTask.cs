/*
 * Extends the connection parameters with what a transporter needs to send one request. That covers
 * the method, headers, query parameters, the path, command id and channel, the body, whether a
 * session key is needed, and a parser for the raw reply.
 */
using LibCore.Network.Parser;
using System.Collections.Generic;

namespace LibCore.Network
{
    public interface INetTask : INetParams
    {
        Method GetMethod();
        IDictionary<string, string> GetHeaders();
        IDictionary<string, string> GetParams();
        /// <summary>
        /// T is the raw reply type the transporter holds; MarsTransporter asks for a parser over
        /// MarsTaskWrapper.
        /// </summary>
        IParser<T> GetParser<T>();
        string GetCgiPath();
        int GetCmdID();
        int GetChannel();

        /// <summary>
        /// 返回请求body(http方式请求无效)
        /// </summary>
        /// <returns></returns>
        byte[] GetRequestBody();

        /// <summary>
        /// 该请求是否需要带上sessionkey
        /// </summary>
        /// <returns>true:带上sessionkey， false:不带sessionkey</returns>
        bool NeedAuthed();
    }
}
