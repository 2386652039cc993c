/*
 * Backs the deletion-finished dialog: its proceed and close commands run the same handler, which
 * sets DialogResult to false on the window's static Instance and so closes it.
 */
using System.Windows.Input;
using AntiBrowserSpyLibrary.Utils;

namespace GoogleRadar.ViewModel
{
    public class TracesDeletedWindowViewModel : ViewModelBase
    {
        #region properties

        private ICommand proceedButton;
        public ICommand ProceedButton
        {
            get { return proceedButton; }
            set { proceedButton = value; }
        }

        private ICommand closeButton;
        public ICommand CloseButton
        {
            get { return closeButton; }
            set { closeButton = value; }
        }

        #endregion properties

        #region constructor
        public TracesDeletedWindowViewModel()
        {
            if (AntiBrowserSpyLibrary.Utils.HelpProvider.IsDesign) return;

            ProceedButton = new RelayCommand(Cancel);
            CloseButton = new RelayCommand(Cancel);
        }
        #endregion constructor


        private static void Cancel(object obj)
        {
            // Depends on TracesDeletedWindow having been constructed, since Instance is set only
            // in its constructor; setting DialogResult closes a window shown with ShowDialog.
            GoogleRadar.View.TracesDeletedWindow.Instance.DialogResult = false;
        }

    }
}
