/*
 * A tray tooltip user control whose ToolTipString dependency property is copied into the inner
 * tooltip text element by a change callback; the most recently constructed control is published
 * through a static field.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace GoogleRadar.Controls
{
    /// <summary>
    /// Interaction logic for TrayToolTip.xaml
    /// </summary>
    public partial class TrayToolTip : UserControl
    {
        /// <summary>
        /// Overwritten by each constructor call, so it refers to the most recently created control.
        /// </summary>
        public static TrayToolTip Instance;

        public TrayToolTip()
        {
            InitializeComponent();            
            Instance = this;
        }

        /// <summary>
        /// WPF calls this only when the stored value changes, so setting the same string twice does
        /// not rewrite the text.
        /// </summary>
        static void ToolTipStringCallback(DependencyObject d,
                    DependencyPropertyChangedEventArgs e)
        {
            ((TrayToolTip)d).tooltip.Text = e.NewValue.ToString();
        }
        
        #region Exposed Properties
        [Browsable(true), Category("Common")]
        public string ToolTipString
        {
            get { return (string)GetValue(ToolTipStringProperty); }
            set { SetValue(ToolTipStringProperty, value); }
        }      

        // Using a DependencyProperty as the backing store for ToolTipString.  This enables animation, styling, binding, etc...
        public static DependencyProperty ToolTipStringProperty = DependencyProperty.Register("ToolTipString", typeof(string), typeof(TrayToolTip),
            new PropertyMetadata(new PropertyChangedCallback(ToolTipStringCallback)));

        #endregion Exposed Properties
    }
}
