/*
 * Process-watcher window. The constructor fills the year text, refuses to build the window when
 * the Year setting is blank, and then publishes it as the static Instance. The view model uses
 * Instance to show, hide, minimize and flag the window, and the header is wired for dragging.
 */
using System;
using System.Windows;

namespace GoogleClean.View.ProcessWatcher
{
    /// <summary>
    /// Interaction logic for ProcessWatcherWindow.xaml
    /// </summary>
    public partial class ProcessWatcherWindow : Window
    {
        public static ProcessWatcherWindow Instance { get; set; }
        public bool CloseApplication { get; set; }

        public ProcessWatcherWindow()
        {
            InitializeComponent();
            Year.Text = Properties.Settings.Default.Year;
            if(string.IsNullOrWhiteSpace(Year.Text))
            {
                throw new Exception("Year must be defined");
            }
            Instance = this;
            InitMoveWindow();
        }

        public void InitMoveWindow()
        {
            // DragMove needs the left button held down, which this event guarantees.
            Header.MouseLeftButtonDown += (sender, e) => DragMove();
        }

    }
}
