using System.Windows;
using GoogleClean.View;

namespace GoogleClean.Controls
{
    /// <summary>
    /// Interaction logic for GoogleAnalyticsDialog.xaml
    /// </summary>
    public partial class GoogleAnalyticsDialog
    {
        /// <summary>
        /// The last constructed dialog; its view model closes it through this.
        /// </summary>
        public static GoogleAnalyticsDialog Instance { get; set; }

        public GoogleAnalyticsDialog()
        {
            Owner = MainWindow.Instance;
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
    }
}
