/*
 * Static startup entry point. Init resolves configuration and stores the loader, and Start asks
 * that loader to register services, then modules. InitLog sends CoreUtils log output into an NLog
 * file. Init must run before Start. InitLog reads AppLogPath, which is built from
 * CoreValue.TempFilePath, so that path must be set first.
 */
using System;
using System.Diagnostics;
using System.IO;
using CoreUtils;
using System.Windows;
using System.Threading.Tasks;

using Log = CoreUtils.Log;
using NLog;
using LibCore.AI;

namespace LibCore
{
	public class Core
	{
		/// <summary>
		/// Set by Init; Start calls into it directly, so calling Start before Init throws a
		/// NullReferenceException.
		/// </summary>
		static ICoreLoader mLoader;
		static NLog.Logger mNLogger;

		public static void Init(IConfigProvider configProvider, ICoreLoader loader)
		{
			//1.初始化配置读取(eg. host 出包时，test host->product host)
			CoreConfigure.Init(configProvider);
			Log.L.info("Core.Init Start init Service Center.");
			//3. 加载各工具类
			mLoader = loader;
			Log.L.info("Core", "App init, {0}", new Object[] { CoreValue.Instance.Version });
		}

		public static void Start()
		{
			mLoader.RegisterService();
			mLoader.RegisterModule();
		}

		public static void Deinit()
		{
			Log.L.info("Core", "App Service And Module Deinit success");
		}

		public static void InitLog(bool isWriteLogToDebugView = false)
		{
			InitNlog();
			// Each call adds another handler, so calling InitLog twice writes every message twice.
			Log.L.sWriteLog += LogByLevel;
			Log.L.sSyncFlushLog += SyncFlushLogToFile;

			Log.L.IsWriteLogToDebugView = isWriteLogToDebugView;

			if (CoreValue.Instance.IsTestEnv())
			{
				Log.L.setLogLevel(Log.LogLevel.LL_DEBUG);
			}
		}

		private static void InitNlog()
		{
			string dirName = CoreValue.Instance.AppLogPath;
			Log.L.info("SetLogPath " + dirName);
			// The name is LiveTool_<process id>_<yyyy-MM-dd>.log and is built once, so concurrent
			// processes write separate files and the date is fixed at startup.
			string logFilename = string.Format(@"LiveTool_{0}_{1}.log", Process.GetCurrentProcess().Id, DateTime.Now.ToString("yyyy-MM-dd"));

			var nlogConfig = new NLog.Config.LoggingConfiguration();

			var logfile = new NLog.Targets.FileTarget("logfile")
			{
				FileName = Path.Combine(dirName, logFilename)
			};

			// Only Info through Fatal reach the file, so the Debug calls LogByLevel makes for
			// LL_DEBUG and LL_VERBOSE are dropped here.
			nlogConfig.AddRule(NLog.LogLevel.Info, NLog.LogLevel.Fatal, logfile, "*");
			
			NLog.LogManager.Configuration = nlogConfig;
			
			mNLogger = LogManager.GetCurrentClassLogger();
		}

		static void LogByLevel(Log.LogLevel lvl, string msg)
		{
			switch(lvl)
			{
				case Log.LogLevel.LL_ERROR:
					mNLogger.Error(msg);
					break;
				case Log.LogLevel.LL_INFO:
					mNLogger.Info(msg);
					break;
				case Log.LogLevel.LL_WARN:
					mNLogger.Warn(msg);
					break;
				case Log.LogLevel.LL_DEBUG:
				case Log.LogLevel.LL_VERBOSE:
					mNLogger.Debug(msg);
					break;
			}
		}

		static void SyncFlushLogToFile()
		{
		}

		public static async Task<bool> InitModel()
		{
			return await ModelManager.Instance.GetModelKeyAsync("pc_meta_01");
		}
	}
}
