/*
 * Static settings for long-link, short-link, CDN and web-stream endpoints. Both CDN setters also
 * overwrite OSS_CDN_IN_TEST_ENV_WITH_App, so whichever was assigned last decides its value.
 * BaseShortUri and HostScheme are derived on every read from IsOpenTLS, ShortHost and ShortPort.
 */
using System;

namespace LibCore.Network
{
	public class NetworkConfigure
	{
		public static string LongHost {
			get;
			set;
		}

		private static string cdn;
		private static string cdnBackUp;

		//备份ip
		public static string[] LongHostBackup {
			get;
			set;
		}

        public static ushort LongPort {
            get;
            set;
        }

		public static string ShortHost {
			get;
			set;
		}

		public static ushort ShortPort {
			get;
			set;
		}

		public static bool IsOpenTLS {
			get;
			set;
		}

		public static string CDN {
			get { return cdn; }
			set {
                cdn = value;
                if (cdn.IndexOf("https://") == -1 && cdn.IndexOf("http://") == -1)
                {
                    cdn = "https://" + cdn;
                }
                OSS_CDN_IN_TEST_ENV_WITH_App = cdn;
            }
		}

		public static string CDNBackUp {
			get { return cdnBackUp; }
			set {
				cdnBackUp = value;
				// The backup value is stored as given, with no scheme added.
				OSS_CDN_IN_TEST_ENV_WITH_App = cdnBackUp;
			}
		}

		public static string[] HttpDnsIp {
			get;
			set;
		}

		public static string OSS_CDN_IN_TEST_ENV_WITH_App { get; set; }

		public static string HostScheme {
			get {
				return IsOpenTLS ? "https://" : "http://";
			}
		}

		public static string BaseShortUri
		{
			get
			{
				return HostScheme + NetworkConfigure.ShortHost + ":" + NetworkConfigure.ShortPort;
			}
		}

		public static int Timeout
		{
			get
			{
				// Fixed value, not configurable through a setter.
				return 10000;
			}
		}

        public static string WebStreamHost { get; set; }

        public static int WebStreamPort { get; set; }
    }
}
