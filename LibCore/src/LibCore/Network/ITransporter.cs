using LibCore.Network.TaskListener;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace LibCore.Network
{
    /// <summary>
    /// Either Mars or HTTP behind one request API.
    /// </summary>
    public interface ITransporter
    {
        /// <summary>
        /// 发起网络请求
        /// </summary>
        /// <typeparam name="TResponse"></typeparam>
        /// <param name="netParams"></param>
        /// <returns></returns>
        Task<NetworkResult<TResponse>> Read<TResponse>(INetTask netParams);

        /// <summary>
        /// 设置网络返回数据回调， ps: mars的数据返回是需要特殊处理的, 其他的MarsTask已经实现了该接口，不适应的需要单独实现
        /// </summary>
        /// <param name="taskListener"></param>
        /// <returns></returns>
        bool AddTaskListener(INetTaskListener taskListener);
   }
}
