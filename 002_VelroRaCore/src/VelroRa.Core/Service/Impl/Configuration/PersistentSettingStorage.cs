using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace VelroRa.Core.Service.Impl.Configuration
{
    /// <summary>
    /// Setting storage kept in a file in the user's application data folder
    /// </summary>
    public class PersistentSettingStorage : ISettingStorage
    {
        private readonly Dictionary<string, object> _storage = new Dictionary<string, object>();

        public string FileName { get; private set; }

        public PersistentSettingStorage()
            : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VelroRa", "UserSettings.xml"))
        {
        }

        public PersistentSettingStorage(string fileName)
        {
            FileName = fileName;
            if (!File.Exists(fileName))
            {
                return;
            }

            foreach (var setting in XDocument.Load(fileName).Root.Elements("Setting"))
            {
                var value = setting.Value;
                switch ((string)setting.Attribute("type"))
                {
                    case "bool":
                        _storage[(string)setting.Attribute("key")] = bool.Parse(value);
                        break;
                    case "int":
                        _storage[(string)setting.Attribute("key")] = int.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    default:
                        _storage[(string)setting.Attribute("key")] = value;
                        break;
                }
            }
        }

        public bool? GetBoolUserSetting(string key)
        {
            return Get(key) as bool?;
        }

        public int? GetIntUserSetting(string key)
        {
            return Get(key) as int?;
        }

        public string GetStringUserSetting(string key)
        {
            return Get(key) as string;
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FileName)));
            var settings = _storage.OrderBy(s => s.Key).Select(s => new XElement("Setting",
                new XAttribute("key", s.Key),
                new XAttribute("type", s.Value is bool ? "bool" : s.Value is int ? "int" : "string"),
                s.Value is bool ? s.Value.ToString().ToLowerInvariant() : Convert.ToString(s.Value, CultureInfo.InvariantCulture)));
            new XDocument(new XElement("UserSettings", settings)).Save(FileName);
        }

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

        private object Get(string key)
        {
            object value;
            return _storage.TryGetValue(key, out value) ? value : null;
        }
    }
}
