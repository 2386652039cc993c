using System;
using System.Diagnostics;
using System.Linq;
using AbProcessManager;
using AbSettings;
using AntiBrowserSpyLibrary.Manager;

namespace AntiBrowserSpyLibrary.Utils
{
    /// <summary>Closes running browsers: asks their windows to close, then ends what still runs.</summary>
    public static class BrowserCloser
    {
        private const int SecondsForAll = 10;

        /// <summary>
        /// Asks the windows of the browser's processes to close and waits up to the seconds for
        /// them to end; processes that still run then are ended. With kill they are ended at once.
        /// True when none runs afterwards.
        /// </summary>
        public static bool CloseRunningBrowser(KnownProcess process, bool kill, int seconds)
        {
            return CloseProcesses(process.ToString(), kill, seconds);
        }

        /// <summary>Closes every running browser the same way; true when none runs afterwards.</summary>
        public static bool CloseRunningBrowsers(bool kill)
        {
            bool allClosed = true;
            foreach (BrowserType browser in EntityManager.s_browserTypes)
            {
                allClosed &= CloseProcesses(BrowserPaths.GetProcessName(browser), kill, SecondsForAll);
            }
            return allClosed;
        }

        private static bool CloseProcesses(string name, bool kill, int seconds)
        {
            Process[] processes = Process.GetProcessesByName(name);
            try
            {
                if (!kill)
                {
                    foreach (Process process in processes)
                    {
                        Try(() => process.CloseMainWindow());
                    }
                    DateTime end = DateTime.Now.AddSeconds(seconds);
                    foreach (Process process in processes)
                    {
                        Try(() => process.WaitForExit((int)Math.Max(0, (end - DateTime.Now).TotalMilliseconds)));
                    }
                }
                foreach (Process process in processes)
                {
                    Try(() =>
                    {
                        if (process.HasExited) return;
                        process.Kill();
                        process.WaitForExit(1000);
                    });
                }
                return processes.All(p => HasExited(p));
            }
            finally
            {
                foreach (Process process in processes)
                {
                    process.Dispose();
                }
            }
        }

        private static bool HasExited(Process process)
        {
            try
            {
                return process.HasExited;
            }
            catch (InvalidOperationException)
            {
                return true;
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return false;
            }
        }

        /// <summary>A process may end or deny access between two calls: that is logged, not thrown.</summary>
        private static void Try(Action action)
        {
            try
            {
                action();
            }
            catch (InvalidOperationException)
            {
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                G.log(e);
            }
        }
    }
}
