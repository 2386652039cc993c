using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Browser
{
    /// <summary>A browser that started or closed since the ProcessTimer's last look.</summary>
    public class BrowserChange
    {
        public BrowserChange(BrowserType browserType, BrowserChangeType browserChangeType)
        {
            BrowserType = browserType;
            BrowserChangeType = browserChangeType;
        }

        public BrowserType BrowserType { get; private set; }

        public BrowserChangeType BrowserChangeType { get; private set; }
    }
}
