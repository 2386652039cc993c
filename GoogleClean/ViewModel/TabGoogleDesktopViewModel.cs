/*
 * The constructor fetches the desktop entity from EntityManager and builds a composite list of its
 * settings followed by its cleanings for the tab to display. It then subscribes to language
 * changes and to property changes of the entity and of every item. Entity changes make WPF
 * re-query command states, which re-runs CanOptimizeAllSettings, and item changes turn the tab's
 * progress overlay on or off. When no desktop entity exists, the list stays null and the optimize
 * command stays disabled.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using AntiBrowserSpyLibrary.Cleaning;
using AntiBrowserSpyLibrary.Entities;
using AntiBrowserSpyLibrary.Utils;

using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Setting;

namespace GoogleClean.ViewModel
{
    using AbSettings;

    using GoogleClean.Controls;
    using GoogleClean.Controls.Tab;

    /// <summary>
    /// View model for the desktop tab: lists the Google Desktop entity's settings and cleanings and
    /// runs all of them in the background.
    /// </summary>
    public class TabGoogleDesktopViewModel : ViewModelBase
    {
        #region members

        /// <summary>
        /// Settings and cleanings combined so one items control can show both; null when no desktop
        /// entity was found.
        /// </summary>
        private CompositeCollection mItemsSourceData;

        #endregion

        #region public methods

        public ICommand OptimizeAllButton { get; set; }
        public ICommand LongDescriptionButton { get; set; }

        public GoogleEntity GoogleDesktop { get; set; }

        public CompositeCollection ItemsSourceData
        {
            get
            {
                return mItemsSourceData;
            }
            set
            {
                mItemsSourceData = value;
                OnPropertyChanged("ItemsSourceData");
            }
        }

        public TabGoogleDesktopViewModel()
        {
            if (HelpProvider.IsDesign)
                return;

            InitCommands();

            GoogleDesktop = EntityManager.Instance.GetGoogleProductByType(GoogleType.Desktop);
            InitItemsSource();

            G.CurrentLanguageChanged += GOnCurrentLanguageChanged;

            if (GoogleDesktop != null)
            {
                // Forces WPF to re-evaluate CanExecute of all commands, so the optimize button
                // follows the entity's counts as they change.
                GoogleDesktop.PropertyChanged += (sender, args) => CommandManager.InvalidateRequerySuggested();

                foreach (var clean in GoogleDesktop.Cleanings)
                {
                    clean.PropertyChanged += GoogleCleaningOnPropertyChanged;
                }

                foreach (var setting in GoogleDesktop.Settings)
                {
                    setting.PropertyChanged += GoogleCleaningOnPropertyChanged;
                }

            }
        }

        private static void GoogleCleaningOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // The sender's type is inferred from the property name: IsCleaningNow comes from a
            // GoogleCleaning and IsChangingSettingNow from a GoogleSetting. The overlay shows
            // while either flag is true and hides when it turns false; other property names are
            // ignored.
            if (propertyChangedEventArgs.PropertyName.Equals("IsCleaningNow"))
            {
                var isCleaningNow = ((GoogleCleaning)sender).IsCleaningNow;
                TabGoogleDesktop.Instance.ShowProgressOverlay(isCleaningNow, "RefreshData");
            }
            else if (propertyChangedEventArgs.PropertyName.Equals("IsChangingSettingNow"))
            {
                var isChangingSettingNow = ((GoogleSetting)sender).IsChangingSettingNow;
                TabGoogleDesktop.Instance.ShowProgressOverlay(isChangingSettingNow, "RefreshData");
            }
        }

        #endregion

        #region private methods

        private void GOnCurrentLanguageChanged(object sender, EventArgs eventArgs)
        {
            if (GoogleDesktop == null)
                return;
            
            // Only settings get their texts refreshed; cleanings are left as they are.
            foreach (var setting in GoogleDesktop.Settings)
            {
                setting.SettingBase.RefreshLanguage();
            }
        }

        private void InitCommands()
        {
            OptimizeAllButton = new RelayCommand(OptimizeAllSettings, CanOptimizeAllSettings);
            LongDescriptionButton = new RelayCommand(ShowLongDescriptionPopup);
        }

        private void InitItemsSource()
        {
            if (GoogleDesktop == null)
                return;

            CompositeCollection compositeCollection = new CompositeCollection();

            // Order matters for display: settings are listed before cleanings.
            compositeCollection.Add(new CollectionContainer { Collection = GoogleDesktop.Settings });
            compositeCollection.Add(new CollectionContainer { Collection = GoogleDesktop.Cleanings });

            ItemsSourceData = compositeCollection;
        }

        private void OptimizeAllSettings(Object obj)
        {
            // Passes the whole entity, not a single item, to TabBackgroundWorker.
            TabBackgroundWorker.DoBackgroundWork(GoogleDesktop);
        }

        private Boolean CanOptimizeAllSettings(Object arg)
        {
            if (GoogleDesktop == null)
                return false;
            // Enabled when there is anything to do: 0 wrong settings and 2 cleanings still gives
            // true, while 0 and 0 gives false.
            return GoogleDesktop.WrongSettingsCount > 0 || GoogleDesktop.CleaningCount > 0;
        }

        private static void ShowLongDescriptionPopup(Object obj)
        {
            // The command parameter must be a BrowserSetting; Title and LongDescription are
            // language keys, resolved through the current language before display.
            var browserSetting = (BrowserSetting)obj;

            var dialog = new SettingDescriptionDialog();
            dialog.ChangeTitle(G.Language.GetEntry(browserSetting.SettingBase.Title));
            dialog.ChangeMessage(G.Language.GetEntry(browserSetting.SettingBase.LongDescription));
            dialog.ShowDialog();
        }

        #endregion
    }
}
