extern alias GoogleCleanApp;

using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using AbSettings;
using PdfSharp.Pdf.IO;
using StandIn;
using Xunit;
using GC = GoogleCleanApp::GoogleClean;

namespace Tests
{
    /// <summary>GoogleClean's jobs whose path touches no WPF type, against the stand-in server.</summary>
    public class GoogleCleanTests
    {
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
        public void UpdateCheckOffersOnlyANewerVersion()
        {
            using (var server = new StandInServer(FreePrefix(), "2.0"))
            {
                server.Start();
                G.S_OtherSettings["ApiUrl"] = server.Prefix + new System.Uri(GC.C.S.ApiUrl).AbsolutePath.TrimStart('/');
                AbSettings.Properties.Settings.Default.AppName = "GoogleClean";
                AbSettings.Properties.Settings.Default.AppVersion = "1.0";

                var call = new GC.GoogleCleanApiCall();
                Assert.True(call.Call("CheckForUpdates"));
                Assert.Equal(server.Prefix + "download/GoogleClean-2.0.exe", call.Commands.Single(c => c.Name == "UpdateAvailableAt").Value);

                AbSettings.Properties.Settings.Default.AppVersion = "2.0";
                Assert.True(call.Call("CheckForUpdates"));
                Assert.DoesNotContain(call.Commands, c => c.Name == "UpdateAvailableAt");
            }
        }

        [Fact]
        public void LanguageTextsFollowTheChosenLanguage()
        {
            // The language box of the general settings tab.
            var settings = new GC.ViewModel.TabGeneralSettingsViewModel();
            settings.Selected = settings.Languages.First(l => l.LanguageInfo.LanguageCultureName == "en");
            Assert.Equal("Google Delete Form", GC.C.L.TabSearch);
            Assert.False(GC.C.L.IsGerman());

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
                template = client.DownloadString(server.Prefix + new System.Uri(GC.C.S.StreetviewPlainTemplateUrl).AbsolutePath.TrimStart('/'));
            }
            Assert.Contains("[[NAME]]", template);

            var file = new FileInfo(Path.Combine(mFolder, "Google Street View-Antrag.pdf"));
            File.WriteAllText(file.FullName, "old");
            string text = template.Replace("[[NAME]]", "Erika Mustermann") + string.Concat(Enumerable.Repeat("<p>Weitere Angaben zum Gebäude.</p>", 80));
            new GC.PdfCreator().ConvertHtmlToPdf(text, file);

            using (var document = PdfReader.Open(file.FullName, PdfDocumentOpenMode.Import))
                Assert.True(document.PageCount >= 2);
        }
    }
}
