using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using VelroRa.Core;

namespace VelroRa.Core.Service.Impl.Configuration
{
    /// <summary>
    /// Configuration service
    /// </summary>
    public class ConfigurationService : IConfigurationService
    {
        /// <summary>
        /// Configuration handler
        /// </summary>
        public IConfigValueHandler ConfigValueHandler { get; set; }

        /// <summary>
        /// Setting storage for persisted settings
        /// </summary>
        public ISettingStorage PersistenSettingStorage { get; set; }

        /// <summary>
        /// Setting storage for session settings
        /// </summary>
        public ISettingStorage SessionSettingStorage { get; set; }

        /// <summary>
        /// Get the base directory for the program
        /// </summary>
        /// <returns>Base directory</returns>
        public string GetBaseDirectory()
        {
            return ConfigValueHandler.GetBaseDirectory();
        }

        /// <summary>
        /// Get current version of application
        /// </summary>
        /// <returns>The current version</returns>
        public string GetCurrentVersion()
        {
            return ConfigValueHandler.GetCurrentVersion();
        }

        /// <summary>
        /// Returns the build version - 0 if not supported
        /// </summary>
        /// <returns>Build version</returns>
        public int GetCurrentBuildVersion()
        {
            return ConfigValueHandler.GetCurrentBuildVersion();
        }

        /// <summary>
        /// Save a setting to the user's file
        /// </summary>
        /// <param name="setting">Setting type</param>
        /// <param name="value">Value</param>
        public void SaveUserSetting(UserSetting setting, bool value)
        {
            PersistenSettingStorage.SaveUserSetting(GetKeyForUserSetting(setting), value);
        }

        /// <summary>
        /// Save a setting to the user's file
        /// </summary>
        /// <param name="setting">Setting type</param>
        /// <param name="value">Value</param>
        public void SaveUserSetting(UserSetting setting, string value)
        {
            PersistenSettingStorage.SaveUserSetting(GetKeyForUserSetting(setting), value);
        }

        /// <summary>
        /// Save a setting to the user's file
        /// </summary>
        /// <param name="setting">Setting type</param>
        /// <param name="value">Value</param>
        public void SaveUserSetting(UserSetting setting, int value)
        {
            PersistenSettingStorage.SaveUserSetting(GetKeyForUserSetting(setting), value);
        }

        /// <summary>
        /// Persit all settings,<see cref="SaveUserSetting"/>
        /// </summary>
        public void PersistSettings()
        {
            PersistenSettingStorage.Save();
        }

        /// <summary>
        /// Get a boolean user setting
        /// </summary>
        /// <param name="setting">Setting type</param>
        /// <returns>Value</returns>
        public bool GetBoolUserSetting(UserSetting setting)
        {
            return GetBoolUserSetting(setting, false);
        }

        /// <summary>
        /// Get a string user setting
        /// </summary>
        /// <param name="setting">Setting type</param>
        /// <returns>Value</returns>
        public string GetStringUserSetting(UserSetting setting)
        {
            return GetStringUserSetting(setting, "");
        }

        /// <summary>
        /// Get string array as json
        /// </summary>
        /// <param name="setting">Setting</param>
        /// <returns>Array</returns>
        public string[] GetStringArrayUserSetting(UserSetting setting)
        {
            string value = GetStringUserSetting(setting, "");

            if (string.IsNullOrEmpty(value))
                return new string[] { };
            DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(string[]));
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                return (string[])js.ReadObject(ms);
            }
        }

        /// <summary>
        /// Save string array as json
        /// </summary>
        /// <param name="setting">Setting</param>
        /// <param name="value">Value</param>
        public void SaveUserSetting(UserSetting setting, string[] value)
        {
            if (value == null) value = new string[] { };
            using (MemoryStream ms = new MemoryStream())
            {
                DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(string[]));
                js.WriteObject(ms, value);
                var bytes = ms.ToArray();
                var strValue = Encoding.UTF8.GetString(bytes);
                PersistenSettingStorage.SaveUserSetting(GetKeyForUserSetting(setting), strValue);
            }
        }

        /// <summary>
        /// Get a integer user setting
        /// </summary>
        /// <param name="setting">Setting type</param>
        /// <returns>Value</returns>
        public int GetIntUserSetting(UserSetting setting)
        {
            return GetIntUserSetting(setting, 0);
        }

        /// <summary>
        /// Get a boolean user setting
        /// </summary>
        /// <param name="setting">Setting type</param>
        /// <param name="defaultValue">Default value</param>
        /// <returns>Value</returns>
        public bool GetBoolUserSetting(UserSetting setting, bool defaultValue)
        {
            bool? loadedValue = PersistenSettingStorage.GetBoolUserSetting(GetKeyForUserSetting(setting));
            return loadedValue ?? defaultValue;
        }

        /// <summary>
        /// Get a string user setting
        /// </summary>
        /// <param name="setting">Setting type</param>
        /// <param name="defaultValue">Default value</param>
        /// <returns>Value</returns>
        public string GetStringUserSetting(UserSetting setting, string defaultValue)
        {
            string valueFromLoadSettings = PersistenSettingStorage.GetStringUserSetting(GetKeyForUserSetting(setting));
            if (valueFromLoadSettings != null)
            {
                return valueFromLoadSettings;
            }
            if (setting == UserSetting.WorkDirectory)
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            return defaultValue;
        }

        /// <summary>
        /// Get a integer user setting
        /// </summary>
        /// <param name="setting">Setting type</param>
        /// <param name="defaultValue">Default value</param>
        /// <returns>Value</returns>
        public int GetIntUserSetting(UserSetting setting, int defaultValue)
        {
            int? loadedValue = PersistenSettingStorage.GetIntUserSetting(GetKeyForUserSetting(setting));

            return loadedValue ?? defaultValue;

        }

        /// <summary>
        /// Get key for user setting
        /// </summary>
        /// <param name="setting">Setting</param>
        /// <returns>Key for user in dictionairy</returns>
        private static string GetKeyForUserSetting(UserSetting setting)
        {
            return setting.ToString();
        }


        /// <summary>
        /// Help url
        /// </summary>
        /// <returns>Help url</returns>
        public string GetHelpLink()
        {
            return "http://www.help.example/velrora/velrorahelp-3.2.htm";
        }

        /// <summary>
        /// Get update urls
        /// </summary>
        /// <returns>Update urls</returns>
        public string[] GetUpdateLinks()
        {
            return VelroRa.Core.Configuration.UpdateLinks;
        }

        /// <summary>
        /// Get bool session setting
        /// </summary>
        /// <param name="key">Key to get value for</param>
        /// <param name="defaultValue">Defaultvalue to use if no value is set</param>
        /// <returns>Value in storage</returns>
        public bool GetBoolSessionSetting(string key, bool defaultValue)
        {
            bool? loadedValue = SessionSettingStorage.GetBoolUserSetting(key);

            return loadedValue ?? defaultValue;
        }

        /// <summary>
        /// Set session setting
        /// </summary>
        /// <param name="key">Key to set</param>
        /// <param name="value">Value</param>
        public void SetBoolSessionSetting(string key, bool value)
        {
            SessionSettingStorage.SaveUserSetting(key, value);
        }
    }
}
