/*
 * Purchase window. The constructor fills in the year and the localized titles, then publishes the
 * window as the static Instance. Callers then set the price and either hide the trial progress bar
 * or show the remaining trial days. The buy button opens the shop link, dragging the header moves
 * the window, and clicking the close text closes it.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using AbSettings;

namespace GoogleClean.View
{
    /// <summary>
    /// Interaction logic for BuyFormViewer.xaml
    /// </summary>
    public partial class BuyFormViewer : Window
    {
        /// <summary>
        /// Upper bound of the accepted remaining-day count. A value outside 1 to 30 is treated as
        /// an expired trial.
        /// </summary>
        private const int TestLengthInDays = 30;

        public static BuyFormViewer Instance { get; set; }

        public BuyFormViewer()
        {
            InitializeComponent();
            Year.Text = Properties.Settings.Default.Year;
            if (string.IsNullOrWhiteSpace(Year.Text))
            {
                // A blank Year setting stops construction here, so the window can't exist without
                // it.
                throw new Exception("Year must be defined");
            }

            // Assigned only after the year check passes, so a constructor that throws never
            // becomes Instance.
            Instance = this;
            InitWindowDragging();

            var app = G.S.AppName;

            BoxShotTitle.Text = G.Language.GetEntry("BuyNow", app);
            BuyTitle.Text = G.Language.GetEntry("BuyTitle", app);
        }

        public void SetPrize(string prize, string normalPrize = "14,90 €")
        {
            // Only prize is placed into the localized BuyYesButton text.
            BuyButton.Content = G.Language.GetEntry("BuyYesButton", prize);
        }

        public void HideProgressBar()
        {
            ProgressBar.Visibility = Visibility.Hidden;
            RemainingDays.Text = "";
        }

        public void SetRemainingDays(int remainingDays)
        {
            // For example, 12 shows BuyDaysLeft with "12" and sets the bar to 12. A value of 0, -3
            // or 31 shows Sorry30daysUp and empties the bar.
            if (remainingDays <= 0 || remainingDays > TestLengthInDays)
            {
                RemainingDays.Text = G.Language.GetEntry("Sorry30daysUp");
                ProgressBar.Value = 0;
                return;
            }

            // Invariant culture makes the day number format the same under any user locale.
            RemainingDays.Text = G.Language.GetEntry("BuyDaysLeft", remainingDays.ToString(CultureInfo.InvariantCulture));
            ProgressBar.Value = remainingDays;
        }

        /// <summary>Opens the shop page of the current language (settings BuyLink_en, BuyLink_de).</summary>
        private void BuyButton_Click(object sender, RoutedEventArgs e)
        {
            // Failures from looking up or opening the link are logged and not rethrown, so a click
            // can't crash the window.
            try
            {
                AbCommons.Internet.InternetTools.OpenURL(C.L.GetBuyLink());
            }
            catch (Exception ex)
            {
                G.log(ex);
            }
        }

        #region Close Button and move Window

        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Close();
        }

        private void InitWindowDragging()
        {
            // DragMove needs the left button held down; hooking MouseLeftButtonDown guarantees
            // that.
            Header.MouseLeftButtonDown += (sender, e) => DragMove();
        }

        #endregion
    }
}
