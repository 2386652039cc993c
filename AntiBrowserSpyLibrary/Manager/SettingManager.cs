using System.Collections.Generic;
using System.Linq;
using AbSettings;
using AntiBrowserSpyLibrary.Setting;
using AntiBrowserSpyLibrary.Setting.Global;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Manager
{
    /// <summary>
    /// Lists the settings and reads and writes them: Chrome's in its Preferences file, Google
    /// Analytics in the hosts file and GoogleClean's own switches in its settings (a GoogleSetting
    /// reads and writes its program's registry value itself).
    /// </summary>
    public static partial class SettingManager
    {
        #region members

        private static readonly object s_lock = new object();
        private static readonly Dictionary<SettingType, SettingBase> s_settingBases = new Dictionary<SettingType, SettingBase>();

        #endregion

        #region setting lists

        /// <summary>The shared description of a setting type.</summary>
        internal static SettingBase GetSettingBase(SettingType type)
        {
            lock (s_lock)
            {
                SettingBase settingBase;
                if (!s_settingBases.TryGetValue(type, out settingBase))
                {
                    bool preferred;
                    if (type == SettingType.GlobalGaDisabled)
                        settingBase = new SettingBase(type, "GoogleAnalytics", true);
                    else if (ChromePreferences.TryGetPreferred(type, out preferred) || GoogleProductSettings.TryGetPreferred(type, out preferred))
                        settingBase = new SettingBase(type, type.ToString(), preferred);
                    else
                        settingBase = new SettingBase(type, type.ToString(), false);
                    s_settingBases[type] = settingBase;
                }
                return settingBase;
            }
        }

        /// <summary>The setting descriptions made so far.</summary>
        internal static List<SettingBase> GetSettingBases()
        {
            lock (s_lock)
            {
                return s_settingBases.Values.ToList();
            }
        }

        /// <summary>The settings of a browser (only Google Chrome has any); values are read on Refresh.</summary>
        public static List<BrowserSetting> GetBrowserSettingsForBrowserType(BrowserType browser)
        {
            if (browser != BrowserType.GoogleChrome) return new List<BrowserSetting>();
            return ChromePreferences.ListedSettings.Select(type => new BrowserSetting(browser, GetSettingBase(type))).ToList();
        }

        /// <summary>The settings of a Google program; values are read on Refresh.</summary>
        public static List<GoogleSetting> GetGoogleProductSettingsForGoogleType(GoogleType product)
        {
            return GoogleProductSettings.GetSettings(product).Select(type => new GoogleSetting(product, GetSettingBase(type))).ToList();
        }

        #endregion

        #region check and set

        /// <summary>The current value of a browser's or a global setting (false when unknown).</summary>
        public static bool CheckSetting(BrowserType browser, SettingType type)
        {
            switch (type)
            {
                case SettingType.ShowGoogleChromePreferencesSyncWarning:
                    return G.Sk.GetValue(type.ToString(), true);
                case SettingType.GlobalGaDisabled:
                    return GlobalSettings.IsGoogleAnalyticsBlocked();
            }
            return browser == BrowserType.GoogleChrome && ChromePreferences.Read(type);
        }

        /// <summary>
        /// Writes a browser's or a global setting; true when written. With refreshSettings the
        /// setting objects already loaded for it read their value again.
        /// </summary>
        public static bool SetSetting(BrowserType browser, SettingType type, bool value, bool refreshSettings = true)
        {
            bool written;
            switch (type)
            {
                case SettingType.ShowGoogleChromePreferencesSyncWarning:
                    G.Sk.SetEntry(type.ToString(), value);
                    written = true;
                    break;
                case SettingType.GlobalGaDisabled:
                    written = GlobalSettings.SetGoogleAnalyticsBlocked(value);
                    if (refreshSettings && GlobalSettings.IsGoogleAnalyticsLoaded) GlobalSettings.GoogleAnalytics.Refresh();
                    return written;
                default:
                    written = browser == BrowserType.GoogleChrome && ChromePreferences.Write(type, value);
                    break;
            }
            if (refreshSettings) EntityManager.RefreshLoadedSetting(browser, type);
            return written;
        }

        #endregion
    }
}
