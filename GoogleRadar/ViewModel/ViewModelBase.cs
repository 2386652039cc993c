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
    /// Initialize arrive off the UI thread; a handler added after initialization has ended is
    /// called at once on the thread that adds it.
    /// </summary>
    [Serializable]
    public abstract class ViewModelBase : IViewModel, INotifyPropertyChanged
    {

        private AsyncCompletedEventHandler _initializationCompleted;
        private volatile AsyncCompletedEventArgs _initializationResult;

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

        private void InitializationCompletedCallback(Task result)
        {
            // The result is stored before the handlers are taken, so a handler added meanwhile is
            // either taken here or called by the add accessor, never both. The error is the one
            // Initialize threw, if any.
            _initializationResult = new AsyncCompletedEventArgs(result.Exception, result.IsCanceled, result.AsyncState);
            AsyncCompletedEventHandler callBack = Interlocked.Exchange(ref _initializationCompleted, null);
            if (callBack != null)
            	callBack(this, _initializationResult);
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
                // Completion is raised once; a handler added after it is called here at once.
                if (_initializationResult != null)
                {
                    AsyncCompletedEventHandler late = Interlocked.Exchange(ref _initializationCompleted, null);
                    if (late != null)
                        late(this, _initializationResult);
                }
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
