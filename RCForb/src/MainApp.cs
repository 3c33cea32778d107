/*
 * Builds the server's main window and owns the database, the radio, the server profile and the
 * three tab views for the program's lifetime. The constructor loads the shared state first and
 * then wires menu items to handlers that open modal dialogs over the main window. Those handlers
 * read _db, _radio and _profile when they run, so the radio wizard can swap _radio without
 * rebuilding the menus. Run hands out the window, and Dispose closes the database, stops router
 * discovery and frees the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using RCF;
using RCForb.Controls;
using RCForb.Dialogs;

namespace RCForb
{
    /// <summary>
    /// The program's start. It makes the Settings folder in the working folder and builds the main
    /// window, whose menus and tabs lead to the program's screens.
    /// </summary>
    public class MainApp : IDisposable
    {
        private static readonly string DatabaseFile = Path.Combine("Settings", "rcforb.db");

        private static readonly string RadioFile = Path.Combine("Settings", "radio.xml");
        private static readonly string ProfileFile = Path.Combine("Settings", "server.xml");

        private Database _db;
        private Radio _radio;
        private Profile _profile;
        private PublishingControl _publishing;
        private ChatView _chat;
        private MemoryManagerControl _memories;
        private Form _main;
        private MenuStrip _menu;
        private TabControl _tabs;

        public MainApp()
        {
            // This must come first, because the database, radio and profile files all sit in this
            // folder under the working directory.
            if (!Directory.Exists("Settings"))
                Directory.CreateDirectory("Settings");
            OpenDatabase();
            _radio = new Radio(RadioFile);
            // If no profile file exists, the profile comes from
            // ServerConfigDialog.GenerateNewConfig.
            _profile = File.Exists(ProfileFile) ? Profile.LoadXML(ProfileFile) : ServerConfigDialog.GenerateNewConfig();

            _main = new Form();
            _main.Text = "RCForb Server v" + Utils.GetVersionNumber();
            _main.Icon = Properties.Resources.RCForbIcon;
            _main.ClientSize = new Size(760, 520);
            _main.StartPosition = FormStartPosition.CenterScreen;

            _tabs = new TabControl();
            _tabs.Dock = DockStyle.Fill;
            _menu = new MenuStrip();

            ToolStripMenuItem file = AddMenu("File");
            AddMenuItem(file, "Server Configuration", (s, e) => ShowServerConfiguration());
            AddMenuItem(file, "Exit", (s, e) => _main.Close());
            ToolStripMenuItem tables = AddMenuItem(AddMenu("Database"), "Tables", null);
            // The Tables submenu lists the tables present when the window is built. Each handler
            // takes the table name from the text of the clicked item, so every item shares one
            // lambda.
            foreach (string[] table in _db.QueryWithResults("SELECT name FROM sqlite_master WHERE type='table' ORDER BY name").Values)
                AddMenuItem(tables, table[0], (s, e) => TableManagerDialog.ShowDialog(_db, ((ToolStripItem)s).Text));
            ToolStripMenuItem radio = AddMenu("Radio");
            AddMenuItem(radio, "Radio Connection", (s, e) => ShowRadioConnectionWizard(false));
            AddMenuItem(radio, "Other Devices", (s, e) => ShowRadioConnectionWizard(true));
            ToolStripMenuItem users = AddMenu("Users");
            AddMenuItem(users, "Users", (s, e) => ShowManager(new UserManagerDialog(_db, _radio)));
            AddMenuItem(users, "IPs", (s, e) => ShowManager(new IpManagerDialog(_db, _radio)));
            AddMenuItem(users, "Club Members", (s, e) => ShowManager(new ClubManagerDialog(_db, _radio)));
            AddMenuItem(users, "TX Permissions", (s, e) => ShowManager(new TXManagerDialog(_db, _radio)));
            AddMenuItem(users, "Other Devices", (s, e) => ShowManager(new OtherDeviceManagerDialog(_db)));
            ToolStripMenuItem router = AddMenu("Router");
            AddMenuItem(router, "Find Routers", (s, e) => uPnPForwarding.StartRouterDiscovery());
            AddMenuItem(router, "Forward Ports", (s, e) => ForwardPorts(true));
            AddMenuItem(router, "Remove Port Forwards", (s, e) => ForwardPorts(false));
            AddMenuItem(AddMenu("Help"), "Check for Updates", (s, e) => CheckForUpdates(true));

            _chat = new ChatView();
            _chat.Init(_db);
            _chat.Chat += OnChat;
            AddTab("Chat", _chat);
            _memories = new MemoryManagerControl();
            AddTab("Memories", _memories);
            // Refresh is called once here and again after the radio wizard saves, because it
            // depends on the current _radio.
            _memories.Refresh(_db, _radio);

            _publishing = new PublishingControl();
            _publishing.ShowControls();
            _publishing.ReadConfig(_profile);
            _publishing.RestartRequired += (s, e) => Application.Restart();
            AddTab("Publishing", _publishing);

            _main.Controls.Add(_tabs);
            _main.Controls.Add(_menu);
            _main.MainMenuStrip = _menu;
            // This automatic check passes notifyOnUsingLatest as false. The Help menu passes true.
            _main.Shown += (s, e) => CheckForUpdates(false);
            // This runs last, after OnChat is hooked to the Chat event.
            _chat.RefreshChats();
        }

        /// <summary>
        /// A new database file gets the tables of the schema shipped beside the program.
        /// </summary>
        private void OpenDatabase()
        {
            // The test is made before the Database object exists, so it records whether the file
            // was there at start, and only then is the schema script run.
            bool isNew = !File.Exists(DatabaseFile);
            _db = new Database(DatabaseFile);
            if (isNew)
                _db.QueryWithResults(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rcforb.sql")));
        }

        /// <summary>
        /// A chat typed on the Chat tab ("post::chat::text") is stored under the server's name and
        /// shown, its text URI-escaped as the chat view keeps it.
        /// </summary>
        private void OnChat(object sender, EventArgs e)
        {
            // The sender carries the raw command string. After the prefix is cut, "post::chat::hi
            // there" becomes "hi there", which is stored and shown as "hi%20there".
            string message = Uri.EscapeDataString(((string)sender).Substring("post::chat::".Length));
            string date = DateTime.Now.ToString(Database.DateTimeFormat);
            _db.Insert("chats", new string[] { "name", "date", "message" }, new string[] { _profile.Name, date, message });
            _chat.AppendChat("chat::" + _profile.Name + "::" + date + "::" + message);
        }

        /// <summary>
        /// Forwards, or removes the forwards of, the server port, and the audio and VOIP ports
        /// where the profile uses them, on the routers found so far, and says how it went.
        /// </summary>
        private void ForwardPorts(bool forward)
        {
            if (!uPnPForwarding.FoundRouter)
            {
                MessageBox.Show(_main, "No router was found. Use Router, Find Routers first, and try again once it has answered.", "Router", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            List<string> ports = new List<string> { _profile.RadioServerPort };
            // The test ignores case, so an AudioType such as "Disabled" leaves the audio port out.
            // The server port is always included.
            if (!_profile.AudioType.ToLower().Contains("disabled"))
                ports.Add(_profile.AudioPort);
            if (Numeric.ToBool(_profile.UseVOIP))
                ports.Add(_profile.VOIPPort);
            StringBuilder report = new StringBuilder();
            foreach (string port in ports)
            {
                // The same number is used for the external and internal port, and the BOTH port
                // type is used.
                int number = Numeric.ToInt(port);
                // Off the UI thread, which a router's answer may need to resume on.
                bool done = Task.Run(() => forward
                    ? uPnPForwarding.ForwardPortOnAllRouters("RCForb", uPnPForwarding.PortType.BOTH, number, number)
                    : uPnPForwarding.RemovePortOnAllRouters("RCForb", uPnPForwarding.PortType.BOTH, number, number)).Result;
                // There is one line per port. For example, a forward that reports success adds
                // "Port 4525: forwarded", and a removal that reports failure adds "no forward
                // removed".
                report.AppendLine("Port " + number + ": " + (done ? (forward ? "forwarded" : "removed") : (forward ? "not forwarded" : "no forward removed")));
            }
            MessageBox.Show(_main, report.ToString(), "Router", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ShowManager(Form manager)
        {
            // Each manager is created fresh for each click and disposed when its modal loop ends.
            using (manager)
                manager.ShowDialog(_main);
        }

        private void CheckForUpdates(bool notifyOnUsingLatest)
        {
            AutoUpdate.BeginIsUpdateAvailable(_main, AutoUpdate.ApplicationType.RCForbServerv08, Utils.GetVersionNumber(), notifyOnUsingLatest: notifyOnUsingLatest);
        }

        /// <summary>
        /// Save and Restart, and Restart, start the program again; Save and Close and Close keep it
        /// running.
        /// </summary>
        private void ShowServerConfiguration()
        {
            using (ServerConfigDialog dialog = new ServerConfigDialog())
            {
                dialog.LoadConfig(_profile);
                switch (dialog.ShowDialog(_main))
                {
                    case DialogResult.OK:
                    case DialogResult.Retry:
                        Application.Restart();
                        break;
                    // Ignore only reloads the same _profile object into the publishing page.
                    // Cancel or any other result does nothing.
                    case DialogResult.Ignore:
                        _publishing.ReadConfig(_profile);
                        break;
                }
            }
        }

        /// <summary>
        /// After a Save the radio is made anew from the saved settings.
        /// </summary>
        private void ShowRadioConnectionWizard(bool otherDevices)
        {
            using (RadioConnectionWizard wizard = new RadioConnectionWizard())
            {
                wizard.ShowOtherDevicesTabOnStart = otherDevices;
                if (wizard.ShowDialog(_main) == DialogResult.OK)
                {
                    // Any later handler that reads _radio gets the new instance, and the memories
                    // tab is refreshed against it here. Dialogs that are already open are not
                    // affected.
                    _radio = new Radio(RadioFile);
                    _memories.Refresh(_db, _radio);
                }
            }
        }

        /// <summary>
        /// Gives the main window, for Application.Run.
        /// </summary>
        public Form Run()
        {
            // This only returns the form. It does not show it or start a message loop.
            return _main;
        }

        private void AddTab(string text, Control view)
        {
            TabPage page = new TabPage(text);
            view.Dock = DockStyle.Fill;
            page.Controls.Add(view);
            _tabs.TabPages.Add(page);
        }

        private ToolStripMenuItem AddMenu(string text)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(text);
            _menu.Items.Add(menu);
            return menu;
        }

        private ToolStripMenuItem AddMenuItem(ToolStripMenuItem menu, string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text, null, click);
            menu.DropDownItems.Add(item);
            return item;
        }

        public void Dispose()
        {
            // Discovery is stopped only if it is running. After that the database is closed and
            // the window is disposed, so the object must not be used again.
            if (uPnPForwarding.RouterDiscoveryRunning)
                uPnPForwarding.StopRouterDiscovery();
            _db.Close();
            _main.Dispose();
        }
    }
}
