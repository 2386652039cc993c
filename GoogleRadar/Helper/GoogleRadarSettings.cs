/*
 * Holds the application's static options. Three flags are saved as a three-line file under the
 * local application data folder, one '1' or '0' per line, in the order traces-found,
 * traces-deleted, start-at-logon. A browser-mask flag is read and written directly through
 * AbSettings.G.Sk instead. LoadSettings fills the three fields from the file and first creates the
 * file from the current values when it is absent. Each setter that changes a value logs it and
 * rewrites the whole file through SaveSettings. Both file routines share one lock and retry failed
 * attempts.
 */
using System;
using System.IO;

namespace GoogleRadar.Helper
{
    public class GoogleRadarSettings
    {
        /// <summary>
        /// Guards both file routines; LoadSettings calls SaveSettings while holding it, which works
        /// because a Monitor lock can be re-entered by the same thread.
        /// </summary>
        static readonly Object mSyncLock = new Object();

        static bool mStartAtLogon = false;
        public static bool StartAtLogon
        {
            get
            {
                if (!mStartAtLogonLoaded)
                {
                    mStartAtLogonLoaded = true;
                }
                return mStartAtLogon;
            }
            set
            {
                // An unchanged value returns early, so no log line or file write happens.
                if (mStartAtLogon == value) return;
                mStartAtLogon = value;
                AbSettings.G.log("Setting \"Start GoogleRadar automatically\" to: " + value);
                SaveSettings();
            }
        }

        static bool mShowTracesFound = true;
        public static bool ShowTracesFound
        {
            get
            {
                if (!mShowTracesFoundLoaded)
                {
                    mShowTracesFoundLoaded = true;
                }
                return mShowTracesFound;
            }
            set
            {
                if (mShowTracesFound == value) return;
                mShowTracesFound = value;
                AbSettings.G.log("Setting \"Show dialog when traces were found\" to: " + value);
                SaveSettings();
            }
        }

        static bool mShowTracesDeleted = true;
        public static bool ShowTracesDeleted
        {
            get
            {
                if (!mShowTracesDeletedLoaded)
                {
                    mShowTracesDeletedLoaded = true;
                }
                return mShowTracesDeleted;
            }
            set
            {
                if (mShowTracesDeleted == value) return;
                mShowTracesDeleted = value;
                AbSettings.G.log("Setting \"Show dialog when deletion finished\" to: " + value);
                SaveSettings();
            }
        }



        public static bool BrowserMaskEnabled
        {
            // Unlike the three flags above, this value is stored through AbSettings.G.Sk rather
            // than the settings file, and it has no backing field or change check.
            get { return AbSettings.G.Sk.GetValue("GoogleRadar.EnableBrowserMask", true); }
            set
            {
                AbSettings.G.Sk.SetEntry("GoogleRadar.EnableBrowserMask", value);
            }

        }
        
        static bool mStartAtLogonLoaded = false;
        static bool mShowTracesFoundLoaded = false;
        static bool mShowTracesDeletedLoaded = false;

        public static void LoadSettings()
        {
            int attempt = 0;
            const int maxAttempts = 3;
            // With attempt running from 0 through 3, the body is tried up to four times; a success
            // breaks out at once.
            while (attempt <= maxAttempts)
            {
                try
                {
                    lock(mSyncLock)
                    {
                        string directoryPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Obrotia\\GoogleClean\\");
                        string filePath = Path.Combine(directoryPath, "GoogleRadar.settings");

                        if (!Directory.Exists(directoryPath))
                            Directory.CreateDirectory(directoryPath);

                        // A missing file is first written from the current field values (the
                        // defaults on first run), so the read below normally has a file to open.
                        if (!File.Exists(filePath))
                            SaveSettings();

                        using (StreamReader sr = new StreamReader(filePath))
                        {
                            // Lines are read in the same order SaveSettings writes them. A file
                            // with fewer than three lines makes ReadLine return null, and the call
                            // then throws, sending control to the retry path.
                            mShowTracesFound = sr.ReadLine().Equals("1");
                            mShowTracesDeleted = sr.ReadLine().Equals("1");
                            mStartAtLogon = sr.ReadLine().Equals("1");
                            sr.Close();
                        }
                    }
                    break;
                }
                catch (Exception e)
                {
                    System.Threading.Thread.Sleep(400);
                    AbSettings.G.log(e);
                    // After the fourth failure, the file is rewritten from whatever values are in
                    // memory, replacing its unreadable content.
                    if (attempt == maxAttempts)
                        SaveSettings();
                }
                attempt++;
            }
        }

        private static void SaveSettings()
        {
            int attempt = 0;
            const int maxAttempt = 3;
            while (attempt <= maxAttempt)
            {
                try
                {
                    lock(mSyncLock)
                    {
                        string directoryPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Obrotia\\GoogleClean\\");
                        string filePath = Path.Combine(directoryPath, "GoogleRadar.settings");

                        if (!Directory.Exists(directoryPath))
                            Directory.CreateDirectory(directoryPath);

                        // Passing false truncates any existing file, so each save replaces all
                        // three lines.
                        using (StreamWriter sw = new StreamWriter(filePath, false))
                        {
                            // Values come through the public getters, which return the backing
                            // fields.
                            sw.WriteLine(ShowTracesFound ? '1' : '0');
                            sw.WriteLine(ShowTracesDeleted ? '1' : '0');
                            sw.WriteLine(StartAtLogon ? '1' : '0');
                            sw.Close();
                        }
                    }
                    break;
                }
                catch (Exception e)
                {
                    // A failure waits 500 ms and retries, up to four attempts; if all of them
                    // fail, nothing happens beyond the log entries.
                    System.Threading.Thread.Sleep(500);
                    AbSettings.G.log(e);
                }
                attempt++;
            }
        }
    }
}
