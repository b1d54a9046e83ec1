namespace LibCore.Network
{
    /// <summary>
    /// 网络传输管理类， 主要用于：1， netTask 转为 具体得传输者 2， 强制切换网络方式(mars <=> http, mars <=> 模拟器) 3. mars http代理类， 屏蔽mars http的差异
    /// </summary>
    public interface ITransporterManager
    {
        /// <summary>
        /// 根据任务获取传输实例
        /// </summary>
        /// <param name="netTask"></param>
        /// <returns></returns>
        ITransporter GetTransporter(INetTask netTask);

        /// <summary>
        /// 需要立刻刷新mars token
        /// </summary>
        void VerifyAuthorization(string token);

        /// <summary>
        /// 账号登出，所有业务都不调了，并且清理持有的资源
        /// </summary>
        void Disconnect();
    }
}
