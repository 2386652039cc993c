using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using AbSettings;
using AntiBrowserSpyLibrary.Entities;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;
using GoogleClean.Controls;
using GoogleClean.Controls.Tab;

namespace GoogleClean.ViewModel
{
    /// <summary>
    /// View model of the start tab: the quick clean-up (all Google applications optimized, and on
    /// request Google cookies, YouTube cookies and the index.dat files), and GoogleRadar on and off.
    /// </summary>
    public class TabStartViewModel : ViewModelBase
    {
        #region consts

        private const string DontShowAutostartKey = "GoogleRadar.StartedMessage.DontShow";
        private const string StopGoogleRadarMutex = "StopGoogleCleanMutex";
        private const int MOVEFILE_DELAY_UNTIL_REBOOT = 0x4;

        #endregion

        #region members

        private bool mDeleteGoogleCookies = true;
        private bool mDeleteYouTubeCookies = true;
        private bool mDeleteIndexDat;
        private bool mIsGoogleRadarActive;

        /// <summary>GoogleRadar can also be stopped from its tray icon: the status is read every 5 s.</summary>
        private System.Windows.Forms.Timer mGoogleRadarStatusTimer;

        #endregion

        /// <summary>
        /// Raised after the quick clean-up deleted cookies, so the cookie tabs count them again.
        /// </summary>
        public static event Action YoutubeCookiesChanged;

        #region constructor

        public TabStartViewModel()
        {
            if (HelpProvider.IsDesign) return;

            OptimizeAllButton = new RelayCommand(OptimizeAll);
            ActivateGoogleRadarButton = new RelayCommand(ActivateGoogleRadar, obj => !IsGoogleRadarActive);
            DeactivateGoogleRadarButton = new RelayCommand(DeactivateGoogleRadar, obj => IsGoogleRadarActive);

            RefreshGoogleRadarStatus();
            mGoogleRadarStatusTimer = new System.Windows.Forms.Timer { Interval = 5000 };
            mGoogleRadarStatusTimer.Tick += (sender, args) => RefreshGoogleRadarStatus();
            mGoogleRadarStatusTimer.Start();
        }

        #endregion

        #region public properties

        public ICommand OptimizeAllButton { get; set; }
        public ICommand ActivateGoogleRadarButton { get; set; }
        public ICommand DeactivateGoogleRadarButton { get; set; }

        public bool DeleteGoogleCookies
        {
            get { return mDeleteGoogleCookies; }
            set
            {
                mDeleteGoogleCookies = value;
                OnPropertyChanged("DeleteGoogleCookies");
            }
        }

        public bool DeleteYouTubeCookies
        {
            get { return mDeleteYouTubeCookies; }
            set
            {
                mDeleteYouTubeCookies = value;
                OnPropertyChanged("DeleteYouTubeCookies");
            }
        }

        public bool DeleteIndexDat
        {
            get { return mDeleteIndexDat; }
            set
            {
                mDeleteIndexDat = value;
                OnPropertyChanged("DeleteIndexDat");
            }
        }

        /// <summary>True while a GoogleRadar process runs, as last read by RefreshGoogleRadarStatus.</summary>
        public bool IsGoogleRadarActive
        {
            get { return mIsGoogleRadarActive; }
            private set
            {
                if (mIsGoogleRadarActive == value) return;
                mIsGoogleRadarActive = value;
                OnPropertyChanged("IsGoogleRadarActive");
                Application.Current.Dispatcher.BeginInvoke(new App.Invoker(CommandManager.InvalidateRequerySuggested));
            }
        }

        private void RefreshGoogleRadarStatus()
        {
            IsGoogleRadarActive = Process.GetProcessesByName("GoogleRadar").Length > 0;
        }

        #endregion

        #region quick clean-up

        /// <summary>
        /// Runs on a pool thread behind the start tab's overlay: every installed Google product gets
        /// its preferred settings and its cleanings (as its tab's optimize-all does), then the chosen
        /// extras are deleted from the browsers that are not running.
        /// </summary>
        private void OptimizeAll(object obj)
        {
            bool googleCookies = DeleteGoogleCookies;
            bool youTubeCookies = DeleteYouTubeCookies;
            bool indexDat = DeleteIndexDat;

            ThreadPool.QueueUserWorkItem(delegate
            {
                TabStart.Instance.ShowProgressOverlay(true, "Progress_Title_PerformAction");
                var markedIndexFiles = 0;
                try
                {
                    foreach (GoogleType googleType in new[] { GoogleType.Toolbar, GoogleType.Desktop, GoogleType.Earth, GoogleType.Picasa, GoogleType.Updater })
                    {
                        GoogleEntity product = EntityManager.Instance.GetGoogleProductByType(googleType);
                        if (product != null) TabBackgroundWorker.Work(product);
                    }

                    List<BrowserType> closedBrowsers = EntityManager.Instance.NotActiveBrowserTypeCollection.ToList();
                    if (googleCookies)
                    {
                        foreach (BrowserType browserType in closedBrowsers)
                        {
                            CookieManager.CleanGoogleCookies(browserType);
                        }
                    }
                    if (youTubeCookies)
                    {
                        foreach (BrowserType browserType in closedBrowsers)
                        {
                            CookieManager.CleanYouTubeCookies(browserType);
                        }
                        CookieManager.CleanYoutubeFlashCookies();
                    }
                    if ((googleCookies || youTubeCookies) && YoutubeCookiesChanged != null)
                    {
                        YoutubeCookiesChanged();
                    }
                    if (indexDat)
                    {
                        markedIndexFiles = MarkIndexDatFilesForDeletion();
                    }
                }
                catch (Exception ex)
                {
                    G.log(ex);
                }
                TabStart.Instance.ShowProgressOverlay(false, "Progress_Title_PerformAction");

                if (markedIndexFiles > 0)
                {
                    Application.Current.Dispatcher.BeginInvoke(new App.Invoker(() =>
                    {
                        var dialog = new StandardDialog();
                        dialog.SetTitle(C.L.IndexDatFilesDeletingTitle);
                        dialog.SetMessage(C.L.IndexDatFilesDeletingDescription);
                        dialog.ShowDialog();
                    }));
                }
            });
        }

