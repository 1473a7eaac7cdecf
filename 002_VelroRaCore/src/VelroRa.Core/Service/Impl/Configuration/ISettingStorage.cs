/*
 * Declares key-based user setting storage. It has typed saves for bool, string and int, a separate
 * Save call, and reads that return nullable bool and int or a string.
 */
namespace VelroRa.Core.Service.Impl.Configuration
{
    public interface ISettingStorage
    {
        void SaveUserSetting(string key, bool value);
        void SaveUserSetting(string key, string value);
        void SaveUserSetting(string key, int value);

        void Save();

        bool? GetBoolUserSetting(string key);
        string GetStringUserSetting(string key);
        int? GetIntUserSetting(string key);
    }
}
