using System.Collections.Generic;
using System.IO;
using System.Linq;
using AntiBrowserSpyLibrary.Utils;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AntiBrowserSpyLibrary.Manager
{
    /// <summary>The browser mask: a user agent that tells less about the user's system.</summary>
    public static partial class SettingManager
    {
        #region User agent

        /// <summary>Firefox: a common user agent instead of the real one, set in each profile's user.js.</summary>
        private const string FirefoxUserAgentPref = "general.useragent.override";
        private const string FirefoxMaskedUserAgent = "Mozilla/5.0 (Windows NT 10.0; Win64; x64; rv:115.0) Gecko/20100101 Firefox/115.0";

        /// <summary>Chrome: the flag for the reduced user agent, in the "Local State" beside the profiles.</summary>
        private const string ChromeUserAgentFlag = "reduce-user-agent@1";

        /// <summary>Internet Explorer: the parts of its user agent that the user's registry may override.</summary>
        private const string IEUserAgentKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\5.0\User Agent";
        private static readonly Dictionary<string, string> s_ieMaskedUserAgent = new Dictionary<string, string>
        {
            { "Version", "MSIE 9.0" },
            { "Platform", "Windows NT 6.1" }
        };

        /// <summary>
        /// Turns the user-agent mask of a browser on or off. Only a closed browser is changed, since
        /// a running one writes its own settings back. Returns true when the setting is now as asked.
        /// </summary>
        public static bool SetUserAgentSetting(BrowserType browser, bool enable)
        {
            if (InstallManager.IsBrowserActive(browser))
                return false;
            switch (browser)
            {
                case BrowserType.Firefox:
                    return SetFirefoxUserAgent(enable);
                case BrowserType.GoogleChrome:
                    return SetChromeUserAgent(enable);
                case BrowserType.InternetExplorer:
                    return SetIEUserAgent(enable);
                default:
                    return false;
            }
        }

        /// <summary>
        /// On: the mask's override line in user.js (read at each start). Off: the mask's line goes from
        /// user.js and from prefs.js, where Firefox keeps the value it last used; the user's own
        /// override stays, and a user.js left with nothing else is deleted.
        /// </summary>
        private static bool SetFirefoxUserAgent(bool enable)
        {
            List<string> profiles = BrowserPaths.GetProfileFolders(BrowserType.Firefox);
            foreach (string profile in profiles)
            {
                string userJs = Path.Combine(profile, "user.js");
                List<string> lines = RemoveFirefoxUserAgentLines(userJs);
                if (enable)
                    lines.Add("user_pref(\"" + FirefoxUserAgentPref + "\", \"" + FirefoxMaskedUserAgent + "\");");
                if (enable || lines.Count > 0)
                    File.WriteAllLines(userJs, lines);
                else
                    File.Delete(userJs);
                if (!enable)
                {
                    string prefsJs = Path.Combine(profile, "prefs.js");
                    if (File.Exists(prefsJs))
                        File.WriteAllLines(prefsJs, RemoveFirefoxUserAgentLines(prefsJs));
                }
            }
            return profiles.Count > 0 || !enable;
        }

        private static List<string> RemoveFirefoxUserAgentLines(string file)
        {
            if (!File.Exists(file)) return new List<string>();
            return File.ReadAllLines(file).Where(line => !(line.TrimStart().StartsWith("user_pref(") && line.Contains("\"" + FirefoxUserAgentPref + "\"") && line.Contains(FirefoxMaskedUserAgent))).ToList();
        }

        /// <summary>Adds the flag to or removes it from browser.enabled_labs_experiments in Local State.</summary>
        private static bool SetChromeUserAgent(bool enable)
        {
            bool done = !enable;
            foreach (string profile in BrowserPaths.GetProfileFolders(BrowserType.GoogleChrome))
            {
                string localState = Path.Combine(Path.GetDirectoryName(profile), "Local State");
                if (!File.Exists(localState)) continue;
                JObject root = JObject.Parse(File.ReadAllText(localState));
                JObject browser = root["browser"] as JObject;
                if (browser == null)
                {
                    browser = new JObject();
                    root["browser"] = browser;
                }
                JArray flags = browser["enabled_labs_experiments"] as JArray;
                if (flags == null)
                {
                    flags = new JArray();
                    browser["enabled_labs_experiments"] = flags;
                }

                foreach (JToken flag in flags.Where(f => (string)f == ChromeUserAgentFlag).ToList())
                {
                    flag.Remove();
                }
                if (enable)
                    flags.Add(ChromeUserAgentFlag);
                File.WriteAllText(localState, root.ToString(Formatting.None));
                done = true;
            }
            return done;
        }

        /// <summary>On: the masked parts are written. Off: the parts that still hold the mask are removed.</summary>
        private static bool SetIEUserAgent(bool enable)
        {
            using (RegistryKey key = enable ? Registry.CurrentUser.CreateSubKey(IEUserAgentKey) : Registry.CurrentUser.OpenSubKey(IEUserAgentKey, true))
            {
                if (key == null) return true;
                foreach (var part in s_ieMaskedUserAgent)
                {
                    if (enable)
                        key.SetValue(part.Key, part.Value, RegistryValueKind.String);
                    else if (part.Value.Equals(key.GetValue(part.Key)))
                        key.DeleteValue(part.Key, false);
                }
            }
            return true;
        }

        #endregion
    }
}
