using System.Windows;
using System.Windows.Controls;


// ReSharper disable once CheckNamespace
namespace GDesktopFilesEncrypter.Controls
{
    /// <summary>
    /// This int Width hides the double Width inherited from FrameworkElement and reads and writes
    /// WidthProperty only.
    /// </summary>
    class Progressbar : Control
    {
        #region Width

        /// <summary>
        /// Width of the rectangle
        /// </summary>
        public static readonly DependencyProperty WidthProperty =
            DependencyProperty.Register("Width", typeof(int), typeof(Container));

        /// <summary>
        /// Width Backing Property
        /// </summary>
        public int Width { get { return (int)GetValue(WidthProperty); } set { SetValue(WidthProperty, value); } }
        #endregion

    }
}
