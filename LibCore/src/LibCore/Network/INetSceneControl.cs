namespace LibCore.Network
{
    /// <summary>
    /// 网络任务操作对象
    /// </summary>
    public interface INetSceneControl
    {
        /// <summary>
        /// 取消网络请求
        /// </summary>
        bool doCancel();
    }
}
