/*
 * Declares the startup contracts: a loader that registers services and modules, a configuration
 * provider that takes defaults or per-environment settings, and the environment values.
 */
namespace LibCore
{
    public interface ICoreLoader
    {
        void RegisterService(); 
        void RegisterModule(); 
    }

    public interface IConfigProvider
    {
        void InitDefault();
        void InitEnv(RunEnv runEnv);
    }

    /// <summary>
    /// 运行的环境，外部环境，开始的时候设置一次，其它地方只能通过get获取
    /// </summary>
    public enum RunEnv
    {
        Debug = 0,
        Test = 1,
        Product = 2
    }
}
