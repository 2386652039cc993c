/*
 * Drives the tray icon with five WinForms timers that tick on the UI thread: they track whether
 * GoogleClean is running, keep the window hidden, trim memory, check for Google traces every 90
 * seconds and watch a named mutex that acts as a close request. A trace check reports through
 * CheckFinished. When cleaning is needed, the icon turns to warning and ShowTracesExist asks the
 * user or reuses the stored answer. A chosen clean switches the icon to working and calls
 * CleanData, and CleanFinished resets the icon and may show a traces-deleted dialog. One config
 * window is created and reused for both menu entries.
 */
using System;
using System.Windows.Input;
using System.Windows.Media;

using AbSettings;

using AbGui;

using AntiBrowserSpyLibrary.BrowserMask;
using AntiBrowserSpyLibrary.Utils;
using GoogleRadar.Helper;
using GoogleRadar.View;


namespace GoogleRadar.ViewModel {
    /// <summary>
    /// ViewModel for the main window (the taskbar icon)
    /// </summary>
    public class MainWindowViewModel : ViewModelBase {
        #region Type Declarations

        /// <summary>
        /// Static, so one observer and one traces manager serve the whole process; Init attaches
        /// this instance's handlers to their events.
        /// </summary>
        private static readonly ProcessesObserver mProcessObserver = new ProcessesObserver();
        private static readonly GoogleTracesManager mTracesManager = new GoogleTracesManager();
        #endregion

        #region Fields

        /// <summary>
        /// True while the warning or working icon is shown; SetIconToOk clears it.
        /// </summary>
        private bool mCleanNeeded;
        /// <summary>
        /// Guards ShowTracesExist against re-entry: ShowDialog runs a nested message loop, so timer
        /// ticks and new check results keep arriving while the prompt is open.
        /// </summary>
        private bool mDialogVisible;
        /// <summary>
        /// Same guard for the traces-deleted dialog in CleanFinished.
        /// </summary>
        private bool mFinishedDialogShown;
        private ConfigWindow mConfigWindow;

        /// <summary>
        /// WinForms timers raise Tick on the UI thread, so the handlers can touch windows directly.
        /// </summary>
        private System.Windows.Forms.Timer mTimerProcessObserver;
        private System.Windows.Forms.Timer mTimerToTray;
        private System.Windows.Forms.Timer mTimerOptimizeRam;
        private System.Windows.Forms.Timer mTimerCheckForTraces;
        private System.Windows.Forms.Timer mTimerCloseGoogleRadar;

        /// <summary>
        /// The fallback and the main tooltip are only set together, to the same localized string,
        /// by the SetIconTo methods.
        /// </summary>
        private string mTaskbarToolTipTextFallBack;
        private string mTaskbarToolTipText;
        private ImageSource mTaskbarIcon;

        #endregion

        #region Own Properties

        /* MENU ITEM COMMAND */
        public ICommand ShowBrowserMaskMenuItem {
            get; set;
        }
        public ICommand StartGoogleCleanMenuItem {
            get; set;
        }
        public ICommand ShowGoogleRadarConfigMenuItem {
            get; set;
        }
        public ICommand StopGoogleRadarMenuItem {
            get; set;
        }

        /* TASKBAR COMMAND */
        public ICommand DoubleClickIcon {
            get; set;
        }
        public string TaskbarToolTipTextFallBack {
            get {
                return mTaskbarToolTipTextFallBack;
            }
            set {
                mTaskbarToolTipTextFallBack = value;
                OnPropertyChanged("TaskbarToolTipTextFallBack");
            }
        }
        public ImageSource TaskbarIcon {
            get {
                return mTaskbarIcon;
            }
            set {
                mTaskbarIcon = value;
                OnPropertyChanged("TaskbarIcon");
            }
        }
        public string TaskbarToolTipText {
            get {
                return mTaskbarToolTipText;
            }
            set {
                mTaskbarToolTipText = value;
                OnPropertyChanged("TaskbarToolTipText");
            }
        }
        #endregion

        #region Constructor (INIT)

