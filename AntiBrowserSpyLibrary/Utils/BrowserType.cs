namespace AntiBrowserSpyLibrary.Utils
{
    /// <summary>
    /// The browsers and plug-ins the library knows. The programs name some browsers in more than one
    /// way; the names of one browser share one value.
    /// </summary>
    public enum BrowserType
    {
        GoogleChrome = 0,
        Chrome = GoogleChrome,
        Firefox = 1,
        FireFox = Firefox,
        InternetExplorer = 2,
        IE = InternetExplorer,
        MicrosoftInternetExplorer = InternetExplorer,
        MicrosoftEdge = 3,
        AppleSafari = 4,
        OperaChromium = 5,
        AdobeFlash = 6,
        /// <summary>No browser: settings that are not bound to one, such as Google Analytics.</summary>
        Abstract = 7
    }

    /// <summary>What a browser cleaning removes.</summary>
    public enum BrowserCleaningType
    {
        Cookies,
        GoogleAccount,
        YouTube,
        WebSearch,
        SearchSuggestions,
        CompletionHistory,
        RecentlyVisitedUrls,
        DownloadHistory,
        AddressBarHistory,
        History,
        Cache,
        DOMCookies,
        FormCache,
        IconCache,
        SavedPasswords,
        DownloadList
    }

    /// <summary>The Google products and trace groups. Earth and GoogleEarth name one product.</summary>
    public enum GoogleType
    {
        GoogleApps,
        SearchHistory,
        Toolbar,
        Desktop,
        Earth,
        GoogleEarth = Earth,
        Picasa,
        Updater
    }

    /// <summary>What a Google product cleaning removes.</summary>
    public enum Actions
    {
        DatabaseEntries,
        RegistryEntries,
        SearchHistory,
        Cache
    }

    /// <summary>The answer of a cleaning check or a clean.</summary>
    public enum CleaningResult
    {
        /// <summary>Nothing to clean.</summary>
        NotNeeded,
        /// <summary>The place holds entries to clean.</summary>
        CleaningNeeded,
        /// <summary>The clean removed the entries.</summary>
        Success,
        /// <summary>The browser runs, so its data is left untouched.</summary>
        ColdStart,
        /// <summary>The place could not be read or written.</summary>
        Error
    }
}
