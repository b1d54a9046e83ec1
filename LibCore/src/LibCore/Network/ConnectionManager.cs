/*
 * Holds one process-wide ITransporterManager; null is refused, and token checks do nothing until a
 * manager is set.
 */
namespace LibCore.Network
{
	/// <summary>
	/// 传输管理器，统一管理并提供网络调用的传输通道
	/// </summary>
	public class ConnectionManager
	{
		public static ConnectionManager Instance { get; } = new ConnectionManager();

		private ConnectionManager()
		{
		}

		ITransporterManager _TransporterManager;

		public ITransporterManager TransporterManager
		{
			get { return _TransporterManager; }
		}

		/// <summary>
		/// 设置传输器管理类
		/// </summary>
		/// <param name="transporterMgr"></param>
		/// <returns></returns>
		public bool SetTransporterManager(ITransporterManager transporterMgr)
		{
			// A null argument returns false and leaves any earlier manager in place.
			if (transporterMgr == null)
				return false;
			_TransporterManager = transporterMgr;
			return true;
		}

		public void VerifyAuthorization(string token)
		{
			// Before a manager is set, the token is dropped silently.
			_TransporterManager?.VerifyAuthorization(token);
		}
	}
}
