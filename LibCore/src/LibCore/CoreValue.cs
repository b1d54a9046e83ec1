/*
 * Process-wide singleton of runtime values. Its constructor creates the AppData storage folder,
 * loads CoreSettings from it, and fixes the device id and channel name. Other values come from
 * setters, and InitTempFilePath must run before AppLogPath is used. Persisted flags and ids live
 * in the global CoreSettings, and a per-user settings object is opened lazily once UserID is set.
 */
using System;
using System.IO;
using System.Reflection;
using CoreUtils.Utils;
using CoreUtils;

using Log = CoreUtils.Log;
using System.Diagnostics;

namespace LibCore
{
	public class CoreValue
	{
		public string SYS_SETTING_INI = "SysSetting.ini";
		public string ModelVersion { get; set; } = "1.0.0";

		private string _DotNetVer = DeviceUtils.GetDonetFrameworkVersion();
		const string APP_STORAGE_PATH = "LiveTool";
		const string SET_KEY_RUNENV = "LibCore.RunEnv";
		const string SET_KEY_DEVICE_ID = "LibCore.DeviceId";
		const string SET_KEY_ENABLE_HARDWARE_ACCERATE = "LibCore.EnableHardwareAccerate";

		const string APP_TEMP_PATH = "LiveToolFiles";

		/// <summary>
		/// Built on first access to Instance; if the constructor rethrows, that access fails with a
		/// TypeInitializationException, and so does every later access.
		/// </summary>
		static readonly CoreValue instance = new CoreValue();
		CoreSettings coreSettings;
		CoreSettings _userSettings;
		string mDeviceId = null;
		string _version = null;

		public int UseHttpDns;

		public static CoreValue Instance
		{
			get { return instance; }
		}

		private CoreValue()
		{
			Console.WriteLine("CoreValue Construct start AppStoragePath=" + AppStoragePath);
			Log.L.info("CoreValue Construct start");

			if (!Directory.Exists(AppStoragePath))
			{
				Directory.CreateDirectory(AppStoragePath);
			}

			try
			{
				// A false return is turned into SettingLoadFailed, so both failure paths go
				// through the same log-and-rethrow catch below.
				if (!CoreSettings.Load(AppStoragePath))
				{
					Console.WriteLine("CoreSettings.Load failed.");
					throw new SettingLoadFailed(AppStoragePath);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("CoreValue CoreSetting load failed. ex=" + ex.ToString());
				Log.L.error("CoreValue CoreSetting load failed. ex=" + ex.ToString());
				throw;
			}
			// An empty name gives the global settings; UserSettings passes the user id instead.
			coreSettings = CoreSettings.Create("");

			//Init Mode
			Console.WriteLine($"Read Env Config from Settings.Env={(RunEnv)coreSettings.GetIntValue(SET_KEY_RUNENV, (int)RunEnv.Debug)}");

			GenDeviceId();

			ChannelName = GetChannelName();

			Log.L.info("CoreValue Construct done");
		}

		public CoreSettings CoreSettings { get { return coreSettings; } }
		public string TempFilePath { get; set; }

		public CoreSettings UserSettings
		{
			get
			{
				// Without a user id the global settings are returned. Otherwise one per-user
				// object is created and cached, and that cache stays in place even if UserID later
				// changes.
				if (string.IsNullOrEmpty(UserID))
				{
					return coreSettings;
				}
				else
				{
					if (_userSettings == null)
					{
						_userSettings = CoreSettings.Create(UserID);
					}
					return _userSettings;
				}
			}
		}

		public string AppKey { get; set; }

		public string APPID { get; set; }


		public RunEnv RunEnv
		{
			get
			{
				// IsDebuggable is always false, so only IsSnapshot decides. Outside a snapshot the
				// stored value is ignored and Product is returned, even after the setter has
				// written another value.
				if (IsTestEnv())
					return (RunEnv)coreSettings.GetIntValue(SET_KEY_RUNENV, (int)RunEnv.Test);
				else
					return RunEnv.Product;
			}
			set
			{
				coreSettings.SetIntValue(SET_KEY_RUNENV, (int)value);
			}
		}

		/// <summary>
		/// 运行环境字符串 跟宝典保持一致
		/// US BuildFlavor=product|beta|alpha
		/// </summary>
		public string RunEnvString
		{
			get
			{
				// The resulting string is sent as the "env" header by DataFunction; a value
				// outside the three cases gives "".
				switch (RunEnv)
				{
					case RunEnv.Debug:
						return "alpha";
					case RunEnv.Test:
						return "beta";
					case RunEnv.Product:
						return "product";
					default:
						return "";
				}
			}
		}

		public Assembly BootAssembly { get; set; }

		public string Version
		{
			get
			{
				return _version;
			}
			set
			{
				_version = value;

				//拆解出 VersionName 跟 VersionCode
				try
				{
					string[] _vArr = _version.Split('.');
					VersionName = string.Format("{0}.{1}.{2}", _vArr[0], _vArr[1], _vArr[2]);
					VersionCode = int.Parse(_vArr[3]);
				}
				catch (Exception e)
				{
					CoreUtils.CoreUtils.crashIfDebug(e, "Init Version Error");
				}
			}
		}

		public string VersionName { get; internal set; }

		public int VersionCode { get; internal set; }

		public string ChannelName { get; }


		public bool IsTestEnv()
		{
			Console.WriteLine($"IsSnapshot={IsSnapshot} IsDebuggable={IsDebuggable}");
			return IsSnapshot || IsDebuggable;
		}

		public bool IsSnapshot { get; set; }

		public bool IsDebuggable
		{
			get { return false; }
		}

		public string DeviceId
		{
			get
			{
				return mDeviceId;
			}
		}

		void GenDeviceId()
		{
			// The id is stored once and reused on later runs. The fallback order is the saved
			// value, then the MAC address, then a fresh GUID.
			string _savedId = coreSettings.GetStringValue(SET_KEY_DEVICE_ID, "");
			if (string.IsNullOrEmpty(_savedId))
			{
				_savedId = DeviceUtils.GetMacAddress();
				if (string.IsNullOrEmpty(_savedId))
				{
					_savedId = System.Guid.NewGuid().ToString();
				}
				coreSettings.SetStringValue(SET_KEY_DEVICE_ID, _savedId);
			}

			mDeviceId = _savedId;
		}

		const string _ChannelNameFileName = "PubChannel.txt";
		private string GetChannelNameFilePath()
		{
			// PubChannel.txt must sit beside the executing assembly, not in the working directory.
			return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), _ChannelNameFileName);
		}

