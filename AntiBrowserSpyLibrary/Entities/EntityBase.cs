/*
 * Keeps two counts in step with an entity's settings and cleanings. Init loads both lists once
 * under a lock, hooks each item's PropertyChanged and the static PreferredStatusChanged event, and
 * then reads every item again. Later, a setting's CurrentValue change or a cleaning's CleanNeeded
 * change recounts only the matching figure. Until Init has run, both lists are null, the refresh
 * methods do nothing and the counts read zero.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using AntiBrowserSpyLibrary.Cleaning;
using AntiBrowserSpyLibrary.Setting;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Entities
{
    /// <summary>
    /// A browser or Google program with its settings and cleanings, and how many of them want
    /// attention: CleaningCount (cleanings that find traces) and WrongSettingsCount (settings
    /// that differ from their preferred value). Settings and Cleanings stay null until Init.
    /// </summary>
    public abstract class EntityBase<TCleaning> : INotifyPropertyChanged where TCleaning : CleaningBase
    {
        #region members

        /// <summary>
        /// Guards only the one-time load in Init; the refreshes that follow run outside the lock.
        /// </summary>
        private readonly object mLock = new object();
        private bool mIsActive;
        private int mCleaningCount;
        private int mWrongSettingsCount;

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        #region properties

        public BrowserType BrowserType { get; protected set; }

        /// <summary>True while the browser runs.</summary>
        public bool IsActive
        {
            get { return mIsActive; }
            set
            {
                // Returning on an equal value means bindings see PropertyChanged only on a real
                // change.
                if (mIsActive == value) return;
                mIsActive = value;
                OnPropertyChanged("IsActive");
            }
        }

        public ObservableCollection<BrowserSetting> Settings { get; private set; }

        public ObservableCollection<TCleaning> Cleanings { get; private set; }

        public int CleaningCount
        {
            get { return mCleaningCount; }
            private set
            {
                if (mCleaningCount == value) return;
                mCleaningCount = value;
                OnPropertyChanged("CleaningCount");
            }
        }

        public int WrongSettingsCount
        {
            get { return mWrongSettingsCount; }
            private set
            {
                if (mWrongSettingsCount == value) return;
                mWrongSettingsCount = value;
                OnPropertyChanged("WrongSettingsCount");
            }
        }

        #endregion

        #region methods

        /// <summary>Loads the settings and cleanings (once), then reads them all.</summary>
        public void Init()
        {
            lock (mLock)
            {
                if (Settings == null)
                {
                    // The lists are filled and hooked in locals and assigned last, with Settings
                    // after Cleanings, so a non-null Settings means both lists are complete and
                    // subscribed.
                    var cleanings = new ObservableCollection<TCleaning>(LoadCleanings());
                    foreach (TCleaning cleaning in cleanings)
                    {
                        cleaning.PropertyChanged += OnCleaningChanged;
                    }
                    var settings = new ObservableCollection<BrowserSetting>(LoadSettings());
                    foreach (BrowserSetting setting in settings)
                    {
                        setting.PropertyChanged += OnSettingChanged;
                    }
                    // A changed suggestion (wizard, suggestion panel, reset) changes which settings are wrong.
                    SettingBase.PreferredStatusChanged += (type, value) => RefreshWrongSettingsCount();
                    Cleanings = cleanings;
                    Settings = settings;
                }
            }
            // A setting or cleaning whose value does not change raises no event, so these calls
            // recount explicitly after reading every item.
            RefreshSettingsAndCount();
            RefreshCleaningsAndCount();
        }

        /// <summary>Checks every cleaning again and counts those that find traces.</summary>
        public void RefreshCleaningsAndCount()
        {
            if (Cleanings == null) return;
            foreach (TCleaning cleaning in Cleanings)
            {
                cleaning.Refresh();
            }
            RefreshCleaningCount();
        }

        /// <summary>Reads every setting again and counts the wrong ones.</summary>
        public void RefreshSettingsAndCount()
        {
            if (Settings == null) return;
            foreach (BrowserSetting setting in Settings)
            {
                setting.Refresh();
            }
            RefreshWrongSettingsCount();
        }

        /// <summary>Counts the settings whose value differs from the preferred one.</summary>
        public void RefreshWrongSettingsCount()
        {
            // For example, with three settings of which one has a CurrentValue different from its
            // PreferredValue, the count becomes 1.
            WrongSettingsCount = Settings == null ? 0 : Settings.Count(IsWrong);
        }

        /// <summary>Writes the preferred value into every wrong setting.</summary>
        public void SetSettingsToPreferred()
        {
            if (Settings == null) return;
            // The wrong settings are copied to a list first, so the set to write is fixed before
            // any write changes a CurrentValue and triggers a recount through OnSettingChanged.
            foreach (BrowserSetting setting in Settings.Where(IsWrong).ToList())
            {
                setting.SetValue(setting.SettingBase.PreferredValue);
            }
            RefreshWrongSettingsCount();
        }

        protected abstract IEnumerable<BrowserSetting> LoadSettings();

        protected abstract IEnumerable<TCleaning> LoadCleanings();

        private static bool IsWrong(BrowserSetting setting)
        {
            // A setting counts as wrong whenever the two values compare unequal with !=.
            return setting.CurrentValue != setting.SettingBase.PreferredValue;
        }

        private void RefreshCleaningCount()
        {
            // Only CleaningNeeded counts; NotNeeded, Success and Error do not.
            CleaningCount = Cleanings == null ? 0 : Cleanings.Count(c => c.CleanNeeded == CleaningResult.CleaningNeeded);
        }

        private void OnSettingChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property names of a setting leave the count alone.
            if (e.PropertyName == "CurrentValue") RefreshWrongSettingsCount();
        }

        private void OnCleaningChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change in CleanNeeded affects the count; IsCleaningNow and Title changes are
            // ignored.
            if (e.PropertyName == "CleanNeeded") RefreshCleaningCount();
        }

        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }
}
