/*
 * Runs GoogleClean jobs that need no window: an update check and a Street View template download
 * against a local StandInServer, the language switch of the general settings tab, HTML-to-PDF
 * conversion by PdfCreator and Picasa's optimise-all. Server URLs keep the path of the app's
 * configured URL and swap in the local server's prefix. PDF results are checked by reading them
 * back with PdfSharp.
 */
extern alias GoogleCleanApp;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using AbSettings;
using AntiBrowserSpyLibrary.Entities;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;
using Microsoft.Win32;
using PdfSharp.Drawing;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using StandIn;
using Xunit;
using GC = GoogleCleanApp::GoogleClean;

namespace Tests
{
    /// <summary>GoogleClean's jobs whose path touches no WPF type, against the stand-in server.</summary>
    public class GoogleCleanTests
    {
        /// <summary>
        /// A folder per test instance for the PDFs written below.
        /// </summary>
        private readonly string mFolder = TestFolders.Make();

        private static string FreePrefix()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        [Fact]
        public void UpdateCheckOffersANewerVersion()
        {
            using (var server = new StandInServer(FreePrefix(), "2.0"))
            {
                server.Start();
                // Keeps only the path of the configured API URL and puts the local prefix before
                // it, so the update call reaches the local server.
                G.S_OtherSettings["ApiUrl"] = server.Prefix + new System.Uri(GC.C.S.ApiUrl).AbsolutePath.TrimStart('/');
                AbSettings.Properties.Settings.Default.AppName = "GoogleClean";
                // Version 1.0 against the server's 2.0 makes an update available; the expected
                // link carries both the app name and the server's version.
                AbSettings.Properties.Settings.Default.AppVersion = "1.0";

                var call = new GC.GoogleCleanApiCall();
                Assert.True(call.Call("CheckForUpdates"));
                Assert.Equal(server.Prefix + "download/GoogleClean-2.0.exe", call.Commands.Single(c => c.Name == "UpdateAvailableAt").Value);
            }
        }

        [Fact]
        public void LanguageTextsFollowTheChosenLanguage()
        {
            // The language box of the general settings tab.
            var settings = new GC.ViewModel.TabGeneralSettingsViewModel();
            // Setting Selected switches the app's language, and the GC.C.L texts read afterwards
            // follow it.
            settings.Selected = settings.Languages.First(l => l.LanguageInfo.LanguageCultureName == "en");
            Assert.Equal("Google Delete Form", GC.C.L.TabSearch);
            Assert.False(GC.C.L.IsGerman());

            // Switching from English to German shows the texts follow each selection rather than
            // the first language loaded.
            settings.Selected = settings.Languages.First(l => l.LanguageInfo.LanguageCultureName == "de");
            Assert.Equal("de", settings.Selected.LanguageInfo.LanguageCultureName);
            Assert.Equal("Google Löschantrag", GC.C.L.TabSearch);
            Assert.Equal("Es wurden keine YouTube-Cookies gefunden.", GC.C.L.YouTubeCookiesFound0);
            Assert.True(GC.C.L.IsGerman());
        }

        [Fact]
        public void StreetviewTemplateBecomesAPdfThatReplacesTheOldFile()
        {
            string template;
            using (var server = new StandInServer(FreePrefix()))
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                server.Start();
                // Fetched over HTTP from the local server, using only the path of the configured
                // template URL.
                template = client.DownloadString(server.Prefix + new System.Uri(GC.C.S.StreetviewPlainTemplateUrl).AbsolutePath.TrimStart('/'));
            }
            Assert.Contains("[[NAME]]", template);

            var file = new FileInfo(Path.Combine(mFolder, "Google Street View-Antrag.pdf"));
            // An existing file with other content at the target path, so the conversion has to
            // replace it.
            File.WriteAllText(file.FullName, "old");
            // Eighty extra paragraphs make the text too long for one page, so a correct result has
            // at least two pages.
            string text = template.Replace("[[NAME]]", "Erika Mustermann") + string.Concat(Enumerable.Repeat("<p>Weitere Angaben zum Gebäude.</p>", 80));
            new GC.PdfCreator().ConvertHtmlToPdf(text, file);

