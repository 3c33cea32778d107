/*
 * Fills the whole form with a TableManagerControl loaded from the given database table at
 * construction. The static ShowDialog shows it modally and disposes it once it closes.
 */
using RCForb.Controls;
using System.Windows.Forms;

namespace RCForb.Dialogs
{
    public partial class TableManagerDialog : Form
    {
        public TableManagerDialog(RCF.Database db, string table)
        {
            InitializeComponent();
            
            Icon = Properties.Resources.RCForbIcon;

            _table.Refresh(db, table);
        }

        public static DialogResult ShowDialog(RCF.Database db, string table)
        {
            using (var tmd = new TableManagerDialog(db, table))
                return tmd.ShowDialog();
        }
    }
}
