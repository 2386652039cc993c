/*
 * Drives the Chrome cleaning tab. It looks up the Chrome browser entity and exposes two commands:
 * one cleans every recommended option, the other closes running Chrome. It keeps the tab's
 * progress overlay in step with each cleaning's IsCleaningNow flag. It also subscribes to language
 * changes, which retranslate the cleanings, and to additions to the not-active browser collection,
 * which refresh Chrome's cleanings on a worker. Cleaning, refreshing and closing all run on thread
 * pool threads, with the overlay shown around the work.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;
using System.Windows.Input;
using AbSettings.Utils;
using AntiBrowserSpyLibrary;
using AntiBrowserSpyLibrary.Cleaning;
using AntiBrowserSpyLibrary.Entities;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;
using GoogleClean.Controls.Tab;

namespace GoogleClean.ViewModel
{
    public class TabGoogleChromeCleaningViewModel : ViewModelBase
    {
        public ICommand CleanAllOptionsButton { get; set; }

        public ICommand CloseBrowserButton { get; set; }

        public BrowserEntity ChromeBrowser { get; set; }

        public TabGoogleChromeCleaningViewModel()
        {
            // do not run in design mode
            if (HelpProvider.IsDesign) return;

            this.InitCommands();

            // May be null when Chrome is not found; the guards below and the collection handler
            // deal with that case.
            this.ChromeBrowser = EntityManager.Instance.GetBrowserByType(BrowserType.GoogleChrome);

            AbSettings.G.CurrentLanguageChanged += this.GOnCurrentLanguageChanged;
            // Subscribed before the null check, so a Chrome entry added later can still fill
            // ChromeBrowser.
            EntityManager.Instance.NotActiveBrowserCollection.CollectionChanged += this.OnNotActiveBrowserCollectionOnCollectionChanged;

            if (this.ChromeBrowser == null) return;
            // Any browser property change makes WPF re-query CanExecute, so CanCleanAllOptions
            // sees fresh IsActive and CleaningCount values.
            this.ChromeBrowser.PropertyChanged += (sender, args) => CommandManager.InvalidateRequerySuggested();

            foreach (var cleaning in this.ChromeBrowser.Cleanings)
            {
                cleaning.PropertyChanged += BrowserCleaningOnPropertyChanged;
            }
        }

        private static void BrowserCleaningOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only IsCleaningNow changes drive the overlay; every other property change is
            // ignored.
            if (!propertyChangedEventArgs.PropertyName.Equals("IsCleaningNow")) return;

            var cleanOption = (BrowserCleaning)sender;

            var isCleaning = cleanOption.IsCleaningNow;

            TabGoogleChromeCleaning.Instance.ShowProgressOverlay(isCleaning, "RefreshData");
        }

        private void OnNotActiveBrowserCollectionOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Only additions are handled; removals, moves and resets return at once.
            if (args.Action != NotifyCollectionChangedAction.Add) return;

            foreach (BrowserEntity entry in args.NewItems)
            {
                // Other browsers are skipped; the first Chrome entry queues one refresh and the
                // break stops the loop, so one event yields at most one refresh.
                if (entry.BrowserType != BrowserType.GoogleChrome) continue;

                ThreadPool.QueueUserWorkItem(delegate
                {
                    TabGoogleChromeCleaning.Instance.ShowProgressOverlay(true, "RefreshData");
                    // Fetches the entity again if it was missing at construction, before
                    // refreshing its cleanings and count.
                    if(this.ChromeBrowser == null) this.ChromeBrowser = EntityManager.Instance.GetBrowserByType(BrowserType.GoogleChrome);
                    this.ChromeBrowser.RefreshCleaningsAndCount();
                    TabGoogleChromeCleaning.Instance.ShowProgressOverlay(false, "Progress_Title_LoadData");
                });

                break;
            }
        }

        private void GOnCurrentLanguageChanged(object sender, EventArgs eventArgs)
        {
            // Needs both the browser and its Settings before the cleanings are retranslated.
            if (this.ChromeBrowser == null || this.ChromeBrowser.Settings == null) return;

            foreach (var cleaning in this.ChromeBrowser.Cleanings)
            {
                cleaning.RefreshLanguage();
            }
        }

        private void InitCommands()
        {
            // The second delegate gates the Clean All command through CanCleanAllOptions.
            this.CleanAllOptionsButton = new RelayCommand(this.CleanAllOptions, this.CanCleanAllOptions);
            this.CloseBrowserButton = new RelayCommand(CloseBrowser);
        }

        private void CleanAllOptions(object obj)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                TabGoogleChromeCleaning.Instance.ShowProgressOverlay(true, "Progress_Title_LoadData");

                foreach (var cleaning in this.ChromeBrowser.Cleanings)
                {
                    // An option is cleaned only if it is flagged as needing cleaning and its type
                    // is recommended. The status CleanOption returns replaces CleanNeeded.
                    if (cleaning.CleanNeeded != CleaningResult.CleaningNeeded) continue;

                    if (!CleaningManager.IsCleaningRecommended(cleaning.CleaningType)) continue;

                    cleaning.CleanNeeded = CleaningManager.CleanOption(cleaning.Browser.BrowserType, cleaning.CleaningType, true);
                }

                TabGoogleChromeCleaning.Instance.ShowProgressOverlay(false, "Progress_Title_LoadData");
            });
        }

        private bool CanCleanAllOptions(object arg)
        {
            if (this.ChromeBrowser == null) return false;
            // Example: Chrome not active with CleaningCount 3 enables the command; Chrome active,
            // Cleanings null or a count of 0 disables it.
            return !this.ChromeBrowser.IsActive && this.ChromeBrowser.Cleanings != null && this.ChromeBrowser.CleaningCount > 0;
        }

        private static void CloseBrowser(object obj)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                // Both Chrome tabs show the overlay while the browser is being closed, and both
                // hide it afterwards.
                TabGoogleChromeCleaning.Instance.ShowProgressOverlay(true, "ClosingGoogleChrome");
                TabGoogleChromeSettings.Instance.ShowProgressOverlay(true, "ClosingGoogleChrome");
                // Waits on this worker until the close call returns, then hides both overlays.
                BrowserCloser.CloseRunningBrowser(AbProcessManager.KnownProcess.chrome, false, 10);
                TabGoogleChromeCleaning.Instance.ShowProgressOverlay(false, "Progress_Title_LoadData");
                TabGoogleChromeSettings.Instance.ShowProgressOverlay(false, "Progress_Title_LoadData");
            });
        }
    }
}