            // Opening throws if the file still holds the old text, so reading the page count also
            // shows it was replaced.
            using (var document = PdfReader.Open(file.FullName, PdfDocumentOpenMode.Import))
                Assert.True(document.PageCount >= 2);
        }

        [Fact]
        public void LongMapLinkIsBrokenOverLinesWithinThePage()
        {
            // A long link with no spaces, so the converter has to break it inside the word to keep
            // it on the page.
            string link = "https://maps.example.org/maps?q=Musterstra%C3%9Fe+12,+10115+Berlin&ll=52.532614,13.384605&z=18&layer=c&cbll=52.532614,13.384605&cbp=12,0,,0,0";
            var file = new FileInfo(Path.Combine(mFolder, "link.pdf"));
            new GC.PdfCreator().ConvertHtmlToPdf("<p>Karte: " + link + "</p>", file);

            using (var document = PdfReader.Open(file.FullName, PdfDocumentOpenMode.Import))
            {
                // Each line is drawn with Tj from the left margin (60 pt).
                List<string> lines = ContentReader.ReadContent(document.Pages[0]).OfType<COperator>()
                    .Where(o => o.OpCode.OpCodeName == OpCodeName.Tj).Select(o => ((CString)o.Operands[0]).Value).ToList();
                var font = new XFont("Segoe WP", 11, XFontStyleEx.Regular);
                // The same font and an A4-sized measure context, 595 by 842 points, are used to
                // measure each drawn line.
                XGraphics measure = XGraphics.CreateMeasureContext(new XSize(595, 842), XGraphicsUnit.Point, XPageDirection.Downwards);
                // Joined back together the lines must give the text with only the space after the
                // colon dropped, so no characters are lost at the breaks.
                Assert.Equal("Karte:" + link, string.Concat(lines));
                // Each line's width plus the 60 pt left margin must fit within the page width.
                Assert.All(lines, l => Assert.True(60 + measure.MeasureString(l, font).Width <= document.Pages[0].Width.Point, l));
            }
        }

        [Fact]
        public void PicasaOptimizeAllRemovesTheThumbnailCachesAndKeepsTheCaptions()
        {
            // A new user folder so the Picasa db3 folder holds only the three files made here.
            TestFolders.NewUser();
            string db3 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Google", "Picasa2", "db3");
            Directory.CreateDirectory(db3);
            // Two thumbnail caches and one captions file; only the caches are to be removed.
            foreach (string name in new[] { "thumbs_index.db", "thumbs2.db", "imagedata_caption.pmp" })
            {
                File.WriteAllText(Path.Combine(db3, name), "data");
            }
            // Mono keeps the registry under the real home (it reads HOME once at start): clean up.
            bool googleExisted = Registry.CurrentUser.OpenSubKey(@"Software\Google") != null;
            try
            {
                // An empty Picasa key is created before the entity is read; the finally block
                // removes it.
                Registry.CurrentUser.CreateSubKey(@"Software\Google\Picasa").Dispose();
                GoogleEntity picasa = EntityManager.Instance.GetGoogleProductByType(GoogleType.Picasa);
                picasa.RefreshCleaningsAndCount();
                var busy = new List<bool>();
                // Records IsCleaningNow at each change; the work must raise it once as true and
                // once as false.
                picasa.Cleanings.Single().PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == "IsCleaningNow") busy.Add(picasa.Cleanings.Single().IsCleaningNow);
                };

                // The Picasa tab's optimise-all.
                GC.ViewModel.TabBackgroundWorker.Work(picasa);

                Assert.Equal(new[] { "imagedata_caption.pmp" }, Directory.GetFiles(db3).Select(Path.GetFileName));
                Assert.Equal(new[] { true, false }, busy);
                Assert.Equal(0, picasa.CleaningCount);
            }
            finally
            {
                // Deletes only what the test created, Picasa if a Google key existed before, else
                // the whole Google key.
                Registry.CurrentUser.DeleteSubKeyTree(googleExisted ? @"Software\Google\Picasa" : @"Software\Google", false);
            }
        }
    }
}
