/*
 * A popup control with two string dependency properties, Text and Title. Their change callbacks
 * copy each new value straight into named XAML parts: Text goes to TextBlock and Title goes to
 * Container's Title. Setting either property from code or a binding is what updates the display.
 */
using System.ComponentModel;
using System.Windows;

namespace GoogleClean.Controls
{
    /// <summary>
    /// Interaction logic for AnswerPopup.xaml
    /// </summary>
    public partial class AnswerPopup
    {
        /// <summary>
        /// Values flow only one way, from the property into TextBlock, so text written directly to
        /// TextBlock is never read back by the Text getter.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(AnswerPopup), new PropertyMetadata(TextChangedCallback));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(AnswerPopup), new PropertyMetadata(TitleChangedCallback));

        public AnswerPopup()
        {
            InitializeComponent();
        }

        private static void TextChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var text = (string) e.NewValue;

            // The direct cast is fine here because the property is registered only on AnswerPopup,
            // so d is always one.
            var popup = (AnswerPopup)d;
            popup.TextBlock.Text = text;
        }

        [Browsable(true)]
        [Category("Common")]
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        private static void TitleChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var text = (string)e.NewValue;

            var popup = (AnswerPopup)d;
            popup.Container.Title = text;
        }

        [Browsable(true)]
        [Category("Common")]
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }
    }
}
