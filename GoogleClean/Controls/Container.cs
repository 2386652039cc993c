using System.Windows;
using System.Windows.Controls;

namespace GoogleClean.Controls
{
    /// <summary>
    /// A framed box whose Title is shown as its heading; popups, overlays and the settings panels
    /// put their content into it.
    /// </summary>
    public class Container : GroupBox
    {
        #region Title

        /// <summary>
        /// Title of the box. It is copied into the heading on every change.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(Container), new PropertyMetadata(TitleChangedCallback));

        /// <summary>
        /// Title Backing Property
        /// </summary>
        public string Title { get { return (string)GetValue(TitleProperty); } set { SetValue(TitleProperty, value); } }

        private static void TitleChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Container)d).Header = e.NewValue;
        }

        #endregion
    }
}
