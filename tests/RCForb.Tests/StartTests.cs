/*
 * Starts the program in a fresh test folder to check its main window, then checks that a reported
 * error is kept and shown once on the following start.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RCForb.Tests
{
    public class StartTests : TestFolder
    {
        [Fact]
        public void TheStartGivesTheMainWindow()
        {
            using (MainApp app = new MainApp())
            {
                Form main = app.Run();
                Assert.Contains("RCForb", main.Text);
                Assert.Contains(typeof(MainApp).Assembly.GetName().Version.ToString(), main.Text);
                Assert.Contains("File", main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
                // The relative path resolves inside the test's own working folder, so the folder
                // must have been made by the start.
                Assert.True(Directory.Exists("Settings"));
            }
        }

        [Fact]
        public void AnErrorReportIsShownOnceOnTheNextStart()
        {
            // Registered before the call, since the dialog is answered from a timer inside its own
            // message loop.
            Ui.WhenShown<ExceptionDialog>(d => d.Close());
            ExceptionDialog.ShowError(new InvalidOperationException("radio lost"));
            Assert.True(ExceptionDialog.PreviousExceptionExists);

            string shown = null;
            Ui.WhenShown<ExceptionDialog>(d => { shown = d.Controls.OfType<TextBox>().First().Text; d.Close(); });
            ExceptionDialog.ShowPreviousExceptionDialog();

            Assert.Contains("radio lost", shown);
            // Showing the report consumes it.
            Assert.False(ExceptionDialog.PreviousExceptionExists);
        }
    }
}
