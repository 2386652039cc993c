// Stand-in for the maker's AbBugReporter library. There is no report server: a report goes to
// the log.
using System;
using System.Windows;

namespace AbBugReporter
{
    public static class C
    {
        /// <summary>The reporter's notification; no report server means none is ever shown.</summary>
        public static Notification N { get; set; }

        public static void ReportBug(Exception ex)
        {
            AbSettings.G.log("Bug report: " + ex);
        }
    }

    public class Notification : IDisposable
    {
        public Visibility Visibility { get; set; }
        public void Dispose() { }
    }
}
