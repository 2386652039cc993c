using System.Windows;
using GoogleClean.View;

namespace GoogleClean.Controls
{
    /// <summary>
    /// Interaction logic for SettingDescriptionDialog.xaml
    /// </summary>
    public partial class SettingDescriptionDialog
    {
        public SettingDescriptionDialog()
        {
            Owner = MainWindow.Instance;
            InitializeComponent();
        }

        public void ChangeTitle(string title)
        {
            Title = title;
            MessageContainer.Title = title;
        }

        public void ChangeMessage(string message)
        {
            MessageTextBlock.Text = message;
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
