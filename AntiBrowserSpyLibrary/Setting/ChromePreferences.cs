/*
 * Reads and writes Google Chrome settings as values inside the JSON Preferences file of the first
 * Chrome profile folder. A static table maps each SettingType to an Entry holding a dotted JSON
 * path, the tokens meaning on and off, the state assumed while the path is absent, and the
 * preferred value. Read and Write both look the type up in that table and then go through Load,
 * which parses the whole file. Write edits the parsed tree and saves the file back in full. Types
 * without a row read as off and cannot be written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AbSettings;
using AntiBrowserSpyLibrary.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AntiBrowserSpyLibrary.Setting
{
    /// <summary>
    /// Google Chrome's settings in the Preferences file (JSON) of its profile. Each setting is a
    /// dotted path, the values meaning on and off, the value Chrome uses while the path is absent,
    /// and the preferred value.
    /// </summary>
    internal static class ChromePreferences
    {
        private class Entry
        {
            /// <summary>
            /// Listed defaults to true, and only the PreferencesSync row passes false.
            /// </summary>
            public Entry(string path, JToken on, JToken off, bool missingIsOn, bool preferred, bool listed = true)
            {
                Path = path;
                On = on;
                Off = off;
                MissingIsOn = missingIsOn;
                Preferred = preferred;
                Listed = listed;
            }

            public string Path { get; private set; }
            public JToken On { get; private set; }
            public JToken Off { get; private set; }
            public bool MissingIsOn { get; private set; }
            public bool Preferred { get; private set; }
            public bool Listed { get; private set; }
        }

        // Ordered as they are listed.
        private static readonly List<KeyValuePair<SettingType, Entry>> s_entries = new List<KeyValuePair<SettingType, Entry>>
        {
            Make(SettingType.SaveUrl, new Entry("history.saving_disabled", false, true, true, false)),
            Make(SettingType.AutoFillForm, new Entry("autofill.enabled", true, false, true, false)),
            Make(SettingType.SavePasswords, new Entry("credentials_enable_service", true, false, true, false)),
            Make(SettingType.AntiPhishing, new Entry("safebrowsing.enabled", true, false, true, true)),
            Make(SettingType.SubmitWrongURLs, new Entry("alternate_error_pages.enabled", true, false, true, false)),
            Make(SettingType.SuggestPage, new Entry("search.suggest_enabled", true, false, true, false)),
            Make(SettingType.PrefetchDNS, new Entry("dns_prefetching.enabled", true, false, true, false)),
            Make(SettingType.SendURL, new Entry("url_keyed_anonymized_data_collection.enabled", true, false, false, false)),
            Make(SettingType.Referrer, new Entry("enable_referrers", true, false, true, true)),
            Make(SettingType.DoNotTrack, new Entry("enable_do_not_track", true, false, false, true)),
            // 1 allows websites to ask for the location, 2 blocks them.
            Make(SettingType.ShowGeoLocation, new Entry("profile.default_content_setting_values.geolocation", 1, 2, true, false)),
            Make(SettingType.SecurityReports, new Entry("safebrowsing.scout_reporting_enabled", true, false, false, false)),
            Make(SettingType.SpellingService, new Entry("spellcheck.use_spelling_service", true, false, false, false)),
            Make(SettingType.PreferencesSync, new Entry("sync.has_setup_completed", true, false, false, false, false))
        };

        private static KeyValuePair<SettingType, Entry> Make(SettingType type, Entry entry)
        {
            return new KeyValuePair<SettingType, Entry>(type, entry);
        }

        /// <summary>
        /// Null for a type without a row, which Read turns into false and Write into a failed
        /// write.
        /// </summary>
        private static Entry Find(SettingType type)
        {
            return s_entries.Where(e => e.Key == type).Select(e => e.Value).FirstOrDefault();
        }

        /// <summary>The settings the Chrome tabs list, in order.</summary>
        internal static IEnumerable<SettingType> ListedSettings
        {
            // Keeps table order and skips rows whose Listed is false, so PreferencesSync is left
            // out.
            get { return s_entries.Where(e => e.Value.Listed).Select(e => e.Key); }
        }

        /// <summary>
        /// False, with preferred set to false, when the type has no row.
        /// </summary>
        internal static bool TryGetPreferred(SettingType type, out bool preferred)
        {
            Entry entry = Find(type);
            preferred = entry != null && entry.Preferred;
            return entry != null;
        }

        private static string PreferencesFile
        {
            get
            {
                // Only the first profile folder BrowserPaths returns is used; with none the path
                // is null and Load returns null.
                string profile = BrowserPaths.GetProfileFolders(BrowserType.GoogleChrome).FirstOrDefault();
                return profile == null ? null : Path.Combine(profile, "Preferences");
            }
        }

        internal static bool Read(SettingType type)
        {
            Entry entry = Find(type);
            if (entry == null) return false;
            JObject root = Load();
            JToken token = root == null ? null : root.SelectToken(entry.Path);
            // An absent path means Chrome uses its own default, which MissingIsOn records.
            if (token == null) return entry.MissingIsOn;
            // Anything but the off token counts as on. For geolocation, 2 reads false, 1 reads
            // true, an absent value reads true, and any other number also reads true.
            return !JToken.DeepEquals(token, entry.Off);
        }

        /// <summary>Writes the value into Preferences; false without a profile or when the file fails.</summary>
        internal static bool Write(SettingType type, bool value)
        {
            Entry entry = Find(type);
            JObject root = Load();
            // Without an existing, parseable Preferences file nothing is created and the write
            // fails.
            if (entry == null || root == null) return false;
            string[] names = entry.Path.Split('.');
            JObject parent = root;
            // Walks every path segment but the last, putting an empty object wherever one is
            // missing or the value there is not an object. For
            // profile.default_content_setting_values.geolocation this can create profile and
            // default_content_setting_values before geolocation is set.
            foreach (string name in names.Take(names.Length - 1))
            {
                var child = parent[name] as JObject;
                if (child == null)
                {
                    child = new JObject();
                    parent[name] = child;
                }
                parent = child;
            }
            // DeepClone gives the tree its own copy, so the shared On or Off token of the static
            // table is not placed into this document.
            parent[names.Last()] = (value ? entry.On : entry.Off).DeepClone();
            try
            {
                // The whole file is rewritten without indentation, and every other key of the
                // parsed tree is kept.
                File.WriteAllText(PreferencesFile, root.ToString(Formatting.None));
                return true;
            }
            catch (IOException e)
            {
                G.log(e);
                return false;
            }
            catch (UnauthorizedAccessException e)
            {
                G.log(e);
                return false;
            }
        }

        /// <summary>
        /// Null when there is no profile, no file, an unreadable file or content that is not a JSON
        /// object; each caught failure is logged.
        /// </summary>
        private static JObject Load()
        {
            string file = PreferencesFile;
            if (file == null || !File.Exists(file)) return null;
            try
            {
                return JObject.Parse(File.ReadAllText(file));
            }
            catch (IOException e)
            {
                G.log(e);
                return null;
            }
            catch (UnauthorizedAccessException e)
            {
                G.log(e);
                return null;
            }
            catch (JsonException e)
            {
                G.log(e);
                return null;
            }
        }
    }
}
