using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Setting
{
    /// <summary>
    /// What one setting is: its type, its texts (language keys Title_X, LongDescription_X) and the
    /// value it should have. One instance per setting type, shared by every place that shows the
    /// setting.
    /// </summary>
    public class SettingBase : INotifyPropertyChanged
    {
        #region events

        public delegate void PreferredStatusChangedDelegate(SettingType type, bool value);

        /// <summary>Raised when the preferred value of a setting type changes (wizard, reset).</summary>
        public static event PreferredStatusChangedDelegate PreferredStatusChanged;

        public delegate void ShowLongDescriptionDelegate(string title, string description, BitmapImage icon, bool defaultValue);

        /// <summary>Raised when a setting's long description is to be shown (language keys, icon, default value).</summary>
        public static event ShowLongDescriptionDelegate ShowLongDescriptionEvent;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region members

        // No icons come with the library: every setting shows this blank 1x1 image.
        private const string BlankIcon = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=";

        private readonly string mKey;

        #endregion

        internal SettingBase(SettingType settingType, string key, bool defaultValue)
        {
            SettingType = settingType;
            mKey = key;
            DefaultValue = defaultValue;
            ShowLongDescriptionCommand = new RelayCommand(ShowLongDescription);
            TogglePreferredValueCommand = new RelayCommand(TogglePreferredValue);
        }

        #region properties

        public SettingType SettingType { get; private set; }

        public string Title { get { return "Title_" + mKey; } }

        public string LongDescription { get { return "LongDescription_" + mKey; } }

        /// <summary>The preferred value before any suggestion changes it.</summary>
        public bool DefaultValue { get; private set; }

        /// <summary>The value the setting should have, after the settings wizard's answers and the suggestion panels' changes.</summary>
        public bool PreferredValue { get { return SuggestionManager.GetPreferredValue(this); } }

        public ICommand ShowLongDescriptionCommand { get; private set; }

        /// <summary>Flips the suggestion (the value the setting should have); the setting itself is left as it is.</summary>
        public ICommand TogglePreferredValueCommand { get; private set; }

        #endregion

        #region methods

        /// <summary>Makes bindings read the title again after the language changed.</summary>
        public void RefreshLanguage()
        {
            OnPropertyChanged("Title");
        }

        internal static void RaisePreferredStatusChanged(SettingType type, bool value)
        {
            if (PreferredStatusChanged != null) PreferredStatusChanged(type, value);
        }

        internal void OnPreferredValueChanged()
        {
            OnPropertyChanged("PreferredValue");
        }

        private void ShowLongDescription(object obj)
        {
            if (ShowLongDescriptionEvent != null)
                ShowLongDescriptionEvent(Title, LongDescription, CreateIcon(), DefaultValue);
        }

        private void TogglePreferredValue(object obj)
        {
            // Saving passwords follows the wizard's answer about keeping them.
            SettingType type = SettingType == SettingType.SavePasswords ? SettingType.AlwaysKeepGooglePassword : SettingType;
            SuggestionManager.SetSuggestedSettingState(type, !PreferredValue);
        }

        private static BitmapImage CreateIcon()
        {
            var icon = new BitmapImage();
            icon.BeginInit();
            icon.StreamSource = new MemoryStream(Convert.FromBase64String(BlankIcon));
            icon.CacheOption = BitmapCacheOption.OnLoad;
            icon.EndInit();
            icon.Freeze();
            return icon;
        }

        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }
}
