/*
 * Serves the general settings tab by exposing the interface language, the automatic-update flag, a
 * sync-warning flag and the version text, each read from and written to global state in G. It also
 * wires buttons that start an external editor, the update check, the log folder, a settings reset
 * and a wizard. The constructor builds one LanguageViewModel per language that G reports and then
 * creates the commands; in design mode both steps are skipped, leaving the list and commands null.
 * Setters write to G first and then raise change notification so bound controls re-read the value.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Input;

using AbCommons.Internet;

using AbFlexTrans;

using AbSettings;

using AntiBrowserSpyLibrary;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;

using GoogleClean.Controls;
using GoogleClean.Controls.Tab;

namespace GoogleClean.ViewModel
{
    public class TabGeneralSettingsViewModel : ViewModelBase
    {
        #region members

        /// <summary>
        /// One wrapper per available language, filled once in the constructor; Selected searches
        /// it.
        /// </summary>
        private readonly List<LanguageViewModel> mLanguages;

        #endregion

        #region public methods

        public ICommand StartLanguageEditorButton { get; set; }
        public ICommand CheckForUpdatesButton { get; set; }
        public ICommand OpenLogFilesFolderButton { get; set; }
        public ICommand ResetPreferencesButton { get; set; }
        public ICommand SettingsWizardButton { get; set; }
        public ICommand ToggleGCPSButton { get; set; }

        public List<LanguageViewModel> Languages { get { return mLanguages; } }

        public LanguageViewModel Selected
        {
            get
            {
                // Linear search for the wrapper whose LanguageId equals the current G.Language;
                // returns null when no wrapper matches.
                foreach (LanguageViewModel language in mLanguages)
                {
                    if (language.LanguageInfo.LanguageId == G.Language.LanguageId)
                    {
                        return language;
                    }
                }
                return null;
            } set
            {
                // Only the LanguageInfo is stored globally; the getter finds the wrapper again
                // later by its id.
                G.Language = value.LanguageInfo;
                OnPropertyChanged("Selected");
            }
        }

        public Boolean AutomaticUpdatesEnabled
        {
            get { return G.AutomaticUpdatesEnabled; }
            set
            {
                G.AutomaticUpdatesEnabled = value;
                OnPropertyChanged("AutomaticUpdatesEnabled");
            }
        }

        public String Version
        {
            // Combines two settings values, so Year Y and AppVersion V give "Y (V)".
            get { return String.Format("{0} ({1})", G.S.Year, G.S.AppVersion); }
        }

        public ObservableCollection<LanguageInfo> LanguageList { get; private set; }

        public Boolean ShowGoogleChromePreferencesSyncWarning
        {
            get
            {
                // Read from the settings store under this key, with true used when no entry exists
                // yet.
                return G.Sk.GetValue("ShowGoogleChromePreferencesSyncWarning", true);
            }
            set
            {
                G.Sk.SetEntry("ShowGoogleChromePreferencesSyncWarning", value);
                OnPropertyChanged("ShowGoogleChromePreferencesSyncWarning");
            }
        }

        public TabGeneralSettingsViewModel()
        {
            if (HelpProvider.IsDesign)
                return;

            mLanguages = new List<LanguageViewModel>();

            foreach (LanguageInfo language in G.GetLanguages())
            {
                mLanguages.Add(new LanguageViewModel(language));
            }

            InitCommands();
        }

        private void InitCommands()
        {
            StartLanguageEditorButton = new RelayCommand(StartLanguageEditor);
            CheckForUpdatesButton = new RelayCommand(CheckForUpdates);
            OpenLogFilesFolderButton = new RelayCommand(OpenLogFilesFolder);
            ResetPreferencesButton = new RelayCommand(ResetPreferences);
            SettingsWizardButton = new RelayCommand(SettingsWizard);
            ToggleGCPSButton = new RelayCommand(ToggleGCPS);
        }

        private static void StartLanguageEditor(object obj)
        {
            // The editor is looked for beside the running executable; GetDirectoryName yields null
            // for a root path, which leads to the log message below.
            var path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            if (path != null)
            {
                var exeFile = Path.Combine(path, "AbFlexTransEditor.exe");
                try
                {
                    if (File.Exists(exeFile))
                        Process.Start(exeFile, "default");
                }
                catch (System.ComponentModel.Win32Exception e)
                {
                    // Native error code 1223 is swallowed silently; every other Win32 failure from
                    // starting the process propagates to the caller.
                    if (e.NativeErrorCode != 1223)
                    {
                        throw;
                    }
                }
            }
            else
                G.log("LanguageEditor could not be started.");
        }

        private static void CheckForUpdates(object obj)
        {
            App.CheckForUpdates(false);
        }

        private static void OpenLogFilesFolder(object obj)
        {
            // Builds a path under the per-user roaming application data folder with a vendor
            // folder and the app name; the folder opens only if it exists, otherwise the command
            // does nothing.
            var logPath = String.Format(@"{0}\Abelssoft\{1}\", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), G.S.AppName);
            if (Directory.Exists(logPath))
                Process.Start(logPath, "");
        }

        private static void ResetPreferences(object obj)
        {
            SuggestionManager.ApplyDefaultSettings();
        }

        private static void SettingsWizard(object obj)
        {
            new SettingWizardDialog().ShowDialog();
        }

        private void ToggleGCPS(Object obj)
        {
            // Goes through the property rather than G.Sk, so the new value is both stored and
            // announced to bindings.
            ShowGoogleChromePreferencesSyncWarning = !ShowGoogleChromePreferencesSyncWarning;
        }

        #endregion
    }
}
