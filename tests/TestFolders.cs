using System;
using System.IO;

// Tests share static state (settings, registry, the user's folders): one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Points the user's folders (HOME, and with it ApplicationData and LocalApplicationData under
    /// Mono) at a temporary folder before any test runs, so no test touches the real profile.
    /// </summary>
    public static class TestFolders
    {
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "gc-tests-" + Guid.NewGuid().ToString("N"));

        static TestFolders()
        {
            // The registry of the test host's own home (test.runsettings) starts empty.
            string home = Environment.GetEnvironmentVariable("HOME");
            if (home != null && home.EndsWith("gc-tests-home") && Directory.Exists(Path.Combine(home, ".mono")))
                Directory.Delete(Path.Combine(home, ".mono"), true);
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("HOME", Home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, ".local", "share"));
            // As each program's start does, before anything reads the per-user settings.
            AbSettings.Properties.Settings.Default.AppName = "GoogleClean";
        }

        /// <summary>Empties the user's folders, so a test's made-up profiles start from nothing.</summary>
        public static void NewUser()
        {
            foreach (string folder in new[] { Path.Combine(Home, ".config"), Path.Combine(Home, ".local") })
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        /// <summary>A new empty folder under the temporary home.</summary>
        public static string Make()
        {
            string folder = Path.Combine(Home, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