		private string GetChannelName()
		{
			try
			{
				using var _reader = new StreamReader(GetChannelNameFilePath(), System.Text.Encoding.UTF8);
				// Only "\r\n" pairs and spaces are removed: " abc \r\n" becomes "abc", but a lone
				// "\n" or a tab stays. A missing or unreadable file is logged and yields "".
				return _reader.ReadToEnd().Replace("\r\n", "").Replace(" ", "");
			}
			catch (Exception ex)
			{
				Log.L.error($"GetChannelName failed. Ex={ex}");
			}
			return "";
		}

		public string UserID { get; set; }

		public string AppStoragePath
		{
			get
			{
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), APP_STORAGE_PATH);
			}
		}

		public string AppLogPath
		{
			get
			{
				// Path.Combine throws on a null TempFilePath, so InitTempFilePath must have run
				// first.
				return Path.Combine(TempFilePath, "log");
			}
		}

		/// <summary>
		/// 使用截图时的临时图片目录
		/// </summary>
		public string AppTempImagePath
		{
			get
			{
				// This sits directly under AppData, beside the LiveTool folder rather than inside
				// it.
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "tempimage");
			}
		}

		public bool IsEnableHardwareAccerate
		{
			get
			{
				string flagFile = Path.Combine(AppStoragePath, "DisableHardwareAccerate");
				// The flag file overrides the setting, so while it exists the getter returns false
				// whatever the setter stored.
				if (File.Exists(flagFile))
				{
					return false;
				}

				return coreSettings.GetBoolValue(SET_KEY_ENABLE_HARDWARE_ACCERATE, true);
			}
			set
			{
				coreSettings.SetBoolValue(SET_KEY_ENABLE_HARDWARE_ACCERATE, value);
			}
		}

		string GetTempFilePath()
		{
			string tempFilePath = "";
			string tempFileTargetDriver = FileUtils.GetTempFileTargetDriver();
			// An empty drive result falls back to the storage folder; otherwise LiveToolFiles is
			// placed on that drive.
			if (string.IsNullOrEmpty(tempFileTargetDriver))
			{
				tempFilePath = this.AppStoragePath;
			}
			else
			{
				tempFilePath = Path.Combine(tempFileTargetDriver, APP_TEMP_PATH);
			}
			Debugger.Log(0, null, tempFilePath == null ? "" : tempFilePath);
			return tempFilePath;
		}


		public void InitTempFilePath()
		{
			string tempFiles = SysSettingIni.getInstance().ReadString(IniFile.SYSTEM, IniFile.TEMP_FILES);
			// A blank entry or a missing directory causes a new path to be chosen and written back
			// to the ini. The chosen directory is not created here.
			if (string.IsNullOrEmpty(tempFiles) || !Directory.Exists(tempFiles))
			{
				tempFiles = GetTempFilePath();
				Debugger.Log(0, null, tempFiles == null ? "" : tempFiles);
				TempFilePath = tempFiles;
				SysSettingIni.getInstance().WriteString(IniFile.SYSTEM, IniFile.TEMP_FILES, tempFiles);
				Debugger.Log(0, null, "写入缓存目录");
			}
			else
			{
				TempFilePath = tempFiles;
			}
			Debugger.Log(0, null, "TempFilePath:" + TempFilePath);
		}

		public string DotNetVer => _DotNetVer;

		public string GetModelKey => LibCore.AI.ModelManager.Instance.CurrentKey;
	}
}
