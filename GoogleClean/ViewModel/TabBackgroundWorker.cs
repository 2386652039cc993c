using System;
using System.Linq;
using System.Threading;
using AbSettings;
using AntiBrowserSpyLibrary.Entities;
using AntiBrowserSpyLibrary.Utils;

namespace GoogleClean.ViewModel
{
    /// <summary>
    /// The optimize-all of the Google product tabs (Toolbar, Desktop, Earth, Picasa, Updater) and
    /// of the start tab's quick clean-up. The entity's settings and cleanings raise their own
    /// busy flags, which the tabs' overlays follow.
    /// </summary>
    public static class TabBackgroundWorker
    {
        /// <summary>Optimizes the product on a pool thread; a missing product does nothing.</summary>
        public static void DoBackgroundWork(GoogleEntity googleEntity)
        {
            if (googleEntity == null) return;
            ThreadPool.QueueUserWorkItem(delegate { Work(googleEntity); });
        }

        /// <summary>
        /// Sets every setting to its preferred value, then cleans each cleaning that found traces
        /// through its own clean (its busy flag rises and falls, its result is kept), and counts
        /// again. Failures are logged.
        /// </summary>
        public static void Work(GoogleEntity googleEntity)
        {
            try
            {
                googleEntity.SetSettingsToPreferred();
                foreach (var cleaning in googleEntity.Cleanings.ToList())
                {
                    if (cleaning.CleanNeeded != CleaningResult.CleaningNeeded) continue;
                    cleaning.Clean();
                }
                googleEntity.RefreshCleaningsAndCount();
            }
            catch (Exception ex)
            {
                G.log(ex);
            }
        }
    }
}
