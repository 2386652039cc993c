using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Manager
{
    // Throw-away: the lead replaces this file with GoogleRadar's CleaningManager, whose default
    // branches call the internal methods of CleaningManager.Entities.cs.
    public static partial class CleaningManager
    {
        public static CleaningResult CheckCleaningOption(BrowserType browserType, BrowserCleaningType cleaningType)
        {
            return CheckEntityCleaning(browserType, cleaningType);
        }

        public static CleaningResult CleanOption(BrowserType browserType, BrowserCleaningType cleaningType, bool onlyWhenClosed)
        {
            return CleanEntityCleaning(browserType, cleaningType, onlyWhenClosed);
        }

        public static CleaningResult CheckCleaningOption(GoogleType googleType, Actions action)
        {
            return CheckEntityCleaning(googleType, action);
        }

        public static CleaningResult CleanOption(GoogleType googleType, Actions action, bool onlyWhenClosed)
        {
            return CleanEntityCleaning(googleType, action, onlyWhenClosed);
        }
    }
}
