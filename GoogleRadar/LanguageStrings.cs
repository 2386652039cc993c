/*
 * Holds every user-visible text of the program as a string property, each annotated with a German
 * and a default English value, and keeps one shared object whose properties
 * LanguageFactory.FillInstance refills for the current language. The Instance getter creates that
 * object on first use through ResetInstance. The constructor fills the properties, stores the
 * object in mInstance and subscribes to G.CurrentLanguageChanged. On each language change the
 * subscribed handlers refill the properties, and the constructor's handler then raises
 * PropertyChanged for every name in mProperties so bound views reread them. The Is... helpers
 * compare the lowercased LanguageCultureName of G.Language with a two-letter code.
 */
using System;
using System.Reflection;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using GoogleRadar.Properties;
using AbSettings;

namespace GoogleRadar
{
    public class LanguageStrings : INotifyPropertyChanged
    {
        /// <summary>
        /// Passed with the type to every FillInstance call here, so all fills of this class use the
        /// same prefix.
        /// </summary>
        public const string Prefix = "GoogleRadar.";

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shared object, assigned both by the constructor, which stores itself, and by
        /// ResetInstance, which then stores the same newly built object again.
        /// </summary>
        private static LanguageStrings mInstance;

        public static LanguageStrings Instance
        {
            get
            {
                // Only a read that finds mInstance null builds the object and adds the handler
                // below; later reads return the stored object without adding further
                // subscriptions.
                if (LanguageStrings.mInstance == null)
                {
                    LanguageStrings.ResetInstance();
                    // This handler refills whichever object mInstance holds when the event fires
                    // but raises no PropertyChanged; the constructor's handler, subscribed earlier
                    // for the same object, has already refilled and notified it.
                    G.CurrentLanguageChanged += (sender, e) =>
                    {
                        LanguageFactory.FillInstance(typeof(LanguageStrings), LanguageStrings.mInstance, Prefix);
                    };
                }
                return LanguageStrings.mInstance;
            }
            private set
            {
                LanguageStrings.mInstance = value;
            }
        }

        /// <summary>
        /// Names of the public instance properties, read by reflection once per object;
        /// BindingFlags.Instance leaves out the static Instance, so the list holds exactly the
        /// string properties below. Field initializers run before the constructor body, so the list
        /// is ready before any notification uses it.
        /// </summary>
        public string[] mProperties = typeof(LanguageStrings).GetProperties(BindingFlags.Instance | BindingFlags.Public).Select(item => item.Name).ToArray();



        /// <summary>
        /// Creates a new LanguageStrings object which implements getter and setter for all internationalized strings
        /// </summary>
        public LanguageStrings()
        {
            // Filling before mInstance is assigned means the shared object already holds text when
            // Instance returns it.
            LanguageFactory.FillInstance(typeof(LanguageStrings), this, Prefix);
            mInstance = this;
            // The lambda captures this, so it refills and notifies this object on every later
            // language change, even if mInstance has since been replaced.
            G.CurrentLanguageChanged += new EventHandler((sender, e) =>
            {
                LanguageFactory.FillInstance(typeof(LanguageStrings), this, Prefix);
                NotifyAllPropertyChanged();
            });
        }

        static void ResetInstance()
        {
            // The constructor has already filled the object and set mInstance to it; this
            // assignment stores that same object.
            mInstance = new LanguageStrings();
            // A second fill and a notification of all properties follow the constructor's fill; a
            // freshly built object has no PropertyChanged subscribers yet, so these notifications
            // reach nobody.
            LanguageFactory.FillInstance(typeof(LanguageStrings), mInstance, Prefix);
            mInstance.NotifyAllPropertyChanged();
        }

        private void NotifyPropertyChanged(string info)
        {
            // With no subscribers the event field is null, so nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
        }

        private void NotifyAllPropertyChanged()
        {
            // Raises one PropertyChanged per name, in the order reflection returned them, so every
            // binding to any of these texts rereads its value.
            foreach (var property in mProperties)
                NotifyPropertyChanged(property);
        }

        /// <summary>
        /// Returns true if active language is English
        /// </summary>
        /// <returns></returns>
        public bool IsEnglish()
        {
            // Both helpers return false when GetLanguageShortLettersLowercase gives null. The
            // match is exact: a culture name "DE" becomes "de" and makes IsGerman true, while
            // "de-DE" becomes "de-de" and does not.
            return !string.IsNullOrEmpty(GetLanguageShortLettersLowercase()) && GetLanguageShortLettersLowercase() == "en";
        }

