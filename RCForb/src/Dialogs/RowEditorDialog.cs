using System.Collections.Generic;
using System.Windows.Forms;
using RCF;

namespace RCForb.Dialogs
{
    /// <summary>
    /// Adds or edits one row of a table, keyed on its first column: a text box for each column, a
    /// check box for each 0/1 flag. The row is saved with UpdateOrInsert on the key.
    /// </summary>
    public class RowEditorDialog : FieldsDialog
    {
        private Database _db;
        private string _table;
        private string[] _columns;
        private List<string> _flags;
        private Control[] _fields;

        public RowEditorDialog(Database db, string table, string title, string[] columns, string[] flags)
            : base(title, "Save")
        {
            _db = db;
            _table = table;
            _columns = columns;
            _flags = new List<string>(flags);
            _fields = new Control[columns.Length];
            for (int i = 0; i < columns.Length; i++)
                _fields[i] = _flags.Contains(columns[i]) ? (Control)AddCheck(columns[i]) : AddText(columns[i]);
        }

        private string KeyWhere(string key)
        {
            return _columns[0] + "='" + _db.Escape(key) + "'";
        }

        /// <summary>
        /// Edits the row with that key, when there is one; the key then stays as it is.
        /// </summary>
        protected void LoadRow(string key)
        {
            var rows = _db.Select(string.Join(",", _columns), _table, KeyWhere(key), null, "1", "0");
            if (rows.Count == 0)
                return;
            for (int i = 0; i < _columns.Length; i++)
            {
                if (_fields[i] is CheckBox)
                    ((CheckBox)_fields[i]).Checked = Numeric.ToBool(rows[0][i]);
                else
                    _fields[i].Text = rows[0][i];
            }
            _fields[0].Enabled = false;
            Text = "Editing " + key;
        }

        protected override bool Save()
        {
            string key = _fields[0].Text.Trim();
            if (key.Length == 0)
            {
                MessageBox.Show(this, "Enter the " + _columns[0] + " first.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            string[] values = new string[_columns.Length];
            for (int i = 0; i < _columns.Length; i++)
                values[i] = _fields[i] is CheckBox ? Numeric.FromBool(((CheckBox)_fields[i]).Checked) : _fields[i].Text.Trim();
            if (_db.UpdateOrInsert(_table, _columns, values, KeyWhere(key)) < -1)
            {
                MessageBox.Show(this, "Unable to save to the " + _table + " table.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }
}
