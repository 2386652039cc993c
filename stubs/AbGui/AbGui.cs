// Stand-in for the maker's AbGui library: single-instance start and the string converter that
// shows a language key as its text.
using System;
using System.Threading;
using System.Windows;

namespace AbGui
{
    public static class WpfSingleInstance
    {
        private static Mutex s_mutex;

        /// <summary>
        /// Takes the named mutex for the life of the process; a second start of the same program
        /// finds it taken and ends at once, so the first one stays.
        /// </summary>
        public static void Make(string name, Application app)
        {
            bool createdNew;
            s_mutex = new Mutex(true, name, out createdNew);
            if (createdNew) return;
            AbSettings.G.log("Another instance of " + name + " is running: exit");
            Environment.Exit(0);
        }
    }
}

namespace AbGui.Converters
{
    /// <summary>
    /// Binds a language key (such as a setting's Title) to its text: the string property of that
    /// name on the shared instance (static Instance) of the language class, else the current
    /// language's entry, else the key itself.
    /// </summary>
    public class StringToLocalizedStringFormatConverter : LocalizedStringConverterBase, System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var key = value as string;
            if (string.IsNullOrEmpty(key)) return value;
            var type = DefaultLanguageTypeToApplyToConversions;
            if (type != null)
            {
                var instance = type.GetProperty("Instance", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
                var property = type.GetProperty(key, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                if (instance != null && property != null && property.PropertyType == typeof(string))
                {
                    var text = (string)property.GetValue(instance.GetValue(null, null), null);
                    if (!string.IsNullOrEmpty(text)) return text;
                }
            }
            return AbSettings.G.Language.GetEntry(key) ?? key;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Keeps the converter's language class apart from the converter, so that a language class
    /// can name it without loading WPF (the tests run where WPF does not).
    /// </summary>
    public abstract class LocalizedStringConverterBase
    {
        /// <summary>The language class whose keys the converter resolves.</summary>
        public static Type DefaultLanguageTypeToApplyToConversions { get; set; }
    }
}
