/*
 * Hosts a Google support page in a WebBrowserOverlay placed over WebBrowserPlacementTarget. The
 * overlay is built lazily the first time the main tab named TabSearch is selected, and it is
 * rebuilt with the German or default URL when the language changes. After each such selection, and
 * after ShowTab selects position 1, its size and location are refreshed once layout has run. The
 * static Instance exposes the most recently constructed tab.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using AbCommons;
using AbCommons.Path;
using AbProcessManager;
using AbSettings;
using AbSettingsKeeper;
using GoogleClean.Properties;
using AntiBrowserSpyLibrary;
using GoogleClean.Controls.Tab.Settings;
using GoogleClean.Controls.Tab;
using System.Runtime.CompilerServices;
using AbBugReporter;
using AntiBrowserSpyLibrary.Plugin;
using GoogleClean.View;

namespace GoogleClean.Controls.Tab
{
    public partial class TabGoogleSearch
    {
        /// <summary>
        /// The German variant differs only by the added hl=de query parameter.
        /// </summary>
        internal const string SearchUrl = "https://support.google.com/legal/contact/lr_eudpa?product=websearch";
        internal const string SearchUrlDe = "https://support.google.com/legal/contact/lr_eudpa?product=websearch&hl=de";

        public static TabGoogleSearch Instance;

        private WebBrowserOverlay mWebBrowserOverlay;

        public TabGoogleSearch()
        {
            Instance = this;

            InitializeComponent();

            // MainWindow.Instance and its MainTabControl must already exist before this tab is
            // constructed.
            MainWindow.Instance.MainTabControl.SelectionChanged += MainTabControlOnSelectionChanged;

            AbSettings.G.CurrentLanguageChanged += GOnCurrentLanguageChanged;
        }

        private void GOnCurrentLanguageChanged(object sender, EventArgs eventArgs)
        {
            mWebBrowserOverlay = new WebBrowserOverlay(WebBrowserPlacementTarget, C.L.IsGerman() ? SearchUrlDe : SearchUrl);
        }

        private void MainTabControlOnSelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            // SelectionChanged bubbles up from nested selectors, so only events whose source is a
            // TabControl are handled.
            if (!(selectionChangedEventArgs.Source is TabControl)) return;

            var tab = (TabItem)(((TabControl)selectionChangedEventArgs.Source).SelectedItem);
            if (!tab.Name.Equals("TabSearch")) return;

            if (mWebBrowserOverlay == null)
            {
                mWebBrowserOverlay = new WebBrowserOverlay(WebBrowserPlacementTarget, C.L.IsGerman() ? SearchUrlDe : SearchUrl);
            }

            // Deferred to Loaded priority so the overlay reads its position and size after layout
            // has been applied.
            Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() => mWebBrowserOverlay.OnSizeLocationChanged()));
        }

        public void ShowTab(int pos)
        {
            TabControl.SelectedIndex = pos;

            if(pos == 1) Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() => mWebBrowserOverlay.OnSizeLocationChanged()));
        }
    }
}
