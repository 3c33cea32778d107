using System.Windows.Forms;
using RCF;

namespace RCForb.Dialogs
{
    /// <summary>
    /// Adds or edits one memory, a row of the memories table. A new memory starts from the radio's
    /// current frequency and mode. With AddNewHomeFreq set, the saved memory becomes the home
    /// frequency.
    /// </summary>
    public class MemoryEditorDialog : FieldsDialog
    {
        private static readonly string[] Columns = { "name", "description", "frequency", "mode", "filter", "ctcss", "dcs", "rptShift", "rptOff" };

        private Database _db;
        private Radio _radio;
        private int _memId = -1;
        private TextBox[] _fields = new TextBox[Columns.Length];

        public bool AddNewHomeFreq = false;

        public MemoryEditorDialog(Database db, Radio radio)
            : base("Add Memory", "Save")
        {
            _db = db;
            _radio = radio;
            for (int i = 0; i < Columns.Length; i++)
                _fields[i] = AddText(Columns[i]);
            _fields[2].Text = _radio.GetFrequency();
            _fields[3].Text = _radio.GetDropdown("Mode");
        }

        /// <summary>
        /// Edits the memory with that id, when there is one.
        /// </summary>
        public void LoadMem(string id)
        {
            var rows = _db.Select(string.Join(",", Columns), "memories", "id=" + Numeric.ToInt(id), null, "1", "0");
            if (rows.Count > 0)
            {
                _memId = Numeric.ToInt(id);
                for (int i = 0; i < Columns.Length; i++)
                    _fields[i].Text = rows[0][i];
                Text = "Edit Memory (" + _memId + ")";
            }
        }

        protected override bool Save()
        {
            string[] values = new string[Columns.Length];
            for (int i = 0; i < Columns.Length; i++)
                values[i] = _fields[i].Text;

            int result = _db.UpdateOrInsert("memories", Columns, values, "id=" + _memId);
            if (result < -1)
            {
                MessageBox.Show(this, "Unable to save the memory.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (AddNewHomeFreq)
            {
                string memId = (_memId >= 0 ? _memId : result).ToString();
                _db.UpdateOrInsert("events", new string[] { "mem_id", "home" }, new string[] { memId, "1" }, "home='1'");
            }
            return true;
        }
    }
}
