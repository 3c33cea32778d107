/*
 * Lets an administrator sort users into three lists (waiting approval, club members and denied),
 * stored as the users table's club_waiting and club_member columns. PopulateListBoxes reloads all
 * three lists from the database when the dialog is built, on Refresh, and after the user manager
 * closes. Approve, Deny and Remove each update one row by name. Only when the update reports a
 * changed row do they move the name between lists in place and refresh the count labels. The
 * SelectedIndexChanged handlers clear the other lists when one gets a selection, so each action's
 * if/else chain acts on the one selected name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RCForb.Dialogs {
    public partial class ClubManagerDialog : Form {
        /// <summary>
        /// Database handle passed in by the caller. Every read and write in this dialog goes
        /// through it, and it is also handed on to the user manager dialog.
        /// </summary>
        private RCF.Database db;
        private RCF.Radio radio;

        public ClubManagerDialog(RCF.Database _db, RCF.Radio _radio) {
            InitializeComponent();
            db = _db;
            radio = _radio;
            // Must come after InitializeComponent, because it fills list boxes and labels that are
            // only created there.
            PopulateListBoxes();
        }

        /// <summary>
        /// Populate the lists of waiting, approved and denied users from the database.
        /// </summary>
        private void PopulateListBoxes() {
            listBoxWaiting.Items.Clear();
            listBoxApproved.Items.Clear();
            listBoxDenied.Items.Clear();

            // Only the name column is selected, so each row's array holds just the name at index
            // 0. Rows are ordered by most recent login first.
            SortedDictionary<int, string[]> users = db.Select(
                "name",
                "users",
                "club_waiting='1' AND club_member!='1'",
                "datetime(lastlogin) DESC"
            );

            // Add every username to the listbox
            foreach (KeyValuePair<int, string[]> item in users)
            {
                // The dictionary is walked in key order, so this order is the order the rows were
                // put in.
                listBoxWaiting.Items.Add(item.Value[0]);
            }
            
            // Disable the approve button
            buttonApprove.Enabled = users.Count > 0;
            // Approve and Deny first depend only on the waiting list. The checks after the later
            // queries can turn each one on, but never back off.
            buttonDeny.Enabled = users.Count > 0;

            // Get the approved users from the database
            users = db.Select(
                "name",
                "users",
                "club_waiting='0' AND club_member='1'",
                "datetime(lastlogin) DESC"
            );

            // Add every username to the listbox
            foreach (KeyValuePair<int, string[]> item in users) {
                listBoxApproved.Items.Add(item.Value[0]);
            }

            // Disable the remove button
            buttonRemove.Enabled = users.Count > 0;
            // Deny also applies to current members. For example, with 0 waiting and 2 approved,
            // Deny ends up enabled.
            if (!buttonDeny.Enabled)
                buttonDeny.Enabled = users.Count > 0;

            // Get the denied users
            users = db.Select(
                "name",
                "users",
                "club_waiting='2'",
                "datetime(lastlogin) DESC"
            );

            // Add every username to the listbox
            foreach (KeyValuePair<int, string[]> item in users) {
                listBoxDenied.Items.Add(item.Value[0]);
            }

            // Approve also applies to denied users. With 0 waiting and 1 denied, Approve ends up
            // enabled.
            if (!buttonApprove.Enabled)
                buttonApprove.Enabled = users.Count > 0;

            // The counts are read from the filled lists, so 3 waiting names give "Waiting Approval
            // (3)".
            labelWaiting.Text = "Waiting Approval (" + listBoxWaiting.Items.Count.ToString() + ")";
            labelMembers.Text = "Club Members (" + listBoxApproved.Items.Count.ToString() + ")";
            labelDenied.Text = "Denied (" + listBoxDenied.Items.Count.ToString() + ")";
        }

        /// <summary>
        /// Approves a user. Updates the listboxes to reflect changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonApprove_Click(object sender, EventArgs e) {
            string username;

            // Is a waiting user selected?
            if (listBoxWaiting.SelectedItem != null) {
                // The waiting list is checked first. The selection handlers normally leave only
                // one list with a selected item.
                username = listBoxWaiting.SelectedItem.ToString();

                // Approve the user in the database
                string[] columns = { "club_member", "club_waiting" };
                string[] values = { "1", "0" };
                // The name is passed through db.Escape before it is put between quotes in the
                // WHERE text.
                string where = "name='" + db.Escape(username) + "'";
                // The lists change only when at least one row was updated. If nothing was updated,
                // the dialog stays as it was, with no message.
                if (db.Update("users", columns, values, where) > 0) {
                    // The item is added to the new list before it is removed from the old one,
                    // because after Remove the old list's SelectedItem no longer points to it.
                    listBoxApproved.Items.Add(listBoxWaiting.SelectedItem);
                    listBoxWaiting.Items.Remove(listBoxWaiting.SelectedItem);
                    labelWaiting.Text = "Waiting Approval (" + listBoxWaiting.Items.Count.ToString() + ")";
                    labelMembers.Text = "Club Members (" + listBoxApproved.Items.Count.ToString() + ")";
                }
            } else if (listBoxDenied.SelectedItem != null) {
                username = listBoxDenied.SelectedItem.ToString();

                // Approve the user in the database
                string[] columns = { "club_member", "club_waiting", "deny_reason" };
                // Approving a denied user also empties the stored deny reason. club_waiting goes
                // from 2 to 0, which matches the members query.
                string[] values = { "1", "0", "" };
                string where = "name='" + db.Escape(username) + "'";
                if (db.Update("users", columns, values, where) > 0) {
                    listBoxApproved.Items.Add(listBoxDenied.SelectedItem);
                    listBoxDenied.Items.Remove(listBoxDenied.SelectedItem);
                    labelDenied.Text = "Denied (" + listBoxDenied.Items.Count.ToString() + ")";
                    labelMembers.Text = "Club Members (" + listBoxApproved.Items.Count.ToString() + ")";
                }
            } else {
                MessageBox.Show(this, "You must select a user to approve.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Removes a user from the club. Updates the database
        /// and removes them from their list box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRemove_Click(object sender, EventArgs e) {
            if (listBoxApproved.SelectedItem != null) {

                string username = listBoxApproved.SelectedItem.ToString();

                // Remove the user from the allowed list in the database
                string[] columns = { "club_member", "club_waiting" };
                // Setting both columns to 0 matches none of the three queries, since waiting needs
                // 1, members need member 1 and denied needs 2. The user is therefore dropped from
                // every list, now and on the next reload.
                string[] values = { "0", "0" };
                string where = "name='" + db.Escape(username) + "'";
                if (db.Update("users", columns, values, where) > 0) {
                    listBoxApproved.Items.Remove(listBoxApproved.SelectedItem);
                    labelMembers.Text = "Club Members (" + listBoxApproved.Items.Count.ToString() + ")";
                }
            } else if (listBoxDenied.SelectedItem != null) {

                string username = listBoxDenied.SelectedItem.ToString();

                // Remove the user from the allowed list in the database
                string[] columns = { "club_member", "club_waiting" };
                string[] values = { "0", "0" };
                string where = "name='" + db.Escape(username) + "'";
                if (db.Update("users", columns, values, where) > 0) {
                    listBoxDenied.Items.Remove(listBoxDenied.SelectedItem);
                    labelDenied.Text = "Denied (" + listBoxDenied.Items.Count.ToString() + ")";
                }
            } else if (listBoxWaiting.SelectedItem != null) {

                string username = listBoxWaiting.SelectedItem.ToString();

                // Remove the user from the allowed list in the database
                string[] columns = { "club_member", "club_waiting" };
                string[] values = { "0", "0" };
                string where = "name='" + db.Escape(username) + "'";
                if (db.Update("users", columns, values, where) > 0) {
                    listBoxWaiting.Items.Remove(listBoxWaiting.SelectedItem);
                    labelWaiting.Text = "Waiting Approval (" + listBoxWaiting.Items.Count.ToString() + ")";
                }
            } else {
                MessageBox.Show(this, "You must select a user to remove.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Show the User Manager window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAdd_Click(object sender, EventArgs e) {
            // Shown modally. The dialog is disposed right after it closes, and only then are the
            // lists rebuilt from the database.
            UserManagerDialog dialog = new UserManagerDialog(db, radio);
            dialog.ShowDialog();
            dialog.Dispose();

            // After finished, reload the lists from the database.
            PopulateListBoxes();
        }

        /// <summary>
        /// Lets the admin verify the license of the selected user.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonVerify_Click(object sender, EventArgs e) {
            if (listBoxWaiting.SelectedItem != null) {
                // If no API key is available, nothing happens and no message is shown. Otherwise
                // the shell opens the verification page with the selected name and the key in the
                // query string.
                if (RemoteHams.API.GetApiKey() != null)
                    System.Diagnostics.Process.Start("https://www.remotehams.com/verify.html?id=" + listBoxWaiting.SelectedItem.ToString() + "&apikey=" + RemoteHams.API.GetApiKey());
            } else if (listBoxApproved.SelectedItem != null) {
                if (RemoteHams.API.GetApiKey() != null)
                    System.Diagnostics.Process.Start("https://www.remotehams.com/verify.html?id=" + listBoxApproved.SelectedItem.ToString() + "&apikey=" + RemoteHams.API.GetApiKey());
            } else if (listBoxDenied.SelectedItem != null) {
                if (RemoteHams.API.GetApiKey() != null)
                    System.Diagnostics.Process.Start("https://www.remotehams.com/verify.html?id=" + listBoxDenied.SelectedItem.ToString() + "&apikey=" + RemoteHams.API.GetApiKey());
            } else {
                MessageBox.Show(this, "You must select a user to verify their license.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        
        /// <summary>
        /// Refresh the list of users
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRefresh_Click(object sender, EventArgs e) {
            PopulateListBoxes();
        }
        
        /// <summary>
        /// Deny a user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDeny_Click(object sender, EventArgs e) {
            string username;

            // Is a waiting user selected?
            if (listBoxWaiting.SelectedItem != null) {
                username = listBoxWaiting.SelectedItem.ToString();

                // The reason is collected in a separate modal dialog before anything is written.
                // Cancelling it leaves the database and lists unchanged.
                DenyDialog dialog = new DenyDialog();
                dialog.Username = username;
                if (dialog.ShowDialog(this) == DialogResult.OK) {
                    // Deny the user in the database
                    string[] columns = { "club_member", "club_waiting", "deny_reason" };
                    // club_waiting 2 is the value the denied query looks for. Together with
                    // club_member 0, this takes the user out of both the waiting and member
                    // queries.
                    string[] values = { "0", "2", dialog.Reason };
                    string where = "name='" + db.Escape(username) + "'";
                    if (db.Update("users", columns, values, where) > 0) {
                        listBoxDenied.Items.Add(listBoxWaiting.SelectedItem);
                        listBoxWaiting.Items.Remove(listBoxWaiting.SelectedItem);
                        labelWaiting.Text = "Waiting Approval (" + listBoxWaiting.Items.Count.ToString() + ")";
                        labelDenied.Text = "Denied (" + listBoxDenied.Items.Count.ToString() + ")";
                    }
                }
                // Disposed on both the OK path and the cancel path.
                dialog.Dispose();
            } else if (listBoxApproved.SelectedItem != null) {
                // There is no branch for the denied list, so a denied user who is selected gets
                // the "must select" message.
                username = listBoxApproved.SelectedItem.ToString();
                DenyDialog dialog = new DenyDialog();
                dialog.Username = username;
                if (dialog.ShowDialog(this) == DialogResult.OK) {
                    // Deny the user in the database
                    string[] columns = { "club_member", "club_waiting", "deny_reason" };
                    string[] values = { "0", "2", dialog.Reason };
                    string where = "name='" + db.Escape(username) + "'";
                    if (db.Update("users", columns, values, where) > 0) {
                        listBoxDenied.Items.Add(listBoxApproved.SelectedItem);
                        listBoxApproved.Items.Remove(listBoxApproved.SelectedItem);
                        labelMembers.Text = "Club Members (" + listBoxApproved.Items.Count.ToString() + ")";
                        labelDenied.Text = "Denied (" + listBoxDenied.Items.Count.ToString() + ")";
                    }
                }
                dialog.Dispose();
            } else {
                MessageBox.Show(this, "You must select a user to deny.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Selecting a member clears the other two lists. Those lists then fire their own handlers
        /// with index -1, and those handlers return at once.
        /// </summary>
        private void listBoxApproved_SelectedIndexChanged(object sender, EventArgs e) {
            if (listBoxApproved.SelectedIndex < 0) return;
            listBoxWaiting.SelectedItem = null;
            listBoxDenied.SelectedItem = null;
        }

        private void listBoxWaiting_SelectedIndexChanged(object sender, EventArgs e) {
            // A list that has just been cleared returns at once, so the new selection in the
            // other list stays.
            if (listBoxWaiting.SelectedIndex < 0) return;
            listBoxApproved.SelectedItem = null;
            listBoxDenied.SelectedItem = null;
        }

        /// <summary>
        /// This mirrors the other two handlers. Returning at -1 stops the clearing from cascading
        /// back and wiping the selection that was just made.
        /// </summary>
        private void listBoxDenied_SelectedIndexChanged(object sender, EventArgs e) {
            if (listBoxDenied.SelectedIndex < 0) return;
            listBoxApproved.SelectedItem = null;
            listBoxWaiting.SelectedItem = null;
        }
    }
}
