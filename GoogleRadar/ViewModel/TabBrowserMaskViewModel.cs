/*
 * Tracks whether each installed supported browser is running or closed, and keeps a newest-first
 * log of at most ten timestamped messages shown in the TabBrowserMask list. The constructor marks
 * every installed browser closed. It then starts a BrowserObserver whose running and closed
 * events, along with the BrowserSettingsChanger's anonymized event, update the state properties
 * and append log entries. Entries are built on the UI dispatcher, and any that arrive while the
 * constructor runs are dropped.
 */
using AntiBrowserSpyLibrary.BrowserMask;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;
using GoogleRadar.Controls;
using GoogleRadar.Helper;
using System;
using System.Collections.Generic;
using System.Windows;

namespace GoogleRadar.ViewModel
{
    public class TabBrowserMaskViewModel : ViewModelBase
    {
        private delegate void DAddActionItemToList(string text, BrowserType type);

        private const int MaxItems = 10;

        private static readonly List<BrowserType> mSupportedBrowser = new List<BrowserType>()
        {
            BrowserType.FireFox,
            BrowserType.Chrome,
            BrowserType.IE
        };

        private static List<BrowserType> mInstalledBrowser = null;
        /// <summary>
        /// Computed lazily once per process from the supported list and cached in a static field
        /// shared by all instances.
        /// </summary>
        public static List<BrowserType> InstalledBrowser { get { if (mInstalledBrowser == null)  GetInstalledBrowser(); return mInstalledBrowser; } }

        private readonly List<ActionItem> mItems = new List<ActionItem>();
        public List<ActionItem> Items { get { return mItems; } }

        private const string IEString = "Internet Explorer";
        private const string FirefoxString = "Firefox";
        private const string ChromeString = "Chrome";

        /// <summary>
        /// True only while the constructor runs; AddActionItemToList ignores entries then, so the
        /// initial closed states do not fill the log.
        /// </summary>
        private readonly bool mInitializing = false;

        #region ViewControls

        /// <summary>
        /// None until the first detection; CheckBrowserStatus moves each installed browser to
        /// Closed, while browsers that are not installed stay None.
        /// </summary>
        private BrowserState mIEActive = BrowserState.None;
        public BrowserState IEActive
        {
            get { return mIEActive; }
            set
            {
                if (value == mIEActive) return;
                mIEActive = value;
                OnPropertyChanged("IEActive");
            }
        }

        private BrowserState mFirefoxActive = BrowserState.None;
        public BrowserState FirefoxActive
        {
            get { return mFirefoxActive; }
            set
            {
                if (value == mFirefoxActive) return;
                mFirefoxActive = value;
                OnPropertyChanged("FirefoxActive");
            }
        }

        private BrowserState mChromeActive = BrowserState.None;
        public BrowserState ChromeActive
        {
            get { return mChromeActive; }
            set
            {
                if (value == mChromeActive) return;
                mChromeActive = value;
                OnPropertyChanged("ChromeActive");
            }
        }

        #endregion


        public TabBrowserMaskViewModel()
        {

            // In design mode nothing is initialized and all three states stay None.
            if (AntiBrowserSpyLibrary.Utils.HelpProvider.IsDesign) return;

            mInitializing = true;

            try
            {
                CheckBrowserStatus();

                BrowserObserver browserObserver = new BrowserObserver(InstalledBrowser);
                browserObserver.BrowserClosedDetected += BrowserClosedDetected;
                browserObserver.BrowserRunningDetected += BrowserRunningDetected;
                browserObserver.Start();

                BrowserSettingsChanger browserSettingsChanger = new BrowserSettingsChanger();
                browserSettingsChanger.RegisterEvents(browserObserver);
                browserSettingsChanger.BrowserAnonymized += BrowserAnonymized;
            }
            finally
            {
                mInitializing = false;
            }
        }

        private static void GetInstalledBrowser()
        {
            mInstalledBrowser = new List<BrowserType>();

            // The order follows the supported list (Firefox, Chrome, IE), which is also the order
            // CheckBrowserStatus walks.
            foreach (BrowserType item in mSupportedBrowser)
            {
                if (InstallManager.IsBrowserInstalled(item)) mInstalledBrowser.Add(item);
            }
            
        }

        private void CheckBrowserStatus()
        {
            foreach (BrowserType item in InstalledBrowser)
            {
                // Reuses the closed handler to set each state to Closed; its log entry is
                // discarded because mInitializing is set.
                BrowserClosedDetected(item);
            }
        }

        private void BrowserRunningDetected(BrowserType browserType)
        {
            // A browser type outside the three cases changes no state and leaves the name empty,
            // so the message starts with a space.
            string browserName = ""; ;
            switch (browserType)
            {
                case BrowserType.IE: IEActive = BrowserState.Running; browserName = IEString; break;
                case BrowserType.FireFox: FirefoxActive = BrowserState.Running; browserName = FirefoxString; break;
                case BrowserType.Chrome: ChromeActive = BrowserState.Running; browserName = ChromeString; break;
            }

            // Any exception from adding the entry is swallowed here, so it never reaches the
            // observer that raised the event.
            try
            {
                AddActionItemToList(browserName + " " + C.L.BrowserIsActive, browserType);
            }
            catch { }
        }

        private void BrowserClosedDetected(BrowserType browserType)
        {
            string browserName = "";
            switch (browserType)
            {
                case BrowserType.IE: IEActive = BrowserState.Closed; browserName = IEString; break;
                case BrowserType.FireFox: FirefoxActive = BrowserState.Closed; browserName = FirefoxString; break;
                case BrowserType.Chrome: ChromeActive = BrowserState.Closed; browserName = ChromeString; break;
            }
            try
            {
                AddActionItemToList(browserName + " " + C.L.BrowserWasClosed, browserType);
            }
            catch { }

        }
        private void BrowserAnonymized(BrowserType browserType)
        {
            string browserName = "";
            switch (browserType)
            {
                case BrowserType.IE: browserName = IEString; break;
                case BrowserType.FireFox: browserName = FirefoxString; break;
                case BrowserType.Chrome: browserName = ChromeString; break;
            }

            try
            {
                AddActionItemToList(browserName + " " + C.L.BrowserIsAnonymized, browserType);
            }
            catch { }

        }

        private void AddActionItemToList(string text, BrowserType type)
        {
            if (mInitializing) return;

            // When called off the UI thread, the method re-posts itself asynchronously with the
            // same arguments to the TabBrowserMask dispatcher and returns.
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                TabBrowserMask.Instance.Dispatcher.BeginInvoke(new DAddActionItemToList(AddActionItemToList), new object[] { text, type });
            }
            else
            {

                // Example: a Chrome start detected at 14:05:09 yields "14:05:09 Chrome " followed
                // by the localized running text.
                ActionItem item = new ActionItem(type, DateTime.Now.ToString("HH:mm:ss") + " " + text);
                Items.Insert(0, item);

                // New entries go to the front; with MaxItems at 10, the eleventh insert makes
                // Count 11 and drops the oldest entry at the end, so the list never exceeds ten.
                if (Items.Count > MaxItems)
                {
                    Items.RemoveAt(Items.Count - 1);
                }
                // The list is the same instance every time, so the property is set to null first;
                // assigning the list back then carries a changed reference rather than an
                // identical one.
                TabBrowserMask.Instance.List.Items = null;
                TabBrowserMask.Instance.List.Items = Items;
            }
        }
    }
}
