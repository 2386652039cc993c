/*
 * Toggles the global Google Analytics opt-out setting from its tab. The command reads the current
 * value and asks for confirmation in a modal dialog. Only a true result queues the change on a
 * thread pool worker. The worker shows the progress overlay and writes the inverted value. It then
 * mirrors the outcome into GASetting and, through the dispatcher, onto the tab's toggle button. On
 * failure it logs and shows a message dialog on the UI thread.
 */
using System.Threading;
using System.Windows;
using System.Windows.Input;
using AbSettings;
using AntiBrowserSpyLibrary;
using AntiBrowserSpyLibrary.Entities;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Setting;
using AntiBrowserSpyLibrary.Setting.Global;
using AntiBrowserSpyLibrary.Utils;
using GoogleClean.Controls;
using GoogleClean.Controls.Tab;

namespace GoogleClean.ViewModel
{
    public class TabGoogleAnalyticsViewModel : ViewModelBase
    {
        public ICommand ToggleGoogleAnalyticsButton { get; set; }

        /// <summary>
        /// Shared global setting object; the worker updates its CurrentValue after each write
        /// attempt.
        /// </summary>
        public GlobalSetting GASetting { get; set; }

        
        public TabGoogleAnalyticsViewModel()
        {
            // do not run in design mode
            if (HelpProvider.IsDesign) return;
            
            this.ToggleGoogleAnalyticsButton = new RelayCommand(this.ToggleGoogleAnalytics);
            this.GASetting = GlobalSettings.GoogleAnalytics;
        }

        private void ToggleGoogleAnalytics(object obj)
        {
            var oldValue = SettingManager.CheckSetting(BrowserType.Abstract, SettingType.GlobalGaDisabled);
            var result = false;

            var dialog = new GoogleAnalyticsDialog();
            var dialogResult = dialog.ShowDialog();
            // ShowDialog returns a nullable bool, so a null or false result cancels the toggle and
            // leaves the setting untouched.
            var proceed = (dialogResult.HasValue && dialogResult.Value);
            if (!proceed) return;

            // result is captured by this closure, so the worker and the UI-thread line after
            // queueing share one variable.
            ThreadPool.QueueUserWorkItem(delegate
                {
                    TabGoogleAnalytics.Instance.ShowProgressOverlay(true, "Progress_Title_PerformAction");
                    // Writes the opposite of the value read before the dialog; result is true only
                    // if the write succeeded.
                    result = SettingManager.SetSetting(BrowserType.Abstract, SettingType.GlobalGaDisabled, !oldValue, false);
                    // On success the stored value becomes !oldValue, otherwise it stays oldValue;
                    // e.g. oldValue true with a failed write keeps true.
                    GASetting.CurrentValue = result ? !oldValue : oldValue;
                    // The button belongs to the UI thread, so the worker queues the update through
                    // the dispatcher instead of setting it here.
                    Application.Current.Dispatcher.BeginInvoke(new App.Invoker(() => TabGoogleAnalytics.Instance.gaButton.IsChecked = result ? !oldValue : oldValue));
                    TabGoogleAnalytics.Instance.ShowProgressOverlay(false, "Progress_Title_PerformAction");
                    if (!result)
                    {
                        // The failure dialog is created and shown on the UI thread because the
                        // worker cannot own a window.
                        Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new App.Invoker(
                            () =>
                                {
                                    var messageDialog = new StandardDialog();
                                    messageDialog.SetTitle(AbSettings.G.Language.GetEntry("GA_PopupTitle"));
                                    messageDialog.SetMessage(AbSettings.G.Language.GetEntry("GA_PopupDescription"));
                                    AbSettings.G.log("Google Analytics konnte nicht umgeschaltet werden.");
                                    messageDialog.ShowDialog();
                                }));
                    }
                });

            // This line runs right after queueing, before the worker sets result, so the button
            // shows the old value until the worker sets the new one.
            TabGoogleAnalytics.Instance.gaButton.IsChecked = result ? !oldValue : oldValue;
        }
    }
}
