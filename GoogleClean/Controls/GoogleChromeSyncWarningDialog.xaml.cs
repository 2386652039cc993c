/*
 * A modal warning dialog whose view model, created by the XAML, closes it by raising
 * PropertyChanged for DialogResult. The ignore check box writes into the view model. On closing,
 * the negated flag is stored under ShowGoogleChromePreferencesSyncWarning through G.Sk, so a
 * checked box stores false.
 */
using System.Windows;
using AbSettings;
using GoogleClean.View;

namespace GoogleClean.Controls
{
    /// <summary>
    /// Interaction logic for GoogleChromeSyncWarningDialog.xaml
    /// </summary>
    public partial class GoogleChromeSyncWarningDialog
    {
        public GoogleChromeSyncWarningDialog()
        {
            Owner = MainWindow.Instance;
            InitializeComponent();

            // The XAML sets the view model; its DialogResult (set by Deactivate) closes the dialog.
            var viewModel = (ViewModel.GoogleChromeSyncWarningDialogViewModel)DataContext;
            // Assigning DialogResult to a window shown with ShowDialog closes it, which in turn
            // runs Window_Closing.
            viewModel.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "DialogResult")
                    DialogResult = viewModel.DialogResult;
            };
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MainWindow.Instance.TogglePopupOverlay(false);

            // This runs on every close, including a close triggered through DialogResult, so the
            // ignore choice is saved however the dialog ends.
            G.Sk.SetEntry("ShowGoogleChromePreferencesSyncWarning", !((ViewModel.GoogleChromeSyncWarningDialogViewModel)DataContext).IgnoreChecked);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            MainWindow.Instance.TogglePopupOverlay(true);
        }

        private void IgnoreCheckBox_OnClick(object sender, RoutedEventArgs e)
        {
            var ignore = ((System.Windows.Controls.CheckBox) sender).IsChecked;
            // IsChecked is null only in a three-state box's indeterminate state, which leaves the
            // view model unchanged.
            if (ignore != null)
                ((ViewModel.GoogleChromeSyncWarningDialogViewModel) DataContext).IgnoreChecked = ignore.Value;
        }
    }
}
