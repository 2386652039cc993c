/*
 * Exercises AntiBrowserSpyLibrary against a made-up user home: Chrome settings kept in a
 * Preferences JSON file, Google Toolbar settings in the registry, preferred values held by
 * SuggestionManager, cleaning of a Chrome History database, the hosts-file edit for Google
 * Analytics and browser detection by ProcessTimer. Entities come from the singleton
 * EntityManager.Instance, so tests refresh them before reading counts. The constructor gives each
 * test its own user folder, and registry keys are removed in finally blocks because the registry
 * is not inside that folder.
 */
extern alias GoogleCleanApp;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using AbProcessManager;
using AntiBrowserSpyLibrary.Browser;
using AntiBrowserSpyLibrary.Entities;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Setting.Global;
using AntiBrowserSpyLibrary.Utils;
using Microsoft.Data.Sqlite;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Xunit;
using GC = GoogleCleanApp::GoogleClean;

namespace Tests
{
    public class EntityTests
    {
        /// <summary>
        /// Made per test instance; holds the hosts file and the renamed executable used below.
        /// </summary>
        private readonly string mFolder = TestFolders.Make();

        public EntityTests()
        {
            // Runs before every test, since xUnit builds a new instance of the class for each test
            // method.
            TestFolders.NewUser();
        }

        /// <summary>A made-up Chrome profile with Preferences (autofill on, one foreign value).</summary>
        private static string MakeChromeProfile()
        {
            // Chrome's default profile under LocalApplicationData; the Chrome tests below read
            // settings and history from here.
            string profile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Google", "Chrome", "User Data", "Default");
            Directory.CreateDirectory(profile);
            // Autofill starts enabled so a toggle has a visible effect; the foreign key shows that
            // writes keep keys the library does not manage.
            File.WriteAllText(Path.Combine(profile, "Preferences"), "{\"autofill\":{\"enabled\":true},\"foreign\":\"kept\"}");
            return profile;
        }

        private static BrowserEntity Chrome()
        {
            // The entity belongs to the shared singleton, so its settings and counts are reloaded
            // from the new profile before use.
            BrowserEntity chrome = EntityManager.Instance.GetBrowserByType(BrowserType.GoogleChrome);
            chrome.RefreshSettingsAndCount();
            return chrome;
        }

        [Fact]
        public void TogglingAChromeSettingWritesPreferencesAndCountsThenPreferredLeavesNoneWrong()
        {
            string profile = MakeChromeProfile();
            BrowserEntity chrome = Chrome();
            var autofill = chrome.Settings.Single(s => s.SettingType == SettingType.AutoFillForm);
            int wrong = chrome.WrongSettingsCount;
            Assert.True(autofill.CurrentValue);

            // The toggle writes Preferences at once; the next lines read the file itself, not the
            // entity.
            autofill.ToggleCurrentValueCommand.Execute(null);

            JObject preferences = JObject.Parse(File.ReadAllText(Path.Combine(profile, "Preferences")));
            Assert.False((bool)preferences["autofill"]["enabled"]);
            Assert.Equal("kept", (string)preferences["foreign"]);
            // Autofill enabled counted as a wrong setting, so turning it off lowers the count by
            // exactly one.
            Assert.Equal(wrong - 1, chrome.WrongSettingsCount);

            // Writes every preferred value; the refresh then re-reads the files, so zero shows the
            // writes and the reads agree.
            chrome.SetSettingsToPreferred();
            chrome.RefreshSettingsAndCount();
            Assert.Equal(0, chrome.WrongSettingsCount);
        }

        [Fact]
        public void WizardAnswerChangesPreferredValueAndApplyDefaultSettingsLeavesNoneWrong()
        {
            MakeChromeProfile();
            BrowserEntity chrome = Chrome();
            // All settings start at their preferred values, so any wrong setting below comes from
            // the wizard answer alone.
            chrome.SetSettingsToPreferred();

            // Changes the suggestion, not the browser setting, so recounting without reloading
            // reports one mismatch; the same answer stops recommending saved-password cleaning.
            SuggestionManager.SetSuggestedSettingState(SettingType.AlwaysKeepGooglePassword, true);
            chrome.RefreshWrongSettingsCount();
            Assert.Equal(1, chrome.WrongSettingsCount);
            Assert.False(CleaningManager.IsCleaningRecommended(BrowserCleaningType.SavedPasswords));

            // The reset must undo the wizard answer: after reloading, neither the count nor the
            // cleaning recommendation keeps its effect.
            SuggestionManager.ApplyDefaultSettings(BrowserType.Chrome);
            chrome.RefreshSettingsAndCount();
            Assert.Equal(0, chrome.WrongSettingsCount);
            Assert.True(CleaningManager.IsCleaningRecommended(BrowserCleaningType.SavedPasswords));
        }

