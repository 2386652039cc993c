/*
 * Backs a warning dialog about Chrome preferences sync: it exposes a "don't show again" checkbox
 * state and a command that switches the warning off. The checkbox starts from the stored
 * ShowGoogleChromePreferencesSyncWarning value, inverted, and the command writes that setting to
 * false for Chrome and sets DialogResult to true, which bound views observe through property
 * change.
 */
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;

namespace GoogleClean.ViewModel {
    public class GoogleChromeSyncWarningDialogViewModel : ViewModelBase
    {
        private bool? mDialogResult;
        private bool mIgnoreChecked;

        public bool? DialogResult
        {
            get { return mDialogResult; }
            set
            {
                mDialogResult = value;
                OnPropertyChanged("DialogResult");
            }
        }

        public bool IgnoreChecked
        {
            get { return mIgnoreChecked; }
            set
            {
                // Raises change notification only when the value actually differs.
                if (mIgnoreChecked != value)
                {
                    mIgnoreChecked = value;
                    OnPropertyChanged("IgnoreChecked");
                }
            }
        }

        public System.Windows.Input.ICommand DeactivateButton { get; set; }

        public GoogleChromeSyncWarningDialogViewModel()
        {
            //Set state to opposite, cause we wanted a dont show option
            mIgnoreChecked = !AbSettings.G.Sk.GetValue("ShowGoogleChromePreferencesSyncWarning", true);

            DeactivateButton = new RelayCommand(Deactivate);
        }

        private void Deactivate(object obj)
        {
            SettingManager.SetSetting(BrowserType.Chrome, SettingType.ShowGoogleChromePreferencesSyncWarning, false);
            DialogResult = true;
        }
    }
}
