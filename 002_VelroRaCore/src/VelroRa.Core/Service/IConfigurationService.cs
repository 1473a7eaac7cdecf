/*
 * Access to installation facts and settings: base directory, version string and build number, help
 * and update links, typed user settings keyed by UserSetting, and session settings keyed by
 * string.
 */
namespace VelroRa.Core.Service {
	
	
	public interface IConfigurationService {
		string GetBaseDirectory();
		
		string GetCurrentVersion();
		
		int GetCurrentBuildVersion();

		void SaveUserSetting( UserSetting setting, bool value );
		void SaveUserSetting( UserSetting setting, string value );
		void SaveUserSetting( UserSetting setting, int value );
		void SaveUserSetting( UserSetting setting, string[] value );
		/// <summary>
		/// Persisting is a separate call from the SaveUserSetting overloads, which each take one
		/// value type: bool, string, int or string array.
		/// </summary>
		void PersistSettings();
		
		bool GetBoolUserSetting( UserSetting setting );
		/// <summary>
		/// Each typed getter comes in a form with an explicit default beside one without; the
		/// string array getter has only the plain form.
		/// </summary>
		bool GetBoolUserSetting( UserSetting setting, bool defaultValue );
		
		string GetStringUserSetting( UserSetting setting );
		string GetStringUserSetting( UserSetting setting, string defaultValue );
		string[] GetStringArrayUserSetting( UserSetting setting );
		
		int GetIntUserSetting( UserSetting setting );
		int GetIntUserSetting( UserSetting setting, int defaultValue );

		string GetHelpLink();
		string[] GetUpdateLinks();
		
		
		/// <summary>
		/// Session settings take a free string key and require a default on read, unlike user
		/// settings.
		/// </summary>
		bool GetBoolSessionSetting(string key, bool defaultValue);
		void SetBoolSessionSetting(string key, bool value);
	}
}
