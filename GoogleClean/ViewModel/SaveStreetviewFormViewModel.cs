/*
 * Backs the confirmation dialog shown after the Street View PDF is saved; its one command closes
 * the dialog with a true result, which the caller reads as permission to open the file.
 */
using System.Windows.Input;

using AntiBrowserSpyLibrary.Utils;

using GoogleClean.Controls;

namespace GoogleClean.ViewModel
{
    public class SaveStreetviewFormViewModel : ViewModelBase
    {
        #region public methods

        public ICommand ProceedButton { get; set; }

        #endregion

        #region constructor

        public SaveStreetviewFormViewModel()
        {
            if (HelpProvider.IsDesign)
                return;

            ProceedButton = new RelayCommand(Proceed);
        }

        #endregion

        #region private methods

        private static void Proceed(object obj)
        {
            SaveStreetviewFormDialog.Instance.DialogResult = true;
        }

        #endregion
    }
}
