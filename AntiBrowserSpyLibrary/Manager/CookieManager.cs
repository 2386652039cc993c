using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AbSettings;
using AntiBrowserSpyLibrary.Cookies;
using AntiBrowserSpyLibrary.Utils;
using Newtonsoft.Json;

namespace AntiBrowserSpyLibrary.Manager
{
    /// <summary>
    /// Lists, protects and deletes the cookies of a browser, by site (host). Protected sites are
    /// kept per browser in the per-user settings, so they hold across runs, and no delete touches
    /// them. A running browser's store is neither read nor written.
    /// </summary>
    public static class CookieManager
    {
        #region private fields
        private static readonly object s_protectedLock = new object();
        private const string ProtectedKeyPrefix = "ProtectedCookies_";
        #endregion

        #region Cookie lists
        /// <summary>
        /// Reads the browser's store again and gives one item per site that holds cookies, the
        /// protected sites left out. Empty when the browser runs or its store can't be read.
        /// </summary>
        public static ObservableCollection<CookieListItem> RefreshAndGetCookieLists(BrowserType browserType)
        {
            var items = new ObservableCollection<CookieListItem>();
            List<string> hosts = ReadHosts(browserType);
            if (hosts == null) return items;
            HashSet<string> protectedHosts = GetProtectedHosts(browserType);
            foreach (string host in SortHosts(hosts.Where(h => !protectedHosts.Contains(h))))
            {
                items.Add(new CookieListItem { Source = host });
            }
            return items;
        }

        /// <summary>Every protected site of the browser, whether or not it holds cookies now.</summary>
        public static ObservableCollection<CookieListItem> GetProtectedCookieList(BrowserType browserType)
        {
            var items = new ObservableCollection<CookieListItem>();
            foreach (string host in SortHosts(GetProtectedHosts(browserType)))
            {
                items.Add(new CookieListItem { Source = host });
            }
            return items;
        }

        public static void ProtectCookies(IEnumerable<CookieListItem> items, BrowserType browserType)
        {
            lock (s_protectedLock)
            {
                HashSet<string> protectedHosts = GetProtectedHosts(browserType);
                protectedHosts.UnionWith(items.Select(i => i.Source));
                SaveProtectedHosts(browserType, protectedHosts);
            }
        }

        public static void UnProtectCookies(IEnumerable<CookieListItem> items, BrowserType browserType)
        {
            lock (s_protectedLock)
            {
                HashSet<string> protectedHosts = GetProtectedHosts(browserType);
                protectedHosts.ExceptWith(items.Select(i => i.Source));
                SaveProtectedHosts(browserType, protectedHosts);
            }
        }

        /// <summary>Deletes every cookie of the listed sites, except of protected ones.</summary>
        public static CleaningResult DeleteCookies(IEnumerable<CookieListItem> items, BrowserType browserType)
        {
            return DeleteHosts(browserType, items.Select(i => i.Source));
        }
        #endregion

        #region YouTube cookies
        /// <summary>
        /// The number of unprotected YouTube cookies the browser holds; -1 when the browser is not
        /// installed, runs, or its store can't be read.
        /// </summary>
        public static int IsYouTubeCookiesCleanupNeeded(BrowserType browserType)
        {
            return CountHosts(browserType, IsYouTubeHost);
        }

        public static CleaningResult CleanYouTubeCookies(BrowserType browserType)
        {
            return CleanHosts(browserType, IsYouTubeHost);
        }

        /// <summary>The number of Flash Player shared objects of youtube.com; 0 without Flash Player.</summary>
        public static int IsYoutubeFlashCookiesCleanNeeded()
        {
            return InstallManager.IsBrowserInstalled(BrowserType.AdobeFlash) ? IsYouTubeCookiesCleanupNeeded(BrowserType.AdobeFlash) : 0;
        }

        public static CleaningResult CleanYoutubeFlashCookies()
        {
            return CleanYouTubeCookies(BrowserType.AdobeFlash);
        }
        #endregion

        #region Google cookies
        /// <summary>The number of unprotected Google cookies (IsGoogleHost); -1 as for YouTube.</summary>
        public static int IsGoogleCookiesCleanupNeeded(BrowserType browserType)
        {
            return CountHosts(browserType, IsGoogleHost);
        }

        public static CleaningResult CleanGoogleCookies(BrowserType browserType)
        {
            return CleanHosts(browserType, IsGoogleHost);
        }

        /// <summary>The number of Flash Player shared objects of Google hosts; 0 without Flash Player.</summary>
        public static int IsGoogleFlashCookiesCleanNeeded()
        {
            return InstallManager.IsBrowserInstalled(BrowserType.AdobeFlash) ? IsGoogleCookiesCleanupNeeded(BrowserType.AdobeFlash) : 0;
        }

