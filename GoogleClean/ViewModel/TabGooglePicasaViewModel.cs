/*
 * Backs the Picasa tab in the same way as the other product tabs. It fetches the Picasa product
 * entity and exposes its settings followed by its cleanings as one CompositeCollection. It
 * provides an optimize-all command that hands the entity to a background worker, and a command
 * that shows a setting's long description. Cleaning and setting-change flags toggle the tab's
 * progress overlay. Entity changes refresh command availability, and language changes retranslate
 * the settings.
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
    public class TabGooglePicasaViewModel : ViewModelBase
    {
        public ICommand OptimizeAllButton { get; set; }

        public ICommand LongDescriptionButton { get; set; }

        public GoogleEntity GooglePicasa { get; set; }

        /// <summary>
        /// Setting it raises PropertyChanged so the bound list rebinds to the new collection.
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

        public TabGooglePicasaViewModel()
        {
            // do not run in design mode
            if (HelpProvider.IsDesign) return;

            this.InitCommands();

            this.GooglePicasa = EntityManager.Instance.GetGoogleProductByType(GoogleType.Picasa);
            // Runs after GooglePicasa is assigned because it reads it; a missing product leaves
            // ItemsSourceData null.
            this.InitItemsSource();

            AbSettings.G.CurrentLanguageChanged += this.GOnCurrentLanguageChanged;

            // With no product, no overlay or requery handlers are attached, but the commands exist
            // and CanOptimizeAllSettings returns false.
            if (this.GooglePicasa == null) return;
            // Re-queries every command's CanExecute on any entity change, keeping the Optimize All
            // button in step with the counts.
            this.GooglePicasa.PropertyChanged += (sender, args) => CommandManager.InvalidateRequerySuggested();

            foreach (var cleaning in this.GooglePicasa.Cleanings)
            {
                cleaning.PropertyChanged += GoogleCleaningOnPropertyChanged;
            }

            foreach (var setting in this.GooglePicasa.Settings)
            {
                setting.PropertyChanged += GoogleCleaningOnPropertyChanged;
            }
        }

        /// <summary>
        /// Shared by cleanings and settings: IsCleaningNow is read from a GoogleCleaning sender and
        /// IsChangingSettingNow from a GoogleSetting sender; both show the RefreshData overlay.
        /// </summary>
        private static void GoogleCleaningOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName.Equals("IsCleaningNow"))
            {
                var cleaning = (GoogleCleaning)sender;
                var isCleaning = cleaning.IsCleaningNow;
                TabGooglePicasa.Instance.ShowProgressOverlay(isCleaning, "RefreshData");
            }
            else if (propertyChangedEventArgs.PropertyName.Equals("IsChangingSettingNow"))
            {
                var setting = (GoogleSetting)sender;
                var isChanging = setting.IsChangingSettingNow;
                TabGooglePicasa.Instance.ShowProgressOverlay(isChanging, "RefreshData");
            }
        }

        private void GOnCurrentLanguageChanged(object sender, EventArgs eventArgs)
        {
            if (this.GooglePicasa == null) return;

            // Retranslates each setting's texts; cleanings are not touched here.
            foreach (var setting in this.GooglePicasa.Settings)
            {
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
            if(this.GooglePicasa == null) return;

            var compositeCollection = new CompositeCollection();
            // Settings are listed first, then cleanings, in one list bound through
            // ItemsSourceData.
            compositeCollection.Add(new CollectionContainer { Collection = this.GooglePicasa.Settings });
            compositeCollection.Add(new CollectionContainer { Collection = this.GooglePicasa.Cleanings });

            this.ItemsSourceData = compositeCollection;
        }

        private void OptimizeAllSettings(object obj)
        {
            // The background worker receives the whole entity and handles both settings and
            // cleanings.
            TabBackgroundWorker.DoBackgroundWork(this.GooglePicasa);
        }

        private bool CanOptimizeAllSettings(object arg)
        {
            if (this.GooglePicasa == null) return false;
            // Example: three wrong settings and zero cleanings enables the command; zero for both
            // disables it.
            return this.GooglePicasa.WrongSettingsCount > 0 || this.GooglePicasa.CleaningCount > 0;
        }

        private static void ShowLongDescriptionPopup(object obj)
        {
            // The parameter is cast to BrowserSetting, so any other type throws. Its Title and
            // LongDescription keys are translated before the dialog shows them.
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
