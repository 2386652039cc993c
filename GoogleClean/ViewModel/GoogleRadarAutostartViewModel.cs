/*
 * Backs the autostart prompt: its command ends the dialog with a true result, and the constructor
 * reads the stored don't-ask-again flag, skipping both in design mode.
 */
using System.Windows.Input;
using AntiBrowserSpyLibrary.Utils;
using GoogleClean.Controls;

namespace GoogleClean.ViewModel
{
    public class GoogleRadarAutostartViewModel : ViewModelBase
    {
        public ICommand ActivateAutostartButton { get; set; }

        public bool SetDontAskAgainStatus { get; set; }

        public GoogleRadarAutostartViewModel()
        {
            if (HelpProvider.IsDesign) return;

            ActivateAutostartButton = new RelayCommand(Proceed);

            AbSettingsKeeper.SettingEntry dontAskAgainEntry = AbSettings.G.Sk.GetEntry("GoogleRadar.StartedMessage.DontShow");

            // True only when the entry exists, has a value, and that value equals "true"; a
            // missing entry yields false.
            SetDontAskAgainStatus = dontAskAgainEntry != null && dontAskAgainEntry.Value != null && dontAskAgainEntry.Value.Equals("true");
        }

        private static void Proceed(object obj)
        {
            GoogleRadarAutostartDialog.Instance.DialogResult = true;
        }
    }
}
