/*
 * Base for view models. On construction it runs an overridable Initialize on a background task and
 * reports the end of that task through InitializationCompleted; it also raises PropertyChanged for
 * derived classes. initializationLock guards both the handler list and the stored result, so a
 * handler added before the task ends is called by the callback, and one added afterwards is called
 * at once by add.
 */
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
        /// Initialize may begin before derived constructors have finished, so an override cannot
        /// rely on fields those constructors set. The continuation runs whether Initialize
        /// succeeds, throws or is cancelled.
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
        private readonly object initializationLock = new object();
        private AsyncCompletedEventHandler initializationCompleted;
        private AsyncCompletedEventArgs initializationResult;

        /// <summary>
        /// A handler added after initialization has ended is called at once with its result.
        /// </summary>
        public event AsyncCompletedEventHandler InitializationCompleted
        {
            // The null check and the add share the lock with the callback, so a handler cannot
            // slip in between the result being stored and the list being cleared. The late call
            // runs outside the lock.
            add
            {
                lock (initializationLock)
                {
                    if (initializationResult == null)
                    {
                        initializationCompleted += value;
                        return;
                    }
                }
                value(this, initializationResult);
            }
            remove
            {
                lock (initializationLock)
                {
                    initializationCompleted -= value;
                }
            }
        }

        /// <summary>
        /// result.Exception is an AggregateException wrapping whatever Initialize threw, or null on
        /// success. The handlers are copied under the lock and invoked outside it, on the
        /// continuation's thread.
        /// </summary>
        private void InitializationCompletedCallback(Task result) 
        {
            AsyncCompletedEventHandler handlers;
            lock (initializationLock)
            {
                // The error is the one Initialize threw, if any.
                initializationResult = new AsyncCompletedEventArgs(result.Exception, result.IsCanceled, result.AsyncState);
                handlers = initializationCompleted;
                // Handlers are raised once and then dropped.
                initializationCompleted = null;
            }
            if (handlers != null)
            {
                handlers(this, initializationResult);
            }
        }



        private PropertyChangedEventHandler propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        /// <summary>
        /// Raises PropertyChanged with the given name when a handler is attached, and does nothing
        /// when none is.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            if (propertyChanged != null) propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }



        #endregion

    }
}
