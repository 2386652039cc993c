// Stand-in for the maker's AbSettings library: fills a language class from the current language.
using System;
using System.ComponentModel;
using System.Reflection;

namespace AbSettings
{
    public static class LanguageFactory
    {
        /// <summary>
        /// Sets each writable string property of the instance to the current language's entry for
        /// prefix + name. A key the language lacks takes the property's built-in text (German
        /// attribute for German, else DefaultValue), which is also added to the language so that
        /// G.Language.GetEntry finds it.
        /// </summary>
        public static void FillInstance(Type type, object instance, string prefix)
        {
            var language = G.Language;
            bool german = language.LanguageCultureName == "de";
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (property.PropertyType != typeof(string) || !property.CanWrite) continue;
                string key = prefix + property.Name;
                string value = language.GetEntry(key);
                if (string.IsNullOrEmpty(value))
                {
                    var germanText = german ? (GermanAttribute)Attribute.GetCustomAttribute(property, typeof(GermanAttribute)) : null;
                    var english = (DefaultValueAttribute)Attribute.GetCustomAttribute(property, typeof(DefaultValueAttribute));
                    value = germanText != null ? germanText.Value : english != null ? english.Value as string : null;
                    if (value != null) language.Entries[key] = value;
                }
                property.SetValue(instance, value, null);
            }
        }
    }
}
