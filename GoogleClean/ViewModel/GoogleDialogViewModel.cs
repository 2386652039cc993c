/*
 * Backs the confirmation dialog: outside design mode ProceedButton runs a handler that sets the
 * shared dialog instance's DialogResult to true, which the code that opened the dialog reads as
 * acceptance.
 */
using System.Windows.Input;
using AntiBrowserSpyLibrary;
using AntiBrowserSpyLibrary.Utils;
using GoogleClean.Controls;

namespace GoogleClean.ViewModel
{
    public class GoogleDialogViewModel : ViewModelBase
    {
        public ICommand ProceedButton { get; set; }

        public GoogleDialogViewModel()
        {
            // do not run in design mode
            if (HelpProvider.IsDesign) return;

            this.ProceedButton = new RelayCommand(Proceed);
        }

        private static void Proceed(object obj)
        {
            GoogleAnalyticsDialog.Instance.DialogResult = true;
        }
    }
}
