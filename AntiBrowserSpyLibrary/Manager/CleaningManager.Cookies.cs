using System.Collections.Generic;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Manager
{
    public static partial class CleaningManager
    {
        /// <summary>
        /// For Cookies: each installed browser's number of YouTube cookies (-1 while it runs or its
        /// store can't be read), and Adobe Flash's number of YouTube shared objects. The keys are
        /// the seven BrowserType names the YouTube cookies tab switches on. Other cleaning types
        /// have no counts and give an empty dictionary.
        /// </summary>
        public static Dictionary<BrowserType, int> CheckGlobalSettingsCleaningOptionAsDict(BrowserCleaningType cleaningType)
        {
            var counts = new Dictionary<BrowserType, int>();
            if (cleaningType != BrowserCleaningType.Cookies) return counts;
            BrowserType[] browsers =
            {
                BrowserType.GoogleChrome, BrowserType.Firefox, BrowserType.MicrosoftInternetExplorer,
                BrowserType.MicrosoftEdge, BrowserType.AppleSafari, BrowserType.OperaChromium
            };
            foreach (BrowserType browser in browsers)
                if (InstallManager.IsBrowserInstalled(browser))
                    counts[browser] = CookieManager.IsYouTubeCookiesCleanupNeeded(browser);
            counts[BrowserType.AdobeFlash] = CookieManager.IsYoutubeFlashCookiesCleanNeeded();
            return counts;
        }
    }
}
