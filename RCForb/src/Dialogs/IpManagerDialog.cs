/*
 * Backs an IP manager window that lists rows of the ips table in a paged, searchable grid and
 * changes them in place. The search controls feed RefreshGrid, which builds the WHERE, ORDER BY,
 * LIMIT and OFFSET text, reloads the grid and recomputes the paging fields that the page buttons
 * read back. Buttons and context-menu items write to the database object for each selected row,
 * then call RefreshGrid so the grid matches the table. Import reads an XML backup row by row into
 * the table, and the static ExportIps builds that same XML shape from the table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security;
using System.Windows.Forms;

namespace RCForb.Dialogs
{
    public partial class IpManagerDialog : Form
    {

        /// <summary>
        /// Table that the grid query and the record count read from.
        /// </summary>
        private static string _tblName = "ips";
        /// <summary>
        /// Columns fetched for the grid, in this order. The context-menu handlers read cells by
        /// position (0 ip, 3 admin, 4 cantx), so reordering this list shifts those indices.
        /// PopulateSearchFields also offers these as the search and order-by choices.
        /// </summary>
        private static string _cols = "ip,hits,lasthit,admin,cantx,banned,banned_until,blocked_freqs,blocked_features";

        /// <summary>
        /// Database object handed in by the caller and passed on to each IpEditorDialog this window
        /// opens.
        /// </summary>
        private RCF.Database _db;
        /// <summary>
        /// Passed through to each IpEditorDialog this window opens.
        /// </summary>
        private RCF.Radio _radio;
        /// <summary>
        /// Recomputed by RefreshGrid after each query; the page buttons read them to choose the
        /// next offset.
        /// </summary>
        private int _totalRecords = 0;
        /// <summary>
        /// Row offset of the first grid row. It is the one paging value set outside RefreshGrid,
        /// and the page buttons move it.
        /// </summary>
        private int _startRecord = 0;
        private int _totalPages = 0;
        private int _pageSize = 0;
        private int _currPage = 0;

        /// <summary>
        /// Sets default choices (LIKE, DESC, limit 100) before the first query, because RefreshGrid
        /// calls ToString on each combo's SelectedItem and a null selection would throw.
        /// PopulateSearchFields then replaces the designer's field list, so index 0 becomes ip for
        /// both search and order-by.
        /// </summary>
        public IpManagerDialog(RCF.Database db, RCF.Radio radio)
        {
            _db = db;
            _radio = radio;
            InitializeComponent();
            Icon = Properties.Resources.RCForbIcon;
            _searchField.SelectedIndex = 0;
            _searchOperator.SelectedIndex = 0;
            _searchOrder.SelectedIndex = 0;
            _searchLimit.SelectedIndex = 3;
            PopulateSearchFields();
            RefreshGrid();
        }

        /// <summary>
        /// Fills both field pickers from _cols, so a user can only search or sort on columns the
        /// grid loads. Clearing first keeps repeated calls from duplicating entries.
        /// </summary>
        private void PopulateSearchFields()
        {
            _searchField.Items.Clear();
            _searchOrderBy.Items.Clear();
            foreach (string cs in RCF.CommaSeparatedValues.Split(_cols))
            {
                _searchField.Items.Add(cs);
                _searchOrderBy.Items.Add(cs);
            }
            _searchField.SelectedIndex = 0;
            _searchOrderBy.SelectedIndex = 0;
        }

        private void RefreshGrid()
        {
            // Builds text such as ip LIKE '192.168.%'. Only the typed value goes through Escape;
            // the field and operator come from fixed drop-down lists.
            string where = _searchField.SelectedItem.ToString() + " " + _searchOperator.SelectedItem.ToString() + " '" + _db.Escape(_searchText.Text) + "' ";
            string orderby = _searchOrderBy.SelectedItem.ToString() + " " + _searchOrder.SelectedItem.ToString();
            string limit = _searchLimit.SelectedItem.ToString();
            string offset = _startRecord.ToString();
            // lasthit is sorted through datetime() rather than as raw text, keeping the chosen
            // direction. This fires only when lasthit is the order-by field.
            if (orderby.Contains("lasthit"))
            {
                orderby = "datetime(lasthit) " + _searchOrder.SelectedItem.ToString();
            }
            // Each refresh replaces the grid's data source, so column auto-size has to be applied
            // again to the new columns.
            _grid.DataSource = RCF.Database.ToDataTable(_cols, _db.Select(_cols, _tblName, where, orderby, limit, offset));
            foreach (DataGridViewColumn col in _grid.Columns)
            {
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }

            // The count uses the same filter but no limit, so it covers every matching row, not
            // just this page.
            _totalRecords = _db.Count(_tblName, where);
            _pageSize = RCF.Numeric.ToInt(limit);
            // Page numbers are 1-based. With offset 200 and page size 100, ceil(201/100) gives
            // page 3; with 250 matches, ceil(250/100) gives 3 pages. Zero matches yield 0 pages,
            // while the current page still shows 1.
            _currPage = RCF.Numeric.ToInt(Math.Ceiling((double)(_startRecord + 1) / _pageSize).ToString());
            _totalPages = RCF.Numeric.ToInt(Math.Ceiling((double)_totalRecords / _pageSize).ToString());
            string plural = " page";
            if (_totalPages > 1) plural += "s";
            _pagingStats.Text = _totalRecords.ToString() + " results in " + _totalPages.ToString() + plural + ".";
            _pagingCurrent.Text = _currPage.ToString();
        }

        private void _add_Click(object sender, EventArgs e)
        {
            // The grid reloads only when the editor returns OK, so a cancelled add leaves the
            // current page as it was.
            IpEditorDialog iped = new IpEditorDialog(_db, _radio);
            if (iped.ShowDialog() == DialogResult.OK)
            {
                RefreshGrid();
            }
        }

        /// <summary>
        /// Opens the editor for one row even when several are selected, because the loop exits
        /// after the first row it yields. Cell 0 holds the ip, which LoadIP receives.
        /// </summary>
        private void _edit_Click(object sender, EventArgs e)
        {
            if (_grid.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in _grid.SelectedRows)
                {
                    string id = row.Cells[0].Value.ToString();
                    IpEditorDialog iped = new IpEditorDialog(_db, _radio);
                    iped.LoadIP(id);
                    if (iped.ShowDialog() == DialogResult.OK)
                    {
                        RefreshGrid();
                    }
                    break;
                }
            }
        }

        private void _searchButton_Click(object sender, EventArgs e)
        {
            // A new search restarts at offset 0, since the old offset may lie past the end of the
            // new result set.
            _startRecord = 0;
            RefreshGrid();
        }

        private void _delete_Click(object sender, EventArgs e)
        {
            if (_grid.SelectedRows.Count > 0)
            {
                string pluralize = "ip";
                if (_grid.SelectedRows.Count > 1) pluralize += "s";
                // The count in the prompt is the number of rows about to be removed; answering No
                // leaves the table untouched.
                if (MessageBox.Show("Are you sure you want to delete '" + _grid.SelectedRows.Count.ToString() + "' selected " + pluralize + "?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The progress dialog is sized to the selection and advanced once per delete.
                    // The refresh comes after the loop, once every selected row has been read.
                    ProgressDialog pd = new ProgressDialog(this, FormStartPosition.CenterScreen);
                    pd.Text = "Deleting Selected IPs";
                    pd.SetMax(_grid.SelectedRows.Count);
                    pd.Show();
                    foreach (DataGridViewRow row in _grid.SelectedRows)
                    {
                        string id = row.Cells[0].Value.ToString();
                        // Each delete matches on the ip text from cell 0, escaped before it is
                        // quoted.
                        _db.Delete("ips", "ip='" + _db.Escape(id) + "'");
                        pd.Increment(1);
                    }
                    pd.Close();
                    pd.Dispose();
                    RefreshGrid();
                }
            }
        }

        private void _import_Click(object sender, EventArgs e)
        {
            var openfile = new OpenFileDialog();
            openfile.Multiselect = false;
            openfile.Filter = "XML Files (*.xml)|*.xml";
            if (openfile.ShowDialog() == DialogResult.OK)
            {
                string ff = openfile.FileName;
                if (ff != null)
                {
                    ProgressDialog pd = new ProgressDialog(this, FormStartPosition.CenterScreen);
                    pd.Text = "Importing Users";
                    pd.Show();
                    bool xmlLoaded = false;
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    // A null resolver stops the loader from fetching external resources that the
                    // file refers to, such as DTDs.
                    xmlDoc.XmlResolver = null;
                    try
                    {
                        // Any read or parse failure only shows a warning. xmlLoaded stays false,
                        // and the method falls through to close the progress dialog.
                        xmlDoc.LoadXml(System.IO.File.ReadAllText(ff));
                        xmlLoaded = true;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Error reading XML file.", "File Read Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (xmlLoaded)
                    {
                        // The file must carry the marker element that ExportIps writes as true;
                        // any other XML is rejected with a warning.
                        if (RCF.XmlDoc.GetValue(xmlDoc, "RCForb") == "true")
                        {
                            // Rows are found by absolute path, so they must sit directly under an
                            // IPs root, the shape ExportIps produces.
                            System.Xml.XmlNodeList xml = xmlDoc.DocumentElement.SelectNodes("/IPs/Row");
                            pd.SetMax(xml.Count);
                            string errList = "";
                            for (int i = 0; i < xml.Count; i++)
                            {
                                // The field and value arrays pair by position, and each Row needs
                                // all seven child elements named here.
                                string[] dbFields = { "ip", "admin", "cantx", "banned", "banned_until", "blocked_freqs", "blocked_features" };
                                string[] dbValues = { xml.Item(i)["IP"].InnerText, xml.Item(i)["Admin"].InnerText, xml.Item(i)["CanTX"].InnerText,
                            xml.Item(i)["Banned"].InnerText, xml.Item(i)["BannedUntil"].InnerText, xml.Item(i)["BlockedFreqs"].InnerText,
                            xml.Item(i)["BlockedFeatures"].InnerText };

                                try
                                {
                                    // Written through UpdateOrInsert, matched on the escaped IP
                                    // text. A return below -1 is logged by row index and an
                                    // exception by its message, so one bad row does not stop the
                                    // rest.
                                    if (_db.UpdateOrInsert("ips", dbFields, dbValues, "ip = '" + _db.Escape(xml.Item(i)["IP"].InnerText) + "'") < -1)
                                    {
                                        errList += "Import Error: Row '" + i.ToString() + "' not inserted." + Environment.NewLine;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    errList += "Error: " + ex.Message + Environment.NewLine;
                                }
                                pd.Increment(1);
                            }
                            // Collected errors are shown once after all rows have been processed.
                            if (errList.Length > 0) MessageBox.Show("There was some errors while importing data:" + Environment.NewLine + errList, "Import Errors", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // The grid is refreshed only after a file has passed the marker check
                            // and all its rows have been processed.
                            RefreshGrid();
                        }
                        else
                        {
                            MessageBox.Show("Not valid RCForb IP backup xml file.", "Invalid XML Backup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    // Reached whenever a file was chosen, including after read failures and
                    // rejected files.
                    pd.Close();
                    pd.Dispose();
                }
            }
        }

        private void _export_Click(object sender, EventArgs e)
        {
            var savefile = new SaveFileDialog();
            savefile.Filter = "XML Files (*.xml)|*.xml";
            // The default name embeds today's date in month-day-year form.
            savefile.FileName = "IPs." + string.Format("{0:MMM-d-yyyy}", DateTime.Now) + ".xml";
            if (savefile.ShowDialog() == DialogResult.OK)
            {
                // Nothing is written if the export returns null.
                System.Xml.XmlDocument xmlDoc = ExportIps(_db);
                if (xmlDoc != null)
                {
                    xmlDoc.Save(savefile.FileName);
                }
            }
        }

        /// <summary>
        /// Static, so it can run without this window open. It uses the database passed in and opens
        /// a progress dialog with no owner.
        /// </summary>
        public static System.Xml.XmlDocument ExportIps(RCF.Database _db)
        {
            ProgressDialog pd = new ProgressDialog(null, FormStartPosition.CenterScreen);
            pd.Text = "Building IPs XML Export File";
            pd.Show();
            // The RCForb marker placed first under IPs is what import checks for; 10000 is only
            // the builder's starting capacity.
            System.Text.StringBuilder xml = new System.Text.StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><IPs><RCForb>true</RCForb>", 10000);
            // Reads ips with its own column list, separate from _cols, sorted by ip.
            string SQLQuery = "SELECT id,ip,admin,cantx,banned,banned_until,blocked_freqs,blocked_features FROM ips ORDER BY ip ASC;";
            SortedDictionary<int, string[]> DBValues = _db.QueryWithResults(SQLQuery);
            pd.SetMax(DBValues.Count);
            // Values for one row, cleared after each row so that one row cannot carry values into
            // the next.
            string ip = "";
            string admin = "";
            string cantx = "";
            string banned = "";
            string bannedUntil = "";
            string blockedFreqs = "";
            string blockedFeatures = "";

            foreach (KeyValuePair<int, string[]> s in DBValues)
            {
                int j = 0;
                foreach (string k in s.Value)
                {
                    // Cases follow the SELECT column order above, with id at 0 skipped, so
                    // changing the query means renumbering them. Values are escaped, so they can
                    // be joined into the markup as text.
                    switch (j++)
                    {
                        case 0: //id
                            break;
                        case 1: // ip
                            ip = SecurityElement.Escape(k);
                            break;
                        case 2: // admin
                            admin = SecurityElement.Escape(k);
                            break;
                        case 3: //can_tx
                            cantx = SecurityElement.Escape(k);
                            break;
                        case 4: //banned
                            banned = SecurityElement.Escape(k);
                            break;
                        case 5: //banned_until
                            bannedUntil = SecurityElement.Escape(k);
                            break;
                        case 6: //blocked_freqs
                            blockedFreqs = SecurityElement.Escape(k);
                            break;
                        case 7: //blocked_features
                            blockedFeatures = SecurityElement.Escape(k);
                            break;
                        default:
                            break;
                    }
                }
                //assemble xml data
                if (admin != "0" || cantx != "0" || banned != "0" || blockedFreqs.Length > 0 || blockedFeatures.Length > 0)
                {
                    // A row is written only if admin, cantx or banned is not 0, or a blocked list
                    // is non-empty. A row with 0, 0, 0 and empty lists is skipped even if
                    // banned_until holds a value.
                    xml.Append("<Row><IP>" + ip + "</IP><Admin>" + admin + "</Admin><CanTX>" + cantx + "</CanTX>" +
                        "<Banned>" + banned + "</Banned><BannedUntil>" + bannedUntil + "</BannedUntil>" +
                        "<BlockedFreqs>" + blockedFreqs + "</BlockedFreqs>" + "<BlockedFeatures>" + blockedFeatures + "</BlockedFeatures>" +
                        "</Row>");
                }
                //reset data
                ip = "";
                admin = "";
                cantx = "";
                banned = "";
                bannedUntil = "";
                blockedFreqs = "";
                blockedFeatures = "";
                pd.Increment(1);
            }
            // Closes the root element opened in the builder's initial text.
            xml.Append("</IPs>");

            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // Parsing the assembled text yields the document object that callers save.
            xmlDoc.LoadXml(xml.ToString());
            pd.Close();
            pd.Dispose();
            return xmlDoc;
        }

        private void _firstPage_Click(object sender, EventArgs e)
        {
            _startRecord = 0;
            RefreshGrid();
        }

        /// <summary>
        /// Steps back one page from _currPage: on page 3 with size 100 the new offset is (3-2)*100
        /// = 100. On page 1 the result is negative, so nothing happens.
        /// </summary>
        private void _prevPage_Click(object sender, EventArgs e)
        {
            int startRecord = ((_currPage - 1) - 1) * _pageSize;
            if (startRecord >= 0)
            {
                _startRecord = startRecord;
                RefreshGrid();
            }
        }

        /// <summary>
        /// Moves only while pages remain. Page n+1 starts at n times the page size; for example,
        /// from page 2 at size 50 the offset becomes 100.
        /// </summary>
        private void _nextPage_Click(object sender, EventArgs e)
        {
            if (_currPage < _totalPages)
            {
                _startRecord = (_currPage) * _pageSize;
                RefreshGrid();
            }
        }

        private void _lastPage_Click(object sender, EventArgs e)
        {
            // With one page or none, the last page is already shown, so no new query runs. For 250
            // rows at 100 per page the offset becomes (3-1)*100 = 200.
            if (_totalPages > 1)
            {
                _startRecord = (_totalPages - 1) * _pageSize;
                RefreshGrid();
            }
        }

        /// <summary>
        /// The menu entries reuse the button handlers, so both paths behave the same.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _delete_Click(sender, e);
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _edit_Click(sender, e);
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _grid.SelectAll();
        }

        /// <summary>
        /// Sets banned to 1 and writes an empty banned_until for each selected ip, matched on the
        /// escaped ip.
        /// </summary>
        private void banToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_grid.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in _grid.SelectedRows)
                {
                    string ip = row.Cells[0].Value.ToString();
                    string[] names = { "ip", "banned", "banned_until" };
                    string[] values = { ip, "1", "" };
                    _db.UpdateOrInsert("ips", names, values, "ip = '" + _db.Escape(ip) + "'");
                }
                RefreshGrid();
            }
        }

        private void banUntilStripMenuItem_Click(object sender, EventArgs e)
        {
            // The end time is five minutes after the click and is shared by every selected row. It
            // is stored with DateTime.ToString, so its text follows the current culture's format.
            DateTime banUntil = DateTime.Now + TimeSpan.FromMinutes(5);
            if (_grid.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in _grid.SelectedRows)
                {
                    string ip = row.Cells[0].Value.ToString();
                    string[] names = { "ip", "banned", "banned_until" };
                    string[] values = { ip, "1", banUntil.ToString() };
                    _db.UpdateOrInsert("ips", names, values, "ip = '" + _db.Escape(ip) + "'");
                }
                RefreshGrid();
            }
        }

        /// <summary>
        /// Clears the ban flag and the end time together for each selected ip.
        /// </summary>
        private void unBanStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_grid.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in _grid.SelectedRows)
                {
                    string ip = row.Cells[0].Value.ToString();
                    string[] names = { "ip", "banned", "banned_until" };
                    string[] values = { ip, "0", "" };
                    _db.UpdateOrInsert("ips", names, values, "ip = '" + _db.Escape(ip) + "'");
                }
                RefreshGrid();
            }
        }

        private void swapAdminPermissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_grid.SelectedRows.Count > 0)
            {
                string ip = "";
                string currStatus = "";
                string newStatus = "";
                foreach (DataGridViewRow row in _grid.SelectedRows)
                {
                    ip = row.Cells[0].Value.ToString();
                    // Cell 3 is admin in the _cols order. Each row's own value is inverted, so in
                    // a mixed selection every row flips instead of all being set alike.
                    currStatus = row.Cells[3].Value.ToString();
                    newStatus = RCF.Numeric.FromBool(!RCF.Numeric.ToBool(currStatus));
                    string[] names = { "ip", "admin" };
                    string[] values = { ip, newStatus };
                    _db.UpdateOrInsert("ips", names, values, "ip = '" + _db.Escape(ip) + "'");
                }
                RefreshGrid();
            }
        }

        private void swapTXPermissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_grid.SelectedRows.Count > 0)
            {
                string ip = "";
                string currStatus = "";
                string newStatus = "";
                foreach (DataGridViewRow row in _grid.SelectedRows)
                {
                    ip = row.Cells[0].Value.ToString();
                    // Cell 4 is cantx, toggled row by row in the same way as the admin swap.
                    currStatus = row.Cells[4].Value.ToString();
                    newStatus = RCF.Numeric.FromBool(!RCF.Numeric.ToBool(currStatus));
                    string[] names = { "ip", "cantx" };
                    string[] values = { ip, newStatus };
                    _db.UpdateOrInsert("ips", names, values, "ip = '" + _db.Escape(ip) + "'");
                }
                RefreshGrid();
            }
        }

        private void _searchText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs a search from the first page; suppressing the key stops it from reaching
            // the text box.
            if (e.KeyCode == Keys.Return)
            {
                _searchButton_Click(sender, e);
                e.SuppressKeyPress = true;
            }
        }

        private void _grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A negative index means a header cell, which is ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // A right-click marks the row under the cursor selected and makes its first
                    // cell current, so the context menu's actions include that row.
                    _grid.Rows[e.RowIndex].Selected = true;
                    _grid.CurrentCell = _grid.Rows[e.RowIndex].Cells[0];
                }
            }
        }
    }
}
