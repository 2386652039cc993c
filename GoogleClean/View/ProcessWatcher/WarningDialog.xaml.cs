using System.Windows;

namespace GoogleClean.View.ProcessWatcher
{
    /// <summary>
    /// Interaction logic for WarningDialog.xaml
    /// </summary>
    public partial class WarningDialog
    {
        /// <summary>
        /// Opened from the browser watcher before the main window exists, so the watcher window
        /// owns it.
        /// </summary>
        public WarningDialog()
        {
            Owner = ProcessWatcherWindow.Instance;
            InitializeComponent();
        }

        private void IgnoreButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
