/*
 * Starts the Windows Forms app: it copies old settings, installs a forms synchronization context,
 * shows a splash on its own thread, checks registration, hooks unhandled UI-thread exceptions and
 * then runs the main form. The splash thread sets SplashReady once the splash is painted, and Main
 * blocks on it for at most SPLASH_DURATION. The splash stays up until that duration passes or
 * SplashShowing becomes false.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Reflection;

namespace ZensaZa.App
{
    static class Program
    {
        /// <summary>
        /// Milliseconds; bounds both Main's wait for the splash to appear and how long the splash
        /// loop runs.
        /// </summary>
        private const int SPLASH_DURATION = 6000;
        /// <summary>
        /// Read by the splash loop on every pass; the splash thread sets it back to false once the
        /// splash is closed.
        /// </summary>
        internal static bool SplashShowing { get; set; }
        private static readonly ManualResetEvent SplashReady = new ManualResetEvent(false);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Helper.CopyOldSettings();
            // Mono's forms post BackgroundWorker events to the thread that made the first forms
            // synchronization context; made here, before the splash thread, that is this one.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            StartShowSplash();
            FeaturesControl.VerifyRegistration();

            Application.ThreadException += Application_ThreadException;

            var mainForm = new MainForm();
            // Application.Run is skipped when the form was disposed during construction, so Main
            // returns and the app exits.
            if (!mainForm.IsDisposed) Application.Run(mainForm);
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Logs the full exception to the Windows Application event log, with the assembly's
            // full name as the source, then shows a generic error box instead of letting the
            // exception end the app.
            var eventLog = new EventLog("Application") { Source = Assembly.GetExecutingAssembly().ToString() };
            eventLog.WriteEntry(e.Exception.ToString(), EventLogEntryType.Error);
            MessageBox.Show(ZensaZa.App.Properties.Resources.msg_UnexpectedError, ZensaZa.App.Properties.Resources.msg_ZensaZaError, MessageBoxButtons.OK,
                MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }

        internal static char[] chars = { 'Q', 'U', '7', '4', 'X', 'F', 'K', 'V', 'R', '1', 'I', '3', 'T', '9', 'C', 'M', 'Z', 'N', '8', 'G', '5', 'J', 'Y', 'H', 'P', '0', 'O', 'B', 'D', 'E', '2', 'S', 'W', 'A', '6', 'L' };

        private static void StartShowSplash()
        {
            SplashShowing = true;
            new Thread(ShowSplash) { Name = "Splash"}.Start();
            // Mono's font code is not thread-safe: the main thread goes on once the splash is up.
            SplashReady.WaitOne(SPLASH_DURATION);
        }
        private static void ShowSplash()
        {
            var splash = new Splash();
            var point = Properties.Settings.Default.MainFormLocation;
            var size = Properties.Settings.Default.MainFormSize;
            // With no saved size, the splash is centred on screen. Otherwise it is centred over
            // the last main form bounds: location (100,50), size 800x600 and a 400x300 splash give
            // Left 300 and Top 200.
            if (size.Height <= 0 || size.Width <= 0)
                splash.StartPosition = FormStartPosition.CenterScreen;
            else
            {
                splash.StartPosition = FormStartPosition.Manual;
                splash.Left = point.X + (size.Width - splash.Width)/2;
                splash.Top = point.Y + (size.Height - splash.Height)/2;
            }
            splash.Show();
            splash.TopMost = true;
            // Pumps messages so the splash paints before Main is released.
            Application.DoEvents();
            SplashReady.Set();
            var waitDate = DateTime.Now.AddMilliseconds(SPLASH_DURATION);
            // Keeps this thread pumping messages until the deadline passes or SplashShowing is
            // cleared.
            while (waitDate >= DateTime.Now && SplashShowing)
            {
                Application.DoEvents();
            }
            splash.Close();
            Application.DoEvents();
            SplashShowing = false;
        }
    }
}
