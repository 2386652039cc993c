/*
 * Drives a four-tab settings wizard: answer commands record the password and single-user choices
 * and jump to the next tab, and the close command turns those choices into suggested setting
 * states before closing the wizard. Tab switching and closing go through the dialog's static
 * Instance, so that instance must exist when a command runs. The two Status flags feed localized
 * summary texts shown as results.
 */
using System;
using System.Windows.Input;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;
using GoogleClean.Controls;

namespace GoogleClean.ViewModel
{
    public class SettingWizardViewModel : ViewModelBase
    {
        private bool mSavePasswordStatus;
        private bool mSingleUserStatus;

        public ICommand ProceedButton { get; set; }
        public ICommand KeepPasswordsButton { get; set; }
        public ICommand AloneButton { get; set; }
        public ICommand CloseWizardButton { get; set; }

        public bool SavePasswordStatus
        {
            get { return mSavePasswordStatus; }
            set
            {
                mSavePasswordStatus = value;
                // Notifies the derived SavePasswordState text rather than this property, so the
                // summary label refreshes when the choice changes.
                OnPropertyChanged("SavePasswordState");
            }
        }

        public bool SingleUserStatus
        {
            get { return mSingleUserStatus; }
            set
            {
                mSingleUserStatus = value;
                OnPropertyChanged("SingleUserState");
            }
        }

        public string SavePasswordState => !SavePasswordStatus ? AbSettings.G.Language.GetEntry("SettingsWizardResultDeletePassword") : AbSettings.G.Language.GetEntry("SettingsWizardResultKeepPassword");

        public string SingleUserState => !SingleUserStatus ? AbSettings.G.Language.GetEntry("SettingsWizardResultNotAlone") : AbSettings.G.Language.GetEntry("SettingsWizardResultAlone");

        public SettingWizardViewModel()
        {
            if (HelpProvider.IsDesign) return;

            ProceedButton = new RelayCommand(Proceed);
            KeepPasswordsButton = new RelayCommand(KeepPasswords);
            AloneButton = new RelayCommand(Alone);
            CloseWizardButton = new RelayCommand(CloseWizard);
        }

        private static void Proceed(object obj)
        {
            // Accepts a number or a numeric string from the command parameter; values outside 0 to
            // 3 leave the current tab unchanged.
            switch (Convert.ToInt32(obj))
            {
                case 0:
                    SettingWizardDialog.Instance.MainTabControl.SelectedItem = SettingWizardDialog.Instance.Inital;
                    break;
                case 1:
                    SettingWizardDialog.Instance.MainTabControl.SelectedItem = SettingWizardDialog.Instance.Second;
                    break;
                case 2:
                    SettingWizardDialog.Instance.MainTabControl.SelectedItem = SettingWizardDialog.Instance.Third;
                    break;
                case 3:
                    SettingWizardDialog.Instance.MainTabControl.SelectedItem = SettingWizardDialog.Instance.Last;
                    break;
            }
        }

        private void KeepPasswords(object obj)
        {
            // The string comparison is exact: a parameter of "true" gives true, while "True" or
            // "false" gives false; then the wizard moves to the third tab.
            SavePasswordStatus = (string)obj == "true";

            Proceed(2);
        }

        private void Alone(object obj)
        {
            // Same exact "true" test as KeepPasswords, after which the wizard moves to the last
            // tab.
            SingleUserStatus = (string)obj == "true";

            Proceed(3);
        }

        private void CloseWizard(object obj)
        {
            // The password choice is passed straight through as the AlwaysKeepGooglePassword
            // suggestion state.
            SuggestionManager.SetSuggestedSettingState(SettingType.AlwaysKeepGooglePassword, SavePasswordStatus);

            //We will handle these three settings, based on the singleusercheckbox
            SuggestionManager.SetSuggestedSettingState(SettingType.DeleteGoogleHistory, SingleUserStatus);
            SuggestionManager.SetSuggestedSettingState(SettingType.YouTubeClearHistory, SingleUserStatus);
            SuggestionManager.SetSuggestedSettingState(SettingType.Popups, SingleUserStatus);

            // Closes the wizard only after all four suggested states are stored.
            SettingWizardDialog.Instance.Close();
        }
    }
}
