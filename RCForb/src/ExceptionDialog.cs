using System;
using System.IO;
using RCForb.Dialogs;

namespace RCForb
{
    /// <summary>
    /// Shows an error. The report is also kept in the user folder, so that the next start can show
    /// it once more before removing it.
    /// </summary>
    public class ExceptionDialog : WebBrowserDialog
    {
        private static string ReportFile
        {
            get { return Path.Combine(Utils.GetUserDataPath(), "exception.txt"); }
        }

        public ExceptionDialog(string title, string report)
            : base(title, report)
        {
        }

        public static bool PreviousExceptionExists
        {
            get { return File.Exists(ReportFile); }
        }

        public static void ShowError(Exception ex)
        {
            string report = DateTime.Now.ToString() + " RCForb " + Utils.GetVersionNumber() + Environment.NewLine + ex.ToString();
            try
            {
                File.WriteAllText(ReportFile, report);
            }
            catch (Exception) { }

            using (ExceptionDialog dialog = new ExceptionDialog("Unexpected Error", report))
                dialog.ShowDialog();
        }

        /// <summary>
        /// The report is removed before it is shown, so it is shown only once.
        /// </summary>
        public static void ShowPreviousExceptionDialog()
        {
            string report = File.ReadAllText(ReportFile);
            File.Delete(ReportFile);

            using (ExceptionDialog dialog = new ExceptionDialog("Error From The Last Run", report))
                dialog.ShowDialog();
        }
    }
}
