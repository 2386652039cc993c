/*
 * A modal autostart question dialog owned by the main window, whose don't-ask-again check box is
 * read and written through two methods. It stores itself in the static Instance, which each new
 * dialog overwrites. It turns the main window's popup overlay on when loaded and off when closing.
 */
using System.Windows;
using GoogleClean.View;

namespace GoogleClean.Controls
{
    /// <summary>
    /// Interaction logic for GoogleRadarAutostartDialog.xaml
    /// </summary>
    public partial class GoogleRadarAutostartDialog
    {
        public static GoogleRadarAutostartDialog Instance { get; set; }

        public GoogleRadarAutostartDialog()
        {
            Owner = MainWindow.Instance;
            // Instance is assigned before InitializeComponent runs.
            Instance = this;
            InitializeComponent();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MainWindow.Instance.TogglePopupOverlay(false);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            MainWindow.Instance.TogglePopupOverlay(true);
        }

        public void SetDontAskAgainStatus(bool askStatus)
        {
            Status.IsChecked = askStatus;
        }

        public bool GetDontAskAgainStatus()
        {
            // An indeterminate (null) check state counts as false.
            if (Status.IsChecked != null)
                return Status.IsChecked.Value;

            return false;
        }

    }
}
