using System;
using System.Globalization;
using System.Windows.Data;
using AntiBrowserSpyLibrary.BrowserMask;

namespace GoogleRadar.Controls
{
    /// <summary>
    /// The text of a browser state on the browser mask tab: None means the browser is not installed.
    /// </summary>
    public class BrowserStateToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value is BrowserState ? (BrowserState)value : BrowserState.None)
            {
                case BrowserState.Running: return LanguageStrings.Instance.BrowserActive;
                case BrowserState.Closed: return LanguageStrings.Instance.BrowserNotActive;
                default: return LanguageStrings.Instance.BrowserNotInstalled;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
