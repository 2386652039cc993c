using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using AbSettings;
using GoogleClean.Controls.Tab;

namespace GoogleClean.Controls
{
    /// <summary>
    /// Shows a web page over a placeholder element. WPF's WebBrowser can't be covered by WPF
    /// content, so it lives in an owned borderless window that follows the placeholder's size,
    /// position and visibility. The page is loaded when the placeholder is first shown.
    /// </summary>
    public class WebBrowserOverlay : Window
    {
        /// <summary>One overlay per placeholder: a newer one (e.g. after a language change) closes the older.</summary>
        private static readonly Dictionary<FrameworkElement, WebBrowserOverlay> s_overlays = new Dictionary<FrameworkElement, WebBrowserOverlay>();

        private readonly FrameworkElement mPlacementTarget;
        private readonly WebBrowser mWebBrowser;
        private string mUrl;
        private bool mNavigated;
        private bool mClosed;

        /// <summary>
        /// While running (the Street View address step), keeps the overlay on its placeholder and
        /// loads the map of the address typed into the form (TabGoogleStreetview.UrlForMap).
        /// </summary>
        public DispatcherTimer Timer { get; private set; }

        /// <summary>The map position the page reported (window.external.SetLinkToMapLocation); null until one is chosen.</summary>
        public string LinkToMapLocation { get; set; }

        public WebBrowserOverlay(FrameworkElement placementTarget, string url)
        {
            mPlacementTarget = placementTarget;
            mUrl = url;

            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            ShowActivated = false;
            Background = Brushes.White;
            mWebBrowser = new WebBrowser { ObjectForScripting = new ScriptingBridge(this) };
            Content = mWebBrowser;

            WebBrowserOverlay older;
            if (s_overlays.TryGetValue(placementTarget, out older)) older.Close();
            s_overlays[placementTarget] = this;
            Closed += (sender, args) =>
            {
                mClosed = true;
                Timer.Stop();
                mPlacementTarget.IsVisibleChanged -= PlacementTargetOnIsVisibleChanged;
                WebBrowserOverlay current;
                if (s_overlays.TryGetValue(placementTarget, out current) && current == this) s_overlays.Remove(placementTarget);
            };

            mPlacementTarget.IsVisibleChanged += PlacementTargetOnIsVisibleChanged;
            mPlacementTarget.SizeChanged += (sender, args) => OnSizeLocationChanged();

            Timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
            Timer.Tick += TimerOnTick;

            if (mPlacementTarget.IsVisible) ShowOverPlacementTarget();
        }

        /// <summary>Puts the overlay over the placeholder; does nothing while the placeholder is hidden.</summary>
        public void OnSizeLocationChanged()
        {
            if (mClosed || !mPlacementTarget.IsVisible || PresentationSource.FromVisual(mPlacementTarget) == null) return;

            Point topLeft = mPlacementTarget.PointToScreen(new Point(0, 0));
            Point bottomRight = mPlacementTarget.PointToScreen(new Point(mPlacementTarget.ActualWidth, mPlacementTarget.ActualHeight));
            Matrix fromDevice = PresentationSource.FromVisual(mPlacementTarget).CompositionTarget.TransformFromDevice;
            topLeft = fromDevice.Transform(topLeft);
            bottomRight = fromDevice.Transform(bottomRight);

            Left = topLeft.X;
            Top = topLeft.Y;
            Width = Math.Max(0, bottomRight.X - topLeft.X);
            Height = Math.Max(0, bottomRight.Y - topLeft.Y);
        }

        private void PlacementTargetOnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
                ShowOverPlacementTarget();
            else
                Hide();
        }

        private void ShowOverPlacementTarget()
        {
            if (s_overlays.ContainsKey(mPlacementTarget) && s_overlays[mPlacementTarget] != this) return;
            Window owner = GetWindow(mPlacementTarget);
            if (owner == null) return;
            if (Owner == null)
            {
                Owner = owner;
                owner.LocationChanged += (sender, args) => OnSizeLocationChanged();
            }
            if (!mNavigated) Navigate(mUrl);
            Show();
            OnSizeLocationChanged();
        }

        private void Navigate(string url)
        {
            mUrl = url;
            mNavigated = true;
            try
            {
                mWebBrowser.Navigate(new Uri(url));
            }
            catch (Exception ex)
            {
                G.log(ex);
            }
        }

        /// <summary>A changed address in the form loads its map and forgets the position chosen before.</summary>
        private void TimerOnTick(object sender, EventArgs e)
        {
            OnSizeLocationChanged();
            var streetview = TabGoogleStreetview.Instance;
            if (streetview == null || streetview.WebBrowserOverlay != this || streetview.UrlForMap == null) return;
            if (streetview.UrlForMap == mUrl) return;
            LinkToMapLocation = null;
            Navigate(streetview.UrlForMap);
        }

        /// <summary>What the page's script reaches as window.external.</summary>
        [ComVisible(true)]
        public class ScriptingBridge
        {
            private readonly WebBrowserOverlay mOverlay;

            public ScriptingBridge(WebBrowserOverlay overlay)
            {
                mOverlay = overlay;
            }

            public void SetLinkToMapLocation(string link)
            {
                mOverlay.LinkToMapLocation = string.IsNullOrWhiteSpace(link) ? null : link;
                System.Windows.Input.CommandManager.InvalidateRequerySuggested();
            }
        }
    }
}
