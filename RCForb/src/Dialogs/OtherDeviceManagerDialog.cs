/*
 * Lets an operator grant, edit, deny or clear per-user rights to the extra devices (amp, rotator,
 * switch, tuner) stored in the users table. The constructor loads three lists from the database,
 * and on first show the form asks to turn on the extra_other_security setting, closing if the
 * answer is No. Each button handler finds the list that holds a selection and writes that user's
 * row with db.Update. It moves the name between lists when a row changed, then calls
 * PopulateListBoxes so the lists are rebuilt from the database. The selection handlers keep a
 * selection in only one list at a time, which the button handlers rely on when they test the lists
 * in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;


using RCF;

namespace RCForb.Dialogs
{
    /// <summary>
    /// Sorts users into three lists by other_waiting: '1' is waiting, '2' is denied, and '0' is
    /// allowed only if at least one device flag is '1'. A user with '0' and no device flags appears
    /// in no list.
    /// </summary>
    public class OtherDeviceManagerDialog : Form
    {
        /// <summary>
        /// The database handle passed to the constructor. Every list query and every update in this
        /// form goes through it, and it is never reassigned.
        /// </summary>
        private RCF.Database db;

        /// <summary>
        /// Docked left with a fixed horizontal splitter: the waiting list sits in the top panel and
        /// the denied list in the bottom one, each with a minimum height of 75.
        /// </summary>
        private SplitContainer splitContainer;

        private ListBox listBoxWaiting;
        private Label labelWaiting;

        /// <summary>
        /// Holds the five action buttons between the split container and the allowed list.
        /// </summary>
        private Panel panel3;
        private Button buttonRemove;
        private Button buttonApprove;
        private Button buttonRefresh;
        private Button buttonDeny;
        private Button buttonVerify;

        /// <summary>
        /// Fills the remaining width on the right and holds the allowed list under its label.
        /// </summary>
        private Panel panel1;
        private ListBox listBoxApproved;
        private Label labelMembers;

        private ListBox listBoxDenied;
        private Label labelDenied;

        private System.ComponentModel.IContainer components = null;

        public OtherDeviceManagerDialog(RCF.Database _db)
        {
            // Must run first: it creates the list boxes, labels and buttons that PopulateListBoxes
            // fills and enables.
            InitializeComponent();

            db = _db;

            // Runs after db is set because it queries the database. It also means the lists are
            // already filled when Shown fires and the security question appears.
            PopulateListBoxes();

            Shown += new EventHandler(OtherDeviceManagerDialog_Shown);
        }

        void OtherDeviceManagerDialog_Shown(object sender, EventArgs e)
        {
            // This runs on Shown rather than in the constructor, so the question has a visible
            // owner and Close can end the dialog. Answering No closes the dialog, so the lists are
            // never worked on while the setting is off.
            if (!RCF.Numeric.ToBool(db.GetSetting("extra_other_security")))
            {
                // If the user answers Yes, the setting is saved as "1" and the dialog stays open
                // with the lists loaded in the constructor.
                if (MessageBox.Show(this, "Do you want to enable user level security for other devices?" + Environment.NewLine + "(Amp, Rotator, Switch, etc.)", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) db.SaveSetting("extra_other_security", "1");
                else Close();
            }
        }

        /// <summary>
        /// Rebuilds all three lists from the database, newest login first. Approve is enabled if
        /// any list has entries. Deny is enabled if the waiting or allowed list has entries. Remove
        /// is enabled only by the allowed list's count.
        /// </summary>
        private void PopulateListBoxes()
        {
            // Emptying all three lists first also drops any selection, so nothing from before the
            // rebuild carries over.
            listBoxWaiting.Items.Clear();
            listBoxApproved.Items.Clear();
            listBoxDenied.Items.Clear();

            // Only the name column is requested, so Value[0] of each row is the user name shown in
            // the list.
            SortedDictionary<int, string[]> members = db.Select("name", "users", "other_waiting='1'", "datetime(lastlogin) DESC", null, null);

            foreach (KeyValuePair<int, string[]> member in members)
            {
                listBoxWaiting.Items.Add(member.Value[0]);
            }
            // Approve and Deny start from the waiting count alone. With 0 waiting, 2 allowed and 0
            // denied, both still end up enabled through the allowed count below.
            buttonApprove.Enabled = (members.Count > 0);
            buttonDeny.Enabled = (members.Count > 0);

            // The device test must match the one used when loading rights in buttonApprove_Click.
            // Otherwise a listed user's current flags are not found.
            members = db.Select("name", "users", "other_waiting='0' AND (has_amp='1' OR has_switch='1' OR has_rotator='1' OR has_tuner='1')", "datetime(lastlogin) DESC", null, null);
            foreach (KeyValuePair<int, string[]> member in members)
            {
                listBoxApproved.Items.Add(member.Value[0]);
            }
            // The enable checks are only ever switched on, never off. This ORs the counts across
            // lists: if the waiting list already enabled Approve, an empty allowed list does not
            // disable it.
            if (!buttonApprove.Enabled) buttonApprove.Enabled = (members.Count > 0);
            buttonRemove.Enabled = (members.Count > 0);
            if (!buttonDeny.Enabled) buttonDeny.Enabled = (members.Count > 0);

            // The value '2' is what buttonDeny_Click writes, so every denied user lands here after
            // a refresh.
            members = db.Select("name", "users", "other_waiting='2'", "datetime(lastlogin) DESC", null, null);
            foreach (KeyValuePair<int, string[]> member in members)
            {
                listBoxDenied.Items.Add(member.Value[0]);
            }
            // The denied count can enable Approve but not Deny, which matches buttonDeny_Click
            // ignoring the denied list.
            if (!buttonApprove.Enabled) buttonApprove.Enabled = (members.Count > 0);

            // Each label shows its list's item count. For example, three waiting names give
            // "Waiting Approval (3)".
            labelWaiting.Text = "Waiting Approval (" + listBoxWaiting.Items.Count.ToString() + ")";
            labelMembers.Text = "Users Allowed (" + listBoxApproved.Items.Count.ToString() + ")";
            labelDenied.Text = "Denied (" + listBoxDenied.Items.Count.ToString() + ")";
        }

        /// <summary>
        /// Lists are checked in a fixed order: allowed, then waiting, then denied. Only the first
        /// list with a selection is acted on. On OK, the chosen device flags are written and
        /// other_waiting is set to '0'. If every flag is cleared, the user drops out of all lists
        /// on the next refresh.
        /// </summary>
        private void buttonApprove_Click(object sender, EventArgs e)
        {
            string username;
            string[] cols;
            string[] vals;
            string where;

            if (listBoxApproved.SelectedItem != null)
            {
                using (OtherDeviceUserEditor dialog = new OtherDeviceUserEditor())
                {
                    // Set before the row search so the editor shows who is being edited even when
                    // no stored flags are found.
                    dialog.Username = listBoxApproved.SelectedItem.ToString();

                    // The column order fixes the indexes read below: 1 amp, 2 rotator, 3 switch, 4
                    // tuner. Reordering the column list means updating those indexes.
                    SortedDictionary<int, string[]> members = db.Select("name,has_amp,has_rotator,has_switch,has_tuner", "users", "other_waiting='0' AND (has_amp='1' OR has_switch='1' OR has_rotator='1' OR has_tuner='1')", "datetime(lastlogin) DESC", null, null);
                    // The loop does not stop at the first match, so if two rows share the
                    // displayed name, the flags of the last one enumerated are shown.
                    foreach (KeyValuePair<int, string[]> member in members)
                    {
                        // Rows are matched by the displayed name. If no row matches, the editor
                        // opens with its own default flags.
                        if (member.Value[0] == listBoxApproved.SelectedItem.ToString())
                        {
                            dialog.HasAmp = RCF.Numeric.ToBool(member.Value[1]);
                            dialog.HasRotator = RCF.Numeric.ToBool(member.Value[2]);
                            dialog.HasSwitch = RCF.Numeric.ToBool(member.Value[3]);
                            dialog.HasTuner = RCF.Numeric.ToBool(member.Value[4]);
                        }
                    }

                    // Only OK writes. Cancel leaves the row untouched, though the lists are still
                    // reloaded at the end of the method.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        username = listBoxApproved.SelectedItem.ToString();
                        cols = new string[] {"has_amp", "has_rotator", "has_switch", "has_tuner", "other_waiting"};
                        // The values line up by position with cols. For example, amp and tuner
                        // checked give "1","0","0","1","0", with the last value being
                        // other_waiting.
                        vals = new string[] { Numeric.FromBool(dialog.HasAmp), Numeric.FromBool(dialog.HasRotator), Numeric.FromBool(dialog.HasSwitch), Numeric.FromBool(dialog.HasTuner), "0" };
                        where = "name='" + db.Escape(username) + "'";

                        // The name is passed through db.Escape before it is quoted into the
                        // condition, as in every update here. The affected-row count is not
                        // checked in this branch because the user is already in the allowed list
                        // and the closing refresh redraws everything.
                        db.Update("users", cols, vals, where);
                    }
                }
            }
            else if (listBoxWaiting.SelectedItem != null)
            {
                using (OtherDeviceUserEditor dialog = new OtherDeviceUserEditor())
                {
                    dialog.Username = listBoxWaiting.SelectedItem.ToString();

                    // This query returns only rows with other_waiting '0', while a waiting user's
                    // row has '1', so the loop below finds no match and the editor opens with its
                    // own default flags.
                    SortedDictionary<int, string[]> members = db.Select("name,has_amp,has_rotator,has_switch,has_tuner", "users", "other_waiting='0' AND (has_amp='1' OR has_switch='1' OR has_rotator='1' OR has_tuner='1')", "datetime(lastlogin) DESC", null, null);
                    foreach (KeyValuePair<int, string[]> member in members)
                    {
                        if (member.Value[0] == listBoxWaiting.SelectedItem.ToString())
                        {
                            dialog.HasAmp = RCF.Numeric.ToBool(member.Value[1]);
                            dialog.HasRotator = RCF.Numeric.ToBool(member.Value[2]);
                            dialog.HasSwitch = RCF.Numeric.ToBool(member.Value[3]);
                            dialog.HasTuner = RCF.Numeric.ToBool(member.Value[4]);
                        }
                    }

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        username = listBoxWaiting.SelectedItem.ToString();
                        cols = new string[] { "has_amp", "has_rotator", "has_switch", "has_tuner", "other_waiting" };
                        vals = new string[] { Numeric.FromBool(dialog.HasAmp), Numeric.FromBool(dialog.HasRotator), Numeric.FromBool(dialog.HasSwitch), Numeric.FromBool(dialog.HasTuner), "0" };
                        where = "name='" + db.Escape(username) + "'";

                        // The lists are moved locally only when at least one row changed. The
                        // refresh at the end of the method reloads them from the database anyway.
                        if (db.Update("users", cols, vals, where) > 0)
                        {
                            // The item is added to the allowed list before it is removed from the
                            // waiting list, because removing it clears SelectedItem and a later
                            // read would then get null.
                            listBoxApproved.Items.Add(listBoxWaiting.SelectedItem);
                            listBoxWaiting.Items.Remove(listBoxWaiting.SelectedItem);
                            labelWaiting.Text = "Waiting Approval (" + listBoxWaiting.Items.Count.ToString() + ")";
                            labelMembers.Text = "Users Allowed (" + listBoxApproved.Items.Count.ToString() + ")";
                        }
                    }
                }
            }
            else if (listBoxDenied.SelectedItem != null)
            {
                using (OtherDeviceUserEditor dialog = new OtherDeviceUserEditor())
                {
                    dialog.Username = listBoxDenied.SelectedItem.ToString();

                    // As in the waiting branch, a denied row has other_waiting '2', so this query
                    // does not return it and the editor keeps its defaults.
                    SortedDictionary<int, string[]> members = db.Select("name,has_amp,has_rotator,has_switch,has_tuner", "users", "other_waiting='0' AND (has_amp='1' OR has_switch='1' OR has_rotator='1' OR has_tuner='1')", "datetime(lastlogin) DESC", null, null);
                    foreach (KeyValuePair<int, string[]> member in members)
                    {
                        if (member.Value[0] == listBoxDenied.SelectedItem.ToString())
                        {
                            dialog.HasAmp = RCF.Numeric.ToBool(member.Value[1]);
                            dialog.HasRotator = RCF.Numeric.ToBool(member.Value[2]);
                            dialog.HasSwitch = RCF.Numeric.ToBool(member.Value[3]);
                            dialog.HasTuner = RCF.Numeric.ToBool(member.Value[4]);
                        }
                    }

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        username = listBoxDenied.SelectedItem.ToString();
                        cols = new string[] { "has_amp", "has_rotator", "has_switch", "has_tuner", "other_waiting" };
                        vals = new string[] { Numeric.FromBool(dialog.HasAmp), Numeric.FromBool(dialog.HasRotator), Numeric.FromBool(dialog.HasSwitch), Numeric.FromBool(dialog.HasTuner), "0" };
                        where = "name='" + db.Escape(username) + "'";

                        // deny_reason is not among the columns written, so a previously stored
                        // reason stays in the row after the user is approved.
                        if (db.Update("users", cols, vals, where) > 0)
                        {
                            // Add comes before Remove for the same reason as in the waiting
                            // branch.
                            listBoxApproved.Items.Add(listBoxDenied.SelectedItem);
                            listBoxDenied.Items.Remove(listBoxDenied.SelectedItem);
                            labelDenied.Text = "Denied (" + listBoxDenied.Items.Count.ToString() + ")";
                            labelMembers.Text = "Users Allowed (" + listBoxApproved.Items.Count.ToString() + ")";
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(this, "You must select a user to approve.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // This reload runs even after Cancel or an empty selection. It picks up changes made
            // elsewhere and clears all selections.
            PopulateListBoxes();
        }

        /// <summary>
        /// Hands a verification web address to the shell, which opens it in the default browser for
        /// the selected user, with the user name and API key in the query string. The lists are
        /// tested waiting first, then allowed, then denied. Nothing is written to the database and
        /// the lists are not reloaded.
        /// </summary>
        private void buttonVerify_Click(object sender, EventArgs e)
        {
            if (listBoxWaiting.SelectedItem != null)
            {
                // With no API key, nothing happens and no message is shown.
                if (RemoteHams.API.GetApiKey() != null) Process.Start("https://www.remotehams.com/verify.html?id=" + listBoxWaiting.SelectedItem.ToString() + "&apikey=" + RemoteHams.API.GetApiKey());
            }
            else if (listBoxApproved.SelectedItem != null)
            {
                if (RemoteHams.API.GetApiKey() != null) Process.Start("https://www.remotehams.com/verify.html?id=" + listBoxApproved.SelectedItem.ToString() + "&apikey=" + RemoteHams.API.GetApiKey());
            }
            else if (listBoxDenied.SelectedItem != null)
            {
                if (RemoteHams.API.GetApiKey() != null) Process.Start("https://www.remotehams.com/verify.html?id=" + listBoxDenied.SelectedItem.ToString() + "&apikey=" + RemoteHams.API.GetApiKey());
            }
            else
            {
                MessageBox.Show(this, "You must select a user to verify their license.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Remove writes every device flag and other_waiting as '0'. This leaves a row that matches
        /// none of the three list queries, so the user vanishes from the dialog. deny_reason is
        /// left as it was.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Remove tests the allowed list first, then denied, then waiting, so it acts on
            // whichever list holds the selection even though its button is enabled only by the
            // allowed count.
            if (listBoxApproved.SelectedItem != null)
            {
                string username = listBoxApproved.SelectedItem.ToString();
                string[] cols = new string[] { "has_amp", "has_rotator", "has_switch", "has_tuner", "other_waiting" };
                string[] vals = new string[] { "0", "0", "0", "0", "0" };
                string where = "name='" + db.Escape(username) + "'";

                // When the update changes a row, the name is dropped locally before the refresh at
                // the end rebuilds all three lists.
                if (db.Update("users", cols, vals, where) > 0)
                {
                    listBoxApproved.Items.Remove(listBoxApproved.SelectedItem);
                    labelMembers.Text = "Users Allowed (" + listBoxApproved.Items.Count.ToString() + ")";
                }
            }
            else if (listBoxDenied.SelectedItem != null)
            {
                string username = listBoxDenied.SelectedItem.ToString();
                string[] cols = new string[] { "has_amp", "has_rotator", "has_switch", "has_tuner", "other_waiting" };
                string[] vals = new string[] { "0", "0", "0", "0", "0" };
                string where = "name='" + db.Escape(username) + "'";

                if (db.Update("users", cols, vals, where) > 0)
                {
                    listBoxDenied.Items.Remove(listBoxDenied.SelectedItem);
                    labelMembers.Text = "Users Allowed (" + listBoxApproved.Items.Count.ToString() + ")";
                }
            }
            else if (listBoxWaiting.SelectedItem != null)
            {
                string username = listBoxWaiting.SelectedItem.ToString();
                string[] cols = new string[] { "has_amp", "has_rotator", "has_switch", "has_tuner", "other_waiting" };
                string[] vals = new string[] { "0", "0", "0", "0", "0" };
                string where = "name='" + db.Escape(username) + "'";

                if (db.Update("users", cols, vals, where) > 0)
                {
                    listBoxWaiting.Items.Remove(listBoxWaiting.SelectedItem);
                    labelMembers.Text = "Users Allowed (" + listBoxApproved.Items.Count.ToString() + ")";
                }
            }
            else
            {
                MessageBox.Show(this, "You must select a user to remove.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // This reload resets every list, label and button state from the database, whichever
            // branch ran.
            PopulateListBoxes();
        }

        /// <summary>
        /// Rebuilds on demand, which also clears all selections and recomputes which buttons are
        /// enabled.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            PopulateListBoxes();
        }

        /// <summary>
        /// Deny acts only on the waiting or allowed list. A user selected in the denied list falls
        /// through to the message below. On OK, all device flags are cleared, other_waiting becomes
        /// '2', and the reason is stored.
        /// </summary>
        private void buttonDeny_Click(object sender, EventArgs e)
        {
            string username;
            string[] cols;
            string[] vals;
            string where;

            if (listBoxWaiting.SelectedItem != null)
            {
                username = listBoxWaiting.SelectedItem.ToString();

                using (DenyDialog dialog = new DenyDialog())
                {
                    dialog.Username = username;

                    // Each branch opens DenyDialog owned by this form. Only OK writes, and Cancel
                    // leaves the row as it was.
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // There are six columns here against five in approval: deny_reason is
                        // added so the reason typed in DenyDialog is saved along with the cleared
                        // flags.
                        cols = new string[] { "has_amp", "has_rotator", "has_switch", "has_tuner", "other_waiting", "deny_reason" };
                        // The values match cols by position, with the reason from the dialog last.
                        vals = new string[] { "0", "0", "0", "0", "2", dialog.Reason };
                        where = "name='" + db.Escape(username) + "'";

                        // The count check means a name that matches no row is not moved locally.
                        // The refresh below shows the database state either way.
                        if (db.Update("users", cols, vals, where) > 0)
                        {
                            // Adding before removing keeps SelectedItem non-null for the Add call.
                            listBoxDenied.Items.Add(listBoxWaiting.SelectedItem);
                            listBoxWaiting.Items.Remove(listBoxWaiting.SelectedItem);
                            labelWaiting.Text = "Waiting Approval (" + listBoxWaiting.Items.Count.ToString() + ")";
                            labelDenied.Text = "Denied (" + listBoxDenied.Items.Count.ToString() + ")";
                        }                        
                    }
                }
            }
            else if (listBoxApproved.SelectedItem != null)
            {
                // A user already allowed can be denied directly. The same four flags are cleared,
                // so the user moves from the allowed list to the denied list.
                username = listBoxApproved.SelectedItem.ToString();

                using (DenyDialog dialog = new DenyDialog())
                {
                    dialog.Username = username;

                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        cols = new string[] { "has_amp", "has_rotator", "has_switch", "has_tuner", "other_waiting", "deny_reason" };
                        vals = new string[] { "0", "0", "0", "0", "2", dialog.Reason };
                        where = "name='" + db.Escape(username) + "'";

                        if (db.Update("users", cols, vals, where) > 0)
                        {
                            listBoxDenied.Items.Add(listBoxApproved.SelectedItem);
                            listBoxApproved.Items.Remove(listBoxApproved.SelectedItem);
                            labelMembers.Text = "Users Allowed (" + listBoxApproved.Items.Count.ToString() + ")";
                            labelDenied.Text = "Denied (" + listBoxDenied.Items.Count.ToString() + ")";
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(this, "You must select a user to deny.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // As in the other handlers, the lists are reloaded whether or not anything changed.
            PopulateListBoxes();
        }

        /// <summary>
        /// Clears the selection in the other two lists. The button handlers check the lists in a
        /// fixed order, and this lets them act on the list the user last clicked.
        /// </summary>
        private void listBoxApproved_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when this list has no selection. Clearing the other lists below fires their
            // own SelectedIndexChanged with index -1, and this guard stops those calls from
            // clearing the new selection here in turn.
            if (listBoxApproved.SelectedIndex < 0) return;
            listBoxWaiting.SelectedItem = null;
            listBoxDenied.SelectedItem = null;
        }

        /// <summary>
        /// Same pattern for the waiting list: a real selection clears the allowed and denied
        /// selections, while the -1 case returns at once.
        /// </summary>
        private void listBoxWaiting_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxWaiting.SelectedIndex < 0) return;
            listBoxApproved.SelectedItem = null;
            listBoxDenied.SelectedItem = null;
        }

        /// <summary>
        /// Same pattern for the denied list, clearing the allowed and waiting selections.
        /// </summary>
        private void listBoxDenied_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxDenied.SelectedIndex < 0) return;
            listBoxApproved.SelectedItem = null;
            listBoxWaiting.SelectedItem = null;
        }
        

        /// <summary>
        /// Disposes the components container only when called from code and it exists. base.Dispose
        /// then releases the form and the controls in its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Docked controls are laid out from the last added to the first. So splitContainer, added
        /// last, takes the left edge, panel3 docks to its right, and panel1, added first with Fill,
        /// takes the rest. In each list panel the label is added after its list, so the Top-docked
        /// label sits above the Fill-docked list. Refresh, added last to panel3, becomes the top
        /// button, and Remove is docked to the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.listBoxWaiting = new System.Windows.Forms.ListBox();
            this.labelWaiting = new System.Windows.Forms.Label();
            this.listBoxDenied = new System.Windows.Forms.ListBox();
            this.labelDenied = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonDeny = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonApprove = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonVerify = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listBoxApproved = new System.Windows.Forms.ListBox();
            this.labelMembers = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(5, 5);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.listBoxWaiting);
            this.splitContainer.Panel1.Controls.Add(this.labelWaiting);
            this.splitContainer.Panel1MinSize = 75;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.listBoxDenied);
            this.splitContainer.Panel2.Controls.Add(this.labelDenied);
            this.splitContainer.Panel2MinSize = 75;
            this.splitContainer.Size = new System.Drawing.Size(120, 216);
            this.splitContainer.SplitterDistance = 102;
            this.splitContainer.SplitterWidth = 5;
            this.splitContainer.TabIndex = 3;
            // 
            // listBoxWaiting
            // 
            this.listBoxWaiting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxWaiting.FormattingEnabled = true;
            this.listBoxWaiting.Location = new System.Drawing.Point(0, 13);
            this.listBoxWaiting.Name = "listBoxWaiting";
            this.listBoxWaiting.Size = new System.Drawing.Size(120, 89);
            this.listBoxWaiting.TabIndex = 3;
            this.listBoxWaiting.SelectedIndexChanged += new System.EventHandler(this.listBoxWaiting_SelectedIndexChanged);
            // 
            // labelWaiting
            // 
            this.labelWaiting.AutoSize = true;
            this.labelWaiting.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelWaiting.Location = new System.Drawing.Point(0, 0);
            this.labelWaiting.Name = "labelWaiting";
            this.labelWaiting.Size = new System.Drawing.Size(88, 13);
            this.labelWaiting.TabIndex = 5;
            this.labelWaiting.Text = "Waiting Approval";
            // 
            // listBoxDenied
            // 
            this.listBoxDenied.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxDenied.FormattingEnabled = true;
            this.listBoxDenied.Location = new System.Drawing.Point(0, 13);
            this.listBoxDenied.Name = "listBoxDenied";
            this.listBoxDenied.Size = new System.Drawing.Size(120, 96);
            this.listBoxDenied.TabIndex = 8;
            this.listBoxDenied.SelectedIndexChanged += new System.EventHandler(this.listBoxDenied_SelectedIndexChanged);
            // 
            // labelDenied
            // 
            this.labelDenied.AutoSize = true;
            this.labelDenied.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelDenied.Location = new System.Drawing.Point(0, 0);
            this.labelDenied.Name = "labelDenied";
            this.labelDenied.Size = new System.Drawing.Size(41, 13);
            this.labelDenied.TabIndex = 7;
            this.labelDenied.Text = "Denied";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.buttonDeny);
            this.panel3.Controls.Add(this.buttonRemove);
            this.panel3.Controls.Add(this.buttonApprove);
            this.panel3.Controls.Add(this.buttonVerify);
            this.panel3.Controls.Add(this.buttonRefresh);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(125, 5);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(5, 14, 0, 0);
            this.panel3.Size = new System.Drawing.Size(111, 216);
            this.panel3.TabIndex = 4;
            // 
            // buttonDeny
            // 
            this.buttonDeny.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonDeny.Location = new System.Drawing.Point(5, 60);
            this.buttonDeny.Name = "buttonDeny";
            this.buttonDeny.Size = new System.Drawing.Size(106, 23);
            this.buttonDeny.TabIndex = 5;
            this.buttonDeny.Text = "Deny";
            this.buttonDeny.UseVisualStyleBackColor = true;
            this.buttonDeny.Click += new System.EventHandler(this.buttonDeny_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonRemove.Location = new System.Drawing.Point(5, 193);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(106, 23);
            this.buttonRemove.TabIndex = 1;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonApprove
            // 
            this.buttonApprove.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonApprove.Location = new System.Drawing.Point(5, 37);
            this.buttonApprove.Name = "buttonApprove";
            this.buttonApprove.Size = new System.Drawing.Size(106, 23);
            this.buttonApprove.TabIndex = 0;
            this.buttonApprove.Text = "Approve / Edit";
            this.buttonApprove.UseVisualStyleBackColor = true;
            this.buttonApprove.Click += new System.EventHandler(this.buttonApprove_Click);
            // 
            // buttonVerify
            // 
            this.buttonVerify.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonVerify.Name = "buttonVerify";
            this.buttonVerify.Size = new System.Drawing.Size(106, 23);
            this.buttonVerify.Text = "Verify Lic.";
            this.buttonVerify.UseVisualStyleBackColor = true;
            this.buttonVerify.Click += new System.EventHandler(this.buttonVerify_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonRefresh.Location = new System.Drawing.Point(5, 14);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(106, 23);
            this.buttonRefresh.TabIndex = 4;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.listBoxApproved);
            this.panel1.Controls.Add(this.labelMembers);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(236, 5);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(153, 216);
            this.panel1.TabIndex = 5;
            // 
            // listBoxApproved
            // 
            this.listBoxApproved.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxApproved.FormattingEnabled = true;
            this.listBoxApproved.Location = new System.Drawing.Point(5, 13);
            this.listBoxApproved.Name = "listBoxApproved";
            this.listBoxApproved.Size = new System.Drawing.Size(148, 203);
            this.listBoxApproved.TabIndex = 5;
            this.listBoxApproved.SelectedIndexChanged += new System.EventHandler(this.listBoxApproved_SelectedIndexChanged);
            // 
            // labelMembers
            // 
            this.labelMembers.AutoSize = true;
            this.labelMembers.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelMembers.Location = new System.Drawing.Point(5, 0);
            this.labelMembers.Name = "labelMembers";
            this.labelMembers.Size = new System.Drawing.Size(74, 13);
            this.labelMembers.TabIndex = 6;
            this.labelMembers.Text = "Users Allowed";
            // 
            // OtherDeviceManagerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 226);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MinimumSize = new System.Drawing.Size(400, 250);
            this.Name = "OtherDeviceManagerDialog";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Other Device User Permission Manager";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        
    }
}
