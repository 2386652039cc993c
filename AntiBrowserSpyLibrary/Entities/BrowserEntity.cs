/*
 * A browser entity whose settings come from SettingManager by browser type. Only a Chromium
 * browser gets cleanings: one BrowserCleaning per type in the fixed list, seven in all. Any other
 * browser gets none.
 */
using System.Collections.Generic;
using System.Linq;
using AntiBrowserSpyLibrary.Cleaning;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Setting;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Entities
{
    /// <summary>A browser: Google Chrome has settings; the Chromium browsers have cleanings.</summary>
    public class BrowserEntity : EntityBase<BrowserCleaning>
    {
        /// <summary>
        /// The array order is the order in which LoadCleanings creates the cleanings.
        /// </summary>
        private static readonly BrowserCleaningType[] s_chromiumCleanings =
        {
            BrowserCleaningType.History, BrowserCleaningType.Cache, BrowserCleaningType.DownloadList,
            BrowserCleaningType.FormCache, BrowserCleaningType.IconCache, BrowserCleaningType.SavedPasswords,
            BrowserCleaningType.DOMCookies
        };

        internal BrowserEntity(BrowserType browserType)
        {
            BrowserType = browserType;
        }

        protected override IEnumerable<BrowserSetting> LoadSettings()
        {
            return SettingManager.GetBrowserSettingsForBrowserType(BrowserType);
        }

        protected override IEnumerable<BrowserCleaning> LoadCleanings()
        {
            if (!BrowserPaths.IsChromium(BrowserType)) return Enumerable.Empty<BrowserCleaning>();
            // ToList builds the cleanings once, so enumerating the result again yields the same
            // objects instead of new ones.
            return s_chromiumCleanings.Select(type => new BrowserCleaning(this, type)).ToList();
        }
    }
}
