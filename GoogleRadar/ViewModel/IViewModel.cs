using System.ComponentModel;

namespace GoogleRadar.ViewModel {
    /// <summary>
    /// The view models without a model.
    /// </summary>
    public interface IViewModel {
    }

    /// <summary>
    /// Базовая вьюмодель
    /// </summary>
    public partial interface IViewModel<TModel> : IViewModel, INotifyPropertyChanged {
        /// <summary>
        /// Модель
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        TModel Model { get; set; }
    }
}
