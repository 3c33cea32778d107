using System.Drawing;
using System.Windows.Forms;
using RemoteHams;

namespace RCForb.Dialogs
{
    /// <summary>
    /// Asks the directory service whether each of the server's ports can be reached from outside,
    /// and lists each port with its answer. OK is offered only when all can be reached.
    /// </summary>
    public class OnlineCheckerDialog : Form
    {
        private const string PortCheckUrl = "http://directory.example/portcheck?port=";

        private ListBox _ports;
        private Button _ok;
        private Button _cancel;

        public OnlineCheckerDialog(int[] remotePorts, int[] streamPorts)
        {
            _ports = new ListBox();
            _ports.Dock = DockStyle.Fill;
            _ok = new Button();
            _ok.Text = "OK";
            _ok.DialogResult = DialogResult.OK;
            _cancel = new Button();
            _cancel.Text = "Cancel";
            _cancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.AutoSize = true;
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_ok);

            Controls.Add(_ports);
            Controls.Add(buttons);
            CancelButton = _cancel;
            Text = "Online Port Check";
            Icon = Properties.Resources.RCForbIcon;
            ClientSize = new Size(360, 200);
            StartPosition = FormStartPosition.CenterParent;

            bool allOpen = CheckPorts("Remote port", remotePorts);
            allOpen = CheckPorts("Stream port", streamPorts) && allOpen;
            _ok.Enabled = allOpen;
            _ok.Visible = allOpen;
        }

        private bool CheckPorts(string use, int[] ports)
        {
            bool allOpen = true;
            foreach (int port in ports)
            {
                string answer = API.GetUrl(PortCheckUrl + port);
                answer = answer == null ? "no answer from the directory service" : answer.Trim();
                _ports.Items.Add(use + " " + port + ": " + answer);
                allOpen = allOpen && answer == "open";
            }
            return allOpen;
        }
    }
}
