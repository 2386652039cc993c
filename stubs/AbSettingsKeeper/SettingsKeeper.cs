// Stand-in for the maker's AbSettingsKeeper library: a per-user store of named values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace AbSettingsKeeper.Managers
{
    public enum ManagerType { AbSettingsKeeper }
}

namespace AbSettingsKeeper
{
    /// <summary>One stored value, as text.</summary>
    public class SettingEntry
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Keeps values per user in settings.xml of the application's folder; every write saves the
    /// file, so a later run reads back what was written.
    /// </summary>
    public class SettingsKeeper
    {
        private readonly object mLock = new object();
        private readonly Dictionary<string, string> mValues = new Dictionary<string, string>();
        private readonly string mFile;

        public SettingsKeeper(Managers.ManagerType type, string appName, bool perUser)
        {
            mFile = Path.Combine(Environment.GetFolderPath(perUser ? Environment.SpecialFolder.ApplicationData : Environment.SpecialFolder.CommonApplicationData),
                "Abelssoft", appName ?? "App", "settings.xml");
            try
            {
                if (File.Exists(mFile))
                {
                    foreach (XElement e in XDocument.Load(mFile).Root.Elements("entry"))
                    {
                        mValues[(string)e.Attribute("key")] = (string)e.Attribute("value");
                    }
                }
            }
            catch (Exception)
            {
                mValues.Clear();
            }
        }

        public SettingEntry GetEntry(string key)
        {
            lock (mLock)
            {
                string value;
                return mValues.TryGetValue(key, out value) ? new SettingEntry { Key = key, Value = value } : null;
            }
        }

        /// <summary>The stored value converted to T, or the default when none is stored or it does not convert.</summary>
        public T GetValue<T>(string key, T defaultValue)
        {
            SettingEntry entry = GetEntry(key);
            if (entry == null || entry.Value == null) return defaultValue;
            try
            {
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(entry.Value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public void SetEntry(string key, object value)
        {
            lock (mLock)
            {
                mValues[key] = value is bool ? ((bool)value ? "true" : "false") : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                Directory.CreateDirectory(Path.GetDirectoryName(mFile));
                new XDocument(new XElement("settings", mValues.Where(v => v.Value != null)
                    .Select(v => new XElement("entry", new XAttribute("key", v.Key), new XAttribute("value", v.Value))))).Save(mFile);
            }
        }
    }
}
