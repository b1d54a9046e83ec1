/*
 * Exception raised when CoreSettings cannot load from the storage path.
 */
using System;

namespace LibCore
{
	public class SettingLoadFailed : Exception
	{
		private string _path;

		/// <summary>
		/// The path is kept in a private field and not passed to the base constructor, so it does
		/// not appear in Message.
		/// </summary>
		public SettingLoadFailed(string path)
		{
			_path = path;
		}
	}
}
