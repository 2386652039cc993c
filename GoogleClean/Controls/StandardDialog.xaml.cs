/*
 * Shows a titled message over the main window, which owns it: SetTitle and SetMessage fill its
 * heading and text, and loading or closing it turns the main window's dimming overlay on or off.
 */
using System.Windows;
using GoogleClean.View;

namespace GoogleClean.Controls
{
    /// <summary>
    /// Interaction logic for StandardDialog.xaml
    /// </summary>
    public partial class StandardDialog
    {
        public StandardDialog()
        {
            Owner = MainWindow.Instance;
            InitializeComponent();
        }

        public void SetTitle(string title)
        {
            Title = title;
            // The window title and the visible container heading are kept the same.
            MessageContainer.Title = title;
        }

        public void SetMessage(string message)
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
