using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Setting
{
    /// <summary>
    /// One setting of a Google program (Toolbar, Desktop, Earth, Picasa, Updater), kept under the
    /// user's Software\Google registry key. It is a BrowserSetting without a browser, so the
    /// product tabs treat both alike.
    /// </summary>
    public class GoogleSetting : BrowserSetting
    {
        internal GoogleSetting(GoogleType googleType, SettingBase settingBase)
            : base(BrowserType.Abstract, settingBase)
        {
            GoogleType = googleType;
        }

        public GoogleType GoogleType { get; private set; }

        protected override bool Read()
        {
            return GoogleProductSettings.Read(GoogleType, SettingType);
        }

        protected override bool Write(bool value)
        {
            return GoogleProductSettings.Write(GoogleType, SettingType, value);
        }
    }
}
