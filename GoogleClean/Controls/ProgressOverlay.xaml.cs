using System.ComponentModel;
using System.Windows;

namespace GoogleClean.Controls
{
    /// <summary>
    /// Interaction logic for ProgressOverlay.xaml
    /// </summary>
    public partial class ProgressOverlay
    {
        /// <summary>
        /// The tabs pass a language key (e.g. "Progress_Title_LoadData"); the heading shows its
        /// text in the current language, or the key itself when the language lacks it.
        /// </summary>
        public static readonly DependencyProperty ContainerTitleProperty =
            DependencyProperty.Register("ContainerTitle", typeof(string), typeof(ProgressOverlay),
            new UIPropertyMetadata(ContainerTitleCallback));

        public ProgressOverlay()
        {
            InitializeComponent();
        }

        private static void ContainerTitleCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = (ProgressOverlay)d;
            var key = (string)e.NewValue;
            ctrl.Container.Title = AbSettings.G.Language.GetEntry(key) ?? key;
        }

        [Browsable(true)]
        [Category("Common")]
        public string ContainerTitle
        {
            get { return (string)GetValue(ContainerTitleProperty); }
            set { SetValue(ContainerTitleProperty, value); }
        }
    }
}
