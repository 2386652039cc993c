// Stand-in for the maker's AbSettings library (global settings, log, current language), written
// from the calls of the three programs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using AbFlexTrans;
using AbSettingsKeeper;

namespace AbSettings
{
    /// <summary>
    /// The programs' shared state: the application's settings (S), the settings it copies in by
    /// name (S_OtherSettings), the per-user value store (Sk), the log and the current language.
    /// </summary>
    public static class G
    {
        private static readonly object s_logLock = new object();
        private static SettingsKeeper s_sk;
        private static LanguageInfo s_language;
        private static List<LanguageInfo> s_languages;

        public static Properties.Settings S { get { return Properties.Settings.Default; } }

        public static readonly Dictionary<string, string> S_OtherSettings = new Dictionary<string, string>();

        /// <summary>The per-user folder of the application: it holds the log and the settings.</summary>
        public static string DataFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Abelssoft", S.AppName ?? "App"); }
        }

        public static SettingsKeeper Sk
        {
            get { return s_sk ?? (s_sk = new SettingsKeeper(AbSettingsKeeper.Managers.ManagerType.AbSettingsKeeper, S.AppName, true)); }
        }

        public static bool AutomaticUpdatesEnabled
        {
            get { return Sk.GetValue("AutomaticUpdatesEnabled", true); }
            set { Sk.SetEntry("AutomaticUpdatesEnabled", value); }
        }

        public static event EventHandler CurrentLanguageChanged;

        /// <summary>Built-in English and German, then every lang/*.lang file beside the program.</summary>
        public static List<LanguageInfo> GetLanguages()
        {
            if (s_languages != null) return s_languages;
            var list = new List<LanguageInfo> { new LanguageInfo(0, "en"), new LanguageInfo(1, "de") };
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang");
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*.lang"))
                {
                    try
                    {
                        LanguageInfo loaded = AbFlexTrans.AbFlexTrans.LoadFromFile(file);
                        LanguageInfo known = list.FirstOrDefault(l => l.LanguageCultureName == loaded.LanguageCultureName);
                        if (known == null)
                        {
                            loaded.LanguageId = list.Count;
                            list.Add(loaded);
                        }
                        else
                        {
                            foreach (var entry in loaded.Entries)
                            {
                                known.Entries[entry.Key] = entry.Value;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        log(ex);
                    }
                }
            }
            s_languages = list;
            return s_languages;
        }

        /// <summary>The chosen language, kept per user; at first the one of the user's culture.</summary>
        public static LanguageInfo Language
        {
            get
            {
                if (s_language == null)
                {
                    string culture = Sk.GetValue("Language", CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
                    s_language = GetLanguages().FirstOrDefault(l => l.LanguageCultureName == culture) ?? GetLanguages()[0];
                }
                return s_language;
            }
            set
            {
                if (value == null || value == s_language) return;
                s_language = value;
                Sk.SetEntry("Language", value.LanguageCultureName);
                if (CurrentLanguageChanged != null) CurrentLanguageChanged(null, EventArgs.Empty);
            }
        }

        /// <summary>Appends a time-stamped line to log.txt in DataFolder.</summary>
        public static void log(string message)
        {
            lock (s_logLock)
            {
                try
                {
                    Directory.CreateDirectory(DataFolder);
                    File.AppendAllText(Path.Combine(DataFolder, "log.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + message + Environment.NewLine);
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
        }

        public static void log(Exception ex)
        {
            log(ex == null ? "null exception" : ex.ToString());
        }
    }

    /// <summary>The German text of a language entry; DefaultValue holds the English one.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class GermanAttribute : Attribute
    {
        public GermanAttribute(string value) { Value = value; }
        public string Value { get; private set; }
    }
}
