// Stand-in for the maker's AbFlexTrans translation library: languages as sets of keyed texts,
// kept in .lang text files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AbSettingsKeeper;

namespace AbFlexTrans
{
    /// <summary>One language: its id, culture name and texts by key.</summary>
    public class LanguageInfo
    {
        public LanguageInfo(int id, string cultureName)
        {
            LanguageId = id;
            LanguageCultureName = cultureName;
            Entries = new Dictionary<string, string>();
        }

        public int LanguageId { get; set; }
        public string LanguageCultureName { get; set; }
        public Dictionary<string, string> Entries { get; private set; }

        /// <summary>
        /// The text of the key with the arguments filled into its {0}, {1}... and its %1, %2...
        /// markers; null when the key is missing.
        /// </summary>
        public string GetEntry(string key, params object[] args)
        {
            string value;
            if (key == null || !Entries.TryGetValue(key, out value) || value == null) return null;
            if (args == null || args.Length == 0) return value;
            value = string.Format(value, args);
            for (int i = args.Length; i >= 1; i--) value = value.Replace("%" + i, Convert.ToString(args[i - 1]));
            return value;
        }

        public override string ToString()
        {
            return LanguageCultureName;
        }
    }

    /// <summary>
    /// Reads and writes .lang files: a first line "#culture" followed by "key=text" lines, with
    /// line breaks in a text written as \n.
    /// </summary>
    public static class AbFlexTrans
    {
        public static LanguageInfo LoadFromFile(string path)
        {
            string[] lines = File.ReadAllLines(path);
            var info = new LanguageInfo(0, lines.Length > 0 && lines[0].StartsWith("#") ? lines[0].Substring(1).Trim() : Path.GetFileNameWithoutExtension(path));
            foreach (string line in lines.Skip(1))
            {
                int at = line.IndexOf('=');
                if (at > 0) info.Entries[line.Substring(0, at)] = line.Substring(at + 1).Replace("\\n", "\n");
            }
            return info;
        }

        public static void WriteToFile(LanguageInfo info, string path)
        {
            var lines = new List<string> { "#" + info.LanguageCultureName };
            lines.AddRange(info.Entries.OrderBy(e => e.Key, StringComparer.Ordinal).Select(e => e.Key + "=" + (e.Value ?? "").Replace("\r", "").Replace("\n", "\\n")));
            File.WriteAllLines(path, lines);
        }
    }

    /// <summary>Tells which languages the application offers.</summary>
    public class LanguageManager
    {
        public static LanguageManager Instance { get; private set; }

        public SettingsKeeper Keeper { get; private set; }

        public static void InitializeLanguageManager(SettingsKeeper keeper)
        {
            Instance = new LanguageManager { Keeper = keeper };
        }

        public List<string> GetSupportedLanguages()
        {
            return AbSettings.G.GetLanguages().Select(l => l.LanguageCultureName).ToList();
        }
    }
}
