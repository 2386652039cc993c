/*
 * Drives the main window through one run of the file operation. The constructor sets the titles
 * from EncryptionHelper.Encrypt, lets the header drag the window, hooks
 * EncryptionHelper.FilesProcessed and starts a BackgroundWorker. DoWork calls
 * ProcessHelper.CloseGoogleDesktopProcess, processes the files and restarts the process if it was
 * closed, while file counts are marshalled to the UI thread. WorkerCompleted closes the window on
 * success, or shows an error text and leaves the window open. Every member reaches the controls
 * through MainWindow.Handle, so the window must exist and set it first.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using AbSettings;
using AntiBrowserSpyLibrary.Utils;
using GDesktopFilesEncrypter.Helper;
using GDesktopFilesEncrypter.View;
using GDesktopFilesEncrypter.Properties;
using GoogleClean.Properties;
using Settings = GDesktopFilesEncrypter.Properties.Settings;
using LanguageStrings = GoogleClean.Language;

namespace GDesktopFilesEncrypter.ViewModel
{
    public class MainWindowViewModel : ViewModelBase
    {
        #region Constructor

        public ICommand CloseButton { get; set; }
        
        /// <summary>
        /// FilesProcessed is hooked before StartEncryption, so no count reported by the worker is
        /// missed.
        /// </summary>
        public MainWindowViewModel()
        {
            InitTranslations();
            InitWindowDragging();
            CloseButton = new RelayCommand(CloseApplication);
            EncryptionHelper.FilesProcessed += FilesProcessedChanged;
            StartEncryption();
        }



        #endregion

        #region Methods (Private)

        private static void InitTranslations()
        {
                string title = EncryptionHelper.Encrypt ?  LanguageStrings.Instance.ProgramTitle_Encrypt : LanguageStrings.Instance.ProgramTitle_Decrypt;
                MainWindow.Handle.container.Title = title;

                string processFilesTitle = EncryptionHelper.Encrypt ? LanguageStrings.Instance.Encrypted : LanguageStrings.Instance.Decrypted;
                MainWindow.Handle.processFilesTitle.Text = processFilesTitle;                       
        }



        private static void InitWindowDragging()
        {
            MainWindow.Handle.Header.MouseLeftButtonDown += (sender, e) => MainWindow.Handle.DragMove();            
        }

        private static void CloseApplication(object obj)
        {
            MainWindow.Handle.Close();
        }

        /// <summary>
        /// When called from the worker thread, it re-invokes itself synchronously on the window's
        /// dispatcher with the same count, so the text is only written on the UI thread. The count
        /// uses invariant culture, so 42 is shown as "42".
        /// </summary>
        static void FilesProcessedChanged(int files)
        {
            if (!MainWindow.Handle.Dispatcher.CheckAccess())
            {
                MainWindow.Handle.Dispatcher.Invoke(new EncryptionHelper.d_FilesProcessed(FilesProcessedChanged), files);
                return;
            }
            MainWindow.Handle.processedFiles.Text = files.ToString(CultureInfo.InvariantCulture);    
        }

        static void StartEncryption()
        {
            var worker = new System.ComponentModel.BackgroundWorker();
            worker.RunWorkerCompleted += WorkerCompleted;
            worker.DoWork += DoWork;
            worker.RunWorkerAsync();        
        }

        /// <summary>
        /// Runs on a worker thread. closedProcess records whether CloseGoogleDesktopProcess
        /// reported closing a process, and the process is started again only in that case.
        /// </summary>
        static void DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            bool closedProcess = false;
            try
            {
                closedProcess = ProcessHelper.CloseGoogleDesktopProcess();
                EncryptionHelper.EncryptOrDecryptFiles();
                if (closedProcess)
                    ProcessHelper.StartGoogleDesktopProcess();

                // Holds the worker, and so the window, for three seconds after a successful run
                // before WorkerCompleted closes it.
                System.Threading.Thread.Sleep(3000);
            }
            catch (Exception ex)
            {
                // A failure is logged, the closed process is started again and the error goes on to
                // WorkerCompleted, which shows it instead of closing the window.
                G.log(ex);
                if (closedProcess)
                    ProcessHelper.StartGoogleDesktopProcess();
                throw;
            }

        }

        /// <summary>
        /// Raised in the context captured when the worker started on the UI thread. e.Error holds
        /// the exception rethrown by DoWork; when it is set, the window stays open showing the
        /// error text.
        /// </summary>
        static void WorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MainWindow.Handle.processFilesTitle.Text = LanguageStrings.Instance.ErrorHappened;
                return;
            }
            MainWindow.Handle.Close();
        }

        #endregion

    }
}
