/*
 * Checks the cookie counting, listing, protecting and deleting of the browser-cleaning library
 * against small SQLite cookie stores built afresh for each test, plus a Flash shared-object folder
 * in one test. The constructor writes the stores and lifts all protection, because protected sites
 * live in the per-user settings file and would otherwise carry over between tests. Each test then
 * calls CookieManager, CleaningManager or the GoogleClean cookie view model, reached through the
 * GoogleCleanApp extern alias, and reads the stores back with ReadHosts.
 */
extern alias GoogleCleanApp;

using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using AbSettings;
using AntiBrowserSpyLibrary.Cookies;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Tests
{
    /// <summary>Cookies of made-up Chrome and Firefox profiles under the temporary home.</summary>
    public class CookieTests
    {
        /// <summary>
        /// These mirror the folders .NET on Linux uses for local and roaming application data
        /// (.local/share and .config under the home).
        /// </summary>
        private static readonly string s_local = Path.Combine(TestFolders.Home, ".local", "share");
        private static readonly string s_roaming = Path.Combine(TestFolders.Home, ".config");
        private readonly string mChrome = Path.Combine(s_local, "Google", "Chrome", "User Data", "Default", "Cookies");
        private readonly string mFirefoxA = Path.Combine(s_roaming, "Mozilla", "Firefox", "Profiles", "a.default", "cookies.sqlite");
        private readonly string mFirefoxB = Path.Combine(s_roaming, "Mozilla", "Firefox", "Profiles", "b.work", "cookies.sqlite");

        /// <summary>
        /// Chrome: 3 YouTube and 1 Google cookies of 5; Firefox: 1 + 1 YouTube and 1 + 1 Google
        /// cookies in two profiles; no Flash Player; nothing protected.
        /// </summary>
        public CookieTests()
        {
            // xUnit builds a new instance per test, so deleting these trees throws away stores and
            // Flash folders that an earlier test cleaned or damaged.
            foreach (string folder in new[] { Path.Combine(s_local, "Google"), Path.Combine(s_roaming, "Mozilla"), Path.Combine(s_roaming, "Macromedia") })
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
            // The repeated .youtube.com row is counted twice but listed once; .notyoutube.com and
            // mygooglefan.org only resemble YouTube and Google hosts and are expected to stay out
            // of the counts and cleans.
            MakeStore(mChrome, "cookies", "host_key", ".youtube.com", ".youtube.com", "www.youtube.com", ".google.com", "example.org");
            MakeStore(mFirefoxA, "moz_cookies", "host", ".youtube.com", ".google.com", ".notyoutube.com");
            MakeStore(mFirefoxB, "moz_cookies", "host", "m.youtube.com", "accounts.google.com", "mygooglefan.org");
            foreach (BrowserType browser in new[] { BrowserType.GoogleChrome, BrowserType.Firefox })
            {
                // Protection is kept per browser in the settings file, which outlives each test,
                // so every protected entry is lifted first.
                CookieManager.UnProtectCookies(CookieManager.GetProtectedCookieList(browser), browser);
            }
        }

        [Fact]
        public void YouTubeCountsPerBrowserAndCleaningKeepsTheOthers()
        {
            Assert.Equal(3, CookieManager.IsYouTubeCookiesCleanupNeeded(BrowserType.GoogleChrome));
            Assert.Equal(2, CookieManager.IsYouTubeCookiesCleanupNeeded(BrowserType.Firefox));

            // For the Cookies option the figures are the YouTube counts, keyed Chrome, Firefox,
            // Flash in that order; Flash is 0 with no shared-object folder.
            Dictionary<BrowserType, int> counts = CleaningManager.CheckGlobalSettingsCleaningOptionAsDict(BrowserCleaningType.Cookies);
            Assert.Equal(new[] { BrowserType.GoogleChrome, BrowserType.Firefox, BrowserType.AdobeFlash }, counts.Keys.ToArray());
            Assert.Equal(new[] { 3, 2, 0 }, counts.Values.ToArray());

            // Cleaning Chrome's YouTube rows leaves its Google and other rows and does not touch
            // the Firefox stores.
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
            typeof(G).GetField("s_sk", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // After the reload the protected host stays out of the list, the two .youtube.com rows
            // form one item, and Firefox still lists .google.com because protection is per
            // browser.
            var list = CookieManager.RefreshAndGetCookieLists(BrowserType.GoogleChrome);
            Assert.Equal(new[] { "example.org", "www.youtube.com", ".youtube.com" }, list.Select(i => i.Source));
            Assert.Equal(new[] { ".google.com" }, CookieManager.GetProtectedCookieList(BrowserType.GoogleChrome).Select(i => i.Source));
            Assert.Contains(".google.com", CookieManager.RefreshAndGetCookieLists(BrowserType.Firefox).Select(i => i.Source));

            // The protected item is passed to DeleteCookies on purpose: its row survives, so
            // deleting honours protection and not just the list given.
            CookieManager.DeleteCookies(list.Concat(CookieManager.GetProtectedCookieList(BrowserType.GoogleChrome)), BrowserType.GoogleChrome);
            Assert.Equal(new[] { ".google.com" }, ReadHosts(mChrome, "cookies", "host_key"));
            Assert.Empty(CookieManager.RefreshAndGetCookieLists(BrowserType.GoogleChrome));

            CookieManager.UnProtectCookies(CookieManager.GetProtectedCookieList(BrowserType.GoogleChrome), BrowserType.GoogleChrome);
            Assert.Equal(new[] { ".google.com" }, CookieManager.RefreshAndGetCookieLists(BrowserType.GoogleChrome).Select(i => i.Source));
        }

        [Fact]
        public void CookieManagerListsAndDeletesTheGoogleCookies()
        {
            // The GoogleAccount view lists only Chrome's .google.com; its delete command removes
            // that row and leaves the other four.
            var manager = new GoogleCleanApp::GoogleClean.ViewModel.CookieManagerViewModel(BrowserType.GoogleChrome, BrowserCleaningType.GoogleAccount);
            Assert.Equal(new[] { ".google.com" }, manager.CookieList.Select(i => i.Source));

            manager.DeleteUnprotectedCookiesButton.Execute(null);
            Assert.Empty(manager.CookieList);
            Assert.Equal(new[] { ".youtube.com", ".youtube.com", "example.org", "www.youtube.com" }, ReadHosts(mChrome, "cookies", "host_key"));
        }

        /// <summary>The calls of the Google cookies tab: its counts, each browser's and Flash's delete.</summary>
        [Fact]
        public void GoogleTabCountsAndDeletesTheUnprotectedGoogleCookiesOnly()
        {
            string flash = Path.Combine(s_roaming, "Macromedia", "Flash Player", "#SharedObjects", "X1");
            foreach (string host in new[] { "www.google.com", "www.youtube.com" })
            {
                Directory.CreateDirectory(Path.Combine(flash, host));
                File.WriteAllText(Path.Combine(flash, host, "s.sol"), "");
            }
            // An item carrying only Source is enough to protect .google.com for Firefox, keeping
            // a.default's row out of the count and the clean.
            CookieManager.ProtectCookies(new[] { new CookieListItem { Source = ".google.com" } }, BrowserType.Firefox);

            Dictionary<BrowserType, int> counts = CleaningManager.CheckGlobalSettingsCleaningOptionAsDict(BrowserCleaningType.GoogleAccount);
            Assert.Equal(new[] { BrowserType.GoogleChrome, BrowserType.Firefox, BrowserType.AdobeFlash }, counts.Keys.ToArray());
            Assert.Equal(new[] { 1, 1, 1 }, counts.Values.ToArray());

            Assert.Equal(CleaningResult.Success, CookieManager.CleanGoogleCookies(BrowserType.GoogleChrome));
            Assert.Equal(CleaningResult.Success, CookieManager.CleanGoogleCookies(BrowserType.Firefox));
            Assert.Equal(CleaningResult.Success, CookieManager.CleanGoogleFlashCookies());
            Assert.Equal(0, CookieManager.IsGoogleCookiesCleanupNeeded(BrowserType.GoogleChrome));
            Assert.Equal(new[] { ".youtube.com", ".youtube.com", "example.org", "www.youtube.com" }, ReadHosts(mChrome, "cookies", "host_key"));
            // a.default keeps its protected .google.com; b.work loses accounts.google.com but
            // keeps mygooglefan.org.
            Assert.Equal(new[] { ".google.com", ".notyoutube.com", ".youtube.com" }, ReadHosts(mFirefoxA, "moz_cookies", "host"));
            Assert.Equal(new[] { "m.youtube.com", "mygooglefan.org" }, ReadHosts(mFirefoxB, "moz_cookies", "host"));
            Assert.Equal(new[] { "www.youtube.com" }, Directory.GetDirectories(flash).Select(Path.GetFileName));
        }

        [Fact]
        public void GoogleHostRule()
        {
            // Country domains such as google.de, google.co.uk and google.com.au, and their
            // subdomains, count as Google; a host merely containing google, or a google subdomain
            // of another domain, does not.
            foreach (string host in new[] { "www.google.de", "mail.google.com", "accounts.google.com", "google.co.uk", "google.com.au", ".google.com" })
            {
                Assert.True(CookieManager.IsGoogleHost(host), host);
            }
            foreach (string host in new[] { "mygooglefan.org", "google.example.org" })
            {
                Assert.False(CookieManager.IsGoogleHost(host), host);
            }
        }

        [Fact]
        public void UnreadableStoreIsSkippedAndNoReadableStoreGivesMinusOne()
        {
            // -1 means no store could be read: none was made for Edge, and Chrome's file is
            // overwritten with text SQLite cannot open.
            Assert.Equal(-1, CookieManager.IsYouTubeCookiesCleanupNeeded(BrowserType.MicrosoftEdge));
            File.WriteAllText(mChrome, "not a database");
            Assert.Equal(-1, CookieManager.IsYouTubeCookiesCleanupNeeded(BrowserType.GoogleChrome));
            Assert.Empty(CookieManager.RefreshAndGetCookieLists(BrowserType.GoogleChrome));

            // A damaged Firefox profile beside a good one: the good one is counted, listed and cleaned.
            File.WriteAllText(mFirefoxB, "not a database");
            // With b.work unreadable and nothing protected, only a.default's .google.com is
            // counted, and cleaning removes just that row.
            Assert.Equal(1, CookieManager.IsGoogleCookiesCleanupNeeded(BrowserType.Firefox));
            Assert.Contains(".google.com", CookieManager.RefreshAndGetCookieLists(BrowserType.Firefox).Select(i => i.Source));
            CookieManager.CleanGoogleCookies(BrowserType.Firefox);
            Assert.Equal(new[] { ".notyoutube.com", ".youtube.com" }, ReadHosts(mFirefoxA, "moz_cookies", "host"));
        }

        /// <summary>
        /// Creates a table with the given host column and a name column, then inserts one row per
        /// host, reusing one bound parameter; repeated hosts give repeated rows.
        /// </summary>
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
                // SQLite's default byte-wise ordering puts a leading dot before letters, and
                // sorting makes the assertions independent of row order in the file.
                command.CommandText = "SELECT " + column + " FROM " + table + " ORDER BY " + column;
                using (SqliteDataReader reader = command.ExecuteReader())
                    while (reader.Read()) hosts.Add(reader.GetString(0));
            }
            return hosts.ToArray();
        }

        private static SqliteConnection Open(string file)
        {
            // Pooling is off so disposing a connection releases the file, letting a test overwrite
            // it or the code under test open it.
            SQLitePCL.Batteries_V2.Init();
            var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString());
            connection.Open();
            return connection;
        }
    }
}
