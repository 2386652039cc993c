using System.Diagnostics;
using AntiBrowserSpyLibrary.Utils;
using Microsoft.Win32;

namespace AntiBrowserSpyLibrary.Manager
{
    /// <summary>Tells which browsers and Google products this user has, and which browsers run.</summary>
    public static class InstallManager
    {
        /// <summary>A browser counts as installed when it has user data.</summary>
        public static bool IsBrowserInstalled(BrowserType browser)
        {
            return BrowserPaths.GetProfileFolders(browser).Count > 0;
        }

        /// <summary>True while a process of the browser runs.</summary>
        public static bool IsBrowserActive(BrowserType browser)
        {
            string name = BrowserPaths.GetProcessName(browser);
            if (name == null) return false;
            Process[] processes = Process.GetProcessesByName(name);
            foreach (Process process in processes)
            {
                process.Dispose();
            }
            return processes.Length > 0;
        }

        /// <summary>
        /// A Google product counts as installed when its key under the user's Software\Google
        /// exists; GoogleApps when that key exists at all; SearchHistory when Chrome or Firefox has
        /// user data.
        /// </summary>
        public static bool IsGoogleProductInstalled(GoogleType product)
        {
            switch (product)
            {
                case GoogleType.SearchHistory:
                    return IsBrowserInstalled(BrowserType.GoogleChrome) || IsBrowserInstalled(BrowserType.Firefox);
                case GoogleType.GoogleApps:
                    return GoogleKeyExists(null);
                default:
                    return GoogleKeyExists(GetProductKeyName(product));
            }
        }

        /// <summary>The name of a product's key under Software\Google.</summary>
        public static string GetProductKeyName(GoogleType product)
        {
            switch (product)
            {
                case GoogleType.Toolbar: return "NavClient";
                case GoogleType.Desktop: return "Google Desktop";
                case GoogleType.Earth: return "Google Earth Plus";
                case GoogleType.Picasa: return "Picasa";
                case GoogleType.Updater: return "Update";
                default: return null;
            }
        }

        private static bool GoogleKeyExists(string product)
        {
            string path = product == null ? @"Software\Google" : @"Software\Google\" + product;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
                return key != null;
        }
    }
}
