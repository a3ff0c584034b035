/*
 * Holds static settings: a debug flag that picks one of two localized strings as the base URL, and
 * four result codes from 0 to 3. GetPath returns a record's FilePath.
 */
using LocalizedStrings;

namespace Config
{
	class AppConfig
	{
		public static bool IsDebug;

		public static readonly string BaseUrl;

		public static readonly int CodeSuccess;

		public static readonly int CodeInstalled;

		public static readonly int CodeNotInstalled;

		public static readonly int CodeOther;

		static AppConfig()
		{
			AppConfig.IsDebug = false;
			// IsDebug is set just before this line, so this choice sees false. Changing IsDebug
			// later does not change BaseUrl.
			AppConfig.BaseUrl = (AppConfig.IsDebug ? Messages.Get(1276) : Messages.Get(1166));
			AppConfig.CodeSuccess = 0;
			AppConfig.CodeInstalled = 1;
			AppConfig.CodeNotInstalled = 2;
			AppConfig.CodeOther = 3;
		}

		public static string GetPath(SoftwareUpdate.SoftwareRecord record)
		{
			return record.FilePath;
		}
	}
}
