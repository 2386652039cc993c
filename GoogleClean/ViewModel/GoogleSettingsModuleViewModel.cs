/*
 * Backs one settings page per Google product, and one for Chrome, each with a list of settings to
 * display and a command that restores defaults. Each constructor asks SettingManager for the
 * settings of one fixed GoogleType (or BrowserType, for Chrome), copies their SettingBase parts
 * into a new list, then wires the reset command. The reset passes that same type to
 * SuggestionManager and never touches the list, which is built once and not refreshed afterwards.
 * The properties are plain auto-properties, so assigning them later raises no change notification
 * to bound views.
 */
using System.Collections.Generic;
using System.Windows.Input;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Setting;
using AntiBrowserSpyLibrary.Utils;

namespace GoogleClean.ViewModel {
    /// <summary>
    /// Each of these view models lists the recommended settings for one product and resets them to
    /// defaults. They differ only in the GoogleType or BrowserType they use.
    /// </summary>
    public class SettingsGoogleUpdaterViewModel : ViewModelBase
    {
        /// <summary>
        /// Filled once by the constructor, in the order SettingManager returns the Updater
        /// settings; it stays null when built in the designer.
        /// </summary>
        public List<SettingBase> PreferredSettingsList { get; set; }
        /// <summary>
        /// Null in the designer, because the constructor returns before the command is created.
        /// </summary>
        public ICommand ResetPreferencesButton { get; set; }

        public SettingsGoogleUpdaterViewModel()
        {
            // In the designer the list stays null and the command is never made.
            if (HelpProvider.IsDesign) return;

            // Starting from an empty list means a type with no product settings shows an empty
            // page rather than a null list.
            PreferredSettingsList = new List<SettingBase>();

            // Only the SettingBase of each product setting is kept for display.
            foreach (GoogleSetting googleSetting in SettingManager.GetGoogleProductSettingsForGoogleType(
                    GoogleType.Updater))
                PreferredSettingsList.Add(googleSetting.SettingBase);

            // The command calls a static method, so running it neither reads nor rebuilds
            // PreferredSettingsList; the page keeps showing the objects gathered above.
            ResetPreferencesButton = new RelayCommand(ResetPreferences);
        }

        /// <summary>
        /// Uses no instance state, and the command parameter is ignored.
        /// </summary>
        private static void ResetPreferences(object obj)
        {
            // Puts the Updater suggestions back to their defaults; the settings stay as they are.
            SuggestionManager.ApplyDefaultSettings(GoogleType.Updater);
        }
    }

    /// <summary>
    /// Same pattern as the Updater view model, with GoogleType.Picasa used both for the lookup and
    /// for the reset.
    /// </summary>
    public class SettingsGooglePicasaViewModel : ViewModelBase
    {
        public List<SettingBase> PreferredSettingsList { get; set; }
        public ICommand ResetPreferencesButton { get; set; }

        public SettingsGooglePicasaViewModel()
        {
            if (HelpProvider.IsDesign) return;

            PreferredSettingsList = new List<SettingBase>();

            foreach (GoogleSetting googleSetting in SettingManager.GetGoogleProductSettingsForGoogleType(
                    GoogleType.Picasa))
                PreferredSettingsList.Add(googleSetting.SettingBase);

            ResetPreferencesButton = new RelayCommand(ResetPreferences);
        }

        private static void ResetPreferences(object obj)
        {
            SuggestionManager.ApplyDefaultSettings(GoogleType.Picasa);
        }
    }

    /// <summary>
    /// Desktop variant: GoogleType.Desktop is used both for reading the settings and for resetting
    /// them.
    /// </summary>
    public class SettingsGoogleDesktopViewModel : ViewModelBase
    {
        public List<SettingBase> PreferredSettingsList { get; set; }

        public ICommand ResetPreferencesButton { get; set; }

        public SettingsGoogleDesktopViewModel()
        {
            if (HelpProvider.IsDesign) return;

            PreferredSettingsList = new List<SettingBase>();

            foreach (GoogleSetting googleSetting in SettingManager.GetGoogleProductSettingsForGoogleType(
                    GoogleType.Desktop))
                PreferredSettingsList.Add(googleSetting.SettingBase);

            ResetPreferencesButton = new RelayCommand(ResetPreferences);
        }

        private static void ResetPreferences(object obj)
        {
            SuggestionManager.ApplyDefaultSettings(GoogleType.Desktop);
        }
    }

    /// <summary>
    /// Earth variant: GoogleType.Earth is used both for reading the settings and for resetting
    /// them.
    /// </summary>
    public class SettingsGoogleEarthViewModel : ViewModelBase
    {
        public List<SettingBase> PreferredSettingsList { get; set; }

        public ICommand ResetPreferencesButton { get; set; }

        public SettingsGoogleEarthViewModel()
        {
            if (HelpProvider.IsDesign) return;

            PreferredSettingsList = new List<SettingBase>();

            foreach (GoogleSetting googleSetting in SettingManager.GetGoogleProductSettingsForGoogleType(
                    GoogleType.Earth))
                PreferredSettingsList.Add(googleSetting.SettingBase);

            ResetPreferencesButton = new RelayCommand(ResetPreferences);
        }

        private static void ResetPreferences(object obj)
        {
            SuggestionManager.ApplyDefaultSettings(GoogleType.Earth);
        }
    }

    /// <summary>
    /// Toolbar variant: GoogleType.Toolbar is used both for reading the settings and for resetting
    /// them.
    /// </summary>
    public class SettingsGoogleToolbarViewModel : ViewModelBase
    {
        public List<SettingBase> PreferredSettingsList { get; set; }

        public ICommand ResetPreferencesButton { get; set; }

        public SettingsGoogleToolbarViewModel()
        {
            if (HelpProvider.IsDesign) return;

            PreferredSettingsList = new List<SettingBase>();

            foreach (GoogleSetting googleSetting in SettingManager.GetGoogleProductSettingsForGoogleType(
                    GoogleType.Toolbar))
                PreferredSettingsList.Add(googleSetting.SettingBase);

            ResetPreferencesButton = new RelayCommand(ResetPreferences);
        }

        private static void ResetPreferences(object obj)
        {
            SuggestionManager.ApplyDefaultSettings(GoogleType.Toolbar);
        }
    }

    /// <summary>
    /// Chrome reads browser settings rather than product settings, so it uses the BrowserType
    /// overloads.
    /// </summary>
    public class SettingsGoogleChromeViewModel : ViewModelBase
    {
        /// <summary>
        /// Holds the SettingBase of each BrowserSetting rather than of each GoogleSetting, but the
        /// list type is the same, so the page binds to it like the product lists.
        /// </summary>
        public List<SettingBase> PreferredSettingsList { get; set; }

        public ICommand ResetPreferencesButton { get; set; }

        public SettingsGoogleChromeViewModel()
        {
            if (HelpProvider.IsDesign) return;

            PreferredSettingsList = new List<SettingBase>();

            // Reads Chrome's browser settings, not a Google product list.
            foreach (BrowserSetting browserSetting in SettingManager.GetBrowserSettingsForBrowserType(
                    BrowserType.Chrome))
                PreferredSettingsList.Add(browserSetting.SettingBase);

            ResetPreferencesButton = new RelayCommand(ResetPreferences);
        }

        /// <summary>
        /// Both this call and the constructor's lookup name BrowserType.Chrome; changing one
        /// without the other would make the reset and the shown list refer to different browsers.
        /// </summary>
        private static void ResetPreferences(object obj)
        {
            SuggestionManager.ApplyDefaultSettings(BrowserType.Chrome);
        }
    }
}
