using System;

namespace GoogleRadar
{
    /// <summary>Short names for the program's language texts and the bug reporter.</summary>
    public static class C
    {
        public static LanguageStrings L { get { return LanguageStrings.Instance; } }

        /// <summary>The bug reporter's notification, null while none is shown.</summary>
        public static AbBugReporter.Notification N { get { return AbBugReporter.C.N; } }

        public static void ReportBug(Exception ex)
        {
            AbBugReporter.C.ReportBug(ex);
        }
    }
}
