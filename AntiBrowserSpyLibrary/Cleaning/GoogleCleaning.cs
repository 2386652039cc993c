/*
 * Works like BrowserCleaning, but for a Google program: CleaningManager receives the entity's
 * GoogleType and an Actions value. The caller supplies the language key instead of it being built
 * from the type.
 */
using AntiBrowserSpyLibrary.Entities;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Cleaning
{
    /// <summary>One kind of a Google program's traces (cache, search history).</summary>
    public class GoogleCleaning : CleaningBase
    {
        internal GoogleCleaning(GoogleEntity browser, Actions cleaningType, string key)
            : base(key)
        {
            Browser = browser;
            CleaningType = cleaningType;
        }

        /// <summary>The Google program the traces belong to.</summary>
        public GoogleEntity Browser { get; private set; }

        public Actions CleaningType { get; private set; }

        protected override CleaningResult Check()
        {
            return CleaningManager.CheckCleaningOption(Browser.GoogleType, CleaningType);
        }

        protected override CleaningResult DoClean()
        {
            // The answer becomes CleanNeeded through CleaningBase.Clean.
            return CleaningManager.CleanOption(Browser.GoogleType, CleaningType, true);
        }
    }
}