        /// <summary>
        /// In the designer it returns before any timer, event or window is created, so the commands
        /// stay null. InitTimer must run before Init, because Init starts the timers.
        /// </summary>
        public MainWindowViewModel() {
            if (HelpProvider.IsDesign)
                return;
            InitCommands();
            InitTimer();
            Init();

            // Created once and kept; the menu commands only switch its tab and show it again.
            mConfigWindow = new ConfigWindow();
        }
        #endregion

        #region Initialization

        private void InitCommands() {
            //MENU ITEMS
            ShowBrowserMaskMenuItem = new RelayCommand(ShowBrowserMask);
            StartGoogleCleanMenuItem = new RelayCommand(StartGoogleClean);
            ShowGoogleRadarConfigMenuItem = new RelayCommand(ShowGoogleRadarConfig);
            StopGoogleRadarMenuItem = new RelayCommand(StopGoogleRadar);

            //TASKBAR
            DoubleClickIcon = new RelayCommand(ShowGoogleRadarConfig);
        }

        /// <summary>
        /// Intervals: process observer and tray check every 1 s, RAM trim every 60 s, trace check
        /// every 90 s, close-request check every 100 ms. The timers are only created here; Init
        /// starts them.
        /// </summary>
        private void InitTimer() {
            mTimerProcessObserver = new System.Windows.Forms.Timer {
                Interval = 1000
            };
            mTimerProcessObserver.Tick += SetProcessObserverActive;

            mTimerOptimizeRam = new System.Windows.Forms.Timer {
                Interval = 60000
            };
            mTimerOptimizeRam.Tick += TimerOptimizeRamTick;

            mTimerToTray = new System.Windows.Forms.Timer {
                Interval = 1000
            };
            mTimerToTray.Tick += timerToTrayIcon_Tick;

            mTimerCheckForTraces = new System.Windows.Forms.Timer {
                Interval = 90000
            };
            mTimerCheckForTraces.Tick += timerCheckForTraces_Tick;


            mTimerCloseGoogleRadar = new System.Windows.Forms.Timer {
                Interval = 100
            };
            mTimerCloseGoogleRadar.Tick += timerCloseGoogleRadar_Tick;
        }

        private void Init() {
            // Handlers are attached before the first check is queued, so its result reaches
            // CheckFinished.
            mTracesManager.CheckFinishedEvent += CheckFinished;
            mTracesManager.CleanFinishedEvent += CleanFinished;
            mProcessObserver.ProcessClosedEvent += GoogleProcessClosed;

            mCleanNeeded = false;

            SetIconToOk();

            mTimerProcessObserver.Start();
            mTimerCloseGoogleRadar.Start();
            mTimerToTray.Start();
            mTimerCheckForTraces.Start();

            // first check, once the dispatcher is idle: the view model is made inside the window's
            // InitializeComponent, and its dialog needs the shown and loaded tray window
            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(mTracesManager.CheckGoogleTracesExist), System.Windows.Threading.DispatcherPriority.ApplicationIdle);

            // Closes the tray when Windows reports that the session is ending, as on logoff or
            // shutdown.
            Microsoft.Win32.SystemEvents.SessionEnding += WindowsSessionEnding;

            mTimerOptimizeRam.Start();
        }
        #endregion

        #region UI Events

        /// <summary>
        /// Tab 1 of the shared ConfigWindow. If the window is already visible on that tab, nothing
        /// happens; otherwise the tab is switched and the window shown.
        /// </summary>
        private void ShowBrowserMask(object obj) {
            if (mConfigWindow.IsVisible && mConfigWindow.GetSelectedWindows() == 1)
                return;

            mConfigWindow.ShowWindow(1);
            mConfigWindow.Show();
        }

        /// <summary>
        /// Same as ShowBrowserMask but for tab 0; double-clicking the tray icon also runs it.
        /// </summary>
        private void ShowGoogleRadarConfig(object obj) {
            if (mConfigWindow.IsVisible && mConfigWindow.GetSelectedWindows() == 0)
                return;

            mConfigWindow.ShowWindow(0);
            mConfigWindow.Show();
        }

        /// <summary>
        /// Closes the tray window, then hides and disposes its icon before shutting the application
        /// down.
        /// </summary>
        private static void StopGoogleRadar(object obj) {

            MainWindow.Instance.Close();
            MainWindow.Instance.TaskbarIcon.Visibility = System.Windows.Visibility.Collapsed;
            MainWindow.Instance.TaskbarIcon.Dispose();
            System.Windows.Application.Current.Shutdown();
        }

