using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using System.Xml.Linq;

using AbCommons.Internet;
using AbGui;
using AbSettings;
using AntiBrowserSpyLibrary.Browser;
using GoogleClean.View.ProcessWatcher;
using Forms = System.Windows.Forms;

namespace GoogleClean
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        #region static members

        public delegate void ShowMainWindowDelegate();

        /// <summary>A parameterless call for Dispatcher.BeginInvoke.</summary>
        public delegate void Invoker();

        public static DateTime StartupTime = DateTime.Now;

        private static string MUTEXNAME
        {
            get
            {
                return
#if DEBUG
                "Obrotia.GoogleCleanDEBUG";
#else
                "Obrotia.GoogleClean";
#endif
            }
        }

        #endregion

        #region static construction

        /// <summary>
        /// Runs before Startup. Copies every string default from the GoogleClean settings into the
        /// same-named AbSettings property, or into G.S_OtherSettings when no such property exists
        /// (ApiUrl, read by the API call, goes there).
        /// </summary>
        static App()
        {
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

        #endregion

        #region Application

        /// <summary>
        /// The browser watcher comes first: its window asks to close or ignore running browsers,
        /// and the main window opens once no browser is in the way (ShowMainWindow).
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Handlers go in first so failures later in startup are still reported.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            this.Dispatcher.UnhandledException += Dispatcher_UnhandledException;
            Forms.Application.ThreadException += Application_ThreadException;

            G.log("Static initialization took: " + (int)(DateTime.Now - StartupTime).TotalMilliseconds + "ms");
            WpfSingleInstance.Make(MUTEXNAME, this);

            ProcessWatcherViewModel.ShowMainWindow += ShowMainWindow;
            // Only built here: its view model listens to the timer and shows the window when a
            // browser runs.
            new ProcessWatcherWindow();
            ProcessTimer.Instance.Start();

            if (G.AutomaticUpdatesEnabled)
            {
                CheckForUpdates(true);
            }
        }

        /// <summary>
        /// Opens the main window, or brings the open one to the front. Called from the watcher,
        /// possibly off the UI thread.
        /// </summary>
        private void ShowMainWindow()
        {
            Dispatcher.Invoke(new Invoker(() =>
            {
                if (View.MainWindow.Instance == null)
                {
                    var window = new View.MainWindow();
                    MainWindow = window;
                    window.Show();
                    G.log("Main window shown.");
                }
                else
                {
                    View.MainWindow.Instance.Show();
                    if (View.MainWindow.Instance.WindowState == WindowState.Minimized)
                        View.MainWindow.Instance.WindowState = WindowState.Normal;
                    View.MainWindow.Instance.Activate();
                }
            }));
        }

        private void Application_Exit(object sender, ExitEventArgs e)
        {
            try
            {
                ProcessTimer.Instance.Stop();
            }
            catch (Exception ex)
            {
                G.log(ex);
            }
            ForceQuitNow();
        }

        #endregion

        #region Updates

        /// <summary>
        /// Asks the maker's API (the setting ApiUrl) on a pool thread whether a newer version
        /// exists. Silent checks (at start) show only a found update; a check from the settings
        /// tab also tells when the server can't be reached or nothing was found. A found update is
        /// offered: yes opens its download and closes the program.
        /// </summary>
        public static void CheckForUpdates(bool silent)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                var apiCall = new GoogleCleanApiCall();
                bool reached = apiCall.Call("CheckForUpdates");
                XElement update = apiCall.Commands.FirstOrDefault(command => command.Name == "UpdateAvailableAt");
                G.log("Update check: " + (!reached ? "server not reachable" : update == null ? "no update" : "update at " + update.Value));
                if (silent && update == null) return;

                Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Invoker(() =>
                {
                    if (!reached)
                    {
                        MessageBox.Show(string.Format(C.L.UpdateUrlNotReachable, apiCall.ApiUrl), C.L.Error, MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                    else if (update == null)
                    {
                        MessageBox.Show(C.L.UpdateBalloon_NoUpdateFound, C.L.SettingsView_CheckForUpdates, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    else if (MessageBox.Show(C.L.UpdateNowMessage, C.L.UpdateAvailable, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        try
                        {
                            InternetTools.OpenURL(update.Value);
                        }
                        catch (Exception ex)
                        {
                            G.log(ex);
                        }
                        Current.Shutdown();
                    }
                }));
            });
        }

        #endregion

        #region Events

        private void Dispatcher_UnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking the exception handled keeps the application running; the report is sent 2 s
            // later.
            e.Handled = true;
            Thread.Sleep(2000);
            AbBugReporter.C.ReportBug(e.Exception);
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            AbBugReporter.C.ReportBug(e.Exception);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            AbBugReporter.C.ReportBug((Exception)e.ExceptionObject);
        }

        #endregion

        #region kill / quit application

        /// <summary>
        /// Kills the process 500 ms after exit from a pool thread, so no remaining thread (timers,
        /// browser overlays) can keep it alive.
        /// </summary>
        private void ForceQuitNow()
        {
            G.log("Exit");

            try
            {
                if (AbBugReporter.C.N != null)
                {
                    AbBugReporter.C.N.Visibility = Visibility.Collapsed;
                    AbBugReporter.C.N.Dispose();
                }
                ThreadPool.QueueUserWorkItem(state =>
                {
                    Thread.Sleep(500);
                    Process.GetCurrentProcess().Kill();
                });
            }
            catch { }
        }

        #endregion
    }
}
