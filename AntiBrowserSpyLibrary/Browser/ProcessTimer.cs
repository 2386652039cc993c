/*
 * Keeps one shared watcher, built on a System.Threading.Timer that calls Tick on a pool thread.
 * Tick asks InstallManager about each type in EntityManager.s_browserTypes and diffs the result
 * against the previous look under mLock. It then hands a closure to the context captured by Start,
 * or runs that closure at once when there is no context. The mBusy flag is taken at the top of
 * Tick and released by Raise's finally, or earlier if the look itself throws. While a posted
 * closure waits on a busy UI thread, every tick skips its look. SetIgnoredBrowsers may be called
 * from any thread because it shares mLock with Tick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using AbSettings;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Browser
{
    /// <summary>
    /// Looks every two seconds which browsers run. When some started or closed since the last look
    /// it raises BrowserChanges (the first look reports every running browser as started),
    /// otherwise NoBrowserChange. The events come on the synchronization context of the thread
    /// that called Start (the UI thread in the programs); no look is made while a handler runs.
    /// </summary>
    public class ProcessTimer
    {
        public delegate void BrowserChangesDelegate(List<BrowserChange> browserChanges, List<BrowserType> browserActive, List<BrowserType> browserIgnored);

        public delegate void NoBrowserChangeDelegate();

        /// <summary>Browsers started or closed; with the running browsers not ignored, and the ignored ones.</summary>
        public event BrowserChangesDelegate BrowserChanges;

        /// <summary>A look found no browser started or closed.</summary>
        public event NoBrowserChangeDelegate NoBrowserChange;

        #region members

        private const int Interval = 2000;
        /// <summary>
        /// The single instance; the private constructor allows no other, and no timer exists until
        /// Start.
        /// </summary>
        private static readonly ProcessTimer s_instance = new ProcessTimer();

        private readonly object mLock = new object();
        /// <summary>
        /// The browsers found by the last look; it is read or changed only under mLock.
        /// </summary>
        private readonly HashSet<BrowserType> mRunning = new HashSet<BrowserType>();
        /// <summary>
        /// Browsers to leave out of the active list while they run; each look trims this set to the
        /// running ones.
        /// </summary>
        private readonly HashSet<BrowserType> mIgnored = new HashSet<BrowserType>();
        private Timer mTimer;
        private SynchronizationContext mContext;
        /// <summary>
        /// 0 when no look is in progress, and 1 from the start of Tick until Raise finishes; it is
        /// changed only through Interlocked.
        /// </summary>
        private int mBusy;

        #endregion

        private ProcessTimer()
        {
        }

        #region properties

        public static ProcessTimer Instance { get { return s_instance; } }

        public bool IEActive { get; private set; }
        public bool EdgeActive { get; private set; }
        public bool FirefoxActive { get; private set; }
        public bool ChromeActive { get; private set; }
        public bool OperaActive { get; private set; }
        public bool SafariActive { get; private set; }

        #endregion

        #region methods

        public void Start()
        {
            lock (mLock)
            {
                // Each Start captures the caller's context anew, and later ticks post to it.
                mContext = SynchronizationContext.Current;
                if (mTimer == null) mTimer = new Timer(Tick);
                // A due time of 0 makes the first look at once, then one every Interval ms;
                // because the timer is kept, Start after Stop resumes it.
                mTimer.Change(0, Interval);
            }
        }

        public void Stop()
        {
            lock (mLock)
            {
                // This pauses the timer without disposing it, so Start can resume it; a tick
                // already running still finishes and raises its events.
                if (mTimer != null) mTimer.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        /// <summary>The started browsers of these changes are no longer reported as active until they close.</summary>
        public void SetIgnoredBrowsers(List<BrowserChange> browserChanges)
        {
            if (browserChanges == null) return;
            lock (mLock)
            {
                // Only Added entries count, and duplicates change nothing in the set; an entry for
                // a browser that is not running is dropped again by the next look's IntersectWith.
                foreach (BrowserChange change in browserChanges.Where(c => c.BrowserChangeType == BrowserChangeType.Added))
                {
                    mIgnored.Add(change.BrowserType);
                }
            }
        }

        private void Tick(object state)
        {
            // Moves the busy flag from 0 to 1; a tick that finds it already at 1 skips this look
            // instead of waiting, so looks never overlap or queue up.
            if (Interlocked.CompareExchange(ref mBusy, 1, 0) != 0) return;
            SynchronizationContext context;
            Action raise;
            try
            {
                // Queried outside the lock, so SetIgnoredBrowsers is not held up while processes
                // are checked.
                List<BrowserType> running = EntityManager.s_browserTypes.Where(InstallManager.IsBrowserActive).ToList();
                var changes = new List<BrowserChange>();
                List<BrowserType> active, ignored;
                lock (mLock)
                {
                    // Suppose the last look found {Firefox} and this one finds {Firefox,
                    // GoogleChrome}: the result is one Added for GoogleChrome. Finding nothing
                    // would give one Removed for Firefox. At the first look mRunning is empty, so
                    // every running browser is Added.
                    changes.AddRange(running.Where(b => !mRunning.Contains(b)).Select(b => new BrowserChange(b, BrowserChangeType.Added)));
                    changes.AddRange(mRunning.Where(b => !running.Contains(b)).Select(b => new BrowserChange(b, BrowserChangeType.Removed)));
                    mRunning.Clear();
                    mRunning.UnionWith(running);
                    // Drops ignored browsers that no longer run, so a closed browser counts as
                    // active again when it next starts.
                    mIgnored.IntersectWith(running);
                    // Both lists are new, so handlers never see the shared sets change.
                    active = running.Where(b => !mIgnored.Contains(b)).ToList();
                    ignored = running.Where(mIgnored.Contains).ToList();
                    // Read under the lock because Start may replace it from another thread.
                    context = mContext;
                }
                // The flags are set before the events are raised, so handlers read this look's
                // values.
                SetFlags(running);
                raise = () => Raise(changes, active, ignored);
            }
            catch (Exception e)
            {
                G.log(e);
                // The look failed before any event was queued, so the flag is released here and
                // this tick raises nothing.
                Interlocked.Exchange(ref mBusy, 0);
                return;
            }
            // Without a context, the events run here on the pool thread; Raise still releases the
            // flag.
            if (context == null)
            {
                try
                {
                    raise();
                }
                catch (Exception e)
                {
                    G.log(e);
                }
            }
            else
                context.Post(obj => raise(), null);
        }

        /// <summary>
        /// Raises exactly one of the two events per look, and its finally releases the busy flag
        /// even when a handler throws, so the looks carry on.
        /// </summary>
        private void Raise(List<BrowserChange> changes, List<BrowserType> active, List<BrowserType> ignored)
        {
            try
            {
                if (changes.Count > 0)
                {
                    if (BrowserChanges != null) BrowserChanges(changes, active, ignored);
                }
                else if (NoBrowserChange != null)
                {
                    NoBrowserChange();
                }
            }
            finally
            {
                Interlocked.Exchange(ref mBusy, 0);
            }
        }

        /// <summary>
        /// Reflects only the last look; before the first look every flag is false.
        /// </summary>
        private void SetFlags(List<BrowserType> running)
        {
            IEActive = running.Contains(BrowserType.InternetExplorer);
            EdgeActive = running.Contains(BrowserType.MicrosoftEdge);
            FirefoxActive = running.Contains(BrowserType.Firefox);
            ChromeActive = running.Contains(BrowserType.GoogleChrome);
            OperaActive = running.Contains(BrowserType.OperaChromium);
            SafariActive = running.Contains(BrowserType.AppleSafari);
        }

        #endregion
    }
}
