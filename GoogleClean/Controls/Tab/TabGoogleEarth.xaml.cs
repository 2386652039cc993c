/*
 * Code-behind for a tab with a progress overlay and an answer popup shown on hover. The static
 * Instance lets other code reach the last constructed tab.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GoogleClean.Controls.Tab
{
    public partial class TabGoogleEarth : UserControl
    {
        public static TabGoogleEarth Instance;

        

        public TabGoogleEarth()
        {
            InitializeComponent();
            Instance = this;
        }
        public void ShowProgressOverlay(bool trigger, string title = "Progress_Title_PerformAction")
        {
            // Invoke runs synchronously on the UI thread, so any thread can call this method and
            // the caller waits until the change is applied. A blank title leaves the previous
            // title in place.
            Dispatcher.Invoke(new System.Action(() =>
            {
                ProgressOverlay.Visibility = trigger ? Visibility.Visible : Visibility.Collapsed;
                if (trigger && !string.IsNullOrWhiteSpace(title))
                {
                    ProgressOverlay.ContainerTitle = title;
                }
                if (!trigger)
                {
                    // After hiding, WPF re-queries command CanExecute states so command-bound
                    // controls refresh.
                    CommandManager.InvalidateRequerySuggested();
                }
            }), null);
        }

        private void QuestionPopup_OnMouseEnter(object sender, MouseEventArgs e)
        {
            this.AnswerPopup.Visibility = Visibility.Visible;
        }

        private void QuestionPopup_OnMouseLeave(object sender, MouseEventArgs e)
        {
            this.AnswerPopup.Visibility = Visibility.Collapsed;
        }

    }
}
