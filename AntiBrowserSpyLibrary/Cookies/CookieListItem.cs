using System.ComponentModel;

namespace AntiBrowserSpyLibrary.Cookies
{
    /// <summary>
    /// One site in the cookie manager's lists: the host its cookies belong to, and whether the user
    /// marked it.
    /// </summary>
    public class CookieListItem : INotifyPropertyChanged
    {
        #region private fields
        private bool mIsChecked;
        #endregion

        /// <summary>The host as the browser stores it, e.g. ".youtube.com".</summary>
        public string Source { get; set; }

        /// <summary>Raises PropertyChanged, so marking all items shows in the list boxes.</summary>
        public bool IsChecked
        {
            get { return mIsChecked; }
            set
            {
                if (mIsChecked == value) return;
                mIsChecked = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("IsChecked"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
