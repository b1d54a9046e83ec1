/*
 * Ini file named SysSetting.ini in the app storage folder, reached through one shared instance.
 */
using System.IO;
using CoreUtils.Utils;


namespace LibCore
{
	public class SysSettingIni : IniFile
	{
		public SysSettingIni()
		{
			FileName = Path.Combine(CoreValue.Instance.AppStoragePath, CoreValue.Instance.SYS_SETTING_INI);
		}

		public static new SysSettingIni getInstance()
		{
			// The new modifier hides IniFile.getInstance, so callers get the SysSettingIni
			// instance with the file name set.
			return Singleton<SysSettingIni>.getInstance();
		}
	}
}