        [Fact]
        public void ToolbarSettingReadsAndWritesItsRegistryValue()
        {
            // Mono keeps the registry under the real home (it reads HOME once at start): clean up.
            bool googleExisted = Registry.CurrentUser.OpenSubKey(@"Software\Google") != null;
            try
            {
                // The DWord 1 is read by the toolbar entity as the search-history setting being
                // on.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Google\NavClient"))
                    key.SetValue("SearchHistory", 1, RegistryValueKind.DWord);
                GoogleEntity toolbar = EntityManager.Instance.GetGoogleProductByType(GoogleType.Toolbar);
                toolbar.RefreshSettingsAndCount();
                var history = toolbar.Settings.Single(s => s.SettingType == SettingType.ToolbarSearchHistory);
                Assert.True(history.CurrentValue);

                // The toggle writes 0 to the registry and updates CurrentValue without a refresh.
                history.ToggleCurrentValueCommand.Execute(null);

                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Google\NavClient"))
                    Assert.Equal(0, key.GetValue("SearchHistory"));
                Assert.False(history.CurrentValue);
            }
            finally
            {
                // Deletes only what the test created: NavClient if a Google key existed before,
                // else the whole Google key; false means no error if it is already gone.
                Registry.CurrentUser.DeleteSubKeyTree(googleExisted ? @"Software\Google\NavClient" : @"Software\Google", false);
            }
        }

        [Fact]
        public void PanelTogglesFlipSuggestionsTheChromeCountFollowsAndTheResetBringsThemBack()
        {
            string profile = MakeChromeProfile();
            string preferences = File.ReadAllText(Path.Combine(profile, "Preferences"));
            BrowserEntity chrome = Chrome();
            int wrong = chrome.WrongSettingsCount;
            // The panel works on the same suggestions as the Chrome entity, so its toggles change
            // chrome.WrongSettingsCount without a refresh.
            var panel = new GC.ViewModel.SettingsGoogleChromeViewModel();
            var autofill = panel.PreferredSettingsList.Single(s => s.SettingType == SettingType.AutoFillForm);
            var passwords = panel.PreferredSettingsList.Single(s => s.SettingType == SettingType.SavePasswords);

            // Only preferred values flip, not Preferences; each flip changes whether a current
            // value counts as wrong, two in all.
            autofill.TogglePreferredValueCommand.Execute(null);
            passwords.TogglePreferredValueCommand.Execute(null);

            Assert.NotEqual(autofill.DefaultValue, autofill.PreferredValue);
            // Preferring saved passwords is what turns off the saved-password cleaning
            // recommendation.
            Assert.True(passwords.PreferredValue);
            Assert.False(CleaningManager.IsCleaningRecommended(BrowserCleaningType.SavedPasswords));
            Assert.Equal(wrong - 2, chrome.WrongSettingsCount);

            // The reset brings back every default preferred value and the count, and the unchanged
            // Preferences text shows it touched only suggestions.
            panel.ResetPreferencesButton.Execute(null);

            Assert.Equal(autofill.DefaultValue, autofill.PreferredValue);
            Assert.Equal(passwords.DefaultValue, passwords.PreferredValue);
            Assert.Equal(wrong, chrome.WrongSettingsCount);
            Assert.Equal(preferences, File.ReadAllText(Path.Combine(profile, "Preferences")));
        }

        [Fact]
        public void GeneralResetChangesOnlyTheSuggestions()
        {
            string profile = MakeChromeProfile();
            string preferences = File.ReadAllText(Path.Combine(profile, "Preferences"));
            bool googleExisted = Registry.CurrentUser.OpenSubKey(@"Software\Google") != null;
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Google\NavClient"))
                    key.SetValue("SearchHistory", 1, RegistryValueKind.DWord);
                // Loads the toolbar entity so its registry value is present while the general
                // reset runs.
                EntityManager.Instance.GetGoogleProductByType(GoogleType.Toolbar).RefreshSettingsAndCount();
                // The SettingBase is kept so its PreferredValue can be read after the reset
                // without reloading the entity.
                var autofill = Chrome().Settings.Single(s => s.SettingType == SettingType.AutoFillForm).SettingBase;
                // A true suggestion gives the reset something to undo; its default turns out to be
                // false.
                SuggestionManager.SetSuggestedSettingState(SettingType.AutoFillForm, true);

                // The general tab's reset may change suggestions only, leaving Preferences and the
                // registry as they were.
                new GC.ViewModel.TabGeneralSettingsViewModel().ResetPreferencesButton.Execute(null);

                Assert.False(autofill.PreferredValue);
                Assert.Equal(preferences, File.ReadAllText(Path.Combine(profile, "Preferences")));
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Google\NavClient"))
                    Assert.Equal(1, key.GetValue("SearchHistory"));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(googleExisted ? @"Software\Google\NavClient" : @"Software\Google", false);
            }
        }

