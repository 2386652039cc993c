/*
 * Tray host window: it publishes itself through the static Instance for the view model and, once
 * loaded, shows its taskbar icon and collapses itself.
 */
using System.Windows;
using GoogleRadar.Helper;
using Application = System.Windows.Application;

namespace GoogleRadar.View {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        public static MainWindow Instance;

        public MainWindow() {
            InitializeComponent();
            Instance = this;
        }

        #region Application Events

        /// <summary>
        /// Leaves only the tray icon visible.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            TaskbarIcon.Visibility = Visibility.Visible;
            if (Visibility == Visibility.Visible)
                Visibility = Visibility.Collapsed;
        }
        #endregion


    }
}
