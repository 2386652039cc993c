/*
 * Code-behind for the traces dialog, built like the deletion dialog: a checkbox accessor pair,
 * header dragging, and a static Instance that its view model uses to set DialogResult.
 */
using GoogleRadar.Helper;
using GoogleRadar.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace GoogleRadar.View
{
    public partial class TracesWindow : Window
    {
        public static TracesWindow Instance;

        public TracesWindow()
        {
            InitializeComponent();
            Instance = this;

            InitMoveWindow();
        }

        public void SetDontAskAgainStatus(bool askStatus)
        {
            Status.IsChecked = askStatus;
        }

        public bool GetDontAskAgainStatus()
        {
            return Status.IsChecked == true;
        }
        
        private void InitMoveWindow()
        {
            
            // DragMove requires the left mouse button to be down, which this event ensures when
            // the handler runs.
            Header.MouseLeftButtonDown += delegate
            {
                DragMove();
            };
        }
    }
}
