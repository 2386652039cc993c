using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Snippets.Font;

namespace GoogleClean
{
    /// <summary>
    /// Writes a simple HTML text (headings, paragraphs, line breaks; other tags are dropped) as an
    /// A4 PDF, wrapping lines and adding pages as needed.
    /// </summary>
    public class PdfCreator
    {
        private const double Margin = 60;
        private const double FontSize = 11;
        private const double HeadingSize = 15;

        /// <summary>
        /// The fonts come with PDFsharp (Segoe WP), so the PDF looks the same on every machine and
        /// needs no installed font.
        /// </summary>
        static PdfCreator()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new SegoeWpFontResolver();
        }

        /// <summary>
        /// An existing file is replaced; when it can't be deleted (e.g. open in a PDF viewer) this
        /// throws an exception with the message "File cannot be deleted" and the cause inside.
        /// </summary>
        public void ConvertHtmlToPdf(string html, FileInfo file)
        {
            if (file.Exists)
            {
                try
                {
                    file.Delete();
                }
                catch (Exception ex)
                {
                    throw new Exception("File cannot be deleted", ex);
                }
            }

            using (var document = new PdfDocument())
            {
                document.Info.Title = Path.GetFileNameWithoutExtension(file.Name);
                var font = new XFont("Segoe WP", FontSize, XFontStyleEx.Regular);
                var headingFont = new XFont("Segoe WP", HeadingSize, XFontStyleEx.Bold);

                PdfPage page = null;
                double y = 0;
                XGraphics graphics = NewPage(document, ref page, ref y);
                XGraphics measure = XGraphics.CreateMeasureContext(new XSize(page.Width.Point, page.Height.Point), XGraphicsUnit.Point, XPageDirection.Downwards);
                double width = page.Width.Point - 2 * Margin;
                foreach (var block in ToBlocks(html ?? ""))
                {
                    XFont blockFont = block.Key ? headingFont : font;
                    double lineHeight = blockFont.GetHeight() * 1.2;
                    foreach (string line in block.Value)
                    {
                        foreach (string wrapped in Wrap(line, blockFont, measure, width))
                        {
                            if (y + lineHeight > page.Height.Point - Margin)
                            {
                                graphics.Dispose();
                                graphics = NewPage(document, ref page, ref y);
                            }
                            graphics.DrawString(wrapped, blockFont, XBrushes.Black, new XPoint(Margin, y + blockFont.GetHeight()));
                            y += lineHeight;
                        }
                    }
                    y += lineHeight / 2;
                }
                graphics.Dispose();
                measure.Dispose();
                document.Save(file.FullName);
            }
        }

        private static XGraphics NewPage(PdfDocument document, ref PdfPage page, ref double y)
        {
            page = document.AddPage();
            page.Width = XUnit.FromMillimeter(210);
            page.Height = XUnit.FromMillimeter(297);
            y = Margin;
            return XGraphics.FromPdfPage(page);
        }

        /// <summary>
        /// Splits the HTML into blocks (true for a heading) of lines: h1-h6 and p end a block, br
        /// ends a line; text is decoded and its white space collapsed.
        /// </summary>
        private static List<KeyValuePair<bool, List<string>>> ToBlocks(string html)
        {
            var blocks = new List<KeyValuePair<bool, List<string>>>();
            foreach (Match match in Regex.Matches(html, @"<(h[1-6]|p)\b[^>]*>(.*?)</\1\s*>|([^<]+)", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                bool heading = match.Groups[1].Success && match.Groups[1].Value.StartsWith("h", StringComparison.OrdinalIgnoreCase);
                string inner = match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Value;
                var lines = new List<string>();
                foreach (string part in Regex.Split(inner, @"<br\s*/?>|\r?\n\s*\r?\n", RegexOptions.IgnoreCase))
                {
                    string text = WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(part, "<[^>]*>", ""), @"\s+", " ")).Trim();
                    if (text.Length > 0 || match.Groups[2].Success) lines.Add(text);
                }
                if (lines.Exists(l => l.Length > 0)) blocks.Add(new KeyValuePair<bool, List<string>>(heading, lines));
            }
            return blocks;
        }

        /// <summary>
        /// Breaks a line at spaces so each piece fits between the margins; a word wider than the
        /// line (such as a long link) is broken where it reaches the margin.
        /// </summary>
        private static IEnumerable<string> Wrap(string line, XFont font, XGraphics measure, double width)
        {
            string current = "";
            foreach (string word in line.Split(' '))
            {
                string candidate = current.Length == 0 ? word : current + " " + word;
                if (current.Length > 0 && measure.MeasureString(candidate, font).Width > width)
                {
                    yield return current;
                    current = word;
                }
                else
                {
                    current = candidate;
                }
                while (current.Length > 1 && measure.MeasureString(current, font).Width > width)
                {
                    int cut = current.Length - 1;
                    while (cut > 1 && measure.MeasureString(current.Substring(0, cut), font).Width > width) cut--;
                    yield return current.Substring(0, cut);
                    current = current.Substring(cut);
                }
            }
            yield return current;
        }
    }
}
