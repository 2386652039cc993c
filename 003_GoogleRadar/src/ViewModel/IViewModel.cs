using System.ComponentModel;

namespace GoogleRadar.ViewModel {
    /// <summary>
    /// Базовая вьюмодель
    /// </summary>
    /// <summary>
    /// The view models without a model.
    /// </summary>
    public interface IViewModel {
    }

    public partial interface IViewModel<TModel> : IViewModel, INotifyPropertyChanged {
        /// <summary>
        /// Модель
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        TModel Model { get; set; }
    }
}
