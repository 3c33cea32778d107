/*
 * Shows a paged, filterable view of the users table and runs bulk actions on it. RefreshGrid is
 * the hub. It builds WHERE, ORDER BY, LIMIT and OFFSET text from the search controls and
 * _startRecord, fills the grid, then recomputes the paging fields. The page buttons read those
 * fields back to choose the next _startRecord. Edit and add open UserEditorDialog; delete, ban,
 * unban and the permission swaps write to the database by user name, and a refresh follows. Import
 * and export move users through XML with an RCForb marker, and ExportUsers is static so it can
 * build that document without a dialog instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace RCForb.Dialogs
{
    public partial class UserManagerDialog : Form
    {
        /// <summary>
        /// Table read by RefreshGrid's select and count.
        /// </summary>
        private static string _tblName = "users";
        /// <summary>
        /// Column list for the grid's select and for both search and sort pickers. The grid
        /// handlers read cells by position in it, so name must stay at 0, admin at 4 and cantx at
        /// 5.
        /// </summary>
        private static string _cols = "name,ip,logins,lastlogin,admin,cantx,banned,banned_until,blocked_freqs,blocked_features,club_member";

        /// <summary>
        /// Serves every query in this class and is passed on to each UserEditorDialog, along with
        /// _radio.
        /// </summary>
        private RCF.Database _db = null;
        private RCF.Radio _radio = null;

        /// <summary>
        /// Paging state: _startRecord is the OFFSET sent with the next select and the only one the
        /// page buttons set; each RefreshGrid recomputes the other four.
        /// </summary>
        private int _totalRecords = 0;
        private int _startRecord = 0;
        private int _totalPages = 0;
        private int _pageSize = 0;
        private int _currPage = 0;

        public UserManagerDialog(RCF.Database db, RCF.Radio radio)
        {
            this._db = db;
            this._radio = radio;

            this.InitializeComponent();
            this.Icon = Properties.Resources.RCForbIcon;

            // PopulateSearchFields clears and refills the field picker, so this index only applies
            // to the designer's list. That call must run before RefreshGrid, because the sort
            // picker starts with no items and RefreshGrid calls ToString on its SelectedItem.
            this._searchField.SelectedIndex = 3;
            this._searchOperator.SelectedIndex = 0;
            this._searchOrder.SelectedIndex = 0;
            // Index 3 is "100" in the designer's limit list, so the first view holds up to 100
            // rows, with LIKE as operator and DESC as direction.
            this._searchLimit.SelectedIndex = 3;
            this.PopulateSearchFields();
            // The first load runs at offset 0 with the default text "*", sorted by lastlogin
            // descending.
            this.RefreshGrid();
        }

        /// <summary>
        /// Fills both pickers from _cols in the same order, then selects name (index 0) for search
        /// and lastlogin (index 3) for sorting.
        /// </summary>
        private void PopulateSearchFields()
        {
            this._searchField.Items.Clear();
            this._searchOrderBy.Items.Clear();
            foreach (String col in RCF.CommaSeparatedValues.Split(_cols))
            {
                this._searchField.Items.Add(col);
                this._searchOrderBy.Items.Add(col);
            }
            this._searchField.SelectedIndex = 0;
            this._searchOrderBy.SelectedIndex = 3;
        }

        /// <summary>
        /// Turns the controls into query parts, for example name LIKE '*' ordered by name DESC with
        /// limit 100 and offset 0. Only the typed text goes through Escape; field, operator,
        /// direction and limit come from drop-down lists.
        /// </summary>
        private void RefreshGrid()
        {
            String whereClause = this._searchField.SelectedItem.ToString() + " " + this._searchOperator.SelectedItem.ToString() + " '" + this._db.Escape(this._searchText.Text) + "' ";
            String orderByClause = this._searchOrderBy.SelectedItem.ToString() + " " + this._searchOrder.SelectedItem.ToString();
            String limit = this._searchLimit.SelectedItem.ToString();
            String offset = this._startRecord.ToString();

            // A sort on lastlogin is rewritten to datetime(lastlogin) with the same direction, so
            // rows order by that function's result instead of the column's raw text.
            if (orderByClause.Contains("lastlogin"))
            {
                orderByClause = "datetime(lastlogin) " + this._searchOrder.SelectedItem.ToString();
            }

            // One column list names both the select and the DataTable columns, and each column is
            // then sized to fit all its cells.
            this._grid.DataSource = RCF.Database.ToDataTable(_cols, this._db.Select(_cols, _tblName, whereClause, orderByClause, limit, offset));
            foreach (DataGridViewColumn col in this._grid.Columns)
            {
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }

            // The count uses the same WHERE clause, so the totals describe the filtered set, not
            // the whole table.
            this._totalRecords = this._db.Count(_tblName, whereClause);
            this._pageSize = RCF.Numeric.ToInt(limit);
            // Offset 200 at size 100 gives ceil(201/100) = page 3, and 250 matching rows give
            // ceil(250/100) = 3 pages; with no matches the total is 0 pages.
            this._currPage = RCF.Numeric.ToInt(Math.Ceiling(((double)(this._startRecord) + 1) / (this._pageSize)).ToString());
            this._totalPages = RCF.Numeric.ToInt(Math.Ceiling((double)(this._totalRecords) / (this._pageSize)).ToString());

            // The plural s is added only above one page, so 0 and 1 pages both read "page".
            String plural = " page";
            if (this._totalPages > 1) plural += "s";
            this._pagingStats.Text = this._totalRecords.ToString() + " results in " + this._totalPages.ToString() + plural + ".";
            // Shows only the number, replacing the designer's "Page 0" text.
            this._pagingCurrent.Text = this._currPage.ToString();
        }

        /// <summary>
        /// Opens the editor for one user only: the loop returns after the first row that
        /// SelectedRows yields. The grid is reloaded only when the editor ends with OK.
        /// </summary>
        private void _edit_Click(object sender, EventArgs e)
        {
            if (this._grid.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in this._grid.SelectedRows)
                {
                    // Cell 0 is the name column, the key that every update in this class matches
                    // on.
                    String name = row.Cells[0].Value.ToString();
                    UserEditorDialog ued = new UserEditorDialog(this._db, this._radio);
                    ued.LoadUser(name);
                    if (ued.ShowDialog() == DialogResult.OK)
                    {
                        this.RefreshGrid();
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Opens an empty editor; a refresh follows only an OK result and keeps the current page
        /// and filter.
        /// </summary>
        private void _add_Click(object sender, EventArgs e)
        {
            UserEditorDialog ued = new UserEditorDialog(this._db, this._radio);
            if (ued.ShowDialog() == DialogResult.OK)
            {
                this.RefreshGrid();
            }
        }

        /// <summary>
        /// A new search returns to offset 0, so the new filter does not start on a page number left
        /// from the earlier result.
        /// </summary>
        private void _search_Click(object sender, EventArgs e)
        {
            this._startRecord = 0;
            this.RefreshGrid();
        }

        /// <summary>
        /// After a Yes to a prompt such as "delete '3' selected users", deletes each selected row
        /// by its escaped name. The progress dialog steps once per row, then closes, and a refresh
        /// follows.
        /// </summary>
        private void _delete_Click(object sender, EventArgs e)
        {
            if (this._grid.SelectedRows.Count > 0)
            {
                String pluralize = "user";
                if (this._grid.SelectedRows.Count > 1) pluralize += "s";
                if (MessageBox.Show("Are you sure you want to delete '" + this._grid.SelectedRows.Count.ToString() + "' selected " + pluralize + "?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ProgressDialog pd = new ProgressDialog(this, FormStartPosition.CenterScreen);
                    pd.Text = "Deleting Selected Users";
                    pd.SetMax(this._grid.SelectedRows.Count);
                    pd.Show();
                    foreach (DataGridViewRow row in this._grid.SelectedRows)
                    {
                        String name = row.Cells[0].Value.ToString();
                        this._db.Delete("users", "name='" + this._db.Escape(name) + "'");
                        pd.Increment(1);
                    }
                    pd.Close();
                    pd.Dispose();
                    this.RefreshGrid();
                }
            }
        }

        /// <summary>
        /// Reads a chosen backup file and writes each User element into the users table, matched by
        /// name.
        /// </summary>
        private void _import_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.Filter = "XML Files (*.xml)|*.xml";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                String f = ofd.FileName;
                if (f != null)
                {
                    ProgressDialog pd = new ProgressDialog(this, FormStartPosition.CenterScreen);
                    pd.Text = "Importing Users";
                    pd.Show();
                    bool xmlOk = false;
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, loading does not fetch external resources that the file
                    // refers to.
                    doc.XmlResolver = null;
                    try
                    {
                        doc.LoadXml(System.IO.File.ReadAllText(f));
                        xmlOk = true;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Error reading XML file.", "File Read Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    finally
                    {
                        // The finally block runs after either path, and xmlOk limits the import to
                        // a file that parsed. The progress dialog is closed below in every case.
                        if (xmlOk == true)
                        {
                            // RCF.XmlDoc.GetValue must return "true" for RCForb; ExportUsers
                            // writes <RCForb>true</RCForb> right after the Users root.
                            if (RCF.XmlDoc.GetValue(doc, "RCForb") == "true")
                            {
                                // Absolute path: only User elements directly under a Users root
                                // count, and their number sets the progress maximum.
                                XmlNodeList nodes = doc.DocumentElement.SelectNodes("/Users/User");
                                pd.SetMax(nodes.Count);
                                String error = "";
                                for (int i = 0; i < nodes.Count; i++)
                                {
                                    // Eight columns are written, so an import never touches ip,
                                    // logins or lastlogin.
                                    String[] columns = new string[] { "name", "admin", "cantx", "banned", "banned_until", "blocked_freqs", "blocked_features", "club_member" };
                                    // Per-user try: an exception, such as the one thrown for a User
                                    // that lacks one of the elements below, is recorded and the
                                    // loop moves on to the next user.
                                    try
                                    {
                                        String[] values = new string[] { nodes[i]["Name"].InnerText,
                                                                            nodes[i]["Admin"].InnerText,
                                                                            nodes[i]["CanTX"].InnerText,
                                                                            nodes[i]["Banned"].InnerText,
                                                                            nodes[i]["BannedUntil"].InnerText,
                                                                            nodes[i]["BlockedFreqs"].InnerText,
                                                                            nodes[i]["BlockedFeatures"].InnerText, 
                                                                            "0"    };
                                        // A file without ClubMember elements still imports, with
                                        // club_member set to "0"; when the element exists, its
                                        // text replaces that default.
                                        if (nodes[i]["ClubMember"] != null)
                                        {
                                            values = new string[] { nodes[i]["Name"].InnerText,
                                                                            nodes[i]["Admin"].InnerText,
                                                                            nodes[i]["CanTX"].InnerText,
                                                                            nodes[i]["Banned"].InnerText,
                                                                            nodes[i]["BannedUntil"].InnerText,
                                                                            nodes[i]["BlockedFreqs"].InnerText,
                                                                            nodes[i]["BlockedFeatures"].InnerText,
                                                                            nodes[i]["ClubMember"].InnerText    };
                                        }
                                        // Results below -1 are recorded under the user's position
                                        // i in the file, and the loop goes on.
                                        if (
                                            this._db.UpdateOrInsert("users", columns, values, "name = '" + this._db.Escape(nodes[i]["Name"].InnerText) + "'") < -1
                                            )
                                        {
                                            error += "Import Error: User '" + i + "' not inserted/updated." + Environment.NewLine;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        error += "Error: " + ex.Message + Environment.NewLine;
                                    }
                                    pd.Increment(1);
                                }
                                // All per-user messages are shown together in one box, after every
                                // node has been tried.
                                if (error.Length > 0) MessageBox.Show("There was some errors while importing data:" + Environment.NewLine + error, "Import Errors", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.RefreshGrid();
                            }
                            else
                            {
                                MessageBox.Show("Not valid RCForb user backup xml file.", "Invalid XML Backup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    pd.Close();
                    pd.Dispose();
                }
            }
        }

        /// <summary>
        /// Suggests a name of "Users.", then the current date as month abbreviation, day and year,
        /// then ".xml", and saves whatever ExportUsers returns.
        /// </summary>
        private void _export_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "XML Files (*.xml)|*.xml";
            sfd.FileName = "Users." + String.Format("{0:MMM-d-yyyy}", DateTime.Now) + ".xml";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                XmlDocument xml = ExportUsers(this._db);
                if (xml != null)
                {
                    xml.Save(sfd.FileName);
                }
            }
        }

        /// <summary>
        /// Needs only a database, and its progress dialog has no owner. Builds the whole document
        /// as a string and parses it at the end.
        /// </summary>
        public static XmlDocument ExportUsers(RCF.Database _db)
        {
            ProgressDialog pd = new ProgressDialog(null, FormStartPosition.CenterScreen);
            pd.Text = "Building Users XML Export File";
            pd.Show();

            // This column order drives the switch below: id is position 0 and is skipped, name is
            // 1 and club_member is 8.
            String query = "SELECT id,name,admin,cantx,banned,banned_until,blocked_freqs,blocked_features,club_member FROM users ORDER BY name ASC;";
            SortedDictionary<int, String[]> result = _db.QueryWithResults(query);
            pd.SetMax(result.Count);
            String u_name = "", u_admin = "", u_cantx = "", u_banned = "", u_banned_until = "", u_blocked_freqs = "", u_blocked_features = "", u_clubMember = "";
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><Users><RCForb>true</RCForb>");
            foreach (KeyValuePair<int, String[]> row in result)
            {
                int i = 0;
                foreach (String col in row.Value)
                {
                    // Values are escaped, so they can be joined into the markup as text.
                    switch (i)
                    {
                        case 0: break;
                        case 1: u_name = SecurityElement.Escape(col); break;
                        case 2: u_admin = SecurityElement.Escape(col); break;
                        case 3: u_cantx = SecurityElement.Escape(col); break;
                        case 4: u_banned = SecurityElement.Escape(col); break;
                        case 5: u_banned_until = SecurityElement.Escape(col);break;
                        case 6: u_blocked_freqs = SecurityElement.Escape(col); break;
                        case 7: u_blocked_features = SecurityElement.Escape(col); break;
                        case 8: u_clubMember = SecurityElement.Escape(col); break;
                    }
                    i++;
                }

                // Only users that differ from the defaults are written: admin, TX, club member or
                // banned not "0", or a non-empty blocked list. A user with all four at "0" and
                // both lists empty is left out, even if it has a banned_until value.
                if (u_admin != "0" || u_cantx != "0" || u_clubMember != "0" || u_banned != "0" || u_blocked_freqs.Length > 0 || u_blocked_features.Length > 0)
                {
                    sb.Append("<User>");
                    sb.Append("<Name>" + u_name + "</Name>");
                    sb.Append("<Admin>" + u_admin + "</Admin>");
                    sb.Append("<CanTX>" + u_cantx + "</CanTX>");
                    // Element order differs from the select order; import finds each element by
                    // name, so it does not rely on order.
                    sb.Append("<ClubMember>" + u_clubMember + "</ClubMember>");
                    sb.Append("<Banned>" + u_banned + "</Banned>");
                    sb.Append("<BannedUntil>" + u_banned_until + "</BannedUntil>");
                    sb.Append("<BlockedFreqs>" + u_blocked_freqs + "</BlockedFreqs>");
                    sb.Append("<BlockedFeatures>" + u_blocked_features + "</BlockedFeatures>");
                    sb.Append("</User>");
                }

                // Clearing after each row keeps a short row from taking the previous user's
                // values.
                u_name = "";
                u_admin = "";
                u_cantx = "";
                u_banned = "";
                u_banned_until = "";
                u_blocked_freqs = "";
                u_blocked_features = "";
                u_clubMember = "";
                pd.Increment(1);
            }
            // The closing tag completes the string that LoadXml then parses into the returned
            // document.
            sb.Append("</Users>");
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(sb.ToString());
            pd.Close();
            pd.Dispose();

            return xml;
        }

        /// <summary>
        /// Returns to offset 0 whatever the current page.
        /// </summary>
        private void _firstPage_Click(object sender, EventArgs e)
        {
            this._startRecord = 0;
            this.RefreshGrid();
        }

        private void _prevPage_Click(object sender, EventArgs e)
        {
            // From page 3 at size 100 this gives offset 100. On page 1 the result is negative:
            // the start stays as it is and no refresh happens.
            int startRecord = (_currPage - 2) * (this._pageSize);
            if (startRecord >= 0)
            {
                this._startRecord = startRecord;
                this.RefreshGrid();
            }
        }

        /// <summary>
        /// Moves only while pages remain: on page 2 of 3 at size 100, the offset becomes 200.
        /// </summary>
        private void _nextPage_Click(object sender, EventArgs e)
        {
            if (this._currPage < this._totalPages)
            {
                this._startRecord = _currPage * (this._pageSize);
                this.RefreshGrid();
            }
        }

        /// <summary>
        /// Jumps only when there is more than one page: 3 pages at size 100 give offset 200. All
        /// page buttons use _pageSize from the last refresh, while the refresh they trigger reads
        /// the limit picker again.
        /// </summary>
        private void _lastPage_Click(object sender, EventArgs e)
        {
            if (this._totalPages > 1)
            {
                this._startRecord = (_totalPages - 1) * (this._pageSize);
                this.RefreshGrid();
            }
        }

        /// <summary>
        /// The context menu entries reuse the button handlers, so the same selection rules apply.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._delete_Click(sender, e);
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._edit_Click(sender, e);
        }

        /// <summary>
        /// Selects every row on the current page only, since the grid holds a single page.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._grid.SelectAll();
        }

        /// <summary>
        /// Bans with an empty banned_until, one update per selected name, then one refresh for all
        /// of them.
        /// </summary>
        private void banUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this._grid.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in this._grid.SelectedRows)
                {
                    String name = row.Cells[0].Value.ToString();
                    String[] updColumns = new string[] { "name", "banned", "banned_until" };
                    String[] updValues = new string[] { name, "1", "" };
                    this._db.UpdateOrInsert("users", updColumns, updValues, "name = '" + this._db.Escape(name) + "'");
                }
                this.RefreshGrid();
            }
        }

        private void banUserUntilStripMenuItem_Click(object sender, EventArgs e)
        {
            // The end time is taken once, five minutes ahead, so every selected user gets the same
            // value. It is written with DateTime's default ToString format.
            DateTime until = DateTime.Now + TimeSpan.FromMinutes(5);
            if (this._grid.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in this._grid.SelectedRows)
                {
                    String name = row.Cells[0].Value.ToString();
                    String[] updColumns = new string[] { "name", "banned", "banned_until" };
                    String[] updValues = new string[] { name, "1", until.ToString() };
                    this._db.UpdateOrInsert("users", updColumns, updValues, "name = '" + this._db.Escape(name) + "'");
                }
                this.RefreshGrid();
            }
        }

        /// <summary>
        /// Clears both the banned flag and the end time.
        /// </summary>
        private void unBanStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this._grid.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in this._grid.SelectedRows)
                {
                    String name = row.Cells[0].Value.ToString();
                    String[] updColumns = new string[] { "name", "banned", "banned_until" };
                    String[] updValues = new string[] { name, "0", "" };
                    this._db.UpdateOrInsert("users", updColumns, updValues, "name = '" + this._db.Escape(name) + "'");
                }
                this.RefreshGrid();
            }
        }

        /// <summary>
        /// Toggles each selected user's admin flag from the value shown in the grid at cell 4, not
        /// from a fresh database read.
        /// </summary>
        private void swapAdminPermissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this._grid.SelectedRows.Count > 0)
            {
                String name = "";
                String oldAdmin = "";
                String newAdmin = "";

                foreach (DataGridViewRow row in this._grid.SelectedRows)
                {
                    name = row.Cells[0].Value.ToString();
                    oldAdmin = row.Cells[4].Value.ToString();
                    newAdmin = RCF.Numeric.FromBool(!RCF.Numeric.ToBool(oldAdmin));
                    String[] updColumns = new string[] { "name", "admin" };
                    String[] updValues = new string[] { name, newAdmin };
                    this._db.UpdateOrInsert("users", updColumns, updValues, "name = '" + this._db.Escape(name) + "'");
                }
                this.RefreshGrid();
            }
        }

        /// <summary>
        /// Toggles cantx the same way from cell 5. When the result grants TX, a second update also
        /// sets tx_waiting to "0" for that user; revoking TX leaves tx_waiting unchanged.
        /// </summary>
        private void swapTXPermissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this._grid.SelectedRows.Count > 0)
            {
                String name = "";
                String oldCanTx = "";
                String newCanTx = "";

                foreach (DataGridViewRow row in this._grid.SelectedRows)
                {
                    name = row.Cells[0].Value.ToString();
                    oldCanTx = row.Cells[5].Value.ToString();
                    newCanTx = RCF.Numeric.FromBool(!RCF.Numeric.ToBool(oldCanTx));
                    String[] updColumns = new string[] { "name", "cantx" };
                    String[] updValues = new string[] { name, newCanTx };
                    this._db.UpdateOrInsert("users", updColumns, updValues, "name = '" + this._db.Escape(name) + "'");
                    if (RCF.Numeric.ToBool(newCanTx))
                    {
                        updColumns = new string[] { "tx_waiting" };
                        updValues = new string[] { "0" };
                        this._db.UpdateOrInsert("users", updColumns, updValues, "name = '" + this._db.Escape(name) + "'");
                    }
                }
                this.RefreshGrid();
            }
        }

        /// <summary>
        /// Enter in the search box runs the same path as the Search button; SuppressKeyPress keeps
        /// the key from reaching the text box.
        /// </summary>
        private void _searchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this._search_Click(sender,e);
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Header cells report index -1, so only a right-click on a data cell selects that row and
        /// moves the current cell to its first column. This lets the context menu act on the row
        /// under the pointer.
        /// </summary>
        private void _grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Button == MouseButtons.Right)
            {
                this._grid.Rows[e.RowIndex].Selected = true;
                this._grid.CurrentCell = this._grid.Rows[e.RowIndex].Cells[0];
            }
        }
    }
}
