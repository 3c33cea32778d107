/*
 * Checks the Database class directly on a four-row test table, and through the table manager and
 * record editor opened from the Database > Tables menu. The direct tests fix the results that
 * callers depend on: '*' acts as the LIKE wildcard, Select pages with a limit and an offset, and
 * the return codes of Insert and UpdateOrInsert.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RCF;
using RCForb.Dialogs;
using Xunit;

namespace RCForb.Tests
{
    public class DatabaseTests : TestFolder
    {
        [Fact]
        public void ARecordAddedInTheTableManagerIsListedAndDeleted()
        {
            // The -1 and null starting values make the asserts fail if a dialog handler never
            // runs. The asserts sit after the using block because the values are captured inside
            // the handlers.
            int listed = -1, left = -1;
            string name = null;
            using (MainApp app = new MainApp())
            {
                // The handlers nest: the manager's handler registers the editor's handler before
                // its _add click opens the editor.
                Ui.WhenShown<TableManagerDialog>(dialog =>
                {
                    Ui.WhenShown<TableRecordEditor>(editor =>
                    {
                        // Each editor field is a container found by column name, and its input is
                        // the second child.
                        editor.Controls.Find("name", true)[0].Controls[1].Text = "Calling 20m";
                        editor.Controls.Find("frequency", true)[0].Controls[1].Text = "14074000";
                        Ui.Click(Ui.Find<Button>(editor, "btnSave"));
                    });
                    Ui.Click(Ui.Find<Button>(dialog, "_add"));
                    DataGridView grid = Ui.Find<DataGridView>(dialog, "_grid");
                    listed = grid.Rows.Count;
                    name = grid.Rows[0].Cells["name"].Value.ToString();

                    grid.Rows[0].Selected = true;
                    Ui.Answer(DialogResult.Yes);
                    Ui.Click(Ui.Find<Button>(dialog, "_delete"));
                    left = grid.Rows.Count;
                    dialog.Close();
                });
                Ui.Menu(app.Run(), "Database", "Tables", "memories").PerformClick();
            }
            Ui.Check();
            Assert.Equal(1, listed);
            Assert.Equal("Calling 20m", name);
            Assert.Equal(0, left);
        }

        [Fact]
        public void ARecordIsAddedToATableWhoseKeyIsWrittenInCapitals()
        {
            // The app is started and disposed once before the contacts table is created. The
            // second app then lists that table in its Tables menu.
            new MainApp().Dispose();
            Database db = new Database(Path.Combine("Settings", "rcforb.db"));
            // The key column is written ID, in capitals, unlike the id used elsewhere.
            db.QueryWithResults("CREATE TABLE contacts (ID INTEGER PRIMARY KEY, name TEXT)");
            using (MainApp app = new MainApp())
            {
                Ui.WhenShown<TableManagerDialog>(dialog =>
                {
                    Ui.WhenShown<TableRecordEditor>(editor =>
                    {
                        editor.Controls.Find("name", true)[0].Controls[1].Text = "K1ABC";
                        Ui.Click(Ui.Find<Button>(editor, "btnSave"));
                    });
                    Ui.Click(Ui.Find<Button>(dialog, "_add"));
                    dialog.Close();
                });
                Ui.Menu(app.Run(), "Database", "Tables", "contacts").PerformClick();
            }
            Ui.Check();
            Assert.Equal("K1ABC", db.Select("name", "contacts", null, null)[0][0]);
            db.Close();
        }

        private Database NewTable()
        {
            Database db = new Database("test.db");
            // The UNIQUE name gives Insert and UpdateOrInsert something to fail on below. The four
            // inserts get ids 1 to 4 in this order.
            db.QueryWithResults("CREATE TABLE calls (id INTEGER PRIMARY KEY, name TEXT UNIQUE, band TEXT DEFAULT '')");
            foreach (string name in new[] { "K1ABC", "W2XYZ", "K3LR", "N4ZZ" })
                db.Insert("calls", new[] { "name" }, new[] { name });
            return db;
        }

        [Fact]
        public void TheStarInAWhereClauseIsTheWildcard()
        {
            Database db = NewTable();
            Assert.Equal(4, db.Count("calls", "name LIKE '*'"));
            Assert.Equal(new[] { "K1ABC", "K3LR" }, db.Select("name", "calls", "name LIKE 'K*'", "name ASC").Values.Select(r => r[0]));
            db.Close();
        }

        [Fact]
        public void SelectGivesRowsInOrderFromTheOffsetAndNullAsEmpty()
        {
            Database db = NewTable();
            db.QueryWithResults("UPDATE calls SET band='80' WHERE name='N4ZZ'; UPDATE calls SET band=NULL WHERE name='K3LR'");
            // The last two arguments are a limit of 2 and an offset of 1. By name descending, the
            // offset skips W2XYZ, leaving N4ZZ and K3LR. Keys start at 0 whatever the offset, and
            // K3LR's NULL band comes back as "".
            var rows = db.Select("name,band", "calls", null, "name DESC", "2", "1");
            Assert.Equal(new[] { 0, 1 }, rows.Keys);
            Assert.Equal(new[] { "N4ZZ", "80" }, rows[0]);
            Assert.Equal(new[] { "K3LR", "" }, rows[1]);
            db.Close();
        }

        [Fact]
        public void UpdateOrInsertUpdatesAMatchOrInsertsANewRow()
        {
            Database db = NewTable();
            // Updating the matched K3LR row gives 1, not its id of 3.
            Assert.Equal(1, db.UpdateOrInsert("calls", new[] { "name", "band" }, new[] { "K3LR", "20" }, "name='K3LR'"));
            Assert.Equal("20", db.Select("band", "calls", "name='K3LR'", null)[0][0]);
            // No row matches, so the row is inserted and 5 comes back: the fifth row's id.
            Assert.Equal(5, db.UpdateOrInsert("calls", new[] { "name", "band" }, new[] { "VE3ABC", "40" }, "name='VE3ABC'"));
            Assert.Equal(5, db.Count("calls", null));
            // No row matches and the insert breaks the UNIQUE name, so the result is -2.
            // RowEditorDialog treats anything below -1 as a failed save.
            Assert.Equal(-2, db.UpdateOrInsert("calls", new[] { "name" }, new[] { "K1ABC" }, "name='nobody'"));
            db.Close();
        }

        [Fact]
        public void InsertGivesMinusOneWhenItFails()
        {
            Database db = NewTable();
            // A duplicate unique name and an unknown column both make Insert give -1.
            Assert.Equal(-1, db.Insert("calls", new[] { "name" }, new[] { "K1ABC" }));
            Assert.Equal(-1, db.Insert("calls", new[] { "nosuchcolumn" }, new[] { "x" }));
            db.Close();
        }
    }
}
