using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RCForb
{
    /// <summary>
    /// Shows an error. The report is also kept in the user folder, so that the next start can show
    /// it once more before removing it.
    /// </summary>
    public class ExceptionDialog : Form
    {
        private TextBox _report;
        private Button _close;

        private static string ReportFile
        {
            get { return Path.Combine(Utils.GetUserDataPath(), "exception.txt"); }
        }

        public ExceptionDialog(string title, string report)
        {
            _report = new TextBox();
            _report.Multiline = true;
            _report.ReadOnly = true;
            _report.ScrollBars = ScrollBars.Both;
            _report.Dock = DockStyle.Fill;
            _report.Text = report;

            _close = new Button();
            _close.Text = "Close";
            _close.Dock = DockStyle.Bottom;
            _close.DialogResult = DialogResult.OK;

            Controls.Add(_report);
            Controls.Add(_close);
            AcceptButton = _close;
            Text = title;
            ClientSize = new Size(520, 320);
            StartPosition = FormStartPosition.CenterScreen;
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
