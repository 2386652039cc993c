extern alias GoogleCleanApp;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using AbSettings;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Tests
{
    /// <summary>Cookies of made-up Chrome and Firefox profiles under the temporary home.</summary>
    public class CookieTests
    {
        private static readonly string Local = Path.Combine(TestFolders.Home, ".local", "share");
        private static readonly string Roaming = Path.Combine(TestFolders.Home, ".config");
        private readonly string mChrome = Path.Combine(Local, "Google", "Chrome", "User Data", "Default", "Cookies");

        /// <summary>Chrome: 3 YouTube cookies of 5; Firefox: 1 + 1 YouTube cookies in two profiles; nothing protected.</summary>
        public CookieTests()
        {
            foreach (string folder in new[] { Path.Combine(Local, "Google"), Path.Combine(Roaming, "Mozilla") })
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            MakeStore(mChrome, "cookies", "host_key", ".youtube.com", ".youtube.com", "www.youtube.com", ".google.com", "example.org");
            string profiles = Path.Combine(Roaming, "Mozilla", "Firefox", "Profiles");
            MakeStore(Path.Combine(profiles, "a.default", "cookies.sqlite"), "moz_cookies", "host", ".youtube.com", ".google.com", ".notyoutube.com");
            MakeStore(Path.Combine(profiles, "b.work", "cookies.sqlite"), "moz_cookies", "host", "m.youtube.com");
            foreach (BrowserType browser in new[] { BrowserType.GoogleChrome, BrowserType.Firefox })
                CookieManager.UnProtectCookies(CookieManager.GetProtectedCookieList(browser), browser);
        }

        [Fact]
        public void YouTubeCountsPerBrowserAndCleaningKeepsTheOthers()
        {
            Assert.Equal(3, CookieManager.IsYouTubeCookiesCleanupNeeded(BrowserType.GoogleChrome));
            Assert.Equal(2, CookieManager.IsYouTubeCookiesCleanupNeeded(BrowserType.Firefox));

            Dictionary<BrowserType, int> counts = CleaningManager.CheckGlobalSettingsCleaningOptionAsDict(BrowserCleaningType.Cookies);
            Assert.Equal(new[] { BrowserType.GoogleChrome, BrowserType.Firefox, BrowserType.AdobeFlash }, counts.Keys.ToArray());
            Assert.Equal(new[] { 3, 2, 0 }, counts.Values.ToArray());

            Assert.Equal(CleaningResult.Success, CookieManager.CleanYouTubeCookies(BrowserType.GoogleChrome));
            Assert.Equal(0, CookieManager.IsYouTubeCookiesCleanupNeeded(BrowserType.GoogleChrome));
            Assert.Equal(new[] { ".google.com", "example.org" }, ReadHosts(mChrome, "cookies", "host_key"));
            Assert.Equal(2, CookieManager.IsYouTubeCookiesCleanupNeeded(BrowserType.Firefox));
        }

        [Fact]
        public void ProtectedSiteStaysOutOfListAndDeleteAndHoldsAfterRestart()
        {
            var google = CookieManager.RefreshAndGetCookieLists(BrowserType.GoogleChrome).Where(i => i.Source == ".google.com");
            CookieManager.ProtectCookies(google, BrowserType.GoogleChrome);

            // A new run reads the protected sites from the per-user settings file again.
            typeof(G).GetField("sk", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            var list = CookieManager.RefreshAndGetCookieLists(BrowserType.GoogleChrome);
            Assert.Equal(new[] { "example.org", "www.youtube.com", ".youtube.com" }, list.Select(i => i.Source));
            Assert.Equal(new[] { ".google.com" }, CookieManager.GetProtectedCookieList(BrowserType.GoogleChrome).Select(i => i.Source));
            Assert.Contains(".google.com", CookieManager.RefreshAndGetCookieLists(BrowserType.Firefox).Select(i => i.Source));

            CookieManager.DeleteCookies(list.Concat(CookieManager.GetProtectedCookieList(BrowserType.GoogleChrome)), BrowserType.GoogleChrome);
            Assert.Equal(new[] { ".google.com" }, ReadHosts(mChrome, "cookies", "host_key"));
            Assert.Empty(CookieManager.RefreshAndGetCookieLists(BrowserType.GoogleChrome));

            CookieManager.UnProtectCookies(CookieManager.GetProtectedCookieList(BrowserType.GoogleChrome), BrowserType.GoogleChrome);
            Assert.Equal(new[] { ".google.com" }, CookieManager.RefreshAndGetCookieLists(BrowserType.GoogleChrome).Select(i => i.Source));
        }

        [Fact]
        public void CookieManagerListsAndDeletesTheGoogleCookies()
        {
            var manager = new GoogleCleanApp::GoogleClean.ViewModel.CookieManagerViewModel(BrowserType.GoogleChrome, BrowserCleaningType.GoogleAccount);
            Assert.Equal(new[] { ".google.com" }, manager.CookieList.Select(i => i.Source));

            manager.DeleteUnprotectedCookiesButton.Execute(null);
            Assert.Empty(manager.CookieList);
            Assert.Equal(new[] { ".youtube.com", ".youtube.com", "example.org", "www.youtube.com" }, ReadHosts(mChrome, "cookies", "host_key"));
        }

        [Fact]
        public void NoProfileOrUnreadableStoreGivesMinusOne()
        {
            Assert.Equal(-1, CookieManager.IsYouTubeCookiesCleanupNeeded(BrowserType.MicrosoftEdge));
            File.WriteAllText(mChrome, "not a database");
            Assert.Equal(-1, CookieManager.IsYouTubeCookiesCleanupNeeded(BrowserType.GoogleChrome));
            Assert.Empty(CookieManager.RefreshAndGetCookieLists(BrowserType.GoogleChrome));
        }

        private static void MakeStore(string file, string table, string column, params string[] hosts)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (SqliteConnection connection = Open(file))
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = "CREATE TABLE " + table + " (" + column + " TEXT, name TEXT)";
                command.ExecuteNonQuery();
                command.CommandText = "INSERT INTO " + table + " VALUES ($host, 'id')";
                SqliteParameter host = command.Parameters.Add("$host", SqliteType.Text);
                foreach (string value in hosts)
                {
                    host.Value = value;
                    command.ExecuteNonQuery();
                }
            }
        }

        private static string[] ReadHosts(string file, string table, string column)
        {
            var hosts = new List<string>();
            using (SqliteConnection connection = Open(file))
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT " + column + " FROM " + table + " ORDER BY " + column;
                using (SqliteDataReader reader = command.ExecuteReader())
                    while (reader.Read()) hosts.Add(reader.GetString(0));
            }
            return hosts.ToArray();
        }

        private static SqliteConnection Open(string file)
        {
            SQLitePCL.Batteries_V2.Init();
            var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString());
            connection.Open();
            return connection;
        }
    }
}
