/*
 * Code-behind for a dialog that exposes its checkbox through a get/set pair, lets the user drag it
 * by the header, and publishes itself in a static field for its view model.
 */
using GoogleRadar.Helper;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace GoogleRadar.View
{
    public partial class TracesDeletedWindow : Window
    {
        public static TracesDeletedWindow Instance;

        public TracesDeletedWindow()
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
            // IsChecked is a nullable bool, so an indeterminate (null) box reads as false.
            return Status.IsChecked == true;
        }

        private void InitMoveWindow()
        {
            
            Header.MouseLeftButtonDown += delegate
            {
                DragMove();
            };
        }
    }
}
