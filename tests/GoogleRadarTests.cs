/*
 * Tests GoogleRadar against browser data made in a fresh user folder: Chrome and Firefox SQLite
 * databases with Google and non-Google rows, built by Sql and read back by Column. The trace test
 * runs GoogleTracesManager's check, clean and second check and verifies that only Google rows go.
 * Other tests check that cleaning is refused while a chrome process runs, that GoogleRadarSettings
 * round-trips through its settings file, that the start-at-logon flag writes the Run registry
 * value, and that the user-agent mask comes and goes without touching other settings.
 */
extern alias Radar;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;
using Radar::GoogleRadar.Helper;
using Radar::GoogleRadar.ViewModel;
using Microsoft.Data.Sqlite;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class GoogleRadarTests
    {
        public GoogleRadarTests()
        {
            // xUnit makes a new instance per test, so each test gets its own user folder; Local
            // and the profile paths are recomputed on every read.
            TestFolders.NewUser();
        }

        private static string Local { get { return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData); } }
        private static string ChromeUserData { get { return Path.Combine(Local, "Google", "Chrome", "User Data"); } }
        /// <summary>
        /// Firefox profiles sit under roaming ApplicationData, Chrome's data under
        /// LocalApplicationData.
        /// </summary>
        private static string FirefoxProfile { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Mozilla", "Firefox", "Profiles", "test.default"); } }

        /// <summary>
        /// Creates the folder and database file if needed and runs the statements in order on one
        /// connection, with pooling off so the file is closed on dispose.
        /// </summary>
        private static void Sql(string file, params string[] statements)
        {
            SQLitePCL.Batteries_V2.Init();
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var connection = new SqliteConnection("Data Source=" + file + ";Pooling=False"))
            {
                connection.Open();
                foreach (string sql in statements)
                {
                    using (var command = new SqliteCommand(sql, connection)) command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the first column of every row as text, in query order; integers come back as
        /// strings, so 2 becomes "2".
        /// </summary>
        private static List<string> Column(string file, string sql)
        {
            var values = new List<string>();
            using (var connection = new SqliteConnection("Data Source=" + file + ";Pooling=False"))
            {
                connection.Open();
                using (var reader = new SqliteCommand(sql, connection).ExecuteReader())
                    while (reader.Read()) values.Add(Convert.ToString(reader.GetValue(0)));
            }
            return values;
        }

        /// <summary>A Chrome and a Firefox profile, each with Google entries and one other entry.</summary>
        private static void MakeProfiles()
        {
            // Chrome: url 1 is a Google search with one visit and one search term, url 2 another
            // site with one visit.
            Sql(Path.Combine(ChromeUserData, "Default", "History"),
                "CREATE TABLE urls (id INTEGER PRIMARY KEY, url TEXT, title TEXT)",
                "CREATE TABLE visits (id INTEGER PRIMARY KEY, url INTEGER, visit_time INTEGER)",
                "CREATE TABLE keyword_search_terms (keyword_id INTEGER, url_id INTEGER, term TEXT)",
                "INSERT INTO urls VALUES (1, 'https://www.google.de/search?q=secret', 'secret'), (2, 'https://example.org/', 'other')",
                "INSERT INTO visits VALUES (1, 1, 10), (2, 2, 20)",
                "INSERT INTO keyword_search_terms VALUES (2, 1, 'secret')");
            // Firefox places: place 1 is a Google mail page, place 2 another site, each with one
            // visit and one typed input.
            Sql(Path.Combine(FirefoxProfile, "places.sqlite"),
                "CREATE TABLE moz_places (id INTEGER PRIMARY KEY, url TEXT, visit_count INTEGER, last_visit_date INTEGER)",
                "CREATE TABLE moz_historyvisits (id INTEGER PRIMARY KEY, place_id INTEGER, visit_date INTEGER, visit_type INTEGER)",
                "CREATE TABLE moz_inputhistory (place_id INTEGER, input TEXT)",
                "INSERT INTO moz_places VALUES (1, 'https://mail.google.com/', 1, 10), (2, 'https://example.org/', 1, 20)",
                "INSERT INTO moz_historyvisits VALUES (1, 1, 10, 1), (2, 2, 20, 1)",
                "INSERT INTO moz_inputhistory VALUES (1, 'mail'), (2, 'exa')");
            // Form history: one search-field value and one email-field value.
            Sql(Path.Combine(FirefoxProfile, "formhistory.sqlite"),
                "CREATE TABLE moz_formhistory (id INTEGER PRIMARY KEY, fieldname TEXT, value TEXT)",
                "INSERT INTO moz_formhistory VALUES (1, 'q', 'secret'), (2, 'email', 'me@example.org')");
        }

        private static void RemoveProfiles()
        {
            // Deletes all of Chrome's User Data and Firefox's Profiles folder so the next test
            // builds them again.
            Directory.Delete(ChromeUserData, true);
            Directory.Delete(Path.GetDirectoryName(FirefoxProfile), true);
        }

        [Fact]
        public void TracesAreFoundCleanedAndThenReportedGone()
        {
            MakeProfiles();
            try
            {
                var manager = new GoogleTracesManager();
                var found = new List<bool>();
                bool cleanFinished = false;
                // Each check reports through CheckFinishedEvent whether traces exist; the list
                // keeps the answers in order.
                manager.CheckFinishedEvent += found.Add;
                manager.CleanFinishedEvent += _ => cleanFinished = true;

                // The event has fired by the next line, so the check completes within this call.
                manager.CheckGoogleTracesExist();
                Assert.Equal(new[] { true }, found);

                // Clean, then check again; the second answer must be false.
                manager.CleanData();
                manager.CheckGoogleTracesExist();
                Assert.True(cleanFinished);
                Assert.Equal(new[] { true, false }, found);

                string history = Path.Combine(ChromeUserData, "Default", "History");
                // Only Google rows go: Chrome's url 1 with its visit and search term, Firefox
                // place 1's visit and input, and the search-field entry; place 1 itself stays with
                // its visit count set to 0, and the email entry stays.
                Assert.Equal(new[] { "https://example.org/" }, Column(history, "SELECT url FROM urls"));
                Assert.Equal(new[] { "2" }, Column(history, "SELECT url FROM visits"));
                Assert.Empty(Column(history, "SELECT term FROM keyword_search_terms"));
                string places = Path.Combine(FirefoxProfile, "places.sqlite");
                Assert.Equal(new[] { "2" }, Column(places, "SELECT place_id FROM moz_historyvisits"));
                Assert.Equal(new[] { "2" }, Column(places, "SELECT place_id FROM moz_inputhistory"));
                Assert.Equal(new[] { "0", "1" }, Column(places, "SELECT visit_count FROM moz_places ORDER BY id"));
                Assert.Equal(new[] { "email" }, Column(Path.Combine(FirefoxProfile, "formhistory.sqlite"), "SELECT fieldname FROM moz_formhistory"));
            }
            finally
            {
                RemoveProfiles();
            }
        }

        [Fact]
        public void RunningBrowserIsNotTouched()
        {
            MakeProfiles();
            // A process named like Chrome's stands in for a running Chrome.
            string chrome = Path.Combine(TestFolders.Make(), "chrome");
            File.Copy("/bin/sleep", chrome);
            Process.Start("chmod", "+x " + chrome).WaitForExit();
            using (Process process = Process.Start(chrome, "30"))
            {
                try
                {
                    // Both the browser cleaning and the Google search-history cleaning report
                    // ColdStart, and History still has both url rows.
                    Assert.Equal(CleaningResult.ColdStart, CleaningManager.CleanOption(BrowserType.Chrome, BrowserCleaningType.WebSearch, true));
                    Assert.Equal(CleaningResult.ColdStart, CleaningManager.CleanOption(GoogleType.SearchHistory, Actions.SearchHistory, true));
                    Assert.Equal(2, Column(Path.Combine(ChromeUserData, "Default", "History"), "SELECT id FROM urls").Count);
                }
                finally
                {
                    // Killed in finally so a failing assertion does not leave the process running
                    // out its 30 seconds.
                    process.Kill();
                    process.WaitForExit();
                    RemoveProfiles();
                }
            }
        }

        [Fact]
        public void SettingsSurviveAReloadAndADamagedFileIsRewritten()
        {
            // Each setter writes this file at once, one 0 or 1 line per setting: ShowTracesFound,
            // ShowTracesDeleted, StartAtLogon.
            string file = Path.Combine(Local, "Obrotia\\GoogleClean\\", "GoogleRadar.settings");
            GoogleRadarSettings.ShowTracesFound = false;
            GoogleRadarSettings.ShowTracesDeleted = true;
            GoogleRadarSettings.StartAtLogon = true;
            Assert.Equal(new[] { "0", "1", "1" }, File.ReadAllLines(file));

            // A hand-written file followed by a load shows the properties come from the file, not
            // from the earlier setters.
            File.WriteAllLines(file, new[] { "1", "0", "0" });
            GoogleRadarSettings.LoadSettings();
            Assert.True(GoogleRadarSettings.ShowTracesFound);
            Assert.False(GoogleRadarSettings.ShowTracesDeleted);
            Assert.False(GoogleRadarSettings.StartAtLogon);

            // An empty file cannot supply the values, so LoadSettings rewrites it from the values
            // it holds, the ones just loaded.
            File.WriteAllText(file, "");
            GoogleRadarSettings.LoadSettings();
            Assert.Equal(new[] { "1", "0", "0" }, File.ReadAllLines(file));
        }

        [Fact]
        public void StartAtLogonWritesAndRemovesTheRunEntry()
        {
            // Starts from false so the first set has to add the Run value.
            GoogleRadarSettings.StartAtLogon = false;
            // Its constructor starts a Windows Forms timer, which Mono runs only with an X display.
            var model = (TabGeneralSettingsViewModel)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(TabGeneralSettingsViewModel));
            // The GoogleRadar value under the current user's Run key, or null when the key or the
            // value is absent.
            Func<object> entry = () =>
            {
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                    return run == null ? null : run.GetValue("GoogleRadar");
            };

            // The setter writes a quoted path ending in GoogleRadar.exe to Run and updates
            // GoogleRadarSettings as well.
            model.StartAtLogon = true;
            Assert.EndsWith("GoogleRadar.exe\"", (string)entry());
            Assert.True(GoogleRadarSettings.StartAtLogon);

            // Turning it off deletes the value rather than leaving an empty one.
            model.StartAtLogon = false;
            Assert.Null(entry());
            Assert.False(GoogleRadarSettings.StartAtLogon);
        }

        [Fact]
        public void UserAgentMaskIsUndoneAndLeavesOtherSettings()
        {
            Directory.CreateDirectory(Path.Combine(ChromeUserData, "Default"));
            Directory.CreateDirectory(FirefoxProfile);
            string localState = Path.Combine(ChromeUserData, "Local State");
            // Local State has one other lab experiment, and prefs.js an earlier override plus
            // another pref; both files must come back intact.
            File.WriteAllText(localState, "{\"browser\":{\"enabled_labs_experiments\":[\"other@1\"]}}");
            string prefs = Path.Combine(FirefoxProfile, "prefs.js");
            File.WriteAllText(prefs, "user_pref(\"general.useragent.override\", \"x\");\nuser_pref(\"other\", 1);\n");
            try
            {
                // Turning the mask on adds a lab experiment to Chrome's Local State and writes a
                // user.js override for Firefox.
                Assert.True(SettingManager.SetUserAgentSetting(BrowserType.Chrome, true));
                Assert.True(SettingManager.SetUserAgentSetting(BrowserType.Firefox, true));
                Assert.Contains("reduce-user-agent@1", File.ReadAllText(localState));
                string userJs = Path.Combine(FirefoxProfile, "user.js");
                Assert.Contains("general.useragent.override", File.ReadAllText(userJs));
                File.AppendAllText(prefs, File.ReadAllText(userJs)); // Firefox keeps the mask's value in prefs.js

                // Turning it off drops the added experiment, deletes user.js and removes the
                // appended lines from prefs.js, leaving its two earlier lines.
                SettingManager.SetUserAgentSetting(BrowserType.Chrome, false);
                SettingManager.SetUserAgentSetting(BrowserType.Firefox, false);
                Assert.Equal("{\"browser\":{\"enabled_labs_experiments\":[\"other@1\"]}}", File.ReadAllText(localState));
                Assert.False(File.Exists(userJs));
                Assert.Equal(new[] { "user_pref(\"general.useragent.override\", \"x\");", "user_pref(\"other\", 1);" }, File.ReadAllLines(prefs));
            }
            finally
            {
                // Removes both browser folders even when an assertion fails.
                RemoveProfiles();
            }
        }
    }
}
