/*
 * Code-behind for a multi-step form tab that gathers prename, name and email, then an address,
 * then roof, stock and facade values, and shows a map in a browser overlay. Each field's GotFocus
 * handler sets its flag and pushes the field's text through its binding. Once every field of a
 * step has been focused, that step's Next button is enabled. ShowFormTab runs the overlay's timer
 * only while form tab 1 is shown, and ValidateMapInput turns the address fields into UrlForMap.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Xceed.Wpf.Toolkit;

namespace GoogleClean.Controls.Tab
{
    public partial class TabGoogleStreetview : UserControl
    {
        /// <summary>
        /// Set before InitializeComponent, so code that runs while the XAML loads already sees this
        /// instance.
        /// </summary>
        public static TabGoogleStreetview Instance;

        /*** Validation Flags ***/
        public bool PrenameClicked;
        public bool NameClicked;
        public bool EmailClicked;
        public bool StreetClicked;
        public bool StreetNoClicked;
        public bool PlzClicked;
        public bool CityClicked;
        public bool RoofClicked;
        public bool StockClicked;
        public bool FacadeClicked;

        /// <summary>
        /// Null when the last ValidateMapInput found an address field in error. Otherwise it holds
        /// MapUrl with the escaped street and city filled in.
        /// </summary>
        public string UrlForMap;

        /// <summary>
        /// The template is built once at type initialization; ValidateMapInput fills in its two
        /// bracketed placeholders.
        /// </summary>
        private static readonly string MapUrl = C.S.StreetviewMapUrl + "?street=[[STREET]]&city=[[CITY]]";

        /// <summary>
        /// Created after InitializeComponent, because it needs WebBrowserPlacementTarget from the
        /// XAML.
        /// </summary>
        public readonly WebBrowserOverlay WebBrowserOverlay;
        
        public TabGoogleStreetview()
        {
            Instance = this;
            InitializeComponent();

            WebBrowserOverlay = new WebBrowserOverlay(WebBrowserPlacementTarget, C.S.StreetviewMapUrl);
        }

        public void ShowTab(int pos)
        {
            TabControl.SelectedIndex = pos;
        }

        public void ShowFormTab(int pos)
        {
            FormTabControl.SelectedIndex = pos;
            // The overlay's timer runs only while form tab 1 is selected and is stopped for every
            // other index.
            if (pos == 1)
            {
                WebBrowserOverlay.Timer.Start();
                // Posted at Loaded priority, so the overlay is sized and placed after the newly
                // selected tab has been laid out.
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Loaded, new Action(() => WebBrowserOverlay.OnSizeLocationChanged()));
            }
            else
            {
                WebBrowserOverlay.Timer.Stop();
            }

        }


        private void QuestionPopup1_OnMouseEnter(object sender, MouseEventArgs e)
        {
            AnswerPopup1.Visibility = Visibility.Visible;
        }

        private void QuestionPopup1_OnMouseLeave(object sender, MouseEventArgs e)
        {
            AnswerPopup1.Visibility = Visibility.Collapsed;
        }


        private void QuestionPopup2_OnMouseEnter(object sender, MouseEventArgs e)
        {
            // The browser overlay is hidden while this answer is shown. On leave it is set visible
            // again, whatever its state was before.
            AnswerPopup2.Visibility = Visibility.Visible;
            WebBrowserOverlay.Visibility = Visibility.Collapsed;
        }

        private void QuestionPopup2_OnMouseLeave(object sender, MouseEventArgs e)
        {
            AnswerPopup2.Visibility = Visibility.Collapsed;
            WebBrowserOverlay.Visibility = Visibility.Visible;
        }


        private void QuestionPopup3_OnMouseEnter(object sender, MouseEventArgs e)
        {
            AnswerPopup3.Visibility = Visibility.Visible;
        }

        private void QuestionPopup3_OnMouseLeave(object sender, MouseEventArgs e)
        {
            AnswerPopup3.Visibility = Visibility.Collapsed;
        }

        private void tb_email_GotFocus(object sender, RoutedEventArgs e)
        {
            // Flags turn true on a field's first focus and are never reset here, so whichever of
            // the three fields is focused last enables Next2nd. For example, if prename and name
            // were focused first, focusing email sees both flags set and enables it.
            EmailClicked = true;
            // The cast requires this handler to be attached to a WatermarkTextBox; any other
            // sender throws InvalidCastException.
            var txtBox = (WatermarkTextBox) sender;
            // Pushing the text to the source runs the binding's validation, so an untouched field
            // can show its error on focus; ?. skips fields without a Text binding.
            txtBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

            if (PrenameClicked && NameClicked)
            {
                this.Next2nd.IsEnabled = true;
            }
        }

        private void tb_name_GotFocus(object sender, RoutedEventArgs e)
        {
            NameClicked = true;
            var txtBox = (WatermarkTextBox)sender;
            txtBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

            if (PrenameClicked && EmailClicked)
            {
                Next2nd.IsEnabled = true;
            }
        }

        private void tb_prename_GotFocus(object sender, RoutedEventArgs e)
        {
            PrenameClicked = true;
            var txtBox = (WatermarkTextBox) sender;
            txtBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

            if (NameClicked && EmailClicked)
            {
                Next2nd.IsEnabled = true;
            }
        }

        /***
         *** TAB2 input 
         ***/

        private void tb_street_GotFocus(object sender, RoutedEventArgs e)
        {
            StreetClicked = true;
            var txtBox = (WatermarkTextBox)sender;
            txtBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

            // Next3rd needs all four address fields to have been focused, and each of the four
            // handlers repeats this check.
            if (StreetNoClicked && PlzClicked && CityClicked)
            {
                this.Next3rd.IsEnabled = true;
            }
        }

        private void tb_streetno_GotFocus(object sender, RoutedEventArgs e)
        {
            StreetNoClicked = true;
            var txtBox = (WatermarkTextBox)sender;
            txtBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
            
            if (StreetClicked && PlzClicked && CityClicked)
            {
                Next3rd.IsEnabled = true;
            }
        }

        private void tb_plz_GotFocus(object sender, RoutedEventArgs e)
        {
            PlzClicked = true;
            var txtBox = (WatermarkTextBox)sender;
            txtBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

            if (StreetNoClicked && StreetClicked && CityClicked)
            {
                Next3rd.IsEnabled = true;
            }
        }


        private void tb_city_GotFocus(object sender, RoutedEventArgs e)
        {
            CityClicked = true;
            var txtBox = (WatermarkTextBox)sender;
            txtBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
            
            if (StreetNoClicked && PlzClicked && StreetClicked)
            {
                Next3rd.IsEnabled = true;
            }
        }

        /***
         *** TAB3 input 
         ***/
        
        private void tb_roof_GotFocus(object sender, RoutedEventArgs e)
        {
            RoofClicked = true;
            var txtBox = (WatermarkTextBox)sender;
            txtBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

            // Next4th needs roof, stock and facade to have been focused, in any order.
            if (StockClicked && FacadeClicked)
            {
                Next4th.IsEnabled = true;
            }
        }

        private void tb_stock_GotFocus(object sender, RoutedEventArgs e)
        {
            StockClicked = true;
            var txtBox = (WatermarkTextBox)sender;
            txtBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
            if (RoofClicked && FacadeClicked)
            {
                Next4th.IsEnabled = true;
            }
        }

        private void tb_facade_GotFocus(object sender, RoutedEventArgs e)
        {
            FacadeClicked = true;
            var txtBox = (WatermarkTextBox)sender;
            txtBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

            if (RoofClicked && StockClicked)
            {
                Next4th.IsEnabled = true;
            }
        }

        private void ValidateMapInput(object sender, RoutedEventArgs e)
        {
            // All four boxes must be free of WPF validation errors, as they stand after their last
            // source update.
            var valid = !Validation.GetHasError(tb_street) && !Validation.GetHasError(tb_streetno) && !Validation.GetHasError(tb_plz) && !Validation.GetHasError(tb_city);
            if (valid)
            {
                // For example, street "Main St", number "5", plz "12345" and city "Town" give
                // "Main%20St%205" and "12345%20Town" after escaping.
                var street = tb_street.Text.Trim() + " " + tb_streetno.Text.Trim();
                var city = tb_plz.Text.Trim() + " " + tb_city.Text.Trim();
                UrlForMap = MapUrl;
                UrlForMap = UrlForMap.Replace("[[STREET]]", Uri.EscapeDataString(street));
                UrlForMap = UrlForMap.Replace("[[CITY]]", Uri.EscapeDataString(city));
            }
            else
            {
                // Any field in error clears the URL, so a URL from earlier valid input is not
                // kept.
                UrlForMap = null;
            }
        }
    }
}
