/*
 * Declares an internal lookup that resolves a host name asynchronously into a NetworkResult
 * carrying HostData.
 */
using System.Threading.Tasks;

namespace LibCore.Network
{
    /// <summary>
    /// 这个只是lib层使用，由需要的地方（NetworkManager）对service进行包装后调用，业务层不用调用
    /// </summary>
    interface IHttpDNS
    {
        Task<NetworkResult<HostData>> GetIp(string host);
    }
}
