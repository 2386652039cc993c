// Stand-in for the maker's AbGui library: single-instance start and the language type of its
// string converter.
using System;
using System.Threading;
using System.Windows;

namespace AbGui
{
    public static class WpfSingleInstance
    {
        private static Mutex sMutex;

        /// <summary>
        /// Takes the named mutex for the life of the process; a second start of the same program
        /// finds it taken and ends at once, so the first one stays.
        /// </summary>
        public static void Make(string name, Application app)
        {
            bool createdNew;
            sMutex = new Mutex(true, name, out createdNew);
            if (createdNew) return;
            AbSettings.G.log("Another instance of " + name + " is running: exit");
            Environment.Exit(0);
        }
    }
}

namespace AbGui.Converters
{
    public static class StringToLocalizedStringFormatConverter
    {
        /// <summary>The language class whose keys the converter resolves.</summary>
        public static Type DefaultLanguageTypeToApplyToConversions { get; set; }
    }
}