        public static CleaningResult CleanGoogleFlashCookies()
        {
            return CleanGoogleCookies(BrowserType.AdobeFlash);
        }

        /// <summary>
        /// The one rule for a Google host: google.&lt;tld&gt;, google.co.&lt;cc&gt;, google.com.&lt;cc&gt;
        /// or a subdomain of one (".google.com", "mail.google.com", "google.co.uk"); not
        /// "mygooglefan.org" nor "google.example.org".
        /// </summary>
        public static bool IsGoogleHost(string host)
        {
            string[] labels = (host ?? "").Trim('.').ToLowerInvariant().Split('.');
            int google = Array.LastIndexOf(labels, "google");
            if (google < 0) return false;
            int rest = labels.Length - google - 1;
            return rest == 1 || (rest == 2 && (labels[google + 1] == "co" || labels[google + 1] == "com") && labels[google + 2].Length == 2);
        }
        #endregion

        #region private methods
        private static int CountHosts(BrowserType browserType, Func<string, bool> match)
        {
            List<string> hosts = ReadHosts(browserType);
            if (hosts == null) return -1;
            HashSet<string> protectedHosts = GetProtectedHosts(browserType);
            return hosts.Count(h => match(h) && !protectedHosts.Contains(h));
        }

        private static CleaningResult CleanHosts(BrowserType browserType, Func<string, bool> match)
        {
            List<string> hosts = ReadHosts(browserType);
            if (hosts == null)
            {
                if (!InstallManager.IsBrowserInstalled(browserType)) return CleaningResult.NotNeeded;
                return InstallManager.IsBrowserActive(browserType) ? CleaningResult.ColdStart : CleaningResult.Error;
            }
            return DeleteHosts(browserType, hosts.Where(match));
        }

        /// <summary>youtube.com and its subdomains, e.g. ".youtube.com" or "www.youtube.com".</summary>
        private static bool IsYouTubeHost(string host)
        {
            string name = host.TrimStart('.').ToLowerInvariant();
            return name == "youtube.com" || name.EndsWith(".youtube.com");
        }

        /// <summary>
        /// The hosts of all cookies of the profiles that can be read; a profile that can't is logged
        /// and skipped. Null when the browser runs or no profile's store can be read.
        /// </summary>
        private static List<string> ReadHosts(BrowserType browserType)
        {
            if (!InstallManager.IsBrowserInstalled(browserType) || InstallManager.IsBrowserActive(browserType)) return null;
            var hosts = new List<string>();
            List<CookieStore> stores = CookieStore.ForBrowser(browserType);
            int failed = 0;
            foreach (CookieStore store in stores)
            {
                try
                {
                    hosts.AddRange(store.ReadHosts());
                }
                catch (Exception ex)
                {
                    G.log(ex);
                    failed++;
                }
            }
            return failed > 0 && failed == stores.Count ? null : hosts;
        }

        private static CleaningResult DeleteHosts(BrowserType browserType, IEnumerable<string> hosts)
        {
            HashSet<string> protectedHosts = GetProtectedHosts(browserType);
            List<string> deleted = hosts.Where(h => !protectedHosts.Contains(h)).Distinct().ToList();
            if (deleted.Count == 0) return CleaningResult.NotNeeded;
            if (InstallManager.IsBrowserActive(browserType)) return CleaningResult.ColdStart;
            CleaningResult result = CleaningResult.Success;
            foreach (CookieStore store in CookieStore.ForBrowser(browserType))
            {
                try
                {
                    store.DeleteHosts(deleted);
                }
                catch (Exception ex)
                {
                    G.log(ex);
                    result = CleaningResult.Error;
                }
            }
            return result;
        }

        private static IEnumerable<string> SortHosts(IEnumerable<string> hosts)
        {
            return hosts.Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(h => h.TrimStart('.'), StringComparer.OrdinalIgnoreCase);
        }

        private static HashSet<string> GetProtectedHosts(BrowserType browserType)
        {
            string json = G.Sk.GetValue<string>(ProtectedKeyPrefix + (int)browserType, null);
            List<string> hosts = string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<List<string>>(json);
            return new HashSet<string>(hosts ?? new List<string>(), StringComparer.OrdinalIgnoreCase);
        }

        private static void SaveProtectedHosts(BrowserType browserType, IEnumerable<string> hosts)
        {
            G.Sk.SetEntry(ProtectedKeyPrefix + (int)browserType, JsonConvert.SerializeObject(hosts.ToList()));
        }
        #endregion
    }
}
