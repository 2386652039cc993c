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

    /// <summary>
    /// Marks a view model of this program.
    /// </summary>
    public interface IViewModel
    {
    }
}
