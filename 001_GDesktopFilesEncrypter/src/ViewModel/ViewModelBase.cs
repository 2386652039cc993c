using AntiBrowserSpyLibrary.Utils;

namespace GDesktopFilesEncrypter.ViewModel
{
    #region Using

    using System;
    using System.ComponentModel;
    using System.Threading.Tasks;
    using System.Windows;
    using GDesktopFilesEncrypter.Helper;
    using GDesktopFilesEncrypter.View;
    using GoogleClean.Properties;

    #endregion

    [Serializable]
    public abstract class ViewModelBase : IViewModel, INotifyPropertyChanged
    {
        #region Constructor

        /// <summary>
        /// Initialize runs on a pool thread and may start before a derived constructor body has
        /// finished, so overrides must not rely on fields set there.
        /// </summary>
        protected ViewModelBase() 
        {
            Task task = new Task(Initialize);
            task.ContinueWith(InitializationCompletedCallback);
            task.Start();
        }

        protected virtual void Initialize() 
        {
            // do nothing here, just implement in a derived class
        }

        #endregion

        #region Event & Properties
        public event AsyncCompletedEventHandler InitializationCompleted;
    

        private void InitializationCompletedCallback(IAsyncResult result) 
        {
              
            if (InitializationCompleted != null)
            {
                // A continuation runs only after the task has ended, so Cancelled is false here
                // and the error is always null, even when Initialize threw.
                InitializationCompleted(this, new AsyncCompletedEventArgs(null, result.IsCompleted == false, result.AsyncState));
            }

            // Handlers are raised once and then dropped; a handler added after this point is never
            // called.
            InitializationCompleted = null;
        }



        private PropertyChangedEventHandler propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        protected virtual void OnPropertyChanged(string propertyName) {
            if (propertyChanged != null) propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }



        #endregion

    }
}
