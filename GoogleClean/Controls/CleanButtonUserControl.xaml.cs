/*
 * A cleaning button whose label, colour and click action depend on Status, CleaningType, and
 * whether CleaningManager recommends that cleaning type. ClickCommand passes through its callback
 * into Command. For Cookies, the Command setter swaps the supplied command for a cookie manager
 * dialog. When cleaning is not recommended, Command returns ShowLayerCommand, which opens a dialog
 * that is handed the stored command. Label and ButtonColor are plain notifying properties. Changes
 * to C.L, preferred-status changes and PreferredValue changes only raise PropertyChanged so that
 * bindings read them again.
 */
using System.ComponentModel;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Setting;
using AntiBrowserSpyLibrary.Utils;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GoogleClean.Annotations;
using C = AntiBrowserSpyLibrary.IniFiles.Configuration;

namespace GoogleClean.Controls
{
    /// <summary>
    /// Interaction logic for CleanButtonUserControl.xaml
    /// </summary>
    public partial class CleanButtonUserControl: INotifyPropertyChanged
    {
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon",
            typeof(ImageSource), typeof(CleanButtonUserControl),new PropertyMetadata(IconChangedCallback));

        public static readonly DependencyProperty StatusProperty =
           DependencyProperty.Register("Status", typeof(CleaningResult), typeof(CleanButtonUserControl), new PropertyMetadata(StatusChangedCallback));

        public static readonly DependencyProperty BrowserTypeProperty =
           DependencyProperty.Register("BrowserType", typeof(BrowserType), typeof(CleanButtonUserControl), new PropertyMetadata(BrowserTypeCallback));

        public static readonly DependencyProperty CleaningTypeProperty =
            DependencyProperty.Register("CleaningType", typeof(BrowserCleaningType), typeof(CleanButtonUserControl), new PropertyMetadata(CleaningTypeCallback));

        public ICommand ShowLayerCommand { get; set; }

        private string mLabel;

        private ICommand mCommand;

        private Brush mButtonColor;

        public static readonly DependencyProperty ClickCommandProperty =
            DependencyProperty.Register("ClickCommand", typeof(ICommand), typeof(CleanButtonUserControl),
                new PropertyMetadata(ClickCommandCallback));

        public static readonly DependencyProperty PreferredValueProperty =
            DependencyProperty.Register("PreferredValue", typeof(bool), typeof(CleanButtonUserControl), new PropertyMetadata(false, PreferredValueChangedCallback));


        public CleanButtonUserControl()
        {
            InitializeComponent();
            // ShowLayerCommand must exist before any binding reads Command, because the getter
            // returns it whenever cleaning is not recommended.
            ShowLayerCommand = new RelayCommand(ShowLayer);

            // A PropertyChanged on C.L only re-announces Label.
            C.L.PropertyChanged += L_PropertyChanged;

            // A preferred status change re-announces ButtonColor and Command, since both getters
            // call IsCleaningRecommended.
            SettingBase.PreferredStatusChanged += OnPreferredStatusChanged;
        }

        /// <summary>
        /// The type and value are ignored, so every button refreshes on any setting change and
        /// re-checks its own CleaningType.
        /// </summary>
        private void OnPreferredStatusChanged(SettingType type, bool value)
        {
            OnPropertyChanged("ButtonColor");
            OnPropertyChanged("Command");
        }

