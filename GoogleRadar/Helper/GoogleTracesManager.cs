/*
 * Checks whether Google products and two browsers hold traces, and cleans them. PerformCheck
 * queues six thread-pool work items that call the two CheckGoogleFeature overloads, and each
 * records any (type, action) pair needing cleaning in one of two static lists under mListLock.
 * PerformCheck then waits for all six to finish. CheckGoogleTracesExist wraps PerformCheck with a
 * guard against overlapping runs and raises CheckFinishedEvent when no clean is pending. CleanData
 * marks a clean as pending, cleans copies of the lists on a pool thread and removes the pairs that
 * succeeded, and a later check raises CleanFinishedEvent once the lists are empty or 60 seconds
 * have passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using AntiBrowserSpyLibrary.Manager;
using AntiBrowserSpyLibrary.Utils;

using AbSettings;

namespace GoogleRadar.Helper
{
    /// <summary>
    /// Manages and checks for traces of google-products
    /// </summary>
    class GoogleTracesManager
    {
        #region Variables
        /// <summary>
        /// Product pairs found needing cleaning. The list is static, so every instance shares it.
        /// Tuple compares by value, so the Contains test in CheckGoogleFeature keeps each pair in
        /// it at most once.
        /// </summary>
        private static readonly List<Tuple<GoogleType, Actions>> mCheckActionStatusList = new List<Tuple<GoogleType, Actions>>();
        /// <summary>
        /// Browser pairs found needing cleaning, shared and kept free of duplicates in the same way
        /// as the product list.
        /// </summary>
        private static readonly List<Tuple<BrowserType, BrowserCleaningType>> mCheckBrowserStatusList = new List<Tuple<BrowserType, BrowserCleaningType>>();
        /// <summary>Guards both lists, which the checks' and the clean's pool threads share.</summary>
        private static readonly object mListLock = new object();

        /// <summary>
        /// The finished event delegate
        /// </summary>
        public delegate void CheckFinishedDelegate(bool cleanNeeded);
        /// <summary>
        /// The finished event
        /// </summary>
        public event CheckFinishedDelegate CheckFinishedEvent;
        /// <summary>
        /// Indicates whether the clean process has finished
        /// </summary>
        public event CheckFinishedDelegate CleanFinishedEvent;

        /// <summary>
        /// Set while CheckGoogleTracesExist runs so that an overlapping call returns at once; it is
        /// read and written only under mCheckingLock.
        /// </summary>
        private static bool mCheckingForTraces = false;
        /// <summary>
        /// False until the first PerformCheck has finished, so only that first call pays the
        /// 2-second pause at its end.
        /// </summary>
        private static bool mCheckPerformedOnceOrMore = false;
        /// <summary>
        /// Set by CleanData and cleared only by CheckIfCleanIsSuccessful; while it is set,
        /// CheckGoogleTracesExist does not raise CheckFinishedEvent.
        /// </summary>
        private static bool mDeletingInProgress = false;
        /// <summary>
        /// Time CleanData began, measured against the 60-second limit in CheckIfCleanIsSuccessful.
        /// </summary>
        private DateTime mCleanStartTime;

        /// <summary>
        /// mSyncLock covers the read of the result counts, mCleanLock makes CleanData calls on one
        /// instance run one at a time, and mCheckingLock covers mCheckingForTraces.
        /// </summary>
        private readonly object mSyncLock = new object();
        private readonly object mCleanLock = new object();
        private readonly object mCheckingLock = new object();
        #endregion


        /// <summary>
        /// Initializes the <see cref="GoogleTracesManager"/> class
        /// </summary>
        public GoogleTracesManager() { }


        #region GoogleProducts Check
        /// <summary>
        /// Performs the check whether traces exist
        /// </summary>
        public void PerformCheck()
        {
            // The result lists are static, so every instance shares them; clearing here drops
            // anything an earlier check or unfinished clean left behind.
            lock (mListLock)
            {
                mCheckActionStatusList.Clear();
                mCheckBrowserStatusList.Clear();
            }
            // Each work item runs on the thread pool; the check waits below until all six are done.
            var checksRunning = new CountdownEvent(6);
            // The count of 6 given to the CountdownEvent must match the number of work items
            // queued here. With fewer items, Wait blocks forever; with more, the extra Signal
            // throws.
            ThreadPool.QueueUserWorkItem((_) =>
            {
                try
                {
                    CheckGoogleFeature(GoogleType.GoogleApps, Actions.DatabaseEntries);
                    CheckGoogleFeature(GoogleType.GoogleApps, Actions.RegistryEntries);
                }
                catch (Exception ex)
                {
                    G.log("Error while checking for state");
                    G.log(ex);
                }
                finally
                {
                    // Signalling in finally means a check that throws still counts down; otherwise
                    // Wait below would never return.
                    checksRunning.Signal();
                }
            });
            // async browser check
            ThreadPool.QueueUserWorkItem((_) =>
            {
                try
                {
                    // The two Chrome checks share one work item, so they run one after the other.
                    CheckGoogleFeature(BrowserType.Chrome, BrowserCleaningType.WebSearch);
                    CheckGoogleFeature(BrowserType.Chrome, BrowserCleaningType.SearchSuggestions);
                }
                catch (Exception ex)
                {
                    G.log("Error while checking for state");
                    G.log(ex);
                }
                finally
                {
                    checksRunning.Signal();
                }
            });
            ThreadPool.QueueUserWorkItem((_) =>
            {
                try
                {
                    CheckGoogleFeature(BrowserType.FireFox, BrowserCleaningType.CompletionHistory);
                }
                catch (Exception ex)
                {
                    G.log("Error while checking for state");
                    G.log(ex);
                }
                finally
                {
                    checksRunning.Signal();
                }
            });
            ThreadPool.QueueUserWorkItem((_) =>
            {
                try
                {
                    CheckGoogleFeature(BrowserType.FireFox, BrowserCleaningType.RecentlyVisitedUrls);
                    CheckGoogleFeature(BrowserType.FireFox, BrowserCleaningType.DownloadHistory);
                }
                catch (Exception ex)
                {
                    G.log("Error while checking for state");
                    G.log(ex);
                }
                finally
                {
                    checksRunning.Signal();
                }
            });
            ThreadPool.QueueUserWorkItem((_) =>
            {
                try
                {
                    CheckGoogleFeature(BrowserType.FireFox, BrowserCleaningType.AddressBarHistory);
                }
                catch (Exception ex)
                {
                    G.log("Error while checking for state");
                    G.log(ex);
                }
                finally
                {
                    checksRunning.Signal();
                }
            });
            // search history check
            ThreadPool.QueueUserWorkItem((_) =>
            {
                try
                {
                    CheckGoogleFeature(GoogleType.SearchHistory, Actions.SearchHistory);
                }
                catch (Exception ex)
                {
                    G.log("Error while checking for state");
                    G.log(ex);
                }
                finally
                {
                    checksRunning.Signal();
                }
            });
            // waiting for checks to exit
            checksRunning.Wait();
            // Disposed only after Wait has returned, when all six items have signalled and none
            // can touch it again.
            checksRunning.Dispose();
            // check if something to clean has been found
            CheckIfCleanIsSuccessful();
            // On the first call, the check sleeps 2 seconds and then sets the flag. Every later
            // call returns here right after CheckIfCleanIsSuccessful.
            if (mCheckPerformedOnceOrMore)
                return;
            Thread.Sleep(2000);
            mCheckPerformedOnceOrMore = true;
        }
        #endregion
        #region Checking If Cleaning Is Successful
        /// <summary>
        /// Runs after every check and does nothing unless a clean is pending. Suppose a clean began
        /// 30 seconds ago and a browser pair is still listed: the method returns and the clean
        /// stays pending. At 65 seconds, it ends the clean even though the pair is still listed. If
        /// both lists are empty, it ends the clean at once. Ending raises
        /// CleanFinishedEvent(false).
        /// </summary>
        private void CheckIfCleanIsSuccessful()
        {
            if (!mDeletingInProgress)
                return;
            var diff = DateTime.Now - mCleanStartTime;
            if (mCheckActionStatusList.Count > 0 && diff.TotalSeconds <= 60) return;
            if (mCheckBrowserStatusList.Count > 0 && diff.TotalSeconds <= 60) return;
            // Clearing the flag lets CheckGoogleTracesExist raise CheckFinishedEvent again from
            // the next check onward.
            mDeletingInProgress = false;
            // process is finished
            if (CleanFinishedEvent != null)
                CleanFinishedEvent(false);
        }
        #endregion
        #region GoogleTraces Check
        /// <summary>
        /// Checks whether google traces exist
        /// </summary>
        public void CheckGoogleTracesExist()
        {
            // Testing and setting the flag inside one lock stops two concurrent callers from both
            // getting past it.
            lock (mCheckingLock)
            {
                if(mCheckingForTraces)
                    return;
                mCheckingForTraces = true;
            }
            
            G.log("CheckForTraces");

            // run the check
            PerformCheck();
            // get whether something has been found
            var traceFound = false;
            // The check's pool threads have all ended with PerformCheck, so the count read here is
            // the whole result of this check.
            lock (mSyncLock)
            {
                // True when either list holds at least one pair.
                traceFound = mCheckActionStatusList.Count > 0 || mCheckBrowserStatusList.Count > 0;
            }
            // callback
            if (CheckFinishedEvent != null && !mDeletingInProgress)
                CheckFinishedEvent(traceFound);

            // Cleared only after the event, so a handler that calls CheckGoogleTracesExist from
            // inside it returns at once.
            lock(mCheckingLock)
                mCheckingForTraces = false;
        }
        /// <summary>
        /// Checks a specific Google action
        /// </summary>
        /// <param name="googleType">Type of the google.</param>
        /// <param name="action">The action.</param>
        private static void CheckGoogleFeature(GoogleType googleType, Actions action)
        {
            G.log("Starting check action " + action);
            // A product that is not installed is skipped without checking its cleaning option.
            var installed = InstallManager.IsGoogleProductInstalled(googleType);
            if (!installed)
                return;
            G.log("Is installed: " + googleType);
            var result = CleaningManager.CheckCleaningOption(googleType, action);
            // Only a CleaningNeeded result is recorded; any other result leaves the lists
            // unchanged.
            if (result == CleaningResult.CleaningNeeded)
            {
                var tuple = new Tuple<GoogleType, Actions>(googleType, action);
                lock (mListLock)
                {
                    // The lists are cleared at the start of each check, so this test normally sees
                    // each pair at most once per check.
                    if (!mCheckActionStatusList.Contains(tuple))
                    {
                        G.log("Found traces for " + googleType + " " + action);
                        mCheckActionStatusList.Add(tuple);
                    }
                }
            }
        }
        /// <summary>
        /// Checks a specific Browser feature
        /// </summary>
        /// <param name="browserType">Type of the browser.</param>
        /// <param name="cleaningType">The cleaning type.</param>
        private static void CheckGoogleFeature(BrowserType browserType, BrowserCleaningType cleaningType)
        {
            G.log("Starting check action " + cleaningType);
            // The browser check only goes on when IsBrowserActive returns false.
            var notActive = !InstallManager.IsBrowserActive(browserType);
            // When the browser is active, the pair is skipped without any check, so traces of a
            // running browser are not recorded.
            if (!notActive)
                return;
            G.log("Is installed and not active: " + browserType);
            var result = CleaningManager.CheckCleaningOption(browserType, cleaningType);
            // As with products, only a CleaningNeeded result adds the pair.
            if (result == CleaningResult.CleaningNeeded)
            {
                var tuple = new Tuple<BrowserType, BrowserCleaningType>(browserType, cleaningType);
                lock (mListLock)
                {
                    if (!mCheckBrowserStatusList.Contains(tuple))
                    {
                        G.log("Found traces for " + browserType + " " + cleaningType);
                        mCheckBrowserStatusList.Add(tuple);
                    }
                }
            }
        }
        #endregion

        #region Cleaning
        /// <summary>
        /// Cleans the google-product traces.
        /// </summary>
        public void CleanData()
        {
            lock (mCleanLock)
            {
                // Set before the work item is queued, so the next check treats the clean as
                // pending.
                mDeletingInProgress = true;
                mCleanStartTime = DateTime.Now;
                // These lists are filled only by the work item below and read by it to remove
                // successes from the shared lists.
                var finishedBrowserList = new List<Tuple<BrowserType, BrowserCleaningType>>();
                var finishedGoogleList = new List<Tuple<GoogleType, Actions>>();
                try
                {
                    // The clean runs on copies of the shared static lists, so a check started
                    // meanwhile may clear and refill them without disturbing these loops.
                    ThreadPool.QueueUserWorkItem((_) =>
                    {
                        // Any exception in the work item is caught below, so pairs removed before
                        // it was thrown stay removed.
                        try
                        {
                            List<Tuple<BrowserType, BrowserCleaningType>> browsers;
                            List<Tuple<GoogleType, Actions>> googles;
                            lock (mListLock)
                            {
                                browsers = mCheckBrowserStatusList.ToList();
                                googles = mCheckActionStatusList.ToList();
                            }
                            foreach (var browser in browsers)
                            {
                                // A pair whose clean does not return Success is left out of the
                                // finished list and so stays in the shared list.
                                var result = CleaningManager.CleanOption(browser.Item1, browser.Item2, true);
                                if (result == CleaningResult.Success)
                                    finishedBrowserList.Add(browser);
                                else
                                {
                                    G.log("Could not delete traces for " + browser.Item1 + " " + browser.Item2);
                                }
                            }

                            foreach (var google in googles)
                            {
                                var result = CleaningManager.CleanOption(google.Item1, google.Item2, true);
                                if (result == CleaningResult.Success)
                                    finishedGoogleList.Add(google);
                                else
                                {
                                    G.log("Could not delete traces for " + google.Item1 + " " + google.Item2);
                                }
                            }

                            // Only successful pairs are removed. Tuple equality is by value, so
                            // Remove matches an equal pair even if a check has meanwhile cleared
                            // the list and added a new instance.
                            lock (mListLock)
                            {
                                foreach (var browser in finishedBrowserList)
                                {
                                    mCheckBrowserStatusList.Remove(browser);
                                }
                                foreach (var google in finishedGoogleList)
                                {
                                    mCheckActionStatusList.Remove(google);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            G.log(ex);
                        }
                    });
                    // CleanData does not wait for the work item to finish. This fixed 4-second
                    // pause holds the caller and mCleanLock, and the clean may still be running
                    // when it ends.
                    Thread.Sleep(4000);
                }
                catch (Exception ex)
                {
                    // Catches only exceptions from queuing or sleeping; exceptions inside the work
                    // item are caught there.
                    G.log(ex);
                }
            }
        }
        #endregion
    }
}
