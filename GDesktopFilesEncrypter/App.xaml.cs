/*
 * Sets the application up before and during WPF startup, then opens the work window. The static
 * constructor copies string setting defaults from GoogleClean.Properties.Settings into AbSettings
 * before any instance code runs. Application_Startup attaches three exception handlers, reads the
 * command line into EncryptionHelper, and only then creates MainWindow, whose view model reads
 * those values at once. Each of the three handlers passes its exception to
 * AbBugReporter.C.ReportBug, and Application_Exit ends in ForceQuitNow, which kills the process
 * shortly after.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using AbGui;
using AbSettings;
using GDesktopFilesEncrypter.Helper;
using GDesktopFilesEncrypter.View;

namespace GDesktopFilesEncrypter
{
    public partial class App : Application
    {
        public static DateTime startupTime;
        /// <summary>
        /// Runs once, before the first use of App. Each string-typed setting whose name matches a
        /// public property of AbSettings.Properties.Settings has its default value written into
        /// that property; an unmatched one is added under its name to G.S_OtherSettings. Only
        /// NullReferenceException is caught and logged; any other exception leaves the static
        /// constructor as a TypeInitializationException.
        /// </summary>
        static App()
        {
            startupTime = DateTime.Now;
            try
            {
                foreach (System.Configuration.SettingsProperty setting in GoogleClean.Properties.Settings.Default.Properties)
                {
                    if (setting.PropertyType != typeof(string)) continue;
                    var property = typeof(AbSettings.Properties.Settings).GetProperty(setting.Name);
                    if (property != null)
                    {
                        property.SetValue(AbSettings.Properties.Settings.Default, setting.DefaultValue, null);
                    }
                    else
                    {
                        G.S_OtherSettings.Add(setting.Name, setting.DefaultValue as string);
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                G.log("Something is WRONG. Do you have the project AbCore.AbSettings referenced in your project?");
                G.log(ex.Message);
                G.log(ex.StackTrace);
            }
        }

        public static App Instance { get; private set; }

        /// <summary>
        /// The exception handlers are attached before anything else, so they are in place for the
        /// rest of startup. Exactly two arguments are accepted: a mode equal to "encrypt" or
        /// "decrypt" (case-sensitive) and a path. For example, "decrypt folder" sets Encrypt to
        /// false and Path to "folder". One argument, three arguments or "Encrypt folder" shut the
        /// application down without showing a window.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Instance = this;

            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            this.Dispatcher.UnhandledException += Dispatcher_UnhandledException;
            System.Windows.Forms.Application.ThreadException += Application_ThreadException;

            G.log("Static initialization took: " + (int)(DateTime.Now - startupTime).TotalMilliseconds + "ms");
            WpfSingleInstance.Make(MUTEXNAME, this);

            string[] args = e.Args;

            if (args.Length != 2)
            {
                Current.Shutdown();
                return;
            }
            if (args[0].Equals("encrypt"))
            {
                EncryptionHelper.Encrypt = true;
            }
            else if (args[0].Equals("decrypt"))
            {
                EncryptionHelper.Encrypt = false;
            }
            else
            {
                Current.Shutdown();
                return;
            }

            EncryptionHelper.Path = args[1];

            // Encrypt and Path must be set before this, because the window's view model reads
            // Encrypt for its titles and starts processing from its constructor.
            var window = new MainWindow();
            window.Show();
        }

        /// <summary>
        /// Marks the exception as handled so the dispatcher keeps running, then waits two seconds
        /// before reporting it.
        /// </summary>
        private void Dispatcher_UnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            e.Handled = true;
            Thread.Sleep(2000);
            AbBugReporter.C.ReportBug(e.Exception);
        }

        void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            AbBugReporter.C.ReportBug(e.Exception);
        }

        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            AbBugReporter.C.ReportBug((Exception)e.ExceptionObject);
        }


        private static string MUTEXNAME { get { return @"Obrotia.GDesktopFilesEncrypter"; } }

        static System.Threading.Mutex s_mutex = null;
        /// <summary>
        /// Does nothing while s_mutex is null, and any exception from ReleaseMutex is ignored.
        /// </summary>
        internal static void ReleaseMyMutex()
        {
            try
            {
                if (s_mutex != null)
                    s_mutex.ReleaseMutex();
            }
            catch (Exception)
            {
            }
        }

        private void Application_Exit(object sender, ExitEventArgs e)
        {
            ForceQuitNow();
        }

        #region closing application

        /// <summary>
        /// Releases the mutex, hides and disposes AbBugReporter.C.N when it is set, then queues a
        /// thread-pool item that kills the current process 500 ms later, so the process ends even
        /// if other threads are still running. A failure in any of these steps is swallowed.
        /// </summary>
        private void ForceQuitNow()
        {
            ReleaseMyMutex();

            G.log("Exit");
            try
            {
                if (AbBugReporter.C.N != null)
                {
                    AbBugReporter.C.N.Visibility = Visibility.Collapsed;
                    AbBugReporter.C.N.Dispose();
                }
                ThreadPool.QueueUserWorkItem(delegate
                {
                    Thread.Sleep(500);
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                });
            }
            catch { }

        }
        #endregion

    }
}
