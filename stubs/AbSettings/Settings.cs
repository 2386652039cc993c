// Stand-in for the maker's AbSettings library: the application settings that each App's static
// constructor copies in by name from GoogleClean.Properties.Settings.
namespace AbSettings.Properties
{
    public class Settings
    {
        private static readonly Settings defaultInstance = new Settings();
        public static Settings Default { get { return defaultInstance; } }

        public string AppName { get; set; }
        public string ApplicationTitle { get; set; }
        public string AppVersion { get; set; }
        public string Year { get; set; }
    }
}
