/*
 * Backs the Google Chrome settings tab. It finds the Chrome browser entity and offers three
 * commands: optimize all settings, close the browser, and toggle one setting. It also listens for
 * language changes, for additions to the not-active browser collection, for preferred-status
 * changes, and for per-setting property changes. Refresh and close work runs on the thread pool,
 * with progress overlays shown on the tab singletons. Before a toggle or optimize, a modal sync
 * warning may appear.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AbProcessManager;
using AntiBrowserSpyLibrary.Entities;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Setting;
using AntiBrowserSpyLibrary.Utils;
using GoogleClean.Controls;
using GoogleClean.Controls.Tab;
using AbSettings;

namespace GoogleClean.ViewModel
{
    /// <summary>
    /// Represents the view model for the settings tab
    /// </summary>
    public class TabGoogleChromeSettingsViewModel : ViewModelBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TabGoogleChromeSettingsViewModel" /> class.
        /// </summary>
        public TabGoogleChromeSettingsViewModel()
        {
            // At design time the constructor returns before commands are created or any event is
            // subscribed, so the command properties stay null.
            if (HelpProvider.IsDesign) return;

            // Commands are created before ChromeBrowser is looked up, so CanOptimizeAllSettings
            // must cope with a null ChromeBrowser, and it does by returning false.
            InitCommands();

            ChromeBrowser = EntityManager.Instance.GetBrowserByType(
                BrowserType.GoogleChrome);

            G.CurrentLanguageChanged += GOnCurrentLanguageChanged;

            EntityManager.Instance.NotActiveBrowserCollection.CollectionChanged +=
                OnNotActiveBrowserCollectionOnCollectionChanged;

            SettingBase.PreferredStatusChanged += OnPreferredStatusChanged;

            // When no Chrome entity is found here, no per-setting handlers are attached, and the
            // later lazy lookup in the collection handler does not attach them either.
            if (ChromeBrowser != null)
            {
                ChromeBrowser.PropertyChanged += (sender, args) =>
                {
                    // Any property change on the entity, such as IsActive or WrongSettingsCount,
                    // makes WPF re-query CanExecute, so the optimize button enables or disables
                    // without an explicit refresh.
                    CommandManager.InvalidateRequerySuggested();
                };

                foreach (var browserSetting in ChromeBrowser.Settings)
                {
                    browserSetting.PropertyChanged += BrowserSettingOnPropertyChanged;
                }
            }
        }

        private static void BrowserSettingOnPropertyChanged(object sender,
            PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only IsChangingSettingNow drives the overlay: true shows it with the "RefreshData"
            // title and false hides it.
            if (propertyChangedEventArgs.PropertyName.Equals("IsChangingSettingNow"))
            {
                var browserSetting = (BrowserSetting)sender;
                TabGoogleChromeSettings.Instance.ShowProgressOverlay(
                    browserSetting.IsChangingSettingNow, "RefreshData");
            }
        }

        /// <summary>
        ///     Gets or sets the optimize all settings button.
        /// </summary>
        /// <value>The optimize all settings button.</value>
        public ICommand OptimizeAllSettingsButton { get; set; }

        /// <summary>
        ///     Gets or sets the close browser button.
        /// </summary>
        /// <value>The close browser button.</value>
        public ICommand CloseBrowserButton { get; set; }

        /// <summary>
        ///     Gets or sets the toggle setting button.
        /// </summary>
        /// <value>The toggle setting button.</value>
        public ICommand ToggleSettingButton { get; set; }

        public BrowserEntity ChromeBrowser { get; set; }

        /// <summary>
        /// The setting type and new value are ignored; any preferred-status change triggers a full
        /// recount of wrong settings.
        /// </summary>
        private void OnPreferredStatusChanged(SettingType type, bool value)
        {
            if (ChromeBrowser == null || ChromeBrowser.Settings == null) return;
            ChromeBrowser.RefreshWrongSettingsCount();
        }

        private void OnNotActiveBrowserCollectionOnCollectionChanged(object sender,
                                       NotifyCollectionChangedEventArgs args)
        {
            // Removals, resets and moves are ignored; only newly added entries can trigger a
            // refresh.
            if (args.Action != NotifyCollectionChangedAction.Add) return;

            foreach (BrowserEntity browserEntity in args.NewItems)
            {
                if (browserEntity.BrowserType == BrowserType.GoogleChrome)
                {
                    // The refresh runs off the UI thread. The overlay is shown with "RefreshData"
                    // and hidden with the "Progress_Title_LoadData" title once the refresh
                    // finishes.
                    ThreadPool.QueueUserWorkItem(arg => 
                    {
                        TabGoogleChromeSettings.Instance.ShowProgressOverlay(true, "RefreshData");

                        // Looks up the entity lazily in case none existed when the view model was
                        // constructed.
                        if (ChromeBrowser == null)
                            ChromeBrowser =
                                EntityManager.Instance.GetBrowserByType(AntiBrowserSpyLibrary.Utils.BrowserType.GoogleChrome);
                        
                        ChromeBrowser.RefreshSettingsAndCount();

                        TabGoogleChromeSettings.Instance.ShowProgressOverlay(false, "Progress_Title_LoadData");
                    });

                    // Stops after the first Chrome entry, so one change queues at most one refresh
                    // even if several Chrome entities were added.
                    break;
                }
            }
        }

        private void GOnCurrentLanguageChanged(object sender, EventArgs eventArgs)
        {
            if (ChromeBrowser == null || ChromeBrowser.Settings == null)
                return;

            // Re-localizes the text of every setting for the newly selected language.
            foreach (BrowserSetting browserSetting in ChromeBrowser.Settings)
            {
                browserSetting.SettingBase.RefreshLanguage();
            }
        }

        private void InitCommands()
        {
            OptimizeAllSettingsButton =
                new RelayCommand(OptimizeAllSettings, CanOptimizeAllSettings);
            
            // The close and toggle commands have no CanExecute predicate, so they are always
            // enabled.
            CloseBrowserButton =
                new RelayCommand(CloseBrowser);

            ToggleSettingButton = 
                new RelayCommand(ToggleSetting);
        }

        private static void ToggleSetting(object obj)
        {
            var browserSetting = (BrowserSetting) obj;

            // The homepage setting skips the sync warning check entirely but is still toggled
            // below.
            if (browserSetting.SettingType != SettingType.Homepage) // Exclude homepage setting
            {
                var isGoogleChromeRunning =
                                EntityManager.Instance.IsBrowserActive(BrowserType.GoogleChrome);

                var isGoogleChromeSyncActive =
                        SettingManager.CheckSetting(BrowserType.GoogleChrome,
                                                    SettingType.PreferencesSync);

                var showGoogleChromeSyncWarning =
                                G.Sk.GetValue("ShowGoogleChromePreferencesSyncWarning", true);

                // The warning appears only when all three hold: Chrome is not running, preferences
                // sync is on, and the stored flag is true (true is the default when the key is
                // absent).
                if (isGoogleChromeRunning == false && isGoogleChromeSyncActive && showGoogleChromeSyncWarning)
                {
                    var view = new GoogleChromeSyncWarningDialog();
                    view.ShowDialog();
                }
            }

            // The toggle runs after the dialog closes, whatever its outcome, and is delegated to
            // the setting's own command with a null parameter.
            browserSetting.ToggleCurrentValueCommand.Execute(null);
        }

        private void OptimizeAllSettings(object obj)
        {
            var isGoogleChromeRunning =
                                EntityManager.Instance.IsBrowserActive(BrowserType.GoogleChrome);
            
            var isGoogleChromeSyncActive =
                    SettingManager.CheckSetting(BrowserType.GoogleChrome,
                                                SettingType.PreferencesSync);

            var showGoogleChromeSyncWarning =
                            G.Sk.GetValue("ShowGoogleChromePreferencesSyncWarning", true);

            if (isGoogleChromeRunning == false && isGoogleChromeSyncActive && showGoogleChromeSyncWarning)
            {
                var view = new GoogleChromeSyncWarningDialog();
                view.ShowDialog();
            }
            
            // CanOptimizeAllSettings keeps this command disabled while ChromeBrowser is null, so
            // the button cannot normally reach this call without an entity.
            ChromeBrowser.SetSettingsToPreferred();
        }

        private bool CanOptimizeAllSettings(object arg)
        {
            if (ChromeBrowser == null)
                return false;

            // Example: Chrome not running, settings loaded, WrongSettingsCount 3 gives true. With
            // Chrome running, or with a count of 0, it gives false.
            return !ChromeBrowser.IsActive &&
                   ChromeBrowser.Settings != null &&
                   ChromeBrowser.WrongSettingsCount > 0;
        }

        private static void CloseBrowser(object obj)
        {
            // Both the cleaning and settings tabs show the "ClosingGoogleChrome" overlay while the
            // close runs on a pool thread. Both then hide their overlays once CloseRunningBrowser
            // returns.
            ThreadPool.QueueUserWorkItem(arg => 
            {
                TabGoogleChromeCleaning.Instance.ShowProgressOverlay(true, "ClosingGoogleChrome");

                TabGoogleChromeSettings.Instance.ShowProgressOverlay(true, "ClosingGoogleChrome");

                BrowserCloser.CloseRunningBrowser(KnownProcess.chrome, false, 10);

                TabGoogleChromeCleaning.Instance.ShowProgressOverlay(false, "Progress_Title_LoadData");

                TabGoogleChromeSettings.Instance.ShowProgressOverlay(false, "Progress_Title_LoadData");
            });
        }
    }
}
