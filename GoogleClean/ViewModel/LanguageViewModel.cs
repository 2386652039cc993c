using System.Globalization;
using AbFlexTrans;

namespace GoogleClean.ViewModel
{
    /// <summary>One entry of the language list of the general settings tab.</summary>
    public class LanguageViewModel : ViewModelBase
    {
        public LanguageViewModel(LanguageInfo languageInfo)
        {
            LanguageInfo = languageInfo;
        }

        public LanguageInfo LanguageInfo { get; private set; }

        /// <summary>
        /// The language's own name, e.g. "Deutsch" for "de"; a culture name .NET does not know
        /// is shown as it is.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    var culture = new CultureInfo(LanguageInfo.LanguageCultureName);
                    return culture.TextInfo.ToTitleCase(culture.NativeName);
                }
                catch (CultureNotFoundException)
                {
                    return LanguageInfo.LanguageCultureName;
                }
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
