/*
 * Displays a block of text in a scrollable, read-only box with a Close button under it. ShowString
 * creates the dialog, shows it modally over its owner and disposes it, returning the dialog
 * result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RCForb.Dialogs
{
    /// <summary>
    /// Shows a text, such as a generated XML file, read-only.
    /// </summary>
    public class WebBrowserDialog : Form
    {
        private TextBox _text;
        private Button _close;

        public WebBrowserDialog(string title, string text)
        {
            _text = new TextBox();
            _text.Multiline = true;
            _text.ReadOnly = true;
            _text.ScrollBars = ScrollBars.Both;
            _text.Dock = DockStyle.Fill;
            _text.Text = text;

            _close = new Button();
            _close.Text = "Close";
            _close.Dock = DockStyle.Bottom;
            _close.DialogResult = DialogResult.OK;

            Controls.Add(_text);
            Controls.Add(_close);
            // Escape presses Close, and that button carries the OK result, so either way of
            // closing returns OK.
            CancelButton = _close;
            Text = title;
            Icon = Properties.Resources.RCForbIcon;
            ClientSize = new Size(560, 400);
            StartPosition = FormStartPosition.CenterParent;
        }

        public static DialogResult ShowString(IWin32Window owner, string title, string text)
        {
            // The using block disposes the form once the modal loop returns, so a caller can open
            // it repeatedly without keeping it.
            using (WebBrowserDialog dialog = new WebBrowserDialog(title, text))
                return dialog.ShowDialog(owner);
        }
    }
}
