using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Setting.Global
{
    /// <summary>A setting of the whole computer rather than of one browser (BrowserType.Abstract).</summary>
    public class GlobalSetting : BrowserSetting
    {
        internal GlobalSetting(SettingBase settingBase)
            : base(BrowserType.Abstract, settingBase)
        {
        }
    }
}
