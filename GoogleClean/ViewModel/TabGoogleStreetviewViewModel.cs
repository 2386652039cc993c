/*
 * Runs a multi-page request form on the Street View tab and turns its contents into a saved PDF.
 * StartForm shows the tab's second page and starts a timer that tries to download two text
 * templates every five seconds until both arrive, then shows the third page. Form pages open
 * through commands whose CanExecute checks WPF validation errors on the view's text boxes, and
 * page three also needs a map link. Opening page four fills the plain template, and SaveForm asks
 * for a path, converts the text to PDF, confirms through a dialog and opens the file.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

using AbCommons.Internet;

using AbSettings;

using AntiBrowserSpyLibrary.Utils;

using GoogleClean.Controls;
using GoogleClean.Controls.Tab;
using GoogleClean.View;

using Microsoft.Win32;

using Timer = System.Windows.Forms.Timer;

namespace GoogleClean.ViewModel
{
    public class TabGoogleStreetviewViewModel : ViewModelBase
    {
        #region consts

        // Where the two templates are downloaded from, as the settings give it.
        private static readonly String TemplateAddress = C.S.StreetviewTemplateUrl;
        private static readonly String PlaintextTemplateAddress = C.S.StreetviewPlainTemplateUrl;

        #endregion

        #region members

        /// <summary>
        /// Raw templates as downloaded; null until a download succeeds, and every tick overwrites
        /// them.
        /// </summary>
        private String mEmailTextTemplate;
        private String mPdfTextTemplate;
        private String mEmailText;
        /// <summary>
        /// Holds the plain template filled in by GeneratePdfText; this is the text
        /// SaveApplicationAsPdf converts.
        /// </summary>
        private String mPdfText;

        /// <summary>
        /// Started by StartForm and stopped by its own tick handler once both templates are
        /// non-empty.
        /// </summary>
        public Timer TemplateTimer;

        /// <summary>
        /// Form values bound to the text boxes; GenerateTextFromTemplate trims every one except
        /// Email, so those must be non-null by the time page four opens.
        /// </summary>
        private String mPrename;
        private String mName;
        private String mEmail;
        private String mStreet;
        private String mPlz;
        private String mStreetNo;
        private String mCity;
        private String mStocks;
        private String mRoof;
        private String mFacade;

        #endregion

        #region public methods

        public ICommand StartFormButton { get; set; }
        public ICommand Show1stButton { get; set; }
        public ICommand Show2ndButton { get; set; }
        public ICommand Show3rdButton { get; set; }
        public ICommand Show4thButton { get; set; }
        public ICommand SaveFormButton { get; set; }

        public String Prename
        {
            get { return mPrename; }
            set
            {
                mPrename = value;
                OnPropertyChanged("Prename");
            }
        }
        public String Name
        {
            get { return mName; }
            set
            {
                mName = value;
                OnPropertyChanged("Name");
            }
        }
        public String Email
        {
            get { return mEmail; }
            set
            {
                mEmail = value;
                OnPropertyChanged("Email");
            }
        }
        public String Street
        {
            get { return mStreet; }
            set
            {
                mStreet = value;
                OnPropertyChanged("Street");
            }
        }
        public String Plz
        {
            get { return mPlz; }
            set
            {
                mPlz = value;
                OnPropertyChanged("Plz");
            }
        }
        public String StreetNo
        {
            get { return mStreetNo; }
            set
            {
                mStreetNo = value;
                OnPropertyChanged("StreetNo");
            }
        }
        public String City
        {
            get { return mCity; }
            set
            {
                mCity = value;
                OnPropertyChanged("City");
            }
        }
        public String Stocks
        {
            get { return mStocks; }
            set
            {
                mStocks = value;
                OnPropertyChanged("Stocks");
            }
        }
        public String Roof
        {
            get { return mRoof; }
            set
            {
                mRoof = value;
                OnPropertyChanged("Roof");
            }
        }
        public String Facade
        {
            get { return mFacade; }
            set
            {
                mFacade = value;
                OnPropertyChanged("Facade");
            }
        }

        #endregion

        #region constructor

        public TabGoogleStreetviewViewModel()
        {
            if (HelpProvider.IsDesign)
                return;

            StartFormButton = new RelayCommand(StartForm);

            Show1stButton = new RelayCommand(Show1st);
            Show2ndButton = new RelayCommand(Show2nd, CanShow2nd);
            Show3rdButton = new RelayCommand(Show3rd, CanShow3rd);
            Show4thButton = new RelayCommand(Show4th, CanShow4th);

            SaveFormButton = new RelayCommand(SaveForm);

            // Interval is in milliseconds, so a failed download is retried every five seconds, and
            // even the first attempt comes five seconds after StartForm.
            TemplateTimer = new Timer { Interval = 5000 };
            TemplateTimer.Tick += TemplateTimerOnTick;
        }

        private void StartForm(object obj)
        {
            // Tab index 1 is shown while the templates load; the tick handler moves on to index 2.
            TabGoogleStreetview.Instance.ShowTab(1);
            TemplateTimer.Start();
        }

        private static void Show1st(object obj)
        {
            TabGoogleStreetview.Instance.ShowFormTab(0);
        }

        private static void Show2nd(object obj)
        {
            TabGoogleStreetview.Instance.ShowFormTab(1);
        }

        /// <summary>
        /// Each flag is true when the field has a validation error, and the page may open only when
        /// none do.
        /// </summary>
        private static Boolean CanShow2nd(object obj)
        {
            Boolean prenameHasError = Validation.GetHasError(TabGoogleStreetview.Instance.tb_prename);
            Boolean nameHasError = Validation.GetHasError(TabGoogleStreetview.Instance.tb_name);
            Boolean emailHasError = Validation.GetHasError(TabGoogleStreetview.Instance.tb_email);

            return !(prenameHasError || nameHasError || emailHasError);
        }

        private static void Show3rd(object obj)
        {
            TabGoogleStreetview.Instance.ShowFormTab(2);
        }

        private static Boolean CanShow3rd(object obj)
        {
            // The map link is not a validated text box, so it is checked directly; a null overlay
            // or a null link keeps page three closed.
            var isLinkToMapSet = TabGoogleStreetview.Instance.WebBrowserOverlay != null && TabGoogleStreetview.Instance.WebBrowserOverlay.LinkToMapLocation != null;

            Boolean streetHasError = Validation.GetHasError(TabGoogleStreetview.Instance.tb_street);
            Boolean streetNoHasError = Validation.GetHasError(TabGoogleStreetview.Instance.tb_streetno);
            Boolean plzHasError = Validation.GetHasError(TabGoogleStreetview.Instance.tb_plz);
            Boolean cityHasError = Validation.GetHasError(TabGoogleStreetview.Instance.tb_city);

            return !(streetHasError || streetNoHasError || plzHasError || cityHasError) && isLinkToMapSet;
        }

        private void Show4th(object obj)
        {
            // The PDF text is fixed here from the values at the moment page four opens; later
            // edits reach the PDF only if this command runs again.
            GeneratePdfText();
            TabGoogleStreetview.Instance.ShowFormTab(3);
        }

        private static Boolean CanShow4th(object obj)
        {
            Boolean stocksHasError = Validation.GetHasError(TabGoogleStreetview.Instance.tb_stocks);
            Boolean roofHasError = Validation.GetHasError(TabGoogleStreetview.Instance.tb_roof);
            Boolean facadeHasError = Validation.GetHasError(TabGoogleStreetview.Instance.tb_facade);

            return !(stocksHasError || roofHasError || facadeHasError);
        }

        private void SaveForm(object obj)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog { DefaultExt=".pdf", Filter = "PDF|*.pdf", FileName = "Google Street View-Antrag" };
            // ShowDialog returns a nullable bool whose Value is true only when the user confirmed
            // a file name.
            if (saveFileDialog.ShowDialog().Value)
            {
                SaveApplicationAsPdf(saveFileDialog.FileName);
            }
        }

        private void TemplateTimerOnTick(Object sender, EventArgs eventArgs)
        {
            // Both downloads run on every tick even if one succeeded earlier, so a later failure
            // of either keeps the timer going.
            mEmailTextTemplate = LoadTextTemplateFromTheInternet();
            mPdfTextTemplate = LoadPlainTextTemplateFromTheInternet();

            // The form advances to its next tab only when both templates are non-empty.
            if (!String.IsNullOrEmpty(mEmailTextTemplate) && !String.IsNullOrEmpty(mPdfTextTemplate))
            {
                TemplateTimer.Stop();
                TabGoogleStreetview.Instance.ShowTab(2);
            }
        }

        #endregion

        #region private methods

        private static String LoadTextTemplateFromTheInternet()
        {
            // Returns null on any failure, which the tick handler treats as not loaded yet and
            // retries.
            try
            {
                using (WebClient wc = new WebClient())
                {
                    return wc.DownloadString(TemplateAddress);
                }
            }
            catch(Exception e)
            {
                G.log("Could not load template.");
                G.log(e);
                return null;
            }
        }

        private static String LoadPlainTextTemplateFromTheInternet()
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    return wc.DownloadString(PlaintextTemplateAddress);
                }
            }
            catch(Exception e)
            {
                G.log("Could not load template.");
                G.log(e);
                return null;
            }
        }

        private void SaveApplicationAsPdf(String documentPath)
        {
            var pdfCreator = new PdfCreator();

            // Returns early without output when no path is given.
            if (String.IsNullOrEmpty(documentPath))
                return;

            try
            {
                // Converts the filled HTML text; the confirmation dialog appears only if the file
                // exists afterwards.
                pdfCreator.ConvertHtmlToPdf(mPdfText, new FileInfo(documentPath));

                if (File.Exists(documentPath))
                {
                    // The proceed command of SaveStreetviewFormDialog sets its DialogResult to
                    // true; any other result keeps the PDF closed.
                    bool? isOkayToContinue = new SaveStreetviewFormDialog { Owner = MainWindow.Instance }.ShowDialog();

                    if (isOkayToContinue != null && isOkayToContinue.Value)
                        OpenPdfFile(documentPath);
                }
            }
            catch (Exception exception)
            {
                // An exception with exactly this message gets a specific message about the file
                // being open elsewhere, and its inner exception is logged; any other exception
                // gets a general error message and is logged itself.
                if (exception.Message.Equals("File cannot be deleted"))
                {
                    System.Windows.Forms.MessageBox.Show("Es ist Fehler beim Speichern aufgetreten. Stellen Sie sicher, dass die zu überschreibende PDF-Datei von keinem anderen Programm geöffnet ist.", "Fehler beim Speichern", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    G.log(exception.InnerException);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Es ist Fehler beim Speichern aufgetreten.", "Fehler beim Speichern", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    G.log(exception);
                }
            }
        }

        private String GenerateTextFromTemplate(String textTemplate)
        {
            String result = textTemplate;
            String partEmail = "";
            // The email line is filled only for a non-empty address that passes
            // InternetTools.IsEmailValidRegex, as "Email: " followed by the address; otherwise the
            // placeholder is removed.
            if (!String.IsNullOrEmpty(Email))
            {
                Boolean emailIsCorrect = InternetTools.IsEmailValidRegex(Email);
                if (emailIsCorrect)
                    partEmail = "Email: " + Email;
            }

            // Each placeholder is replaced everywhere it occurs; for example, Prename " A " and
            // Name "B" give "A B" for [[NAME]].
            result = result.Replace("[[NAME]]", Prename.Trim() + " " + Name.Trim());
            // The local current date, written as day, month and year separated by dashes.
            result = result.Replace("[[DATE]]", DateTime.Now.ToString("dd-MM-yyyy"));
            result = result.Replace("[[STREET]]", Street.Trim() + " " + StreetNo.Trim());
            result = result.Replace("[[CITY]]", Plz.Trim() + " " + City.Trim());
            // [[DESCR]] is always removed, and [[LINK]] becomes empty when no map link is set.
            result = result.Replace("[[DESCR]]", "");
            result = result.Replace("[[LINK]]", TabGoogleStreetview.Instance.WebBrowserOverlay.LinkToMapLocation == null ? "" : TabGoogleStreetview.Instance.WebBrowserOverlay.LinkToMapLocation);
            result = result.Replace("[[EMAIL]]", partEmail);
            result = result.Replace("[[STORIES]]", Stocks.Trim());
            result = result.Replace("[[ROOF]]", Roof.Trim());
            result = result.Replace("[[FACADE]]", Facade.Trim());
            
            return result;
        }

        private void GeneratePdfText()
        {
            mPdfText = GenerateTextFromTemplate(mPdfTextTemplate);
        }

        private static void OpenPdfFile(String filename)
        {
            try
            {
                // Starting the file by name opens it with the program the shell associates with
                // it; disposing the Process object right after start does not end that program.
                using (System.Diagnostics.Process p = new System.Diagnostics.Process { StartInfo = { FileName = filename } })
                {
                    p.Start();
                }
            }
            catch (Exception e)
            {
                G.log(e);
            }
        }

        #endregion
    }
}
