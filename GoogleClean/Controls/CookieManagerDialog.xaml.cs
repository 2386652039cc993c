/*
 * A modal cookie manager window owned by the main window. It turns the main window's popup overlay
 * on when loaded and off when closing, and shows a help popup while the pointer is over a question
 * element. The view model is built from the browser and cleaning type only outside the designer.
 */
using System.Windows;
using AntiBrowserSpyLibrary.Utils;
using GoogleClean.View;

namespace GoogleClean.Controls
{
    /// <summary>
    /// Interaction logic for CookieManagerDialog.xaml
    /// </summary>
    public partial class CookieManagerDialog
    {
        public static CookieManagerDialog Handle { get; set; }

        public CookieManagerDialog(BrowserType browserType, BrowserCleaningType type = default(BrowserCleaningType))
        {
            Owner = MainWindow.Instance;
            InitializeComponent();

            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                DataContext = new ViewModel.CookieManagerViewModel(browserType, type);
            }

            // Each new dialog overwrites Handle, so it refers to the most recently constructed
            // one.
            Handle = this;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MainWindow.Instance.TogglePopupOverlay(false);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            MainWindow.Instance.TogglePopupOverlay(true);
        }

        private void QuestionPopup_OnMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The popup appears on mouse enter and is hidden on mouse leave.
            AnswerPopup.Visibility = Visibility.Visible;
        }

        private void QuestionPopup_OnMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Hidden rather than Collapsed keeps the popup's layout space reserved.
            AnswerPopup.Visibility = Visibility.Hidden;
        }
    }
}
