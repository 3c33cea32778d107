/*
 * Starts the WinForms application: it sets up rendering and cross-thread checks, shows any
 * exception saved from an earlier run, and hooks a handler for unhandled exceptions. It then runs
 * the form from MainApp.Run and disposes MainApp when that message loop ends.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace RCForb
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Process thisProc = Process.GetCurrentProcess();
            if (Process.GetProcessesByName(thisProc.ProcessName).Length > 1)
            {
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Any control touched from a thread other than the one that created it then throws
            // InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = true;

            if (ExceptionDialog.PreviousExceptionExists)
                ExceptionDialog.ShowPreviousExceptionDialog();

            // Handle the unhandled exception.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledHandler);

            using (MainApp app = new MainApp())
            {
                // Start Application
                Application.Run(app.Run());
            }

            // Collect before finishing.
            GC.Collect();
        }

        private static void UnhandledHandler(object sender, UnhandledExceptionEventArgs e)
        {
            // Remove the handler.
            AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(UnhandledHandler);

            // Only the first unhandled exception reaches this dialog, since the handler was
            // detached just above.
            ExceptionDialog.ShowError((Exception)e.ExceptionObject);
        }
    }
}
