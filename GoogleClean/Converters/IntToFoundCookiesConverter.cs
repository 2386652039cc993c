/*
 * A WPF value converter that turns an integer count into a borderless, read-only-looking
 * RichTextBox holding one paragraph of message text. Negative, zero, one and larger counts each
 * choose different text keys. For positive counts, the number appears between two text pieces as a
 * red underlined run.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using AntiBrowserSpyLibrary.Utils;

namespace GoogleClean.Converters
{
  [ValueConversion(typeof(int), typeof(RichTextBox))]
  public class IntToFoundCookiesConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // The value must be a boxed int; null or any other type throws here.
      int count = (int)value;
      var doc = new FlowDocument();
      // IsHitTestVisible false stops the box from taking mouse input, so it behaves like a label.
      var rich = new RichTextBox
      {
        Background = Brushes.Transparent,
        FontFamily = new FontFamily("Arial"),
        FontSize = 12,
        Margin = new Thickness(10, 0, 10, 0),
        BorderThickness = new Thickness(0),
        BorderBrush = Brushes.Transparent,
        IsHitTestVisible = false
      };
      rich.SetResourceReference(Control.ForegroundProperty, "GC_Black");
      var para = new Paragraph();
      // The parameter names the tab's texts: "Google" (GoogleCookiesFound0...) or "YouTube".
      if (count < 0)
      {
        // This key gets no parameter prefix, so every tab shows the same negative-count text.
        para.AddTranslation("CookiesFoundMinus1", C.L);
      }
      else if (count == 0)
      {
        para.AddTranslation(parameter + "CookiesFound0", C.L);
      }
      else if (count == 1)
      {
        // Example: count 1 with parameter "YouTube" gives YouTubeCookiesFound21, " 1 ",
        // YouTubeCookiesFound22; counts of 2 or more use the 11 and 12 keys instead.
        para.AddTranslation(parameter + "CookiesFound21", C.L);
        para.AddString(" ");
        // InvariantCulture keeps the digits independent of the culture argument.
        var countRun = new Run(count.ToString(CultureInfo.InvariantCulture));
        countRun.SetResourceReference(TextElement.ForegroundProperty, "GC_Red");
        countRun.TextDecorations.Add(TextDecorations.Underline);
        para.Inlines.Add(countRun);
        para.AddString(" ");
        para.AddTranslation(parameter + "CookiesFound22", C.L);
      }
      else
      {
        para.AddTranslation(parameter + "CookiesFound11", C.L);
        para.AddString(" ");
        var countRun = new Run(count.ToString(CultureInfo.InvariantCulture));
        countRun.SetResourceReference(TextElement.ForegroundProperty, "GC_Red");
        countRun.TextDecorations.Add(TextDecorations.Underline);
        para.Inlines.Add(countRun);
        para.AddString(" ");
        para.AddTranslation(parameter + "CookiesFound12", C.L);
      }
      doc.Blocks.Add(para);
      rich.Document = doc;
      return rich;
    }

    public object ConvertBack(object value, Type targetType, object parameter,
      System.Globalization.CultureInfo culture)
    {
      // Because ConvertBack throws, bindings that use this converter must be one-way.
      throw new NotImplementedException();
    }
  }
}
