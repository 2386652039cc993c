using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AbSettings;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Setting.Global
{
    /// <summary>
    /// The settings of the whole computer. Google Analytics is blocked by pointing its servers at
    /// this machine in the hosts file.
    /// </summary>
    public static class GlobalSettings
    {
        #region members

        private static readonly string[] s_googleAnalyticsHosts = { "google-analytics.com", "www.google-analytics.com", "ssl.google-analytics.com" };
        private const string BlockAddress = "127.0.0.1";
        private static readonly object s_lock = new object();
        private static GlobalSetting s_googleAnalytics;
        private static string s_hostsFile = Path.Combine(Environment.SystemDirectory, "drivers", "etc", "hosts");

        #endregion

        #region properties

        /// <summary>The hosts file that blocks Google Analytics; the system's one unless set.</summary>
        public static string HostsFile
        {
            get { return s_hostsFile; }
            set { s_hostsFile = value; }
        }

        /// <summary>Google Analytics blocked (CurrentValue true) or not.</summary>
        public static GlobalSetting GoogleAnalytics
        {
            get
            {
                lock (s_lock)
                {
                    if (s_googleAnalytics == null)
                    {
                        s_googleAnalytics = new GlobalSetting(SettingManager.GetSettingBase(SettingType.GlobalGaDisabled));
                        s_googleAnalytics.Refresh();
                    }
                    return s_googleAnalytics;
                }
            }
        }

        /// <summary>True once the property has been read, so refreshing it creates nothing.</summary>
        internal static bool IsGoogleAnalyticsLoaded { get { return s_googleAnalytics != null; } }

        #endregion

        #region hosts file

        /// <summary>True when every Google Analytics server is mapped in the hosts file.</summary>
        internal static bool IsGoogleAnalyticsBlocked()
        {
            if (!File.Exists(HostsFile)) return false;
            try
            {
                var mapped = new HashSet<string>(File.ReadAllLines(HostsFile).SelectMany(line => ParseHostNames(line)),
                    StringComparer.OrdinalIgnoreCase);
                return s_googleAnalyticsHosts.All(mapped.Contains);
            }
            catch (IOException e)
            {
                G.log(e);
                return false;
            }
            catch (UnauthorizedAccessException e)
            {
                G.log(e);
                return false;
            }
        }

        /// <summary>
        /// Adds the Google Analytics servers to the hosts file, or takes them out of it; every other
        /// entry stays. False when the file cannot be written (it needs administrator rights).
        /// </summary>
        internal static bool SetGoogleAnalyticsBlocked(bool block)
        {
            try
            {
                var lines = new List<string>();
                if (File.Exists(HostsFile))
                {
                    foreach (string line in File.ReadAllLines(HostsFile))
                    {
                        string kept = RemoveGoogleAnalytics(line);
                        if (kept != null) lines.Add(kept);
                    }
                }
                if (block)
                    lines.AddRange(s_googleAnalyticsHosts.Select(host => BlockAddress + " " + host));
                File.WriteAllLines(HostsFile, lines);
                return true;
            }
            catch (IOException e)
            {
                G.log(e);
                return false;
            }
            catch (UnauthorizedAccessException e)
            {
                G.log(e);
                return false;
            }
        }

        /// <summary>The host names a line maps; none for comments and blank lines.</summary>
        private static IEnumerable<string> ParseHostNames(string line)
        {
            int comment = line.IndexOf('#');
            string entry = comment >= 0 ? line.Substring(0, comment) : line;
            return entry.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Skip(1);
        }

        /// <summary>The line without Google Analytics servers; null when nothing else is left on it.</summary>
        private static string RemoveGoogleAnalytics(string line)
        {
            List<string> names = ParseHostNames(line).ToList();
            if (!names.Any(name => s_googleAnalyticsHosts.Contains(name, StringComparer.OrdinalIgnoreCase))) return line;
            List<string> rest = names.Where(name => !s_googleAnalyticsHosts.Contains(name, StringComparer.OrdinalIgnoreCase)).ToList();
            if (rest.Count == 0) return null;
            string address = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)[0];
            return address + " " + string.Join(" ", rest);
        }

        #endregion
    }
}
