/*
 * A user control that lists, searches, pages and edits the rows of the "memories" table, and
 * imports and exports them as XML. Refresh must run first: it stores the database and radio, reads
 * the table's column list into the search and sort drop-downs, and loads the first page.
 * RefreshGrid then builds the WHERE, ORDER BY, LIMIT and OFFSET from the search controls and
 * recomputes the paging fields that the page buttons read. Add, edit and home-frequency open
 * MemoryEditorDialog and reload the grid on OK. Delete and clear also remove the home row in
 * "events" when its memory goes, and export writes the same Mems/Mem shape that import reads back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Security;
using System.IO;
using RCForb.Dialogs;
using RemoteHams;
using RCF;

namespace RCForb.Controls
{
	public partial class MemoryManagerControl : UserControl
	{
        /// <summary>
        /// Set by Refresh. Add, edit and home-frequency return early while either one is still
        /// null.
        /// </summary>
        private Database _db = null;
        private RCF.Radio _radio = null;

        /// <summary>
        /// Set by Refresh: the table name is fixed at "memories", and _cols holds its
        /// comma-separated column list, used both as the SELECT list and as the search and sort
        /// choices.
        /// </summary>
        private String _tblName;
        private String _cols;

        /// <summary>
        /// Paging state, recomputed by each RefreshGrid. _startRecord is the zero-based row offset
        /// sent as OFFSET, _currPage is one-based, and _pageSize comes from the limit drop-down.
        /// </summary>
        private Int32 _totalRecords = 0;
        private Int32 _startRecord = 0;
        private Int32 _totalPages = 0;
        private Int32 _pageSize = 0;
        private Int32 _currPage = 0;

		public MemoryManagerControl()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Write-only. It leaves the clear button alone, and because CanDelete also sets the delete
        /// button, whichever setter runs last decides whether delete is enabled.
        /// </summary>
        public bool ReadOnly
        {
            set
            {
                _add.Enabled = !value;
                _edit.Enabled = !value;
                _delete.Enabled = !value;
            }
        }

        public bool CanDelete
        {
            set
            {
                _delete.Enabled = value;
                _clear.Enabled = value;
            }
        }

        /// <summary>
        /// The column list must be read before PopulateSearchFields, which builds the drop-downs
        /// from it. Index 3 of the limit list is "100", so the first page shows up to 100 rows.
        /// </summary>
        public void Refresh(Database db, RCF.Radio radio)
        {
            _db = db;
            _radio = radio;

            _tblName = "memories";
            _cols = _db.GetTableColumns(_tblName);

            // PopulateSearchFields replaces these items right after, so the selection that counts
            // for the search field is the one it makes.
            if (_searchField.Items.Count > 0) _searchField.SelectedIndex = 0;
            if (_searchOperator.Items.Count > 0) _searchOperator.SelectedIndex = 0;
            if (_searchOrder.Items.Count > 0) _searchOrder.SelectedIndex = 0;
            if (_searchLimit.Items.Count > 0) _searchLimit.SelectedIndex = 3;

            PopulateSearchFields();
            RefreshGrid();
        }

        /// <summary>
        /// Swaps the designer's fixed field names for the table's real columns, and starts both
        /// drop-downs on the first column so RefreshGrid always finds a selected item.
        /// </summary>
        private void PopulateSearchFields()
        {
            _searchField.Items.Clear();
            _searchOrderBy.Items.Clear();

            foreach (String field in CommaSeparatedValues.Split(_cols))
            {
                _searchField.Items.Add(field);
                _searchOrderBy.Items.Add(field);
            }

            if (_searchField.Items.Count > 0) _searchField.SelectedIndex = 0;
            if (_searchOrderBy.Items.Count > 0) _searchOrderBy.SelectedIndex = 0;
        }

        /// <summary>
        /// Every drop-down needs a selected item, or SelectedItem.ToString throws. With field
        /// "name", operator "LIKE" and text "*", the filter is "name LIKE '*' ". Only the typed
        /// text passes through Escape; the field and operator come from drop-down lists.
        /// </summary>
        private void RefreshGrid()
        {
            String where = _searchField.SelectedItem.ToString() + " " +
                           _searchOperator.SelectedItem.ToString() + " '" +
                           _db.Escape(_searchText.Text) + "' ";

            String orderby = _searchOrderBy.SelectedItem.ToString() + " " +
                             _searchOrder.SelectedItem.ToString();

            String limit = _searchLimit.SelectedItem.ToString();
            String offset = _startRecord.ToString();

            // The select returns one string array per row, and ToDataTable turns those rows into
            // columns named by _cols.
            _grid.DataSource = Database.ToDataTable(_cols, _db.Select(_cols, _tblName, where, orderby, limit, offset));

            // Sizes every column to its widest cell after each reload, since the bound columns are
            // rebuilt.
            foreach (System.Windows.Forms.DataGridViewColumn col in _grid.Columns)
            {
                col.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            }

            // The count uses the same filter but no limit, so the total covers every matching row,
            // not just this page.
            _totalRecords = _db.Count(_tblName, where);
            _pageSize = Numeric.ToInt(limit);
            // With offset 200 and 100 per page, the current page is ceil(201/100) = 3. With 250
            // matches there are ceil(2.5) = 3 pages, shown as "250 results in 3 pages.". With no
            // matches it reads "0 results in 0 page." and the current page is 1.
            _currPage = Numeric.ToInt(Math.Ceiling((_startRecord + 1.0) / _pageSize).ToString());
            _totalPages = Numeric.ToInt(Math.Ceiling((_totalRecords * 1.0) / _pageSize).ToString());
            String plural = " page";
            if (_totalPages > 1) plural += "s";
            _pagingStats.Text = _totalRecords.ToString() + " results in " + _totalPages.ToString() + plural + ".";
            _pagingCurrent.Text = _currPage.ToString();
        }

        /// <summary>
        /// Resets to offset 0 so a new filter always opens on its first page.
        /// </summary>
        private void _search_Click(object sender, EventArgs e)
        {
            _startRecord = 0;
            RefreshGrid();
        }

        /// <summary>
        /// The new memory only shows once the grid reloads, which happens on OK.
        /// </summary>
        private void _add_Click(object sender, EventArgs e)
        {
            if (_db == null || _radio == null) return;

            MemoryEditorDialog med = new MemoryEditorDialog(_db, _radio);
            switch (med.ShowDialog())
            {
                case System.Windows.Forms.DialogResult.OK:
                    RefreshGrid();
                    break;
                case System.Windows.Forms.DialogResult.Cancel:
                    break;
            }
        }

        /// <summary>
        /// Opens only the first selected row, since the loop returns after one dialog. Cells[0] is
        /// the first column of _cols, taken as the memory id, as in delete.
        /// </summary>
        private void _edit_Click(object sender, EventArgs e)
        {
            if (_db == null || _radio == null) return;

            if (_grid.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in _grid.SelectedRows)
                {
                    String memID = row.Cells[0].Value.ToString();
                    
                    MemoryEditorDialog med = new MemoryEditorDialog(_db, _radio);
                    med.LoadMem(memID);
                    switch (med.ShowDialog())
                    {
                        case System.Windows.Forms.DialogResult.OK:
                            RefreshGrid();
                            break;
                        case System.Windows.Forms.DialogResult.Cancel:
                            break;
                    }
                    
                    return;
                }
            }
        }

        /// <summary>
        /// Asks first, naming the count and a singular or plural noun, and deletes each selected
        /// row by its first-column id, with a progress step per row.
        /// </summary>
        private void _delete_Click(object sender, EventArgs e)
        {
            if (_grid.SelectedRows.Count > 0)
            {
                String recordSingularOrPlural = "record";
                if (_grid.SelectedRows.Count > 1) recordSingularOrPlural += "s";
                DialogResult dr = MessageBox.Show("Are you sure you want to delete '" + _grid.SelectedRows.Count.ToString() + "' selected " + recordSingularOrPlural + "?",
                    "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dr == DialogResult.Yes)
                {
                    ProgressDialog pDlg = new ProgressDialog(this.ParentForm, FormStartPosition.CenterScreen);
                    pDlg.Text = "Deleting Selected Records";
                    pDlg.SetMax(_grid.SelectedRows.Count);
                    pDlg.Show();

                    // Reads at most one home event (no ordering, limit "1", offset "0") before the
                    // loop. If any deleted memory matches its mem_id, that home row is removed
                    // too, so the home entry is not left pointing at a gone memory.
                    SortedDictionary<Int32, String[]> homeEvents = _db.Select("mem_id", "events", "home='1'", null, "1", "0");

                    foreach (DataGridViewRow row in _grid.SelectedRows)
                    {
                        String memID = row.Cells[0].Value.ToString();
                        _db.Delete(_tblName, "id='" + _db.Escape(memID) + "'");

                        if (homeEvents.Count > 0)
                        {
                            if (memID == homeEvents[0][0])
                            {
                                _db.Delete("events", "home='1'");
                            }
                        }

                        pDlg.Increment(1);
                    }

                    pDlg.Close();
                    pDlg.Dispose();
                    RefreshGrid();
                }
            }
        }

        /// <summary>
        /// Offset 0 is always page 1, so this needs no bounds check.
        /// </summary>
        private void _firstPage_Click(object sender, EventArgs e)
        {
            _startRecord = 0;
            RefreshGrid();
        }

        private void _prevPage_Click(object sender, EventArgs e)
        {
            // From page 3 at 100 per page this yields offset 100, the start of page 2. On page 1
            // the result is negative: the start stays as it is and the grid is not reloaded.
            Int32 startRecord = checked((_currPage - 2) * _pageSize);
            if (startRecord >= 0)
            {
                _startRecord = startRecord;
                RefreshGrid();
            }
        }

        /// <summary>
        /// Blocked on the last page. From page 2 at 100 per page this yields offset 200, the start
        /// of page 3. The checked multiply throws OverflowException rather than wrapping.
        /// </summary>
        private void _nextPage_Click(object sender, EventArgs e)
        {
            if (_currPage < _totalPages)
            {
                _startRecord = checked(_currPage * _pageSize);
                RefreshGrid();
            }
        }

        /// <summary>
        /// With 3 pages at 100 per page this yields offset 200. On one page or none there is
        /// nothing to jump to.
        /// </summary>
        private void _lastPage_Click(object sender, EventArgs e)
        {
            if (_totalPages > 1)
            {
                _startRecord = checked((_totalPages - 1) * _pageSize);
                RefreshGrid();
            }
        }

        /// <summary>
        /// Enter runs the same search as the button. SuppressKeyPress keeps the key from reaching
        /// the text box afterwards.
        /// </summary>
        private void _searchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this._search_Click(sender, e);
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// The filter "id!='-1'" matches every row whose id is not -1. The home event is removed as
        /// well, since its memory is gone.
        /// </summary>
        private void _clear_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Are you sure you want to clear table '" + _tblName + "' ?",
                "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                _db.Delete(_tblName, "id!='-1'");
                _db.Delete("events", "home='1'");
                RefreshGrid();
            }
        }

        /// <summary>
        /// Only one file may be chosen. The progress dialog is closed on every path, after the
        /// whole parse and import block.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Multiselect = false;
            ofd.Filter = "XML Files (*.xml)|*.xml";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                String fileName = ofd.FileName;
                if (fileName != null)
                {
                    ProgressDialog pDlg = new ProgressDialog(this.ParentForm, FormStartPosition.CenterScreen);
                    pDlg.Text = "Importing Memories";
                    pDlg.Show();

                    Boolean fileParsed = false;
                    XmlDocument xdoc = new XmlDocument();
                    // With no resolver, external DTDs and entities in the file are not fetched.
                    xdoc.XmlResolver = null;
                    try
                    {

                        xdoc.LoadXml(System.IO.File.ReadAllText(fileName));
                        fileParsed = true;

                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Error reading XML file.", "File Read Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    finally
                    {
                        // The import runs in finally but only when LoadXml succeeded, so a parse
                        // error shows just the read-error box.
                        if (fileParsed)
                        {
                            // The file must carry RCForb set to "true", the marker ExportMems
                            // writes, or it is refused as not a backup.
                            if (XmlDoc.GetValue(xdoc, "RCForb") == "true") //Import Data file
                            {
                                // The absolute path needs Mems as the root element, which matches
                                // ExportMems' output.
                                XmlNodeList mem_nodes = xdoc.DocumentElement.SelectNodes("/Mems/Mem");
                                pDlg.SetMax(mem_nodes.Count);

                                string importErrors = "";

                                for (int i = 0; i < mem_nodes.Count; i++)
                                {
                                    // The column order matches the vals array below, one to one.
                                    string[] cols = { "name", "description", "frequency", "mode", "filter", "ctcss", "dcs", "rptShift", "rptOff" };
                                    try
                                    {
                                        // A Mem that lacks one of these elements is reported
                                        // below and the next one is imported.
                                        string[] vals = { mem_nodes[i]["Name"].InnerText, mem_nodes[i]["Info"].InnerText, mem_nodes[i]["Freq"].InnerText,
                                                              mem_nodes[i]["Mode"].InnerText, mem_nodes[i]["Filter"].InnerText, mem_nodes[i]["CTCSS"].InnerText,
                                                              mem_nodes[i]["DCS"].InnerText, mem_nodes[i]["RPTShift"].InnerText, mem_nodes[i]["RPTOff"].InnerText
                                                      };
                                        // A result of -1 or less counts as a failure. The reported
                                        // index is the zero-based position of the Mem in the file.
                                        if (_db.Insert("memories", cols, vals) <= -1)
                                        {
                                            importErrors += "Import Error: Mem '" + i.ToString() + "' not inserted/updated." + Environment.NewLine;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        importErrors += "Error: " + ex.Message + Environment.NewLine;
                                    }

                                    pDlg.Increment(1);
                                }
                                // Errors are collected across all Mems and shown in one box, after
                                // every Mem has been tried.
                                if (importErrors.Length > 0)
                                {
                                    MessageBox.Show("There was some errors while importing data:" + Environment.NewLine + importErrors, "Import Errors", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                                }

                                RefreshGrid();
                            }
                            else
                            {
                                MessageBox.Show("Not valid RCForb user backup xml file.",
                                    "Invalid XML Backup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                        }

                    }
                    pDlg.Close();
                    pDlg.Dispose();
                }
            }
        }

        /// <summary>
        /// The suggested file name embeds the current date in MMM-d-yyyy form. Nothing is written
        /// if ExportMems returns null or the dialog is cancelled.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "XML Files (*.xml)|*.xml";
            sfd.FileName = "Memories." + String.Format("{0:MMM-d-yyyy}", DateTime.Now) + ".xml";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                XmlDocument xdoc = ExportMems(_db);
                if (xdoc != null)
                {
                    xdoc.Save(sfd.FileName);
                }
            }
        }

        /// <summary>
        /// Static and given the database as a parameter, so it needs no control instance, and its
        /// progress dialog has no owner. Rows come out ordered by frequency ascending.
        /// </summary>
        public static XmlDocument ExportMems(Database _db)
        {
            ProgressDialog pDlg = new ProgressDialog(null, FormStartPosition.CenterScreen);
            pDlg.Text = "Building Memories XML Export File";
            pDlg.Show();

            String sql = "SELECT id,name,description,frequency,mode,filter,ctcss,dcs,rptShift,rptOff FROM memories ORDER BY frequency ASC;";
            SortedDictionary<Int32, String[]> expMap = _db.QueryWithResults(sql);

            pDlg.SetMax(expMap.Count);

            String xName = "";
            String xInfo = "";
            String xFreq = "";
            String xMode = "";
            String xFilter = "";
            String xCTCSS = "";
            String xDCS = "";
            String xRPTShift = "";
            String xRPTOff = "";

            // The RCForb element set to true is the marker that buttonImport_Click checks before
            // importing.
            StringBuilder xmlStr = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><Mems><RCForb>true</RCForb>");

            foreach (KeyValuePair<Int32, String[]> resultRow in expMap)
            {
                int i = 0;
                // Fields are mapped by position in the SELECT list: index 0 (id) is skipped, and
                // each other value is escaped with SecurityElement.Escape so characters such as &
                // or < keep the markup well formed.
                foreach (String resultField in resultRow.Value)
                {
                    switch (i)
                    {
                        case 0: //id
                            break;
                        case 1:
                            xName = SecurityElement.Escape(resultField);
                            break;
                        case 2:
                            xInfo = SecurityElement.Escape(resultField);
                            break;
                        case 3:
                            xFreq = SecurityElement.Escape(resultField);
                            break;
                        case 4:
                            xMode = SecurityElement.Escape(resultField);
                            break;
                        case 5:
                            xFilter = SecurityElement.Escape(resultField);
                            break;
                        case 6:
                            xCTCSS = SecurityElement.Escape(resultField);
                            break;
                        case 7:
                            xDCS = SecurityElement.Escape(resultField);
                            break;
                        case 8:
                            xRPTShift = SecurityElement.Escape(resultField);
                            break;
                        case 9:
                            xRPTOff = SecurityElement.Escape(resultField);
                            break;
                    }

                    i++;
                }

                xmlStr.Append("<Mem><Name>" + xName + "</Name><Info>" + xInfo + "</Info><Freq>" + xFreq + "</Freq><Mode>" + xMode + "</Mode><Filter>" + xFilter
                    + "</Filter><CTCSS>" + xCTCSS + "</CTCSS><DCS>" + xDCS + "</DCS><RPTShift>" + xRPTShift + "</RPTShift><RPTOff>" + xRPTOff + "</RPTOff></Mem>");

                // Cleared after each row so a row with fewer fields never carries values over from
                // the row before.
                xName = "";
                xInfo = "";
                xFreq = "";
                xMode = "";
                xFilter = "";
                xCTCSS = "";
                xDCS = "";
                xRPTShift = "";
                xRPTOff = "";

                pDlg.Increment(1);
            }

            xmlStr.Append("</Mems>");

            // Parsing the built string here returns a document that the caller can save, and it
            // throws if the markup is not well formed.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlStr.ToString());

            pDlg.Close();
            pDlg.Dispose();

            return xmlDoc;
        }

        /// <summary>
        /// If a home event exists, its mem_id must convert to a number above zero, and then that
        /// memory opens for editing; otherwise nothing happens. With no home event at all, the
        /// dialog opens in new-home-frequency mode.
        /// </summary>
        private void buttonHomeFreqEdit_Click(object sender, EventArgs e)
        {
            if (_db == null || _radio == null) return;

            SortedDictionary<Int32, String[]> homeEvents = _db.Select("id,mem_id", "events", "home='1'", null, "1", "0");
            if (homeEvents.Count > 0)
            {
                if (Numeric.ToInt(homeEvents[0][1]) > 0)
                {
                    String memID = homeEvents[0][1];

                    MemoryEditorDialog med = new MemoryEditorDialog(_db, _radio);
                    med.LoadMem(memID);
                    switch (med.ShowDialog())
                    {
                        case System.Windows.Forms.DialogResult.OK:
                            RefreshGrid();
                            break;
                        case System.Windows.Forms.DialogResult.Cancel:
                            break;
                    }
                }
            }
            else
            {
                MemoryEditorDialog med = new MemoryEditorDialog(_db, _radio);
                med.AddNewHomeFreq = true;
                switch (med.ShowDialog())
                {
                    case System.Windows.Forms.DialogResult.OK:
                        RefreshGrid();
                        break;
                    case System.Windows.Forms.DialogResult.Cancel:
                        break;
                }
            }
        }
	}
}
