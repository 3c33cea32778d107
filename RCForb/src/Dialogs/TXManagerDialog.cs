/*
 * Lets an operator sort users into three transmit lists (waiting, allowed and denied), each read
 * from the users table by its tx_waiting and cantx columns, most recent login first.
 * PopulateListBoxes rebuilds all three lists from the database and runs at construction, on
 * Refresh and after the user manager closes. Approve, Deny and Remove each write one user's row
 * with db.Update. Only when rows were changed do they move that list item locally and recount the
 * labels, without reloading. The SelectedIndexChanged handlers keep one selection across the
 * lists, and the Approve, Verify, Remove and Deny handlers find it by checking the lists in a
 * fixed order.
 */
using RCForb.Controls;
using RemoteHams;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace RCForb.Dialogs
{
    public partial class TXManagerDialog : Form
    {
        /// <summary>
        /// Connection used by every query and update in this form, and handed on to the user
        /// manager dialog.
        /// </summary>
        RCF.Database db;
        /// <summary>
        /// Only passed on to the user manager dialog in this form.
        /// </summary>
        RCF.Radio radio;

        public TXManagerDialog(RCF.Database _db, RCF.Radio _radio)
        {
            InitializeComponent();
            db = _db;
            radio = _radio;
            // Runs after InitializeComponent because it fills list boxes and labels that
            // InitializeComponent creates.
            PopulateListBoxes();
        }

        private void PopulateListBoxes()
        {
            // Cleared first so that repeated calls, from Refresh or after the user manager, don't
            // duplicate names.
            listBoxWaiting.Items.Clear();
            listBoxApproved.Items.Clear();
            listBoxDenied.Items.Clear();

            // Waiting means tx_waiting is 1 and cantx is not 1. Each row's first value is the
            // selected name column.
            var res = db.Select("name", "users", "tx_waiting='1' AND cantx!='1'", "datetime(lastlogin) DESC");
            foreach (var item in res)
            {
                listBoxWaiting.Items.Add(item.Value[0]);
            }

            // Approve and Deny start enabled only when someone is waiting, and the later checks
            // can only turn them on.
            buttonApprove.Enabled = (res.Count > 0);
            buttonDeny.Enabled = (res.Count > 0);

            // Allowed means cantx 1 with tx_waiting 0. A row with both at 0, as Remove writes,
            // matches none of the three queries and leaves every list.
            res = db.Select("name", "users", "tx_waiting='0' AND cantx='1'", "datetime(lastlogin) DESC");
            foreach (var item in res)
            {
                listBoxApproved.Items.Add(item.Value[0]);
            }
            buttonRemove.Enabled = (res.Count > 0);
            // Deny also acts on allowed users, so it is enabled when either the waiting or the
            // allowed list has names.
            if (!buttonDeny.Enabled)
                buttonDeny.Enabled = (res.Count > 0);

            // Denied means tx_waiting is 2, whatever cantx holds.
            res = db.Select("name", "users", "tx_waiting='2'", "datetime(lastlogin) DESC");
            foreach (var item in res)
            {
                listBoxDenied.Items.Add(item.Value[0]);
            }

            // Approve also acts on denied users. Example: 0 waiting, 3 allowed and 1 denied leaves
            // Approve, Deny and Remove all enabled.
            if (!buttonApprove.Enabled)
                buttonApprove.Enabled = (res.Count > 0);

            // Counts come from the list boxes just filled, and the button handlers rewrite these
            // same labels after a local move.
            labelWaiting.Text = "Waiting Approval (" + listBoxWaiting.Items.Count + ")";
            labelMembers.Text = "Users Allowed to Transmit (" + listBoxApproved.Items.Count + ")";
            labelDenied.Text = "Denied (" + listBoxDenied.Items.Count + ")";
        }

        /// <summary>
        /// Grants transmit to the selected waiting or denied user by setting cantx 1 and tx_waiting
        /// 0. Waiting is checked first, and a selection only in the allowed list falls through to
        /// the prompt.
        /// </summary>
        private void buttonApprove_Click(object sender, EventArgs e)
        {
            if (listBoxWaiting.SelectedItem != null)
            {
                var user = listBoxWaiting.SelectedItem.ToString();
                var cols = new string[] { "cantx", "tx_waiting" };
                var values = new string[] { "1", "0" };
                // The name goes through db.Escape before it is placed inside the quoted WHERE
                // value.
                var where = "name='" + db.Escape(user) + "'";

                // The lists change only when the update reports at least one row, and otherwise
                // the dialog stays as it was, with no message.
                if (db.Update("users", cols, values, where) > 0)
                {
                    // Add runs before Remove because once the item leaves the waiting list,
                    // SelectedItem no longer refers to it.
                    listBoxApproved.Items.Add(listBoxWaiting.SelectedItem);
                    listBoxWaiting.Items.Remove(listBoxWaiting.SelectedItem);
                    labelWaiting.Text = "Waiting Approval (" + listBoxWaiting.Items.Count + ")";
                    labelMembers.Text = "Users Allowed to Transmit (" + listBoxApproved.Items.Count + ")";
                }
            }
            else if (listBoxDenied.SelectedItem != null)
            {
                var user = listBoxDenied.SelectedItem.ToString();
                var cols = new string[] { "cantx", "tx_waiting" };
                var values = new string[] { "1", "0" };
                var where = "name='" + db.Escape(user) + "'";

                // Same update as for a waiting user, so tx_waiting goes from 2 back to 0, and
                // deny_reason is not written.
                if (db.Update("users", cols, values, where) > 0)
                {
                    listBoxApproved.Items.Add(listBoxDenied.SelectedItem);
                    listBoxDenied.Items.Remove(listBoxDenied.SelectedItem);
                    labelDenied.Text = "Denied (" + listBoxDenied.Items.Count + ")";
                    labelMembers.Text = "Users Allowed to Transmit (" + listBoxApproved.Items.Count + ")";
                }
            }
            else
            {
                MessageBox.Show(this, "You must select a user to approve.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the licence check page for the selected name, with the API key in its query,
        /// through Process.Start, which passes the address to the system's default handler. Nothing
        /// opens when GetApiKey returns null. The lists are checked in the order waiting, allowed,
        /// denied.
        /// </summary>
        private void buttonVerify_Click(object sender, EventArgs e)
        {
            if (listBoxWaiting.SelectedItem != null)
            {
                if (API.GetApiKey() != null)
                    System.Diagnostics.Process.Start("https://www.licence-check.example/verify.html?id=" + listBoxWaiting.SelectedItem.ToString() + "&apikey=" + API.GetApiKey());
            }
            else if (listBoxApproved.SelectedItem != null)
            {
                if (API.GetApiKey() != null)
                    System.Diagnostics.Process.Start("https://www.licence-check.example/verify.html?id=" + listBoxApproved.SelectedItem.ToString() + "&apikey=" + API.GetApiKey());
            }
            else if (listBoxDenied.SelectedItem != null)
            {
                if (API.GetApiKey() != null)
                    System.Diagnostics.Process.Start("https://www.licence-check.example/verify.html?id=" + listBoxDenied.SelectedItem.ToString() + "&apikey=" + API.GetApiKey());
            }
            else
            {
                MessageBox.Show(this, "You must select a user to verify their license.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Shows the user manager modally, disposes it, then reloads every list so the lists match
        /// the database again.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            var u = new UserManagerDialog(db, radio);
            u.ShowDialog();
            u.Dispose();
            PopulateListBoxes();
        }

        /// <summary>
        /// Sets cantx and tx_waiting both to 0, which drops the user from all three queries. The
        /// selection is looked for in the allowed list, then denied, then waiting, and only the
        /// label of the list the user left is recounted.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (listBoxApproved.SelectedItem != null)
            {
                var user = listBoxApproved.SelectedItem.ToString();
                var cols = new string[] { "cantx", "tx_waiting" };
                var values = new string[] { "0", "0" };
                var where = "name='" + db.Escape(user) + "'";

                if (db.Update("users", cols, values, where) > 0)
                {
                    listBoxApproved.Items.Remove(listBoxApproved.SelectedItem);
                    labelMembers.Text = "Users Allowed to Transmit (" + listBoxApproved.Items.Count + ")";
                }
            }
            else if (listBoxDenied.SelectedItem != null)
            {
                var user = listBoxDenied.SelectedItem.ToString();
                var cols = new string[] { "cantx", "tx_waiting" };
                var values = new string[] { "0", "0" };
                var where = "name='" + db.Escape(user) + "'";

                if (db.Update("users", cols, values, where) > 0)
                {
                    listBoxDenied.Items.Remove(listBoxDenied.SelectedItem);
                    labelDenied.Text = "Denied (" + listBoxDenied.Items.Count + ")";
                }
            }
            else if (listBoxWaiting.SelectedItem != null)
            {
                var user = listBoxWaiting.SelectedItem.ToString();
                var cols = new string[] { "cantx", "tx_waiting" };
                var values = new string[] { "0", "0" };
                var where = "name='" + db.Escape(user) + "'";

                if (db.Update("users", cols, values, where) > 0)
                {
                    listBoxWaiting.Items.Remove(listBoxWaiting.SelectedItem);
                    labelWaiting.Text = "Waiting Approval (" + listBoxWaiting.Items.Count + ")";
                }
            }
            else
            {
                MessageBox.Show(this, "You must select a user to remove.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            PopulateListBoxes();
        }

        /// <summary>
        /// Asks DenyDialog for a reason and stores it in deny_reason, with cantx 0 and tx_waiting
        /// 2, moving a waiting or allowed user to the denied list. A selection only in the denied
        /// list reaches the prompt.
        /// </summary>
        private void buttonDeny_Click(object sender, EventArgs e)
        {
            if (listBoxWaiting.SelectedItem != null)
            {
                var user = listBoxWaiting.SelectedItem.ToString();

                var d = new DenyDialog();
                d.Username = user;

                // Cancelling the reason dialog leaves the database and the lists untouched, and
                // the dialog is disposed either way.
                if ( d.ShowDialog(this) == DialogResult.OK )
                {
                    var cols = new string[] { "cantx", "tx_waiting", "deny_reason" };
                    var values = new string[] { "0", "2", d.Reason };
                    var where = "name='" + db.Escape(user) + "'";

                    if (db.Update("users", cols, values, where) > 0)
                    {
                        // Added before removal, since SelectedItem stops referring to the item
                        // once it leaves the waiting list.
                        listBoxDenied.Items.Add(listBoxWaiting.SelectedItem);
                        listBoxWaiting.Items.Remove(listBoxWaiting.SelectedItem);
                        labelWaiting.Text = "Waiting Approval (" + listBoxWaiting.Items.Count + ")";
                        labelDenied.Text = "Denied (" + listBoxDenied.Items.Count + ")";
                    }
                }
                d.Dispose();
            }
            else if (listBoxApproved.SelectedItem != null)
            {
                var user = listBoxApproved.SelectedItem.ToString();

                var d = new DenyDialog();
                d.Username = user;

                if (d.ShowDialog(this) == DialogResult.OK)
                {
                    var cols = new string[] { "cantx", "tx_waiting", "deny_reason" };
                    var values = new string[] { "0", "2", d.Reason };
                    var where = "name='" + db.Escape(user) + "'";

                    if (db.Update("users", cols, values, where) > 0)
                    {
                        listBoxDenied.Items.Add(listBoxApproved.SelectedItem);
                        listBoxApproved.Items.Remove(listBoxApproved.SelectedItem);
                        labelMembers.Text = "Users Allowed to Transmit (" + listBoxApproved.Items.Count + ")";
                        labelDenied.Text = "Denied (" + listBoxDenied.Items.Count + ")";
                    }
                }
                d.Dispose();
            }
            else
            {
                MessageBox.Show(this, "You must select a user to deny.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Keeps at most one list selected, so each button's if/else chain acts on the single
        /// selection. Clearing another list raises that list's handler, which returns at once
        /// because that list has no selection left, so the new selection stays.
        /// </summary>
        private void listBoxApproved_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxApproved.SelectedIndex < 0) return;
            listBoxWaiting.SelectedItem = null;
            listBoxDenied.SelectedItem = null;
        }

        private void listBoxWaiting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same single-selection rule as the allowed list's handler, applied from the waiting
            // list.
            if (listBoxWaiting.SelectedIndex < 0) return;
            listBoxApproved.SelectedItem = null;
            listBoxDenied.SelectedItem = null;
        }

        private void listBoxDenied_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxDenied.SelectedIndex < 0) return;
            listBoxApproved.SelectedItem = null;
            listBoxWaiting.SelectedItem = null;
        }
    }
}
