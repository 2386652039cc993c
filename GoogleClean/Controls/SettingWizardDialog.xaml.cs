using System.Windows;
using GoogleClean.View;

namespace GoogleClean.Controls
{
    /// <summary>
    /// Interaction logic for SettingWizardDialog.xaml
    /// </summary>
    public partial class SettingWizardDialog
    {
        /// <summary>
        /// The last constructed wizard; its view model turns the pages and closes it through this.
        /// It is set before InitializeComponent, so it is ready when the view model is created.
        /// </summary>
        public static SettingWizardDialog Instance { get; set; }

        public SettingWizardDialog()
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
