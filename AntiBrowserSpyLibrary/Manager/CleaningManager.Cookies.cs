using System.Collections.Generic;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Manager
{
    public static partial class CleaningManager
    {
        /// <summary>
        /// For Cookies: each installed browser's number of YouTube cookies (-1 while it runs or its
        /// store can't be read), and Adobe Flash's number of YouTube shared objects; for
        /// GoogleAccount the same of Google cookies. The keys are the seven BrowserType names the
        /// cookie tabs switch on. Other cleaning types have no counts and give an empty dictionary.
        /// </summary>
        public static Dictionary<BrowserType, int> CheckGlobalSettingsCleaningOptionAsDict(BrowserCleaningType cleaningType)
        {
            var counts = new Dictionary<BrowserType, int>();
            bool google = cleaningType == BrowserCleaningType.GoogleAccount;
            if (cleaningType != BrowserCleaningType.Cookies && !google) return counts;
            BrowserType[] browsers =
            {
                BrowserType.GoogleChrome, BrowserType.Firefox, BrowserType.MicrosoftInternetExplorer,
                BrowserType.MicrosoftEdge, BrowserType.AppleSafari, BrowserType.OperaChromium
            };
            foreach (BrowserType browser in browsers)
            {
                if (InstallManager.IsBrowserInstalled(browser))
                    counts[browser] = google ? CookieManager.IsGoogleCookiesCleanupNeeded(browser) : CookieManager.IsYouTubeCookiesCleanupNeeded(browser);
            }
            counts[BrowserType.AdobeFlash] = google ? CookieManager.IsGoogleFlashCookiesCleanNeeded() : CookieManager.IsYoutubeFlashCookiesCleanNeeded();
            return counts;
        }
    }
}
