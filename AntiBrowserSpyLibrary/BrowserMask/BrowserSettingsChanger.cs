using System;
using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;

namespace AntiBrowserSpyLibrary.BrowserMask
{
    /// <summary>
    /// Masks the user agent of each observed browser while it is closed, so that its next start uses
    /// the mask. A running browser is not touched.
    /// </summary>
    public class BrowserSettingsChanger
    {
        public event BrowserEventHandler BrowserAnonymized;

        /// <summary>Masks each browser found closed at the observer's first look and each one that closes later.</summary>
        public void RegisterEvents(BrowserObserver observer)
        {
            observer.BrowserIdleAtStart += Anonymize;
            observer.BrowserClosedDetected += Anonymize;
        }

        private void Anonymize(BrowserType browserType)
        {
            try
            {
                if (SettingManager.SetUserAgentSetting(browserType, true) && BrowserAnonymized != null)
                    BrowserAnonymized(browserType);
            }
            catch (Exception ex)
            {
                AbSettings.G.log(ex);
            }
        }
    }
}