        /// <summary>
        /// Returns true if active language is German
        /// </summary>
        /// <returns></returns>
        public bool IsGerman()
        {
            return !string.IsNullOrEmpty(GetLanguageShortLettersLowercase()) && GetLanguageShortLettersLowercase() == "de";
        }

        /// <summary>
        /// Returns true if active language is German
        /// </summary>
        /// <returns></returns>
        public static bool IsGermanStatic()
        {
            // Goes through Instance, so calling it first creates and fills the shared object and
            // subscribes its handlers.
            return !string.IsNullOrEmpty(LanguageStrings.Instance.GetLanguageShortLettersLowercase()) && LanguageStrings.Instance.GetLanguageShortLettersLowercase() == "de";
        }

        /// <summary>
        /// Get the name of current language (e.g. en, de)
        /// </summary>
        /// <returns></returns>
        public string GetLanguageShortLettersLowercase()
        {
            // Returns null, rather than throwing, when G.Language or its LanguageCultureName is
            // null; the Is... helpers treat that as no match.
            if (G.Language == null || G.Language.LanguageCultureName == null) return null;

            return G.Language.LanguageCultureName.ToLower();
        }

        /// <summary>
        /// Each property below gets its text from FillInstance; the German and DefaultValue
        /// attributes carry the German and English text for it, and its name is what
        /// NotifyAllPropertyChanged reports.
        /// </summary>
        [German("Nein")]
        [DefaultValue("No")]
        public string MsgBox_No { get; set; }

        [German("Ok")]
        [DefaultValue("Ok")]
        public string MsgBox_OK { get; set; }

        [German("Einstellungen")]
        [DefaultValue("Settings")]
        public string MainWindow_Settings { get; set; }

        [German("Übersicht")]
        [DefaultValue("Overview")]
        public string MainWindow_Overview { get; set; }

        [German("Schließen")]
        [DefaultValue("Close")]
        public string MainWindow_Close { get; set; }

        [German("Automatischer Start")]
        [DefaultValue("Automatic Start")]
        public string Settings_AutoStartTitle { get; set; }

        [German("GoogleRadar beim Windows-Start automatisch aktivieren")]
        [DefaultValue("Activate GoogleRadar automatically after Windows start")]
        public string Settings_AutoStartDescription { get; set; }

        /// <summary>
        /// The {0} placeholder appears twice in both languages, so a single format argument fills
        /// both places.
        /// </summary>
        [German("Die Anwendung {0} läuft noch. Wollen Sie diese beenden und {0} erneut öffnen?")]
        [DefaultValue("The application {0} is running. Do you want to terminate it and open {0} again?")]
        public string IsRunning { get; set; }

        [German("GoogleRadar")]
        [DefaultValue("GoogleRadar")]
        public string GoogleRadar { get; set; }

        [German("Browser")]
        [DefaultValue("Browser")]
        public string BrowserContainerTitle { get; set; }

        [German("Aktionen")]
        [DefaultValue("Actions")]
        public string ActionContainerTitle { get; set; }

        [German("Nicht installiert")]
        [DefaultValue("Not installed")]
        public string BrowserNotInstalled { get; set; }

        [German("Nicht aktiv")]
        [DefaultValue("Not running")]
        public string BrowserNotActive { get; set; }

        [German("Momentan aktiv")]
        [DefaultValue("Now running")]
        public string BrowserActive { get; set; }

        [German("wurde gestartet.")]
        [DefaultValue("is running.")]
        public string BrowserIsActive { get; set; }

        [German("wurde geschlossen.")]
        [DefaultValue("has been closed.")]
        public string BrowserWasClosed { get; set; }

        [German("wurde anonymisiert.")]
        [DefaultValue("has been anonymized.")]
        public string BrowserIsAnonymized { get; set; }

        [German("Browser-Tarnkappe anzeigen")]
        [DefaultValue("Show StealthBrowser")]
        public string TrayIconShowBrowserMask { get; set; }

        [German("GoogleClean starten")]
        [DefaultValue("Start GoogleClean")]
        public string TrayIconStartGoogleClean { get; set; }

