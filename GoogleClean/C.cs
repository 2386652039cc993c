using AbSettings;

namespace GoogleClean
{
    /// <summary>Short names for the program's language texts and settings.</summary>
    public static class C
    {
        public static Language L { get { return Language.Instance; } }

        public static Properties.Settings S { get { return Properties.Settings.Default; } }

        /// <summary>Name and version as shown in the windows, e.g. "GoogleClean 1.0".</summary>
        public static string VersionInfo
        {
            get { return string.Format("{0} {1}", G.S.ApplicationTitle ?? S.ApplicationTitle, G.S.AppVersion ?? S.AppVersion); }
        }
    }
}