        /// <summary>
        /// Starts GoogleClean.exe from the application's base directory without the shell; a
        /// missing file or a failed start is only logged.
        /// </summary>
        private static void StartGoogleClean(object obj) {
            try {
                string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GoogleClean.exe");
                if (System.IO.File.Exists(path)) {
                    System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo {
                        FileName = path,
                        UseShellExecute = false
                    };
                    System.Diagnostics.Process.Start(psi);
                } else {
                    G.log("Could not find GoogleClean.exe, Path: " + path);
                }
            } catch (Exception ex) {
                G.log(ex);
            }
        }

        /// <summary>
        /// The three SetIconTo methods differ only in the flag, the localized text and the icon
        /// resource: Ok clears mCleanNeeded, while Warning and Working set it.
        /// </summary>
        public void SetIconToOk() {
            mCleanNeeded = false;
            var txtVal = LanguageStrings.Instance.GoogleRadarActive;
            TaskbarToolTipTextFallBack = txtVal;
            TaskbarToolTipText = txtVal;
            TaskbarIcon = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Resources/gc.ico"));
        }

        public void SetIconToWarning() {
            mCleanNeeded = true;
            var txtVal = LanguageStrings.Instance.GoogleRadarWarning;
            TaskbarToolTipTextFallBack = txtVal;
            TaskbarToolTipText = txtVal;
            TaskbarIcon = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Resources/gc_warning.ico"));
        }

        public void SetIconToWorking() {
            mCleanNeeded = true;
            var txtVal = LanguageStrings.Instance.GoogleRadarWorking;
            TaskbarToolTipTextFallBack = txtVal;
            TaskbarToolTipText = txtVal;
            TaskbarIcon = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Resources/gc_working.ico"));
        }

        private static void TimerOptimizeRamTick(object sender, EventArgs e) {
            RamOptimizer.OptimizeRamUsage();
        }

        /// <summary>
        /// Every second it shows the tray icon and collapses and minimizes the main window, so the
        /// window stays hidden even if it was made visible.
        /// </summary>
        private static void timerToTrayIcon_Tick(object sender, EventArgs e) {
            MainWindow.Instance.TaskbarIcon.Visibility = System.Windows.Visibility.Visible;
            if (MainWindow.Instance.Visibility == System.Windows.Visibility.Visible)
                MainWindow.Instance.Visibility = System.Windows.Visibility.Collapsed;
            MainWindow.Instance.WindowState = System.Windows.WindowState.Minimized;
            MainWindow.Instance.TaskbarIcon.Visibility = System.Windows.Visibility.Visible;

        }

        private static void timerCheckForTraces_Tick(object sender, EventArgs e) {
            mTracesManager.CheckGoogleTracesExist();
        }

        /// <summary>
        /// Tries up to 12 times to create the named mutex StopGoogleCleanMutex. If it is created
        /// new, no mutex of that name existed, so no close is requested and the tick ends. If the
        /// mutex already exists on all 12 tries, which are spaced by 100 ms sleeps,
        /// CloseGoogleRadar runs; such a tick holds the UI thread for about 12 × 100 ms = 1.2 s.
        /// </summary>
        private void timerCloseGoogleRadar_Tick(object sender, EventArgs e) {
            for (int i = 0; i < 12; i++) {
                bool createdNew;
                using (new System.Threading.Mutex(true, "StopGoogleCleanMutex", out createdNew)) {
                    if (createdNew) {
                        return;
                    }
                }
                System.Threading.Thread.Sleep(100);
            }
            CloseGoogleRadar();
        }

        /// <summary>
        /// Re-evaluated every second: the observer is off while GoogleClean runs and on otherwise.
        /// </summary>
        private static void SetProcessObserverActive(object sender, EventArgs e) {
            mProcessObserver.Active = !ProcessesObserver.IsGoogleCleanActive();
        }

