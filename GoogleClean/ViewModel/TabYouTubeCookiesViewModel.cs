/*
 * Counts and deletes YouTube or Google cookies per browser for one tab, and opens a modal cookie
 * manager for a single browser on command. A full reload fills every count from the library's
 * global-settings dictionary on a thread-pool worker. Later, single browsers are recounted when
 * they join the not-active browser collection, after a deletion, or when the cookie manager
 * reports changes. A count of -1 means not counted, or removed from that collection, and every
 * total adds nothing for a negative count. mPendingDeletions is shared between the delete workers
 * and the full reload, so that a reload queued after deletions writes its counts only once they
 * are done.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Data;
using System.Threading;
using AntiBrowserSpyLibrary.Utils;


namespace GoogleClean.ViewModel
{
  public partial class TabYouTubeCookiesViewModel : ViewModelBase
  {
    #region private fields
    /// <summary>
    /// Every count starts at -1, meaning not counted; the Can... predicates need a value above
    /// zero, so commands stay disabled until a reload or recount stores a positive number.
    /// </summary>
    private int mAllCookiesCount = -1;
    private int mChromeCookiesCount = -1;
    private int mEdgeCookiesCount = -1;
    private int mFirefoxCookiesCount = -1;
    private int mFlashCookiesCount = -1;
    private int mIECookiesCount = -1;
    private int mOperaCookiesCount = -1;
    private int mSafariCookiesCount = -1;
    /// <summary>
    /// One instance per tab, each told its kind: Cookies for TabYouTubeCookies (App resource
    /// TabCookiesViewModel, the YouTube cookies), GoogleAccount for TabGoogleCookies (App resource
    /// TabGoogleCookiesViewModel, the Google cookies).
    /// </summary>
    private readonly BrowserCleaningType mCookieKind;
    /// <summary>Deletions queued and not yet done; a reload of all counts waits for them.</summary>
    private int mPendingDeletions;
    #endregion
    #region Constructor
    /// <summary>The YouTube cookies tab's, as the App resource TabCookiesViewModel builds it.</summary>
    public TabYouTubeCookiesViewModel() : this(BrowserCleaningType.Cookies)
    {
    }

    /// <summary>
    /// Under the designer it returns before anything else, so the command properties stay null
    /// there. Otherwise the commands exist before the first reload is queued. Three sources then
    /// trigger recounts: the singleton's not-active browser collection, the start tab's YouTube
    /// cookies event, and the cookie manager's change event. The start tab's event reloads this
    /// instance whatever its kind.
    /// </summary>
    public TabYouTubeCookiesViewModel(BrowserCleaningType cookieKind)
    {
      mCookieKind = cookieKind;
      if (AntiBrowserSpyLibrary.Utils.HelpProvider.IsDesign) return;
      InitCommands();
      InitCookies();
      // The handler runs on whichever thread raises CollectionChanged; its Remove branch does all
      // its work synchronously there.
      AntiBrowserSpyLibrary.Manager.EntityManager.Instance.NotActiveBrowserCollection.CollectionChanged += RefreshCookiesCount;
      TabStartViewModel.YoutubeCookiesChanged += InitCookies;
      CookieManagerViewModel.CookieManagerCookiesChanged += CookieManagerViewModel_CookieManagerCookiesChanged;
    }
    #endregion
    #region Binding commands
    /// <summary>
    /// Assigned once by InitCommands during construction, and left null when the constructor
    /// returns early under the designer.
    /// </summary>
    public ICommand DeleteAllCookiesButton { get; set; }
    public ICommand DeleteChromeCookiesButton { get; set; }
    public ICommand DeleteEdgeCookiesButton { get; set; }
    public ICommand DeleteIECookiesButton { get; set; }
    public ICommand DeleteSafariCookiesButton { get; set; }
    public ICommand DeleteFirefoxCookiesButton { get; set; }
    public ICommand DeleteOperaCookiesButton { get; set; }
    public ICommand DeleteFlashCookiesButton { get; set; }
    public ICommand StartCookieManagerChromeButton { get; set; }
    public ICommand StartCookieManagerEdgeButton { get; set; }
    public ICommand StartCookieManagerIEButton { get; set; }
    public ICommand StartCookieManagerFirefoxButton { get; set; }
    public ICommand StartCookieManagerOperaButton { get; set; }
    public ICommand StartCookieManagerSafariButton { get; set; }
    #endregion
    #region public Properties    
    /// <summary>
    /// The sum of the per-browser counts, rebuilt after each reload, recount or deletion;
    /// CanDeleteAllCookies reads only this value.
    /// </summary>
    public int AllCookiesCount
    {
      get { return mAllCookiesCount; }
      // Like every count setter here, it raises the change notification from whichever thread
      // assigns it, often a pool worker, and does so even when the value is unchanged.
      set
      {
        mAllCookiesCount = value;
        OnPropertyChanged("AllCookiesCount");
      }
    }
    public int ChromeCookiesCount
    {
      get { return mChromeCookiesCount; }
      set
      {
        mChromeCookiesCount = value;
        OnPropertyChanged("ChromeCookiesCount");
      }
    }
    public int EdgeCookiesCount
    {
      get { return mEdgeCookiesCount; }
      set
      {
        mEdgeCookiesCount = value;
        OnPropertyChanged("EdgeCookiesCount");
      }
    }
    public int IECookiesCount
    {
      get { return mIECookiesCount; }

      set
      {
        mIECookiesCount = value;
        OnPropertyChanged("IECookiesCount");
      }
    }
    public int FirefoxCookiesCount
    {
      get { return mFirefoxCookiesCount; }

      set
      {
        mFirefoxCookiesCount = value;
        OnPropertyChanged("FirefoxCookiesCount");
      }
    }
    public int SafariCookiesCount
    {
      get { return mSafariCookiesCount; }
      set
      {
        mSafariCookiesCount = value;
        OnPropertyChanged("SafariCookiesCount");
      }
    }
    public int OperaCookiesCount
    {
      get { return mOperaCookiesCount; }
      set
      {
        mOperaCookiesCount = value;
        OnPropertyChanged("OperaCookiesCount");
      }
    }
    public int FlashCookiesCount
    {
      get { return mFlashCookiesCount; }
      set
      {
        mFlashCookiesCount = value;
        OnPropertyChanged("FlashCookiesCount");
      }
    }
    #endregion

    /// <summary>
    /// Acts only on Cookies events and ignores browserType: it reloads every count from the
    /// dictionary for this tab's own kind. Unlike InitCookies, it neither resets the counts first
    /// nor waits for pending deletions.
    /// </summary>
    void CookieManagerViewModel_CookieManagerCookiesChanged(BrowserType browserType, BrowserCleaningType browserCleaningType)
    {
      if (browserCleaningType != BrowserCleaningType.Cookies) return;
      System.Threading.ThreadPool.QueueUserWorkItem(param =>
      {
        ShowProgressOverlay(true, "Progress_Title_LoadData");
        int allCookieCount = 0;
        Dictionary<BrowserType, int> allBrowserCookies = AntiBrowserSpyLibrary.Manager.CleaningManager.CheckGlobalSettingsCleaningOptionAsDict(mCookieKind);
        // Each entry overwrites its own property, and a browser absent from the dictionary keeps
        // its old count, yet the total is rebuilt only from the entries present. Negative values
        // are stored but add zero. For example, GoogleChrome 4, Firefox -1 and AdobeFlash 2 give a
        // total of 6.
        foreach (var item in allBrowserCookies)
        {
          switch (item.Key)
          {
            case BrowserType.MicrosoftEdge:
              EdgeCookiesCount = item.Value;
              break;
            case BrowserType.Firefox:
              FirefoxCookiesCount = item.Value;
              break;
            case BrowserType.GoogleChrome:
              ChromeCookiesCount = item.Value;
              break;
            case BrowserType.MicrosoftInternetExplorer:
              IECookiesCount = item.Value;
              break;
            case BrowserType.AppleSafari:
              SafariCookiesCount = item.Value;
              break;
            case BrowserType.OperaChromium:
              OperaCookiesCount = item.Value;
              break;
            case BrowserType.AdobeFlash:
              FlashCookiesCount = item.Value;
              break;
            default:
              // The dictionary may hold only these seven keys; any other key throws on the worker
              // thread and leaves the overlay shown.
              throw new Exception("#1");
          }
          allCookieCount += Math.Max(0, item.Value);
        }
        AllCookiesCount = allCookieCount;
        ShowProgressOverlay(false, "Progress_Title_LoadData");
      }
      );
    }

    #region SystemCookies
    /// <summary>
    /// Runs its resets on the calling thread, so the six browser counts read -1 and their commands
    /// disable at once. Flash is set to 0, not -1, and AllCookiesCount keeps its old value until
    /// the worker writes the new total.
    /// </summary>
    private void InitCookies()
    {
      FirefoxCookiesCount = -1;
      ChromeCookiesCount = -1;
      EdgeCookiesCount = -1;
      IECookiesCount = -1;
      SafariCookiesCount = -1;
      OperaCookiesCount = -1;
      FlashCookiesCount = 0;
      System.Threading.ThreadPool.QueueUserWorkItem(param =>
      {
        // Queued deletions recount their own browsers; waiting for them keeps this reload from
        // overwriting those counts with older ones.
        SpinWait.SpinUntil(() => Volatile.Read(ref mPendingDeletions) == 0);
        // Past the wait, the fill matches the cookie manager handler. A browser missing from the
        // dictionary stays at -1 here because of the reset above.
        ShowProgressOverlay(true, "Progress_Title_LoadData");
        int allCookieCount = 0;
        Dictionary<BrowserType, int> allBrowserCookies = AntiBrowserSpyLibrary.Manager.CleaningManager.CheckGlobalSettingsCleaningOptionAsDict(mCookieKind);
        foreach (var item in allBrowserCookies)
        {
          switch (item.Key)
          {
            case BrowserType.MicrosoftEdge:
              EdgeCookiesCount = item.Value;
              break;
            case BrowserType.Firefox:
              FirefoxCookiesCount = item.Value;
              break;
            case BrowserType.GoogleChrome:
              ChromeCookiesCount = item.Value;
              break;
            case BrowserType.MicrosoftInternetExplorer:
              IECookiesCount = item.Value;
              break;
            case BrowserType.AppleSafari:
              SafariCookiesCount = item.Value;
              break;
            case BrowserType.OperaChromium:
              OperaCookiesCount = item.Value;
              break;
            case BrowserType.AdobeFlash:
              FlashCookiesCount = item.Value;
              break;
            default:
              throw new Exception("#1");
          }
          // With the reset above, the total covers only browsers present in the dictionary, with
          // negative values adding nothing.
          allCookieCount += Math.Max(0, item.Value);
        }
        AllCookiesCount = allCookieCount;
        ShowProgressOverlay(false, "Progress_Title_LoadData");
      }
      );
    }

    /// <summary>
    /// An Add means the listed browsers just joined the not-active collection, so only they are
    /// recounted, on a worker. A Remove sets the removed browsers to -1 and rebuilds the total
    /// right away. Other actions, such as Reset or Replace, change nothing.
    /// </summary>
    private void RefreshCookiesCount(object sender, NotifyCollectionChangedEventArgs args)
    {
      List<BrowserType> closedBrowsers = new List<BrowserType>();
      List<BrowserType> runningBrowsers = new List<BrowserType>();
      if (args.Action == NotifyCollectionChangedAction.Add)
      {
        // The list is filled on the raising thread before the worker is queued, and the worker
        // captures it.
        foreach (AntiBrowserSpyLibrary.Entities.BrowserEntity item in args.NewItems)
        {
          closedBrowsers.Add(item.BrowserType);
        }
        // The worker sums over the whole not-active collection and reuses stored counts for
        // browsers not just added. For example: GoogleChrome just added recounts to 5, Firefox
        // stored 3, MicrosoftEdge stored -1 adds 0, and Flash 2 is added after the loop, for a
        // total of 10.
        System.Threading.ThreadPool.QueueUserWorkItem(param =>
        {
          ShowProgressOverlay(true, "Progress_Title_LoadData");
          int allCookieCount = 0;
          // Every entry must be one of the six browser types handled below; AdobeFlash or any
          // other type throws "#2" on the worker.
          foreach (var browserType in AntiBrowserSpyLibrary.Manager.EntityManager.Instance.NotActiveBrowserTypeCollection)
          {
            switch (browserType)
            {
              case BrowserType.MicrosoftEdge:
                if (closedBrowsers.Contains(browserType))
                {
                  EdgeCookiesCount = CountCookies(browserType);
                }
                allCookieCount += Math.Max(0, EdgeCookiesCount);
                break;
              case BrowserType.Firefox:
                if (closedBrowsers.Contains(browserType))
                {
                  FirefoxCookiesCount = CountCookies(browserType);
                }
                allCookieCount += Math.Max(0, FirefoxCookiesCount);
                break;
              case BrowserType.GoogleChrome:
                if (closedBrowsers.Contains(browserType))
                {
                  ChromeCookiesCount = CountCookies(browserType);
                }
                allCookieCount += Math.Max(0, ChromeCookiesCount);
                break;
              case BrowserType.MicrosoftInternetExplorer:
                if (closedBrowsers.Contains(browserType))
                {
                  IECookiesCount = CountCookies(browserType);
                }
                allCookieCount += Math.Max(0, IECookiesCount);
                break;
              case BrowserType.AppleSafari:
                if (closedBrowsers.Contains(browserType))
                {
                  SafariCookiesCount = CountCookies(browserType);
                }
                allCookieCount += Math.Max(0, SafariCookiesCount);
                break;
              case BrowserType.OperaChromium:
                if (closedBrowsers.Contains(browserType))
                {
                  OperaCookiesCount = CountCookies(browserType);
                }
                allCookieCount += Math.Max(0, OperaCookiesCount);
                break;
              default:
                throw new Exception("#2");
            }
          }
          // Flash never appears in the collection loop, so its count is added once here, with a
          // negative value counting as zero.
          AllCookiesCount = allCookieCount + Math.Max(0, FlashCookiesCount);
          // The Can... predicates read the not-active collection, which command bindings do not
          // observe, so a requery is posted to the application dispatcher after the membership
          // change.
          System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)CommandManager.InvalidateRequerySuggested);
          ShowProgressOverlay(false, "Progress_Title_LoadData");
        }
        );
      }
      else if (args.Action == NotifyCollectionChangedAction.Remove)
      {
        foreach (AntiBrowserSpyLibrary.Entities.BrowserEntity item in args.OldItems)
        {
          runningBrowsers.Add(item.BrowserType);
        }
        // Each removed browser's count goes back to -1, which disables its delete and manager
        // commands. A type outside the six throws "#3" on the raising thread.
        foreach (var browserType in runningBrowsers)
        {
          switch (browserType)
          {
            case BrowserType.Firefox:
              FirefoxCookiesCount = -1;
              break;
            case BrowserType.MicrosoftEdge:
              EdgeCookiesCount = -1;
              break;
            case BrowserType.GoogleChrome:
              ChromeCookiesCount = -1;
              break;
            case BrowserType.MicrosoftInternetExplorer:
              IECookiesCount = -1;
              break;
            case BrowserType.AppleSafari:
              SafariCookiesCount = -1;
              break;
            case BrowserType.OperaChromium:
              OperaCookiesCount = -1;
              break;
            default:
              throw new Exception("#3");
          }
        }
        // The total is rebuilt from the six browser counts, each added only when it is above zero.
        int allCookieCount = 0;
        if (FirefoxCookiesCount > 0)
        {
          allCookieCount += FirefoxCookiesCount;
        }
        if (EdgeCookiesCount > 0)
        {
          allCookieCount += EdgeCookiesCount;
        }
        if (ChromeCookiesCount > 0)
        {
          allCookieCount += ChromeCookiesCount;
        }
        if (IECookiesCount > 0)
        {
          allCookieCount += IECookiesCount;
        }
        if (SafariCookiesCount > 0)
        {
          allCookieCount += SafariCookiesCount;
        }
        if (OperaCookiesCount > 0)
        {
          allCookieCount += OperaCookiesCount;
        }
        AllCookiesCount = allCookieCount;
      }
    }

    /// <summary>
    /// Each command pairs an action with the Can... predicate for the same browser, so those
    /// thresholds decide when the matching button is enabled.
    /// </summary>
    private void InitCommands()
    {
      DeleteAllCookiesButton = new RelayCommand(DeleteAllCookies, CanDeleteAllCookies);
      DeleteChromeCookiesButton = new RelayCommand(DeleteChromeCookies, CanDeleteChromeCookies);
      DeleteEdgeCookiesButton = new RelayCommand(DeleteEdgeCookies, CanDeleteEdgeCookies);
      DeleteIECookiesButton = new RelayCommand(DeleteIECookies, CanDeleteIECookies);
      DeleteSafariCookiesButton = new RelayCommand(DeleteSafariCookies, CanDeleteSafariCookies);
      DeleteFirefoxCookiesButton = new RelayCommand(DeleteFirefoxCookies, CanDeleteFirefoxCookies);
      DeleteOperaCookiesButton = new RelayCommand(DeleteOperaCookies, CanDeleteOperaCookies);
      DeleteFlashCookiesButton = new RelayCommand(DeleteFlashCookies, CanDeleteFlashCookies);

      StartCookieManagerChromeButton = new RelayCommand(StartCookieManagerChrome, CanStartCookieManagerChrome);
      StartCookieManagerEdgeButton = new RelayCommand(StartCookieManagerEdge, CanStartCookieManagerEdge);
      StartCookieManagerIEButton = new RelayCommand(StartCookieManagerIE, CanStartCookieManagerIE);
      StartCookieManagerFirefoxButton = new RelayCommand(StartCookieManagerFirefox, CanStartCookieManagerFirefox);
      StartCookieManagerOperaButton = new RelayCommand(StartCookieManagerOpera, CanStartCookieManagerOpera);
      StartCookieManagerSafariButton = new RelayCommand(StartCookieManagerSafari, CanStartCookieManagerSafari);
    }
    #endregion

    #region Events


    /// <summary>
    /// Runs on the dispatcher of the tab's control. Each per-browser delete only queues work on the
    /// thread pool and returns at once; the reload that InitCookies queues waits for them.
    /// </summary>
    private void DeleteAllCookies(object obj)
    {
      // The Can... checks must run before InitCookies, because it sets the six browser counts to
      // -1, after which none would pass. Each delete raises mPendingDeletions before InitCookies
      // queues its reload, so the reload waits for them. For example, FirefoxCookiesCount 3 and
      // FlashCookiesCount 2 queue two deletions and the counter becomes 2; the reload starts only
      // after both workers decrement it.
      System.Windows.Application.Current.Dispatcher.Invoke((Action)(() =>
      {
        ShowProgressOverlay(true, "Progress_Title_PerformAction");

        if (CanDeleteFirefoxCookies(null)) DeleteFirefoxCookies(null);
        if (CanDeleteEdgeCookies(null)) DeleteEdgeCookies(null);
        if (CanDeleteIECookies(null)) DeleteIECookies(null);
        if (CanDeleteChromeCookies(null)) DeleteChromeCookies(null);
        if (CanDeleteOperaCookies(null)) DeleteOperaCookies(null);
        if (CanDeleteSafariCookies(null)) DeleteSafariCookies(null);
        if (CanDeleteFlashCookies(null)) DeleteFlashCookies(null);
        // Resets all counts to -1 and reloads them in the background once the queued deletions
        // are done.
        InitCookies();
        // Hides the overlay as soon as the work is queued; the delete workers and the reload show
        // and hide it again themselves.
        ShowProgressOverlay(false, "Progress_Title_LoadData");
      }));
    }

    /// <summary>
    /// Because InitCookies leaves the total untouched, this stays true during a reload until the
    /// worker stores the new sum.
    /// </summary>
    private bool CanDeleteAllCookies(object obj)
    {
      return AllCookiesCount > 0;
    }

    private void DeleteEdgeCookies(object obj)
    {
      DeleteCookiesforBrowser(BrowserType.MicrosoftEdge);
    }

    private bool CanDeleteEdgeCookies(object obj)
    {
      // Like each per-browser delete and manager predicate below, it needs a stored count above
      // zero and the browser's presence in NotActiveBrowserTypeCollection; a -1 count fails the
      // first test.
      return EdgeCookiesCount > 0 && AntiBrowserSpyLibrary.Manager.EntityManager.Instance.NotActiveBrowserTypeCollection.Contains(BrowserType.MicrosoftEdge);
    }

    private void DeleteIECookies(object obj)
    {
      DeleteCookiesforBrowser(BrowserType.MicrosoftInternetExplorer);
    }

    private bool CanDeleteIECookies(object obj)
    {
      return (IECookiesCount > 0) && AntiBrowserSpyLibrary.Manager.EntityManager.Instance.NotActiveBrowserTypeCollection.Contains(BrowserType.MicrosoftInternetExplorer);
    }

    private void DeleteSafariCookies(object obj)
    {
      DeleteCookiesforBrowser(BrowserType.AppleSafari);
    }

    private bool CanDeleteSafariCookies(object obj)
    {
      return SafariCookiesCount > 0 && AntiBrowserSpyLibrary.Manager.EntityManager.Instance.NotActiveBrowserTypeCollection.Contains(BrowserType.AppleSafari);
    }

    private void DeleteFirefoxCookies(object obj)
    {
      DeleteCookiesforBrowser(BrowserType.Firefox);
    }

    private bool CanDeleteFirefoxCookies(object obj)
    {
      return (FirefoxCookiesCount > 0) && AntiBrowserSpyLibrary.Manager.EntityManager.Instance.NotActiveBrowserTypeCollection.Contains(BrowserType.Firefox);
    }

    private void DeleteOperaCookies(object obj)
    {
      DeleteCookiesforBrowser(BrowserType.OperaChromium);
    }

    private bool CanDeleteOperaCookies(object obj)
    {
      return (OperaCookiesCount > 0) && AntiBrowserSpyLibrary.Manager.EntityManager.Instance.NotActiveBrowserTypeCollection.Contains(BrowserType.OperaChromium);
    }

    private void DeleteChromeCookies(object obj)
    {
      DeleteCookiesforBrowser(BrowserType.GoogleChrome);
    }

    private bool CanDeleteChromeCookies(object obj)
    {
      return (ChromeCookiesCount > 0) && AntiBrowserSpyLibrary.Manager.EntityManager.Instance.NotActiveBrowserTypeCollection.Contains(BrowserType.GoogleChrome);
    }

    private void DeleteFlashCookies(object obj)
    {
      DeleteCookiesforBrowser(BrowserType.AdobeFlash);
    }

    private bool CanDeleteFlashCookies(object obj)
    {
      // AdobeFlash is not checked against the not-active collection, so only its count decides.
      return FlashCookiesCount > 0;
    }

    /// <summary>
    /// ShowDialog blocks the calling thread until the dialog closes, and the overlay is hidden only
    /// afterwards. The dialog always gets BrowserCleaningType.Cookies, whatever this tab's kind;
    /// that is the only cleaning type the change handler above reacts to.
    /// </summary>
    private void StartCookieManagerChrome(object obj)
    {
      ShowProgressOverlay(true, "Progress_Title_LoadData");
      new Controls.CookieManagerDialog(BrowserType.GoogleChrome, BrowserCleaningType.Cookies).ShowDialog();
      ShowProgressOverlay(false, "Progress_Title_LoadData");
    }

    /// <summary>
    /// A running browser, that is one absent from the not-active collection, cannot open its
    /// manager even when its stored count is positive.
    /// </summary>
    private bool CanStartCookieManagerChrome(object obj)
    {
      return (ChromeCookiesCount > 0) && AntiBrowserSpyLibrary.Manager.EntityManager.Instance.NotActiveBrowserTypeCollection.Contains(BrowserType.GoogleChrome);
    }

    private void StartCookieManagerEdge(object obj)
    {
      ShowProgressOverlay(true, "Progress_Title_LoadData");
      new Controls.CookieManagerDialog(BrowserType.MicrosoftEdge, BrowserCleaningType.Cookies).ShowDialog();
      ShowProgressOverlay(false, "Progress_Title_LoadData");
    }

    private bool CanStartCookieManagerEdge(object obj)
    {
      return (EdgeCookiesCount > 0) && AntiBrowserSpyLibrary.Manager.EntityManager.Instance.NotActiveBrowserTypeCollection.Contains(BrowserType.MicrosoftEdge);
    }

    private void StartCookieManagerIE(object obj)
    {
      ShowProgressOverlay(true, "Progress_Title_LoadData");
      new Controls.CookieManagerDialog(BrowserType.MicrosoftInternetExplorer, BrowserCleaningType.Cookies).ShowDialog();
      ShowProgressOverlay(false, "Progress_Title_LoadData");
    }

    private bool CanStartCookieManagerIE(object obj)
    {
      return (IECookiesCount > 0) && AntiBrowserSpyLibrary.Manager.EntityManager.Instance.NotActiveBrowserTypeCollection.Contains(BrowserType.MicrosoftInternetExplorer);
    }

    private void StartCookieManagerFirefox(object obj)
    {
      ShowProgressOverlay(true, "Progress_Title_LoadData");
      new Controls.CookieManagerDialog(BrowserType.Firefox, BrowserCleaningType.Cookies).ShowDialog();
      ShowProgressOverlay(false, "Progress_Title_LoadData");
    }

    private bool CanStartCookieManagerFirefox(object obj)
    {
      return (FirefoxCookiesCount > 0) && AntiBrowserSpyLibrary.Manager.EntityManager.Instance.NotActiveBrowserTypeCollection.Contains(BrowserType.Firefox);
    }

    private void StartCookieManagerOpera(object obj)
    {
      ShowProgressOverlay(true, "Progress_Title_LoadData");
      new Controls.CookieManagerDialog(BrowserType.OperaChromium, BrowserCleaningType.Cookies).ShowDialog();
      ShowProgressOverlay(false, "Progress_Title_LoadData");
    }

    private bool CanStartCookieManagerOpera(object obj)
    {
      return (OperaCookiesCount > 0) && AntiBrowserSpyLibrary.Manager.EntityManager.Instance.NotActiveBrowserTypeCollection.Contains(BrowserType.OperaChromium);
    }

    /// <summary>
    /// Like the other browsers: the overlay stays up while the modal cookie manager is open.
    /// </summary>
    private void StartCookieManagerSafari(object obj)
    {
      ShowProgressOverlay(true, "Progress_Title_LoadData");
      new Controls.CookieManagerDialog(BrowserType.AppleSafari, BrowserCleaningType.Cookies).ShowDialog();
      ShowProgressOverlay(false, "Progress_Title_LoadData");
    }

    private bool CanStartCookieManagerSafari(object obj)
    {
      return (SafariCookiesCount > 0) && AntiBrowserSpyLibrary.Manager.EntityManager.Instance.NotActiveBrowserTypeCollection.Contains(BrowserType.AppleSafari);
    }
    #endregion
    /// <summary>
    /// Raises the pending counter before queuing, so that a reload queued right after already waits
    /// for this deletion even if the worker has not started. The worker cleans, recounts only this
    /// browser, rebuilds the total and lowers the counter last.
    /// </summary>
    private void DeleteCookiesforBrowser(BrowserType browserType)
    {
      Interlocked.Increment(ref mPendingDeletions);
      System.Threading.ThreadPool.QueueUserWorkItem(param =>
      {
        ShowProgressOverlay(true, "Progress_Title_PerformAction");
        // AdobeFlash uses the separate Flash clean and count calls, and every other type goes
        // through CleanCookies and CountCookies; both paths pick the Google or YouTube library
        // call by this tab's kind.
        if (browserType == BrowserType.AdobeFlash)
        {
          CleanFlashCookies();
        }
        else
        {
          CleanCookies(browserType);
        }

        switch (browserType)
        {
          case BrowserType.Firefox:
            FirefoxCookiesCount = CountCookies(browserType);
            break;
          case BrowserType.MicrosoftEdge:
            EdgeCookiesCount = CountCookies(browserType);
            break;
          case BrowserType.GoogleChrome:
            ChromeCookiesCount = CountCookies(browserType);
            break;
          case BrowserType.MicrosoftInternetExplorer:
            IECookiesCount = CountCookies(browserType);
            break;
          case BrowserType.AppleSafari:
            SafariCookiesCount = CountCookies(browserType);
            break;
          case BrowserType.OperaChromium:
            OperaCookiesCount = CountCookies(browserType);
            break;
          case BrowserType.AdobeFlash:
            FlashCookiesCount = CountFlashCookies();
            break;
          default:
            // Any other type throws here, on the worker, which skips the total and the decrement
            // below.
            throw new Exception("#4");
        }

        // Sums every count above -1, zeros included, and Flash is part of this total. For example,
        // MicrosoftEdge 3, Firefox -1, GoogleChrome 5, the other browsers 0 and Flash 2 give 10.
        int allCookieCount = 0;
        if (EdgeCookiesCount > -1)
        {
          allCookieCount += EdgeCookiesCount;
        }
        if (FirefoxCookiesCount > -1)
        {
          allCookieCount += FirefoxCookiesCount;
        }
        if (ChromeCookiesCount > -1)
        {
          allCookieCount += ChromeCookiesCount;
        }
        if (IECookiesCount > -1)
        {
          allCookieCount += IECookiesCount;
        }
        if (SafariCookiesCount > -1)
        {
          allCookieCount += SafariCookiesCount;
        }
        if (OperaCookiesCount > -1)
        {
          allCookieCount += OperaCookiesCount;
        }
        if (FlashCookiesCount > -1)
        {
          allCookieCount += FlashCookiesCount;
        }
        AllCookiesCount = allCookieCount;
        ShowProgressOverlay(false, "Progress_Title_LoadData");
        // Lowered only after this browser's new count and the total are stored, so a reload
        // waiting in InitCookies cannot write its counts first.
        Interlocked.Decrement(ref mPendingDeletions);
      });
    }

    /// <summary>
    /// Only GoogleAccount selects the Google calls; Cookies, and any other kind, falls through to
    /// the YouTube ones.
    /// </summary>
    private bool IsGoogleKind
    {
      get { return mCookieKind == BrowserCleaningType.GoogleAccount; }
    }

    /// <summary>The overlay of this instance's own tab.</summary>
    private void ShowProgressOverlay(bool trigger, string title)
    {
      // Picks the tab control by the same kind test as the cookie calls, through each control's
      // static Instance.
      if (IsGoogleKind) Controls.Tab.TabGoogleCookies.Instance.ShowProgressOverlay(trigger, title);
      else Controls.Tab.TabYouTubeCookies.Instance.ShowProgressOverlay(trigger, title);
    }

    private int CountCookies(BrowserType browserType)
    {
      // The library result is stored directly as the browser's count, so any negative result acts
      // like the -1 marker in the totals and predicates.
      return IsGoogleKind ? AntiBrowserSpyLibrary.Manager.CookieManager.IsGoogleCookiesCleanupNeeded(browserType) : AntiBrowserSpyLibrary.Manager.CookieManager.IsYouTubeCookiesCleanupNeeded(browserType);
    }

    private void CleanCookies(BrowserType browserType)
    {
      if (IsGoogleKind) AntiBrowserSpyLibrary.Manager.CookieManager.CleanGoogleCookies(browserType);
      else AntiBrowserSpyLibrary.Manager.CookieManager.CleanYouTubeCookies(browserType);
    }

    private int CountFlashCookies()
    {
      // The Flash result goes straight into FlashCookiesCount, with the same split by kind as the
      // browser counts.
      return IsGoogleKind ? AntiBrowserSpyLibrary.Manager.CookieManager.IsGoogleFlashCookiesCleanNeeded() : AntiBrowserSpyLibrary.Manager.CookieManager.IsYoutubeFlashCookiesCleanNeeded();
    }

    private void CleanFlashCookies()
    {
      // Called only from DeleteCookiesforBrowser for AdobeFlash, just before CountFlashCookies
      // recounts.
      if (IsGoogleKind) AntiBrowserSpyLibrary.Manager.CookieManager.CleanGoogleFlashCookies();
      else AntiBrowserSpyLibrary.Manager.CookieManager.CleanYoutubeFlashCookies();
    }
  }
}
