/*
 * Backs the process-watcher window. Outside the designer it subscribes to the ProcessTimer
 * singleton and copies the timer's per-browser flags into change-notifying properties. It opens
 * the watcher dialog when a browser is active and at least one change is an addition. Commands
 * close the running browsers with the timer paused, ignore them after a confirmed warning,
 * minimize the window, or shut the app down. Closing and ignoring then raise the static
 * ShowMainWindow event. It is also raised on the first no-change tick while MainWindow.Instance is
 * null.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using AbSettings;
using AntiBrowserSpyLibrary.Browser;
using AntiBrowserSpyLibrary.Utils;
using GoogleClean.ViewModel;
using RelayCommand = AntiBrowserSpyLibrary.Utils.RelayCommand;

namespace GoogleClean.View.ProcessWatcher
{
    public class ProcessWatcherViewModel : ViewModelBase
    {
        /// <summary>
        /// Static, so every instance shares it. It is null-checked before each raise.
        /// </summary>
        public static event App.ShowMainWindowDelegate ShowMainWindow;

        /// <summary>
        /// Latest change list from the timer. On ignore it goes to SetIgnoredBrowsers and is then
        /// reset to null.
        /// </summary>
        public List<BrowserChange> BrowserChanges { get; set; }

        public ProcessWatcherViewModel()
        {
            // In the designer it returns before subscribing and before the commands are created,
            // so at design time the buttons have no commands.
            if(HelpProvider.IsDesign)
            {
                return;
            }

            ProcessTimer.Instance.BrowserChanges += BrowserChanged;
            ProcessTimer.Instance.NoBrowserChange += NoBrowserChange;

            KillBrowserProcesses = false;
            InitCommands();
        }

        /// <summary>
        /// The active flags come from ProcessTimer.Instance, not from the lists passed in.
        /// </summary>
        private void BrowserChanged(List<BrowserChange> browserChanges, List<BrowserType> browserActive, List<BrowserType> browserIgnored)
        {
            BrowserChanges = browserChanges;
            IEActive = ProcessTimer.Instance.IEActive;
            EdgeActive = ProcessTimer.Instance.EdgeActive;
            FirefoxActive = ProcessTimer.Instance.FirefoxActive;
            ChromeActive = ProcessTimer.Instance.ChromeActive;
            OperaActive = ProcessTimer.Instance.OperaActive;
            SafariActive = ProcessTimer.Instance.SafariActive;

            #region Count Real Adds

            // Counts only Added entries, so removals alone never open the dialog. For example,
            // [Added Chrome, Removed Firefox] gives 1, and with any active browser the dialog
            // opens.
            var count = 0;
            foreach (var browserChange in browserChanges)
            {
                if (browserChange.BrowserChangeType == BrowserChangeType.Added)
                {
                    count++;
                }
            }

            #endregion

            if (browserActive.Count > 0 && count > 0)
            {
                // ShowDialog is modal, so this handler returns only after the watcher window
                // closes.
                ProcessWatcherWindow.Instance.ShowDialog();
            }
        }

        /// <summary>
        /// Raises ShowMainWindow only when a handler is attached and no main window exists. It then
        /// unsubscribes itself, so this happens at most once.
        /// </summary>
        private static void NoBrowserChange()
        {
            if (ShowMainWindow != null && MainWindow.Instance == null)
            {
                ShowMainWindow();
                // Removing the handler while the event is being invoked is allowed, because a C#
                // delegate invocation uses the list captured when the event fired.
                ProcessTimer.Instance.NoBrowserChange -= NoBrowserChange;
            }
        }

        /// <summary>
        /// Each RelayCommand wraps a method that ignores its command parameter.
        /// </summary>
        private void InitCommands()
        {
            CloseRunningBrowserButton = new RelayCommand(CloseRunningBrowser);
            IgnoreRunningBrowserButton = new RelayCommand(IgnoreRunningBrowser);
            CloseButton = new RelayCommand(CloseApplication);
            MinimizeButton = new RelayCommand(MinimizeApplication);
        }

        /// <summary>
        /// The timer is stopped before the window is hidden and the application shut down, so it
        /// isn't ticking while the app closes.
        /// </summary>
        private static void CloseApplication(object obj)
        {
            ProcessTimer.Instance.Stop();

            ProcessWatcherWindow.Instance.Visibility = Visibility.Hidden;
            ProcessWatcherWindow.Instance.CloseApplication = true;
            Application.Current.Shutdown();
            G.log("Shutdown GoogleClean.");
        }

        private static void MinimizeApplication(object obj)
        {
            ProcessWatcherWindow.Instance.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// The timer pauses for the whole close and is restarted whatever CloseRunningBrowsers
        /// returns. After the restart, ShowMainWindow is raised.
        /// </summary>
        private void CloseRunningBrowser(object obj)
        {
            //stop timer while closing browser
            ProcessTimer.Instance.Stop();
            ProcessWatcherWindow.Instance.Visibility = Visibility.Hidden;

            // KillBrowserProcesses starts false and follows the window's check box.
            var closedAllOk = BrowserCloser.CloseRunningBrowsers(KillBrowserProcesses);
            if (closedAllOk)
            {
                ProcessWatcherWindow.Instance.TranslatePoint(new Point(10, 10), ProcessWatcherWindow.Instance);
            }

            //start it again
            ProcessTimer.Instance.Start();

            G.log("Closing running browsers.");

            if (ShowMainWindow != null)
            {
                ShowMainWindow();
            }
        }

        private void IgnoreRunningBrowser(object obj)
        {
            var warningDialog = new WarningDialog();
            // ShowDialog returns a nullable bool, and only true continues. False, or null from
            // closing the dialog without a result, leaves the state unchanged.
            if (!(warningDialog.ShowDialog() == true))
            {
                return;
            }

            // Hands the current changes to the timer before clearing them. The log below uses the
            // active flags, which are not reset here.
            ProcessTimer.Instance.SetIgnoredBrowsers(BrowserChanges);
            BrowserChanges = null;
            ProcessWatcherWindow.Instance.Visibility = Visibility.Hidden;
            G.log("Ignoring running browsers: " + GetRunningBrowserString());

            if (ShowMainWindow != null)
            {
                ShowMainWindow();
            }
        }

        /// <summary>
        /// Builds a semicolon-terminated list in the order IE, Edge, Firefox, Chrome, Safari,
        /// Opera. For example, IE and Chrome give "IE;Chrome;", and no active browser gives "".
        /// </summary>
        private string GetRunningBrowserString()
        {
            var runningBrowsers = "";
            if (IEActive) { runningBrowsers += "IE;";}
            if (EdgeActive) { runningBrowsers += "Edge;"; }
            if (FirefoxActive) { runningBrowsers += "Firefox;"; }
            if (ChromeActive) { runningBrowsers += "Chrome;"; }
            if (SafariActive) { runningBrowsers += "Safari;"; }
            if (OperaActive) { runningBrowsers += "Opera;" ; }
            return runningBrowsers;
        }

        #region Commands

        /// <summary>
        /// Bound by the window and set once in InitCommands. In design mode they stay null.
        /// </summary>
        public ICommand CloseRunningBrowserButton { get; set; }
        public ICommand IgnoreRunningBrowserButton { get; set; }
        public ICommand CloseButton { get; set; }
        public ICommand MinimizeButton { get; set; }

        #endregion

        #region Property Wrappers

        /// <summary>
        /// Starts false in the constructor. It raises no PropertyChanged, so setting it from code
        /// does not update the UI.
        /// </summary>
        public bool KillBrowserProcesses { get; set; }

        private bool mIEActive;
        /// <summary>
        /// Like the five properties below, it raises PropertyChanged only when the value actually
        /// changes, so repeated timer updates with the same flag cause no UI refresh.
        /// </summary>
        public bool IEActive
        {
            get
            {
                return mIEActive;
            }
            set
            {
                if (mIEActive == value)
                {
                    return;
                }
                mIEActive = value;
                OnPropertyChanged("IEActive");
            }

        }

        private bool mEdgeActive;
        public bool EdgeActive
        {
            get
            {
                return mEdgeActive;
            }
            set
            {
                if (mEdgeActive == value)
                {
                    return;
                }
                mEdgeActive = value;
                OnPropertyChanged("EdgeActive");
            }

        }

        private bool mFirefoxActive;
        public bool FirefoxActive
        {
            get
            {
                return mFirefoxActive;
            }
            set
            {
                if (mFirefoxActive == value)
                {
                    return;
                }
                mFirefoxActive = value;
                OnPropertyChanged("FirefoxActive");
            }

        }

        private bool mChromeActive;
        public bool ChromeActive
        {
            get
            {
                return mChromeActive;
            }
            set
            {
                if (mChromeActive == value)
                {
                    return;
                }
                mChromeActive = value;
                OnPropertyChanged("ChromeActive");
            }

        }

        private bool mOperaActive;
        public bool OperaActive
        {
            get
            {
                return mOperaActive;
            }
            set
            {
                if (mOperaActive == value)
                {
                    return;
                }
                mOperaActive = value;
                OnPropertyChanged("OperaActive");
            }

        }

        private bool mSafariActive;
        public bool SafariActive
        {
            get
            {
                return mSafariActive;
            }
            set
            {
                if (mSafariActive == value)
                {
                    return;
                }
                mSafariActive = value;
                OnPropertyChanged("SafariActive");
            }

        }

        #endregion
    }
}
