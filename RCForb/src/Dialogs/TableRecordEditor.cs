/*
 * Builds a form with one label-and-text-box panel per table column, in the order GetTableColumns
 * returns them, and disables the panel for the id column. Without LoadRecord, the form adds a
 * record. LoadRecord fills the boxes by position from the row with that id and makes Save use that
 * id as its key instead of id='-1'. Save sends every non-id value to UpdateOrInsert and reports
 * the outcome through DialogResult.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RCF;

namespace RCForb.Dialogs
{
    public partial class TableRecordEditor : Form
    {
        private Database _db = null;
        private string _table = null;
        /// <summary>
        /// Null while adding. LoadRecord sets it to the id whose row Save then targets.
        /// </summary>
        private string _editing_record = null;

        public TableRecordEditor( Database db, string table_name)
        {
            _db = db;
            _table = table_name;
            // GenerateFormFields must run after InitializeComponent because it adds panels to
            // _items.
            InitializeComponent();

            Icon = Properties.Resources.RCForbIcon;
            Text = "Add Record to Table (" + _table + ")";

            GenerateFormFields(_table);
        }

        private void GenerateFormFields(string table)
        {
            var columns = CommaSeparatedValues.Split(_db.GetTableColumns(_table));

            foreach (var column in columns)
            {
                _items.Controls.Add(GenerateField(column));
            }
        }

        /// <summary>
        /// Each field is a panel named after its column, holding the label at index 0 and the text
        /// box at index 1. LoadRecord and GetFormValues reach the box by that index, and
        /// GetFormValues finds the id panel by its name.
        /// </summary>
        private Panel GenerateField(string name)
        {
            var panel = new FlowLayoutPanel();
            panel.Name = name;
            panel.AutoSize = true;
            panel.AutoSizeMode = AutoSizeMode.GrowOnly;
            panel.FlowDirection = FlowDirection.TopDown;

            var tb = new TextBox();
            var lbl = new Label();
            lbl.AutoSize = true;
            lbl.Text = name + " (" + _db.GetColumnType(_table, name) + ")";

            panel.Controls.Add(lbl);
            panel.Controls.Add(tb);

            // Disabling the id panel keeps its box from being edited, and the column name matches
            // in any letter case.
            if (name.ToLower() == "id")
                panel.Enabled = false;

            return panel;
        }

        /// <summary>
        /// Columns are selected in the same order the panels were built, so the nth value goes into
        /// the nth panel's box. If no row matches, the title and boxes stay unchanged, but
        /// _editing_record is still set, so Save will use that id as its key.
        /// </summary>
        public void LoadRecord(string _record_id)
        {
            _editing_record = _record_id;
            var columns = _db.GetTableColumns(_table);
            var res = _db.Select(columns, _table, "id='" + _db.Escape(_record_id) + "'", null, "1", "0");

            if (res.Count > 0)
            {
                Text = "Editing Record (" + _record_id + ") in Table (" + _table + ")";
                int i = 0;

                foreach (var result in res[0])
                {
                    ((TextBox)_items.Controls[i].Controls[1]).Text = result;
                    i += 1;
                }
            }
        }

        private string[] GetFormValues()
        {
            // Sized for every panel but one, because the panel named id, in any letter case as in
            // GenerateField, is skipped below.
            var columns = new string[_items.Controls.Count - 1];
            int i = 0;

            foreach (var item in _items.Controls)
            {
                var f = (Control)item;

                if (f.Name.ToLower() != "id")
                {
                    columns[i] = ((TextBox)f.Controls[1]).Text;
                    i += 1;
                }
            }

            return columns;
        }

        private bool Save()
        {
            // With no panels, GetFormValues would size its array at -1, so this returns false
            // first.
            if (_items.Controls.Count > 0)
            {
                // Names and values line up only while id is the first column: from "id,name,call",
                // names name and call pair with the two non-id boxes in panel order.
                var columns = CommaSeparatedValues.Split(_db.GetTableColumns(_table).Substring(3)); // skip 'id,'
                var values = GetFormValues();
                string key = "id='-1'";

                if (_editing_record != null)
                {
                    key = "id='" + _db.Escape(_editing_record) + "'";
                }

                // Any result above -2, such as -1, 0 or 1, counts as saved.
                return _db.UpdateOrInsert(_table, columns, values, key) > -2;
            }

            return false;
        }

        /// <summary>
        /// Setting DialogResult closes a modal form, so a failed save also closes it, with Retry
        /// for the caller to check.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Save())
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Retry;
            }
        }

        /// <summary>
        /// The designer hides the control box, and this button gives the Cancel result.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
