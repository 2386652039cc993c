/*
 * Declares a Control with a Title dependency property of type string, registered on Container, so
 * the title can be bound or set from XAML like any dependency property.
 */
using System.Windows;
using System.Windows.Controls;

namespace GDesktopFilesEncrypter.Controls
{
    class Container : Control
    {

        #region Title

        /// <summary>
        /// Title of the Rectangle
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(Container));

        /// <summary>
        /// Title Backing Property
        /// </summary>
        public string Title { get { return (string)GetValue(TitleProperty); } set { SetValue(TitleProperty, value); } }

        #endregion

    }
}
