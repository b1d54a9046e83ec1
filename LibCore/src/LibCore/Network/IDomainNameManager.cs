namespace LibCore.Network
{
    /// <summary>
    /// 域名管理接口，mars层使用
    /// </summary>
    public interface IDomainNameManager
    {
        /// <summary>
        /// 获取失败，当前的IP可能超时，失效，把从httpdns返回的列表轮询–减1
        /// </summary>
        void GetFailed();
    }
}
