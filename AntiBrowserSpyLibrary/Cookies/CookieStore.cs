using System.Collections.Generic;
using System.IO;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Cookies
{
    /// <summary>
    /// One cookie store of a browser profile: reads the host of each cookie it holds and deletes
    /// every cookie of given hosts. Each browser family has its own reader and writer.
    /// </summary>
    internal abstract class CookieStore
    {
        /// <summary>The host of each cookie in the store, one entry per cookie.</summary>
        public abstract List<string> ReadHosts();

        /// <summary>Deletes the cookies of exactly these hosts (as ReadHosts gives them).</summary>
        public abstract void DeleteHosts(ICollection<string> hosts);

        /// <summary>
        /// The stores of a browser's existing profiles. A profile without a store file has no
        /// cookies, so it adds no store.
        /// </summary>
        public static List<CookieStore> ForBrowser(BrowserType browser)
        {
            var stores = new List<CookieStore>();
            foreach (string profile in BrowserPaths.GetProfileFolders(browser))
            {
                string file;
                if (BrowserPaths.IsChromium(browser))
                {
                    // Newer Chromium versions moved the file into the Network subfolder.
                    file = Path.Combine(profile, "Network", "Cookies");
                    if (!File.Exists(file)) file = Path.Combine(profile, "Cookies");
                    if (File.Exists(file)) stores.Add(new SqliteCookieStore(file, "cookies", "host_key"));
                    continue;
                }
                switch (browser)
                {
                    case BrowserType.Firefox:
                        file = Path.Combine(profile, "cookies.sqlite");
                        if (File.Exists(file)) stores.Add(new SqliteCookieStore(file, "moz_cookies", "host"));
                        break;
                    case BrowserType.InternetExplorer:
                        stores.Add(new IECookieStore(profile));
                        break;
                    case BrowserType.AppleSafari:
                        file = Path.Combine(profile, "Cookies", "Cookies.binarycookies");
                        if (File.Exists(file)) stores.Add(new SafariCookieStore(file));
                        break;
                    case BrowserType.AdobeFlash:
                        string folder = Path.Combine(profile, "#SharedObjects");
                        if (Directory.Exists(folder)) stores.Add(new FlashCookieStore(folder));
                        break;
                }
            }
            return stores;
        }
    }
}
