using System.ComponentModel;
using AbSettings;

namespace AntiBrowserSpyLibrary.IniFiles
{
    /// <summary>The library's configuration: L tells the controls when the language changes.</summary>
    public static class Configuration
    {
        private static readonly LanguageNotifier s_language = new LanguageNotifier();

        public static LanguageNotifier L { get { return s_language; } }
    }

    /// <summary>Raises PropertyChanged for all texts whenever the current language changes.</summary>
    public class LanguageNotifier : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public LanguageNotifier()
        {
            G.CurrentLanguageChanged += delegate
            {
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            };
        }
    }
}
