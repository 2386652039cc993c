using System.ComponentModel;

namespace GoogleRadar.ViewModel {
    /// <summary>
    /// Базовая вьюмодель
    /// </summary>
    public interface IViewModel<TModel> : IViewModel, INotifyPropertyChanged {
        /// <summary>
        /// Модель
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        TModel Model { get; set; }
    }
}
