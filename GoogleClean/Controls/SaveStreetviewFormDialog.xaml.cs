using System.Windows;
using GoogleClean.View;

namespace GoogleClean.Controls
{
    /// <summary>
    /// Tells that the Street View request was saved as a PDF and asks whether to open it; yes
    /// (the view model's ProceedButton) closes it with a true result. The caller sets Owner.
    /// </summary>
    public partial class SaveStreetviewFormDialog
    {
        /// <summary>The last constructed dialog; the view model closes it through this.</summary>
        public static SaveStreetviewFormDialog Instance { get; set; }

        public SaveStreetviewFormDialog()
        {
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
