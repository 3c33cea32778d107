/*
 * Drives the program's user, IP, club, TX-permission, other-device and table managers through
 * their menus, the way a person would, and checks both the grid or lists on screen and the rows
 * left in the program's database. OpenManager starts the program and fills the database with
 * waiting users. It then sets up a handler for the manager's form before clicking the menu item
 * that opens it. The handler runs each test's steps against the form and closes it. The database
 * is returned still open, so each caller reads the final rows from it and then closes it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RCF;
using RCForb.Dialogs;
using Xunit;

namespace RCForb.Tests
{
    /// <summary>
    /// Folder, where the backup files are written, is inherited from the TestFolder base.
    /// </summary>
    public class ManagerTests : TestFolder
    {
        /// <summary>
        /// Opens a manager from a menu of a started program, runs work on it and closes it.
        /// </summary>
        private Database OpenManager(string[] menuPath, Type managerType, Action<Form, Database> work, params string[][] waitingUsers)
        {
            // The program is disposed when this block ends, but the returned database stays open
            // until the caller closes it.
            using (MainApp app = new MainApp())
            {
                // This is the same relative Settings path the program uses, so rows inserted here
                // are the ones the manager lists.
                Database db = new Database(Path.Combine("Settings", "rcforb.db"));
                // Each waiting user is a pair of a column and a name: {"tx_waiting","W2XYZ"}
                // inserts a row with name W2XYZ and tx_waiting set to "1".
                foreach (string[] user in waitingUsers)
                    db.Insert("users", new[] { "name", user[0] }, new[] { user[1], "1" });
                // The handler is set up before the menu click because that click is what shows the
                // manager. Closing the manager at the end lets the click return.
                Ui.WhenShown(f => f.GetType() == managerType, manager => { work(manager, db); manager.Close(); });
                Ui.Menu(app.Run(), menuPath).PerformClick();
                Ui.Check();
                // The database is returned open on purpose, so every caller closes it after its
                // own final asserts.
                return db;
            }
        }

        /// <summary>
        /// This selects the first row, then finds the context-menu item by name, searching nested
        /// items too. If no item has that name, the [0] index throws.
        /// </summary>
        private static void Run(DataGridView grid, string menuItem)
        {
            grid.Rows[0].Selected = true;
            grid.ContextMenuStrip.Items.Find(menuItem, true)[0].PerformClick();
        }

        /// <summary>
        /// This reads the first row only, and the value must not be null, or ToString throws.
        /// </summary>
        private static string Cell(DataGridView grid, string column)
        {
            return grid.Rows[0].Cells[column].Value.ToString();
        }

        /// <summary>
        /// The same flow runs for users and for IPs. key is the column that names the entry, and
        /// table is the table it is stored in.
        /// </summary>
        [Theory]
        [InlineData("Users", typeof(UserManagerDialog), "name", "K1ABC", "users")]
        [InlineData("IPs", typeof(IpManagerDialog), "ip", "203.0.113.5", "ips")]
        public void AnEntryIsAddedBannedSwappedExportedAndImported(string menu, Type managerType, string key, string value, string table)
        {
            string file = Path.Combine(Folder, "backup.xml");
            Database db = OpenManager(new[] { "Users", menu }, managerType, (manager, d) =>
            {
                // The editor handler must be in place before _add is clicked, because that click
                // opens the RowEditorDialog.
                Ui.WhenShown<RowEditorDialog>(editor =>
                {
                    Ui.Find<TextBox>(editor, key).Text = value;
                    Ui.Find<TextBox>(editor, "blocked_freqs").Text = "50000000";
                    // The & and < characters have to survive the XML export and import; the assert
                    // after the manager closes checks both values.
                    Ui.Find<TextBox>(editor, "blocked_features").Text = "TX & <Tune>";
                    Ui.Click(Ui.Find<Button>(editor, "_accept"));
                });
                Ui.Click(Ui.Find<Button>(manager, "_add"));
                DataGridView grid = Ui.Find<DataGridView>(manager, "_grid");
                // The new entry is expected as the first grid row, which Cell and Run both rely
                // on.
                Assert.Equal(value, Cell(grid, key));

                Run(grid, "banUserUntilStripMenuItem");
                Assert.Equal("1", Cell(grid, "banned"));
                // The ban must set a banned_until later than the current time, not just the flag.
                Assert.True(DateTime.Parse(Cell(grid, "banned_until")) > DateTime.Now);
                Run(grid, "unBanStripMenuItem");
                Assert.Equal("0", Cell(grid, "banned"));
                Run(grid, "swapAdminPermissionsToolStripMenuItem");
                Assert.Equal("1", Cell(grid, "admin"));

                // The file dialog's answer is queued before the button that opens it is clicked;
                // the same order is used before each import.
                Ui.AnswerFileDialog(file);
                Ui.Click(Ui.Find<Button>(manager, "_export"));
                // The row is selected again because _delete acts on the selected row, and the Yes
                // answer confirms the deletion.
                grid.Rows[0].Selected = true;
                Ui.Answer(DialogResult.Yes);
                Ui.Click(Ui.Find<Button>(manager, "_delete"));
                Assert.Equal(0, grid.Rows.Count);
                Ui.AnswerFileDialog(file);
                Ui.Click(Ui.Find<Button>(manager, "_import"));
                // An admin of "1" after an empty grid proves the row was rebuilt from backup.xml.
                Assert.Equal("1", Cell(grid, "admin"));

                // A row that the database refuses is reported.
                d.QueryWithResults("CREATE TRIGGER refuse BEFORE UPDATE ON " + table + " BEGIN SELECT RAISE(ABORT, 'refused'); END");
                // The row already exists after the import above, so the import has to update it,
                // and the trigger aborts that update.
                string errors = null;
                Ui.AnswerFileDialog(file);
                // The OK answer's callback captures the message text, so the error report can be
                // checked after the click.
                Ui.Answer(DialogResult.OK, text => errors = text);
                Ui.Click(Ui.Find<Button>(manager, "_import"));
                Assert.StartsWith("There was some errors while importing data:", errors);
            });
            // The row is read back by building the key='value' condition as text. Select returns
            // rows of string arrays, and [0] is the only match.
            Assert.Equal(new[] { "50000000", "TX & <Tune>" }, db.Select("blocked_freqs,blocked_features", table, key + "='" + value + "'", null)[0]);
            db.Close();
        }
    
        /// <summary>
        /// `<` on page 1 leaves the start where it is, so a refresh after it still shows page 1,
        /// and `>` then page 2.
        /// </summary>
        private static void PrevOnPageOneThenRefresh(Control manager, Action refresh)
        {
            // The page label is found once and re-read after each click.
            Control current = Ui.Find<Control>(manager, "_pagingCurrent");
            // Going to the first page first makes the following _prevPage a press on page 1.
            Ui.Click(Ui.Find<Button>(manager, "_firstPage"));
            Ui.Click(Ui.Find<Button>(manager, "_prevPage"));
            // refresh is whatever action makes the manager reload its grid in place.
            refresh();
            Assert.Equal("1", current.Text);
            Ui.Click(Ui.Find<Button>(manager, "_nextPage"));
            Assert.Equal("2", current.Text);
        }

        [Fact]
        public void TheUserListAndATableArePagedByTheChosenLimit()
        {
            OpenManager(new[] { "Users", "Users" }, typeof(UserManagerDialog), (manager, db) =>
            {
                // The 25 rows are inserted after the manager is open, so the _search click is what
                // loads them.
                for (int i = 0; i < 25; i++)
                    db.Insert("users", new[] { "name" }, new[] { "U" + i.ToString("00") });
                Ui.Find<ComboBox>(manager, "_searchLimit").SelectedItem = "10";
                Ui.Click(Ui.Find<Button>(manager, "_search"));
                DataGridView grid = Ui.Find<DataGridView>(manager, "_grid");
                Label stats = Ui.Find<Label>(manager, "_pagingStats");
                // With a limit of 10, 25 rows make three pages: 10 + 10 + 5.
                Assert.Equal("25 results in 3 pages.", stats.Text);
                Ui.Click(Ui.Find<Button>(manager, "_nextPage"));
                Assert.Equal("2", Ui.Find<Control>(manager, "_pagingCurrent").Text);
                Ui.Click(Ui.Find<Button>(manager, "_lastPage"));
                Assert.Equal("3", Ui.Find<Control>(manager, "_pagingCurrent").Text);
                // The last page holds the remainder, 25 − 20 = 5 rows.
                Assert.Equal(5, grid.Rows.Count);
                Ui.Click(Ui.Find<Button>(manager, "_prevPage"));
                // Going back one page from page 3 shows page 2, which is full at 10 rows.
                Assert.Equal(10, grid.Rows.Count);
                // Banning the selected user is used as the refresh here.
                PrevOnPageOneThenRefresh(manager, () => Run(grid, "banUserUntilStripMenuItem"));
            }).Close();

            // The table manager is opened under Database > Tables > memories and is paged by the
            // same controls.
            OpenManager(new[] { "Database", "Tables", "memories" }, typeof(TableManagerDialog), (dialog, db) =>
            {
                for (int i = 0; i < 23; i++)
                    db.Insert("memories", new[] { "name" }, new[] { "M" + i.ToString("00") });
                Ui.Find<ComboBox>(dialog, "_searchLimit").SelectedItem = "10";
                Ui.Click(Ui.Find<Button>(dialog, "_search"));
                // 23 rows at 10 per page still make three pages: 10 + 10 + 3.
                Assert.Equal("23 results in 3 pages.", Ui.Find<Label>(dialog, "_pagingStats").Text);
                PrevOnPageOneThenRefresh(dialog, () =>
                {
                    // Saving an unchanged record from the editor serves as this dialog's refresh.
                    // The first row is selected so that _edit has a record to open.
                    Ui.Find<DataGridView>(dialog, "_grid").Rows[0].Selected = true;
                    Ui.WhenShown<TableRecordEditor>(editor => Ui.Click(Ui.Find<Button>(editor, "btnSave")));
                    Ui.Click(Ui.Find<Button>(dialog, "_edit"));
                });
            }).Close();
        }

        [Fact]
        public void TheExportLeavesOutUsersWithNothingSetAndTheImportWantsItsMarker()
        {
            string file = Path.Combine(Folder, "users.xml");
            OpenManager(new[] { "Users", "Users" }, typeof(UserManagerDialog), (manager, db) =>
            {
                // PLAIN has only banned_until set, and TXER has cantx set. The export lists only
                // TXER, so a banned_until date alone does not get a user exported.
                db.Insert("users", new[] { "name", "banned_until" }, new[] { "PLAIN", "1/1/2030" });
                db.Insert("users", new[] { "name", "cantx" }, new[] { "TXER", "1" });
                Assert.Equal(new[] { "TXER" }, UserManagerDialog.ExportUsers(db).GetElementsByTagName("Name").Cast<System.Xml.XmlNode>().Select(n => n.InnerText));

                // This XML has no RCForb marker element, unlike the file written further down.
                File.WriteAllText(file, "<Users><User><Name>X</Name></User></Users>");
                string message = null;
                Ui.AnswerFileDialog(file);
                Ui.Answer(DialogResult.OK, text => message = text);
                Ui.Click(Ui.Find<Button>(manager, "_import"));
                Assert.Equal("Not valid RCForb user backup xml file.", message);
                // The count is still the two rows inserted above, so the unmarked file imported
                // nothing.
                Assert.Equal(2, db.Count("users", null));

                // A User that lacks an element is reported, and the next one is still imported.
                File.WriteAllText(file, "<Users><RCForb>true</RCForb><User><Name>SHORT</Name></User><User><Name>FULL</Name><Admin>0</Admin><CanTX>1</CanTX>"
                    + "<Banned>0</Banned><BannedUntil /><BlockedFreqs /><BlockedFeatures /></User></Users>");
                Ui.AnswerFileDialog(file);
                Ui.Answer(DialogResult.OK, text => message = text);
                Ui.Click(Ui.Find<Button>(manager, "_import"));
                Assert.StartsWith("There was some errors while importing data:", message);
                // FULL carries every element, and its CanTX of 1 reached the database even though
                // SHORT before it failed.
                Assert.Equal(new[] { "1" }, db.Select("cantx", "users", "name='FULL'", null)[0]);
            }).Close();
        }

        /// <summary>
        /// Club membership and TX permission share one flow. waiting is the column that marks a
        /// request, and member is the column approval sets.
        /// </summary>
        [Theory]
        [InlineData("Club Members", typeof(ClubManagerDialog), "club_waiting", "club_member")]
        [InlineData("TX Permissions", typeof(TXManagerDialog), "tx_waiting", "cantx")]
        public void AWaitingUserIsApprovedDeniedWithAReasonAndRemoved(string menu, Type managerType, string waiting, string member)
        {
            Database db = OpenManager(new[] { "Users", menu }, managerType, (manager, d) =>
            {
                ListBox waitingList = Ui.Find<ListBox>(manager, "listBoxWaiting");
                ListBox approved = Ui.Find<ListBox>(manager, "listBoxApproved");
                ListBox denied = Ui.Find<ListBox>(manager, "listBoxDenied");
                // The items are sorted before comparing because only their content is checked, not
                // their order.
                Assert.Equal(new[] { "K1ABC", "W2XYZ" }, waitingList.Items.Cast<string>().OrderBy(n => n));
                waitingList.SelectedItem = "W2XYZ";
                Ui.Click(Ui.Find<Button>(manager, "buttonApprove"));
                Assert.Equal(new[] { "W2XYZ" }, approved.Items.Cast<string>());
                // Approving W2XYZ sets member to "1" and clears waiting to "0".
                Assert.Equal(new[] { "1", "0" }, d.Select(member + "," + waiting, "users", "name='W2XYZ'", null)[0]);

                // A click in another list moves the one selection there.
                waitingList.SelectedIndex = 0;
                approved.SelectedIndex = 0;
                Assert.Equal(new[] { -1, 0 }, new[] { waitingList.SelectedIndex, approved.SelectedIndex });
                // The deny dialog is expected to come up for the user selected in the approved
                // list.
                Ui.WhenShown<DenyDialog>(dialog =>
                {
                    Assert.Equal("W2XYZ", dialog.Username);
                    Ui.Find<TextBox>(dialog, "reason").Text = "No licence on file";
                    Ui.Click(Ui.Find<Button>(dialog, "_accept"));
                });
                Ui.Click(Ui.Find<Button>(manager, "buttonDeny"));
                Assert.Equal(new[] { "W2XYZ" }, denied.Items.Cast<string>());
                // Denying sets member back to "0", sets waiting to "2" and stores the reason in
                // deny_reason.
                Assert.Equal(new[] { "0", "2", "No licence on file" }, d.Select(member + "," + waiting + ",deny_reason", "users", "name='W2XYZ'", null)[0]);

                denied.SelectedIndex = 0;
                // Removing the denied user empties the list, and after the manager closes both
                // columns read "0".
                Ui.Click(Ui.Find<Button>(manager, "buttonRemove"));
                Assert.Empty(denied.Items);
            }, new[] { waiting, "W2XYZ" }, new[] { waiting, "K1ABC" });
            Assert.Equal(new[] { "0", "0" }, db.Select(member + "," + waiting, "users", "name='W2XYZ'", null)[0]);
            db.Close();
        }

        [Fact]
        public void AWaitingUserIsGivenAnAmpOnceTheSecurityQuestionIsAnswered()
        {
            // This Yes is queued before the manager opens and answers the security question. The
            // setting checked at the end shows that answer was stored.
            Ui.Answer(DialogResult.Yes);
            Database db = OpenManager(new[] { "Users", "Other Devices" }, typeof(OtherDeviceManagerDialog), (manager, d) =>
            {
                Ui.Find<ListBox>(manager, "listBoxWaiting").SelectedItem = "N4ZZ";
                Ui.WhenShown<OtherDeviceUserEditor>(editor =>
                {
                    Assert.Equal("N4ZZ", editor.Username);
                    // HasAmp is set on the editor directly rather than through a control.
                    editor.HasAmp = true;
                    Ui.Click(Ui.Find<Button>(editor, "_accept"));
                });
                Ui.Click(Ui.Find<Button>(manager, "buttonApprove"));
                ListBox approved = Ui.Find<ListBox>(manager, "listBoxApproved");
                Assert.Equal(new[] { "N4ZZ" }, approved.Items.Cast<string>());
                Ui.Find<ListBox>(manager, "listBoxWaiting").SelectedIndex = 0;
                approved.SelectedIndex = 0;
                // Here, unlike the club and TX managers, only the approved list's selection is
                // checked after clicking in both lists.
                Assert.Equal(0, approved.SelectedIndex);
            }, new[] { "other_waiting", "N4ZZ" }, new[] { "other_waiting", "K1ABC" });
            // Approval with an amp gives has_amp "1", leaves has_rotator "0" and clears
            // other_waiting.
            Assert.Equal(new[] { "1", "0", "0" }, db.Select("has_amp,has_rotator,other_waiting", "users", "name='N4ZZ'", null)[0]);
            Assert.Equal("1", db.GetSetting("extra_other_security"));
            db.Close();
        }
    }
}
