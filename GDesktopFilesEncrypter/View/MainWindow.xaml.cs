/*
 * Builds the main window, fills Year from settings, and throws when that text is empty or
 * whitespace.
 */
using System.ComponentModel;
using GDesktopFilesEncrypter.ViewModel;
using GoogleClean.Properties;

namespace GDesktopFilesEncrypter.View
{

    public partial class MainWindow 
    {

        public static MainWindow Handle { get; set; }

        public MainWindow() 
        {

            InitializeComponent();

            Year.Text = Settings.Default.Year;
            if (string.IsNullOrWhiteSpace(Year.Text))
                throw new System.Exception("Year must be defined");

            // Handle must be set before the view model is created, because its constructor reaches
            // the controls only through MainWindow.Handle.
            Handle = this;
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                DataContext = new MainWindowViewModel();
            }      
        }               
    }
}
