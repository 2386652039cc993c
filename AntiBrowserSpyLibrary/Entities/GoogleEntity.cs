using System.Collections.Generic;
using System.Linq;
using AntiBrowserSpyLibrary.Cleaning;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Setting;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Entities
{
    /// <summary>
    /// A Google program (Toolbar, Desktop, Earth, Picasa, Updater) with its registry settings and
    /// its caches. It has no browser (BrowserType.Abstract); the Toolbar counts as active while
    /// Internet Explorer or Firefox runs.
    /// </summary>
    public class GoogleEntity : EntityBase<GoogleCleaning>
    {
        internal GoogleEntity(GoogleType googleType)
        {
            GoogleType = googleType;
            BrowserType = BrowserType.Abstract;
        }

        public GoogleType GoogleType { get; private set; }

        protected override IEnumerable<BrowserSetting> LoadSettings()
        {
            return SettingManager.GetGoogleProductSettingsForGoogleType(GoogleType).Cast<BrowserSetting>();
        }

        protected override IEnumerable<GoogleCleaning> LoadCleanings()
        {
            var cleanings = new List<GoogleCleaning>();
            switch (GoogleType)
            {
                case GoogleType.Earth:
                    cleanings.Add(new GoogleCleaning(this, Actions.Cache, "EarthCleanCache"));
                    cleanings.Add(new GoogleCleaning(this, Actions.SearchHistory, "EarthCleanHistory"));
                    break;
                case GoogleType.Picasa:
                    cleanings.Add(new GoogleCleaning(this, Actions.Cache, "PicasaCleanCache"));
                    break;
            }
            return cleanings;
        }
    }
}
