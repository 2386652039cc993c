using System.Windows.Controls;

namespace GoogleRadar.Controls
{
    /// <summary>
    /// The browser mask tab: the state of each supported browser and the log of what the mask did.
    /// </summary>
    public partial class TabBrowserMask : UserControl
    {
        /// <summary>
        /// The tab created last; the view model fills its List from observer events.
        /// </summary>
        public static TabBrowserMask Instance;

        public TabBrowserMask()
        {
            InitializeComponent();
            Instance = this;
        }
    }
}
