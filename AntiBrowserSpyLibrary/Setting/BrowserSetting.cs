using System.ComponentModel;
using System.Windows.Input;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Setting
{
    /// <summary>
    /// One setting of one browser: its current value, read from and written to the browser
    /// through the SettingManager.
    /// </summary>
    public class BrowserSetting : INotifyPropertyChanged
    {
        #region members

        private bool mCurrentValue;
        private bool mIsChangingSettingNow;

        #endregion

        internal BrowserSetting(BrowserType browserType, SettingBase settingBase)
        {
            BrowserType = browserType;
            SettingBase = settingBase;
            ToggleCurrentValueCommand = new RelayCommand(obj => SetValue(!CurrentValue));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #region properties

        public BrowserType BrowserType { get; private set; }

        public SettingBase SettingBase { get; private set; }

        public SettingType SettingType { get { return SettingBase.SettingType; } }

        /// <summary>The value last read from the browser or product.</summary>
        public bool CurrentValue
        {
            get { return mCurrentValue; }
            set
            {
                if (mCurrentValue == value) return;
                mCurrentValue = value;
                OnPropertyChanged("CurrentValue");
            }
        }

        /// <summary>True while the setting is being written.</summary>
        public bool IsChangingSettingNow
        {
            get { return mIsChangingSettingNow; }
            private set
            {
                mIsChangingSettingNow = value;
                OnPropertyChanged("IsChangingSettingNow");
            }
        }

        /// <summary>Writes the opposite of the current value, then reads the value back.</summary>
        public ICommand ToggleCurrentValueCommand { get; private set; }

        #endregion

        #region methods

        /// <summary>Reads the current value again.</summary>
        public void Refresh()
        {
            CurrentValue = Read();
        }

        /// <summary>Writes a value and reads it back; false when the write failed.</summary>
        internal bool SetValue(bool value)
        {
            IsChangingSettingNow = true;
            try
            {
                bool written = Write(value);
                Refresh();
                return written;
            }
            finally
            {
                IsChangingSettingNow = false;
            }
        }

        protected virtual bool Read()
        {
            return SettingManager.CheckSetting(BrowserType, SettingType);
        }

        protected virtual bool Write(bool value)
        {
            return SettingManager.SetSetting(BrowserType, SettingType, value, false);
        }

        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }
}
