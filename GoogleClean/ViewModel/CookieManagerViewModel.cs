/*
 * Lets the user view a browser's cookies, protect or unprotect checked ones, and delete the
 * unprotected ones, optionally narrowed to cookies whose source mentions a site. The constructor
 * fixes that filter from the cleaning type, fills both lists and wires the commands. Every command
 * that changes cookies calls into CookieManager and then rebuilds both lists through
 * RefreshCookies, which also records that a change happened. Closing raises a static event only if
 * such a change was recorded, then ends the dialog through its static Handle.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using AntiBrowserSpyLibrary.Cookies;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;
using GoogleClean.Controls;

namespace GoogleClean.ViewModel
{
    public class CookieManagerViewModel : ViewModelBase
    {
        /// <summary>
        /// Set by any refresh other than the first, so Close knows whether protect, unprotect or
        /// delete ran while the dialog was open.
        /// </summary>
        private bool mCookieChanges;
        /// <summary>
        /// Lowercase substring matched against each cookie's lowercased Source; empty means no
        /// filtering, and it stays null when the design-mode check returns early, which
        /// IsNullOrWhiteSpace also treats as no filter.
        /// </summary>
        private readonly string mCookieSearchString;
        private ObservableCollection<CookieListItem> mCookieList;
        private ObservableCollection<CookieListItem> mProtectedCookieList;

        public ICommand CloseButton { get; set; }
        public ICommand MarkAllCookiesButton { get; set; }
        public ICommand MarkAllProtectedCookiesButton { get; set; }
        public ICommand ProtectMarkedCookiesButton { get; set; }
        public ICommand UnprotectMarkedCookiesButton { get; set; }
        public ICommand DeleteUnprotectedCookiesButton { get; set; }

        public BrowserType BrowserType { get; set; }
        public BrowserCleaningType BrowserCleaningType { get; set; }

        public ObservableCollection<CookieListItem> CookieList
        {
            get { return mCookieList; }
            set
            {
                mCookieList = value;
                OnPropertyChanged("CookieList");
            }
        }

        public ObservableCollection<CookieListItem> ProtectedCookieList
        {
            get { return mProtectedCookieList; }
            set
            {
                mProtectedCookieList = value;
                OnPropertyChanged("ProtectedCookieList");
            }
        }

        public CookieManagerViewModel(BrowserType browserType, BrowserCleaningType browserCleaningType)
        {
            if (HelpProvider.IsDesign) return;

            BrowserType = browserType;
            BrowserCleaningType = browserCleaningType;

            // Example: GoogleAccount gives "google", so a Source of "accounts.Google.com"
            // lowercases to a match while "youtube.com" is dropped; any other cleaning type keeps
            // every cookie.
            switch (browserCleaningType)
            {
                case BrowserCleaningType.GoogleAccount:
                    mCookieSearchString = "google";
                    break;
                case BrowserCleaningType.YouTube:
                    mCookieSearchString = "youtube";
                    break;
                default:
                    mCookieSearchString = "";
                    break;
            }

            // Passing true fills the lists without recording a change, so just opening and closing
            // the dialog raises no event.
            RefreshCookies(true);

            InitCommands();
        }

        private void RefreshCookies(bool init = false)
        {
            if (!init) mCookieChanges = true;

            // Fresh collections replace the old ones through the setters, raising property change
            // so bound lists pick up the new contents.
            CookieList = new ObservableCollection<CookieListItem>();
            ProtectedCookieList = new ObservableCollection<CookieListItem>();

            foreach (CookieListItem cookieItem in CookieManager.RefreshAndGetCookieLists(BrowserType))
                if (string.IsNullOrWhiteSpace(mCookieSearchString) || cookieItem.Source.ToLower().Contains(mCookieSearchString))
                    CookieList.Add(cookieItem);

            foreach (
                CookieListItem protectedCookieItem in
                    CookieManager.GetProtectedCookieList(BrowserType))
                if (string.IsNullOrWhiteSpace(mCookieSearchString) || protectedCookieItem.Source.ToLower().Contains(mCookieSearchString))
                    ProtectedCookieList.Add(protectedCookieItem);
        }

        private void InitCommands()
        {
            CloseButton = new RelayCommand(Close);

            MarkAllCookiesButton = new RelayCommand(MarkAllCookies);

            MarkAllProtectedCookiesButton = new RelayCommand(MarkAllProtectedCookies);

            ProtectMarkedCookiesButton = new RelayCommand(ProtectMarkedCookies);

            UnprotectMarkedCookiesButton = new RelayCommand(UnprotectMarkedCookies);

            DeleteUnprotectedCookiesButton = new RelayCommand(DeleteUnprotectedCookies);
        }

        public delegate void CookiesChangeDelegate(BrowserType browserType, BrowserCleaningType browserCleaningType);
        /// <summary>
        /// Static, so handlers hear closes from any instance; the arguments say which browser and
        /// cleaning type were affected.
        /// </summary>
        public static event CookiesChangeDelegate CookieManagerCookiesChanged;

        private void Close(object obj)
        {
            if (CookieManagerCookiesChanged != null && mCookieChanges) CookieManagerCookiesChanged(BrowserType, BrowserCleaningType);

            CookieManagerDialog.Handle.DialogResult = true;
        }

        private void MarkAllCookies(object obj)
        {
            // Marks the items held by the dialog's list box rather than walking CookieList
            // directly.
            foreach (CookieListItem item in CookieManagerDialog.Handle.CookieListBox.Items)
                item.IsChecked = true;
        }

        private void MarkAllProtectedCookies(object obj)
        {
            foreach (CookieListItem item in CookieManagerDialog.Handle.ProtectedCookieListBox.Items)
                item.IsChecked = true;
        }

        private void ProtectMarkedCookies(object obj)
        {
            var markedItems = new ObservableCollection<CookieListItem>();

            foreach (CookieListItem item in CookieManagerDialog.Handle.CookieListBox.Items)
                if (item.IsChecked) markedItems.Add(item);

            // Only checked items are passed; the refresh afterwards re-reads both lists so they
            // reflect CookieManager's new state.
            CookieManager.ProtectCookies(markedItems, BrowserType);

            RefreshCookies();
        }

        private void UnprotectMarkedCookies(object obj)
        {
            var markedItems = new ObservableCollection<CookieListItem>();

            foreach (CookieListItem item in CookieManagerDialog.Handle.ProtectedCookieListBox.Items)
                if (item.IsChecked) markedItems.Add(item);

            CookieManager.UnProtectCookies(markedItems, BrowserType);

            RefreshCookies();
        }

        private void DeleteUnprotectedCookies(object obj)
        {
            // Hands over the whole filtered unprotected list, so every listed cookie goes for
            // deletion regardless of check marks; protected cookies are not in this list.
            CookieManager.DeleteCookies(CookieList, BrowserType);

            RefreshCookies();
        }
    }
}
