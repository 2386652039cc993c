using System;
using System.Collections.Generic;
using System.Threading;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.BrowserMask
{
    public delegate void BrowserEventHandler(BrowserType browserType);

    /// <summary>
    /// Watches the processes of the given browsers every two seconds and reports when one starts
    /// or ends. The events come from a pool thread.
    /// </summary>
    public class BrowserObserver
    {
        private const int Interval = 2000;

        public event BrowserEventHandler BrowserRunningDetected;
        public event BrowserEventHandler BrowserClosedDetected;
        /// <summary>Raised by the first look for each browser that is not running then.</summary>
        internal event BrowserEventHandler BrowserIdleAtStart;

        private readonly List<BrowserType> mBrowsers;
        private readonly Dictionary<BrowserType, bool> mRunning = new Dictionary<BrowserType, bool>();
        private readonly object mSyncLock = new object();
        private Timer mTimer;

        public BrowserObserver(List<BrowserType> browsers)
        {
            mBrowsers = new List<BrowserType>(browsers);
        }

        public void Start()
        {
            if (mTimer == null)
                mTimer = new Timer(state => CheckBrowsers(), null, 0, Interval);
        }

        /// <summary>
        /// Compares each browser's running state with the last look. A browser running at the first
        /// look counts as started; one that is not counts as idle (it was shown closed already).
        /// </summary>
        internal void CheckBrowsers()
        {
            // A look that takes longer than the interval is not overlapped by the next tick.
            if (!Monitor.TryEnter(mSyncLock)) return;
            try
            {
                foreach (BrowserType browser in mBrowsers)
                {
                    bool running = InstallManager.IsBrowserActive(browser);
                    bool wasRunning;
                    bool known = mRunning.TryGetValue(browser, out wasRunning);
                    mRunning[browser] = running;
                    if (known && running == wasRunning) continue;

                    BrowserEventHandler handler = running ? BrowserRunningDetected : known ? BrowserClosedDetected : BrowserIdleAtStart;
                    if (handler != null) handler(browser);
                }
            }
            catch (Exception ex)
            {
                AbSettings.G.log(ex);
            }
            finally
            {
                Monitor.Exit(mSyncLock);
            }
        }
    }
}
