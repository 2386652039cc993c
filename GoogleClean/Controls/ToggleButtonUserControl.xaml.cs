using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace GoogleClean.Controls
{
    /// <summary>
    /// Interaction logic for ToggleButtonUserControl.xaml
    /// </summary>
    public partial class ToggleButtonUserControl
    {
        /// <summary>
        /// The on/off value shown. It binds two-way by default, so a value set from code (as
        /// IsChecked) is also written back to a bound source.
        /// </summary>
        public static readonly DependencyProperty StatusProperty =
            DependencyProperty.Register("Status", typeof(bool), typeof(ToggleButtonUserControl),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// The recommended value; only the colour depends on it.
        /// </summary>
        public static readonly DependencyProperty PreferredValueProperty =
            DependencyProperty.Register("PreferredValue", typeof(bool), typeof(ToggleButtonUserControl), new PropertyMetadata(false));

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(ToggleButtonUserControl));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(ToggleButtonUserControl));

        public ToggleButtonUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With a command the command decides the new value, so the status is left alone.
        /// </summary>
        private void Button_OnClick(object sender, RoutedEventArgs e)
        {
            if (Command == null)
                Status = !Status;
        }

        [Browsable(true)]
        [Category("Common")]
        public bool Status
        {
            get { return (bool)GetValue(StatusProperty); }
            set { SetValue(StatusProperty, value); }
        }

        /// <summary>
        /// Another name for Status.
        /// </summary>
        public bool IsChecked
        {
            get { return Status; }
            set { Status = value; }
        }

        [Browsable(true)]
        [Category("Common")]
        public bool PreferredValue
        {
            get { return (bool)GetValue(PreferredValueProperty); }
            set { SetValue(PreferredValueProperty, value); }
        }

        [Browsable(true)]
        [Category("Common")]
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        [Browsable(true)]
        [Category("Common")]
        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }
    }
}
