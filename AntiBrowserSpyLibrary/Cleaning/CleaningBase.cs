using System.ComponentModel;
using System.Windows.Input;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Cleaning
{
    /// <summary>
    /// One kind of trace that can be cleaned: its title (language key Title_X) and whether it
    /// needs cleaning.
    /// </summary>
    public abstract class CleaningBase : INotifyPropertyChanged
    {
        #region members

        private readonly string mKey;
        private CleaningResult mCleanNeeded = CleaningResult.NotNeeded;
        private bool mIsCleaningNow;

        #endregion

        protected CleaningBase(string key)
        {
            mKey = key;
            CleanCommand = new RelayCommand(obj => Clean());
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #region properties

        public string Title { get { return "Title_" + mKey; } }

        /// <summary>The last check's or clean's answer.</summary>
        public CleaningResult CleanNeeded
        {
            get { return mCleanNeeded; }
            set
            {
                if (mCleanNeeded == value) return;
                mCleanNeeded = value;
                OnPropertyChanged("CleanNeeded");
            }
        }

        /// <summary>True while the clean runs.</summary>
        public bool IsCleaningNow
        {
            get { return mIsCleaningNow; }
            private set
            {
                mIsCleaningNow = value;
                OnPropertyChanged("IsCleaningNow");
            }
        }

        /// <summary>Cleans and stores the answer.</summary>
        public ICommand CleanCommand { get; private set; }

        #endregion

        #region methods

        /// <summary>Checks again whether the place holds traces.</summary>
        public void Refresh()
        {
            CleanNeeded = Check();
        }

        /// <summary>Cleans the traces; CleanNeeded takes the answer.</summary>
        public CleaningResult Clean()
        {
            IsCleaningNow = true;
            try
            {
                CleanNeeded = DoClean();
                return CleanNeeded;
            }
            finally
            {
                IsCleaningNow = false;
            }
        }

        /// <summary>Makes bindings read the title again after the language changed.</summary>
        public void RefreshLanguage()
        {
            OnPropertyChanged("Title");
        }

        protected abstract CleaningResult Check();

        protected abstract CleaningResult DoClean();

        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }
}
