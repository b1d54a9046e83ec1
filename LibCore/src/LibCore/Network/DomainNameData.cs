    namespace LibCore.Network
    {
	/// <summary>
	/// DomainNameData
	/// </summary>
	public class DomainNameData
	{
		/// <summary>
		/// 域名
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// 失败次数
		/// </summary>
		public int FailedCount;
		/// <summary>
		/// Tracks one domain's health for failover; FailedCount counts failures against it.
		/// </summary>
		public bool IsAlive;

		public DomainNameData(string name)
		{
			this.Name = name;
		}
	}
}
