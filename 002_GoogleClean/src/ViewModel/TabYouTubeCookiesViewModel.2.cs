using AntiBrowserSpyLibrary.Utils;

namespace GoogleClean.ViewModel
{
  /// <summary>
  /// The rest of the cookie tabs' view model; one instance (App resource TabCookiesViewModel)
  /// serves both TabGoogleCookies and TabYouTubeCookies.
  /// </summary>
  public partial class TabYouTubeCookiesViewModel
  {
    /// <summary>
    /// Like the other browsers: the overlay stays up while the modal cookie manager is open.
    /// </summary>
    private static void StartCookieManagerSafari(object obj)
    {
      Controls.Tab.TabYouTubeCookies.Instance.ShowProgressOverlay(true, "Progress_Title_LoadData");
      Controls.CookieManagerDialog c = new Controls.CookieManagerDialog(BrowserType.AppleSafari, BrowserCleaningType.Cookies);
      c.ShowDialog();
      Controls.Tab.TabYouTubeCookies.Instance.ShowProgressOverlay(false, "Progress_Title_LoadData");
    }
  }
}
