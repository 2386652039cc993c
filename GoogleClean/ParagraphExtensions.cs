using System.Windows.Data;
using System.Windows.Documents;

namespace GoogleClean
{
    /// <summary>Builds a paragraph from language texts and plain strings (IntToFoundCookiesConverter).</summary>
    public static class ParagraphExtensions
    {
        /// <summary>
        /// Appends a run bound to the language's text of that key, so it follows a later change of
        /// language; a key the language does not have shows nothing.
        /// </summary>
        public static void AddTranslation(this Paragraph paragraph, string key, Language language)
        {
            var run = new Run();
            run.SetBinding(Run.TextProperty, new Binding(key) { Source = language, Mode = BindingMode.OneWay });
            paragraph.Inlines.Add(run);
        }

        public static void AddString(this Paragraph paragraph, string text)
        {
            paragraph.Inlines.Add(new Run(text));
        }
    }
}
