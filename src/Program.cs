/*
 * Starts the WinForms application as a single instance. A named mutex in the Global namespace,
 * keyed by appGuid, is tried without waiting. If another process holds it, a warning in the
 * configured language is shown and Main returns; otherwise MainForm runs while the mutex stays
 * alive.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace OTProgramTool
{
    static class Program
    {

        /// <summary>
        /// Changing this value changes the mutex name, so instances using different values will not
        /// block each other.
        /// </summary>
        public static readonly string appGuid = "64fa5e80-2815-44a2-87b9-16bd1d1f9b10";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            using (Mutex mutex = new Mutex(false, "Global\\" + appGuid))
            {
                // WaitOne(0) returns at once; false means another process already owns the mutex.
                if(!mutex.WaitOne(0, false))
                {
                    try
                    {
                        // The culture is set so the StringRes warning uses the saved language; any
                        // failure is swallowed and the message shows in the default culture.
                        System.Globalization.CultureInfo myCurrentCultureInfo = new System.Globalization.CultureInfo(Properties.Settings.Default.Language);
                        Thread.CurrentThread.CurrentCulture = myCurrentCultureInfo;
                        Thread.CurrentThread.CurrentUICulture = myCurrentCultureInfo;
                    }
                    catch(Exception)    // ini 파일 하나 날아가도 정상적으로 멈추지 않고 돌아가게..
                    {

                    }
                    MessageBox.Show(StringRes.Msg_ProgramAlreadyRunning,
                        StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                GC.Collect();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Run blocks until MainForm closes, which keeps the mutex inside its using scope
                // for the application's lifetime.
                Application.Run(new MainForm());
            }
        }
    }
}
