/*
 * An overlay control that forwards four dependency properties into its XAML parts. ContainerTitle
 * goes to the Title part's Title, ButtonText to Button's content, Text to ContentTextBlock, and
 * ButtonCommand to Button's Command. Each callback casts the owner with "as", returns if it is not
 * an overlay, and then copies the new value. Values are pushed only when a property changes. A
 * property left at its default therefore never reaches its part, which keeps whatever the XAML
 * gave it.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GoogleClean.Controls
{
    /// <summary>
    /// Interaction logic for BrowserActiveOverlay.xaml
    /// </summary>
    public partial class BrowserActiveOverlay
    {
        /// <summary>
        /// UIPropertyMetadata here and plain PropertyMetadata for ButtonCommand both do nothing but
        /// attach the change callback.
        /// </summary>
        public static readonly DependencyProperty ContainerTitleProperty =
            DependencyProperty.Register("ContainerTitle", typeof(string), typeof(BrowserActiveOverlay), 
            new UIPropertyMetadata(ContainerTitleCallback));

        public static readonly DependencyProperty ButtonTextProperty =
            DependencyProperty.Register("ButtonText", typeof(string), typeof(BrowserActiveOverlay),
            new UIPropertyMetadata(ButtonTextCallback));

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(BrowserActiveOverlay),
            new UIPropertyMetadata(TextCallback));

        public static readonly DependencyProperty ButtonCommandProperty =
            DependencyProperty.Register("ButtonCommand", typeof (ICommand), typeof (BrowserActiveOverlay),
                new PropertyMetadata(ButtonCommandCallback));

        public BrowserActiveOverlay()
        {
            InitializeComponent();
        }

        private static void ContainerTitleCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as BrowserActiveOverlay;
            if (ctrl == null)
                return;

            // The part named Title receives the text through its own Title property.
            ctrl.Title.Title = (string)e.NewValue;
        }

        [Category("Common")]
        [Browsable(true)]
        public string ContainerTitle
        {
            // The getter reads the dependency property, not the part, so it returns the last value
            // set even if the part was changed elsewhere.
            get { return (string)GetValue(ContainerTitleProperty); }
            set { SetValue(ContainerTitleProperty, value); }
        }


        private static void ButtonTextCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as BrowserActiveOverlay;
            if (ctrl == null)
                return;

            // Content takes the value without a cast, so setting ButtonText to null clears the
            // button's caption.
            ctrl.Button.Content = e.NewValue;
        }

        [Browsable(true)]
        [Category("Common")]
        public string ButtonText
        {
            get { return (string)GetValue(ButtonTextProperty); }
            set { SetValue(ButtonTextProperty, value); }
        }

        private static void TextCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as BrowserActiveOverlay;
            if (ctrl == null)
                return;

            ctrl.ContentTextBlock.Text = (string)e.NewValue;
        }

        [Browsable(true)]
        [Category("Common")]
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        private static void ButtonCommandCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as BrowserActiveOverlay;
            if (ctrl == null)
                return;

            // Setting ButtonCommand to null leaves the button with no command to run.
            ctrl.Button.Command = (ICommand)e.NewValue;
        }

        [Browsable(true)]
        [Category("Common")]
        public ICommand ButtonCommand
        {
            get { return (ICommand)GetValue(ButtonCommandProperty); }
            set { SetValue(ButtonCommandProperty, value); }
        }
    }
}