        /// <summary>
        /// Hides the icon and stops the tray, trace-check and close-request timers before closing
        /// MainWindow.
        /// </summary>
        public void CloseGoogleRadar() {
            MainWindow.Instance.TaskbarIcon.Visibility = System.Windows.Visibility.Collapsed;
            if (mTimerToTray.Enabled)
                mTimerToTray.Stop();
            if (mTimerCheckForTraces.Enabled)
                mTimerCheckForTraces.Stop();
            if (mTimerCloseGoogleRadar.Enabled)
                mTimerCloseGoogleRadar.Stop();
            MainWindow.Instance.Close();
        }



        #endregion

        #region Other Functions

        /// <summary>
        /// Reuses the answer stored under GoogleRadar.DontAskAgain.LastChoicece ("0" means clean,
        /// "1" means keep) when ShowTracesFound is off, an answer is stored and forceDialog is
        /// false; otherwise it shows the dialog. An unparsable stored value returns without
        /// cleaning, and the finally block still clears mDialogVisible.
        /// </summary>
        private void ShowTracesExist(bool forceDialog) {
            if (mDialogVisible)
                return;

            mDialogVisible = true;
            try {
                bool clean = false;
                bool dontAskAgain = !GoogleRadarSettings.ShowTracesFound;
                var last_choice = AbSettings.G.Sk.GetEntry("GoogleRadar.DontAskAgain.LastChoicece");
                // Created even when the stored answer is used, in which case it is never shown.
                TracesWindow window = new TracesWindow();
                if (dontAskAgain && last_choice != null && !forceDialog) {
                    try {
                        clean = int.Parse(last_choice.Value) == 0;
                    }
                    catch {
                        return;
                    }
                }
                else {
                    if (forceDialog) {
                        // Only a forced dialog starts with its checkbox set from the current
                        // setting.
                        window.SetDontAskAgainStatus(dontAskAgain);
                    }

                    bool? dialogResult = window.ShowDialog();
                    // A null result leaves clean false.
                    if (dialogResult != null)
                        clean = (bool)dialogResult;
                    // The dialog's checkbox becomes the new ShowTracesFound value; ticking it
                    // makes later checks reuse the answer stored below.
                    GoogleRadarSettings.ShowTracesFound = !window.GetDontAskAgainStatus();
                }

                if (clean) {
                    AbSettings.G.Sk.SetEntry("GoogleRadar.DontAskAgain.LastChoicece", "0");

                    // The working icon stays until CleanFinished sets it back to OK.
                    SetIconToWorking();

                    mTracesManager.CleanData();
                }
                else {
                    AbSettings.G.Sk.SetEntry("GoogleRadar.DontAskAgain.LastChoicece", "1");
                }
            } catch (Exception ex) {
                G.log(ex);
            }
            finally {
                mDialogVisible = false;
            }
        }

        /// <summary>
        /// Handler of CleanFinishedEvent. The icon returns to OK whatever cleanNeeded is, and the
        /// traces-deleted dialog appears only if ShowTracesDeleted is on and no such dialog is
        /// already open.
        /// </summary>
        private void CleanFinished(bool cleanNeeded) {
            SetIconToOk();
            if (!GoogleRadarSettings.ShowTracesDeleted)
                return;

            if (mFinishedDialogShown)
                return;
            try {
                mFinishedDialogShown = true;
                TracesDeletedWindow window = new TracesDeletedWindow();
                window.ShowDialog();
                // Ticking the dialog's checkbox turns ShowTracesDeleted off for later cleans.
                GoogleRadarSettings.ShowTracesDeleted = !window.GetDontAskAgainStatus();
            } catch (Exception ex) {
                G.log(ex);
            }
            finally {
                mFinishedDialogShown = false;
            }
        }

        private void WindowsSessionEnding(object sender, Microsoft.Win32.SessionEndingEventArgs e) {
            CloseGoogleRadar();
        }



        #endregion

        #region Events

        /// <summary>
        /// A closing Google process triggers an immediate trace check in addition to the 90 s
        /// timer.
        /// </summary>
        private static void GoogleProcessClosed(object sender, EventArgs e) {
            mTracesManager.CheckGoogleTracesExist();
        }

        /// <summary>
        /// A check that finds nothing to clean leaves the icon as it is.
        /// </summary>
        private void CheckFinished(bool cleanNeeded) {
            if (!cleanNeeded)
                return;

            SetIconToWarning();
            ShowTracesExist(false);
        }
        #endregion
    }

}
