/*
 * Edits four yes-or-no permissions for one user, who is shown but cannot be changed here. The
 * caller sets Username and the Has flags before showing the dialog and reads the flags back after
 * it closes with OK. Each flag maps straight to the Checked state of its box.
 */
using System.Windows.Forms;

namespace RCForb.Dialogs
{
    /// <summary>
    /// Chooses which other devices (amp, rotator, switch, tuner) a user may use.
    /// </summary>
    public class OtherDeviceUserEditor : FieldsDialog
    {
        private TextBox _user;
        private CheckBox _amp;
        private CheckBox _rotator;
        private CheckBox _switch;
        private CheckBox _tuner;

        public OtherDeviceUserEditor()
            : base("Other Devices", "OK")
        {
            _user = AddText("user");
            // Fixed and skipped by Tab, so that focus starts on the first check box.
            _user.ReadOnly = true;
            _user.TabStop = false;
            // The label texts also become the control names, and the boxes appear in the order
            // they are added.
            _amp = AddCheck("amp");
            _rotator = AddCheck("rotator");
            _switch = AddCheck("switch");
            _tuner = AddCheck("tuner");
        }

        public string Username
        {
            get { return _user.Text; }
            set { _user.Text = value; }
        }

        public bool HasAmp
        {
            get { return _amp.Checked; }
            set { _amp.Checked = value; }
        }

        public bool HasRotator
        {
            get { return _rotator.Checked; }
            set { _rotator.Checked = value; }
        }

        public bool HasSwitch
        {
            get { return _switch.Checked; }
            set { _switch.Checked = value; }
        }

        public bool HasTuner
        {
            get { return _tuner.Checked; }
            set { _tuner.Checked = value; }
        }
    }
}