        private void L_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged("Label");
        }

        private void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Label {
            get {
                // The result is cached on first read from whatever Status holds at that moment:
                // ColdStart gives CleanButton1Title, any other status gives CleanButton2Title. The
                // cache stays until the setter or StatusChangedCallback replaces it.
                return mLabel ?? (mLabel = (Status == CleaningResult.ColdStart)
                                    ? "CleanButton1Title"
                                    : "CleanButton2Title" );
            }
            set {
                // Null is ignored, so the setter cannot clear the cache to force the text to be
                // worked out again.
                if (value != null && mLabel != value) {
                    mLabel = value;
                    OnPropertyChanged("Label");
                }
            }
        }

        public ICommand Command
        {
            get
            {
                // Command is decided each time it is read. When cleaning is not recommended, the
                // real action in mCommand is still reachable through the dialog that
                // ShowLayerCommand opens.
                if (!CleaningManager.IsCleaningRecommended(CleaningType))
                {
                    return ShowLayerCommand;
                }
                return mCommand;
            } set
            {
                // For Cookies, the supplied command is discarded. This depends on CleaningType
                // already being set when ClickCommand arrives; otherwise the check sees the
                // earlier CleaningType.
                mCommand = (CleaningType == BrowserCleaningType.Cookies)
                    ? new RelayCommand(StartCookieManager)
                    : value;

                OnPropertyChanged("Command");
            }
        }

        public Brush ButtonColor
        {
            get
            {
                // The getter never returns mButtonColor. A recommended button is red for ColdStart
                // and green otherwise; a button that is not recommended is yellow. FindResource
                // throws if a key cannot be found.
                if (CleaningManager.IsCleaningRecommended(CleaningType))
                {
                    return
                        Status != CleaningResult.ColdStart
                            ? (Brush) FindResource("GC_Green")
                            : (Brush) FindResource("GC_Red");
                }

                return (Brush) FindResource("GC_Yellow");
            }
            set
            {
                // The setter only stores the brush and notifies, which makes bindings read the
                // computed getter again.
                if (value != null && !Equals(mButtonColor, value))
                {
                    mButtonColor = value;
                    OnPropertyChanged("ButtonColor");
                }
            }
        }

        private void StartCookieManager(object obj)
        {
            // BrowserType is read at click time, so the dialog uses the current browser rather
            // than the one set when the command was built.
            var dialog = new CookieManagerDialog(BrowserType);
            dialog.ShowDialog();
        }

        private void ShowLayer(object obj)
        {
            // mCommand is passed rather than Command, so the dialog gets the underlying action and
            // not ShowLayerCommand again.
            var dialog = new NotPreferredCleaningOptionsDialog(CleaningType, mCommand);
            dialog.ShowDialog();
        }

        [Browsable(true)]
        [Category("Common")]
        public ImageSource Icon
        {
            get { return (ImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        private static void IconChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        [Browsable(true)]
        [Category("Common")]
        public CleaningResult Status
        {
            get { return (CleaningResult)GetValue(StatusProperty); }
            set { SetValue(StatusProperty, value); }
        }

        private static void StatusChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var status = (CleaningResult) e.NewValue;

            var button = (CleanButtonUserControl)d;
            // This parentless element has no tree to search. TryFindResource therefore looks only
            // at its own, application and theme resources, and returns null instead of throwing;
            // the ButtonColor setter then ignores the null.
            var fe = new FrameworkElement();

            if (CleaningManager.IsCleaningRecommended(button.CleaningType))
            {
                button.ButtonColor = status == CleaningResult.ColdStart
                    ? (Brush)fe.TryFindResource("GC_Red")
                    : (Brush)fe.TryFindResource("GC_Green");
            }
            else
            {
                button.ButtonColor = (Brush) fe.TryFindResource("GC_Yellow");
            }

            // Assigning here overrides any cached label, so Label follows each Status change.
            button.Label = status == CleaningResult.ColdStart
                ? "CleanButton1Title"
                : "CleanButton2Title";
        }

        [Browsable(true)]
        [Category("Common")]
        public BrowserType BrowserType {
            get { return (BrowserType)GetValue(BrowserTypeProperty); }
            set { SetValue(BrowserTypeProperty, value); }
        }

        private static void BrowserTypeCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        [Browsable(true)]
        [Category("Common")]
        public BrowserCleaningType CleaningType
        {
            get { return (BrowserCleaningType)GetValue(CleaningTypeProperty); }
            set { SetValue(CleaningTypeProperty, value); }
        }

        /// <summary>
        /// Nothing is raised here, so a later CleaningType change does not re-announce Command or
        /// ButtonColor, and mCommand is not rebuilt.
        /// </summary>
        private static void CleaningTypeCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        [Browsable(true)]
        [Category("Common")]
        public ICommand ClickCommand
        {
            get { return (ICommand) GetValue(ClickCommandProperty); }
            set { SetValue(ClickCommandProperty, value); }
        }

        private static void ClickCommandCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = (CleanButtonUserControl) d;
            // Routing through the Command setter applies the Cookies replacement and raises
            // PropertyChanged for Command.
            button.Command = (ICommand) e.NewValue;
        }

        [Browsable(true)]
        [Category("Common")]
        public bool PreferredValue
        {
            get { return (bool)GetValue(PreferredValueProperty); }
            set { SetValue(PreferredValueProperty, value); }
        }

        private static void PreferredValueChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = (CleanButtonUserControl)d;
            // ButtonColor does not read PreferredValue; this change only prompts bindings to ask
            // for it again.
            button.OnPropertyChanged("ButtonColor");
        }
    }
}
