using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows;

using AbCommons;
using AbGui;
using AbSettings;
using AbSettings.Properties;
using GoogleRadar.Helper;
using GoogleRadar.View;
using Forms = System.Windows.Forms;

namespace GoogleRadar {
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application {
        #region static members

        public static DateTime StartupTime = DateTime.Now;

        public static App Instance { get; private set; }
        static Mutex s_mutex;
        private static string MUTEXNAME {
            get {
                return
#if DEBUG
                "Obrotia.GoogleRadarDEBUG";
#else
                "Obrotia.GoogleRadar";
#endif
            }
        }
        #endregion

        #region static construction
        /// <summary>
        /// static constructor
        /// </summary>
        static App() {
            try {
                foreach (System.Configuration.SettingsProperty prop in GoogleClean.Properties.Settings.Default.Properties) {
                    if (prop.PropertyType != typeof(string)) {
                        continue;
                    }
                    if (typeof(AbSettings.Properties.Settings).GetProperty(prop.Name) != null) {
                        var myProperty = typeof(AbSettings.Properties.Settings).GetProperty(prop.Name);
                        myProperty.SetValue(AbSettings.Properties.Settings.Default, prop.DefaultValue, null);
                    } else {
                        G.S_OtherSettings.Add(prop.Name, prop.DefaultValue as string);
                    }
                }
            } catch (NullReferenceException nr) {
                AbSettings.G.log("Something is WRONG. Do you have the project AbCore.AbSettings referenced in your project?");
                AbSettings.G.log(nr.Message);
                AbSettings.G.log(nr.StackTrace);
            }
        }
        #endregion

        #region Application
        private void Application_Startup(object sender, StartupEventArgs e) {
            Instance = this;

            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            this.Dispatcher.UnhandledException += Dispatcher_UnhandledException;
            Forms.Application.ThreadException += Application_ThreadException;
            G.log("Static initialization took: " + (int)(DateTime.Now - StartupTime).TotalMilliseconds + "ms");

            GoogleRadarSettings.LoadSettings();

            var args = e.Args;
            if (args.Length == 1) {
                if (args[0].Equals("CONFIG")) {
                    ConfigWindow configWindow = new ConfigWindow();
                    // Its close button only hides it (for the tray); here hiding it ends the program.
                    configWindow.IsVisibleChanged += (s, a) => { if (!configWindow.IsVisible) Shutdown(); };
                    configWindow.Show();
                    return;
                } else if (args[0].Equals("-uninstall")) {
                    try {
                        GoogleRadarSettings.StartAtLogon = false;
                        AntiBrowserSpyLibrary.Utils.AutostartHelper.SetStartupXP("GoogleRadar", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GoogleRadar.exe"), false, "", Microsoft.Win32.RegistryHive.CurrentUser);
                    } catch (Exception ex) {
                        G.log(ex);
                    }

                    ShutDownGoogleRadar();
                    // Like CONFIG: no tray, first check or single-instance mutex after Shutdown.
                    return;
                } else if (args[0].StartsWith("-install")) {
                    try {
                        if (args[0].Equals("-installWithAutostart")) {
                            GoogleRadarSettings.StartAtLogon = true;
                            AntiBrowserSpyLibrary.Utils.AutostartHelper.SetStartupXP("GoogleRadar", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GoogleRadar.exe"), true, "", Microsoft.Win32.RegistryHive.CurrentUser);
                        }
                        else
                            GoogleRadarSettings.StartAtLogon = false;
                    } catch (Exception ex) {
                        G.log(ex);
                    }

                    try {
                        GoogleRadarSettings.ShowTracesDeleted = true;
                    } catch (Exception ex) {
                        G.log(ex);
                    }
                    try {
                        GoogleRadarSettings.ShowTracesFound = true;
                    }
                    catch (Exception ex) {
                        G.log(ex);
                    }
                }
            }

            WpfSingleInstance.Make(MUTEXNAME, this);
            MainWindow window = new MainWindow();
            window.Show();
        }

        private void Application_Exit(object sender, ExitEventArgs e) {
            DisableUserAgentChanges();
            if (C.N != null)
                C.N.Dispose();
            ForceQuitNow();
        }

        private static void ShutDownGoogleRadar() {
            if (C.N != null)
                C.N.Dispose();
            Application.Current.Shutdown();
        }

        #endregion

        #region Other Functions

        private static void DisableUserAgentChanges() {
            try {
                AntiBrowserSpyLibrary.Manager.SettingManager.SetUserAgentSetting(AntiBrowserSpyLibrary.Utils.BrowserType.Chrome, false);
            } catch (Exception ex) {
                G.log(ex);
            }
            try {
                AntiBrowserSpyLibrary.Manager.SettingManager.SetUserAgentSetting(AntiBrowserSpyLibrary.Utils.BrowserType.Firefox, false);
            } catch (Exception ex) {
                G.log(ex);
            }
            try {
                AntiBrowserSpyLibrary.Manager.SettingManager.SetUserAgentSetting(AntiBrowserSpyLibrary.Utils.BrowserType.InternetExplorer, false);
            } catch (Exception ex) {
                G.log(ex);
            }
        }

        #endregion

        #region Events

        private void Dispatcher_UnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e) {
            e.Handled = true;
            System.Threading.Thread.Sleep(2000);
            C.ReportBug(e.Exception);
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e) {
            C.ReportBug(e.Exception);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e) {
            C.ReportBug((Exception)e.ExceptionObject);
        }

        #endregion

        #region kill / quit application

        internal static void ReleaseMyMutex() {
            try {
                if (s_mutex != null)
                    s_mutex.ReleaseMutex();
            } catch { }
        }

        private void ForceQuitNow() {
            ReleaseMyMutex();
            
            G.log("Exit");

            try {
                if (C.N != null) {
                    C.N.Visibility = Visibility.Collapsed;
                    C.N.Dispose();
                }
                ThreadPool.QueueUserWorkItem((state) => {
                    Thread.Sleep(500);
                    Process.GetCurrentProcess().Kill();
                });
            } catch { }
        }
        #endregion

    }
}
