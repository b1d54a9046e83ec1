/*
 * Static facade over the Mars runtime. Init registers the callback, creates the runtime in
 * background state and sets PRODUCT_ID as the client version. Connect takes long-link host and
 * port, the short-link port and optional backup IPs from NetworkConfigure, then switches to
 * foreground and asks for the long link. DisConnect and Deinit both clear IsLoginAuthed; Deinit
 * also flushes and closes the log appender before destroying the runtime.
 */
using mars;

namespace LibCore.Network
{
    public static class MarsService
    {
        /// <summary>
        /// Cleared by DisConnect and Deinit; nothing here sets it to true.
        /// </summary>
        public static bool IsLoginAuthed { get; set; } = false;
        /// <summary>
        /// Read only in Init, so a change must happen before Init to take effect.
        /// </summary>
        public static uint PRODUCT_ID = 200;

        public static void Init()
        {
            Log.L.info("MarsService start init Mars Service.");
            MarsRuntimeComponent.Init(new MarsCallback());
            MarsRuntimeComponent.OnCreate();
            MarsRuntimeComponent.OnForeground(false);
            StnComponent.SetClientVersion(PRODUCT_ID);
        }

        //初始化 日志组件
        public static void InitLogComponent(string appName)
        {
            string externalPath = CoreValue.Instance.AppLogPath;
            Log.L.info("SetLogPath " + externalPath);
            // The process id keeps concurrent processes in separate log files, e.g. appName "App"
            // in process 1234 gives "App_1234".
            var prexName = $"{appName}_{System.Diagnostics.Process.GetCurrentProcess().Id}";

            bool isOpen = LogComponent.AppenderOpen(TAppenderModeRuntime.AppednerSync,
            	externalPath, prexName);

            Log.L.info ("LogComponent open log Success=" + isOpen);

            LogComponent.SetLogLevel (TLogLevelRuntime.KLevelInfo);

            // Writes one info line right after opening so the log file shows the component is
            // working.
            LogComponent.LogWrite (TLogLevelRuntime.KLevelInfo, "MarsService Init", "", "", 0, 0, 0, 0, "test log");
        }


        public static void Connect()
        {
            Log.L.info("MarsService.Connect");

            StnComponent.SetLonglinkSvrAddr(NetworkConfigure.LongHost
					, new ushort[]{ NetworkConfigure.LongPort});
            
			// Only the short-link port is passed here.
			StnComponent.SetShortlinkSvrAddr(NetworkConfigure.ShortPort);

			// Backup IPs are attached to LongHost only when a list was set.
			if (NetworkConfigure.LongHostBackup != null) 
			{
                StnComponent.SetBackupIPs (NetworkConfigure.LongHost, NetworkConfigure.LongHostBackup);
			}

            MarsRuntimeComponent.OnForeground(true);
            StnComponent.MakesureLonglinkConnected();
		}

		public static void DisConnect()
		{
            IsLoginAuthed = false;
            MarsRuntimeComponent.OnForeground(false);
            StnComponent.Reset();
		}

        private static bool LongLinkIsConnected()
        {
            return StnComponent.LongLinkIsConnected();
        }

		public static void Deinit()
		{
            IsLoginAuthed = false;
            // Flushing before closing keeps buffered log lines.
            LogComponent.AppenderFlushSync();
            LogComponent.AppenderClose();
            MarsRuntimeComponent.OnDestroy();
        }
    }
}
