using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.BrowserMask
{
    /// <summary>One line of the browser mask's log: the browser it is about and the text shown.</summary>
    public class ActionItem
    {
        public ActionItem(BrowserType browser, string text)
        {
            Browser = browser;
            Text = text;
        }

        public BrowserType Browser { get; private set; }

        public string Text { get; private set; }
    }
}
