/*
 * In-memory settings store keyed by string that lasts as long as the instance. Save does nothing,
 * so values are kept only in the dictionary and are gone with the object.
 */
using System.Collections.Generic;

namespace VelroRa.Core.Service.Impl.Configuration
{
    /// <summary>
    /// Session Storage
    /// </summary> 
    public class SessionStorage : ISettingStorage
    {
        private Dictionary<string, object> _storage;
        public SessionStorage()
        {
            _storage = new Dictionary<string, object>();
        }

        /// <summary>
        /// Returns null both when the key is missing and when the stored value has another type.
        /// For example, an int saved under a key reads back as null here.
        /// </summary>
        public bool? GetBoolUserSetting(string key)
        {
            if (!_storage.ContainsKey(key))
                return null;

            return _storage[key] as bool?;
        }

        public int? GetIntUserSetting(string key)
        {
            if (!_storage.ContainsKey(key))
                return null;

            return _storage[key] as int?;

        }

        public string GetStringUserSetting(string key)
        {
            if (!_storage.ContainsKey(key))
                return null;

            return _storage[key] as string;
        }

        public void Save()
        {
            
        }

        /// <summary>
        /// Replaces any value already stored under the key, whatever its type.
        /// </summary>
        public void SaveUserSetting(string key, int value)
        {
            _storage[key] = value;
        }

        public void SaveUserSetting(string key, string value)
        {
            _storage[key] = value;
        }

        public void SaveUserSetting(string key, bool value)
        {
            _storage[key] = value;
        }
    }
}