        [Fact]
        public void ChromeHistoryCleaningCountsAndCleans()
        {
            string profile = MakeChromeProfile();
            // Sets up the native SQLite provider that Microsoft.Data.Sqlite needs before opening a
            // connection.
            SQLitePCL.Batteries_V2.Init();
            string history = Path.Combine(profile, "History");
            // Pooling is off so disposing the connection closes the file before the library opens
            // it.
            using (var connection = new SqliteConnection("Data Source=" + history + ";Pooling=False"))
            {
                connection.Open();
                var command = connection.CreateCommand();
                // A single Google search row is enough for the History cleaning to report
                // CleaningNeeded.
                command.CommandText = "CREATE TABLE urls (id INTEGER, url TEXT); INSERT INTO urls VALUES (1, 'https://www.google.com/search?q=x');";
                command.ExecuteNonQuery();
            }
            BrowserEntity chrome = Chrome();
            chrome.RefreshCleaningsAndCount();
            var cleaning = chrome.Cleanings.Single(c => c.CleaningType == BrowserCleaningType.History);
            Assert.Equal(CleaningResult.CleaningNeeded, cleaning.CleanNeeded);
            // CleaningCount covers all of Chrome's cleanings; cleaning History alone must lower it
            // by one.
            int count = chrome.CleaningCount;

            Assert.Equal(CleaningResult.Success, cleaning.Clean());

            Assert.Equal(count - 1, chrome.CleaningCount);
            // A new check through CleaningManager reads the database again instead of relying on
            // the entity's state.
            Assert.Equal(CleaningResult.NotNeeded, CleaningManager.CheckCleaningOption(BrowserType.GoogleChrome, BrowserCleaningType.History));
        }

        [Fact]
        public void GoogleAnalyticsOnAndOffEditsTheHostsFileAndKeepsItsOtherLines()
        {
            string[] original = { "127.0.0.1 localhost", "# a comment", "10.0.0.1 intranet" };
            // Points GlobalSettings at a hosts file in the test folder, so the edit happens there.
            GlobalSettings.HostsFile = Path.Combine(mFolder, "hosts");
            File.WriteAllLines(GlobalSettings.HostsFile, original);

            // Enabling adds a loopback line for the analytics host, and CheckSetting reads it back
            // from the file.
            Assert.True(SettingManager.SetSetting(BrowserType.Abstract, SettingType.GlobalGaDisabled, true, false));
            Assert.True(SettingManager.CheckSetting(BrowserType.Abstract, SettingType.GlobalGaDisabled));
            Assert.Contains("127.0.0.1 www.google-analytics.com", File.ReadAllLines(GlobalSettings.HostsFile));

            Assert.True(SettingManager.SetSetting(BrowserType.Abstract, SettingType.GlobalGaDisabled, false, false));
            Assert.False(SettingManager.CheckSetting(BrowserType.Abstract, SettingType.GlobalGaDisabled));
            // Disabling must remove exactly that line: the comment, the other hosts and their
            // order come back unchanged.
            Assert.Equal(original, File.ReadAllLines(GlobalSettings.HostsFile));
        }

        [Fact]
        public void ProcessTimerReportsABrowserStartedAndClosedByBrowserCloser()
        {
            string firefox = Path.Combine(mFolder, "firefox");
            // ProcessTimer recognises browsers by process name, so a copy of sleep named firefox
            // is seen as Firefox.
            File.Copy("/bin/sleep", firefox);
            Process.Start("chmod", "+x " + firefox).WaitForExit();
            var manager = EntityManager.Instance;
            var changes = new List<BrowserChange>();
            // The list is locked because changes may be reported from another thread while WaitFor
            // reads it.
            ProcessTimer.BrowserChangesDelegate handler = (c, active, ignored) => { lock (changes) changes.AddRange(c); };
            ProcessTimer.Instance.BrowserChanges += handler;
            ProcessTimer.Instance.Start();
            try
            {
                using (Process process = Process.Start(firefox, "60"))
                {
                    Assert.True(WaitFor(changes, BrowserChangeType.Added));
                    Assert.True(ProcessTimer.Instance.FirefoxActive);
                    Assert.DoesNotContain(BrowserType.Firefox, manager.NotActiveBrowserTypeCollection);

                    // True once the firefox process has been ended, which HasExited then confirms.
                    Assert.True(BrowserCloser.CloseRunningBrowser(KnownProcess.firefox, false, 5));
                    Assert.True(process.HasExited);
                }
                // The removal is reported only on a later timer check, so it is waited for as
                // well.
                Assert.True(WaitFor(changes, BrowserChangeType.Removed));
                Assert.Contains(BrowserType.Firefox, manager.NotActiveBrowserTypeCollection);
            }
            finally
            {
                // ProcessTimer.Instance outlives the test, so it is stopped and unhooked even when
                // an assertion fails.
                ProcessTimer.Instance.Stop();
                ProcessTimer.Instance.BrowserChanges -= handler;
            }
        }

        /// <summary>
        /// Polls up to 100 times, 100 ms apart, giving up after about 10 seconds; only Firefox
        /// changes of the given type count.
        /// </summary>
        private static bool WaitFor(List<BrowserChange> changes, BrowserChangeType type)
        {
            for (int i = 0; i < 100; i++)
            {
                lock (changes)
                {
                    if (changes.Any(c => c.BrowserType == BrowserType.Firefox && c.BrowserChangeType == type)) return true;
                }
                Thread.Sleep(100);
            }
            return false;
        }
    }
}