        [German("GoogleRadar anzeigen")]
        [DefaultValue("Show GoogleRadar")]
        public string TrayIconShow { get; set; }

        [German("GoogleRadar beenden")]
        [DefaultValue("Close GoogleRadar")]
        public string TrayIconClose { get; set; }

        [German("GoogleRadar Einstellungen")]
        [DefaultValue("GoogleRadar Settings")]
        public string GoogleRadarSettings { get; set; }

        [German("GoogleRadar - Aktiv")]
        [DefaultValue("GoogleRadar - Active")]
        public string GoogleRadarActive { get; set; }

        [German("GoogleRadar - Google-Spuren gefunden")]
        [DefaultValue("GoogleRadar - Google Traces found")]
        public string GoogleRadarWarning { get; set; }

        [German("GoogleRadar - Spuren werden gelöscht")]
        [DefaultValue("GoogleRadar - Deleting Traces")]
        public string GoogleRadarWorking { get; set; }

        [German("Google-Spuren gefunden")]
        [DefaultValue("Found Google Traces")]
        public string GoogleRadarDialogTracesFoundTitle { get; set; }

        [German("GoogleRadar hat Google-Spuren gefunden")]
        [DefaultValue("GoogleRadar found Google Traces")]
        public string GoogleRadarDialogTracesFoundTitle2 { get; set; }

        [German("GoogleRadar hat Daten von Google auf Ihrem Computer gefunden. Sie können diese Daten jetzt löschen.")]
        [DefaultValue("GoogleRadar found Google data files on your system. You may delete this data now.")]
        public string GoogleRadarDialogTracesFoundDesc { get; set; }

        [German("Google-Spuren löschen")]
        [DefaultValue("Delete Google Traces")]
        public string GoogleRadarDialogTracesFoundDeleteButton { get; set; }

        [German("Nichts löschen")]
        [DefaultValue("Don't delete anything")]
        public string GoogleRadarDialogTracesFoundCancelButton { get; set; }

        [German("Immer die oben gewählte Aktion ausführen")]
        [DefaultValue("Always perform the selected action")]
        public string GoogleRadarDialogTracesFoundCBDesc { get; set; }

        [German("Löschen beendet")]
        [DefaultValue("Clean finished")]
        public string GoogleRadarDialogTracesDeletedTitle { get; set; }

        [German("Das Löschen der Google-Spuren ist beendet")]
        [DefaultValue("Google Radar finished cleaning Google Traces")]
        public string GoogleRadarDialogTracesDeletedTitle2 { get; set; }

        [German("Google-Spuren wurden auf Ihrem Computer gefunden. GoogleRadar hat diese Spuren gelöscht.")]
        [DefaultValue("Google Traces were found on your computer. GoogleRadar finished cleaning this traces.")]
        public string GoogleRadarDialogTracesDeletedDesc { get; set; }

        [German("Diese Meldung nicht mehr anzeigen")]
        [DefaultValue("Don't shot this message again")]
        public string GoogleRadarDialogTracesDeletedCBDesc { get; set; }

        [German("Ändern Sie die Einstellungen von GoogleRadar, indem Sie die Kontrollkästchen an- oder ausschalten.")]
        [DefaultValue("Change the settings of GoogleRadar by clicking on the checkboxes.")]
        public string GoogleRadarDialogSettingsDesc { get; set; }

        [German("Meldungen")]
        [DefaultValue("Notifications")]
        public string GoogleRadarDialogSettingsNotifications { get; set; }

        [German("Nachfragen, ob Google-Spuren gelöscht werden sollen")]
        [DefaultValue("Ask if cleanup should be performed")]
        public string GoogleRadarDialogSettingsNotificationsCB1 { get; set; }

        [German("Meldung anzeigen, wenn Spuren gelöscht wurden")]
        [DefaultValue("Notify whenever cleanup is finished")]
        public string GoogleRadarDialogSettingsNotificationsCB2 { get; set; }

        [German("Programmstart")]
        [DefaultValue("Startup")]
        public string GoogleRadarDialogSettingsStart { get; set; }

        [German("GoogleRadar beim Systemstart ausführen")]
        [DefaultValue("Start GoogleRadar at system start")]
        public string GoogleRadarDialogSettingsStartCB { get; set; }

        [German("Browser-Tarnkappe")]
        [DefaultValue("StealthBrowser")]
        public string BrowserMask { get; set; }
    }
}
