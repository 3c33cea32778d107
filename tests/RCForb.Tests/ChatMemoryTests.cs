/*
 * Drives the main window, the chat view and the memory editor through the Ui helpers inside a test
 * folder, checking what reaches the chat panel's HTML, the users grid, the memories grid and the
 * database. Handlers for modal dialogs are registered with Ui.WhenShown or Ui.Answer before the
 * click that opens the dialog, and the click returns only after that dialog closes. The panel's
 * Text is the HTML it was given, so the expected strings are escaped HTML.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RCF;
using RCForb.Controls;
using RCForb.Dialogs;
using Xunit;

namespace RCForb.Tests
{
    public class ChatMemoryTests : TestFolder
    {
        [Fact]
        public void AChatSentFromTheViewIsStoredShownAndFound()
        {
            // The saved profile name "Hill Top" is what the chat header shows and what the "Hill*"
            // search below finds.
            Directory.CreateDirectory("Settings");
            new Profile { Name = "Hill Top" }.SaveXML(Path.Combine("Settings", "server.xml"));
            using (MainApp app = new MainApp())
            {
                Form main = app.Run();
                Control panel = main.Controls.Find("htmlPanel", true)[0];
                // The view has its handle, as in the shown window, so its timers hand their work
                // to this thread.
                Assert.NotEqual(IntPtr.Zero, panel.Handle);
                // The ampersand is kept on purpose: the panel's HTML must show it as &amp;.
                Ui.Find<TextBox>(main, "_chat").Text = "QSY to 7.074 & back\r\n";
                Ui.Click(Ui.Find<Button>(main, "_sendChat"));
                Ui.WaitFor(() => panel.Text.Contains("QSY to 7.074 &amp; back"));
                Assert.Contains("[Hill Top | " + DateTime.Now.ToString("yyyy-MM-dd"), panel.Text);
                Assert.Contains("QSY to 7.074 &amp; back", panel.Text);

                // A search replaces the view with its results alone.
                new Database(Path.Combine("Settings", "rcforb.db")).Insert("chats", new[] { "name", "date", "message" }, new[] { "W2XYZ", DateTime.Now.ToString(Database.DateTimeFormat), "QRV%20on%2040m" });
                // Each search is a pattern, text its results must show, and text they must not
                // show. "W2*" finds only W2XYZ's row, and "Hill*" finds only the chat sent above.
                foreach (string[] search in new[] { new[] { "W2*", "QRV on 40m", "QSY" }, new[] { "Hill*", "QSY to 7.074 &amp; back", "QRV" } })
                {
                    Ui.Find<TextBox>(main, "_searchText").Text = search[0];
                    Ui.Click(Ui.Find<Button>(main, "_searchButton"));
                    // The view fills in on a timer, so the test waits for the text before
                    // asserting on it.
                    Ui.WaitFor(() => panel.Text.Contains(search[1]));
                    Assert.Contains(search[1], panel.Text);
                    Assert.DoesNotContain(search[2], panel.Text);
                }
            }
        }

        [Fact]
        public void AChatLineShowsItsNameDateAndUnescapedTextWithLinks()
        {
            using (ChatView view = new ChatView())
            {
                // A chat line has the form chat::name::date::message with the message URL-escaped.
                // The address becomes a link, and the <b> tags are dropped rather than escaped.
                view.AppendChat("chat::K1ABC::2026-01-02 03:04:05::" + Uri.EscapeDataString("see http://qrz.example/k1abc <b>now</b>"));
                Control panel = view.Controls.Find("htmlPanel", true)[0];
                Ui.WaitFor(() => panel.Text.Contains("K1ABC"));
                Assert.Contains("[K1ABC | 2026-01-02 03:04:05]", panel.Text);
                Assert.Contains("see <a href=\"http://qrz.example/k1abc\" target=\"_blank\">http://qrz.example/k1abc</a> now", panel.Text);
            }
        }

        [Fact]
        public void AUserLeavesByExactNameBeforeANameThatEndsWithIt()
        {
            using (ChatView view = new ChatView())
            {
                // Reading Handle creates the view's window before its list is changed. The value
                // itself is not used.
                IntPtr handle = view.Handle;
                view.UpdateUsersList(new[] { "XAB1CD", "AB1CD", "W2XYZ" });
                // An exact match is removed, not XAB1CD, which only ends with the name.
                view.UserOut("AB1CD");
                DataGridView users = Ui.Find<DataGridView>(view, "_usersDataGrid");
                Assert.Equal(new[] { "XAB1CD", "W2XYZ" }, users.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // No name equals "1CD", so the name that ends with it, XAB1CD, is the one that
                // leaves.
                view.UserOut("1CD");
                view.UserIn("N4ZZ");
                // UserIn adds the new name after the remaining ones.
                Assert.Equal(new[] { "W2XYZ", "N4ZZ" }, users.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal(2, view.UserCount);
            }
        }

        private static string[] Names(DataGridView grid)
        {
            // Rows are sorted by "name frequency" so the asserts do not depend on the grid's
            // order.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["name"].Value + " " + r.Cells["frequency"].Value).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void AMemoryIsAddedEditedExportedAndImportedAgain()
        {
            string file = Path.Combine(Folder, "mems.xml");
            using (MainApp app = new MainApp())
            {
                Form main = app.Run();
                DataGridView grid = Ui.Find<DataGridView>(main, "_grid");
                Ui.WhenShown<MemoryEditorDialog>(editor =>
                {
                    // A new memory's editor opens with 14200000 already in its frequency.
                    Assert.Equal("14200000", Ui.Find<TextBox>(editor, "frequency").Text);
                    Ui.Find<TextBox>(editor, "name").Text = "Calling 20m";
                    Ui.Click(Ui.Find<Button>(editor, "_accept"));
                });
                Ui.Click(Ui.Find<Button>(main, "_add"));
                Ui.Check();
                Assert.Equal(new[] { "Calling 20m 14200000" }, Names(grid));

                grid.Rows[0].Selected = true;
                Ui.WhenShown<MemoryEditorDialog>(editor =>
                {
                    Ui.Find<TextBox>(editor, "frequency").Text = "14074000";
                    Ui.Click(Ui.Find<Button>(editor, "_accept"));
                });
                Ui.Click(Ui.Find<Button>(main, "_edit"));
                Ui.Check();
                Assert.Equal(new[] { "Calling 20m 14074000" }, Names(grid));

                Ui.AnswerFileDialog(file);
                Ui.Click(Ui.Find<Button>(main, "buttonExport"));
                // This Yes answers the confirmation shown by _clear on the next line.
                Ui.Answer(DialogResult.Yes);
                Ui.Click(Ui.Find<Button>(main, "_clear"));
                Assert.Empty(Names(grid));
                Ui.AnswerFileDialog(file);
                Ui.Click(Ui.Find<Button>(main, "buttonImport"));
                Ui.Check();
                Assert.Equal(new[] { "Calling 20m 14074000" }, Names(grid));
            }
        }

        [Fact]
        public void AFileWithoutTheMarkerIsNotImported()
        {
            string file = Path.Combine(Folder, "mems.xml");
            // The file has the Mems/Mem layout with every field, yet it lacks what marks an RCForb
            // backup, so import must refuse it.
            File.WriteAllText(file, "<Mems><Mem><Name>x</Name><Info/><Freq>1</Freq><Mode/><Filter/><CTCSS/><DCS/><RPTShift/><RPTOff/></Mem></Mems>");
            using (MainApp app = new MainApp())
            {
                Form main = app.Run();
                string message = null;
                Ui.AnswerFileDialog(file);
                // The callback captures the message box text so it can be compared below.
                Ui.Answer(DialogResult.OK, text => message = text);
                Ui.Click(Ui.Find<Button>(main, "buttonImport"));
                Assert.Equal("Not valid RCForb user backup xml file.", message);
                Assert.Empty(Names(Ui.Find<DataGridView>(main, "_grid")));
            }
        }

        [Fact]
        public void HomeFreqMakesAHomeMemoryThatGoesWithIt()
        {
            using (MainApp app = new MainApp())
            {
                Form main = app.Run();
                Database db = new Database(Path.Combine("Settings", "rcforb.db"));
                Ui.WhenShown<MemoryEditorDialog>(editor =>
                {
                    Ui.Find<TextBox>(editor, "name").Text = "Home";
                    Ui.Click(Ui.Find<Button>(editor, "_accept"));
                });
                // With no home memory yet, this button opens a new memory editor. Saving it as
                // "Home" links an events row with home='1' to its id.
                Ui.Click(Ui.Find<Button>(main, "buttonHomeFreqEdit"));
                Ui.Check();
                string homeId = db.Select("id", "memories", "name='Home'", null)[0][0];
                Assert.Equal(homeId, db.Select("mem_id", "events", "home='1'", null)[0][0]);

                string edited = null;
                // The second press opens the existing Home memory, and it is closed without
                // saving.
                Ui.WhenShown<MemoryEditorDialog>(editor => { edited = Ui.Find<TextBox>(editor, "name").Text; editor.Close(); });
                Ui.Click(Ui.Find<Button>(main, "buttonHomeFreqEdit"));
                Assert.Equal("Home", edited);

                DataGridView grid = Ui.Find<DataGridView>(main, "_grid");
                grid.Rows[0].Selected = true;
                Ui.Answer(DialogResult.Yes);
                // Home is the only memory. Deleting it after the Yes confirmation also removes its
                // events row.
                Ui.Click(Ui.Find<Button>(main, "_delete"));
                Assert.Equal(0, db.Count("events", null));
                db.Close();
            }
        }
    }
}
