/*
 * Shows a user name that cannot be edited beside a free-text reason, and hands both texts back to
 * the caller. Save is not overridden, so the accept button always closes the dialog with OK.
 */
using System.Windows.Forms;

namespace RCForb.Dialogs
{
    /// <summary>
    /// Asks why a user is denied.
    /// </summary>
    public class DenyDialog : FieldsDialog
    {
        private TextBox _user;
        private TextBox _reason;

        public DenyDialog()
            : base("Deny User", "OK")
        {
            _user = AddText("user");
            // The name is read-only and left out of the tab order, so the caller fills it through
            // Username and the keyboard goes to the reason box.
            _user.ReadOnly = true;
            _user.TabStop = false;
            _reason = AddText("reason");
        }

        public string Username
        {
            get { return _user.Text; }
            set { _user.Text = value; }
        }

        public string Reason
        {
            get { return _reason.Text; }
        }
    }
}