        /// <summary>
        /// Windows keeps its index.dat files open, so they can only go at the next start: each one
        /// found under the user's folders is marked for deletion then. Returns how many were marked.
        /// </summary>
        private static int MarkIndexDatFilesForDeletion()
        {
            var folders = new[]
            {
                Environment.GetFolderPath(Environment.SpecialFolder.InternetCache),
                Environment.GetFolderPath(Environment.SpecialFolder.History),
                Environment.GetFolderPath(Environment.SpecialFolder.Cookies),
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Microsoft", "Windows"),
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Windows")
            };
            var files = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string folder in folders)
            {
                FindIndexDatFiles(folder, files);
            }

            var marked = 0;
            foreach (string file in files)
            {
                if (MoveFileEx(file, null, MOVEFILE_DELAY_UNTIL_REBOOT))
                    marked++;
                else
                    G.log("Could not mark " + file + " for deletion: error " + Marshal.GetLastWin32Error());
            }
            G.log("Index.dat files marked for deletion: " + marked + " of " + files.Count);
            return marked;
        }

        /// <summary>Walks the folder tree; folders that can't be read are skipped.</summary>
        private static void FindIndexDatFiles(string folder, HashSet<string> files)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) return;
            try
            {
                foreach (string file in Directory.GetFiles(folder, "index.dat"))
                {
                    files.Add(file);
                }
                foreach (string subFolder in Directory.GetDirectories(folder))
                {
                    FindIndexDatFiles(subFolder, files);
                }
            }
            catch (UnauthorizedAccessException) { }
            catch (IOException) { }
        }

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool MoveFileEx(string existingFileName, string newFileName, int flags);

        #endregion

        #region GoogleRadar

        /// <summary>
        /// Starts GoogleRadar in the tray, then asks (unless the user chose not to be asked again)
        /// whether it should also start with Windows.
        /// </summary>
        private void ActivateGoogleRadar(object obj)
        {
            if (!StartGoogleRadar("-install")) return;

            var dontAskAgain = G.Sk.GetEntry(DontShowAutostartKey);
            if (dontAskAgain == null || dontAskAgain.Value == null || !dontAskAgain.Value.Equals("true"))
            {
                var dialog = new GoogleRadarAutostartDialog();
                bool? autostart = dialog.ShowDialog();
                G.Sk.SetEntry(DontShowAutostartKey, dialog.GetDontAskAgainStatus() ? "true" : "false");
                // A second start only stores the autostart: the running GoogleRadar keeps the tray.
                if (autostart == true) StartGoogleRadar("-installWithAutostart");
            }
            RefreshGoogleRadarStatus();
        }

        /// <summary>
        /// Removes GoogleRadar's autostart and stops the running one: it ends when it finds
        /// StopGoogleCleanMutex held for over a second, so the mutex is held until it is gone
        /// (at most 10 s).
        /// </summary>
        private void DeactivateGoogleRadar(object obj)
        {
            StartGoogleRadar("-uninstall");
            ThreadPool.QueueUserWorkItem(delegate
            {
                bool createdNew;
                using (var mutex = new Mutex(true, StopGoogleRadarMutex, out createdNew))
                {
                    for (int i = 0; i < 100 && Process.GetProcessesByName("GoogleRadar").Length > 0; i++)
                    {
                        Thread.Sleep(100);
                    }
                    if (createdNew) mutex.ReleaseMutex();
                }
                RefreshGoogleRadarStatus();
                G.log("GoogleRadar stopped: " + !IsGoogleRadarActive);
            });
        }

        /// <summary>Starts GoogleRadar.exe from the program's folder; false when it is missing.</summary>
        private static bool StartGoogleRadar(string arguments)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GoogleRadar.exe");
            if (!File.Exists(path))
            {
                G.log("Could not find GoogleRadar.exe, Path: " + path);
                return false;
            }
            try
            {
                Process.Start(new ProcessStartInfo { FileName = path, Arguments = arguments, UseShellExecute = false });
                return true;
            }
            catch (Exception ex)
            {
                G.log(ex);
                return false;
            }
        }

        #endregion
    }
}
