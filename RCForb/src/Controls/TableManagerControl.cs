/*
 * Browses one database table a page at a time in a grid, with search, sort, paging, add, edit,
 * delete, clear and XML export. Refresh stores the database and table, reads the column list,
 * refills the field pickers and runs the first query. RefreshGrid turns the search controls into
 * where, order, limit and offset strings, binds the returned rows to the grid, then counts
 * matching rows to recompute the page number and page count. The paging and search handlers move
 * _startRecord, and the add, edit, delete and clear handlers change rows, before calling
 * RefreshGrid again. Refresh must run before any handler, because they all rely on _db, _tblName
 * and _cols.
 */
using RCF;
using RCForb.Dialogs;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace RCForb.Controls
{
	public partial class TableManagerControl : UserControl
	{
		#region privates
		private Database _db;
		private string _tblName;
		/// <summary>
		/// Comma-separated column list from GetTableColumns; it serves as the SELECT list and fills
		/// both field pickers.
		/// </summary>
		private string _cols;
		private int _totalRecords = 0;
		/// <summary>
		/// Zero-based row offset sent to the query; _currPage is derived from it and is one-based.
		/// </summary>
		private int _startRecord = 0;
		private int _totalPages = 0;
		private int _pageSize = 0;
		private int _currPage = 0;
		#endregion

		#region properties
		public bool ReadOnly
		{
			// Write-only; turns off Add, Edit and Delete but leaves Clear alone. CanDelete also
			// sets Delete, so whichever setter runs last wins for that button.
			set
			{
				_add.Enabled = !value;
				_edit.Enabled = !value;
				_delete.Enabled = !value;

				_add.Visible = !value;
				_edit.Visible = !value;
				_delete.Visible = !value;
			}
		}


		public bool CanDelete
		{
			set
			{
				_delete.Enabled = value;
				_clear.Enabled = value;

				_delete.Visible = value;
				_clear.Visible = value;
			}
		}


		/// <summary>
		/// Read only by RefreshGrid, so a change shows up at the next query.
		/// </summary>
		public bool CanImport = false;
		public bool CanExport = false;
		#endregion

		public TableManagerControl()
		{
			InitializeComponent();
		}


		#region public method(s)
		public void Refresh(Database db, string table)
		{
			_db = db;
			_tblName = table;
			_cols = _db.GetTableColumns(_tblName);

			if (_searchField.Items.Count > 0) _searchField.SelectedIndex = 0;
			if (_searchOperator.Items.Count > 0) _searchOperator.SelectedIndex = 0;
			if (_searchOrder.Items.Count > 0) _searchOrder.SelectedIndex = 0;
			// Index 3 picks "100" from the designer's list; PopulateSearchFields never replaces
			// the limit items, so this choice holds.
			if (_searchLimit.Items.Count > 0) _searchLimit.SelectedIndex = 3;


			PopulateSearchFields();
			RefreshGrid();
		}
		#endregion

		private void PopulateSearchFields()
		{
			_searchField.Items.Clear();
			_searchOrderBy.Items.Clear();
			// Each column name goes into both the search field and order-by pickers, and each
			// picker then starts on the first column.
			foreach (string col in RCF.CommaSeparatedValues.Split(_cols))
			{
				_searchField.Items.Add(col);
				_searchOrderBy.Items.Add(col);
			}

			if (_searchField.Items.Count > 0) _searchField.SelectedIndex = 0;
			if (_searchOrderBy.Items.Count > 0) _searchOrderBy.SelectedIndex = 0;
		}

		private void RefreshGrid()
		{
			_grid.Cursor = Cursors.WaitCursor;

			buttonImport.Visible = CanImport;
			buttonExport.Visible = CanExport;

			// With the defaults this builds, for example, "name LIKE '*' "; only the search text
			// is escaped, while field and operator come from the drop-down lists.
			string where = _searchField.SelectedItem.ToString() + " " + _searchOperator.SelectedItem.ToString() + " '" + _db.Escape(_searchText.Text) + "' ";
			string order = _searchOrderBy.SelectedItem.ToString() + " " + _searchOrder.SelectedItem.ToString();
			string limit = _searchLimit.SelectedItem.ToString();
			string offset = _startRecord.ToString();

			_grid.DataSource = RCF.Database.ToDataTable(
			_cols,
			_db.Select(_cols, _tblName,
			where, order, limit, offset));

			foreach (DataGridViewColumn col in _grid.Columns)
			{
				col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			}

			// Counts with the same where clause, so the page figures match the filtered result
			// rather than the whole table.
			_totalRecords = _db.Count(_tblName, where);
			_pageSize = Numeric.ToInt(limit);
			// For offset 200 at 100 per page, ceil(201/100) gives page 3; for 250 matches,
			// ceil(2.5) gives 3 pages. No matches gives 0 pages.
			_currPage = Numeric.ToInt(Math.Ceiling((_startRecord + 1d) / _pageSize).ToString());
			_totalPages = Numeric.ToInt(Math.Ceiling((double)_totalRecords / _pageSize).ToString());
			string plural = " page";
			if (_totalPages > 1) plural = plural + "s";
			_pagingStats.Text = _totalRecords.ToString() + " results in " + _totalPages.ToString() + plural + ".";
			// Holds the bare page number, replacing the designer's "Page 0" text.
			_pagingCurrent.Text = _currPage.ToString();

			_grid.Cursor = Cursors.Arrow;
		}

		private void _search_Click(object sender, EventArgs e)
		{
			_startRecord = 0;
			RefreshGrid();
		}

		private void _add_Click(object sender, EventArgs e)
		{
			TableRecordEditor editor = new TableRecordEditor(_db, _tblName);
			switch (editor.ShowDialog())
			{
				case DialogResult.OK:
					RefreshGrid();
					break;
				case DialogResult.Retry:
					// A Retry result is only logged, and the grid is not requeried.
					Console.WriteLine("Error Saving to DB!");
					break;
				case DialogResult.Cancel:
					break;
			}
		}

		private void _edit_Click(object sender, EventArgs e)
		{
			if (_grid.SelectedRows.Count > 0)
			{
				foreach (DataGridViewRow row in _grid.SelectedRows)
				{
					// The first cell is taken as the record id, the same one that Delete matches
					// against the id column.
					string recordId = row.Cells[0].Value.ToString();
					TableRecordEditor editor = new TableRecordEditor(_db, _tblName);
					editor.LoadRecord(recordId);
					switch (editor.ShowDialog())
					{
						case DialogResult.OK:
							RefreshGrid();
							break;
						case DialogResult.Retry:
							break;
						case DialogResult.Cancel:
							break;
					}
					break; // only one record can be edited
				}
			}
		}

		private void _delete_Click(object sender, EventArgs e)
		{
			if (_grid.SelectedRows.Count > 0)
			{
				string pluralize = "record";
				if (_grid.SelectedRows.Count > 1) pluralize = pluralize + "s";

				if (MessageBox.Show("Are you sure you want to delete '" + _grid.SelectedRows.Count.ToString() + "' selected " + pluralize + "?", "Confirmation",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// The progress bar advances once per deleted row and closes when the loop
					// ends.
					ProgressDialog pb = new ProgressDialog(this.ParentForm, FormStartPosition.CenterScreen);
					pb.Text = "Deleting Selected Records";
					pb.SetMax(_grid.SelectedRows.Count);
					pb.Show();

					foreach (DataGridViewRow row in _grid.SelectedRows)
					{
						string recordId = row.Cells[0].Value.ToString();
						_db.Delete(_tblName, "id='" + _db.Escape(recordId) + "'");
						pb.Increment(1);
					}
					pb.Close();
					pb.Dispose();
					RefreshGrid();
				}
			}
		}

		private void _firstPage_Click(object sender, EventArgs e)
		{
			_startRecord = 0;
			RefreshGrid();
		}

		private void _prevPage_Click(object sender, EventArgs e)
		{
			// From page 3 at 100 per page this yields offset 100, the start of page 2. On page 1
			// it goes negative: the start stays as it is and no query runs.
			int startRecord = (_currPage - 2) * _pageSize;
			if (startRecord < 0) { /* do nothing */ }
			else
			{
				_startRecord = startRecord;
				RefreshGrid();
			}
		}

		private void _nextPage_Click(object sender, EventArgs e)
		{
			if (_currPage < _totalPages)
			{
				// On page 2 at 100 per page this gives offset 200, the start of page 3. It runs
				// only while pages remain.
				_startRecord = _currPage * _pageSize;
				RefreshGrid();
			}
		}

		private void _lastPage_Click(object sender, EventArgs e)
		{
			if (_totalPages > 1)
			{
				// With 3 pages at 100 per page the offset becomes 200. One page or none leaves
				// everything as is.
				_startRecord = (_totalPages - 1) * _pageSize;
				RefreshGrid();
			}
		}

		private void _searchText_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				_search_Click(sender, e);
				// Keeps the Enter key press from also reaching the text box after the search runs.
				e.SuppressKeyPress = true;
			}
		}

		private void _clear_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to clear table '" + _tblName + "' ?", "Confirmation",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Removes every row whose id is not '-1', whatever the current search filter is.
				_db.Delete(_tblName, "id!='-1'");
				RefreshGrid();
			}
		}

		private void _grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Button == MouseButtons.Right)
			{
				// A right-click selects the row under the mouse and makes its first cell current.
				_grid.Rows[e.RowIndex].Selected = true;
				_grid.CurrentCell = _grid.Rows[e.RowIndex].Cells[0];
			}

		}

		private void buttonExport_Click(object sender, EventArgs e)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
			sb.AppendLine("<logs>");
			// Exports only the rows now in the grid, which is the current page of the current
			// search, with one element per column.
			foreach (DataGridViewRow row in _grid.Rows)
			{
				sb.AppendLine("  <log>");
				foreach (DataGridViewCell cell in row.Cells)
				{
					sb.Append("    <" + _grid.Columns[cell.ColumnIndex].Name + ">");
					sb.Append(SecurityElement.Escape(cell.Value.ToString()));
					sb.AppendLine("</" + _grid.Columns[cell.ColumnIndex].Name + ">");
				}
				sb.AppendLine("  </log>");
			}
			sb.AppendLine("</logs>");


			using (var dlg = new SaveFileDialog())
			{
				dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				dlg.Filter = "XML File (*.xml)|*.xml";
				dlg.FileName = "ActivityLogs." + string.Format("{0:MMM-d-yyyy}", DateTime.Now) + ".xml";
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					File.WriteAllText(dlg.FileName, sb.ToString());
				}
			}

		}
	}
}
