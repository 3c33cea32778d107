/*
 * Builds small modal forms out of rows that each hold a label and a control. Subclasses call
 * AddText or AddCheck in their constructors, in display order, and keep the returned controls to
 * read later. Pressing the accept button, or Enter, calls the virtual Save hook, and the dialog
 * closes only if Save returns true. OnLoad then sizes the window to fit the rows and the button
 * row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RCForb.Dialogs
{
    /// <summary>
    /// A dialog of labelled fields over a row of two buttons: the accept button, which closes the
    /// dialog with OK when Save agrees, and Cancel. Each field is named as its label.
    /// </summary>
    public class FieldsDialog : Form
    {
        private TableLayoutPanel _fields = new TableLayoutPanel();
        private FlowLayoutPanel _buttons = new FlowLayoutPanel();
        protected Button AcceptBtn = new Button();
        protected Button CancelBtn = new Button();

        public FieldsDialog(string title, string acceptText)
        {
            _fields.ColumnCount = 2;
            _fields.Dock = DockStyle.Top;
            _fields.AutoSize = true;
            _fields.Padding = new Padding(8);
            _fields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            AcceptBtn.Name = "_accept";
            AcceptBtn.Text = acceptText;
            // If Save returns false, DialogResult stays None and the dialog stays open, so a
            // subclass can reject input and let the user correct it.
            AcceptBtn.Click += (s, e) => { if (Save()) DialogResult = DialogResult.OK; };
            CancelBtn.Text = "Cancel";
            CancelBtn.DialogResult = DialogResult.Cancel;
            _buttons.Dock = DockStyle.Bottom;
            // Right to left puts the first button added, the accept button, at the far right, with
            // Cancel to its left.
            _buttons.FlowDirection = FlowDirection.RightToLeft;
            _buttons.AutoSize = true;
            _buttons.Controls.Add(AcceptBtn);
            _buttons.Controls.Add(CancelBtn);

            Controls.Add(_fields);
            Controls.Add(_buttons);
            AcceptButton = AcceptBtn;
            CancelButton = CancelBtn;
            Text = title;
            Icon = Properties.Resources.RCForbIcon;
            StartPosition = FormStartPosition.CenterParent;
        }

        protected T AddField<T>(string name, T control) where T : Control
        {
            Label label = new Label();
            label.Text = name;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            control.Name = name;
            control.Dock = DockStyle.Fill;
            // Each row holds two controls, so half the control count is the next free row. With
            // two fields already added the count is 4, which gives row 2. Once the label is added
            // the count is 5, and 5 / 2 is still 2, so the control lands beside its label.
            _fields.Controls.Add(label, 0, _fields.Controls.Count / 2);
            _fields.Controls.Add(control, 1, _fields.Controls.Count / 2);
            return control;
        }

        protected TextBox AddText(string name)
        {
            return AddField(name, new TextBox());
        }

        protected CheckBox AddCheck(string name)
        {
            return AddField(name, new CheckBox());
        }

        /// <summary>
        /// Runs when the accept button is pressed; the dialog closes with OK when it gives true.
        /// </summary>
        protected virtual bool Save()
        {
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The width is kept at no less than 360. The height is exactly the preferred height of
            // the field table plus that of the button row, so it grows with each field added.
            ClientSize = new Size(Math.Max(ClientSize.Width, 360), _fields.PreferredSize.Height + _buttons.PreferredSize.Height);
        }
    }
}
