/*
 * Backs the Google Earth tab. It loads the Google Earth product entity and merges its settings and
 * cleanings into one CompositeCollection for a single item list. It offers an optimize-all command
 * and a command that shows a setting's long description. Each cleaning's IsCleaningNow and each
 * setting's IsChangingSettingNow drive the tab's progress overlay, and any entity change
 * re-queries command availability. If the product is missing, construction stops after the
 * commands and the language subscription, leaving ItemsSourceData null.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using System.Windows.Input;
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
    public class TabGoogleEarthViewModel : ViewModelBase
    {
        public ICommand OptimizeAllButton { get; set; }

        public ICommand LongDescriptionButton { get; set; }

        public GoogleEntity GoogleEarth { get; set; }

        /// <summary>
        /// The setter raises PropertyChanged, so a bound list picks up a replaced collection.
        /// </summary>
        public CompositeCollection ItemsSourceData
        {
            get { return this.mItemsSourceData; }
            set
            {
                this.mItemsSourceData = value;
                this.OnPropertyChanged("ItemsSourceData");
            }
        }

        public TabGoogleEarthViewModel()
        {
            // do not run in design mode
            if (HelpProvider.IsDesign) return;

            this.InitCommands();

            this.GoogleEarth = EntityManager.Instance.GetGoogleProductByType(GoogleType.GoogleEarth);
            // Must follow the lookup because it reads GoogleEarth; with a null entity it leaves
            // ItemsSourceData unset.
            this.InitItemsSource();

            AbSettings.G.CurrentLanguageChanged += this.GOnCurrentLanguageChanged;

            if (this.GoogleEarth == null) return;
            // Any entity change re-queries CanExecute, so the WrongSettingsCount and CleaningCount
            // that CanOptimizeAllSettings reads stay current.
            this.GoogleEarth.PropertyChanged += (sender, args) => CommandManager.InvalidateRequerySuggested();

            foreach (var cleaning in this.GoogleEarth.Cleanings)
            {
                cleaning.PropertyChanged += GoogleCleaningOnPropertyChanged;
            }

            // Settings share the cleanings' handler, which tells the senders apart by property
            // name.
            foreach (var setting in this.GoogleEarth.Settings)
            {
                setting.PropertyChanged += GoogleCleaningOnPropertyChanged;
            }
        }

        /// <summary>
        /// The property name decides the cast: IsCleaningNow comes from a GoogleCleaning,
        /// IsChangingSettingNow from a GoogleSetting, and other names do nothing.
        /// </summary>
        private static void GoogleCleaningOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName.Equals("IsCleaningNow"))
            {
                var cleaning = (GoogleCleaning)sender;
                var isCleaning = cleaning.IsCleaningNow;
                TabGoogleEarth.Instance.ShowProgressOverlay(isCleaning, "RefreshData");
            }
            else if (propertyChangedEventArgs.PropertyName.Equals("IsChangingSettingNow"))
            {
                var setting = (GoogleSetting)sender;
                var isChanging = setting.IsChangingSettingNow;
                TabGoogleEarth.Instance.ShowProgressOverlay(isChanging, "RefreshData");
            }
        }


        private void GOnCurrentLanguageChanged(object sender, EventArgs eventArgs)
        {
            if (this.GoogleEarth == null) return;

            foreach (var setting in this.GoogleEarth.Settings)
            {
                // Only settings are retranslated, through their SettingBase.
                setting.SettingBase.RefreshLanguage();
            }
        }

        private void InitCommands()
        {
            this.OptimizeAllButton = new RelayCommand(this.OptimizeAllSettings, this.CanOptimizeAllSettings);
            this.LongDescriptionButton = new RelayCommand(ShowLongDescriptionPopup);
        }

        private void InitItemsSource()
        {
            if (this.GoogleEarth == null) return;

            var compositeCollection = new CompositeCollection();
            // In the combined list, settings come first and cleanings follow.
            compositeCollection.Add(new CollectionContainer { Collection = this.GoogleEarth.Settings });
            compositeCollection.Add(new CollectionContainer { Collection = this.GoogleEarth.Cleanings });

            this.ItemsSourceData = compositeCollection;
        }

        private void OptimizeAllSettings(object obj)
        {
            // Hands the whole entity to TabBackgroundWorker, which carries out the optimizing.
            TabBackgroundWorker.DoBackgroundWork(this.GoogleEarth);
        }

        private bool CanOptimizeAllSettings(object arg)
        {
            if (this.GoogleEarth == null) return false;
            // Example: no wrong settings and two cleanings enables the command; both counts at
            // zero disables it.
            return this.GoogleEarth.WrongSettingsCount > 0 || this.GoogleEarth.CleaningCount > 0;
        }

        private static void ShowLongDescriptionPopup(object obj)
        {
            // The command parameter must be a BrowserSetting, or the cast throws. Title and
            // LongDescription are language keys that are translated before display.
            var templateRelevantSetting = (BrowserSetting)obj;
            var dialog = new SettingDescriptionDialog();
            dialog.ChangeTitle(AbSettings.G.Language.GetEntry(templateRelevantSetting.SettingBase.Title));
            dialog.ChangeMessage(AbSettings.G.Language.GetEntry(templateRelevantSetting.SettingBase.LongDescription));
            dialog.ShowDialog();
        }

        #region private members

        private CompositeCollection mItemsSourceData;

        #endregion private members
    }
}
