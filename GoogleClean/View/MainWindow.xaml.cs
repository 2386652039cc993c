using System;
using System.Windows;
using GoogleClean.Controls.Tab;

namespace GoogleClean.View
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Set before InitializeComponent: the tabs and their view models reach the window through
        /// it while they are built. Null until the first main window is made.
        /// </summary>
        public static MainWindow Instance { get; private set; }

        /// <summary>
        /// Throws when the Year setting is empty or whitespace, like the program's other windows.
        /// </summary>
        public MainWindow()
        {
            Instance = this;
            InitializeComponent();
            Year.Text = Properties.Settings.Default.Year;
            if (string.IsNullOrWhiteSpace(Year.Text))
            {
                throw new Exception("Year must be defined");
            }
            TabSearch.Content = new TabGoogleSearch();
            Header.MouseLeftButtonDown += (sender, e) => DragMove();
        }

        /// <summary>Dims the window while a dialog it owns is open; the dialogs call it on load and close.</summary>
        public void TogglePopupOverlay(bool show)
        {
            PopupOverlay.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
        }

        private void Button_Minimize_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
