namespace AntiBrowserSpyLibrary.Utils
{
    /// <summary>
    /// The settings the library reads and writes. A listed setting is named like its texts in
    /// the programs' language (Title_X, Description_X, LongDescription_X); the others are
    /// program switches and the settings wizard's answers.
    /// </summary>
    public enum SettingType
    {
        // Google Chrome (the profile's Preferences)
        SaveUrl,
        AutoFillForm,
        SavePasswords,
        AntiPhishing,
        SubmitWrongURLs,
        SuggestPage,
        PrefetchDNS,
        SendURL,
        Referrer,
        DoNotTrack,
        ShowGeoLocation,
        SecurityReports,
        SpellingService,
        /// <summary>Chrome's start page; not listed.</summary>
        Homepage,
        /// <summary>Whether Chrome syncs its preferences with the Google account; read only.</summary>
        PreferencesSync,

        // Google Toolbar
        ToolbarSearchHistory,
        ToolbarAutocompleteForms,
        ToolbarStatistics,
        ToolbarMisspelledUrls,
        ToolbarPageRank,
        ToolbarOnlineBookmarks,
        ToolbarSuggestSearchStrings,
        ToolbarGeoLocation,
        ToolbarSearchWithoutUrl,
        ToolbarPrefetch,

        // Google Desktop
        DesktopRemoteSearching,
        DesktopCrashReports,
        DesktopFileEncryption,

        // Google Earth
        EarthUsageStatistics,
        EarthUserId,
        EarthUseHttps,

        // Picasa
        PicasaStatistics,

        // Google Updater
        UpdateUserid,
        UpdateStatistics,
        UpdateAutoupdate,

        /// <summary>Google Analytics blocked in the hosts file (texts: GoogleAnalytics).</summary>
        GlobalGaDisabled,

        /// <summary>GoogleClean's own switch: warn before changing Chrome while it syncs.</summary>
        ShowGoogleChromePreferencesSyncWarning,

        // The settings wizard's answers
        AlwaysKeepGooglePassword,
        DeleteGoogleHistory,
        YouTubeClearHistory,
        Popups
    }
}
