/*
 * Reads and writes per-user settings of Google programs as DWORD values under
 * HKEY_CURRENT_USER\Software\Google\ plus a product key name that InstallManager supplies. A
 * static table maps each product and SettingType pair to a value name, the state assumed while the
 * value is missing, and the preferred value. Read and Write find the pair in the table and touch
 * only that one value, with 1 meaning on and 0 off. Turning Google Desktop's index encryption on
 * or off first runs an external encrypter on the index folder. The registry value is written only
 * after that run succeeded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using AbSettings;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;
using Microsoft.Win32;

namespace AntiBrowserSpyLibrary.Setting
{
    /// <summary>
    /// The settings of Google Toolbar, Desktop, Earth, Picasa and Updater: DWORD values (1 on,
    /// 0 off) under the product's key in the user's Software\Google. Index file encryption of
    /// Google Desktop runs GDesktopFilesEncrypter.exe and keeps its state in such a value.
    /// </summary>
    internal static class GoogleProductSettings
    {
        /// <summary>
        /// Value names repeat across products (UsageStats, SendUserId), but each product reads and
        /// writes under its own key, so they do not collide.
        /// </summary>
        private class Entry
        {
            public Entry(GoogleType product, SettingType type, string valueName, bool missingIsOn, bool preferred)
            {
                Product = product;
                Type = type;
                ValueName = valueName;
                MissingIsOn = missingIsOn;
                Preferred = preferred;
            }

            public GoogleType Product { get; private set; }
            public SettingType Type { get; private set; }
            public string ValueName { get; private set; }
            public bool MissingIsOn { get; private set; }
            public bool Preferred { get; private set; }
        }

        // Ordered as they are listed.
        private static readonly List<Entry> s_entries = new List<Entry>
        {
            new Entry(GoogleType.Toolbar, SettingType.ToolbarSearchHistory, "SearchHistory", true, false),
            new Entry(GoogleType.Toolbar, SettingType.ToolbarAutocompleteForms, "AutoFill", true, false),
            new Entry(GoogleType.Toolbar, SettingType.ToolbarStatistics, "UsageStats", true, false),
            new Entry(GoogleType.Toolbar, SettingType.ToolbarMisspelledUrls, "MisspelledUrls", true, false),
            new Entry(GoogleType.Toolbar, SettingType.ToolbarPageRank, "PageRank", true, false),
            new Entry(GoogleType.Toolbar, SettingType.ToolbarOnlineBookmarks, "OnlineBookmarks", false, false),
            new Entry(GoogleType.Toolbar, SettingType.ToolbarSuggestSearchStrings, "SearchSuggest", true, false),
            new Entry(GoogleType.Toolbar, SettingType.ToolbarGeoLocation, "GeoLocation", true, false),
            new Entry(GoogleType.Toolbar, SettingType.ToolbarSearchWithoutUrl, "BrowseByName", true, false),
            new Entry(GoogleType.Toolbar, SettingType.ToolbarPrefetch, "Prefetch", true, false),
            new Entry(GoogleType.Desktop, SettingType.DesktopRemoteSearching, "RemoteSearch", false, false),
            new Entry(GoogleType.Desktop, SettingType.DesktopCrashReports, "UsageStats", true, false),
            new Entry(GoogleType.Desktop, SettingType.DesktopFileEncryption, "IndexEncrypted", false, true),
            new Entry(GoogleType.Earth, SettingType.EarthUsageStatistics, "UsageStats", true, false),
            new Entry(GoogleType.Earth, SettingType.EarthUserId, "SendUserId", true, false),
            new Entry(GoogleType.Earth, SettingType.EarthUseHttps, "UseHttps", true, true),
            new Entry(GoogleType.Picasa, SettingType.PicasaStatistics, "UsageStats", true, false),
            new Entry(GoogleType.Updater, SettingType.UpdateUserid, "SendUserId", true, false),
            new Entry(GoogleType.Updater, SettingType.UpdateStatistics, "UsageStats", true, false),
            new Entry(GoogleType.Updater, SettingType.UpdateAutoupdate, "AutoUpdate", true, true)
        };

        /// <summary>
        /// Matches product and type together; null when the pair has no row, such as a Toolbar type
        /// asked for under Earth.
        /// </summary>
        private static Entry Find(GoogleType product, SettingType type)
        {
            return s_entries.FirstOrDefault(e => e.Product == product && e.Type == type);
        }

        /// <summary>Google Desktop's index files, which the encryption setting encrypts.</summary>
        internal static string DesktopIndexFolder
        {
            // The current user's local application data folder plus Google\Google Desktop;
            // RunFilesEncrypter does nothing and fails when this folder does not exist.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Google", "Google Desktop"); }
        }

        internal static IEnumerable<SettingType> GetSettings(GoogleType product)
        {
            // Rows of one product in table order; empty for a product with no rows.
            return s_entries.Where(e => e.Product == product).Select(e => e.Type);
        }

        internal static bool TryGetPreferred(SettingType type, out bool preferred)
        {
            // Matches by type alone and takes the first row; false, with preferred false, when the
            // type has no row.
            Entry entry = s_entries.FirstOrDefault(e => e.Type == type);
            preferred = entry != null && entry.Preferred;
            return entry != null;
        }

        internal static string GetKeyPath(GoogleType product)
        {
            // Relative to HKEY_CURRENT_USER: Read opens this path and Write creates it.
            return @"Software\Google\" + InstallManager.GetProductKeyName(product);
        }

        internal static bool Read(GoogleType product, SettingType type)
        {
            Entry entry = Find(product, type);
            if (entry == null) return false;
            // Opened read-only; a missing key gives null, which is handled below like a missing
            // value.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(GetKeyPath(product)))
            {
                object value = key == null ? null : key.GetValue(entry.ValueName);
                // DWORD values come back as int. A missing value, or one of another kind such as a
                // string, gives MissingIsOn. Any nonzero number reads as on, so 2 reads true.
                if (!(value is int)) return entry.MissingIsOn;
                return (int)value != 0;
            }
        }

        internal static bool Write(GoogleType product, SettingType type, bool value)
        {
            Entry entry = Find(product, type);
            if (entry == null) return false;
            // The encrypter runs before the registry write. If it cannot run, the stored state
            // stays as it was and the write reports false.
            if (type == SettingType.DesktopFileEncryption && !RunFilesEncrypter(value)) return false;
            try
            {
                // CreateSubKey opens the key for writing and creates the product's key path if it
                // is absent.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(GetKeyPath(product)))
                    key.SetValue(entry.ValueName, value ? 1 : 0, RegistryValueKind.DWord);
                return true;
            }
            catch (UnauthorizedAccessException e)
            {
                G.log(e);
                return false;
            }
            catch (IOException e)
            {
                G.log(e);
                return false;
            }
            catch (System.Security.SecurityException e)
            {
                G.log(e);
                return false;
            }
        }

        /// <summary>Runs "GDesktopFilesEncrypter.exe encrypt|decrypt &lt;index folder&gt;" from the programs' folder and waits for it.</summary>
        private static bool RunFilesEncrypter(bool encrypt)
        {
            // Looked for in the running program's base folder by full path.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GDesktopFilesEncrypter.exe");
            if (!File.Exists(exe) || !Directory.Exists(DesktopIndexFolder)) return false;
            try
            {
                // The folder is quoted because its name holds a space. WaitForExit blocks the
                // caller until the encrypter ends, and true is returned once it has exited,
                // whatever its exit code.
                using (Process process = Process.Start(exe, (encrypt ? "encrypt" : "decrypt") + " \"" + DesktopIndexFolder + "\""))
                    process.WaitForExit();
                return true;
            }
            catch (Win32Exception e)
            {
                // Thrown when the process cannot be started; it is logged and reported as a failed
                // run.
                G.log(e);
                return false;
            }
        }
    }
}
