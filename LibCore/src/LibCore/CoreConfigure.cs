/*
 * Applies configuration for the run environment that CoreValue resolves: the provider's
 * InitDefault is called before InitEnv receives that environment.
 */
using System;

namespace LibCore
{
	public class CoreConfigure
	{
		public static void Init(IConfigProvider configProvider)
		{
			Console.WriteLine("CoreConfigure :" + CoreValue.Instance.RunEnv.ToString());
			CoreUtils.Log.L.info("CoreConfigure", "CoreConfigure :"
					+ CoreValue.Instance.RunEnv.ToString());

			configProvider.InitDefault();

			//读取Settings.Env
			configProvider.InitEnv(CoreValue.Instance.RunEnv);
		}
	}
}
