using System;
using System.Diagnostics;
using AbSettings;

namespace GDesktopFilesEncrypter.Helper
{
    /// <summary>Closes a running Google Desktop before its index files are touched and starts it again after.</summary>
    public static class ProcessHelper
    {
        private const string ProcessName = "GoogleDesktop";
        private static string s_closedExecutable;

        /// <summary>Ends every running Google Desktop process; true when one was running.</summary>
        public static bool CloseGoogleDesktopProcess()
        {
            bool closed = false;
            foreach (Process process in Process.GetProcessesByName(ProcessName))
            {
                try
                {
                    if (s_closedExecutable == null) s_closedExecutable = process.MainModule.FileName;
                    if (!process.CloseMainWindow() || !process.WaitForExit(5000))
                    {
                        process.Kill();
                        process.WaitForExit(5000);
                    }
                    closed = true;
                }
                catch (Exception ex)
                {
                    G.log(ex);
                }
            }
            return closed;
        }

        /// <summary>Starts the Google Desktop that CloseGoogleDesktopProcess closed.</summary>
        public static void StartGoogleDesktopProcess()
        {
            if (s_closedExecutable != null)
                Process.Start(s_closedExecutable);
        }
    }
}
