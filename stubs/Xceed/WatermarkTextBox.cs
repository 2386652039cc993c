// Stand-in for Xceed.Wpf.Toolkit.WatermarkTextBox (Extended WPF Toolkit, not served by any
// registry): a text box that shows its Watermark while it is empty and not focused.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// This stub paints the watermark as a VisualBrush background; the toolkit's class shows it
    /// through its control template instead and offers a WatermarkTemplate property, which this
    /// stub does not have.
    /// </summary>
    public class WatermarkTextBox : TextBox
    {
        public static readonly DependencyProperty WatermarkProperty =
            DependencyProperty.Register("Watermark", typeof(object), typeof(WatermarkTextBox), new PropertyMetadata(null, (d, e) => ((WatermarkTextBox)d).UpdateWatermark()));

        private Brush mBackground;

        public object Watermark
        {
            get { return GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        public WatermarkTextBox()
        {
            Loaded += (s, e) => UpdateWatermark();
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            UpdateWatermark();
        }

        protected override void OnGotKeyboardFocus(System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            UpdateWatermark();
        }

        protected override void OnLostKeyboardFocus(System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            UpdateWatermark();
        }

        /// <summary>The watermark is painted as the background, so the text box keeps its template.</summary>
        private void UpdateWatermark()
        {
            bool show = Watermark != null && string.IsNullOrEmpty(Text) && !IsKeyboardFocused;
            if (show)
            {
                if (mBackground == null) mBackground = Background ?? Brushes.White;
                var label = new TextBlock { Text = Watermark.ToString(), Foreground = Brushes.Gray, Margin = new Thickness(3, 1, 3, 1), Background = mBackground };
                Background = new VisualBrush(label) { AlignmentX = AlignmentX.Left, AlignmentY = AlignmentY.Center, Stretch = Stretch.None };
            }
            else if (mBackground != null)
            {
                Background = mBackground;
                mBackground = null;
            }
        }
    }
}
