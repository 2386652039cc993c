using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;

namespace GoogleClean.ViewModel
{
  /// <summary>
  /// The rest of the cookie tabs' view model; one instance per tab, each told its kind: Cookies
  /// for TabYouTubeCookies (App resource TabCookiesViewModel, the YouTube cookies), GoogleAccount
  /// for TabGoogleCookies (App resource TabGoogleCookiesViewModel, the Google cookies).
  /// </summary>
  public partial class TabYouTubeCookiesViewModel
  {
    private readonly BrowserCleaningType mCookieKind;

    /// <summary>The YouTube cookies tab's, as the App resource TabCookiesViewModel builds it.</summary>
    public TabYouTubeCookiesViewModel() : this(BrowserCleaningType.Cookies)
    {
    }

    /// <summary>
    /// Like the other browsers: the overlay stays up while the modal cookie manager is open.
    /// </summary>
    private void StartCookieManagerSafari(object obj)
    {
      ShowProgressOverlay(true, "Progress_Title_LoadData");
      Controls.CookieManagerDialog c = new Controls.CookieManagerDialog(BrowserType.AppleSafari, BrowserCleaningType.Cookies);
      c.ShowDialog();
      ShowProgressOverlay(false, "Progress_Title_LoadData");
    }

    private bool IsGoogleKind
    {
      get { return mCookieKind == BrowserCleaningType.GoogleAccount; }
    }

    /// <summary>The overlay of this instance's own tab.</summary>
    private void ShowProgressOverlay(bool trigger, string title)
    {
      if (IsGoogleKind) Controls.Tab.TabGoogleCookies.Instance.ShowProgressOverlay(trigger, title);
      else Controls.Tab.TabYouTubeCookies.Instance.ShowProgressOverlay(trigger, title);
    }

    private int CountCookies(BrowserType browserType)
    {
      return IsGoogleKind ? CookieManager.IsGoogleCookiesCleanupNeeded(browserType) : CookieManager.IsYouTubeCookiesCleanupNeeded(browserType);
    }

    private void CleanCookies(BrowserType browserType)
    {
      if (IsGoogleKind) CookieManager.CleanGoogleCookies(browserType);
      else CookieManager.CleanYouTubeCookies(browserType);
    }

    private int CountFlashCookies()
    {
      return IsGoogleKind ? CookieManager.IsGoogleFlashCookiesCleanNeeded() : CookieManager.IsYoutubeFlashCookiesCleanNeeded();
    }

    private void CleanFlashCookies()
    {
      if (IsGoogleKind) CookieManager.CleanGoogleFlashCookies();
      else CookieManager.CleanYoutubeFlashCookies();
    }
  }
}
