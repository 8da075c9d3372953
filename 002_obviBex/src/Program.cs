/*
 * Starts the application: sets up Windows Forms error handling and logging, loads the preferences
 * and switches the UI culture to the chosen language, then allows one running instance through a
 * named mutex. The instance that owns the mutex shows the optional splash screen, builds Main with
 * the preferences and runs its message loop; an exception escaping this, or an unhandled UI-thread
 * exception, is logged and shown by ShowError.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using log4net;
using obviBex.Resources.MultiLanguage;

namespace obviBex
{
    /// <summary>
    /// Entry point of the application.
    /// </summary>
    static class Program
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// One instance at a time; the preferences decide the splash screen and the language the
        /// main window starts with.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // CatchException routes exceptions on the UI thread to Application_ThreadException
            // instead of ending the process.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            // Configured before the preferences load, so the log settings they apply act on a
            // configured log4net.
            log4net.Config.XmlConfigurator.Configure();
            Preferences preferences = Preferences.loadPreferences();
            preferences.applyLogSettings();
            // Messages shown before the main window already use the chosen language.
            if (preferences.LanguageIndex >= 0 && preferences.LanguageIndex < obviBex.Main.LangStrings.Length)
            {
                try
                {
                    // An unknown culture name is only logged, and the default UI culture stays.
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(obviBex.Main.LangStrings[preferences.LanguageIndex]);
                }
                catch (Exception ex)
                {
                    log.Debug("Program: " + ex.Message);
                }
            }

            bool createdNew;
            using (Mutex mutex = new Mutex(true, "obviBex_AllInOne_OneInstance", out createdNew))
            {
                // createdNew is false when another process already holds the mutex; this one shows
                // a message and quits before any splash screen.
                if (!createdNew)
                {
                    MessageBox.Show(LanguageStrings.Program_OneInstance, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                try
                {
                    if (preferences.SplashScreen)
                    {
                        using (SplashScreen splash = new SplashScreen(false))
                        {
                            splash.ShowDialog();
                        }
                    }
                    obviBex.Main main = new obviBex.Main(preferences);
                    // Main configures log4net again from the .config file.
                    preferences.applyLogSettings();
                    Application.Run(main);
                }
                catch (Exception ex)
                {
                    ShowError(ex);
                }
                finally
                {
                    // Owned since creation with createdNew true, so releasing it here lets a new
                    // instance start.
                    mutex.ReleaseMutex();
                }
            }
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ShowError(e.Exception);
        }

        /// <summary>
        /// The full exception goes to the log; the user sees only its message.
        /// </summary>
        private static void ShowError(Exception ex)
        {
            log.Error("Unhandled exception", ex);
            MessageBox.Show(LanguageStrings.Program_ErrorContactAdmin + Environment.NewLine + ex.Message, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
