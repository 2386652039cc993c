using Microsoft.Win32;

namespace AntiBrowserSpyLibrary.Utils
{
    /// <summary>Starts a program at logon through the Run key of the registry.</summary>
    public static class AutostartHelper
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// Writes (enable) or removes the Run entry <paramref name="name"/> of the given hive:
        /// the quoted program path followed by its arguments. Registry errors are thrown to the
        /// caller.
        /// </summary>
        public static void SetStartupXP(string name, string exePath, bool enable, string arguments, RegistryHive hive)
        {
            using (RegistryKey root = RegistryKey.OpenBaseKey(hive, RegistryView.Default))
            using (RegistryKey run = root.CreateSubKey(RunKey))
            {
                if (enable)
                    run.SetValue(name, ("\"" + exePath + "\" " + arguments).Trim(), RegistryValueKind.String);
                else
                    run.DeleteValue(name, false);
            }
        }
    }
}
