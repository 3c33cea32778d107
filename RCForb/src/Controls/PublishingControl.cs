/*
 * Edits a station profile's listing details. ReadConfig copies a Profile into the text boxes and
 * check boxes. SaveConfig copies them back, checks the optional domain with a DNS lookup and
 * writes the profile to the server settings XML. The Update button saves first and then publishes
 * through API.Publish, reporting each outcome in a message box. The port check builds port lists
 * from a profile, runs a checker dialog, and may drop the proxy settings, save again and raise
 * RestartRequired. The buttons act on the _config field, so ReadConfig must receive a profile
 * before any of them has an effect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Windows.Forms;
using RCF;
using RemoteHams;
using RCForb.Dialogs;
using System.Net.NetworkInformation;

namespace RCForb.Controls
{
    /// <summary>
    /// Description of PublishingControl.
    /// </summary>
    public class PublishingControl : UserControl
    {
        /// <summary>
        /// Stays null until ReadConfig receives a profile. Until then, save, update and port check
        /// do nothing.
        /// </summary>
        private Profile _config;
        /// <summary>
        /// Layout containers, labels and inputs built in InitializeComponent. Each input maps onto
        /// one Profile property in both ReadConfig and SaveConfig, so adding a field means changing
        /// both methods.
        /// </summary>
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel3;
        private TextBox _city;
        private TextBox _state;
        private Label label2;
        private Label label3;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label4;
        private ComboBox _country;
        private Label label5;
        private TextBox _grid;
        private Button buttonLookupGrid;
        private TextBox _description;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label6;
        private TextBox _domain;
        private Label label34;
        private TextBox _rcfurl;
        private Panel panel1;
        private Button buttonUpdate;
        private Button buttonReload;
        private CheckBox _public;
        private Button buttonCheck;
        private TextBox _name;
        private CheckBox checkBoxCanTX;
        private CheckBox checkBoxClubMode;
        private GroupBox groupBox2;
        private TextBox _popupmessage;
        private CheckBox checkBoxClubPrivacy;

		/// <summary>
		/// Subscribers decide how to restart; this control only announces that the saved settings
		/// need one.
		/// </summary>
		public event EventHandler RestartRequired;
		/// <summary>
		/// Raised only from the port check, when the operator agrees to restart.
		/// </summary>
		public void OnRestartRequired()
		{
			// With no subscribers the delegate is null, so the check keeps the call from throwing.
			if (RestartRequired != null) { RestartRequired(this, EventArgs.Empty); }
		}
		/// <summary>
		/// A relative path, so it resolves against the process's current directory. SaveConfig and
		/// OnlinePortCheck both write here, and the Update error message shows it.
		/// </summary>
		private string _file = @"Settings\server.xml";
		private System.ComponentModel.IContainer components = null;
		#region Construction & Destruction


		public PublishingControl()
        {
            // Must run before PopulateCountries, because _country is created in
            // InitializeComponent.
            InitializeComponent();
            PopulateCountries();
        }
		/// <summary>
		/// Only the three action buttons are hidden; the _public check box and all fields stay
		/// visible and editable, and SaveConfig can still be called from outside.
		/// </summary>
		public void HideControls()
		{
			buttonReload.Visible = false;
			buttonUpdate.Visible = false;
			buttonCheck.Visible = false;
		}
		public void ShowControls()
		{
			buttonReload.Visible = true;
			buttonUpdate.Visible = true;
			buttonCheck.Visible = true;
		}
        #endregion Construction & Destruction

        /// <summary>
        /// _country has Sorted set, so the names appear alphabetically whatever order the cultures
        /// come in.
        /// </summary>
        private void PopulateCountries()
        {
            var cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
            foreach (var culture in cultures)
            {
                // A culture that can make no region is skipped, and the rest are still listed.
                try
                {
                    var region = new RegionInfo(culture.LCID);
                    // Several specific cultures share one region, so each English region name is
                    // added only once.
                    if (!_country.Items.Contains(region.EnglishName)) _country.Items.Add(region.EnglishName);
                }
                catch (Exception)
                { }
            }
        }
        /// <summary>
        /// Matches ReadConfig's signature so the method can pass itself to Invoke.
        /// </summary>
        private delegate void ProfileDelegate(Profile profile);
        public void ReadConfig(Profile conf)
        {
            // Marshals the call onto the UI thread so the profile can be handed over from any
            // thread.
            if (InvokeRequired)
            {
                // Invoke waits until the UI thread has run ReadConfig, so the fields are filled
                // when the caller continues.
                Invoke(new ProfileDelegate(ReadConfig), new object[] { conf });
                return;
            }
			// A null profile leaves both the fields and the current _config as they were.
			if (conf != null)
			{
				_config = conf;
				_name.Text = _config.Name;
				_city.Text = _config.City;
				_state.Text = _config.State;
				// The combo box is not limited to its list, so a stored country that is missing
				// from the list still shows as typed text.
				_country.Text = _config.Country;
				_description.Text = WebUtility.HtmlDecode(_config.Description);
				_grid.Text = _config.GridSquare;
				_domain.Text = _config.Domain;
				_rcfurl.Text = _config.RcfUrl;
				_public.Checked = Numeric.ToBool(_config.Publish);
				checkBoxCanTX.Checked = Numeric.ToBool(_config.CanTX);
				checkBoxClubMode.Checked = Numeric.ToBool(_config.ClubMode);
				checkBoxClubPrivacy.Checked = Numeric.ToBool(_config.PrivacyFromGuests);
				_popupmessage.Text = WebUtility.HtmlDecode(_config.PopUpMessage);
			}
		}
		/// <summary>
		/// Returns false when no profile is loaded or the operator keeps an unresolvable domain;
		/// otherwise returns whatever SaveXML reports.
		/// </summary>
		public bool SaveConfig()
		{
			if (_config != null)
			{
				// A domain that does not resolve gives no addresses, as does one that resolves to
				// none.
				IPAddress[] addresses = new IPAddress[0];
				try
				{
					// The lookup runs synchronously on the UI thread, so a slow DNS answer freezes
					// the control until it returns. Any exception leaves the array empty.
					if (_domain.Text.Length > 0)
						addresses = Dns.GetHostAddresses(_domain.Text);
				}
				catch (Exception)
				{ }
				// An empty domain skips the lookup. Answering No returns false before any field is
				// copied into _config, so nothing is saved.
				if (_domain.Text.Length > 0 && addresses.Length == 0)
				{
					// Yes clears the box and saving continues, so an empty domain is stored.
					if (MessageBox.Show(this, "Invalid domain specified in the Domain (Optional) field." + Environment.NewLine + Environment.NewLine + "Do you want to clear this field?", "Invalid Data", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
						_domain.Text = "";
					else
						return false;
				}

				// bool.ToString stores "True" or "False" here, unlike the flags written through
				// Numeric.FromBool.
				_config.Publish = _public.Checked.ToString();
				_config.Name = _name.Text;
				_config.City = _city.Text;
				_config.State = _state.Text;
				_config.Country = _country.Text;
				// Free-text fields are stored HTML-encoded and decoded again in ReadConfig, so
				// "A&B" is stored as "A&amp;B" and shown back as "A&B". Both directions must
				// change together.
				_config.Description = WebUtility.HtmlEncode(_description.Text);
				_config.GridSquare = _grid.Text;
				_config.Domain = _domain.Text;
				_config.Publish = _public.Checked.ToString();
				_config.RcfUrl = _rcfurl.Text;
				_config.CanTX = Numeric.FromBool(checkBoxCanTX.Checked);
				_config.PopUpMessage = WebUtility.HtmlEncode(_popupmessage.Text);
				// The checkbox value written above is overridden here: a radio name containing
				// "PCR" or "RX", in any case, always saves with transmit off. This must stay after
				// the CanTX assignment.
				if (_config.RadioName != null)
				{
					// For example, a radio named "Spare Rx" uppercases to "SPARE RX" and matches.
					// Any substring counts, so "RX" inside a longer word also forces transmit off.
					if (_config.RadioName.ToUpper().Contains("PCR") || _config.RadioName.ToUpper().Contains("RX"))
					{
						_config.CanTX = Numeric.FromBool(false);
					}
				}
				_config.ClubMode = Numeric.FromBool(checkBoxClubMode.Checked);
				_config.PrivacyFromGuests = Numeric.FromBool(checkBoxClubPrivacy.Checked);

				return _config.SaveXML(_file);
			}
			else return false;
		}
        /// <summary>
        /// Overwrites unsaved edits with the values currently held in _config.
        /// </summary>
        private void buttonReload_Click(object sender, EventArgs e)
        {
            // When _config is null, ReadConfig ignores the call and the fields keep their edits.
            ReadConfig(_config);
        }
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // With no profile loaded, the click does nothing and shows no message.
            if (_config != null)
            {
                // Publishing happens only after the local save succeeds.
                if (this.SaveConfig())
                {
                    string _result;
                    // On failure, _result carries the text appended to the error message below.
                    if (API.Publish(_config, out _result))
                    {
                        MessageBox.Show("Saved and Synchronized with RemoteHams.com.", "Updated", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    { MessageBox.Show("Saved, but not synchronized with RemoteHams.com." + Environment.NewLine + _result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }
                else
                { MessageBox.Show("Unable to save '" + _file + "' file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
        }
        private void buttonLookupGrid_Click(object sender, EventArgs e)
        {
            // Opens the page through the shell, so the system's default browser handles it.
            System.Diagnostics.Process.Start("http://www.gridlookup.example/ham/grid_square.php");
        }
        private void buttonCheck_Click(object sender, EventArgs e)
        {
            // ParentForm is only the owner for the restart prompt; the checker dialog itself is
            // shown without an owner.
            if (_config != null) this.OnlinePortCheck(this.ParentForm, _config);
        }
        /// <summary>
        /// The _config parameter hides the field of the same name. Changes go to the profile passed
        /// in, but are still written to _file.
        /// </summary>
        public void OnlinePortCheck(Form owner, Profile _config)
        {
            // Guards the public entry point, which can be called without the button.
            if (_config == null) return;

            OnlineCheckerDialog f;
            // The radio server port is always checked. Stream ports depend on the audio type and
            // UseVOIP: none, one or two ports are checked, and the list is empty when audio is
            // disabled and VOIP is off.
            List<int> remote_ports = new List<int> { Numeric.ToInt(_config.RadioServerPort) };
            List<int> stream_ports;
            // Lowercasing first lets "Disabled" and "DISABLED" both count as disabled.
            if (!_config.AudioType.ToLower().Contains("disabled"))
            {
                if (Numeric.ToBool(_config.UseVOIP))
                {
                    stream_ports = new List<int> { Numeric.ToInt(_config.AudioPort), Numeric.ToInt(_config.VOIPPort) };
                }
                else
                {
                    stream_ports = new List<int> { Numeric.ToInt(_config.AudioPort) };
                }
            }
            else
            {
                if (Numeric.ToBool(_config.UseVOIP))
                {
                    stream_ports = new List<int> { Numeric.ToInt(_config.VOIPPort) };
                }
                else
                {
                    stream_ports = new List<int>();
                }
            }

            // Server and stream ports go to the dialog as separate arrays, keeping the two kinds
            // apart.
            f = new OnlineCheckerDialog(remote_ports.ToArray(), stream_ports.ToArray());

            if (f != null)
            {
                // The result is read before Dispose, so releasing the dialog does not affect the
                // switch below.
                DialogResult dr = f.ShowDialog();
                f.Dispose();
                switch (dr)
                {
                    // OK, Retry and Ignore are all handled the same way. Any other dialog result
                    // leaves the profile untouched.
                    case DialogResult.OK:
                    case DialogResult.Retry:
                    case DialogResult.Ignore:
                        // When a proxy was in use, it is switched off, its host and port are
                        // cleared, the flash policy server is turned on, and the profile is saved
                        // before the operator is offered a restart.
                        if (Numeric.ToBool(_config.UseProxy))
                        {
                            // The flag is written only when it does not already read as true, so
                            // an existing true value is left in its stored form.
                            if (!Numeric.ToBool(_config.FlashPolicyServer)) _config.FlashPolicyServer = "True";
                            _config.UseProxy = "False";
                            _config.ProxyHost = "";
                            _config.ProxyPort = "";
                            // Saving happens before the prompt, so answering No still keeps the
                            // proxy-free settings on disk.
                            _config.SaveXML(_file);
                            if (MessageBox.Show(owner, "You must restart RCForb for the new settings to take effect." + Environment.NewLine + Environment.NewLine + "Do you want to restart RCForb now?", "Restart Required", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
								this.OnRestartRequired();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null unless something has created a container, so it is disposed only
            // when present.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new System.Windows.Forms.GroupBox();
            _description = new System.Windows.Forms.TextBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            label1 = new System.Windows.Forms.Label();
            _name = new System.Windows.Forms.TextBox();
            checkBoxCanTX = new System.Windows.Forms.CheckBox();
            checkBoxClubMode = new System.Windows.Forms.CheckBox();
            checkBoxClubPrivacy = new System.Windows.Forms.CheckBox();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            _city = new System.Windows.Forms.TextBox();
            _state = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            label4 = new System.Windows.Forms.Label();
            _country = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            _grid = new System.Windows.Forms.TextBox();
            buttonLookupGrid = new System.Windows.Forms.Button();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            label6 = new System.Windows.Forms.Label();
            _domain = new System.Windows.Forms.TextBox();
            label34 = new System.Windows.Forms.Label();
            _rcfurl = new System.Windows.Forms.TextBox();
            panel1 = new System.Windows.Forms.Panel();
            _public = new System.Windows.Forms.CheckBox();
            buttonReload = new System.Windows.Forms.Button();
            buttonUpdate = new System.Windows.Forms.Button();
            buttonCheck = new System.Windows.Forms.Button();
            groupBox2 = new System.Windows.Forms.GroupBox();
            _popupmessage = new System.Windows.Forms.TextBox();
            groupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            panel1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(_description);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(0, 142);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new System.Windows.Forms.Padding(5);
            groupBox1.Size = new System.Drawing.Size(500, 78);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            groupBox1.Text = "Welcome Message / Description";
            // 
            // _description
            // 
            _description.Dock = System.Windows.Forms.DockStyle.Fill;
            _description.Location = new System.Drawing.Point(5, 18);
            _description.MaxLength = 512;
            _description.Multiline = true;
            _description.Name = "_description";
            _description.Size = new System.Drawing.Size(490, 55);
            _description.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 0, 2);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel4, 0, 3);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel5, 0, 4);
            tableLayoutPanel1.Controls.Add(panel1, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(500, 142);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 5;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.Controls.Add(label1, 0, 0);
            tableLayoutPanel2.Controls.Add(_name, 1, 0);
            tableLayoutPanel2.Controls.Add(checkBoxCanTX, 2, 0);
            tableLayoutPanel2.Controls.Add(checkBoxClubMode, 3, 0);
            tableLayoutPanel2.Controls.Add(checkBoxClubPrivacy, 4, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 29);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.Size = new System.Drawing.Size(500, 27);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = System.Windows.Forms.DockStyle.Fill;
            label1.Location = new System.Drawing.Point(3, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(87, 27);
            label1.TabIndex = 0;
            label1.Text = "Name of Remote";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _name
            // 
            _name.Dock = System.Windows.Forms.DockStyle.Top;
            _name.Location = new System.Drawing.Point(96, 4);
            _name.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            _name.Name = "_name";
            _name.Size = new System.Drawing.Size(103, 20);
            _name.TabIndex = 1;
            // 
            // checkBoxCanTX
            // 
            checkBoxCanTX.AutoSize = true;
            checkBoxCanTX.Location = new System.Drawing.Point(205, 3);
            checkBoxCanTX.Name = "checkBoxCanTX";
            checkBoxCanTX.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            checkBoxCanTX.Size = new System.Drawing.Size(80, 20);
            checkBoxCanTX.TabIndex = 2;
            checkBoxCanTX.Text = "TX Allowed";
            checkBoxCanTX.UseVisualStyleBackColor = true;
            // 
            // checkBoxClubMode
            // 
            checkBoxClubMode.AutoSize = true;
            checkBoxClubMode.Location = new System.Drawing.Point(291, 3);
            checkBoxClubMode.Name = "checkBoxClubMode";
            checkBoxClubMode.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            checkBoxClubMode.Size = new System.Drawing.Size(77, 20);
            checkBoxClubMode.TabIndex = 3;
            checkBoxClubMode.Text = "Club Mode";
            checkBoxClubMode.UseVisualStyleBackColor = true;
            // 
            // checkBoxClubPrivacy
            // 
            checkBoxClubPrivacy.AutoSize = true;
            checkBoxClubPrivacy.Location = new System.Drawing.Point(374, 3);
            checkBoxClubPrivacy.Name = "checkBoxClubPrivacy";
            checkBoxClubPrivacy.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            checkBoxClubPrivacy.Size = new System.Drawing.Size(123, 20);
            checkBoxClubPrivacy.TabIndex = 4;
            checkBoxClubPrivacy.Text = "Privacy From Guests";
            checkBoxClubPrivacy.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel3.ColumnCount = 4;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(_city, 1, 0);
            tableLayoutPanel3.Controls.Add(_state, 3, 0);
            tableLayoutPanel3.Controls.Add(label2, 0, 0);
            tableLayoutPanel3.Controls.Add(label3, 2, 0);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(0, 56);
            tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.Size = new System.Drawing.Size(500, 26);
            tableLayoutPanel3.TabIndex = 1;
            // 
            // _city
            // 
            _city.Dock = System.Windows.Forms.DockStyle.Top;
            _city.Location = new System.Drawing.Point(33, 4);
            _city.Margin = new System.Windows.Forms.Padding(3, 4, 3, 2);
            _city.Name = "_city";
            _city.Size = new System.Drawing.Size(186, 20);
            _city.TabIndex = 0;
            // 
            // _state
            // 
            _state.Dock = System.Windows.Forms.DockStyle.Top;
            _state.Location = new System.Drawing.Point(311, 4);
            _state.Margin = new System.Windows.Forms.Padding(3, 4, 3, 2);
            _state.Name = "_state";
            _state.Size = new System.Drawing.Size(186, 20);
            _state.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = System.Windows.Forms.DockStyle.Fill;
            label2.Location = new System.Drawing.Point(3, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(24, 26);
            label2.TabIndex = 2;
            label2.Text = "City";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Dock = System.Windows.Forms.DockStyle.Fill;
            label3.Location = new System.Drawing.Point(225, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(80, 26);
            label3.TabIndex = 3;
            label3.Text = "State or County";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.AutoSize = true;
            tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel4.ColumnCount = 5;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.Controls.Add(label4, 0, 0);
            tableLayoutPanel4.Controls.Add(_country, 1, 0);
            tableLayoutPanel4.Controls.Add(label5, 2, 0);
            tableLayoutPanel4.Controls.Add(_grid, 3, 0);
            tableLayoutPanel4.Controls.Add(buttonLookupGrid, 4, 0);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(0, 82);
            tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new System.Drawing.Size(500, 29);
            tableLayoutPanel4.TabIndex = 2;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Dock = System.Windows.Forms.DockStyle.Fill;
            label4.Location = new System.Drawing.Point(3, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(43, 29);
            label4.TabIndex = 0;
            label4.Text = "Country";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _country
            // 
            _country.Dock = System.Windows.Forms.DockStyle.Top;
            _country.FormattingEnabled = true;
            _country.Location = new System.Drawing.Point(52, 4);
            _country.Margin = new System.Windows.Forms.Padding(3, 4, 3, 2);
            _country.Name = "_country";
            _country.Size = new System.Drawing.Size(126, 21);
            _country.Sorted = true;
            _country.TabIndex = 1;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Dock = System.Windows.Forms.DockStyle.Fill;
            label5.Location = new System.Drawing.Point(184, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(63, 29);
            label5.TabIndex = 2;
            label5.Text = "Grid Square";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _grid
            // 
            _grid.Dock = System.Windows.Forms.DockStyle.Top;
            _grid.Location = new System.Drawing.Point(253, 4);
            _grid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 2);
            _grid.MaxLength = 6;
            _grid.Name = "_grid";
            _grid.Size = new System.Drawing.Size(126, 20);
            _grid.TabIndex = 3;
            // 
            // buttonLookupGrid
            // 
            buttonLookupGrid.AutoSize = true;
            buttonLookupGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            buttonLookupGrid.Location = new System.Drawing.Point(385, 3);
            buttonLookupGrid.Name = "buttonLookupGrid";
            buttonLookupGrid.Size = new System.Drawing.Size(112, 23);
            buttonLookupGrid.TabIndex = 4;
            buttonLookupGrid.Text = "Lookup Grid Square";
            buttonLookupGrid.UseVisualStyleBackColor = true;
            buttonLookupGrid.Click += new System.EventHandler(buttonLookupGrid_Click);
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.AutoSize = true;
            tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel5.ColumnCount = 4;
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            tableLayoutPanel5.Controls.Add(label6, 0, 0);
            tableLayoutPanel5.Controls.Add(_domain, 1, 0);
            tableLayoutPanel5.Controls.Add(label34, 2, 0);
            tableLayoutPanel5.Controls.Add(_rcfurl, 3, 0);
            tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel5.Location = new System.Drawing.Point(0, 111);
            tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 1;
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel5.Size = new System.Drawing.Size(500, 26);
            tableLayoutPanel5.TabIndex = 3;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Dock = System.Windows.Forms.DockStyle.Fill;
            label6.Location = new System.Drawing.Point(3, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(91, 26);
            label6.TabIndex = 0;
            label6.Text = "Domain (Optional)";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _domain
            // 
            _domain.Dock = System.Windows.Forms.DockStyle.Top;
            _domain.Location = new System.Drawing.Point(100, 3);
            _domain.Name = "_domain";
            _domain.Size = new System.Drawing.Size(89, 20);
            _domain.TabIndex = 1;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Dock = System.Windows.Forms.DockStyle.Fill;
            label34.Location = new System.Drawing.Point(195, 0);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(124, 26);
            label34.TabIndex = 2;
            label34.Text = "Custom ORB Page URL:";
            label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _rcfurl
            // 
            _rcfurl.Dock = System.Windows.Forms.DockStyle.Top;
            _rcfurl.Location = new System.Drawing.Point(325, 3);
            _rcfurl.Name = "_rcfurl";
            _rcfurl.Size = new System.Drawing.Size(172, 20);
            _rcfurl.TabIndex = 3;
            // 
            // panel1
            // 
            panel1.AutoSize = true;
            panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panel1.Controls.Add(_public);
            panel1.Controls.Add(buttonReload);
            panel1.Controls.Add(buttonUpdate);
            panel1.Controls.Add(buttonCheck);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(494, 23);
            panel1.TabIndex = 4;
            // 
            // _public
            // 
            _public.AutoSize = true;
            _public.Checked = true;
            _public.CheckState = System.Windows.Forms.CheckState.Checked;
            _public.Dock = System.Windows.Forms.DockStyle.Top;
            _public.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _public.Location = new System.Drawing.Point(0, 0);
            _public.Name = "_public";
            _public.Padding = new System.Windows.Forms.Padding(3);
            _public.Size = new System.Drawing.Size(205, 23);
            _public.TabIndex = 5;
            _public.Text = "Visible on RemoteHams.com";
            _public.UseVisualStyleBackColor = true;
            // 
            // buttonReload
            // 
            buttonReload.AutoSize = true;
            buttonReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            buttonReload.Dock = System.Windows.Forms.DockStyle.Right;
            buttonReload.Location = new System.Drawing.Point(205, 0);
            buttonReload.Name = "buttonReload";
            buttonReload.Size = new System.Drawing.Size(51, 23);
            buttonReload.TabIndex = 6;
            buttonReload.Text = "Reload";
            buttonReload.UseVisualStyleBackColor = true;
            buttonReload.Click += new System.EventHandler(buttonReload_Click);
            // 
            // buttonUpdate
            // 
            buttonUpdate.AutoSize = true;
            buttonUpdate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            buttonUpdate.Dock = System.Windows.Forms.DockStyle.Right;
            buttonUpdate.Location = new System.Drawing.Point(256, 0);
            buttonUpdate.Name = "buttonUpdate";
            buttonUpdate.Size = new System.Drawing.Size(52, 23);
            buttonUpdate.TabIndex = 7;
            buttonUpdate.Text = "Update";
            buttonUpdate.UseVisualStyleBackColor = true;
            buttonUpdate.Click += new System.EventHandler(buttonUpdate_Click);
            // 
            // buttonCheck
            // 
            buttonCheck.AutoSize = true;
            buttonCheck.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            buttonCheck.Dock = System.Windows.Forms.DockStyle.Right;
            buttonCheck.Location = new System.Drawing.Point(308, 0);
            buttonCheck.Name = "buttonCheck";
            buttonCheck.Size = new System.Drawing.Size(186, 23);
            buttonCheck.TabIndex = 8;
            buttonCheck.Text = "Check Ports (Firewall / Router Test)";
            buttonCheck.UseVisualStyleBackColor = true;
            buttonCheck.Click += new System.EventHandler(buttonCheck_Click);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(_popupmessage);
            groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            groupBox2.Location = new System.Drawing.Point(0, 220);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new System.Windows.Forms.Padding(5);
            groupBox2.Size = new System.Drawing.Size(500, 80);
            groupBox2.TabIndex = 4;
            groupBox2.TabStop = false;
            groupBox2.Text = "PopUp Message On User Connection";
            // 
            // _popupmessage
            // 
            _popupmessage.Dock = System.Windows.Forms.DockStyle.Fill;
            _popupmessage.Location = new System.Drawing.Point(5, 18);
            _popupmessage.MaxLength = 512;
            _popupmessage.Multiline = true;
            _popupmessage.Name = "_popupmessage";
            _popupmessage.Size = new System.Drawing.Size(490, 57);
            _popupmessage.TabIndex = 0;
            // 
            // PublishingControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupBox1);
            Controls.Add(groupBox2);
            Controls.Add(tableLayoutPanel1);
            Margin = new System.Windows.Forms.Padding(0);
            MinimumSize = new System.Drawing.Size(500, 300);
            Name = "PublishingControl";
            Size = new System.Drawing.Size(500, 300);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
