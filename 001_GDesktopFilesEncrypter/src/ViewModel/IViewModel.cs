namespace GDesktopFilesEncrypter.ViewModel
{
    using System.ComponentModel;

    public interface IViewModel<TModel> : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Keeps Model out of designer property grids and binding pickers.
        /// </summary>
        [Browsable(false), Bindable(false)]
        TModel Model { get; set; }
    }
}
