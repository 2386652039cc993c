/*
 * Keeps the program's interface texts as bindable properties and refreshes them whenever the
 * selected language changes. The constructor and the Instance getter both fill the properties
 * through LanguageFactory.FillInstance and then raise PropertyChanged once per name in
 * m_properties. Both also register a handler on G.CurrentLanguageChanged that repeats this
 * fill-then-notify pair later. Within this class the DefaultValue and German attributes are read
 * only by WriteLanguageFiles. It reloads each text entry, falls back to the English attribute text
 * for empty ones, and passes both attribute sets to writeAttributeValuesToLangFiles, which merges
 * them into default.lang and de.lang. The remaining helpers lowercase the culture name and build
 * settings property names from it for links and the manual.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using AbSettings;
using AbFlexTrans;
using AbSettingsKeeper;

namespace GoogleClean
{
    /// <summary>
    /// Bindable source for all interface texts. Each public string property is one entry in the
    /// translation files, keyed by its exact name. DefaultValue holds the built-in English text and
    /// German holds the built-in German text. The values are filled from the active language at
    /// construction and on every language change. PropertyChanged is then raised for every
    /// property, so XAML bindings update in place without rebuilding windows.
    /// </summary>
    public class Language : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged implementation

        /// <summary>
        /// This is raised only by allPropertyChanged, once per public property. The auto-properties
        /// below have plain setters, so assigning a single text from code does not update its
        /// bindings until the next language change or file write.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region -- Properties --

        /// <summary>
        /// This is read-only, so it is never loaded from or written to the translation files. It is
        /// still notified with the other properties on a language change.
        /// </summary>
        public string VersionInfo
        {
            // The value is fetched from C.VersionInfo on every read and is not stored here. A
            // PropertyChanged for VersionInfo therefore makes a binding fetch whatever
            // C.VersionInfo returns at that moment.
            get { return C.VersionInfo; }
        }
        #endregion



        #region -- Language Management


        /// <summary>
        /// Backing field of Instance. Every constructor call overwrites it, and the getter only
        /// creates a new object while it is still null.
        /// </summary>
        private static Language _instance;
        /// <summary>
        /// Shared access point, used by IsGermanStatic. A plain new Language() anywhere also
        /// changes what this returns, because the constructor writes the backing field.
        /// </summary>
        public static Language Instance
        {
            get
            {
                // The object is created on first access. Later reads return the same object until
                // another constructor call replaces it.
                if (_instance == null)
                {
                    // The constructor itself already stores the new object in _instance, so this
                    // assignment repeats it.
                    _instance = new Language();
                    // This handler reads the static field when the event fires, so it refills
                    // whichever object is the shared instance at that moment. The handler added in
                    // the constructor stays bound to the object that registered it. An object
                    // created through this getter therefore carries both registrations. On each
                    // language change it is filled and notified once per handler.
                    AbSettings.G.CurrentLanguageChanged += (sender, e) =>
                    {
                        // The fill must come before the notification. Reversed, bindings would
                        // re-read the old texts and then miss the new ones, because nothing else
                        // raises PropertyChanged on a language change.
                        LanguageFactory.FillInstance(typeof(Language), _instance, "");
                        // Every binding on the current shared object re-reads its property after
                        // this call. No single-property notification is raised on a language
                        // change.
                        _instance.allPropertyChanged();
                    };
                }
                // The field may hold an object made by a direct constructor call rather than by
                // this getter. In that case the getter adds no handler of its own, so that object
                // has only the handler from its constructor.
                return _instance;
            }
            // The setter is private, so code outside this class cannot replace the shared object
            // through this property.
            private set
            {
                // Assigning through the setter registers no language-change handler. Only the
                // constructor and the getter's creation branch register one.
                _instance = value;
            }
        }

        /// <summary>
        /// This exposes the language object itself, not a text. It is skipped when the files are
        /// written, but bindings on it are refreshed on every language change.
        /// </summary>
        public AbFlexTrans.LanguageInfo LanguageInfo
        {
            // Returns the language object from AbSettings.G at each read. After a language switch
            // and the notification that follows, a binding therefore reads the newly selected
            // language. It can be null, which GetLanguageShortLettersLowercase allows for with its
            // null check.
            get { return AbSettings.G.Language; }
        }

        /// <summary>
        /// Instance method, so it needs an existing object. IsGermanStatic is the form that reaches
        /// the shared object without one.
        /// </summary>
        public bool IsEnglish()
        {
            // Only a culture name that is exactly "en" after lowercasing counts. Example: "EN" is
            // accepted, but "en-US" is not and returns false. With no language selected the helper
            // returns null and the result is false.
            return !String.IsNullOrEmpty(GetLanguageShortLettersLowercase()) && GetLanguageShortLettersLowercase() == "en";
        }

        /// <summary>
        /// Returns false for every culture other than exactly "de", English included. !IsGerman()
        /// is therefore not the same as IsEnglish(): a French culture name fails both checks.
        /// </summary>
        public bool IsGerman()
        {
            // Same rule as IsEnglish: "de" or "DE" is German, while a regional name such as
            // "de-DE" or "de-AT" is not.
            return !String.IsNullOrEmpty(GetLanguageShortLettersLowercase()) && GetLanguageShortLettersLowercase() == "de";
        }
        /// <summary>
        /// This goes through Instance, so the first call creates the shared object and registers
        /// its language-change handlers if none exists yet. The comparison rule is the same as
        /// IsGerman.
        /// </summary>
        public static bool IsGermanStatic()
        {
            // Both helper calls go through the Instance getter. If the first call creates the
            // object, the second only returns it.
            return !String.IsNullOrEmpty(Instance.GetLanguageShortLettersLowercase()) && Instance.GetLanguageShortLettersLowercase() == "de";
        }

        /// <summary>
        /// IsEnglish, IsGerman, IsGermanStatic and the four settings-name helpers (GetBuyLink,
        /// GetProgramWebsiteLink, GetCompanyWebsiteLink, GetManualName) all rely on this value.
        /// </summary>
        public string GetLanguageShortLettersLowercase()
        {
            // Returns null, not an empty string, when no language is selected or the language has
            // no culture name. Callers that build a settings property name from the result then
            // get a name that matches no property.
            if (AbSettings.G.Language == null || AbSettings.G.Language.LanguageCultureName == null) return null;
            // Lowercasing keeps every other character. Example: "DE" becomes "de", but "en-US"
            // becomes "en-us" and keeps its hyphen, so regional names never equal the two-letter
            // values the checks compare against.
            return AbSettings.G.Language.LanguageCultureName.ToLower();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this list is ready for the first
        /// allPropertyChanged call in the constructor. It holds the name of every public instance
        /// property, including the read-only VersionInfo, LanguageInfo and HasManual. Bindings to
        /// those are refreshed on a language change too. WriteLanguageFiles filters out the
        /// non-string and read-only names itself.
        /// </summary>
        private string[] m_properties = typeof(Language).GetProperties(BindingFlags.Instance | BindingFlags.Public).Select(item => item.Name).ToArray();

        /// <summary>
        /// Runs after the static constructor and after the m_properties initializer. The converter
        /// type and the property list are therefore both set before the first fill below.
        /// </summary>
        public Language()
        {
            // Loads the texts of the current language into the properties before the object is
            // handed out. The first binding therefore reads translated text and not null.
            LanguageFactory.FillInstance(typeof(Language), this, "");
            // Same order as in the language-change handlers: fill first, notify second. Notifying
            // first would have any subscriber re-read the values from before the fill.
            allPropertyChanged();

            // Every constructed object takes over the static slot, so after a second new
            // Language() the Instance property returns the newer object. The older object keeps
            // its own language-change subscription and still updates its own bindings.
            Language._instance = this;

            // On every language change this object reloads its own properties and re-raises all
            // notifications. The handler keeps a reference to this object for as long as the event
            // source holds it.
            AbSettings.G.CurrentLanguageChanged += delegate
            {
                // Refills this object with the texts of the language that is active when the event
                // fires. Nothing here compares the new language with the old one, so the work
                // repeats on every raise of the event.
                LanguageFactory.FillInstance(typeof(Language), this, "");
                allPropertyChanged();
            };
        }

        /// <summary>
        /// Each call creates a new PropertyChangedEventArgs for a single name. allPropertyChanged
        /// calls this once per entry of m_properties.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            // Without subscribers there is nothing to notify, and no event arguments are created.
            if (PropertyChanged != null)
            {
                // Handlers receive this object as sender. A handler attached to several Language
                // objects can tell from it which one changed.
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// The cost grows with the property count. Example: an object created through the Instance
        /// getter carries two language-change handlers, so one language switch raises the full list
        /// of notifications on it twice.
        /// </summary>
        private void allPropertyChanged()
        {
            // One event per public property name, including the read-only ones. Every WPF binding
            // on this object re-reads its value.
            foreach (string prop in m_properties)
            {
                NotifyPropertyChanged(prop);
            }
        }

        /// <summary>
        /// Refreshes every writable string property from the active language, fills empty ones with
        /// the built-in English text, and writes the built-in English and German texts into the
        /// translation files. It requires a selected language: with none, reading an entry throws,
        /// the message is logged and the exception is passed on to the caller. The properties are
        /// left partly refreshed and no change notification is raised.
        /// </summary>
        public void WriteLanguageFiles(bool fromApplication = false)
        {
            // One try covers the property loop and both file writes. Any reflection, entry,
            // attribute-cast or file error reaches the single catch below.
            try
            {
                // Keyed by property name. Add would throw on a repeated key, which cannot happen
                // here because each property name occurs only once in this class.
                Dictionary<string, string> EnglishAttributeEntries = new Dictionary<string, string>();
                // Filled in the same loop as the English map but on its own condition, so its set
                // of keys can differ from the English one.
                Dictionary<string, string> GermanAttributeEntries = new Dictionary<string, string>();

                // Runs over every public instance property name in the order GetProperties
                // returned it. Reflection does not promise that order, but only the order of log
                // messages and of dictionary insertion depends on it.
                foreach (string prop in m_properties)
                {
                    // Only string properties with a setter take part. VersionInfo, LanguageInfo
                    // and HasManual are skipped by these two checks.
                    if (typeof(Language).GetProperty(prop).PropertyType != typeof(string)) continue;

                    // The property is looked up again by name for each check. Every lookup in this
                    // loop succeeds because the names were taken from this same type.
                    if (!typeof(Language).GetProperty(prop).CanWrite) continue;

                    // Each writable string property is loaded from the active language by its own
                    // name, so the property name is the key in every translation file. Renaming a
                    // property gives it a new key: the old entry stays behind in the files, and
                    // the new key is empty until the files are written again. It then falls back
                    // to the DefaultValue text below.
                    typeof(Language).GetProperty(prop).SetValue(this, AbSettings.G.Language.GetEntry(prop), null);

                    // Unless the call comes from the application itself, the language manager is
                    // initialized again before each property. It uses a settings keeper for the
                    // application name. This happens once per text property, not once per call.
                    if (!fromApplication)
                    {
                        // Any exception thrown by this initialization goes to the catch below.
                        // Since the files are written only after the loop, no translation file is
                        // touched in that case.
                        LanguageManager.InitializeLanguageManager(new SettingsKeeper(AbSettingsKeeper.Managers.ManagerType.AbSettingsKeeper, AbSettings.G.S.AppName, true));

                        LanguageManager.Instance.GetSupportedLanguages();
                    }

                    // The value is read back through reflection, so the check below sees the value
                    // exactly as the setter stored it.
                    string value = (string)typeof(Language).GetProperty(prop).GetValue(this, null);

                    // Both attributes are looked up by type, so their order on a property does not
                    // matter, and the order varies throughout this file. A property without
                    // DefaultValue is neither filled nor written to default.lang. A property
                    // without German is left out of de.lang.
                    object[] attrib = typeof(Language).GetProperty(prop).GetCustomAttributes(typeof(DefaultValueAttribute), false);
                    // The attribute is written as AbSettings.German above each property. C# lets
                    // attribute syntax drop the Attribute suffix, so that usage names this
                    // GermanAttribute type.
                    object[] GermanAttrib = typeof(Language).GetProperty(prop).GetCustomAttributes(typeof(GermanAttribute), false);

                    // DefaultValueAttribute does not allow multiple use, so the count is either
                    // zero or one.
                    if (attrib.Length == 1)
                    {
                        // Only the attribute's Value is used. A property whose DefaultValue is an
                        // empty string still counts as having one and still gets an entry in the
                        // English map.
                        DefaultValueAttribute attr = (DefaultValueAttribute)attrib[0];
                        // This cast requires every DefaultValue in this class to be a string. A
                        // non-string default would throw here and abort the whole write before any
                        // file is touched.
                        string val = (string)attr.Value;

                        // An empty or missing entry is replaced in memory by the built-in English
                        // text and logged by property name. This only changes the property value.
                        // The files receive the attribute texts in any case.
                        if (string.IsNullOrEmpty(value))
                        {
                            // One message per empty property and per call of this method. The
                            // property name in the text identifies the key whose entry was empty.
                            G.log(string.Format("PROPERTY {0} NOT SET! Replacing with DefaultValue ", prop));
                            // SetValue takes null as the index argument because the property is
                            // not indexed. The string set here is the same attribute text that the
                            // English map receives below.
                            typeof(Language).GetProperty(prop).SetValue(this, val, null);
                        }

                        // The English map stores the attribute's built-in text, not the value just
                        // loaded. This is what gets written to default.lang, so running this
                        // method replaces translated or hand-edited text there with the built-in
                        // English for every key without a protected suffix. Example: if
                        // default.lang holds MsgBox_Yes = "Yeah", it holds "Yes" again after the
                        // write.
                        EnglishAttributeEntries.Add(prop, (string)((DefaultValueAttribute)attrib[0]).Value);
                    }

                    // The test is for exactly one attribute. Any other length leaves the property
                    // out of de.lang.
                    if (GermanAttrib.Length == 1)
                    {
                        // The German map is filled independently of the English one. A property
                        // with only a German attribute still reaches de.lang.
                        GermanAttributeEntries.Add(prop, ((GermanAttribute)GermanAttrib[0]).Value);
                    }
                }

                // The files are written only after every property has been processed. An exception
                // while reading the properties therefore leaves both translation files as they
                // were. An exception while saving default.lang prevents de.lang from being
                // written.
                writeAttributeValuesToLangFiles(EnglishAttributeEntries, GermanAttributeEntries);
            }
            catch (Exception ex)
            {
                // The message is logged and the exception is rethrown with its original stack. The
                // notification after the try block is then skipped, so bound controls keep showing
                // the old texts even though some properties may already hold new values.
                AbSettings.G.log(ex.Message);
                throw;
            }

            // Raised once for all properties after both files are written, so bound controls show
            // the values loaded or defaulted above.
            allPropertyChanged();
        }


        // Writes the default and German attribute values of all properties into the language files
        private void writeAttributeValuesToLangFiles(Dictionary<string, string> EnglishAttributeEntries, Dictionary<string, string> GermanAttributeEntries)
        {
            // Both translation files are looked up under the process working directory, not the
            // folder of the executable. If the program is started from another directory,
            // File.Exists returns false and nothing is written, and nothing is logged.
            string defaultlang = Path.Combine(new string[] { Directory.GetCurrentDirectory() + "\\lang\\default.lang" });
            // Nothing is written when no property carries a DefaultValue or the file does not
            // exist.
            if (EnglishAttributeEntries.Count > 0 && File.Exists(defaultlang))
            {

                // The copy under lang in the working directory is read. Entries it holds for keys
                // that are not properties of this class stay in the loaded object and are written
                // out again unchanged.
                LanguageInfo langDefault = AbFlexTrans.AbFlexTrans.LoadFromFile(defaultlang);
                // Iterates in the order the property loop added the keys. The result does not
                // depend on that order, because each key is handled on its own.
                foreach (KeyValuePair<string, string> kvp in EnglishAttributeEntries)
                {
                    // Keys ending in "immutable" or "nochange" in any letter case are protected:
                    // they are only added when the file has no non-empty entry for them. Every
                    // other key is overwritten with the built-in text. Example: a key
                    // TitleNoChange that reads "Custom" in the file keeps "Custom", while a key
                    // Title is reset to its default.
                    if (kvp.Key.ToLower().EndsWith("immutable") || kvp.Key.ToLower().EndsWith("nochange"))
                    {
                        // GetEntry is used for the test and Entries for the change. Both act on
                        // the same loaded object, langDefault.
                        string entry = langDefault.GetEntry(kvp.Key);
                        // Example: a missing entry or an empty string passes this test, but an
                        // entry holding a single space is not empty and is kept.
                        if (string.IsNullOrEmpty(entry))
                        {
                            // Added only when the existing entry is missing or empty. A non-empty
                            // text already in the file is kept, whatever it says.
                            langDefault.Entries.Add(kvp.Key, kvp.Value);
                        }
                    }
                    else
                    {
                        // Indexer assignment adds the key or replaces its value, so an entry that
                        // is missing from the file is created here.
                        langDefault.Entries[kvp.Key] = kvp.Value;
                    }
                }

                // The merged entries are saved to default.lang two folders above the working
                // directory. The copy under lang\ that was loaded above is not rewritten by this
                // call, so a second run reads the old lang\default.lang again.
                string reldefaultlang = @"../../default.lang";
                // The relative path is resolved against the working directory at the time of the
                // call. Any failure here propagates through the catch in WriteLanguageFiles.
                AbFlexTrans.AbFlexTrans.WriteToFile(langDefault, reldefaultlang);
            }
            // Path.Combine with a single string returns it unchanged. The path is therefore the
            // working directory joined to lang\de.lang with literal backslashes, just like the
            // default.lang path.
            string deutschlang = Path.Combine(new string[] { Directory.GetCurrentDirectory() + "\\lang\\de.lang" });
            // German entries go only to de.lang. Translation files of other languages are not read
            // or written by this method.
            if (GermanAttributeEntries.Count > 0 && File.Exists(deutschlang))
            {
                // Any difference between this path and the one tested above would load a file
                // other than the one whose existence was checked.
                string dfile = Directory.GetCurrentDirectory() + "\\lang\\de.lang";
                // This is the same path as the one just checked, built a second time.
                LanguageInfo langGerman = AbFlexTrans.AbFlexTrans.LoadFromFile(dfile);

                // Keys present only in de.lang are not in this map, so they are carried over to
                // the saved file untouched.
                foreach (KeyValuePair<string, string> kvp in GermanAttributeEntries)
                {
                    // The same protected-suffix rule as for default.lang. A protected key keeps
                    // the German text already in the file.
                    if (kvp.Key.ToLower().EndsWith("immutable") || kvp.Key.ToLower().EndsWith("nochange"))
                    {
                        // Read from the German file object, not from the English one, so the
                        // protected test for a key looks at that key's German text.
                        string entry = langGerman.GetEntry(kvp.Key);
                        // Example: a German entry that holds text is kept even when its German
                        // attribute says something else.
                        if (string.IsNullOrEmpty(entry))
                        {
                            // Adds the built-in German text for a protected key only after the
                            // test above found no usable entry.
                            langGerman.Entries.Add(kvp.Key, kvp.Value);
                        }
                    }
                    else
                    {
                        // For every unprotected key, a German text edited by hand in de.lang is
                        // replaced by the German attribute each time this method runs.
                        langGerman.Entries[kvp.Key] = kvp.Value;
                    }

                }

                // Resolved against the working directory, like the default file, so both saved
                // files end up side by side two levels up.
                string relfile = @"../../de.lang";
                // Like default.lang, this is saved two folders above the working directory and not
                // back into lang\.
                AbFlexTrans.AbFlexTrans.WriteToFile(langGerman, relfile);
            }
        }

        /// <summary>
        /// The converter's default is static and set through its type name. This single assignment
        /// therefore applies to every conversion that relies on the default, whichever Language
        /// object exists.
        /// </summary>
        static Language()
        {
            // A static constructor runs once, before the first instance is created or any static
            // member is used. From then on, the string format converter resolves its keys against
            // this class by default.
            AbGui.Converters.StringToLocalizedStringFormatConverter.DefaultLanguageTypeToApplyToConversions = typeof(Language);
        }


        #endregion

        #region -- Bindable Language Entries --


        #region --Help

        /// <summary>
        /// The text ends with a smiley made of plain characters. Both files receive it as part of
        /// the string, and a translation may leave it out without affecting this class.
        /// </summary>
        [AbSettings.German("Ich nutze CCFinder, um kostenlose und frei nutzbare Bilder herunterladen - und es funktioniert super :-)")]
        [DefaultValue("I use CCFinder to download pictures that are free to use - and it works great :-)")]
        public String SocialBalloon_MessageFreePictures { get; set; }
        /// <summary>
        /// Shares the SocialBalloon_ prefix with the message above. The prefix only groups names;
        /// each key is loaded and written on its own.
        /// </summary>
        [AbSettings.German("Frei nutzbare Bilder")]
        [DefaultValue("Free-to-use pictures")]
        public String SocialBalloon_Title { get; set; }
        #endregion

        #region -- Update service

        /// <summary>
        /// UpdateNowMessage further down asks the same thing as a question. The two are separate
        /// keys with separate entries in each file.
        /// </summary>
        [DefaultValue("Update available!")]
        [AbSettings.German("Update verfügbar!")]
        public String UpdateAvailable { get; set; }

        #endregion

        #region -- Things that I do not know where they are used
        /// <summary>
        /// The number of days is written into both texts, not passed as a marker. A different trial
        /// length needs both texts changed.
        /// </summary>
        [DefaultValue("Sorry, the 30 days test period is up. Please buy the full version if you would like to continue using it.")]
        [AbSettings.German("Die 30 Tage der Testversion sind abgelaufen. Bitte kaufen Sie das Programm, wenn Sie es weiter verwenden wollen.")]
        public String Sorry30daysUp { get; set; }
        #endregion

        #region -- User Interface Translations --

        /// <summary>
        /// Same texts as Manual below. The keys are separate, so a translation can word them
        /// differently.
        /// </summary>
        [AbSettings.German("Handbuch")]
        [DefaultValue("Manual")]
        public String MainWindow_Manual { get; set; }
        /// <summary>
        /// This label is loaded whether or not a manual exists. HasManual, not this text, decides
        /// whether a manual is available.
        /// </summary>
        [AbSettings.German("Handbuch")]
        [DefaultValue("Manual")]
        public String Manual { get; set; }
        /// <summary>
        /// Same texts as SettingsView_Title. Changing one attribute leaves the other key's file
        /// entries as they are.
        /// </summary>
        [AbSettings.German("Einstellungen")]
        [DefaultValue("Settings")]
        public String MainWindow_Settings { get; set; }
        /// <summary>
        /// The German text equals the German and English texts of GoogleStreetviewPreviousStep, yet
        /// each key is written separately.
        /// </summary>
        [DefaultValue("Back")]
        [AbSettings.German("Zurück")]
        public String MainWindow_Back { get; set; }
        /// <summary>
        /// Example of the write rule: after WriteLanguageFiles runs, default.lang holds "Minimize"
        /// and de.lang holds "Minimieren" under this key, whatever they held before.
        /// </summary>
        [DefaultValue("Minimize")]
        [AbSettings.German("Minimieren")]
        public String MainWindow_Minimize { get; set; }
        /// <summary>
        /// Like the other MainWindow_ keys, it has no protected suffix, so its file entries are
        /// reset to these texts on every write.
        /// </summary>
        [DefaultValue("Close")]
        [AbSettings.German("Schließen")]
        public String MainWindow_Close { get; set; }
        [DefaultValue("Yes")]
        [AbSettings.German("Ja")]
        public String MsgBox_Yes { get; set; }
        /// <summary>
        /// Together with MsgBox_Yes, MsgBox_OK and MsgBox_Cancel, these are button captions kept as
        /// separate keys, so each caption can be translated on its own.
        /// </summary>
        [DefaultValue("No")]
        [AbSettings.German("Nein")]
        public String MsgBox_No { get; set; }
        /// <summary>
        /// Both attributes hold "OK", so default.lang and de.lang receive the same text for this
        /// key.
        /// </summary>
        [AbSettings.German("OK")]
        [DefaultValue("OK")]
        public String MsgBox_OK { get; set; }
        /// <summary>
        /// The English map gets "Cancel" and the German map "Abbrechen"; neither depends on the
        /// other attribute being present.
        /// </summary>
        [AbSettings.German("Abbrechen")]
        [DefaultValue("Cancel")]
        public String MsgBox_Cancel { get; set; }
        /// <summary>
        /// Stored under its own key even though the wording matches the verb in
        /// GoogleRadarDeactivateButton.
        /// </summary>
        [AbSettings.German("Deaktivieren")]
        [DefaultValue("Deactivate")]
        public String MsgBox_Deactivate { get; set; }
        /// <summary>
        /// Similar wording exists under SettingWizardDontShowAgain and
        /// GoogleRadarDialogTracesDeletedCBDesc. Each is a separate key, so changing this one
        /// leaves the others unchanged.
        /// </summary>
        [DefaultValue("Do not show this warning again")]
        [AbSettings.German("Diese Warnung in Zukunft nicht anzeigen")]
        public String MsgBox_DoNotShowAgain { get; set; }
        /// <summary>
        /// A one-word title. With an empty entry in the active language, WriteLanguageFiles sets it
        /// to "Attention" in memory.
        /// </summary>
        [AbSettings.German("Achtung")]
        [DefaultValue("Attention")]
        public String Attention { get; set; }
        #endregion

        #region -- Language --

        #region Settings Window
        /// <summary>
        /// Same texts as MainWindow_Settings.
        /// </summary>
        [AbSettings.German("Einstellungen")]
        [DefaultValue("Settings")]
        public String SettingsView_Title { get; set; }
        /// <summary>
        /// The key is SettingsView_Language. It is a string and has a setter, so unlike the
        /// LanguageInfo property it takes part in the file write.
        /// </summary>
        [DefaultValue("Language")]
        [AbSettings.German("Sprache")]
        public String SettingsView_Language { get; set; }
        /// <summary>
        /// The English and German wordings differ slightly, and each goes only to its own file.
        /// </summary>
        [DefaultValue("Search for update")]
        [AbSettings.German("Jetzt nach Updates suchen")]
        public String SettingsView_CheckForUpdates { get; set; }

        /// <summary>
        /// Read and written like every other text. The checkbox state it labels is not held in this
        /// class.
        /// </summary>
        [DefaultValue("Automatically find updates")]
        [AbSettings.German("Automatisch Updates suchen")]
        public String SettingsView_AutomaticallyLookForUpdates { get; set; }
        #endregion

        #region -- Errors --
        /// <summary>
        /// The key is the word Empty. It has no link to the string.Empty returned by the
        /// settings-link helpers.
        /// </summary>
        [AbSettings.German("Leer")]
        [DefaultValue("Empty")]
        public String Empty { get; set; }
        /// <summary>
        /// Both files get a plain one-word title under the key Error.
        /// </summary>
        [DefaultValue("Error")]
        [AbSettings.German("Fehler")]
        public String Error { get; set; }
        /// <summary>
        /// English says "unforeseen" and German does not. Each attribute is written only to its own
        /// file.
        /// </summary>
        [DefaultValue("An unforeseen error occurred")]
        [AbSettings.German("Ein Fehler ist aufgetreten")]
        public String ErrorHappened { get; set; }
        /// <summary>
        /// Phrased as a yes-or-no question in both languages.
        /// </summary>
        [AbSettings.German("Update verfügbar. Programm schließen und installieren?")]
        [DefaultValue("Update available. Close program and install now?")]
        public String UpdateNowMessage { get; set; }
        /// <summary>
        /// Both attributes hold the German word, so default.lang receives German text for this key,
        /// as it does for most Street View keys.
        /// </summary>
        [AbSettings.German("Beispiel")]
        [DefaultValue("Beispiel")]
        public String Beispiel { get; set; }
        /// <summary>
        /// {0} is a string.Format marker and must stay in every translation. A translation without
        /// it shows the text without the URL. A marker such as {1} makes string.Format throw when
        /// only one argument is passed.
        /// </summary>
        [AbSettings.German("Die Update URL {0} ist momentan nicht erreichbar.")]
        [DefaultValue("Update URL {0} is not reachable at the moment")]
        public String UpdateUrlNotReachable { get; set; }
        /// <summary>
        /// The UpdateBalloon_ prefix is part of the key name only. It is loaded like every other
        /// text.
        /// </summary>
        [AbSettings.German("Es wurde kein Update gefunden.")]
        [DefaultValue("No update was found.")]
        public String UpdateBalloon_NoUpdateFound { get; set; }


        #endregion
        #endregion

        #region -- User Interface Strings --
        #region -- User Interface --

        /// <summary>
        /// These are tab captions. Editing a text here reaches the translation files only when
        /// WriteLanguageFiles runs, and for unprotected keys it then overwrites the entry in the
        /// file.
        /// </summary>
        [AbSettings.German("Start")]
        [DefaultValue("Home")]
        public String TabStart { get; set; }
        /// <summary>
        /// Both attributes hold the same text, so both files get identical entries. A
        /// German-specific wording needs only the German attribute changed.
        /// </summary>
        [AbSettings.German("Google Cookies")]
        [DefaultValue("Google Cookies")]
        public String TabCookies { get; set; }
        /// <summary>
        /// Same text in both languages, like TabCookies.
        /// </summary>
        [DefaultValue("YouTube Cookies")]
        [AbSettings.German("YouTube Cookies")]
        public String TabYoutube { get; set; }
        /// <summary>
        /// Same text in both languages.
        /// </summary>
        [AbSettings.German("Google Analytics")]
        [DefaultValue("Google Analytics")]
        public String TabAnalytics { get; set; }
        /// <summary>
        /// Here the two languages differ. German joins the words with a hyphen, and that is the
        /// form de.lang receives.
        /// </summary>
        [DefaultValue("Google Chrome Security Settings")]
        [AbSettings.German("Google Chrome-Sicherheitseinstellungen")]
        public String TabChrome { get; set; }
        /// <summary>
        /// German joins the words with a hyphen and English does not.
        /// </summary>
        [AbSettings.German("Google Chrome-Reinigungsoptionen")]
        [DefaultValue("Google Chrome Cleaning Options")]
        public String TabChromeCleaning { get; set; }
        /// <summary>
        /// Same text in both languages, as for the Desktop, Earth, Picasa and Updater tabs below.
        /// </summary>
        [DefaultValue("Google Toolbar")]
        [AbSettings.German("Google Toolbar")]
        public String TabToolbar { get; set; }
        /// <summary>
        /// Same text in both languages.
        /// </summary>
        [DefaultValue("Google Desktop")]
        [AbSettings.German("Google Desktop")]
        public String TabDesktop { get; set; }
        /// <summary>
        /// Same text in both languages.
        /// </summary>
        [DefaultValue("Google Earth")]
        [AbSettings.German("Google Earth")]
        public String TabEarth { get; set; }
        /// <summary>
        /// Same text in both languages.
        /// </summary>
        [AbSettings.German("Google Picasa")]
        [DefaultValue("Google Picasa")]
        public String TabPicasa { get; set; }
        /// <summary>
        /// Same text in both languages.
        /// </summary>
        [AbSettings.German("Google Updater")]
        [DefaultValue("Google Updater")]
        public String TabUpdater { get; set; }
        /// <summary>
        /// Same text in both languages.
        /// </summary>
        [DefaultValue("Google StreetView")]
        [AbSettings.German("Google StreetView")]
        public String TabStreetView { get; set; }
        /// <summary>
        /// The key says Search while both texts name a delete form. Only the key name connects the
        /// property to the files.
        /// </summary>
        [DefaultValue("Google Delete Form")]
        [AbSettings.German("Google Löschantrag")]
        public String TabSearch { get; set; }
        /// <summary>
        /// A one-word title; German de.lang receives "Hinweis".
        /// </summary>
        [DefaultValue("Notice")]
        [AbSettings.German("Hinweis")]
        public String Notice { get; set; }
        /// <summary>
        /// The three dots are plain characters in both languages, not a format marker.
        /// </summary>
        [DefaultValue("Please wait...")]
        [AbSettings.German("Bitte warten...")]
        public String Progress_Msg { get; set; }
        /// <summary>
        /// Title of the loading state. It pairs with Progress_Msg only by naming.
        /// </summary>
        [DefaultValue("Loading data")]
        [AbSettings.German("Daten werden geladen")]
        public String Progress_Title_LoadData { get; set; }
        /// <summary>
        /// Title of the action state. It is a separate key from Progress_Title_LoadData.
        /// </summary>
        [DefaultValue("Performing action")]
        [AbSettings.German("Aktion wird ausgeführt")]
        public String Progress_Title_PerformAction { get; set; }
        /// <summary>
        /// Caption only; the optimizing work is not done in this class.
        /// </summary>
        [AbSettings.German("Alles optimieren")]
        [DefaultValue("Optimize all")]
        public String OptimizeAll { get; set; }
        /// <summary>
        /// The key says FullVersion while both texts say Pro. Only the key name binds the property
        /// to the files, so the texts can change freely.
        /// </summary>
        [AbSettings.German("Pro-Version bestellen")]
        [DefaultValue("Get Pro Version")]
        public String GetFullVersion { get; set; }
        /// <summary>
        /// Both texts are the generic word for warning. The specific meaning exists only in the key
        /// name.
        /// </summary>
        [AbSettings.German("Warnung")]
        [DefaultValue("Warning")]
        public String CloseBrowserWarningTitle { get; set; }
        /// <summary>
        /// A long warning sentence. Both attributes are written in full to their files on every
        /// write.
        /// </summary>
        [AbSettings.German("Falls Sie geöffnete Browser ignorieren, kann das Programm die Einstellungen dieser Browser nicht optimieren und keine Reinigungsarbeiten für die entsprechenden Browser duchführen.")]
        [DefaultValue("If you ignore running browsers the program will not be able to handle the settings or perform clean up tasks for those browsers.")]
        public String CloseBrowserWarningDesc { get; set; }
        /// <summary>
        /// English uses the word Preference and German the plural for settings. Each file gets only
        /// its own text.
        /// </summary>
        [DefaultValue("Preference-Synchronisation active")]
        [AbSettings.German("Synchronisierung der Einstellungen aktiv")]
        public String GoogleChromePreferencesSyncWarningTitle { get; set; }
        /// <summary>
        /// Both texts end with a question, so they are suited to a yes-or-no prompt.
        /// </summary>
        [DefaultValue("The Google Chrome preferences synchronisation is activated. Setting the preferences to the suggested values is not possible, because the preferences will be overwritten by the synchronisation process. Do you want to deactivate the preferences synchronisation?")]
        [AbSettings.German("Die Synchronisierung der Einstellungen von Google Chrome ist aktiv. Eine Optimierung der Einstellungen von Google Chrome ist nicht möglich, da die Einstellungen beim Start wieder überschrieben werden. Möchten Sie die Synchronisierung der Einstellungen deaktivieren, damit die Änderungen übernommen werden?")]
        public String GoogleChromePreferencesSyncWarning { get; set; }


        /// <summary>
        /// The English default ends in a space. WriteLanguageFiles copies it into default.lang as
        /// part of the text.
        /// </summary>
        [DefaultValue("Security Suggestions ")]
        [AbSettings.German("Sicherheitsempfehlungen")]
        public String TabGoogleCleanSettings { get; set; }
        /// <summary>
        /// English says Set Language and German the equivalent. Both files get one entry under
        /// TabLanguage.
        /// </summary>
        [DefaultValue("Set Language")]
        [AbSettings.German("Sprache einstellen")]
        public String TabLanguage { get; set; }
        /// <summary>
        /// Separate from TabGeneralSettings-like titles elsewhere; only this key name reaches the
        /// files.
        /// </summary>
        [AbSettings.German("Allgemeine Einstellungen")]
        [DefaultValue("General Settings")]
        public String TabGeneralSettings { get; set; }
        /// <summary>
        /// Ends with a colon and no trailing space in both languages, unlike DefaultSetting.
        /// </summary>
        [DefaultValue("Installed version:")]
        [AbSettings.German("Installierte Version:")]
        public String InstalledVersion { get; set; }
        /// <summary>
        /// Title of the update group. UpdateContainerTitle2 below is its own key with different
        /// wording.
        /// </summary>
        [DefaultValue("Software Updates")]
        [AbSettings.German("Software-Updates")]
        public String UpdateContainerTitle { get; set; }
        /// <summary>
        /// The 2 is part of the key name, so it stays separate from UpdateContainerTitle.
        /// </summary>
        [AbSettings.German("Software-Updates suchen")]
        [DefaultValue("Search Software Updates")]
        public String UpdateContainerTitle2 { get; set; }
        /// <summary>
        /// One sentence per language; both are written whole.
        /// </summary>
        [DefaultValue("Here you can configure the settings for automatic updates and start to check for existing updates.")]
        [AbSettings.German("Hier können Sie die Einstellungen für automatische Updates vornehmen und direkt prüfen, ob Updates existieren.")]
        public String UpdateContainerDescription { get; set; }
        /// <summary>
        /// The German text equals the German of TabGoogleCleanSettings, while the English texts
        /// differ.
        /// </summary>
        [AbSettings.German("Sicherheitsempfehlungen")]
        [DefaultValue("AntiSpy Security Suggestions")]
        public String AntiSpySecuritySuggestions { get; set; }
        /// <summary>
        /// Same texts as SuggestSettingsTitle, under a separate key.
        /// </summary>
        [DefaultValue("Reset Security Suggestions")]
        [AbSettings.German("Sicherheitsempfehlungen zurücksetzen")]
        public String ResetPreferencesButton { get; set; }
        /// <summary>
        /// An instruction sentence, with its ending period, in both languages.
        /// </summary>
        [DefaultValue("Please choose your preferred language from the list.")]
        [AbSettings.German("Bitte wählen Sie Ihre bevorzugte Sprache in der Liste aus.")]
        public String TabLanguageDescription { get; set; }
        /// <summary>
        /// Title for the explanation text directly below.
        /// </summary>
        [AbSettings.German("Informationen zu den Sicherheitsempfehlungen")]
        [DefaultValue("Security Suggestions Explanation")]
        public String SettingsExplanationTitle { get; set; }
        /// <summary>
        /// The colors named here are words in the text only. The colors themselves are not set in
        /// this class.
        /// </summary>
        [AbSettings.German("Auf der linken Seite sehen sie eine Liste mit Empfehlungen zu den Browsereinstellungen. Sie können die Empfehlungen nach Ihren Wünschen anpassen. Da die Empfehlungen Grundlage für viele Browsereinstellungen sind, sollten sie mit Bedacht gewählt werden. Angepasste Empfehlungen sind gelb gekennzeichnet, ursprüngliche Empfehlungen können sie an der grünen Farbe erkennen.")]
        [DefaultValue("On the left side you find a list with browser settings suggestions. You can adjust the suggestions as you like. Because the suggestions are crucial for many browser settings, you should take care when changing them. User specific suggestions are marked yellow, initial suggestions are marked green.")]
        public String SettingsExplanationDescription { get; set; }
        /// <summary>
        /// Ends with a question mark in both languages.
        /// </summary>
        [AbSettings.German("Fehlt eine Sprache?")]
        [DefaultValue("Language missing?")]
        public String SettingsLanguageMissing { get; set; }
        /// <summary>
        /// The plain title. LogFilesTitle2 below carries an action wording under its own key.
        /// </summary>
        [AbSettings.German("Logdateien")]
        [DefaultValue("Log Files")]
        public String LogFilesTitle { get; set; }
        /// <summary>
        /// The 2 in the key keeps it separate from LogFilesTitle.
        /// </summary>
        [DefaultValue("Show Log Files")]
        [AbSettings.German("Logdateien anzeigen")]
        public String LogFilesTitle2 { get; set; }
        /// <summary>
        /// Both texts refer to a button; the button caption is LogFilesButton.
        /// </summary>
        [AbSettings.German("Logdateien enthalten Meldungen, die bei Fehlern auf die Fehlerquelle hinweisen können. Diese Dateien werden in einem Systemverzeichnis aufbewahrt, welches durch den unten stehenden Button angezeigt werden kann.")]
        [DefaultValue("Log files contain messages which can be helpful for solving software problems. These files are saved in a system folder, which can be showed, when pressing the lower button.")]
        public String LogFilesDescription { get; set; }
        /// <summary>
        /// Caption under its own key, LogFilesButton.
        /// </summary>
        [DefaultValue("Show log files folder")]
        [AbSettings.German("Verzeichnis mit Logdateien anzeigen")]
        public String LogFilesButton { get; set; }
        /// <summary>
        /// A thank-you sentence, written in full to each file.
        /// </summary>
        [AbSettings.German("Danke für Ihre Hilfe. Wir werden versuchen, eventuell auftretende Probleme mit Hilfe Ihrer Logdaten zu analysieren und zu beheben.")]
        [DefaultValue("Thanks for your help. We will try to find and fix problems that our software might have on your system.")]
        public String ThanksForLogs { get; set; }
        /// <summary>
        /// Both texts end with a colon and a space, so a value placed after them reads as one line.
        /// </summary>
        [DefaultValue("Default value for this setting: ")]
        [AbSettings.German("Standardwert für diese Einstellung: ")]
        public String DefaultSetting { get; set; }
        /// <summary>
        /// A one-word caption with the key Options.
        /// </summary>
        [AbSettings.German("Optionen")]
        [DefaultValue("Options")]
        public String Options { get; set; }
        /// <summary>
        /// Same texts as ResetPreferencesButton, under a separate key.
        /// </summary>
        [DefaultValue("Reset Security Suggestions")]
        [AbSettings.German("Sicherheitsempfehlungen zurücksetzen")]
        public String SuggestSettingsTitle { get; set; }
        /// <summary>
        /// Explains that resetting the suggestions leaves the current browser settings unchanged.
        /// </summary>
        [DefaultValue("You can reset the security suggestions for all settings on the left side. Any security suggestion change by you will be lost. The reset will not change current settings of the browser.")]
        [AbSettings.German("Sie können die Sicherheitsempfehlungen für alle Einstellungen auf der linken Seite auf die Standardwerte zurücksetzen. Von Ihnen geänderte Einstellungen an den Sicherheitsempfehlungen gehen verloren. Das Zurücksetzen ändert nicht die aktuellen Einstellungen am Browser.")]
        public String SuggestSettingsDescription { get; set; }
        /// <summary>
        /// Caption for the reset action described by SuggestSettingsDescription.
        /// </summary>
        [DefaultValue("Reset now")]
        [AbSettings.German("Jetzt zurücksetzen")]
        public String SuggestSettingsButton { get; set; }
        /// <summary>
        /// English uses the spelling Dialogues, also used by the next two keys.
        /// </summary>
        [AbSettings.German("Dialoge")]
        [DefaultValue("Dialogues")]
        public String TabDialogContainer { get; set; }
        /// <summary>
        /// Title of the dialogues group.
        /// </summary>
        [AbSettings.German("Dialoge ein- und ausblenden")]
        [DefaultValue("Show or hide dialogues")]
        public String DialogContainerTitle { get; set; }
        /// <summary>
        /// English writes disabled/hidden with a slash, and German does the same.
        /// </summary>
        [DefaultValue("Here you can enable disabled/hidden dialogues again.")]
        [AbSettings.German("Hier können Sie deaktivierte/ausgeblendete Dialoge wieder aktivieren.")]
        public String DialogContainerDescription { get; set; }
        /// <summary>
        /// The short key name GCPSTitle is exactly the entry name in both files.
        /// </summary>
        [DefaultValue("Show Google Chrome Preference Synchronisation Warning")]
        [AbSettings.German("Warnung für Google Chrome Einstellungssynchronsierung anzeigen")]
        public String GCPSTitle{ get; set; }
        /// <summary>
        /// The program name is written into both texts, so renaming the program means editing both
        /// attributes.
        /// </summary>
        [DefaultValue("The Settings Wizard helps you to adapt GoogleClean to your needs. In the context of the Setting Wizard you can answer on question which then will affect the security suggestions. You will be able to reset the security suggestions at any time.")]
        [AbSettings.German("Der Einstellungsassistent hilft Ihnen GoogleClean nach Ihren Wünschen anzupassen. Im Rahmen des Einstellungsassistenten können Sie Fragen beantworten, welche dann Änderungen der Sicherheitsempfehlungen bewirken. Sie können die Änderungen aber jederzeit wieder zurücksetzen.")]
        public String SettingsWizardDescription { get; set; }
        /// <summary>
        /// Same texts as SettingsWizardTitle2, under a separate key.
        /// </summary>
        [DefaultValue("Start Settings Wizard")]
        [AbSettings.German("Einstellungsassistent starten")]
        public String SettingsWizardButton { get; set; }
        /// <summary>
        /// The 2 keeps this key apart from SettingsWizardTitle, whose texts differ.
        /// </summary>
        [DefaultValue("Start Settings Wizard")]
        [AbSettings.German("Einstellungsassistent starten")]
        public String SettingsWizardTitle2 { get; set; }
        /// <summary>
        /// The bare name of the wizard in both languages.
        /// </summary>
        [DefaultValue("Settings Wizard")]
        [AbSettings.German("Einstellungsassistent")]
        public String SettingsWizard { get; set; }
        /// <summary>
        /// The program name appears in both texts.
        /// </summary>
        [AbSettings.German("GoogleClean anpassen")]
        [DefaultValue("Tune GoogleClean")]
        public String SettingsWizardTitle { get; set; }
        /// <summary>
        /// English says Part and German says question number. The number 1 appears in both texts
        /// and in the key.
        /// </summary>
        [DefaultValue("Tune GoogleClean - Part 1")]
        [AbSettings.German("GoogleClean anpassen - Frage Nr. 1")]
        public String SettingsWizardTitlePart1 { get; set; }
        /// <summary>
        /// The second of the two numbered wizard titles. A third question would need a new key.
        /// </summary>
        [AbSettings.German("GoogleClean anpassen - Frage Nr. 2")]
        [DefaultValue("Tune GoogleClean - Part 2")]
        public String SettingsWizardTitlePart2 { get; set; }
        /// <summary>
        /// Title of the wizard's last step, matched by the Last suffix of the key.
        /// </summary>
        [AbSettings.German("Danke!")]
        [DefaultValue("Thank you!")]
        public String SettingsWizardTitleLast { get; set; }
        /// <summary>
        /// The key starts with SettingWizard without an s, unlike SettingsWizard keys. The spelling
        /// must be kept exactly, or the file entry is not found.
        /// </summary>
        [DefaultValue("Don't show this message again.")]
        [AbSettings.German("Diese Meldung nicht wieder anzeigen.")]
        public String SettingWizardDontShowAgain { get; set; }
        /// <summary>
        /// Another SettingWizard key without the s.
        /// </summary>
        [AbSettings.German("Fragen beantworten")]
        [DefaultValue("Let's answer the questions")]
        public String SettingWizardStartWizardButton { get; set; }
        /// <summary>
        /// Caption of the closing button of the wizard.
        /// </summary>
        [DefaultValue("Save settings and close")]
        [AbSettings.German("Einstellungen speichern und schließen")]
        public String SettingWizardLastButton { get; set; }
        /// <summary>
        /// The 2 keeps this key separate from SettingWizardLastDescription.
        /// </summary>
        [AbSettings.German("Die Befragung beenden und alle Einstellungen speichern.")]
        [DefaultValue("Leave the wizard and let GoogleClean use the new settings")]
        public String SettingWizardLastDescription2 { get; set; }
        /// <summary>
        /// English says Setting Wizard in the text as well. The text and the key are independent.
        /// </summary>
        [AbSettings.German("Einstellungsassistenten schließen")]
        [DefaultValue("Close Setting Wizard")]
        public String SettingWizardExit { get; set; }
        /// <summary>
        /// Explains that leaving discards changes.
        /// </summary>
        [DefaultValue("Closes the Setting Wizard and discard changes.")]
        [AbSettings.German("Schließt den Einstellungsassistenten und verwirft alle Änderungen.")]
        public String SettingWizardExitDescription { get; set; }
        /// <summary>
        /// English and German order the sentences differently. Each file receives its own full
        /// text.
        /// </summary>
        [AbSettings.German("Bitte beantworten Sie zwei kurze Fragen. Damit helfen Sie GoogleClean die Einstellungen an Ihre Bedürfnisse anzupassen.")]
        [DefaultValue("GoogleClean can set your browsers security settings to match your needs. Please answer two short questions to customize GoogleClean.")]
        public String SettingWizardAnswer { get; set; }
        /// <summary>
        /// A notice sentence in both languages.
        /// </summary>
        [AbSettings.German("Am Ende des Einstellungsassistenten können Sie sich entscheiden, ob Sie die getroffenen Einstellungen speichern möchten.")]
        [DefaultValue("At the end of the Settings Wizard you can decide if you want to keep the chosen settings or not.")]
        public String SettingWizardSaveNotice { get; set; }
        /// <summary>
        /// Ends with a colon in both languages, with the result texts following it.
        /// </summary>
        [AbSettings.German("Vielen Dank, dass Sie die Fragen beantwortet haben. Die folgende Auswahl wurde getroffen:")]
        [DefaultValue("Thank you for answering the questions. The following settings have been chosen:")]
        public String SettingWizardLastDescription { get; set; }
        /// <summary>
        /// Ends with a question in both languages. The two possible answers are the keys just
        /// below.
        /// </summary>
        [AbSettings.German("GoogleClean kann Passwörter löschen, die von Ihrem Browser gespeichert wurden. Möchten Sie, dass GoogleClean Passwörter löscht?")]
        [DefaultValue("GoogleClean can delete passwords which are saved by your browser. Do you want your passwords to be cleaned or do you want to keep them?")]
        public String SettingsWizardSavePasswordsQuestion { get; set; }
        /// <summary>
        /// Answer caption paired with SettingsWizardDeletePasswordsButton.
        /// </summary>
        [AbSettings.German("Passwörter nicht löschen")]
        [DefaultValue("Keep Passwords")]
        public String SettingsWizardKeepPasswordsButton { get; set; }
        /// <summary>
        /// The opposite answer to SettingsWizardKeepPasswordsButton.
        /// </summary>
        [AbSettings.German("Passwörter löschen")]
        [DefaultValue("Clean Passwords")]
        public String SettingsWizardDeletePasswordsButton { get; set; }
        /// <summary>
        /// Explains the keep choice; the delete choice has its own description key.
        /// </summary>
        [DefaultValue("GoogleClean won't clean your browser passwords.")]
        [AbSettings.German("GoogleClean wird Ihre im Browser gespeicherten Passwörter nicht löschen.")]
        public String SettingsWizardKeepPasswordsDescription { get; set; }
        /// <summary>
        /// Explains the delete choice.
        /// </summary>
        [DefaultValue("GoogleClean will also clean your passwords when you clean your surfing traces.")]
        [AbSettings.German("GoogleClean wird Ihre im Browser gespeicherten Passwörter löschen, wenn Sie Ihren Browser reinigen.")]
        public String SettingsWizardDeletePasswordsDescription { get; set; }
        /// <summary>
        /// Ends with a colon in both languages.
        /// </summary>
        [AbSettings.German("Bitte wählen Sie aus, ob Sie Ihren Computer alleine benutzen oder ob Sie Ihren Computer mit anderen Personen teilen:")]
        [DefaultValue("Please tell GoogleClean if you are using your Windows account alone or if you share your Windows account with other persons:")]
        public String SettingsWizardFormDataQuestion { get; set; }
        /// <summary>
        /// Answer caption paired with SettingsWizardFormDataNotAloneButton.
        /// </summary>
        [AbSettings.German("Ich nutze meinen Computer alleine")]
        [DefaultValue("I am the only user")]
        public String SettingsWizardFormDataAloneButton { get; set; }
        /// <summary>
        /// The opposite answer to SettingsWizardFormDataAloneButton.
        /// </summary>
        [AbSettings.German("Ich teile meinen Computer")]
        [DefaultValue("I am not the only user")]
        public String SettingsWizardFormDataNotAloneButton { get; set; }
        /// <summary>
        /// Explains the alone choice.
        /// </summary>
        [AbSettings.German("Wählen Sie diese Option, wenn nur Sie Ihren Computer benutzen.")]
        [DefaultValue("Choose this option if you are the only person that has access to your Windows account.")]
        public String SettingsWizardFormDataAloneDescription { get; set; }
        /// <summary>
        /// Explains the shared choice.
        /// </summary>
        [DefaultValue("Choose this option if you are not the only user that has access to your Windows account.")]
        [AbSettings.German("Wählen Sie diese Option, wenn auch andere Personen Ihren Computer benutzen.")]
        public String SettingsWizardFormDataNotAloneDescription { get; set; }
        /// <summary>
        /// One of two result lines for the password question.
        /// </summary>
        [DefaultValue("Browser passwords will not be cleaned by GoogleClean")]
        [AbSettings.German("GoogleClean wird Ihre Browser-Passwörter nicht löschen.")]
        public String SettingsWizardResultKeepPassword { get; set; }
        /// <summary>
        /// The other result line for the password question.
        /// </summary>
        [DefaultValue("Browser passwords can be cleaned by GoogleClean")]
        [AbSettings.German("GoogleClean kann Ihre Browser-Passwörter löschen.")]
        public String SettingsWizardResultDeletePassword { get; set; }
        /// <summary>
        /// One of two result lines for the sharing question.
        /// </summary>
        [DefaultValue("You are the only user of your Windows account.")]
        [AbSettings.German("Sie nutzen Ihren Computer alleine.")]
        public String SettingsWizardResultAlone { get; set; }
        /// <summary>
        /// The other result line for the sharing question.
        /// </summary>
        [AbSettings.German("Sie nutzen Ihren Computer mit mehreren Personen.")]
        [DefaultValue("You are not the only user of your Windows account.")]
        public String SettingsWizardResultNotAlone { get; set; }
        /// <summary>
        /// The program name appears in both texts.
        /// </summary>
        [DefaultValue("Welcome to GoogleClean")]
        [AbSettings.German("Willkommen zu GoogleClean")]
        public String WelcomeToGC { get; set; }
        /// <summary>
        /// Title of the status summary.
        /// </summary>
        [AbSettings.German("Gesamter Sicherheitsstatus")]
        [DefaultValue("Security Status Summary")]
        public String SecurityStatusSummary { get; set; }
        /// <summary>
        /// A full sentence with no count: the zero case of the status texts below.
        /// </summary>
        [AbSettings.German("Es konnten keine unterstützten Sicherheitseinstellungen gefunden werden.")]
        [DefaultValue("No supported security settings have been found.")]
        public String SecurityStatusChecked0 { get; set; }
        /// <summary>
        /// These status texts start in lower case because they follow a number. In German the 1
        /// variants are plural and the 2 variants singular, and each pair must keep that split in
        /// any translation.
        /// </summary>
        [AbSettings.German("Sicherheitseinstellungen wurden überprüft.")]
        [DefaultValue("security settings have been checked.")]
        public String SecurityStatusChecked1 { get; set; }
        /// <summary>
        /// Its English text equals that of SecurityStatusChecked1, so the two keys differ only in
        /// de.lang.
        /// </summary>
        [AbSettings.German("Sicherheitseinstellung wurde überprüft.")]
        [DefaultValue("security settings have been checked.")]
        public String SecurityStatusChecked2 { get; set; }
        /// <summary>
        /// Plural form, starting in lower case in English and with a capital noun in German.
        /// </summary>
        [AbSettings.German("Sicherheitseinstellungen sind wie empfohlen eingestellt.")]
        [DefaultValue("security settings are set as recommended.")]
        public String SecurityStatusSecured1 { get; set; }
        /// <summary>
        /// Singular form of the secured status.
        /// </summary>
        [AbSettings.German("Sicherheitseinstellung ist wie empfohlen eingestellt.")]
        [DefaultValue("security feature is set as recommended.")]
        public String SecurityStatusSecured2 { get; set; }
        /// <summary>
        /// Plural form of the not-recommended status.
        /// </summary>
        [DefaultValue("security features are not set as recommended.")]
        [AbSettings.German("Sicherheitseinstellungen sind nicht wie empfohlen eingestellt.")]
        public String SecurityStatusNotRecommended1 { get; set; }
        /// <summary>
        /// Singular form of the not-recommended status.
        /// </summary>
        [DefaultValue("security feature is not set as recommended.")]
        [AbSettings.German("Sicherheitseinstellung ist nicht wie empfohlen eingestellt.")]
        public String SecurityStatusNotRecommended2 { get; set; }
        /// <summary>
        /// The key says QuickSettings while the texts say Quick Access. Only the key name ties it
        /// to the files.
        /// </summary>
        [AbSettings.German("Schnellzugriff")]
        [DefaultValue("Quick Access")]
        public String QuickSettings { get; set; }
        /// <summary>
        /// Title for the Google quick-access group.
        /// </summary>
        [AbSettings.German("Schnellzugriff Google-Anwendungen")]
        [DefaultValue("Quick Access for Google Applications")]
        public String SecuritySettingsGoogle { get; set; }
        /// <summary>
        /// Ends with a colon in both languages, with the three options below following it.
        /// </summary>
        [DefaultValue("Additional cleaning options while performing the Quick Access:")]
        [AbSettings.German("Beim Schnellstart zusätzlich folgende Daten reinigen:")]
        public String SecuritySettingsGoogleDesc1 { get; set; }
        /// <summary>
        /// The options are numbered 1 to 3 in their keys. Each number is its own key.
        /// </summary>
        [AbSettings.German("Auch alle Google-Cookies löschen")]
        [DefaultValue("Also delete Google cookies")]
        public String SecuritySettingsGoogleOption1 { get; set; }
        /// <summary>
        /// Second numbered option.
        /// </summary>
        [AbSettings.German("Auch alle YouTube-Cookies löschen")]
        [DefaultValue("Also delete YouTube cookies")]
        public String SecuritySettingsGoogleOption2 { get; set; }
        /// <summary>
        /// Third numbered option. Its What and Answer keys below extend the same name.
        /// </summary>
        [AbSettings.German("Ebenfalls Windows Index.dat-Dateien löschen")]
        [DefaultValue("Also delete Windows Index.dat files.")]
        public String SecuritySettingsGoogleOption3 { get; set; }
        /// <summary>
        /// A question, answered by SecuritySettingsGoogleOption3Answer.
        /// </summary>
        [DefaultValue("What are Index.dat files?")]
        [AbSettings.German("Was sind Index.dat-Dateien?")]
        public String SecuritySettingsGoogleOption3What { get; set; }
        /// <summary>
        /// A long answer text, written whole to each file.
        /// </summary>
        [AbSettings.German("Windows und der Internet Explorer speichern Informationen über von Ihnen besuchte Webseiten (wie z.B. Google.de) in den speziellen Dateien ab. Diese Index.dat - Dateien finden sich verteilt auf Ihrer Festplatte und lassen sich im Normalfall nicht löschen. Der Inhalt dieser Dateien lässt Rückschlüsse auf die von Ihnen besuchten Webseiten zu.")]
        [DefaultValue("Windows and the Internet Explorer save information about Websites (like Google.com) you visited in special system files. Those index.dat files are placed all over your hard disk. Under normal circumstances the index.dat file cannot be deleted by Windows users. The content of these files contains information about websites you visited in the past.")]
        public String SecuritySettingsGoogleOption3Answer { get; set; }
        /// <summary>
        /// Caption for the optimize action of the quick-access group.
        /// </summary>
        [DefaultValue("Optimize all Google Applications now")]
        [AbSettings.German("Alle Google-Anwendungen jetzt optimieren")]
        public String SecuritySettingsGoogleButton { get; set; }
        /// <summary>
        /// A question, answered by the next key.
        /// </summary>
        [AbSettings.German("Was zeigt der Sicherheitsstatus?")]
        [DefaultValue("What is displayed by the Status Summary?")]
        public String SecuritySettingsSummaryWhat { get; set; }
        /// <summary>
        /// Describes the table and the diagram only in words.
        /// </summary>
        [AbSettings.German("Der Sicherheitsstatus zeigt den Status der Einstellungen der installierten Google-Anwendungen an. Auf der rechten Seite sehen Sie eine Tabelle mit den aktuell verfügbaren Einstellungen. Die Anzahl der Einstellungen kann sich ändern, je nachdem, ob Google-Anwendungen installiert oder gerade aktiv sind. Das Diagramm auf der linken Seite stellt den Status grafisch dar.")]
        [DefaultValue("The Security Status Summary shows the status of installed Google application settings. On the right side you can find a table with current available settings. The setting amount depends on the amount of installed Google applications and if Google applications are currently active. The diagram on the left represent the status graphically.")]
        public String SecuritySettingsSummaryWhatAnswer { get; set; }
        /// <summary>
        /// Same text in both languages.
        /// </summary>
        [AbSettings.German("GoogleRadar")]
        [DefaultValue("GoogleRadar")]
        public String GoogleRadar { get; set; }
        /// <summary>
        /// A question, answered by GoogleRadarDesc2.
        /// </summary>
        [AbSettings.German("Was ist GoogleRadar?")]
        [DefaultValue("What is GoogleRadar?")]
        public String GoogleRadarDesc1 { get; set; }
        /// <summary>
        /// The German and English texts describe the program in different detail. Each file gets
        /// only its own text.
        /// </summary>
        [AbSettings.German("GoogleRadar ist ein Programm, um Google-Spuren nach deren Entstehung zu löschen. Zu den Google-Spuren zählen Cookies oder Datenmüll von Google-Programmen. Sie können GoogleRadar über sein Symbol in der Taskleiste kontrollieren.")]
        [DefaultValue("GoogleRadar is a small program that helps you by deleting Google traces on your computer. GoogleRadar can watch out for Google data like cookies or garbage files while you are working and can delete this data as soon as it is not needed anymore.")]
        public String GoogleRadarDesc2 { get; set; }
        /// <summary>
        /// The key ends in String, which is part of the name in both files.
        /// </summary>
        [AbSettings.German("Aktiv")]
        [DefaultValue("Active")]
        public String ActiveString { get; set; }
        /// <summary>
        /// Counterpart of ActiveString, with the same String ending.
        /// </summary>
        [AbSettings.German("Inaktiv")]
        [DefaultValue("Inactive")]
        public String InactiveString { get; set; }
        /// <summary>
        /// Paired with GoogleRadarDeactivateButton.
        /// </summary>
        [AbSettings.German("GoogleRadar aktivieren")]
        [DefaultValue("Activate GoogleRadar")]
        public String GoogleRadarActivateButton { get; set; }
        /// <summary>
        /// Paired with GoogleRadarActivateButton.
        /// </summary>
        [DefaultValue("Deactivate GoogleRadar")]
        [AbSettings.German("GoogleRadar deaktivieren")]
        public String GoogleRadarDeactivateButton { get; set; }
        /// <summary>
        /// The key names the traces-deleted dialog although it sits among the start-up texts. Its
        /// position in the class has no effect on loading or writing.
        /// </summary>
        [DefaultValue("Don't shot this message again")]
        [AbSettings.German("Diese Meldung nicht mehr anzeigen")]
        public String GoogleRadarDialogTracesDeletedCBDesc { get; set; }
        /// <summary>
        /// Title for the started message.
        /// </summary>
        [DefaultValue("GoogleRadar has been started")]
        [AbSettings.German("GoogleRadar wurde gestartet")]
        public String GoogleRadarStartedTitle { get; set; }
        /// <summary>
        /// Both texts end with a colon before the tray-icon hint.
        /// </summary>
        [DefaultValue("GoogleRadar has been started and is running as a background process now. You can control GoogleRadar by the tray icon at your task bar:")]
        [AbSettings.German("GoogleRadar wurde gestartet und läuft nun unauffällig im Hintergrund. Sie können GoogleRadar über sein Symbol in der Taskleiste kontrollieren:")]
        public String GoogleRadarStartedDesc { get; set; }
        /// <summary>
        /// Ends with a question mark in both languages.
        /// </summary>
        [DefaultValue("Start automatically?")]
        [AbSettings.German("Automatisch starten?")]
        public String GoogleRadarStartAutomaticallyTitle { get; set; }
        /// <summary>
        /// A yes-or-no question in both languages.
        /// </summary>
        [DefaultValue("Do you want GoogleRadar to start automatically every time your computer starts?")]
        [AbSettings.German("Soll GoogleRadar beim Systemstart automatisch gestartet werden?")]
        public String GoogleRadarStartAutomaticallyDesc { get; set; }
        /// <summary>
        /// Sits among the GoogleRadar texts but keeps the MainWindow_ prefix. Position in the class
        /// has no effect on loading or writing.
        /// </summary>
        [DefaultValue("Overview")]
        [AbSettings.German("Übersicht")]
        public String MainWindow_Overview { get; set; }
        /// <summary>
        /// Title for the automatic start option.
        /// </summary>
        [AbSettings.German("Automatischer Start")]
        [DefaultValue("Automatic Start")]
        public String Settings_AutoStartTitle { get; set; }
        /// <summary>
        /// English and German phrase it differently. Each is written only to its own file.
        /// </summary>
        [DefaultValue("Activate GoogleRadar automatically after Windows start")]
        [AbSettings.German("GoogleRadar beim Windows-Start automatisch aktivieren")]
        public String Settings_AutoStartDescription { get; set; }
        /// <summary>
        /// Both languages use {0} twice. string.Format puts the same application name in both
        /// places, so a translation may repeat or drop the second use, but must not renumber it.
        /// </summary>
        [DefaultValue("The application {0} is running. Do you want to terminate it and open {0} again?")]
        [AbSettings.German("Die Anwendung {0} läuft noch. Wollen Sie diese beenden und {0} erneut öffnen?")]
        public String IsRunning { get; set; }

        /// <summary>
        /// Same text in both languages.
        /// </summary>
        [DefaultValue("Browser")]
        [AbSettings.German("Browser")]
        public String BrowserContainerTitle { get; set; }
        /// <summary>
        /// A one-word title.
        /// </summary>
        [AbSettings.German("Aktionen")]
        [DefaultValue("Actions")]
        public String ActionContainerTitle { get; set; }
        /// <summary>
        /// One of three browser state labels, together with the two below.
        /// </summary>
        [AbSettings.German("Nicht installiert")]
        [DefaultValue("Not installed")]
        public String BrowserNotInstalled { get; set; }
        /// <summary>
        /// English says running and German active. Each goes to its own file.
        /// </summary>
        [AbSettings.German("Nicht aktiv")]
        [DefaultValue("Not running")]
        public String BrowserNotActive { get; set; }
        /// <summary>
        /// The third browser state label.
        /// </summary>
        [DefaultValue("Now running")]
        [AbSettings.German("Momentan aktiv")]
        public String BrowserActive { get; set; }
        /// <summary>
        /// These three start in lower case and have no subject. They complete a sentence that
        /// begins with a browser name placed in front of them.
        /// </summary>
        [AbSettings.German("wurde gestartet.")]
        [DefaultValue("is running.")]
        public String BrowserIsActive { get; set; }
        /// <summary>
        /// Completes a sentence that begins with a browser name.
        /// </summary>
        [DefaultValue("has been closed.")]
        [AbSettings.German("wurde geschlossen.")]
        public String BrowserWasClosed { get; set; }
        /// <summary>
        /// Completes a sentence that begins with a browser name.
        /// </summary>
        [DefaultValue("has been anonymized.")]
        [AbSettings.German("wurde anonymisiert.")]
        public String BrowserIsAnonymized { get; set; }
        /// <summary>
        /// English and German use different names for the feature. The key is shared.
        /// </summary>
        [AbSettings.German("Browser-Tarnkappe anzeigen")]
        [DefaultValue("Show StealthBrowser")]
        public String TrayIconShowBrowserMask { get; set; }
        /// <summary>
        /// The program name appears in both texts.
        /// </summary>
        [DefaultValue("Start GoogleClean")]
        [AbSettings.German("GoogleClean starten")]
        public String TrayIconStartGoogleClean { get; set; }
        /// <summary>
        /// Tray menu caption paired with TrayIconClose.
        /// </summary>
        [AbSettings.German("GoogleRadar anzeigen")]
        [DefaultValue("Show GoogleRadar")]
        public String TrayIconShow { get; set; }
        /// <summary>
        /// Tray menu caption paired with TrayIconShow.
        /// </summary>
        [AbSettings.German("GoogleRadar beenden")]
        [DefaultValue("Close GoogleRadar")]
        public String TrayIconClose { get; set; }


        /// <summary>
        /// German leaves out the hyphen that other German compounds in this class use, and de.lang
        /// receives the text as written.
        /// </summary>
        [DefaultValue("GoogleRadar Settings")]
        [AbSettings.German("GoogleRadar Einstellungen")]
        public String GoogleRadarSettings { get; set; }
        /// <summary>
        /// The hyphen with spaces around it is part of both texts.
        /// </summary>
        [DefaultValue("GoogleRadar - Active")]
        [AbSettings.German("GoogleRadar - Aktiv")]
        public String GoogleRadarActive { get; set; }
        /// <summary>
        /// Uses the same spaced hyphen as GoogleRadarActive.
        /// </summary>
        [DefaultValue("GoogleRadar - Google Traces found")]
        [AbSettings.German("GoogleRadar - Google-Spuren gefunden")]
        public String GoogleRadarWarning { get; set; }
        /// <summary>
        /// Uses the same spaced hyphen as GoogleRadarActive.
        /// </summary>
        [AbSettings.German("GoogleRadar - Spuren werden gelöscht")]
        [DefaultValue("GoogleRadar - Deleting Traces")]
        public String GoogleRadarWorking { get; set; }
        /// <summary>
        /// The plain title. The 2 variant below gives a longer sentence under its own key.
        /// </summary>
        [AbSettings.German("Google-Spuren gefunden")]
        [DefaultValue("Found Google Traces")]
        public String GoogleRadarDialogTracesFoundTitle { get; set; }
        /// <summary>
        /// The 2 keeps this key separate from GoogleRadarDialogTracesFoundTitle.
        /// </summary>
        [DefaultValue("GoogleRadar found Google Traces")]
        [AbSettings.German("GoogleRadar hat Google-Spuren gefunden")]
        public String GoogleRadarDialogTracesFoundTitle2 { get; set; }
        /// <summary>
        /// Tells the user the data may be deleted now.
        /// </summary>
        [AbSettings.German("GoogleRadar hat Daten von Google auf Ihrem Computer gefunden. Sie können diese Daten jetzt löschen.")]
        [DefaultValue("GoogleRadar found Google data files on your system. You may delete this data now.")]
        public String GoogleRadarDialogTracesFoundDesc { get; set; }
        /// <summary>
        /// Paired with GoogleRadarDialogTracesFoundCancelButton.
        /// </summary>
        [AbSettings.German("Google-Spuren löschen")]
        [DefaultValue("Delete Google Traces")]
        public String GoogleRadarDialogTracesFoundDeleteButton { get; set; }
        /// <summary>
        /// The opposite choice to the delete button.
        /// </summary>
        [DefaultValue("Don't delete anything")]
        [AbSettings.German("Nichts löschen")]
        public String GoogleRadarDialogTracesFoundCancelButton { get; set; }
        /// <summary>
        /// German refers to the action chosen above, English does not. Each file gets its own text.
        /// </summary>
        [DefaultValue("Always perform the selected action")]
        [AbSettings.German("Immer die oben gewählte Aktion ausführen")]
        public String GoogleRadarDialogTracesFoundCBDesc { get; set; }
        /// <summary>
        /// Title paired with the 2 variant below.
        /// </summary>
        [AbSettings.German("Löschen beendet")]
        [DefaultValue("Clean finished")]
        public String GoogleRadarDialogTracesDeletedTitle { get; set; }
        /// <summary>
        /// English writes the program name as two words here, which is part of the text only.
        /// </summary>
        [AbSettings.German("Das Löschen der Google-Spuren ist beendet")]
        [DefaultValue("Google Radar finished cleaning Google Traces")]
        public String GoogleRadarDialogTracesDeletedTitle2 { get; set; }
        /// <summary>
        /// Two sentences in each language.
        /// </summary>
        [AbSettings.German("Google-Spuren wurden auf Ihrem Computer gefunden. GoogleRadar hat diese Spuren gelöscht.")]
        [DefaultValue("Google Traces were found on your computer. GoogleRadar finished cleaning this traces.")]
        public String GoogleRadarDialogTracesDeletedDesc { get; set; }
        /// <summary>
        /// An instruction sentence for the settings dialog.
        /// </summary>
        [AbSettings.German("Ändern Sie die Einstellungen von GoogleRadar, indem Sie die Kontrollkästchen an- oder ausschalten.")]
        [DefaultValue("Change the settings of GoogleRadar by clicking on the checkboxes.")]
        public String GoogleRadarDialogSettingsDesc { get; set; }
        /// <summary>
        /// Group title with the two checkbox keys below.
        /// </summary>
        [DefaultValue("Notifications")]
        [AbSettings.German("Meldungen")]
        public String GoogleRadarDialogSettingsNotifications { get; set; }
        /// <summary>
        /// CB1 and CB2 are separate keys for the two checkboxes.
        /// </summary>
        [DefaultValue("Ask if cleanup should be performed")]
        [AbSettings.German("Nachfragen, ob Google-Spuren gelöscht werden sollen")]
        public String GoogleRadarDialogSettingsNotificationsCB1 { get; set; }
        /// <summary>
        /// The second checkbox caption.
        /// </summary>
        [AbSettings.German("Meldung anzeigen, wenn Spuren gelöscht wurden")]
        [DefaultValue("Notify whenever cleanup is finished")]
        public String GoogleRadarDialogSettingsNotificationsCB2 { get; set; }
        /// <summary>
        /// Group title for the start option below.
        /// </summary>
        [AbSettings.German("Programmstart")]
        [DefaultValue("Startup")]
        public String GoogleRadarDialogSettingsStart { get; set; }
        /// <summary>
        /// German says run and English says start. Each is written only to its own file.
        /// </summary>
        [DefaultValue("Start GoogleRadar at system start")]
        [AbSettings.German("GoogleRadar beim Systemstart ausführen")]
        public String GoogleRadarDialogSettingsStartCB { get; set; }
        /// <summary>
        /// The same name as in TrayIconShowBrowserMask, under its own key.
        /// </summary>
        [AbSettings.German("Browser-Tarnkappe")]
        [DefaultValue("StealthBrowser")]
        public String BrowserMask { get; set; }
        /// <summary>
        /// German joins the words with hyphens.
        /// </summary>
        [DefaultValue("Google Tracking Cookies")]
        [AbSettings.German("Google-Tracking-Cookies")]
        public String GoogleTrackingCookies { get; set; }
        /// <summary>
        /// Ends with a colon in both languages.
        /// </summary>
        [AbSettings.German("Gefundene Tracking-Cookies:")]
        [DefaultValue("Found Tracking Cookies:")]
        public String GoogleTrackingCookiesFound { get; set; }
        /// <summary>
        /// A question, answered by GoogleTrackingCookiesAnswer.
        /// </summary>
        [DefaultValue("What are Tracking Cookies?")]
        [AbSettings.German("Was sind Tracking-Cookies?")]
        public String GoogleTrackingCookiesWhat { get; set; }
        /// <summary>
        /// Two sentences in each language.
        /// </summary>
        [DefaultValue("Many websites use Google Tracking Cookies to analyze the surfing behaviour of their visitors. It is recommended to clean these cookies periodically.")]
        [AbSettings.German("Beim Surfen im Internet verwenden viele Internetseiten Tracking-Cookies von Google, um das Surfverhalten ihrer Benutzer zu analysieren. Es empfiehlt sich, Ihre Browser regelmäßig von diesen Cookies zu säubern.")]
        public String GoogleTrackingCookiesAnswer { get; set; }
        /// <summary>
        /// Caption for starting the cookie manager.
        /// </summary>
        [AbSettings.German("Cookie-Manager starten")]
        [DefaultValue("Start Cookie Manager")]
        public String StartCookieManager { get; set; }
        /// <summary>
        /// Same texts as Title_CleanCookies, under a separate key.
        /// </summary>
        [AbSettings.German("Cookies löschen")]
        [DefaultValue("Delete Cookies")]
        public String DeleteCookies { get; set; }
        /// <summary>
        /// A longer caption than DeleteCookies, under its own key.
        /// </summary>
        [DefaultValue("Delete all Google Tracking Cookies now")]
        [AbSettings.German("Jetzt alle Google-Tracking-Cookies löschen")]
        public String DeleteCookiesNow { get; set; }
        /// <summary>
        /// Pieces 11 and 12 frame a count in the plural, and 21 and 22 frame it in the singular. In
        /// German this reads "Es wurden" n "Google-Cookies gefunden", in English "Found" n "Google
        /// cookies". German puts the verb in the second piece, so each piece must be translated
        /// together with its partner.
        /// </summary>
        [DefaultValue("Found")]
        [AbSettings.German("Es wurden")]
        public String GoogleCookiesFound11 { get; set; }
        /// <summary>
        /// In German this second piece carries the verb, so it reads as a complete sentence only
        /// after GoogleCookiesFound11 and the number.
        /// </summary>
        [AbSettings.German("Google-Cookies gefunden")]
        [DefaultValue("Google cookies")]
        public String GoogleCookiesFound12 { get; set; }
        /// <summary>
        /// This text covers a browser that is not installed or currently running, in place of a
        /// count.
        /// </summary>
        [AbSettings.German("Dieser Browser ist nicht installiert oder im Moment aktiv.")]
        [DefaultValue("This browser is not installed or active.")]
        public String CookiesFoundMinus1 { get; set; }
        /// <summary>
        /// This full sentence stands in for the two pieces when the count is zero.
        /// </summary>
        [DefaultValue("No Google cookies have been found.")]
        [AbSettings.German("Es wurden keine Google-Cookies gefunden.")]
        public String GoogleCookiesFound0 { get; set; }
        /// <summary>
        /// Singular German verb form, paired with GoogleCookiesFound22.
        /// </summary>
        [AbSettings.German("Es wurde")]
        [DefaultValue("Found")]
        public String GoogleCookiesFound21 { get; set; }
        /// <summary>
        /// Singular noun, completing the sentence started by GoogleCookiesFound21.
        /// </summary>
        [DefaultValue("Google cookie")]
        [AbSettings.German("Google-Cookie gefunden")]
        public String GoogleCookiesFound22 { get; set; }
        /// <summary>
        /// German joins the words with a hyphen.
        /// </summary>
        [AbSettings.German("YouTube-Cookies")]
        [DefaultValue("YouTube Cookies")]
        public String YouTubeCookies { get; set; }
        /// <summary>
        /// Ends with a colon in both languages.
        /// </summary>
        [AbSettings.German("Gefundene YouTube-Cookies:")]
        [DefaultValue("Found YouTube Cookies:")]
        public String YouTubeCookiesFound { get; set; }
        /// <summary>
        /// A question, answered by the next key.
        /// </summary>
        [AbSettings.German("Was sind YouTube-Cookies?")]
        [DefaultValue("What are YouTube Cookies?")]
        public String YouTubeCookiesWhat { get; set; }
        /// <summary>
        /// Two sentences in each language.
        /// </summary>
        [AbSettings.German("YouTube-Cookies werden immer dann erstellt, wenn auf einer Webseite ein Video von YouTube eingebettet ist. Google nutzt diese Cookies, um Ihnen unter anderem personalisierte Werbung anzuzeigen.")]
        [DefaultValue("YouTube Cookies will be created if you visit a website which contains videos from YouTube. Google uses these cookies for personalized advertising.")]
        public String YouTubeCookiesAnswer { get; set; }
        /// <summary>
        /// Like DeleteCookiesNow, but for the YouTube cookies.
        /// </summary>
        [AbSettings.German("Jetzt alle YouTube-Cookies löschen")]
        [DefaultValue("Delete all YouTube Cookies now")]
        public String DeleteYouTubeCookiesNow { get; set; }

        /// <summary>
        /// The same split as the Google cookie pieces: 11 and 12 are plural, 21 and 22 singular,
        /// and 0 is a full sentence for none found.
        /// </summary>
        [DefaultValue("Found")]
        [AbSettings.German("Es wurden")]
        public String YouTubeCookiesFound11 { get; set; }
        /// <summary>
        /// Plural piece that completes YouTubeCookiesFound11.
        /// </summary>
        [DefaultValue("YouTube cookies")]
        [AbSettings.German("YouTube-Cookies gefunden")]
        public String YouTubeCookiesFound12 { get; set; }
        /// <summary>
        /// The full sentence for zero found.
        /// </summary>
        [AbSettings.German("Es wurden keine YouTube-Cookies gefunden.")]
        [DefaultValue("No YouTube cookies have been found.")]
        public String YouTubeCookiesFound0 { get; set; }
        /// <summary>
        /// Singular German verb form, paired with YouTubeCookiesFound22.
        /// </summary>
        [AbSettings.German("Es wurde")]
        [DefaultValue("Found")]
        public String YouTubeCookiesFound21 { get; set; }
        /// <summary>
        /// Singular piece that completes YouTubeCookiesFound21.
        /// </summary>
        [AbSettings.German("YouTube-Cookie gefunden")]
        [DefaultValue("YouTube cookie")]
        public String YouTubeCookiesFound22 { get; set; }
        /// <summary>
        /// Title for the Google Analytics tab content.
        /// </summary>
        [AbSettings.German("Google Analytics Sicherheitseinstellung")]
        [DefaultValue("Google Analytics Security Setting")]
        public String GoogleAnalyticsTitle { get; set; }

        /// <summary>
        /// German uses the plural and English the singular.
        /// </summary>
        [DefaultValue("Information")]
        [AbSettings.German("Informationen")]
        public String Information { get; set; }
        /// <summary>
        /// Ends with a colon in both languages.
        /// </summary>
        [AbSettings.German("Wichtig:")]
        [DefaultValue("Important:")]
        public String Important { get; set; }
        /// <summary>
        /// In a normal C# string, \n\r is a line feed followed by a carriage return. It is placed
        /// before each numbered item in both languages.
        /// </summary>
        [AbSettings.German("Falls Sie das Senden von Daten zu den Google Analytics - Servern ausgeschaltet haben, dann können die folgenden Seiten nicht mehr von Ihrem Computer aus erreicht werden: \n\r1. www.google-analytics.com \n\r2. google-analytics.com")]
        [DefaultValue("If you want to block any communication from your computer to the Google Analytics servers you will not be able to connect to the following sites: \n\r1. www.google-analytics.com \n\r2. google-analytics.com")]
        public String ImportantNotice { get; set; }
        /// <summary>
        /// The GA_ prefix groups the Google Analytics popup texts by name only.
        /// </summary>
        [DefaultValue("Google Analytics could not be switched")]
        [AbSettings.German("Google Analytics konnte nicht umgeschaltet werden")]
        public String GA_PopupTitle { get; set; }
        /// <summary>
        /// Several sentences per language, written whole.
        /// </summary>
        [AbSettings.German("Das Umschalten von Google Analytics könnte von Ihrem Antivirenprogramm verhindert worden sein, dass eine bestimmte Windows-Einstellung vor Veränderungen schützt. Bitte deaktivieren Sie für die kurze Zeit des Umschaltens von Google Analytics Ihr Antivirenprogramm und versuchen es erneut. Bitte aktivieren Sie danach Ihr Antivirenprogramm wieder.")]
        [DefaultValue("Switching Google Analytics could have been prevented by your anti virus software which protects a certain Windows setting. Please deactivate your anti virus software while switching and try again. Don't forget to activate your anti virus software after that.")]
        public String GA_PopupDescription { get; set; }
        /// <summary>
        /// Both texts contain a colon inside the title.
        /// </summary>
        [DefaultValue("Information: Anti virus software may complain")]
        [AbSettings.German("Information: Antivirenprogramme könnten sich melden")]
        public String GA_PopupWarningTitle { get; set; }
        /// <summary>
        /// English names network settings and German names system settings. Each file gets only its
        /// own text.
        /// </summary>
        [AbSettings.German("Das Programm möchte nun einige Windows-Systemeinstellungen verändern. Es kann sein, dass sich deshalb Antivirenprogramme melden. Bitte akzeptieren Sie in solchen Fällen die Änderungen an Windows.")]
        [DefaultValue("This application is going to modify your Windows network settings. In some cases anti virus applications may warn you that your Windows settings have been changed. In this case you should accept the changes to Windows.")]
        public String GA_PopupWarningDescription { get; set; }
        /// <summary>
        /// The operating system version appears only as words in both texts.
        /// </summary>
        [AbSettings.German("Leider unterstützt GoogleClean das Blockieren von Google Analytics nicht unter Windows 8, daher ist diese Option deaktiviert.")]
        [DefaultValue("Unfortunately GoogleClean does not support blocking Google Analytics when using Windows 8, so this option is disabled.")]
        public String GA_NotSupported { get; set; }
        /// <summary>
        /// A one-word caption.
        /// </summary>
        [DefaultValue("Proceed")]
        [AbSettings.German("Fortfahren")]
        public String GA_Proceed { get; set; }
        /// <summary>
        /// German writes the words without a hyphen here, unlike TabChrome.
        /// </summary>
        [AbSettings.German("Google Chrome Sicherheitseinstellungen")]
        [DefaultValue("Google Chrome Security Settings")]
        public String GoogleChromeSecurity { get; set; }
        /// <summary>
        /// Ends with a colon in both languages.
        /// </summary>
        [DefaultValue("Available Security Settings:")]
        [AbSettings.German("Verfügbare Sicherheitseinstellungen:")]
        public String SecuritySettings { get; set; }
        /// <summary>
        /// A question, answered by SecuritySettingsAnswer.
        /// </summary>
        [AbSettings.German("Was sind Sicherheitseinstellungen?")]
        [DefaultValue("What are Security Settings?")]
        public String SecuritySettingsWhat { get; set; }
        /// <summary>
        /// Gives examples in the sentence in both languages.
        /// </summary>
        [AbSettings.German("Sicherheitseinstellungen sind Einstellungen von Programmen, die sich direkt auf Ihre Privatsphäre auswirken, wie z.B. das Speichern von Passwörtern oder das Löschen von temporären Speichern.")]
        [DefaultValue("Security Settings are settings of programs, which have direct impact on your privacy, e.g. the saving of passwords or the deletion of temporary storages.")]
        public String SecuritySettingsAnswer { get; set; }
        /// <summary>
        /// Caption for optimizing all security settings.
        /// </summary>
        [DefaultValue("Optimize all Security Settings")]
        [AbSettings.German("Alle Sicherheitseinstellungen optimieren")]
        public String OptimizeAllSecuritySettings { get; set; }
        /// <summary>
        /// Despite the generic Browser prefix, both texts name one browser. The Google Toolbar
        /// variant below names two browsers under its own keys.
        /// </summary>
        [DefaultValue("Google Chrome is active at the moment, therefore settings are not available.")]
        [AbSettings.German("Google Chrome ist im Moment aktiv, daher können hier keine Einstellungen vorgenommen werden.")]
        public String BrowserNoticeActiveText { get; set; }
        /// <summary>
        /// Caption paired with BrowserNoticeActiveText.
        /// </summary>
        [AbSettings.German("Google Chrome schließen")]
        [DefaultValue("Close Google Chrome now")]
        public String BrowserNoticeActiveButton { get; set; }
        /// <summary>
        /// Title paired with the two keys above.
        /// </summary>
        [AbSettings.German("Google Chrome aktiv")]
        [DefaultValue("Google Chrome active")]
        public String BrowserNoticeActiveTitle { get; set; }
        /// <summary>
        /// Full sentence for a missing installation.
        /// </summary>
        [DefaultValue("No installation of Google Chrome found.")]
        [AbSettings.German("Es konnte keine Installation von Google Chrome gefunden werden.")]
        public String GoogleChromeNotInstalled { get; set; }
        /// <summary>
        /// German writes this without the hyphen used in TabChromeCleaning.
        /// </summary>
        [DefaultValue("Google Chrome Cleaning Options")]
        [AbSettings.German("Google Chrome Reinigungsoptionen")]
        public String GoogleChromeCleaning { get; set; }
        /// <summary>
        /// Ends with a colon in both languages.
        /// </summary>
        [AbSettings.German("Verfügbare Reinigungsoptionen:")]
        [DefaultValue("Available Cleaning Options:")]
        public String CleaningOptions { get; set; }
        /// <summary>
        /// A question. No answer key is named to match it.
        /// </summary>
        [DefaultValue("What are Cleaning Options?")]
        [AbSettings.German("Was sind Reinigungsoptionen?")]
        public String CleaningWhat { get; set; }
        /// <summary>
        /// Short caption.
        /// </summary>
        [AbSettings.German("Jetzt reinigen")]
        [DefaultValue("Clean now")]
        public String CleanNow { get; set; }
        /// <summary>
        /// Longer caption than CleanNow, under its own key.
        /// </summary>
        [AbSettings.German("Alle Reinigungsoptionen ausführen")]
        [DefaultValue("Perform all Cleaning Options")]
        public String CleanAll { get; set; }
        /// <summary>
        /// Same text in both languages.
        /// </summary>
        [DefaultValue("Google Toolbar")]
        [AbSettings.German("Google Toolbar")]
        public String GoogleToolbar { get; set; }
        /// <summary>
        /// Title of the toolbar settings page.
        /// </summary>
        [AbSettings.German("Google Toolbar Sicherheitseinstellungen")]
        [DefaultValue("Google Toolbar Security Settings")]
        public String GoogleToolbarSettings { get; set; }
        /// <summary>
        /// Same sentence pattern as the other not-installed texts.
        /// </summary>
        [AbSettings.German("Es konnte keine Installation von Google Toolbar gefunden werden.")]
        [DefaultValue("No installation of Google Toolbar found.")]
        public String GoogleToolbarNotInstalled { get; set; }
        /// <summary>
        /// Names two browsers in both texts.
        /// </summary>
        [DefaultValue("MS Internet Explorer and Mozilla Firefox are active at the moment, therefore settings are not available.")]
        [AbSettings.German("MS Internet Explorer und Mozilla Firefox sind im Moment aktiv, daher können hier keine Einstellungen vorgenommen werden.")]
        public String GoogleToolbarBrowserNoticeActiveText { get; set; }
        /// <summary>
        /// Names the same two browsers as the text above.
        /// </summary>
        [AbSettings.German("MS Internet Explorer und Mozilla Firefox schließen")]
        [DefaultValue("Close MS Internet Explorer and Mozilla Firefox now")]
        public String GoogleToolbarBrowserNoticeActiveButton { get; set; }
        /// <summary>
        /// Title paired with the two keys above.
        /// </summary>
        [DefaultValue("Browsers active")]
        [AbSettings.German("Browser aktiv")]
        public String GoogleToolbarBrowserNoticeActiveTitle { get; set; }
        /// <summary>
        /// A progress-style caption.
        /// </summary>
        [AbSettings.German("Schließe Browser")]
        [DefaultValue("Closing Browsers now")]
        public String GoogleToolbarClosingBrowsers { get; set; }
        /// <summary>
        /// Same text in both languages.
        /// </summary>
        [DefaultValue("Google Desktop")]
        [AbSettings.German("Google Desktop")]
        public String GoogleDesktop { get; set; }
        /// <summary>
        /// Both languages mention security settings and cleaning options.
        /// </summary>
        [AbSettings.German("Google Desktop Sicherheitseinstellungen und Reinigungsoptionen")]
        [DefaultValue("Google Desktop Security Settings and Cleaning Options")]
        public String GoogleDesktopSettings { get; set; }
        /// <summary>
        /// Same sentence pattern as the other not-installed texts.
        /// </summary>
        [DefaultValue("No installation of Google Desktop found.")]
        [AbSettings.German("Es konnte keine Installation von Google Desktop gefunden werden.")]
        public String GoogleDesktopNotInstalled { get; set; }
        /// <summary>
        /// Same text in both languages.
        /// </summary>
        [DefaultValue("Google Earth")]
        [AbSettings.German("Google Earth")]
        public String GoogleEarth { get; set; }
        /// <summary>
        /// English mentions cleaning options, German only security settings. Each file gets its own
        /// text.
        /// </summary>
        [DefaultValue("Google Earth Security Settings and Cleaning Options")]
        [AbSettings.German("Google Earth Sicherheitseinstellungen")]
        public String GoogleEarthSettings { get; set; }
        /// <summary>
        /// Same sentence pattern as the other not-installed texts.
        /// </summary>
        [AbSettings.German("Es konnte keine Installation von Google Earth gefunden werden.")]
        [DefaultValue("No installation of Google Earth found.")]
        public String GoogleEarthNotInstalled { get; set; }
        /// <summary>
        /// Same text in both languages.
        /// </summary>
        [AbSettings.German("Google Picasa")]
        [DefaultValue("Google Picasa")]
        public String GooglePicasa { get; set; }
        /// <summary>
        /// English mentions cleaning options, German only security settings, as for Google Earth.
        /// </summary>
        [DefaultValue("Google Picasa Security Settings and Cleaning Options")]
        [AbSettings.German("Google Picasa Sicherheitseinstellungen")]
        public String GooglePicasaSettings { get; set; }
        /// <summary>
        /// Same sentence pattern as the other not-installed texts.
        /// </summary>
        [DefaultValue("No installation of Google Picasa found.")]
        [AbSettings.German("Es konnte keine Installation von Google Picasa gefunden werden.")]
        public String GooglePicasaNotInstalled { get; set; }
        /// <summary>
        /// Same text in both languages.
        /// </summary>
        [AbSettings.German("Google Updater")]
        [DefaultValue("Google Updater")]
        public String GoogleUpdater { get; set; }
        /// <summary>
        /// Title of the updater settings page.
        /// </summary>
        [DefaultValue("Google Updater Security Settings")]
        [AbSettings.German("Google Updater Sicherheitseinstellungen")]
        public String GoogleUpdaterSettings { get; set; }
        /// <summary>
        /// Same sentence pattern as the other not-installed texts.
        /// </summary>
        [AbSettings.German("Es konnte keine Installation von Google Updater gefunden werden.")]
        [DefaultValue("No installation of Google Updater found.")]
        public String GoogleUpdaterNotInstalled { get; set; }
        /// <summary>
        /// Only this title differs between the two languages. The Street View texts after it, down
        /// to the save dialog, carry the same German text in both attributes. default.lang
        /// therefore receives German for those keys.
        /// </summary>
        [DefaultValue("Google Street View: Veto Form")]
        [AbSettings.German("Google Street View: Antrag auf Unkenntlichmachung stellen")]
        public String GoogleStreetviewTitle { get; set; }
        [AbSettings.German("Für die Unkenntlichmachung gelten folgende Hinweise:")]
        [DefaultValue("Für die Unkenntlichmachung gelten folgende Hinweise:")]
        public String GoogleStreetviewTitle2 { get; set; }
        [AbSettings.German("Nutzung nur zur Unkenntlichmachung")]
        [DefaultValue("Nutzung nur zur Unkenntlichmachung")]
        public String GoogleStreetviewNote1Title { get; set; }
        [DefaultValue("Sie nutzen diese Funktion ausschließlich dazu, Abbildungen von Grundstücken oder Gebäuden in Google Street View unkenntlich zu machen.")]
        [AbSettings.German("Sie nutzen diese Funktion ausschließlich dazu, Abbildungen von Grundstücken oder Gebäuden in Google Street View unkenntlich zu machen.")]
        public String GoogleStreetviewNote1Text { get; set; }
        [AbSettings.German("Start von Google Street View in Deutschland vorerst mit 20 Städten")]
        [DefaultValue("Start von Google Street View in Deutschland vorerst mit 20 Städten")]
        public String GoogleStreetviewNote3Title { get; set; }
        [AbSettings.German("Google wird zum Start nur Bilder aus folgenden Städten veröffentlichen: Berlin, Bielefeld, Bochum, Bonn, Bremen, Dortmund, Dresden, Duisburg, Düsseldorf, Essen, Frankfurt am Main, Hamburg, Hannover, Köln, Leipzig, Mannheim, München, Nürnberg, Stuttgart und Wuppertal. Wohnen Sie in einer dieser Städte, müssen Sie bis zum 15. Oktober 2010 den Antrag einreichen, damit das Haus zum Start von Street View unkenntlich gemacht werden kann. Spätere Anträge werden nachbearbeitet.")]
        [DefaultValue("Google wird zum Start nur Bilder aus folgenden Städten veröffentlichen: Berlin, Bielefeld, Bochum, Bonn, Bremen, Dortmund, Dresden, Duisburg, Düsseldorf, Essen, Frankfurt am Main, Hamburg, Hannover, Köln, Leipzig, Mannheim, München, Nürnberg, Stuttgart und Wuppertal. Wohnen Sie in einer dieser Städte, müssen Sie bis zum 15. Oktober 2010 den Antrag einreichen, damit das Haus zum Start von Street View unkenntlich gemacht werden kann. Spätere Anträge werden nachbearbeitet.")]
        public String GoogleStreetviewNote3Text1 { get; set; }
        [DefaultValue("Wohnen Sie außerhalb der oben genannten Orte, können Sie mit Ihrem Antrag noch abwarten und die Berichterstattung zu Street View verfolgen. Denn ob und wann Google welche Orte zusätzlich erfasst, ist offen.")]
        [AbSettings.German("Wohnen Sie außerhalb der oben genannten Orte, können Sie mit Ihrem Antrag noch abwarten und die Berichterstattung zu Street View verfolgen. Denn ob und wann Google welche Orte zusätzlich erfasst, ist offen.")]
        public String GoogleStreetviewNote3Text2 { get; set; }
        [DefaultValue("Sie sind Bewohner und/oder Eigentümer")]
        [AbSettings.German("Sie sind Bewohner und/oder Eigentümer")]
        public String GoogleStreetviewNote2Title { get; set; }
        [DefaultValue("Sie sind Bewohner und/oder Eigentümer des Grundstücks oder Gebäudes, das Sie unkenntlich machen wollen und bestätigen dies mit der Nutzung dieser Funktion.")]
        [AbSettings.German("Sie sind Bewohner und/oder Eigentümer des Grundstücks oder Gebäudes, das Sie unkenntlich machen wollen und bestätigen dies mit der Nutzung dieser Funktion.")]
        public String GoogleStreetviewNote2Text { get; set; }
        [DefaultValue("Verifizierung Ihres Antrags auf Unkenntlichmachung")]
        [AbSettings.German("Verifizierung Ihres Antrags auf Unkenntlichmachung")]
        public String GoogleStreetviewNote4Title { get; set; }
        [AbSettings.German("Um Missbrauch vorzubeugen, schickt  Google Ihnen nach Eingang des Antrags per Post einen Verifizierungscode. Diesen Code geben Sie auf der im Brief genannten Internetseite ein und bestätigen damit den Antrag.")]
        [DefaultValue("Um Missbrauch vorzubeugen, schickt  Google Ihnen nach Eingang des Antrags per Post einen Verifizierungscode. Diesen Code geben Sie auf der im Brief genannten Internetseite ein und bestätigen damit den Antrag.")]
        public String GoogleStreetviewNote4Text { get; set; }
        [AbSettings.German("Formular jetzt ausfüllen")]
        [DefaultValue("Formular jetzt ausfüllen")]
        public String GoogleStreetviewFillForm { get; set; }
        [DefaultValue("Das Antragsformular wird heruntergeladen...")]
        [AbSettings.German("Das Antragsformular wird heruntergeladen...")]
        public String GoogleStreetviewDownloadForm { get; set; }
        [DefaultValue("Bitte warten Sie einen kurzen Moment, während GoogleClean das Antragsformular aus dem Internet herunterlädt. Bitte stellen Sie sicher, dass Ihre Internetverbindung funktionsfähig ist.")]
        [AbSettings.German("Bitte warten Sie einen kurzen Moment, während GoogleClean das Antragsformular aus dem Internet herunterlädt. Bitte stellen Sie sicher, dass Ihre Internetverbindung funktionsfähig ist.")]
        public String GoogleStreetviewDownloadFormDesc { get; set; }
        [DefaultValue("E-Mail-Adresse eingeben")]
        [AbSettings.German("E-Mail-Adresse eingeben")]
        public String GoogleStreetviewEmail { get; set; }
        [AbSettings.German("Antrag speichern")]
        [DefaultValue("Antrag speichern")]
        public String GoogleStreetviewSaveForm { get; set; }
        [DefaultValue("Adressauswahl")]
        [AbSettings.German("Adressauswahl")]
        public String GoogleStreetviewAdress { get; set; }
        [AbSettings.German("Angaben zu Gebäude und Grundstück")]
        [DefaultValue("Angaben zu Gebäude und Grundstück")]
        public String GoogleStreetviewBuildingInfos { get; set; }
        [AbSettings.German("Bitte geben Sie Ihren Namen und Ihre E-Mail-Adresse ein:")]
        [DefaultValue("Bitte geben Sie Ihren Namen und Ihre E-Mail-Adresse ein:")]
        public String GoogleStreetviewPleaseEnter { get; set; }
        [DefaultValue("Ihr Name wird als Teil Ihrer Postanschrift von Google unbedingt für das Verifizierungsverfahren benötigt.")]
        [AbSettings.German("Ihr Name wird als Teil Ihrer Postanschrift von Google unbedingt für das Verifizierungsverfahren benötigt.")]
        public String GoogleStreetviewPleaseEnterWhatNote1 { get; set; }
        [DefaultValue("Ihre Postanschrift wird von Google unbedingt für das Verifizierungsverfahren benötigt und um Google die Unkenntlichmachung zu erleichtern, können Sie in der Karte rechts das entsprechende Gebäude oder Grundstück markieren. Geben Sie zuvor bitte in den vier obigen Feldern Ihre Anschrift an.")]
        [AbSettings.German("Ihre Postanschrift wird von Google unbedingt für das Verifizierungsverfahren benötigt und um Google die Unkenntlichmachung zu erleichtern, können Sie in der Karte rechts das entsprechende Gebäude oder Grundstück markieren. Geben Sie zuvor bitte in den vier obigen Feldern Ihre Anschrift an.")]
        public String GoogleStreetviewPleaseEnterWhatNote2 { get; set; }
        [AbSettings.German("Mit den Angaben auf dieser Seite helfen Sie Google das Gebäude oder Grundstück schnell auf den Bildern von Street View wiederzuerkennen.")]
        [DefaultValue("Mit den Angaben auf dieser Seite helfen Sie Google das Gebäude oder Grundstück schnell auf den Bildern von Street View wiederzuerkennen.")]
        public String GoogleStreetviewPleaseEnterWhatNote3 { get; set; }
        [DefaultValue("Wozu werden diese Daten benötigt?")]
        [AbSettings.German("Wozu werden diese Daten benötigt?")]
        public String GoogleStreetviewPleaseEnterWhat { get; set; }
        /// <summary>
        /// "Weiter" in both attributes, so default.lang receives German here too.
        /// </summary>
        [DefaultValue("Weiter")]
        [AbSettings.German("Weiter")]
        public String GoogleStreetviewNextStep { get; set; }
        /// <summary>
        /// "Zurück" in both attributes, equal to the German text of MainWindow_Back.
        /// </summary>
        [DefaultValue("Zurück")]
        [AbSettings.German("Zurück")]
        public String GoogleStreetviewPreviousStep { get; set; }
        [AbSettings.German("Bitte machen Sie Angaben zur Anschrift, die unkenntlich gemacht werden soll:")]
        [DefaultValue("Bitte machen Sie Angaben zur Anschrift, die unkenntlich gemacht werden soll:")]
        public String GoogleStreetviewAdressTitle { get; set; }
        [DefaultValue("Bitte machen Sie Angaben zum Gebäude/Grundstück:")]
        [AbSettings.German("Bitte machen Sie Angaben zum Gebäude/Grundstück:")]
        public String GoogleStreetviewBuildingTitle { get; set; }
        [DefaultValue("Anzahl der von der Straße aus sichtbaren Stockwerke:")]
        [AbSettings.German("Anzahl der von der Straße aus sichtbaren Stockwerke:")]
        public String GoogleStreetviewBuildingStocks { get; set; }
        [AbSettings.German("Form und Farbe des Daches:")]
        [DefaultValue("Form und Farbe des Daches:")]
        public String GoogleStreetviewBuildingRoof { get; set; }
        [AbSettings.German("Form, Farbe und Material der Fassade:")]
        [DefaultValue("Form, Farbe und Material der Fassade:")]
        public String GoogleStreetviewBuildingFacade { get; set; }
        [AbSettings.German("Ihr Antrag steht nun bereit.")]
        [DefaultValue("Ihr Antrag steht nun bereit.")]
        public String GoogleStreetviewSaveFormTitle { get; set; }
        [AbSettings.German("Nachdem Sie sich den Antrag angesehen haben, können Sie ihn als PDF-Datei speichern und ausdrucken.")]
        [DefaultValue("Nachdem Sie sich den Antrag angesehen haben, können Sie ihn als PDF-Datei speichern und ausdrucken.")]
        public String GoogleStreetviewSaveFormTitleDesc { get; set; }
        [AbSettings.German("Antrag speichern")]
        [DefaultValue("Antrag speichern")]
        public String GoogleStreetviewSaveFormButton { get; set; }
        [AbSettings.German("Antrag erfolgreich gespeichert")]
        [DefaultValue("Antrag erfolgreich gespeichert")]
        public String GoogleStreetviewSaveDialogTitle { get; set; }
        [AbSettings.German("Der Antrag wurde erfolgreich als PDF gespeichert. Wollen Sie die PDF-Datei nun öffen?")]
        [DefaultValue("Der Antrag wurde erfolgreich als PDF gespeichert. Wollen Sie die PDF-Datei nun öffen?")]
        public String GoogleStreetviewSaveDialogDesc { get; set; }
        /// <summary>
        /// From here on the two languages differ again.
        /// </summary>
        [AbSettings.German("Google Löschantrag für Suche")]
        [DefaultValue("Google Search Removal Request")]
        public String GoogleSearchTitle { get; set; }
        /// <summary>
        /// Two different sentences per language. Each goes only to its own file.
        /// </summary>
        [AbSettings.German("Aufgrund des Urteils des Gerichtshofs der Europäischen Union vom 13. Mai 2014 (C-131/12) muss Google u.a. Verweise aus den Ergebnislisten löschen, falls diese Persönlichkeitsrechte des Antragstellers verletzen.")]
        [DefaultValue("A recent ruling by the Court of Justice of the European Union (C-131/12, 13 May 2014) found that certain people can ask search engines to remove specific results for queries that include their name.")]
        public String GoogleSearchDescription1 { get; set; }
        /// <summary>
        /// The key says Preferences, while the German text means requirements. Only the key name is
        /// bound to the files, so the English text can be changed without touching the key.
        /// </summary>
        [AbSettings.German("Voraussetzungen")]
        [DefaultValue("Preferences")]
        public String GoogleSearchPreferences { get; set; }
        /// <summary>
        /// Ends with a colon in both languages, with the numbered items following it.
        /// </summary>
        [AbSettings.German("Damit Google tätig wird, müssen bestimmte Voraussetzungen erfüllt sein. Wie auf der Webseite zu lesen ist, müssen folgende Voraussetzungen erfüllt sein:")]
        [DefaultValue("In order that Google will execute this request, the following preferences must be fulfilled:")]
        public String GoogleSearchPreferencesDesc { get; set; }
        /// <summary>
        /// Both items start with a hyphen and a space as part of the text.
        /// </summary>
        [AbSettings.German("- Datenschutzrecht des/r Betroffenen muss schwerer wiegen als das Interesse der Verfügbarkeit der betreffenden Suchergebnisse")]
        [DefaultValue("- The person's privacy rights must outweigh the interests in those search results.")]
        public String GoogleSearchPreferencesItem1 { get; set; }
        /// <summary>
        /// Second item, also starting with a hyphen.
        /// </summary>
        [AbSettings.German("- Zur Verifizierung sollten Sie bei der Einreichung des ausgefüllten Antrags eine Kopie eines Lichtbildausweises beilegen. (Ein Personalausweis ist nicht nötig, kann aber auch genutzt werden.)")]
        [DefaultValue("- For verfication please provide a copy of a document that verifies your identity (A passport or other government-issued ID is not required.)")]
        public String GoogleSearchPreferencesItem2 { get; set; }
        /// <summary>
        /// Offers two ways, matching the two captions below.
        /// </summary>
        [AbSettings.German("Google bietet für diesen Vorgang ein Formular an. Sie können nun selbst entscheiden, ob Sie das Formular über Ihren Standard-Browser oder über GoogleClean ausfüllen möchten.")]
        [DefaultValue("For this process Google offers a form. You can open this form using your favorite browser or open it directly in GoogleClean.")]
        public String GoogleSearchQuestion { get; set; }
        /// <summary>
        /// One of the two form captions.
        /// </summary>
        [AbSettings.German("Formular im Browser öffnen")]
        [DefaultValue("Open form in a browser")]
        public String GoogleSearchOpenGoogleForm { get; set; }
        /// <summary>
        /// The other form caption. The program name appears in both texts.
        /// </summary>
        [AbSettings.German("Formular in GoogleClean öffnen")]
        [DefaultValue("Open form in GoogleClean")]
        public String GoogleSearchFillForm { get; set; }
        /// <summary>
        /// Title of the cleaning status list.
        /// </summary>
        [DefaultValue("Cleaning Status")]
        [AbSettings.German("Stand der Bereinigung")]
        public String CleaningListTitle { get; set; }
        /// <summary>
        /// Title paired with CleanBrowserComplete.
        /// </summary>
        [AbSettings.German("Browser reinigen")]
        [DefaultValue("Clean Browser")]
        public String CleanBrowserTitle { get; set; }
        /// <summary>
        /// Caption for the complete cleaning.
        /// </summary>
        [AbSettings.German("Browser komplett reinigen")]
        [DefaultValue("Clean browser completely")]
        public String CleanBrowserComplete { get; set; }
        /// <summary>
        /// Title of the not-recommended notice.
        /// </summary>
        [AbSettings.German("Reinigung nicht empfohlen")]
        [DefaultValue("Cleaning not recommended")]
        public String CleaningOptionNotRecommendedTitle { get; set; }
        /// <summary>
        /// Two sentences in each language.
        /// </summary>
        [DefaultValue("A cleaning of this data would not be in accordance with the suggested security setting. You can now change the associated, suggested security setting and/or perform the cleaning.")]
        [AbSettings.German("Eine Reinigung dieser Daten würde nicht der empfohlenen Sicherheitseinstellung entsprechen. Sie haben nun die Möglichkeit, die zugehörige, empfohlene Sicherheitseinstellung zu ändern und/oder die Reinigung durchzuführen.")]
        public String CleaningOptionNotRecommendedDescription { get; set; }
        /// <summary>
        /// Describes the one-click complete cleaning.
        /// </summary>
        [AbSettings.German("Sie können hier eine vollständige Reinigung des Browsers durchführen, bei der alle Daten mit einem Klick gelöscht werden.")]
        [DefaultValue("Here you can perform a complete cleaning of the browser. All data will be deleted with one click.")]
        public String CleanBrowserDescription { get; set; }
        /// <summary>
        /// Title for the explanation text below.
        /// </summary>
        [AbSettings.German("Informationen zu den Reinigungsoptionen")]
        [DefaultValue("Cleaning Options Explanation")]
        public String CleaningExplanationTitle { get; set; }
        /// <summary>
        /// Describes a hover action in words only.
        /// </summary>
        [AbSettings.German("Auf der rechten Seite sehen sie eine Liste mit Reinigungsoptionen. Wenn Sie mit dem Mauszeiger über eine Reinigungsoptionen gehen, wird hier eine Beschreibung angezeigt.")]
        [DefaultValue("On the right side you find a list with cleaning options. If you move your cursor on top of a cleaning option you will see a description in this box.")]
        public String CleaningExplanationDescription { get; set; }
        /// <summary>
        /// CleanButton1Title to CleanButton3Title are three captions told apart only by their
        /// number in the key.
        /// </summary>
        [AbSettings.German("Reinigen")]
        [DefaultValue("Clean Up")]
        public String CleanButton1Title { get; set; }
        /// <summary>
        /// Second numbered caption.
        /// </summary>
        [AbSettings.German("Gereinigt")]
        [DefaultValue("Cleaned")]
        public String CleanButton2Title { get; set; }
        /// <summary>
        /// English "Start" here is a separate key from TabStart, whose English is "Home".
        /// </summary>
        [DefaultValue("Start")]
        [AbSettings.German("Starten")]
        public String CleanButton3Title { get; set; }
        /// <summary>
        /// Title_, Description_ and LongDescription_ keys come in sets of three with one shared
        /// suffix. Each is still a separate key, loaded and written on its own.
        /// </summary>
        [DefaultValue("Clear browser history")]
        [AbSettings.German("Browserverlauf löschen")]
        public String Title_CleanHistory { get; set; }
        /// <summary>
        /// Short description of the clear-history option.
        /// </summary>
        [DefaultValue("Clears the history of visited websites")]
        [AbSettings.German("Löscht den Verlauf der besuchten Webseiten")]
        public String Description_CleanHistory { get; set; }
        /// <summary>
        /// Long description; the English and German texts differ in detail.
        /// </summary>
        [DefaultValue("History data provides information about the websites that you have visited. If you delete this information no other user on your computer can find out which websites you have visited. Note that all entries in the history dialog of your browser will disappear.")]
        [AbSettings.German("Der Browserverlauf beinhaltet Informationen über die von Ihnen besuchten Webseiten. Über diese Funktion können andere Nutzer an ihrem Rechner die von Ihnen besuchten Webseiten herausfinden. Wenn Sie den Browserverlauf bereinigen, werden diese Informationen gelöscht.")]
        public String LongDescription_CleanHistory { get; set; }
        /// <summary>
        /// First of the cache triple.
        /// </summary>
        [DefaultValue("Clear browser cache")]
        [AbSettings.German("Browsercache leeren")]
        public String Title_CleanCache { get; set; }
        /// <summary>
        /// Short description of the cache option.
        /// </summary>
        [DefaultValue("Deletes cached websites")]
        [AbSettings.German("Löscht die im Cache gespeicherten Webseiten")]
        public String Description_CleanCache { get; set; }
        /// <summary>
        /// Long description of the cache option.
        /// </summary>
        [DefaultValue("Your browser stores images and other data of websites you visited on your local computer. You can clean the browser cache if you want to delete this data.")]
        [AbSettings.German("Ihr Browser speichert Bilder und andere Daten besuchter Webseiten auf Ihrem Rechner, um die Seiten später schneller laden zu können. Sie können diese Daten bereinigen, um damit Informationen besuchter Webseiten zu löschen.")]
        public String LongDescription_CleanCache { get; set; }
        /// <summary>
        /// Same texts as DeleteCookies, under a separate key.
        /// </summary>
        [DefaultValue("Delete Cookies")]
        [AbSettings.German("Cookies löschen")]
        public String Title_CleanCookies { get; set; }
        /// <summary>
        /// Short description of the cookie option.
        /// </summary>
        [AbSettings.German("Löscht die gespeicherten Cookies")]
        [DefaultValue("Deletes saved cookies")]
        public String Description_CleanCookies { get; set; }
        /// <summary>
        /// Long description; it mentions the cookie manager in words only.
        /// </summary>
        [DefaultValue("Some websites store information about your browser, your computer or customer information in cookies on your computer. You can delete this information if you clean these cookies. Use the cookie manager to delete all cookies on your computer or to protect cookis of specific websites.")]
        [AbSettings.German("Einige Webseiten speichern Informationen über Ihren Besuch einer Seite in sogenannten Cookies auf Ihrem Computer. Die können diese Informationen mit den Cookies löschen. Nutzen Sie den Cookie Manager, um Cookies von vertrauenswürdigen Webseiten zu schützen.")]
        public String LongDescription_CleanCookies { get; set; }
        /// <summary>
        /// First of the DOM cookie cleaning triple.
        /// </summary>
        [AbSettings.German("DOM-Cookies löschen")]
        [DefaultValue("Delete DOM Cookies")]
        public String Title_CleanDOMCookies { get; set; }
        /// <summary>
        /// Short description of the DOM cookie cleaning.
        /// </summary>
        [DefaultValue("Deletes saved DOM cookies")]
        [AbSettings.German("Löscht die gespeicherten DOM-Cookies")]
        public String Description_CleanDOMCookies { get; set; }
        /// <summary>
        /// Identical in both languages to LongDescription_DOMCookies further down. The two keys are
        /// separate, so editing one leaves the other unchanged.
        /// </summary>
        [DefaultValue("DOM cookies are supported by Firefox. This cookies are used by websites to store user specific information on your computer. Compared to 'normal' cookies DOM cookies can be much bigger up to 5 Megabytes.")]
        [AbSettings.German("DOM Cookies werden von einigen modernen Browsern unterstützt. Mit diesen Cookies können benutzerspezifische Daten auf Ihrem Computer gespeichert und von Webseiten abgerufen werden. Im Gegensatz zu 'normalen' Cookies können DOM Cookies jeweils bis zu 5 Megabyte an Daten speichern.")]
        public String LongDescription_CleanDOMCookies { get; set; }
        /// <summary>
        /// First of the download list triple.
        /// </summary>
        [AbSettings.German("Downloadliste leeren")]
        [DefaultValue("Clear download list")]
        public String Title_CleanDownloadList { get; set; }
        /// <summary>
        /// Short description of the download list option.
        /// </summary>
        [DefaultValue("Deletes download list entries")]
        [AbSettings.German("Entfernt Einträge in der Downloadliste")]
        public String Description_CleanDownloadList { get; set; }
        /// <summary>
        /// Long description of the download list option.
        /// </summary>
        [DefaultValue("Some browsers maintain a list of files you downloaded. Use this option to clean this list.")]
        [AbSettings.German("Einige Browser verwalten eine Liste mit Downloads, die Sie vorgenommen habem. Nutzen Sie diese Option um die Download-Liste des ausgewählten Browsers zu bereinigen.")]
        public String LongDescription_CleanDownloadList { get; set; }
        /// <summary>
        /// First of the form data triple.
        /// </summary>
        [AbSettings.German("Formulardaten löschen")]
        [DefaultValue("Delete form data")]
        public String Title_CleanFormCache { get; set; }
        /// <summary>
        /// Short description of the form data option.
        /// </summary>
        [DefaultValue("Deletes saved form data")]
        [AbSettings.German("Löscht die gespeicherten Formulardaten")]
        public String Description_CleanFormCache { get; set; }
        /// <summary>
        /// Long description of the form data option.
        /// </summary>
        [AbSettings.German("Viele Browser sind in der Lage einmal eingegebene Formulardaten dauerhaft zu speichern. Wenn Sie nich möchten, dass andere Personen an Ihrem Rechner diese Formulardarten einsehen können, dann sollten Sie diese Formulardaten bereinigen.")]
        [DefaultValue("Many browsers are able to store form data you typed into web forms. If you don't want other people using your computer to see this information you should delete these stored data.")]
        public String LongDescription_CleanFormCache { get; set; }
        /// <summary>
        /// Both attributes are empty strings. An empty loaded entry is logged as not set and
        /// replaced by the same empty text, so the property stays empty, and both files receive
        /// empty entries for this key.
        /// </summary>
        [AbSettings.German("")]
        [DefaultValue("")]
        public String Title_CleanGoogleCookies { get; set; }
        /// <summary>
        /// Empty in both attributes, handled as described for Title_CleanGoogleCookies.
        /// </summary>
        [DefaultValue("")]
        [AbSettings.German("")]
        public String Description_CleanGoogleCookies { get; set; }
        /// <summary>
        /// Empty in both attributes, handled the same way.
        /// </summary>
        [AbSettings.German("")]
        [DefaultValue("")]
        public String LongDescription_CleanGoogleCookies { get; set; }
        /// <summary>
        /// Another triple with empty texts in both languages, handled as described for
        /// Title_CleanGoogleCookies.
        /// </summary>
        [AbSettings.German("")]
        [DefaultValue("")]
        public String Title_CleanIndex { get; set; }
        /// <summary>
        /// Empty in both attributes.
        /// </summary>
        [AbSettings.German("")]
        [DefaultValue("")]
        public String Description_CleanIndex { get; set; }
        /// <summary>
        /// Empty in both attributes.
        /// </summary>
        [DefaultValue("")]
        [AbSettings.German("")]
        public String LongDescription_CleanIndex { get; set; }
        /// <summary>
        /// First of the offline content triple.
        /// </summary>
        [AbSettings.German("Offline-Inhalte bereinigen")]
        [DefaultValue("Clean offline websites content")]
        public String Title_CleanOfflineContent { get; set; }
        /// <summary>
        /// German says delete saved websites and English says the same in its own words.
        /// </summary>
        [AbSettings.German("Gespeicherte Webseiten löschen")]
        [DefaultValue("Deletes saved websites")]
        public String Description_CleanOfflineContent { get; set; }
        /// <summary>
        /// Long description of the offline content option.
        /// </summary>
        [DefaultValue("Some browsers can store websites on your local computer. Use the button on the right to delete these websites.")]
        [AbSettings.German("Einige Browser können lokal Webseiten auf Ihrem Computer speichern. Sie können diese Daten mit Hilfe von GoogleClean löschen.")]
        public String LongDescription_CleanOfflineContent { get; set; }
        /// <summary>
        /// First of the icon cache triple.
        /// </summary>
        [DefaultValue("Clean the Icon Cache")]
        [AbSettings.German("Icon-Cache bereinigen")]
        public String Title_CleanIconCache { get; set; }
        /// <summary>
        /// Short description of the icon cache option.
        /// </summary>
        [AbSettings.German("Löscht die Logos der gespeicherten Webseiten")]
        [DefaultValue("Deletes the icons of websites you visited")]
        public String Description_CleanIconCache { get; set; }
        /// <summary>
        /// Long description of the icon cache option.
        /// </summary>
        [AbSettings.German("Im Icon-Cache eines Browsers können Logos der von Ihnen besuchten Webseiten abgespeichert werden. Einerseits verbraucht der Icon-Cache Speicherplatz auf Ihrer Festplatte, andererseits kann man anhand der Icons nachvollziehen, welche Webseiten Sie besucht haben. Wenn Sie dies nicht wünschen, dann können Sie den Icon Cache bereinigen.")]
        [DefaultValue("The icon cache is used by browsers to store the icons of websites you visited. On the one hand the icon cache needs some disk space of your hard disk, on the other hand the icon cache enables people on your computer to see what for websites you were visiting. If you don’t want this, you can delete the icon cache.")]
        public String LongDescription_CleanIconCache { get; set; }
        /// <summary>
        /// First of the saved-passwords cleaning triple.
        /// </summary>
        [AbSettings.German("Gespeicherte Passwörter löschen")]
        [DefaultValue("Delete saved passwords")]
        public String Title_CleanSavedPasswords { get; set; }
        /// <summary>
        /// Short description of the saved-passwords cleaning.
        /// </summary>
        [AbSettings.German("Löscht die gespeicherten Passwörter")]
        [DefaultValue("Deletes the saved passwords")]
        public String Description_CleanSavedPasswords { get; set; }
        /// <summary>
        /// Long description of the saved-passwords cleaning.
        /// </summary>
        [AbSettings.German("Verschiedene Browser sind in der Lage einmal eingegebene Passwörter zu speichern. Dadurch wird das Risiko erhöht, dass sich Personen auch ohne Kenntnis Ihrer Passwörter Zugang zu persönlichen Informationen verschaffen. Löschen Sie gespeicherte Passwörter um dieses Risiko zu vermeiden.")]
        [DefaultValue("Many Browsers can save passwords you typed into web forms. This increases the risk that even persons who don't know your passwords may access personal information. To prevent this you should delete saved passwords.")]
        public String LongDescription_CleanSavedPasswords { get; set; }
        /// <summary>
        /// First of the remember-URLs setting triple. Title_ keys that name settings rather than
        /// cleanings follow the same three-key pattern.
        /// </summary>
        [DefaultValue("Remember URLs")]
        [AbSettings.German("URL speichern")]
        public String Title_SaveUrl { get; set; }
        /// <summary>
        /// German writes URL's with an apostrophe, and de.lang receives it as written.
        /// </summary>
        [AbSettings.German("Vom Benutzer eingegebene URL's speichern")]
        [DefaultValue("Cache and remember URLs you typed in")]
        public String Description_SaveUrl { get; set; }
        /// <summary>
        /// Long description of the remember-URLs setting.
        /// </summary>
        [AbSettings.German("Einige Browser können eingegebene Internetadressen speichern, sodass sie bei einer späteren Eingabe vorgeschlagen werden. Wenn Sie dies nicht wünschen, dann können Sie diese Einstellung deaktivieren.")]
        [DefaultValue("Some browsers can remember URLs of websites you visited or you typed in. You can disable this option to prevent browsers from saving this information.")]
        public String LongDescription_SaveUrl { get; set; }
        /// <summary>
        /// First of the autocomplete-forms triple.
        /// </summary>
        [AbSettings.German("Formulare automatisch füllen")]
        [DefaultValue("AutoComplete Forms")]
        public String Title_AutoFillForm { get; set; }
        /// <summary>
        /// Short description of the autocomplete option.
        /// </summary>
        [AbSettings.German("Automatisches Vervollständigen von Browser-Formularen")]
        [DefaultValue("Automatic completion of web browser forms")]
        public String Description_AutoFillForm { get; set; }
        /// <summary>
        /// English adds a sentence that German does not have. Each file gets only its own text.
        /// </summary>
        [DefaultValue("Autocomplete forms makes the browser store any information yout typed in website text fields. Other users using your computer account may see this information.")]
        [AbSettings.German("Durch das automatische Vervollständigen von Formularen speichert ihr Browser Informationen ab, die Sie auf Internetseiten eingegeben haben.")]
        public String LongDescription_AutoFillForm { get; set; }
        /// <summary>
        /// First of the remember-passwords triple.
        /// </summary>
        [AbSettings.German("Passwörter speichern")]
        [DefaultValue("Remember Passwords")]
        public String Title_SavePasswords { get; set; }
        /// <summary>
        /// German names the automatic filling and English does not.
        /// </summary>
        [DefaultValue("Store and remember your passwords")]
        [AbSettings.German("Passwörter speichern und Passwortfelder automatisch füllen")]
        public String Description_SavePasswords { get; set; }
        /// <summary>
        /// Long description of the remember-passwords setting.
        /// </summary>
        [DefaultValue("Password caching makes your browser store passwords you typed in while browsing. This is very convenient of course but the downside is that other people may misuse this information to login to your website with the passwords you have stored.")]
        [AbSettings.German("Ihr Browser kann einmal eingegebene Passwörter speichern, um Passwortfelder automatisch auszufüllen. Dies stellt ein Sicherheitsrisiko dar, sobald unberechtigte Personen Ihren Rechner benutzen.")]
        public String LongDescription_SavePasswords { get; set; }
        /// <summary>
        /// First of the DOM cookie setting triple, separate from the DOM cookie cleaning keys.
        /// </summary>
        [DefaultValue("DOM Cookies")]
        [AbSettings.German("DOM-Cookies")]
        public String Title_DOMCookies { get; set; }
        /// <summary>
        /// Short description of the DOM cookie setting.
        /// </summary>
        [AbSettings.German("DOM-Cookies speichern")]
        [DefaultValue("Save DOM cookies")]
        public String Description_DOMCookies { get; set; }
        /// <summary>
        /// Identical in both languages to LongDescription_CleanDOMCookies, under a separate key.
        /// </summary>
        [DefaultValue("DOM cookies are supported by Firefox. This cookies are used by websites to store user specific information on your computer. Compared to 'normal' cookies DOM cookies can be much bigger up to 5 Megabytes.")]
        [AbSettings.German("DOM Cookies werden von einigen modernen Browsern unterstützt. Mit diesen Cookies können benutzerspezifische Daten auf Ihrem Computer gespeichert und von Webseiten abgerufen werden. Im Gegensatz zu 'normalen' Cookies können DOM Cookies jeweils bis zu 5 Megabyte an Daten speichern.")]
        public String LongDescription_DOMCookies { get; set; }
        /// <summary>
        /// The German and English titles are spelled differently, and each file receives its text
        /// as written.
        /// </summary>
        [AbSettings.German("Anti-Phising-Filter")]
        [DefaultValue("Anti Phishing Filter")]
        public String Title_AntiPhishing { get; set; }
        /// <summary>
        /// Short description of the phishing filter.
        /// </summary>
        [DefaultValue("Phishing protection")]
        [AbSettings.German("Phishing-Schutz")]
        public String Description_AntiPhishing { get; set; }
        /// <summary>
        /// Long description of the phishing filter.
        /// </summary>
        [DefaultValue("Anti Phishing protects you from being frauded by phishing websites. If you use this information your browser may send information about the websites you visit to the internet.")]
        [AbSettings.German("Anti-Phishing-Filter schützen Sie vor Betrugsversuchen durch gefälschte Webseiten. Einige Browser übermitteln für diese Funktion Informationen über die von Ihnen besuchten Webseiten in das Internet.")]
        public String LongDescription_AntiPhishing { get; set; }
        /// <summary>
        /// First of the misspelled-URL triple.
        /// </summary>
        [AbSettings.German("Fehlerhafte URL's übermitteln")]
        [DefaultValue("Transfer Misspelled URLs")]
        public String Title_SubmitWrongURLs { get; set; }
        /// <summary>
        /// Short description of the misspelled-URL option.
        /// </summary>
        [AbSettings.German("Fehlerhafte URL's übermitteln, um Korrekturvorschläge zu erhalten")]
        [DefaultValue("Transfer misspelled URL to suggest corrections")]
        public String Description_SubmitWrongURLs { get; set; }
        /// <summary>
        /// Long description of the misspelled-URL option.
        /// </summary>
        [AbSettings.German("Einige Browser übermitteln falsch eingegebene Internetadressen an einen Server, um eine Suchanfrage durchzuführen und Ihnen die Ergebnisse anzuzeigen. Wenn Sie nicht wollen, dass von Ihnen eingegebene Internetadressen auf diese Weise versandt werden, dann schalten Sie diese Funktion aus.")]
        [DefaultValue("Some Browsers submit misspelled URL to a server to start a search request for the typed URL. If you don't want this information to be sent disable this option.")]
        public String LongDescription_SubmitWrongURLs { get; set; }
        /// <summary>
        /// First of the suggest-sites triple.
        /// </summary>
        [AbSettings.German("Seiten vorschlagen")]
        [DefaultValue("Suggests Websites")]
        public String Title_SuggestPage { get; set; }
        /// <summary>
        /// Short description of the suggest-sites option.
        /// </summary>
        [AbSettings.German("Daten über besuchte Seiten übermitteln und basierend darauf Seiten vorschlagen")]
        [DefaultValue("Submit information of visited websites and based upon that suggest Websites")]
        public String Description_SuggestPage { get; set; }
        /// <summary>
        /// Both texts name one browser only.
        /// </summary>
        [AbSettings.German("Der Microsoft Internet Explorer überträgt von Ihnen besuchte Internetseiten, um weitere Seiten vorzuschlagen, die Sie ggf. besuchen möchten.")]
        [DefaultValue("Microsoft Internet Explorer submits information about websites you already have visited to suggest URLs you would like to visit too. This is done by using the 'Suggest Sites' feature.")]
        public String LongDescription_SuggestPage { get; set; }
        /// <summary>
        /// First of the DNS prefetch triple.
        /// </summary>
        [AbSettings.German("DNS-Vorabruf")]
        [DefaultValue("DNS Prefetch")]
        public String Title_PrefetchDNS { get; set; }
        /// <summary>
        /// Short description of the DNS prefetch option.
        /// </summary>
        [AbSettings.German("DNS-Adressen im Vorfeld abrufen")]
        [DefaultValue("Resolve DNS adresses")]
        public String Description_PrefetchDNS { get; set; }
        /// <summary>
        /// Long description of the DNS prefetch option.
        /// </summary>
        [AbSettings.German("Der DNS Vorabruf sorgt dafür, dass der Browser automatisch für alle Links auf einer Webseite die IP-Adressen dieser Links ermittelt. Dafür werden sogenannte DNS-Anfragen an Server im Internet geschickt, auch ohne dass Sie nur einen Link angeklickt haben. Wenn Sie eine schnelle Internetverbindung haben, dann wird empfohlen, diese Einstellung auszuschalten.")]
        [DefaultValue("Some browser are able to resolve the IP adresses of all links on a website you visit. They may do this even if you don't click on any of these links. If you have a fast internet connection it is recommended to disable this option.")]
        public String LongDescription_PrefetchDNS { get; set; }
        /// <summary>
        /// German says Google Updater and English says Google Update Service.
        /// </summary>
        [AbSettings.German("Google Updater")]
        [DefaultValue("Google Update Service")]
        public String Title_GoogleUpdater { get; set; }
        /// <summary>
        /// Short description of the update service setting.
        /// </summary>
        [DefaultValue("Service which updates Google Chrome automatically")]
        [AbSettings.German("Dienst, um Google Chrome automatisch zu aktualisieren")]
        public String Description_GoogleUpdater { get; set; }
        /// <summary>
        /// Long description of the update service setting.
        /// </summary>
        [AbSettings.German("Der Google Update Dienst läuft auf Ihrem Computer und beobachtet alle installierten Google Softwareprodukte. Sie können mit dieser Einstellung den Update Dienst ein- und ausschalten.")]
        [DefaultValue("The Google Update Service is running on your computer watching which Google products are installed. You can disable the update service here.")]
        public String LongDescription_GoogleUpdater { get; set; }
        /// <summary>
        /// First of the crash report triple.
        /// </summary>
        [AbSettings.German("Absturzberichte übermitteln")]
        [DefaultValue("Send Crash Reports")]
        public String Title_SendErrorReport { get; set; }
        /// <summary>
        /// German adds that the reports go to the maker. Each file gets only its own text.
        /// </summary>
        [DefaultValue("Send reports on browser crash")]
        [AbSettings.German("Sendet die Absturzberichte des Browsers an den Hersteller")]
        public String Description_SendErrorReport { get; set; }
        /// <summary>
        /// Long description of the crash report setting.
        /// </summary>
        [AbSettings.German("Falls ihr Browser abstürzen sollte, dann wird ein Absturzbericht mit Informationen über Ihren Computer zum Browserhersteller geschickt. Sie können diese Einstellung deaktivieren.")]
        [DefaultValue("When your browser crashes it sends information about your computer to the producer of your browser. If you don't want your browser to send crash reports disable this function.")]
        public String LongDescription_SendErrorReport { get; set; }
        /// <summary>
        /// First of the URL transfer triple.
        /// </summary>
        [AbSettings.German("URL übermitteln")]
        [DefaultValue("URL Transfer")]
        public String Title_SendURL { get; set; }
        /// <summary>
        /// Short description of the URL transfer setting.
        /// </summary>
        [AbSettings.German("Daten über besuchte Seiten übermitteln")]
        [DefaultValue("Submit visited sites information")]
        public String Description_SendURL { get; set; }
        /// <summary>
        /// The English and German long descriptions give different reasons.
        /// </summary>
        [DefaultValue("Some Browsers send information about the URLs you visit. If you don't want your typed URLs to be transfered disable this option.")]
        [AbSettings.German("Um eingegebene Internetadressen automatisch zu vervollständigen, überträgt der Browser Ihre Eingaben automatisch an Google. Wenn Sie dies nicht wünschen, dann deaktivieren Sie diese Einstellung.")]
        public String LongDescription_SendURL { get; set; }
        /// <summary>
        /// Same text in both languages.
        /// </summary>
        [AbSettings.German("Referrer")]
        [DefaultValue("Referrer")]
        public String Title_Referrer { get; set; }
        /// <summary>
        /// Short description of the referrer setting.
        /// </summary>
        [DefaultValue("Enable or disable sending the referrer")]
        [AbSettings.German("Übertragung des Referrer ein- oder ausschalten")]
        public String Description_Referrer { get; set; }
        /// <summary>
        /// Long description of the referrer setting.
        /// </summary>
        [DefaultValue("If you visit a new website some browsers can send information about what website you just came from. This information is called referrer. You may turn off sending the referrer but some websites need this information and its absence can cause problems.")]
        [AbSettings.German("Wenn Sie von einer Webseite auf eine andere Webseite wechseln, dann können einige Browser einen sogenannten Referrer übertragen. Dabei handelt es sich um die Information, von welcher Seite Sie soeben gekommen sind. Es ist möglich die Übermittlung dieser Information abzuschalten, welches aber zu Problemen führen kann, da einige Webseiten diese Information benötigen, um korrekt zu funktionieren.")]
        public String LongDescription_Referrer { get; set; }
        /// <summary>
        /// First of the do-not-track triple.
        /// </summary>
        [DefaultValue("Send Do Not Track Header")]
        [AbSettings.German("DoNotTrack-Header senden")]
        public String Title_DoNotTrack { get; set; }
        /// <summary>
        /// Short description of the do-not-track setting.
        /// </summary>
        [AbSettings.German("Webseiten mitteilen, dass man nicht verfolgt werden möchte")]
        [DefaultValue("Ask websites not to track your browsing behavior")]
        public String Description_DoNotTrack { get; set; }
        /// <summary>
        /// Long description of the do-not-track setting.
        /// </summary>
        [DefaultValue("If this setting is activated, your browser will inform visited websites via cookie not to track your browsing behavior.")]
        [AbSettings.German("Ist diese Einstellung aktiviert, werden die von Ihnen besuchten Webseiten durch ein Cookie informiert, dass Ihr Verhalten auf den Webseiten nicht verfolgt und aufgezeichnet werden soll.")]
        public String LongDescription_DoNotTrack { get; set; }
        /// <summary>
        /// English says show and German says transmit.
        /// </summary>
        [DefaultValue("Show Geolocation")]
        [AbSettings.German("Aufenthaltsort übermitteln")]
        public String Title_ShowGeoLocation { get; set; }
        /// <summary>
        /// Its English text equals that of Description_ToolbarGeoLocation, under a separate key.
        /// </summary>
        [AbSettings.German("Webseiten ihren Aufenthaltsort übermitteln")]
        [DefaultValue("Submit geolocation to websites")]
        public String Description_ShowGeoLocation { get; set; }
        /// <summary>
        /// Long description of the geolocation setting.
        /// </summary>
        [AbSettings.German("Einige Browser können den von Ihnen besuchten Webseiten mitteilen, wo Sie sich in etwa befinden. Dies kann für passendere Suchergebnisse genutzt werden, aber dadurch kann auch ein genaueres Profil von Ihnen angelegt werden.")]
        [DefaultValue("Some browsers can submit your approximate location to visited websites. You will get more accurate search results but it is possible to create a more accurate profile of you.")]
        public String LongDescription_ShowGeoLocation { get; set; }
        /// <summary>
        /// First of the Google Analytics triple.
        /// </summary>
        [DefaultValue("Block Google Analytics")]
        [AbSettings.German("Google Analytics blockieren")]
        public String Title_GoogleAnalytics { get; set; }
        /// <summary>
        /// Short description of the blocking setting.
        /// </summary>
        [DefaultValue("Block the communication with Google Analytics server")]
        [AbSettings.German("Kommunikation mit Google Analytics-Servern blockieren")]
        public String Description_GoogleAnalytics { get; set; }
        /// <summary>
        /// The German text names a different program than the English text does, and each file
        /// receives its own.
        /// </summary>
        [AbSettings.German("Viele Webseiten benutzen Google Analytics um Informationen über ihre Besucher zu erhalten. Google Analytics wird dafür in solche Webseiten eingebaut. Ihr Computer wird von diesen Webseiten angewiesen, Systeminfos an Google zu senden. Das können Sie mit AntiBrowserSpy unterbinden.")]
        [DefaultValue("Many websites are using Google Analytics to gather information about their visitors. Google Analytics is is a part of these websites. It tells your computer to collect information about your system and send it to Google. You can tell your computer not to send any information to the Google Analytics Servers in the internet.")]
        public String LongDescription_GoogleAnalytics { get; set; }
        /// <summary>
        /// First of the Silverlight cookie triple.
        /// </summary>
        [AbSettings.German("Silverlight-Cookies erlauben")]
        [DefaultValue("Enable Silverlight Cookies")]
        public String Title_SilverlightCookies { get; set; }
        /// <summary>
        /// Short description of the Silverlight cookie setting.
        /// </summary>
        [DefaultValue("Enable the use of MS Silverlight cookies")]
        [AbSettings.German("Das Erstellen von MS Silverlight-Cookies erlauben")]
        public String Description_SilverlightCookies { get; set; }
        /// <summary>
        /// German has an extra sentence compared with English.
        /// </summary>
        [AbSettings.German("Silverlight ist eine Technologie von Microsoft, um animierte Inhalte von Webseiten in Ihrem Browser anzuzeigen. Falls Sie im Internet Silverlight-Webseiten besuchen, dann kann Ihr Browser Informationen dieser Webseiten auf Ihrem Computer speichern. Sie können das Speichern von Silverlight-Cookies erlauben oder ausschalten. In seltenen Fällen können Webseiten nicht richtig angezeigt werden, wenn Silverlight-Cookies nicht erlaubt sind.")]
        [DefaultValue("Microsoft Silverlight is a technology to display animated content of Silverlight websites. These websites may save information on your computer. You can allow or disable that Silverlight cookies are saved on your computer.")]
        public String LongDescription_SilverlightCookies { get; set; }
        /// <summary>
        /// First of the Flash Player cookie triple.
        /// </summary>
        [DefaultValue("Enable Flash Player Cookies")]
        [AbSettings.German("Flash Player-Cookies erlauben")]
        public String Title_FlashPlayerCookies { get; set; }
        /// <summary>
        /// Short description of the Flash Player cookie setting.
        /// </summary>
        [AbSettings.German("Das Erstellen von Flash Player-Cookies erlauben")]
        [DefaultValue("Enable the use of Flash Player cookies")]
        public String Description_FlashPlayerCookies { get; set; }
        /// <summary>
        /// Long description of the Flash Player cookie setting.
        /// </summary>
        [DefaultValue("If you watch Flash movies (e.g. on YouTube) the Flash Player may save information about the visited sites and movies on your computer. You may allow or disable that Flash Player cookies are saved on your computer.")]
        [AbSettings.German("Falls Sie im Internet Flash-Filme ansehen (z.B. auf YouTube etc.), dann kann Ihr Flash Player Informationen über diese Filme und die besuchten Webseiten auf Ihrem Computer speichern. Sie können das Speichern dieser Flash Player-Cookies erlauben oder ausschalten.")]
        public String LongDescription_FlashPlayerCookies { get; set; }
        /// <summary>
        /// First of the security report triple.
        /// </summary>
        [DefaultValue("Report Possible Security Incidents")]
        [AbSettings.German("Sicherheitsberichte versenden")]
        public String Title_SecurityReports { get; set; }
        /// <summary>
        /// Short description of the security report setting.
        /// </summary>
        [DefaultValue("Send reports about possible security incidents")]
        [AbSettings.German("Übermittelt Berichte über mögliche sicherheitsrelevante Zwischenfälle")]
        public String Description_SecurityReports { get; set; }
        /// <summary>
        /// Long description of the security report setting.
        /// </summary>
        [DefaultValue("This setting enables Google Chrome to send reports about possible security incidents to Google.")]
        [AbSettings.German("Diese Einstellung erlaubt Google Chrome Berichte über mögliche Sicherheitsvorfälle an Google zu senden.")]
        public String LongDescription_SecurityReports { get; set; }
        /// <summary>
        /// First of the spelling service triple.
        /// </summary>
        [AbSettings.German("Auf Rechtschreibfehler prüfen")]
        [DefaultValue("Use Spelling Web Service")]
        public String Title_SpellingService { get; set; }
        /// <summary>
        /// Short description of the spelling service setting.
        /// </summary>
        [AbSettings.German("Prüfe Rechtschreibfehler mit Hilfe eines Webdienstes")]
        [DefaultValue("Resolve spelling errors by using a web service")]
        public String Description_SpellingService { get; set; }
        /// <summary>
        /// Long description of the spelling service setting.
        /// </summary>
        [AbSettings.German("Google Chrome sendet eingegebenen Text an die Google-Server, um diesen auf Rechtschreibfehler zu prüfen.")]
        [DefaultValue("Google Chrome sends text you typed to Google's servers to do a spell check.")]
        public String LongDescription_SpellingService { get; set; }
        /// <summary>
        /// First of the Google Toolbar settings; their keys carry the Toolbar part after Title_.
        /// </summary>
        [DefaultValue("Search History")]
        [AbSettings.German("Suchhistorie")]
        public String Title_ToolbarSearchHistory { get; set; }
        /// <summary>
        /// Short description of the search history setting.
        /// </summary>
        [AbSettings.German("Suchhistorie speichern")]
        [DefaultValue("Store search history")]
        public String Description_ToolbarSearchHistory { get; set; }
        /// <summary>
        /// Long description of the search history setting.
        /// </summary>
        [AbSettings.German("Google Toolbar kann speichern, nach welchen Begriffen Sie in der Vergangenheit gesucht haben. Das kann ein Sicherheitsrisiko darstellen, wenn Sie nicht alleiniger Benutzer Ihres Computers sind. Falls Sie Ihren Computer mit anderen Benutzern teilen wird empfohlen, diese Funktion der Google Toolbar auszuschalten.")]
        [DefaultValue("Google Toolbar can remember all your search requests of the past. This may be a security risk, if you are not the only user of your computer. If your share your computer with other users it is recommended to turn off this feature.")]
        public String LongDescription_ToolbarSearchHistory { get; set; }
        /// <summary>
        /// English says Autocomplete Forms and German names form data and passwords.
        /// </summary>
        [DefaultValue("Autocomplete Forms")]
        [AbSettings.German("Formulardaten und Passwörter")]
        public String Title_ToolbarAutocompleteForms { get; set; }
        /// <summary>
        /// Short description of the toolbar autocomplete setting.
        /// </summary>
        [AbSettings.German("Formulardaten und Passwörter speichern")]
        [DefaultValue("Save form data and passwords")]
        public String Description_ToolbarAutocompleteForms { get; set; }
        /// <summary>
        /// Long description of the toolbar autocomplete setting.
        /// </summary>
        [AbSettings.German("Google Toolbar kann Web-Formulare und Passwortfelder automatisch ausfüllen. Das kann ein Sicherheitsrisiko darstellen, wenn Sie nicht alleiniger Benutzer Ihres Computers sind. Falls Sie Ihren Computer mit anderen Benutzern teilen, wird empfohlen, diese Funktion der Google Toolbar auszuschalten.")]
        [DefaultValue("Google Toolbar can automatically fill web forms and password fields. This may be a security risk, if you are not the only user of your Computer. In that case it is recommended to turn off this feature.")]
        public String LongDescription_ToolbarAutocompleteForms { get; set; }
        /// <summary>
        /// Same texts as Title_PicasaStatistics, under a separate key.
        /// </summary>
        [AbSettings.German("Nutzungsstatistiken")]
        [DefaultValue("Usage Statistics")]
        public String Title_ToolbarStatistics { get; set; }
        /// <summary>
        /// Short description of the toolbar statistics setting.
        /// </summary>
        [AbSettings.German("Nutzungsstatistiken senden")]
        [DefaultValue("Send usage statistics")]
        public String Description_ToolbarStatistics { get; set; }
        /// <summary>
        /// Long description of the toolbar statistics setting.
        /// </summary>
        [DefaultValue("Google Toolbar can create statistics about its usage. If you don’t want this statistics to be sent to Google, turn of this feature.")]
        [AbSettings.German("Google Toolbar kann Statistiken darüber erstellen, wie Sie das Programm nutzen. Wenn Sie verhindern möchten, dass die Google Toolbar diese Statistiken an Google sendet, dann sollten Sie diese Einstellung ausschalten.")]
        public String LongDescription_ToolbarStatistics { get; set; }
        /// <summary>
        /// First of the toolbar misspelled-URL triple.
        /// </summary>
        [AbSettings.German("Fehlerhafte URL's")]
        [DefaultValue("Misspelled URLs")]
        public String Title_ToolbarMisspelledUrls { get; set; }
        /// <summary>
        /// Short description of the toolbar misspelled-URL setting.
        /// </summary>
        [AbSettings.German("Fehlerhafte URLs an Google übermitteln")]
        [DefaultValue("Transfer misspelled URLs to Google")]
        public String Description_ToolbarMisspelledUrls { get; set; }
        /// <summary>
        /// Long description of the toolbar misspelled-URL setting.
        /// </summary>
        [DefaultValue("If you were searching for a misspelled URL, Google Toolbar can suggest some corrections to help you searching for the websites. To provide this service the misspelled URL is submitted to Google. If you want to prevent this, turn of the feature.")]
        [AbSettings.German("Falls Sie eine fehlerhafte URL einer Webseite eingegeben haben, dann kann die Google Toolbar Ihnen entsprechende Korrekturvorschläge machen. In dem Fall wird die falsch eingegebene URL an Google gesandt. Wenn Sie dies unterbinden möchten, dann können Sie die Funktion ausschalten.")]
        public String LongDescription_ToolbarMisspelledUrls { get; set; }
        /// <summary>
        /// The key says PageRank while both titles name the transfer of visited sites.
        /// </summary>
        [AbSettings.German("Besuchte URL's übermitteln")]
        [DefaultValue("Visited Sites Transfer")]
        public String Title_ToolbarPageRank { get; set; }
        /// <summary>
        /// Short description of the page rank setting.
        /// </summary>
        [DefaultValue("Transfer URLs of all visited websites to Google")]
        [AbSettings.German("Die URL's aller besuchten Seiten an Google übermitteln")]
        public String Description_ToolbarPageRank { get; set; }
        /// <summary>
        /// Long description of the page rank setting.
        /// </summary>
        [DefaultValue("Google Toolbar offers a feature called “Page Rank”. This feature provides information about Googles search ranking of every visited website. To provide this information Google Toolbar sends the URL of every website you visit to Google. If you want to prevent this, turn of this feature.")]
        [AbSettings.German("Wenn Sie in Ihrer Google Toolbar die Funktion Page-Rank eingeschaltet haben, dann sendet Ihr Browser Informationen über jede von Ihnen besuchte Webseite nach Google. Wenn Sie dies unterbinden möchten, dann können Sie Page-Rank ausschalten.")]
        public String LongDescription_ToolbarPageRank { get; set; }
        /// <summary>
        /// First of the online bookmarks triple.
        /// </summary>
        [DefaultValue("Online Bookmarks")]
        [AbSettings.German("Online-Lesezeichen")]
        public String Title_ToolbarOnlineBookmarks { get; set; }
        /// <summary>
        /// Short description of the online bookmarks setting.
        /// </summary>
        [AbSettings.German("Online-Lesezeichen nutzen")]
        [DefaultValue("Use online bookmarks")]
        public String Description_ToolbarOnlineBookmarks { get; set; }
        /// <summary>
        /// Long description of the online bookmarks setting.
        /// </summary>
        [DefaultValue("Google Toolbar can save your bookmarks online. To use this feature you need to have a Google user account. If you didn’t activate this feature manually it is strongly recommended to turn it off.")]
        [AbSettings.German("Google Toolbar kann Ihre Lesezeichen online speichern. Hierzu müssen Sie allerdings ein Google-Nutzerkonto angelegt haben. Wenn Sie diese Funktion nicht selber aktiviert haben, dann sollten Sie sie deaktivieren.")]
        public String LongDescription_ToolbarOnlineBookmarks { get; set; }
        /// <summary>
        /// First of the search suggestions triple.
        /// </summary>
        [AbSettings.German("Suchbegriffe vorschlagen")]
        [DefaultValue("Search Suggestions")]
        public String Title_ToolbarSuggestSearchStrings { get; set; }
        /// <summary>
        /// Short description of the search suggestions setting.
        /// </summary>
        [AbSettings.German("Vorschläge für Suchbegriffe machen")]
        [DefaultValue("Suggest keywords for search requests")]
        public String Description_ToolbarSuggestSearchStrings { get; set; }
        /// <summary>
        /// Long description of the search suggestions setting.
        /// </summary>
        [DefaultValue("Google Toolbar can suggest search keywords while you enter a search request. To provide this information the toolbar submits everything you type in the search text filed to Google. If you don’t want this information to be sent to the internet, turn off the feature.")]
        [AbSettings.German("Google Toolbar kann Ihnen beim Eingeben von Suchbegriffen Vorschläge machen, nach welchem Begriffen Sie suchen können. Hierzu werden Informationen über Ihren Suchbegriff an Google übermittelt. Wenn Sie dies unterbinden möchten, dann können Sie die Funktion ausschalten.")]
        public String LongDescription_ToolbarSuggestSearchStrings { get; set; }
        /// <summary>
        /// First of the toolbar geolocation triple.
        /// </summary>
        [AbSettings.German("Standortübermittlung")]
        [DefaultValue("Geo Location")]
        public String Title_ToolbarGeoLocation { get; set; }
        /// <summary>
        /// Its English text equals that of Description_ShowGeoLocation.
        /// </summary>
        [DefaultValue("Submit geolocation to websites")]
        [AbSettings.German("Stellt den Standort für Webseiten bereit")]
        public String Description_ToolbarGeoLocation { get; set; }
        /// <summary>
        /// Shares most of its English wording with LongDescription_ShowGeoLocation, but the subject
        /// differs.
        /// </summary>
        [DefaultValue("Google Toolbar can submit your approximate location to visited websites. You will get more accurate search results but it is possible to create a more accurate profile of you.")]
        [AbSettings.German("Google Toolbar kann Webseiten Ihren Standort zur Verfügung stellen, damit diese angepassten Inhalt darstellen.")]
        public String LongDescription_ToolbarGeoLocation { get; set; }
        /// <summary>
        /// First of the browse-by-name triple.
        /// </summary>
        [AbSettings.German("Suchen ohne URL")]
        [DefaultValue("Browse by Name")]
        public String Title_ToolbarSearchWithoutUrl { get; set; }
        /// <summary>
        /// Short description of the browse-by-name setting.
        /// </summary>
        [AbSettings.German("Öffnen von Webseiten über Stichwörter")]
        [DefaultValue("Navigate to websites based on keywords")]
        public String Description_ToolbarSearchWithoutUrl { get; set; }
        /// <summary>
        /// Long description of the browse-by-name setting.
        /// </summary>
        [DefaultValue("Google Toolbar allows navigating to a website by only using keywords. This can be useful if you don't know the url of that website.")]
        [AbSettings.German("Google Toolbar bietet die Möglichkeit an, über Stichwörter eine passende Webseite aufzurufen, falls Sie die genaue URL nicht kennen.")]
        public String LongDescription_ToolbarSearchWithoutUrl { get; set; }
        /// <summary>
        /// English uses one word and German a longer phrase.
        /// </summary>
        [DefaultValue("Prefetch")]
        [AbSettings.German("Vorabruf von Webseiten")]
        public String Title_ToolbarPrefetch { get; set; }
        /// <summary>
        /// Short description of the toolbar prefetch setting.
        /// </summary>
        [AbSettings.German("Vorabrufen von Webseitinhalten")]
        [DefaultValue("Prefetching of Websites")]
        public String Description_ToolbarPrefetch { get; set; }
        /// <summary>
        /// Long description of the toolbar prefetch setting.
        /// </summary>
        [AbSettings.German("Google Toolbar kann Inhalte von Webseiten vorab laden, die als Link auf der aktuell angezeigten Webseite verfügbar sind.")]
        [DefaultValue("Google Toolbar can load website content before you actually visit them. It will recognize links of the current visited website and load content of the websites behind these links.")]
        public String LongDescription_ToolbarPrefetch { get; set; }
        /// <summary>
        /// First of the Google Desktop settings.
        /// </summary>
        [DefaultValue("Remote Search")]
        [AbSettings.German("Remotesuche")]
        public String Title_DesktopRemoteSearching { get; set; }
        /// <summary>
        /// Short description of the remote search setting.
        /// </summary>
        [DefaultValue("External search requests to your computer")]
        [AbSettings.German("Externe Suchanfragen an Ihren Computer")]
        public String Description_DesktopRemoteSearching { get; set; }
        /// <summary>
        /// German adds a closing sentence that English does not have.
        /// </summary>
        [AbSettings.German("Google Desktop erlaubt das Durchsuchen Ihres Computers von anderen Computern aus, die über das Internet auf Ihren Rechner zugreifen. Diese Einstellung muss normalerweise von Ihnen explizit eingeschaltet werden. Wenn Sie die Funktion nicht absichtlich eingeschaltet haben, dann wird dazu geraten, sie abzuschalten. GoogleClean ignoriert in der Standardkonfiguration diese Einstellung.")]
        [DefaultValue("Google Desktop may allow searching for files on your computer by other computers in your local network or the internet. This feature should be enabled by you manually. If you didn’t turn this setting yourself, it is strongly recommended to turn it off.")]
        public String LongDescription_DesktopRemoteSearching { get; set; }
        /// <summary>
        /// First of the desktop crash report triple.
        /// </summary>
        [DefaultValue("Crash Reports and Usage Statistics")]
        [AbSettings.German("Nutzungsstatistiken und Absturzberichte")]
        public String Title_DesktopCrashReports { get; set; }
        /// <summary>
        /// Its English text equals that of Description_EarthUsageStatistics.
        /// </summary>
        [DefaultValue("Send crash reports and usage statistics")]
        [AbSettings.German("Nutzungsstatistiken und Absturzberichte senden")]
        public String Description_DesktopCrashReports { get; set; }
        /// <summary>
        /// Long description of the desktop crash report setting.
        /// </summary>
        [AbSettings.German("Google Desktop kann Statistiken darüber erstellen, wie Sie das Programm nutzen. Außerdem kann Google Desktop bei Programmabstürzen sogenannte Absturzberichte erstellen. Wenn Sie verhindern möchten, dass Google Desktop diese Statistiken und Berichte an Google sendet, dann sollten Sie diese Einstellung ausschalten.")]
        [DefaultValue("Google Desktop is able to create statistics about how you are using the program. If Google Desktop crashes, it can also create crash so called reports. If you don’t want this statistics and reports to be sent to Google, turn off this feature.")]
        public String LongDescription_DesktopCrashReports { get; set; }
        /// <summary>
        /// German names the index files and English the encryption.
        /// </summary>
        [AbSettings.German("Index-Dateien verschlüsseln")]
        [DefaultValue("Index File Encryption")]
        public String Title_DesktopFileEncryption { get; set; }
        /// <summary>
        /// Short description of the index file encryption.
        /// </summary>
        [DefaultValue("Encrypt search index files")]
        [AbSettings.German("Suchindex-Dateien verschlüsseln")]
        public String Description_DesktopFileEncryption { get; set; }
        /// <summary>
        /// Long description of the index file encryption.
        /// </summary>
        [DefaultValue("Google Desktop saves information about the files on your computer in some index files. These index files can be encrypted by Google Desktop.")]
        [AbSettings.German("Google Desktop erstellt Index-Dateien, in denen es speichert wo auf Ihrem Computer welche Dateien zu finden sind. Google Desktop bietet die Möglichkeit diese Index-Dateien zu verschlüsseln.")]
        public String LongDescription_DesktopFileEncryption { get; set; }
        /// <summary>
        /// First of the Google Earth settings.
        /// </summary>
        [AbSettings.German("Google Earth Cache löschen")]
        [DefaultValue("Google Earth Cache")]
        public String Title_EarthCleanCache { get; set; }
        /// <summary>
        /// Short description of the Earth cache option.
        /// </summary>
        [AbSettings.German("Cache mit geografischen Daten löschen")]
        [DefaultValue("Clean geographic data cache")]
        public String Description_EarthCleanCache { get; set; }
        /// <summary>
        /// Long description of the Earth cache option.
        /// </summary>
        [DefaultValue("Google Earth downloads and saves geographical data and other information on your computer. If you have a fast internet connection it is recommended to clean the cache of Google Earth periodical.")]
        [AbSettings.German("Google Earth lädt aus dem Internet geografische Daten und andere Informationen herunter, um Sie beim nächsten Programmstart schneller anzeigen zu können. Wenn Sie über eine schnelle Internetverbindung verfügen, dann wird empfohlen, diese Daten regelmäßig zu löschen, um Speicherplatz zu sparen und ggf. neuere Daten herunterladen zu können.")]
        public String LongDescription_EarthCleanCache { get; set; }
        /// <summary>
        /// English names crash reports and statistics, while German names only usage statistics.
        /// Each attribute goes to its own file, so each can be changed alone.
        /// </summary>
        [DefaultValue("Google Earth Crash Reports And Statistics")]
        [AbSettings.German("Nutzungsstatistiken senden")]
        public String Title_EarthUsageStatistics { get; set; }
        /// <summary>
        /// Its German text equals the German of Title_EarthUsageStatistics.
        /// </summary>
        [DefaultValue("Send crash reports and usage statistics")]
        [AbSettings.German("Nutzungsstatistiken senden")]
        public String Description_EarthUsageStatistics { get; set; }
        /// <summary>
        /// Long description of the Earth statistics setting.
        /// </summary>
        [DefaultValue("Google Earth can create statistics about how you are using the program and submit it to Google. If you don't want the statistics to be send to Google it is recommended to deactivate this setting.")]
        [AbSettings.German("Google Earth kann Statistiken darüber erstellen, wie Sie das Programm nutzen und diese Berichte an Google übermitteln. Wenn Sie verhindern möchten, dass Google Earth diese Statistiken und Berichte an Google sendet, dann sollten Sie die Einstellung ausschalten.")]
        public String LongDescription_EarthUsageStatistics { get; set; }
        /// <summary>
        /// First of the Earth search history triple.
        /// </summary>
        [DefaultValue("Google Earth Search History")]
        [AbSettings.German("Google Earth Suchhistorie löschen")]
        public String Title_EarthCleanHistory { get; set; }
        /// <summary>
        /// Short description of the Earth search history option.
        /// </summary>
        [AbSettings.German("Suchhistorie löschen")]
        [DefaultValue("Clean search history")]
        public String Description_EarthCleanHistory { get; set; }
        /// <summary>
        /// Long description of the Earth search history option.
        /// </summary>
        [AbSettings.German("Google Earth speichert ab, nach welchen Orten Sie im Programm gesucht haben. Wenn Sie möchten, dann können Sie die Liste der gesuchten Orte löschen lassen.")]
        [DefaultValue("Google Earth saves what for places you were searching for. If you don’t want other user to read this information it is recommended to clean the Google Earth search history.")]
        public String LongDescription_EarthCleanHistory { get; set; }
        /// <summary>
        /// German adds the verb to transmit, English does not.
        /// </summary>
        [DefaultValue("Google Earth ID")]
        [AbSettings.German("Google Earth ID übermitteln")]
        public String Title_EarthUserId { get; set; }
        /// <summary>
        /// Short description of the Earth user ID setting.
        /// </summary>
        [AbSettings.German("Benutzer-ID übermitteln")]
        [DefaultValue("Transfer User ID")]
        public String Description_EarthUserId { get; set; }
        /// <summary>
        /// Long description of the Earth user ID setting.
        /// </summary>
        [DefaultValue("Google Earth generates a user ID that allows identifying you as a specific Google Earth user. This ID can be made anonymous so it’s not possible to identify you anymore.")]
        [AbSettings.German("Google Earth erzeugt eine ID, die Sie als Anwender von Google Earth eindeutig identifiziert. Diese ID kann anonymisiert werden, damit Sie nicht mehr identifizierbar sind.")]
        public String LongDescription_EarthUserId { get; set; }
        /// <summary>
        /// First of the Earth HTTPS triple.
        /// </summary>
        [AbSettings.German("HTTPS-Verbindungen")]
        [DefaultValue("HTTPS Connections")]
        public String Title_EarthUseHttps { get; set; }
        /// <summary>
        /// Short description of the Earth HTTPS setting.
        /// </summary>
        [DefaultValue("Use encrypted HTTPS connections")]
        [AbSettings.German("Nutze verschlüsselte HTTPS-Verbindungen")]
        public String Description_EarthUseHttps { get; set; }
        /// <summary>
        /// Long description of the Earth HTTPS setting.
        /// </summary>
        [AbSettings.German("Google Earth kann benötigte Daten über verschlüsselte HTTPS-Verbindungen herunterladen. Dies ist die Standardeinstellung und sollte nicht geändert werden.")]
        [DefaultValue("Google Earth can download needed data using encrypted HTTPS connections. This is the default setting and should not be changed.")]
        public String LongDescription_EarthUseHttps { get; set; }
        /// <summary>
        /// Same texts as Title_ToolbarStatistics, under a separate key.
        /// </summary>
        [AbSettings.German("Nutzungsstatistiken")]
        [DefaultValue("Usage Statistics")]
        public String Title_PicasaStatistics { get; set; }
        /// <summary>
        /// Short description of the Picasa statistics setting.
        /// </summary>
        [AbSettings.German("Nutzungsstatistiken von Picasa an Google senden")]
        [DefaultValue("Send usage statistics of Picasa to Google")]
        public String Description_PicasaStatistics { get; set; }
        /// <summary>
        /// Long description of the Picasa statistics setting.
        /// </summary>
        [DefaultValue("Google Picasa can create statistics about its usage. If you don’t want this statistics to be sent to Google, turn of this feature.")]
        [AbSettings.German("Google Picasa kann Statistiken darüber erstellen, wie Sie das Programm nutzen. Wenn Sie verhindern möchten, dass die Picasa diese Statistiken an Google sendet, dann sollten Sie diese Einstellung ausschalten.")]
        public String LongDescription_PicasaStatistics { get; set; }
        /// <summary>
        /// "Cache" in both attributes, so both files receive the same word.
        /// </summary>
        [AbSettings.German("Cache")]
        [DefaultValue("Cache")]
        public String Title_PicasaCleanCache { get; set; }
        /// <summary>
        /// Short description of the Picasa cache option.
        /// </summary>
        [DefaultValue("Clean Google Picasa cache")]
        [AbSettings.German("Cache von Google Picasa bereinigen")]
        public String Description_PicasaCleanCache { get; set; }
        /// <summary>
        /// Long description of the Picasa cache option.
        /// </summary>
        [DefaultValue("Google Picasa collects information about pictures on your computer. If this information need a very lot disk space, so it is recommended to clean the Google Picasa cache.")]
        [AbSettings.German("Google Picasa sammelt Informationen über Bilder, die sich auf Ihrem Computer befinden. Wenn diese Informationen sehr viel Platz verbrauchen, empfiehlt es sich, den Google Picasa Cache zu leeren.")]
        public String LongDescription_PicasaCleanCache { get; set; }
        /// <summary>
        /// First of the Google Updater settings; the keys use Update without the r.
        /// </summary>
        [DefaultValue("User ID")]
        [AbSettings.German("Benutzer-ID")]
        public String Title_UpdateUserid { get; set; }
        /// <summary>
        /// Short description of the updater user ID setting.
        /// </summary>
        [AbSettings.German("Nicht anonymisierte Benutzer-ID übertragen")]
        [DefaultValue("Send a user ID that is not anonymous")]
        public String Description_UpdateUserid { get; set; }
        /// <summary>
        /// Long description of the updater user ID setting.
        /// </summary>
        [AbSettings.German("Der Google Updater versendet bei Update-Anfragen eine eindeutige Benutzer ID in das Internet. Darüber kann Google erkennen, welche Google-Programme Sie persönlich auf Ihrem Rechner installiert haben. Sie können diese ID anonymisieren, sodass sie nicht mehr ihnen direkt zugeordnet werden kann.")]
        [DefaultValue("The Google Updater sends a unique user ID into the internet while scanning for updates. Using this ID Google can find out what for Google Applications you are running. You can make this ID anonymous to prevent this.")]
        public String LongDescription_UpdateUserid { get; set; }
        /// <summary>
        /// German uses a different compound than Title_ToolbarStatistics.
        /// </summary>
        [DefaultValue("Usage Statistics")]
        [AbSettings.German("Benutzungsstatistiken")]
        public String Title_UpdateStatistics { get; set; }
        /// <summary>
        /// Short description of the updater statistics setting.
        /// </summary>
        [DefaultValue("Send usage statistics")]
        [AbSettings.German("Statisiken über die Benutzung von Google Updater übertragen")]
        public String Description_UpdateStatistics { get; set; }
        /// <summary>
        /// Long description of the updater statistics setting.
        /// </summary>
        [AbSettings.German("Der Google Updater kann Statistiken versenden, die Informationen darüber beinhalten, wie Sie das Programm benutzen. Wenn Sie dies nicht wünschen, dann können Sie diese Option deaktivieren.")]
        [DefaultValue("The Google Updater can generate usage statistics for the Google Updater application. These statistics can be sent to Google if you don’t turn off this feature.")]
        public String LongDescription_UpdateStatistics { get; set; }
        /// <summary>
        /// First of the updater auto-update triple.
        /// </summary>
        [AbSettings.German("Automatische Updates")]
        [DefaultValue("Automatic Updates")]
        public String Title_UpdateAutoupdate { get; set; }
        /// <summary>
        /// Short description of the auto-update setting.
        /// </summary>
        [AbSettings.German("Automatisch nach Updates für installierte Google-Programme suchen")]
        [DefaultValue("Search for updates of installed Google applications automatically")]
        public String Description_UpdateAutoupdate { get; set; }
        /// <summary>
        /// German has more detail than English.
        /// </summary>
        [AbSettings.German("Der Google Updater kann nach neuen Versionen von Google-Programmen suchen. Dies geschieht entweder automatisch oder manuell über das Google Update - Programm. Um Sicherheitslücken durch veraltete Google-Programme zu vermeiden wird empfohlen die automatische Updatesuche zu einzuschalten.")]
        [DefaultValue("The Google Updater can search for new versions of Google applications. To prevent security risks because of old Google applications it is recommended to turn on this feature.")]
        public String LongDescription_UpdateAutoupdate { get; set; }
        /// <summary>
        /// German joins the words with a hyphen.
        /// </summary>
        [DefaultValue("Cookie Manager")]
        [AbSettings.German("Cookie-Manager")]
        public String CookieManager { get; set; }
        /// <summary>
        /// A question, answered by CookieManagerDescription.
        /// </summary>
        [DefaultValue("What is the Cookie Manager?")]
        [AbSettings.German("Was ist der Cookie-Manager?")]
        public String CookieManagerWhat { get; set; }
        /// <summary>
        /// Two sentences in each language.
        /// </summary>
        [AbSettings.German("Einige Webseiten speichern Informationen über Ihren Besuch einer Seite in sogenannten Cookies auf Ihrem Computer. Mit dem Cookie-Manager können Sie bestimmen, ob und welche Cookies von der Reinigung ausgenommen sind.")]
        [DefaultValue("Some websites store information about your browser, your computer or customer information in cookies on your computer. The Cookie Manager allows you to choose cookies which should not be deleted.")]
        public String CookieManagerDescription { get; set; }
        /// <summary>
        /// Caption for closing the cookie manager.
        /// </summary>
        [DefaultValue("Close Cookie Manager")]
        [AbSettings.German("Cookie-Manager schließen")]
        public String CloseCookieManager { get; set; }
        /// <summary>
        /// Caption for the delete action on unprotected cookies.
        /// </summary>
        [AbSettings.German("Alle ungeschützten Cookies löschen")]
        [DefaultValue("Delete all unprotected cookies")]
        public String DeleteAllUnprotectedCookies { get; set; }
        /// <summary>
        /// List title paired with ProtectedCookies.
        /// </summary>
        [AbSettings.German("Ungeschützte Cookies")]
        [DefaultValue("Unprotected Cookies")]
        public String UnprotectedCookies { get; set; }
        /// <summary>
        /// List title paired with UnprotectedCookies.
        /// </summary>
        [DefaultValue("Protected Cookies")]
        [AbSettings.German("Geschützte Cookies")]
        public String ProtectedCookies { get; set; }
        /// <summary>
        /// Caption paired with UnprotectMarkedCookies.
        /// </summary>
        [DefaultValue("Protect Marked Cookies")]
        [AbSettings.German("Markierte Cookies schützen")]
        public String ProtectMarkedCookies { get; set; }
        /// <summary>
        /// The opposite action to ProtectMarkedCookies.
        /// </summary>
        [AbSettings.German("Markierte Cookies nicht schützen")]
        [DefaultValue("Unprotect Marked Cookies")]
        public String UnprotectMarkedCookies { get; set; }
        /// <summary>
        /// The key says MarkAllData while both texts say mark all.
        /// </summary>
        [AbSettings.German("Alles markieren")]
        [DefaultValue("Mark all")]
        public String MarkAllDataButton { get; set; }
        /// <summary>
        /// Title paired with BrowserRunningDesc.
        /// </summary>
        [AbSettings.German("Browser geöffnet")]
        [DefaultValue("Browser running")]
        public String BrowserRunning { get; set; }
        /// <summary>
        /// The program name appears in both texts.
        /// </summary>
        [DefaultValue("Please close active browsers, so GoogleClean can optimize them.")]
        [AbSettings.German("Bitte schließen Sie aktive Browser, damit sie von GoogleClean optimiert werden können.")]
        public String BrowserRunningDesc { get; set; }
        /// <summary>
        /// One of three choices, with the two captions below.
        /// </summary>
        [AbSettings.German("Offene Browser schließen")]
        [DefaultValue("Close running browsers")]
        public String CloseRunningBrowserButton { get; set; }
        /// <summary>
        /// Second choice.
        /// </summary>
        [AbSettings.German("Offene Browser ignorieren")]
        [DefaultValue("Ignore running browsers")]
        public String IgnoreRunningBrowserButton { get; set; }
        /// <summary>
        /// Third choice. The program name appears in both texts.
        /// </summary>
        [DefaultValue("Exit GoogleClean")]
        [AbSettings.German("GoogleClean beenden")]
        public String CloseGoogleCleanButton { get; set; }
        /// <summary>
        /// A full sentence in both languages.
        /// </summary>
        [AbSettings.German("Browser zum Beenden zwingen, wenn sich ein Browser nicht von alleine schließt.")]
        [DefaultValue("Kill the browser processes if a browser does not close by itself.")]
        public String KillBrowserProcesses { get; set; }
        /// <summary>
        /// English uses the -ing form and German the passive.
        /// </summary>
        [AbSettings.German("Google Chrome wird geschlossen")]
        [DefaultValue("Closing Google Chrome")]
        public String ClosingGoogleChrome { get; set; }
        /// <summary>
        /// English is an imperative and German describes the ongoing update.
        /// </summary>
        [AbSettings.German("Daten werden aktualisiert")]
        [DefaultValue("Refresh Data")]
        public String RefreshData { get; set; }
        /// <summary>
        /// First of the ValidationErrorMessage keys.
        /// </summary>
        [AbSettings.German("Bitte geben Sie eine korrekte E-Mail-Adresse an.")]
        [DefaultValue("Please enter a valid email address.")]
        public String ValidationErrorMessageEmail { get; set; }
        /// <summary>
        /// The key ends in PLZ, and both texts speak of a postal code.
        /// </summary>
        [AbSettings.German("Bitte geben Sie eine korrekte Postleitzahl an.")]
        [DefaultValue("Please enter a valid zip code.")]
        public String ValidationErrorMessagePLZ { get; set; }
        /// <summary>
        /// Message for an empty field.
        /// </summary>
        [AbSettings.German("Bitte füllen Sie dieses Formularfeld aus.")]
        [DefaultValue("Please fill in this form field.")]
        public String ValidationErrorMessageEmptyString { get; set; }
        [DefaultValue("Please enter a number.")]
        [AbSettings.German("Bitte geben Sie eine Nummer ein. ")]
        public String ValidationErrorMessageOnlyNumbers { get; set; }
        /// <summary>
        /// %1 is not a string.Format marker, and string.Format leaves it as it is. It must be kept
        /// unchanged in each translation.
        /// </summary>
        [AbSettings.German("Bestellen Sie jetzt die Pro-Version von %1")]
        [DefaultValue("Order the Pro Version of %1 now")]
        public String BuyTitle { get; set; }
        /// <summary>
        /// BuyFeatures without a number is a separate key from BuyFeatures0 to BuyFeatures5.
        /// </summary>
        [AbSettings.German("Features:")]
        [DefaultValue("Features:")]
        public String BuyFeatures { get; set; }
        /// <summary>
        /// Ends with a colon in both languages, with the numbered feature lines following it.
        /// </summary>
        [AbSettings.German("Die Pro-Version bietet viele Vorteile:")]
        [DefaultValue("The Pro version comes with many benefits:")]
        public String BuyFeaturesTitle { get; set; }
        /// <summary>
        /// Contains %1 and ends with a colon in both languages.
        /// </summary>
        [DefaultValue("Buy %1 Pro now:")]
        [AbSettings.German("Kaufen Sie jetzt %1 Pro:")]
        public String BuyNow { get; set; }
        /// <summary>
        /// Contains %1 once in both languages.
        /// </summary>
        [AbSettings.German("Jetzt kaufen für %1")]
        [DefaultValue("Buy now for %1")]
        public String BuyYesButton { get; set; }
        /// <summary>
        /// %1 and %2 keep the same order in both languages: the price to pay comes first, the
        /// compared price second.
        /// </summary>
        [DefaultValue("Buy now for %1 instead of %2")]
        [AbSettings.German("Jetzt kaufen für %1 statt %2")]
        public String BuyYesOfferButton { get; set; }
        /// <summary>
        /// The No answer paired with the buy buttons above.
        /// </summary>
        [AbSettings.German("Ich möchte jetzt nicht bestellen")]
        [DefaultValue("I don't want to order now")]
        public String BuyNoTitle { get; set; }
        /// <summary>
        /// In English the number leads the sentence and in German it sits in the middle. The
        /// marker, not string joining, keeps each order intact.
        /// </summary>
        [AbSettings.German("Es verbleiben noch %1 Tage zum Testen")]
        [DefaultValue("%1 days remaining for testing")]
        public String BuyDaysLeft { get; set; }
        /// <summary>
        /// The BuyFeatures entries are numbered from 0 to 5. Each number is a separate key, so
        /// adding a feature line means adding a new property with both attributes.
        /// </summary>
        [DefaultValue("Including GoogleRadar - runs in the background and removes Google traces")]
        [AbSettings.German("Enthält GoogleRadar - läuft im Hintergrund und löscht Google-Spuren")]
        public String BuyFeatures0 { get; set; }
        [AbSettings.German("Immer auf der sicheren Seite durch einfache Bedienung")]
        [DefaultValue("Always on the safe side with easy handling")]
        public String BuyFeatures1 { get; set; }
        /// <summary>
        /// English and German name different kinds of support. Each file gets only its own text.
        /// </summary>
        [AbSettings.German("Erstklassiger Support per E-Mail, telefonisch oder per Post")]
        [DefaultValue("Outstanding personal support and personal login on our website")]
        public String BuyFeatures2 { get; set; }
        [AbSettings.German("Automatische Updates")]
        [DefaultValue("Automatic updates")]
        public String BuyFeatures3 { get; set; }
        [DefaultValue("Deliverable online or on CD")]
        [AbSettings.German("Lieferung wahlweise online oder per CD")]
        public String BuyFeatures4 { get; set; }
        [DefaultValue("Unrestricted version - no time limit")]
        [AbSettings.German("Keine zeitliche Beschränkung")]
        public String BuyFeatures5 { get; set; }



        /// <summary>
        /// Reads a link for the current language from the Settings type by reflection, so the
        /// language code decides which settings property is read.
        /// </summary>
        public String GetBuyLink()
        {
            // Besides a missing property, a property that exists but holds a non-string value also
            // throws at the cast and lands in the catch below.
            try
            {
                // The settings property name is built from the lowercase culture name. German
                // gives "BuyLink_de" and English gives "BuyLink_en". Without a selected language
                // the name is "BuyLink_", and a culture such as "de-at" cannot be a property name
                // because of the hyphen. In both cases GetProperty returns null, the call throws,
                // and the method returns an empty string instead of failing.
                return (String)typeof(GoogleClean.Properties.Settings).GetProperty("BuyLink_" + GetLanguageShortLettersLowercase()).GetValue(C.S, null);
            }
            catch (Exception)
            {
                // Any failure gives an empty string. A settings property that exists but holds
                // null returns null instead, because that path raises no exception.
                return string.Empty;
            }
        }
        /// <summary>
        /// Same lookup pattern as GetBuyLink, with a different prefix.
        /// </summary>
        public String GetProgramWebsiteLink()
        {
            // Language example: English gives "WebsiteLink_en".
            try
            {
                // Same lookup as GetBuyLink with the prefix "WebsiteLink_". The prefix must match
                // the settings property name exactly, including the lower-case s in "link". A
                // mismatch returns an empty string rather than an error.
                return (String)typeof(GoogleClean.Properties.Settings).GetProperty("WebsiteLink_" + GetLanguageShortLettersLowercase()).GetValue(C.S, null);
            }
            catch (Exception)
            {
                // On any failure the result is an empty string.
                return string.Empty;
            }
        }
        /// <summary>
        /// Same lookup pattern as GetBuyLink, with a third prefix.
        /// </summary>
        public String GetCompanyWebsiteLink()
        {
            // Language example: German gives "WebSiteCompany_de".
            try
            {
                // The prefix here is spelled "WebSiteCompany_" with a capital S. The settings
                // property for each language must use exactly this spelling, or the method quietly
                // returns an empty string.
                return (String)typeof(GoogleClean.Properties.Settings).GetProperty("WebSiteCompany_" + GetLanguageShortLettersLowercase()).GetValue(C.S, null);
            }
            catch (Exception)
            {
                // On any failure the result is an empty string.
                return string.Empty;
            }
        }
        /// <summary>
        /// Used by HasManual. The result for the current language decides whether a manual is
        /// reported.
        /// </summary>
        public String GetManualName()
        {
            // GetProperty, GetValue and the cast all sit inside this try, so an error in any of
            // them yields the empty result.
            try
            {
                // Example: German gives "ManualName_de". Any language without such a settings
                // property, or without a selected language, ends in the catch below and reports no
                // manual.
                string settingName = "ManualName_" + GetLanguageShortLettersLowercase();
                // The value is read through the Settings property with C.S as the target object. A
                // property holding text returns that text as the manual name.
                return (String)typeof(GoogleClean.Properties.Settings).GetProperty(settingName).GetValue(C.S, null);
            }
            catch (Exception)
            {
                // An empty result here makes HasManual false.
                return string.Empty;
            }
        }
        /// <summary>
        /// Being public, this name is in the list that allPropertyChanged notifies. A binding on it
        /// is re-evaluated after a language change and follows the manual entry of the new
        /// language. An empty or missing entry hides the manual.
        /// </summary>
        public bool HasManual { get { return !string.IsNullOrEmpty(GetManualName()); } }

        /// <summary>
        /// The key is ProgramTitle. The two keys below extend it with _Decrypt and _Encrypt.
        /// </summary>
        [DefaultValue("Easy Cleanup")]
        [AbSettings.German("Einfach reinigen")]
        public String ProgramTitle { get; set; }
        /// <summary>
        /// Same texts as DeleteIndexDatButton, under a separate key.
        /// </summary>
        [AbSettings.German("Index.dat löschen")]
        [DefaultValue("Delete Index.dat files")]
        public String DeleteIndexDatTitle { get; set; }
        /// <summary>
        /// Same texts as DeleteIndexDatTitle.
        /// </summary>
        [AbSettings.German("Index.dat löschen")]
        [DefaultValue("Delete Index.dat files")]
        public String DeleteIndexDatButton { get; set; }
        /// <summary>
        /// Tooltip paired with DeleteIndexDatButton.
        /// </summary>
        [AbSettings.German("Die Index.dat-Dateien werden beim nächsten Start von Windows automatisch gelöscht.")]
        [DefaultValue("Delete all index.dat files on the next Windows startup.")]
        public String DeleteIndexDatTooltip { get; set; }
        /// <summary>
        /// Caption for the choice to delete nothing.
        /// </summary>
        [AbSettings.German("Keine Dateien löschen")]
        [DefaultValue("Do nothing")]
        public String DoNothingButton { get; set; }
        /// <summary>
        /// Tooltip paired with DoNothingButton.
        /// </summary>
        [DefaultValue("Don't delete any index.dat files.")]
        [AbSettings.German("Die Index.dat-Dateien werden nicht gelöscht.")]
        public String DoNothingTooltip { get; set; }
        /// <summary>
        /// Two sentences in each language.
        /// </summary>
        [AbSettings.German("Die Windows Index.dat-Dateien beinhalten die Adressen aller von Ihnen besuchten Webseiten. Da die Index.dat-Dateien von Windows geschützt werden, können sie nur bei einem Neustart des Computers gelöscht werden.")]
        [DefaultValue("The Windows index.dat files contain data about every website you visited. Because these files are write protected they can only be deleted on the Windows startup.")]
        public String DeleteIndexDatDescription { get; set; }
        /// <summary>
        /// Title paired with the next key.
        /// </summary>
        [AbSettings.German("Index.dat-Dateien werden gelöscht")]
        [DefaultValue("Index files will be deleted")]
        public String IndexDatFilesDeletingTitle { get; set; }
        /// <summary>
        /// States that the files are only marked and are removed at the next start.
        /// </summary>
        [DefaultValue("Index.dat files are marked to be deleted the next time Windows will start.")]
        [AbSettings.German("Die Index.dat-Dateien sind zum Löschen markiert und werden beim nächsten Start von Windows entfernt.")]
        public String IndexDatFilesDeletingDescription { get; set; }
        /// <summary>
        /// Shares the ProgramTitle prefix with the encrypt title below.
        /// </summary>
        [DefaultValue("Decrypting Index Files")]
        [AbSettings.German("Index-Dateien entschlüsseln")]
        public String ProgramTitle_Decrypt { get; set; }
        /// <summary>
        /// Counterpart of ProgramTitle_Decrypt.
        /// </summary>
        [AbSettings.German("Index-Dateien verschlüsseln")]
        [DefaultValue("Encrypting Index Files")]
        public String ProgramTitle_Encrypt { get; set; }
        /// <summary>
        /// This short key name is also the entry name in both translation files. Renaming it to
        /// something longer changes the key the files are searched for.
        /// </summary>
        [AbSettings.German("Bitte warten Sie während die Index-Dateien verschlüsselt werden. Dies kann einige Minuten dauern.")]
        [DefaultValue("Please wait while files are encrypted. This may take some minutes.")]
        public String Desc { get; set; }
        /// <summary>
        /// Ends with a colon in both languages.
        /// </summary>
        [DefaultValue("Files encrypted:")]
        [AbSettings.German("Dateien verschlüsselt:")]
        public String Encrypted { get; set; }
        /// <summary>
        /// Ends with a colon in both languages, matching Encrypted.
        /// </summary>
        [DefaultValue("Files decrypted:")]
        [AbSettings.German("Dateien entschlüsselt:")]
        public String Decrypted { get; set; }
        #endregion

        #endregion

        #endregion
    }
}
