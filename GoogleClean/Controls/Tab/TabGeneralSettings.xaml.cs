/*
 * Code-behind for the general settings tab that copies the stored
 * ShowGoogleChromePreferencesSyncWarning flag into its view model whenever its visibility changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using AbCommons;
using AbCommons.Path;
using AbProcessManager;
using AbSettings;
using AbSettingsKeeper;
using GoogleClean.Properties;
using AntiBrowserSpyLibrary;
using AntiBrowserSpyLibrary.Setting;
using GoogleClean.Controls;
using GoogleClean.Controls.Tab.Settings;
using GoogleClean.Controls.Tab;
using System.Runtime.CompilerServices;
using AbBugReporter;
using AntiBrowserSpyLibrary.Plugin;
using GoogleClean.View;
using GoogleClean.ViewModel;

namespace GoogleClean.Controls.Tab
{
    public partial class TabGeneralSettings
    {
        public TabGeneralSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on both showing and hiding. The flag defaults to true when not stored, and
        /// DataContext must be a TabGeneralSettingsViewModel or the cast throws.
        /// </summary>
        private void TabGeneralSettings_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ((TabGeneralSettingsViewModel)DataContext).ShowGoogleChromePreferencesSyncWarning = AbSettings.G.Sk.GetValue("ShowGoogleChromePreferencesSyncWarning", true);
        }
    }
}
