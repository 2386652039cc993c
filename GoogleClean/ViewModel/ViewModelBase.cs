using System.ComponentModel;

namespace GoogleClean.ViewModel
{
    /// <summary>
    /// Base of GoogleClean's view models: change notification for their bindings. Several view
    /// models set properties from pool threads; WPF marshals those notifications itself.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
