using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace GoogleRadar.ViewModel
{
    /// <summary>
    /// Initialization runs on a pool thread, so InitializationCompleted and anything raised from
    /// Initialize arrive off the UI thread.
    /// </summary>
    [Serializable]
    public abstract class ViewModelBase : IViewModel, INotifyPropertyChanged
    {

        private AsyncCompletedEventHandler _initializationCompleted;

        protected ViewModelBase()
        {
            // The task starts in the base constructor, so an override of Initialize can run before
            // the derived constructor body has finished.
            Task initTask = new Task(Initialize);
            initTask.ContinueWith(InitializationCompletedCallback);
            initTask.Start();
        }

        protected virtual void Initialize()
        {
           
        }

        private void InitializationCompletedCallback(IAsyncResult result)
        {
            // Copy the handler first so a concurrent unsubscribe cannot null it between the check
            // and the call.
            AsyncCompletedEventHandler callBack = _initializationCompleted;
            if (callBack != null)
            	callBack(this, new AsyncCompletedEventArgs(null, !result.IsCompleted, result.AsyncState));
            // Completion is raised once; handlers are dropped afterwards, and a handler added
            // after this point is never called.
            _initializationCompleted = null;
        }

        public event AsyncCompletedEventHandler InitializationCompleted
        {
            // Lock-free add: retry until no other thread replaced the delegate between reading it
            // and swapping in the combined one.
            add
            {
                AsyncCompletedEventHandler initCompleted = _initializationCompleted;
                AsyncCompletedEventHandler assumed;
                do
                {
                    assumed = initCompleted;
                    AsyncCompletedEventHandler newInitComplete = (AsyncCompletedEventHandler) Delegate.Combine(assumed, value);
                    initCompleted = Interlocked.CompareExchange(ref _initializationCompleted, newInitComplete, assumed);
                } while (initCompleted != assumed);
            }
            // Same compare-and-swap loop as add, using Delegate.Remove; removing an absent handler
            // leaves the list unchanged.
            remove
            {
                AsyncCompletedEventHandler initCompleted = _initializationCompleted;
                AsyncCompletedEventHandler assumed;
                do
                {
                    assumed = initCompleted;
                    AsyncCompletedEventHandler newInitComplete = (AsyncCompletedEventHandler) Delegate.Remove(assumed, value);
                    initCompleted = Interlocked.CompareExchange(ref _initializationCompleted, newInitComplete, assumed);
                } while (initCompleted != assumed);
            }
        }

        #region INotifyPropertyChanged Members

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler eh = this.PropertyChanged;
            if (eh != null)
                eh(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
       
        #endregion
    }
}
