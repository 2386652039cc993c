using System.Windows;
using System.Windows.Input;
using AntiBrowserSpyLibrary.Utils;
using GoogleClean.View;

namespace GoogleClean.Controls
{
    /// <summary>
    /// Interaction logic for NotPreferredCleaningOptionsDialog.xaml
    /// </summary>
    public partial class NotPreferredCleaningOptionsDialog
    {
        private readonly BrowserCleaningType mCleaningType;
        private readonly ICommand mCommand;

        /// <summary>
        /// The command is the clean button's own click command; it runs only when the user
        /// confirms, with the cleaning type as its parameter as a direct click would pass it.
        /// </summary>
        public NotPreferredCleaningOptionsDialog(BrowserCleaningType cleaningType, ICommand command)
        {
            Owner = MainWindow.Instance;
            InitializeComponent();

            mCleaningType = cleaningType;
            mCommand = command;
        }

        private void CleanButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (mCommand != null && mCommand.CanExecute(mCleaningType))
                mCommand.Execute(mCleaningType);

            DialogResult = true;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MainWindow.Instance.TogglePopupOverlay(false);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            MainWindow.Instance.TogglePopupOverlay(true);
        }
    }
}
