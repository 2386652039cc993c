/*
 * Tracks running process names and, once a minute on a Windows Forms timer, raises
 * ProcessClosedEvent when a name from a fixed watch list has gone since the previous check. The
 * constructor takes the first snapshot and starts the timer; each tick compares current names with
 * that snapshot, then replaces it.
 */
namespace GoogleRadar.Helper
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Threading;
    using System.Windows.Forms;

    using AbSettings;

    /// <summary>
    /// Class for observing process closing and process startup.
    /// </summary>
    internal class ProcessesObserver
    {
        public event EventHandler ProcessClosedEvent;

        public bool Active { get; set; }

        /// <summary>
        /// Distinct lowercase process names from the last completed check; names, not process IDs,
        /// are compared, so closing one of several same-named instances goes unnoticed.
        /// </summary>
        private readonly List<string> mOldProcessesList = new List<string>();

        public ProcessesObserver()
        {
            var processes = Process.GetProcesses();
            foreach (var p in processes)
            {
                if (!this.mOldProcessesList.Contains(p.ProcessName.ToLower()))
                    this.mOldProcessesList.Add(p.ProcessName.ToLower());
            }

            this.Active = true;

            // Ticks every 60,000 ms, so a watched process started and closed within one interval
            // is never seen.
            var timer = new System.Windows.Forms.Timer() { Interval = 60 * 1000 };
            timer.Tick += this.CheckForProcessesClosed;
            timer.Start();
        }
        /// <summary>
        /// Check if the cleaning process is running.
        /// </summary>
        /// <returns>Returns true if the process is still active, false otherwise.</returns>
        public static bool IsGoogleCleanActive()
        {
            var processes = Process.GetProcesses();
            foreach (var p in processes)
            {
                // Matches either the bare name or the form ending in ".exe", after lowercasing.
                if (p.ProcessName.ToLower().Equals("googleclean")) return true;
                if (p.ProcessName.ToLower().Equals("googleclean.exe"))return true;
             
            }

            return false;
        }
        /// <summary>
        /// Check if an watched process is closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckForProcessesClosed(object sender, EventArgs e)
        {
            // While inactive the snapshot is not refreshed, so the first tick after reactivation
            // compares against names recorded before the pause.
            if (!this.Active)return;

            try
            {
                var processes = Process.GetProcesses();
                var processesList = new List<string>();
                foreach (var p in processes)
                {
                    if ( !processesList.Contains(p.ProcessName.ToLower()) )
                        processesList.Add(p.ProcessName.ToLower());
                }
                foreach (var process in this.mOldProcessesList)
                {
                    // Fires once per watched name present last time but absent now; two such names
                    // give two events in one tick.
                    if (!IsGoogleProcess(process)) continue;
                    if (!processesList.Contains(process))
                    {
                        this.GoogleProcessClosed();
                    }
                }
                // Rebuilding from this tick's processes means the next tick reports only closings
                // after now.
                mOldProcessesList.Clear();
                foreach (var p in processes)
                {
                    var p_name = p.ProcessName.ToLower();
                    if (this.mOldProcessesList.Contains(p_name)) continue;
                    this.mOldProcessesList.Add(p_name);
                }
            }
            catch (Exception ex)
            {
                G.log(ex);

            }
        }

        private void GoogleProcessClosed()
        {
            // Blocks the calling thread for two seconds, then raises the event with null sender
            // and arguments.
            Thread.Sleep(2000);
            if (this.ProcessClosedEvent != null)this.ProcessClosedEvent(null, null);
        }

        private static bool IsGoogleProcess(string process)
        {
            // Expects a lowercase name without extension, as stored in the snapshot.
            switch (process)
            {
                case "chrome":
                case "googledesktop":
                case "googleearth":
                case "picasa3":
                case "picasa2":
                case "picasa1":
                case "picasa":
                case "firefox":
                case "iexplore":
                case "safari":
                case "opera":
                    return true;

            }
            return false;
        }
    }
}
