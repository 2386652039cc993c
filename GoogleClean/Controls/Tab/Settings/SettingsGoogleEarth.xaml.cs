/*
 * Shows the icon, translated title, description and default value of any setting that raises
 * SettingBase.ShowLongDescriptionEvent in this Google Earth settings panel. Each constructed panel
 * subscribes itself to the type-level event.
 */
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using AntiBrowserSpyLibrary.Setting;
using GoogleClean.Properties;

namespace GoogleClean.Controls.Tab.Settings
{
    public partial class SettingsGoogleEarth
    {
        public SettingsGoogleEarth()
        {
            InitializeComponent();
            SettingBase.ShowLongDescriptionEvent += ShowLongDescriptionEvent;
        }

        private void ShowLongDescriptionEvent(string title, string description, BitmapImage icon, bool defaultValue)
        {
            // Without an icon the notice replaces the default-setting grid, and with an icon the
            // grid replaces the notice.
            Notice.Visibility = icon != null ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
            SettingIcon.Source = icon;
            // Both strings are keys into the current language table.
            SettingTitle.Text = AbSettings.G.Language.GetEntry(title);
            LongDescription.Text = AbSettings.G.Language.GetEntry(description);
            DefaultSettingGrid.Visibility = icon != null ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            DefaultSettingToggleButton.PreferredValue = defaultValue;
            DefaultSettingToggleButton.Status = defaultValue;
        }
    }
}
