using System.Windows.Forms;
using RemoteHams;

namespace RCForb.Dialogs
{
    /// <summary>
    /// Asks the directory service whether each of the server's ports can be reached from outside,
    /// and lists each port with its answer. OK is offered only when all can be reached.
    /// </summary>
    public class OnlineCheckerDialog : FieldsDialog
    {
        private const string PortCheckUrl = "http://directory.example/portcheck?port=";

        private ListBox _ports;

        public OnlineCheckerDialog(int[] remotePorts, int[] streamPorts)
            : base("Online Port Check", "OK")
        {
            _ports = AddField("Ports", new ListBox());
            bool allOpen = CheckPorts("Remote port", remotePorts);
            allOpen = CheckPorts("Stream port", streamPorts) && allOpen;
            AcceptBtn.Enabled = allOpen;
            AcceptBtn.Visible = allOpen;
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
