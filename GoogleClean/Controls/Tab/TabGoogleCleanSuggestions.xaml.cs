/*
 * Code-behind for the suggestions tab. Its constructor only builds the XAML-defined content, with
 * no further logic.
 */
using System.Windows;
using System.Windows.Controls;
using AntiBrowserSpyLibrary.Setting;
using GoogleClean.Properties;
using AntiBrowserSpyLibrary;

namespace GoogleClean.Controls.Tab
{
    public partial class TabGoogleCleanSuggestions
    {
        public TabGoogleCleanSuggestions()
        {
            InitializeComponent();
        }
    }
}
