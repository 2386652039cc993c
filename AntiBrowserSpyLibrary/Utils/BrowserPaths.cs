using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AntiBrowserSpyLibrary.Utils
{
    /// <summary>
    /// Where each browser keeps its user data, and the name of its process. Every path comes from
    /// Environment.GetFolderPath, so tests can point the user's folders elsewhere.
    /// </summary>
    public static class BrowserPaths
    {
        private static string Local { get { return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData); } }
        private static string Roaming { get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); } }

        /// <summary>The profile folders of a browser that exist (Chromium browsers: Default; Firefox: each profile).</summary>
        public static List<string> GetProfileFolders(BrowserType browser)
        {
            var folders = new List<string>();
            switch (browser)
            {
                case BrowserType.GoogleChrome:
                    folders.Add(Path.Combine(Local, "Google", "Chrome", "User Data", "Default"));
                    break;
                case BrowserType.MicrosoftEdge:
                    folders.Add(Path.Combine(Local, "Microsoft", "Edge", "User Data", "Default"));
                    break;
                case BrowserType.OperaChromium:
                    folders.Add(Path.Combine(Roaming, "Opera Software", "Opera Stable"));
                    break;
                case BrowserType.Firefox:
                    string profiles = Path.Combine(Roaming, "Mozilla", "Firefox", "Profiles");
                    if (Directory.Exists(profiles)) folders.AddRange(Directory.GetDirectories(profiles));
                    break;
                case BrowserType.InternetExplorer:
                    folders.Add(Environment.GetFolderPath(Environment.SpecialFolder.Cookies));
                    break;
                case BrowserType.AppleSafari:
                    folders.Add(Path.Combine(Roaming, "Apple Computer", "Safari"));
                    break;
                case BrowserType.AdobeFlash:
                    folders.Add(Path.Combine(Roaming, "Macromedia", "Flash Player"));
                    break;
            }
            return folders.Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f)).ToList();
        }

        /// <summary>True for the browsers built on Chromium, which share one data layout.</summary>
        public static bool IsChromium(BrowserType browser)
        {
            return browser == BrowserType.GoogleChrome || browser == BrowserType.MicrosoftEdge || browser == BrowserType.OperaChromium;
        }

        /// <summary>The process name of a browser (without .exe); null for what has no process.</summary>
        public static string GetProcessName(BrowserType browser)
        {
            switch (browser)
            {
                case BrowserType.GoogleChrome: return "chrome";
                case BrowserType.Firefox: return "firefox";
                case BrowserType.InternetExplorer: return "iexplore";
                case BrowserType.MicrosoftEdge: return "msedge";
                case BrowserType.AppleSafari: return "safari";
                case BrowserType.OperaChromium: return "opera";
                default: return null;
            }
        }
    }
}
