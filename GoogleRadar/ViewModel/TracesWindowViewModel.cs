/*
 * Backs the traces dialog with three commands that close it through TracesWindow.Instance. Delete
 * sets DialogResult to true, while Cancel and Close both set it to false, and that value is what
 * ShowDialog returns to the caller.
 */
using System.Windows.Input;
using AntiBrowserSpyLibrary.Utils;

namespace GoogleRadar.ViewModel
{
    public class TracesWindowViewModel : ViewModelBase
    {
        #region properties

        private ICommand deleteButton;
        public ICommand DeleteButton
        {
            get { return deleteButton; }
            set { deleteButton = value; }
        }

        private ICommand cancelButton;
        public ICommand CancelButton
        {
            get { return cancelButton; }
            set { cancelButton = value; }
        }

        private ICommand closeButton;
        public ICommand CloseButton
        {
            get { return closeButton; }
            set { closeButton = value; }
        }

        #endregion properties

        #region constructor
        public TracesWindowViewModel()
        {
            // In design mode the commands stay null, so the buttons have nothing bound to run.
            if (AntiBrowserSpyLibrary.Utils.HelpProvider.IsDesign) return;

            CancelButton = new RelayCommand(Cancel);
            DeleteButton = new RelayCommand(Delete);
            CloseButton = new RelayCommand(Cancel);
        }
        #endregion constructor


        private static void Cancel(object obj)
        {
            GoogleRadar.View.TracesWindow.Instance.DialogResult = false;
        }

        private static void Delete(object obj)
        {
            // Delete is the only command that produces a true dialog result.
            GoogleRadar.View.TracesWindow.Instance.DialogResult = true;
        }
    }
}
