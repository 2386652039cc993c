/*
 * Backs the Google Toolbar tab, which is tied to Internet Explorer and Firefox. It loads both
 * browser entities and the toolbar product, and offers an optimize-all command and a command that
 * closes both browsers. The tab's progress overlay follows cleaning and setting activity. It
 * watches the not-active browser collection and re-initialises the toolbar on a worker when IE and
 * Firefox arrive in the same event. Language changes retranslate the toolbar settings, and any
 * toolbar property change re-queries command availability.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using AbSettings;
using AbSettings.Translation;
using AbSettings.Utils;
using AntiBrowserSpyLibrary;
using AntiBrowserSpyLibrary.Cleaning;
using AntiBrowserSpyLibrary.Entities;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Setting;
using AntiBrowserSpyLibrary.Utils;
using GoogleClean.Controls;
using GoogleClean.Controls.Tab;

namespace GoogleClean.ViewModel
{
    public class TabGoogleToolbarViewModel : ViewModelBase
    {
        public ICommand OptimizeAllSettingsButton { get; set; }

        public ICommand CloseBothBrowsersButton { get; set; }

        public BrowserEntity IEBrowser { get; set; }
        public BrowserEntity FirefoxBrowser { get; set; }
        public GoogleEntity GoogleToolbar { get; set; }

        public TabGoogleToolbarViewModel()
        {
            // do not run in design mode
            if (HelpProvider.IsDesign) return;

            InitCommands();

            this.IEBrowser = EntityManager.Instance.GetBrowserByType(BrowserType.InternetExplorer);
            this.FirefoxBrowser = EntityManager.Instance.GetBrowserByType(BrowserType.Firefox);
            this.GoogleToolbar = EntityManager.Instance.GetGoogleProductByType(GoogleType.Toolbar);

            AbSettings.G.CurrentLanguageChanged += this.GOnCurrentLanguageChanged;
            // Subscribed before the toolbar null check, so the handler is attached even without
            // the product; it checks for null itself.
            EntityManager.Instance.NotActiveBrowserCollection.CollectionChanged += this.OnNotActiveBrowserCollectionOnCollectionChanged;

            if (this.GoogleToolbar == null) return;
            // Any toolbar change re-queries CanExecute so CanOptimizeAllSettings reads current
            // counts.
            this.GoogleToolbar.PropertyChanged += (sender, args) => CommandManager.InvalidateRequerySuggested();

            foreach (var cleaning in this.GoogleToolbar.Cleanings)
            {
                cleaning.PropertyChanged += GoogleCleaningOnPropertyChanged;
            }

            foreach (var setting in this.GoogleToolbar.Settings)
            {
                setting.PropertyChanged += GoogleCleaningOnPropertyChanged;
            }
        }

        /// <summary>
        /// The property name selects the sender type: GoogleCleaning for IsCleaningNow,
        /// GoogleSetting for IsChangingSettingNow; both drive the same overlay.
        /// </summary>
        private static void GoogleCleaningOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName.Equals("IsCleaningNow"))
            {
                var cleaning = (GoogleCleaning)sender;
                var isCleaning = cleaning.IsCleaningNow;
                TabGoogleToolbar.Instance.ShowProgressOverlay(isCleaning, "RefreshData");
            }
            else if (propertyChangedEventArgs.PropertyName.Equals("IsChangingSettingNow"))
            {
                var setting = (GoogleSetting)sender;
                var isChanging = setting.IsChangingSettingNow;
                TabGoogleToolbar.Instance.ShowProgressOverlay(isChanging, "RefreshData");
            }
        }

        private void GOnCurrentLanguageChanged(object sender, EventArgs eventArgs)
        {
            if (this.GoogleToolbar == null) return;

            // Only the toolbar's settings are retranslated, via their SettingBase.
            foreach (var setting in this.GoogleToolbar.Settings)
            {
                setting.SettingBase.RefreshLanguage();
            }
        }

        private void OnNotActiveBrowserCollectionOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Only additions are handled; every other collection action returns immediately.
            if (args.Action != NotifyCollectionChangedAction.Add) return;

            var hasIe = false;
            var hasFirefox = false;

            // Scans all added entries and notes whether either browser appears among them.
            foreach (BrowserEntity entry in args.NewItems)
            {
                if (entry.BrowserType == BrowserType.Firefox)
                {
                    hasFirefox = true;
                }

                if (entry.BrowserType == BrowserType.InternetExplorer)
                {
                    hasIe = true;
                }
            }

            // Both browsers must be in this one event's NewItems. For example, an event adding
            // only Firefox does nothing, even if IE was added earlier.
            if (!hasIe || !hasFirefox || this.GoogleToolbar == null) return;

            ThreadPool.QueueUserWorkItem(delegate
            {
                TabGoogleToolbar.Instance.ShowProgressOverlay(true, "RefreshData");
                // Re-initialises the toolbar entity on the worker while the overlay is shown.
                this.GoogleToolbar.Init();
                TabGoogleToolbar.Instance.ShowProgressOverlay(false, "Progress_Title_LoadData");
            });
        }

        private void InitCommands()
        {
            // The optimize command is gated by CanOptimizeAllSettings.
            this.OptimizeAllSettingsButton = new RelayCommand(this.OptimizeAllSettings, this.CanOptimizeAllSettings);
            this.CloseBothBrowsersButton = new RelayCommand(CloseBothBrowsers);
        }

        private void OptimizeAllSettings(object obj)
        {
            // The whole toolbar entity goes to TabBackgroundWorker, which performs the cleaning
            // and setting changes.
            TabBackgroundWorker.DoBackgroundWork(this.GoogleToolbar);
        }

        private bool CanOptimizeAllSettings(object arg)
        {
            if (this.GoogleToolbar == null) return false;
            // Example: one cleaning and no wrong settings enables the command; both counts at
            // zero, or no toolbar, disables it.
            return this.GoogleToolbar.CleaningCount > 0 || this.GoogleToolbar.WrongSettingsCount > 0;
        }

        private static void CloseBothBrowsers(object obj)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                TabGoogleToolbar.Instance.ShowProgressOverlay(true, "GoogleToolbarClosingBrowsers");
                // IE is closed first, then Firefox, one after the other on the same worker; the
                // overlay stays up until both calls return.
                BrowserCloser.CloseRunningBrowser(AbProcessManager.KnownProcess.iexplore, false, 10);
                BrowserCloser.CloseRunningBrowser(AbProcessManager.KnownProcess.firefox, false, 10);
                TabGoogleToolbar.Instance.ShowProgressOverlay(false, "Progress_Title_PerformAction");
            });

        }
    }
}
