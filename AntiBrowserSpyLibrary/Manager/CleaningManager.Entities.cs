using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AbSettings;
using AntiBrowserSpyLibrary.Cleaning;
using AntiBrowserSpyLibrary.Setting;
using AntiBrowserSpyLibrary.Utils;
using Microsoft.Data.Sqlite;

namespace AntiBrowserSpyLibrary.Manager
{
    /// <summary>
    /// The cleanings the GoogleClean tabs list: the traces of the Chromium browsers' profiles
    /// (history, cache, downloads, form data, icons, passwords, DOM storage) and the caches and
    /// search history of Google Earth and Picasa.
    /// </summary>
    public static partial class CleaningManager
    {
        #region places

        // Per profile: the database, then its tables.
        private static readonly Dictionary<BrowserCleaningType, string[]> s_chromiumDatabases = new Dictionary<BrowserCleaningType, string[]>
        {
            { BrowserCleaningType.History, new[] { "History", "visits", "urls", "keyword_search_terms" } },
            { BrowserCleaningType.DownloadList, new[] { "History", "downloads", "downloads_url_chains" } },
            { BrowserCleaningType.FormCache, new[] { "Web Data", "autofill" } },
            { BrowserCleaningType.IconCache, new[] { "Favicons", "favicons", "favicon_bitmaps", "icon_mapping" } },
            { BrowserCleaningType.SavedPasswords, new[] { "Login Data", "logins" } }
        };

        // Per profile: the folder whose files are the traces.
        private static readonly Dictionary<BrowserCleaningType, string> s_chromiumFolders = new Dictionary<BrowserCleaningType, string>
        {
            { BrowserCleaningType.Cache, "Cache" },
            { BrowserCleaningType.DOMCookies, "Local Storage" }
        };

        #endregion

        #region browsers

        /// <summary>
        /// Whether a Chromium browser's profiles hold these traces (CheckCleaningOption has made
        /// sure it does not run); NotNeeded for what is not a cleaning of this library.
        /// </summary>
        internal static CleaningResult CheckEntityCleaning(BrowserType browser, BrowserCleaningType cleaningType)
        {
            if (!IsChromiumCleaning(browser, cleaningType)) return CleaningResult.NotNeeded;
            return Run(() => BrowserPaths.GetProfileFolders(browser).Sum(profile => ChromiumTraces(profile, cleaningType, false)) > 0
                ? CleaningResult.CleaningNeeded
                : CleaningResult.NotNeeded);
        }

        /// <summary>Removes the traces from every profile (CleanOption has made sure the browser does not run).</summary>
        internal static CleaningResult CleanEntityCleaning(BrowserType browser, BrowserCleaningType cleaningType)
        {
            if (!IsChromiumCleaning(browser, cleaningType)) return CleaningResult.NotNeeded;
            return Run(() =>
            {
                foreach (string profile in BrowserPaths.GetProfileFolders(browser))
                {
                    ChromiumTraces(profile, cleaningType, true);
                }
                return CleaningResult.Success;
            });
        }

        /// <summary>
        /// Whether a clean of this kind is recommended: the settings wizard's answers decide for
        /// saved passwords (kept or not), the browser history and the YouTube history.
        /// </summary>
        public static bool IsCleaningRecommended(BrowserCleaningType cleaningType)
        {
            switch (cleaningType)
            {
                case BrowserCleaningType.SavedPasswords:
                    return !SuggestionManager.GetSuggestedSettingState(SettingType.AlwaysKeepGooglePassword);
                case BrowserCleaningType.History:
                    return SuggestionManager.GetSuggestedSettingState(SettingType.DeleteGoogleHistory);
                case BrowserCleaningType.YouTube:
                    return SuggestionManager.GetSuggestedSettingState(SettingType.YouTubeClearHistory);
                default:
                    return true;
            }
        }

        private static bool IsChromiumCleaning(BrowserType browser, BrowserCleaningType cleaningType)
        {
            return BrowserPaths.IsChromium(browser) && (s_chromiumDatabases.ContainsKey(cleaningType) || s_chromiumFolders.ContainsKey(cleaningType));
        }

        /// <summary>Counts the traces of one profile; deletes them too when asked.</summary>
        private static long ChromiumTraces(string profile, BrowserCleaningType cleaningType, bool delete)
        {
            string[] database;
            if (s_chromiumDatabases.TryGetValue(cleaningType, out database))
            {
                string file = Path.Combine(profile, database[0]);
                string[] tables = database.Skip(1).ToArray();
                long rows = TraceStore.CountRows(file, tables);
                if (delete && rows > 0) TraceStore.DeleteRows(file, tables);
                return rows;
            }
            string folder = Path.Combine(profile, s_chromiumFolders[cleaningType]);
            int files = TraceStore.CountFiles(folder, "*");
            if (delete && files > 0) TraceStore.DeleteFiles(folder, "*");
            return files;
        }

        #endregion

        #region Google programs

        /// <summary>Whether Google Earth's or Picasa's cache or Google Earth's search history holds entries.</summary>
        internal static CleaningResult CheckEntityCleaning(GoogleType product, Actions action)
        {
            if (!IsGoogleCleaning(product, action)) return CleaningResult.NotNeeded;
            return Run(() => GoogleTraces(product, action, false) > 0 ? CleaningResult.CleaningNeeded : CleaningResult.NotNeeded);
        }

        /// <summary>Removes Google Earth's or Picasa's cache or Google Earth's search history.</summary>
        internal static CleaningResult CleanEntityCleaning(GoogleType product, Actions action)
        {
            if (!IsGoogleCleaning(product, action)) return CleaningResult.NotNeeded;
            return Run(() =>
            {
                GoogleTraces(product, action, true);
                return CleaningResult.Success;
            });
        }

        private static bool IsGoogleCleaning(GoogleType product, Actions action)
        {
            return (product == GoogleType.Earth && (action == Actions.Cache || action == Actions.SearchHistory))
                   || (product == GoogleType.Picasa && action == Actions.Cache);
        }

        /// <summary>Counts a program's traces of this kind; deletes them too when asked.</summary>
        private static long GoogleTraces(GoogleType product, Actions action, bool delete)
        {
            if (action == Actions.SearchHistory)
            {
                string key = GoogleProductSettings.GetKeyPath(product) + @"\SearchHistory";
                int values = TraceStore.CountRegistryValues(key);
                if (delete && values > 0) TraceStore.DeleteRegistryKey(key);
                return values;
            }
            List<string> files = GoogleAppCacheFiles(product);
            if (delete)
            {
                foreach (string file in files)
                {
                    File.Delete(file);
                }
            }
            return files.Count;
        }

        #endregion

        /// <summary>A place that cannot be read or written answers Error.</summary>
        private static CleaningResult Run(Func<CleaningResult> action)
        {
            try
            {
                return action();
            }
            catch (SqliteException e)
            {
                G.log(e);
                return CleaningResult.Error;
            }
            catch (IOException e)
            {
                G.log(e);
                return CleaningResult.Error;
            }
            catch (UnauthorizedAccessException e)
            {
                G.log(e);
                return CleaningResult.Error;
            }
            catch (System.Security.SecurityException e)
            {
                G.log(e);
                return CleaningResult.Error;
            }
        }
    }
}
