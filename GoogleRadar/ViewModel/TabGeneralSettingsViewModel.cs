/*
 * Binds the general settings tab to GoogleRadarSettings: each property reads and writes the stored
 * setting directly and raises PropertyChanged only on a real change. StartAtLogon also writes the
 * autostart entry and keeps the setting in line with whether that write succeeded. A one-second
 * timer reloads the settings while the config window is not visible.
 */
using System;
using System.ComponentModel;
using System.Windows;

using AbSettings;
using AntiBrowserSpyLibrary.Utils;
using GoogleRadar.Helper;
using Timer = System.Windows.Forms.Timer;

namespace GoogleRadar.ViewModel {
    public class TabGeneralSettingsViewModel : ViewModelBase {

        // --------------------------------------------------------------------------- General-Settings

        public bool ShowTracesFound {
            get {
                return GoogleRadarSettings.ShowTracesFound;
            }
            set {
                if (GoogleRadarSettings.ShowTracesFound == value)
                    return;

                GoogleRadarSettings.ShowTracesFound = value;
                OnPropertyChanged("ShowTracesFound");
            }
        }


        public bool ShowTracesDeleted {
            get {
                return GoogleRadarSettings.ShowTracesDeleted;
            }
            set {
                if (GoogleRadarSettings.ShowTracesDeleted == value)
                    return;

                GoogleRadarSettings.ShowTracesDeleted = value;
                OnPropertyChanged("ShowTracesDeleted");
            }
        }

        public bool StartAtLogon {
            get {
                return GoogleRadarSettings.StartAtLogon;
            }
            set {
                if (GoogleRadarSettings.StartAtLogon == value)
                    return;

                // On a failed write SetAutoStart returns the old value, so the setting stays
                // unchanged and the notification makes the checkbox re-read it. Example: ticking
                // true when the registry call throws stores false.
                GoogleRadarSettings.StartAtLogon = SetAutoStart(value);
                OnPropertyChanged("StartAtLogon");
            }
        }

        public TabGeneralSettingsViewModel() {
            if (HelpProvider.IsDesign)
                return;

            Timer refreshSettingsTimer = new Timer();
            refreshSettingsTimer.Interval = 1000;
            refreshSettingsTimer.Tick += refreshSettingsTimer_Tick;
            refreshSettingsTimer.Start();
        }

        #region other functions

        /// <summary>
        /// Needs ConfigWindow.Instance to be set by the time of the first tick, one second after
        /// construction.
        /// </summary>
        private static void refreshSettingsTimer_Tick(object sender, EventArgs e) {
            if (GoogleRadar.View.ConfigWindow.Instance.Visibility != Visibility.Visible)
                GoogleRadarSettings.LoadSettings();
        }

        /// <summary>
        /// Returns the autostart state now in effect: status when SetStartupXP returns normally,
        /// !status when it throws. Both catch branches do the same thing.
        /// </summary>
        private static bool SetAutoStart(bool status) {
            bool exceptionThrown = false;
            try {
                AutostartHelper.SetStartupXP("GoogleRadar", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GoogleRadar.exe"), status, "", Microsoft.Win32.RegistryHive.CurrentUser);
            } catch (Win32Exception ex) {
                exceptionThrown = true;
                G.log(ex);
            } catch (Exception ex) {
                exceptionThrown = true;
                G.log(ex);
            }

            if (!exceptionThrown)
                return status;

            return !status;
        }

        #endregion
    }
}
