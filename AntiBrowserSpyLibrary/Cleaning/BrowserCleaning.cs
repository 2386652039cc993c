/*
 * Binds one browser entity and one cleaning type to CleaningManager: Check and DoClean both pass
 * the entity's BrowserType and that type. The title key is built from the type's name.
 */
using AntiBrowserSpyLibrary.Entities;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.Cleaning
{
    /// <summary>One kind of a browser's traces (history, cache, saved passwords, ...).</summary>
    public class BrowserCleaning : CleaningBase
    {
        internal BrowserCleaning(BrowserEntity browser, BrowserCleaningType cleaningType)
            : base(GetKey(cleaningType))
        {
            Browser = browser;
            CleaningType = cleaningType;
        }

        public BrowserEntity Browser { get; private set; }

        public BrowserCleaningType CleaningType { get; private set; }

        protected override CleaningResult Check()
        {
            return CleaningManager.CheckCleaningOption(Browser.BrowserType, CleaningType);
        }

        protected override CleaningResult DoClean()
        {
            return CleaningManager.CleanOption(Browser.BrowserType, CleaningType, true);
        }

        /// <summary>The language key: CleanX.</summary>
        private static string GetKey(BrowserCleaningType cleaningType)
        {
            // Concatenating an enum uses its name, so Title becomes Title_Clean followed by that
            // name.
            return "Clean" + cleaningType;
        }
    }
}
