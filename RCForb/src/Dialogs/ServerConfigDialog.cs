/*
 * Edits one server Profile in a modal WinForms dialog with Audio, Server and Publishing tabs.
 * LoadConfig copies profile fields into the controls, skipping most empty strings so the designer
 * defaults stay visible, and passes the same profile to the publishing control. SaveConfig writes
 * the controls back into that same Profile object and returns the publishing control's result. The
 * buttons call SaveConfig and close with distinct DialogResult values. Changing the device mode
 * rebuilds the playback and capture lists through PopulateDevicesCombo and finds the earlier
 * devices again by loose name matching. Slider scrolls raise OnMicAdjust and OnVolAdjust so a
 * caller can apply levels live.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RalsaRex;
namespace RCForb.Dialogs {
    /// <summary>
    /// Modal editor for one Profile. Call LoadConfig before showing it, because SaveConfig and the
    /// device-mode handler both read _config. The caller acts on the DialogResult set by the
    /// buttons.
    /// </summary>
    public class ServerConfigDialog : Form {
        delegate void FuncParameterDelegate();
        /// <summary>
        /// A relative Windows path. Within this class only GenerateNewConfig writes to it, while
        /// SaveConfig just updates _config in memory and returns the publishing control's result.
        /// </summary>
        static string _file = "Settings\\server.xml";
        /// <summary>
        /// Stays null until LoadConfig(Profile) runs. SaveConfig, IsUsingDirectSound and the
        /// device-mode handler dereference it, so calling them first throws NullReferenceException.
        /// </summary>
        private Profile _config = null;
        private System.ComponentModel.IContainer components = null;

        private TabPage tabPage3;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private CheckBox _silverPolicy;
        private CheckBox _flashPolicy;
        private Panel panel3;
        private CheckBox _useUnicode;
        private Panel panel1;
        private TextBox _serverPort;
        private Label label2;
        private GroupBox groupBox1;
        private TextBox _totText;
        /// <summary>
        /// Ranges from 45 to 600 seconds, the same bounds SaveConfig clamps the typed text to.
        /// </summary>
        private TrackBar _totTrack;
        private Label label1;
        private CheckBox _reservedSlots;
        private CheckBox _disableTXonDisconnect;
        private CheckBox _waitToTune;
        private CheckBox _askToTune;
        private CheckBox _guestsNotAllowed;
        private CheckBox _requireLogin;
        private TabPage tabPage1;
        private GroupBox groupBox5;
        private Panel panel8;
        private TextBox _audioSkype;
        private Label label8;
        private GroupBox groupBox6;
        private Panel panel7;
        private TextBox _audioAlias;
        private Label label7;
        private Panel panel6;
        private TextBox _audioPort;
        private Label label6;
        private Panel panel5;
        private TextBox _audioDomain;
        private Label label5;
        private Panel panel4;
        private ComboBox _audioType;
        private Label label4;
        private TabControl tabControl1;
        private CheckBox _serverIPv6;
        private Panel panel12;
        private Button buttonSave;
        private GroupBox groupBox8;
        private Panel panel14;
        private TextBox _audioUrl;
        private Label label14;
        private Panel panel13;
        private TextBox _audioUrlTitle;
        private Label label13;
        private GroupBox groupBoxDevice;
        private Panel panel10;
        private GroupBox groupBox4;
        private TabPage tabPage2;
        private GroupBox groupBox9;
        private Panel panel17;
        private TextBox _proxyPort;
        private Label label17;
        private Panel panel16;
        private TextBox _proxyHost;
        private Label label16;
        private CheckBox _proxy;
        private Button buttonClose;
        private RCForb.Controls.PublishingControl _publishingControl;
        private Button buttonApply;
        private Button buttonRestart;
        private CheckBox _autoRestrict;
        private Panel panel11;
        private ComboBox _voipOutputs;
        private Label label10;
        private Panel panel15;
        private ComboBox _voipInputs;
        private Label label11;
        private Panel panel19;
        private Panel panel18;
        /// <summary>
        /// Its SelectedIndexChanged handler is wired in InitializeComponent. Any code that sets
        /// SelectedIndex without detaching it first rebuilds both device lists.
        /// </summary>
        private ComboBox comboBoxType;
        private Label label12;
        private Panel panel20;
        private TextBox _voipPort;
        private Label label3;
        private CheckBox _voipStart;
        private CheckBox _waitToUnKey;
        private Panel panel21;
        private ComboBox comboBoxCodec;
        private Label label18;
        /// <summary>
        /// Holds hours from 0 to 12 with one decimal place. LoadConfig clamps the stored value into
        /// this range.
        /// </summary>
        private NumericUpDown idleTimeout;
        private Label label19;
        private Panel panelMic;
        /// <summary>
        /// The mic slider runs from 0 to 200 and the volume slider from 0 to 100. LoadConfig clamps
        /// stored levels into these ranges.
        /// </summary>
        private TrackBar trackBarMic;
        private Label labelMic;
        private Panel panelVolume;
        private TrackBar trackBarVolume;
        private Label labelVolume;
        private GroupBox groupBox7;
        private Panel panel9;
        private TextBox _hrdEmuPort;
        private Label label9;
        private Panel panel2;
        /// <summary>
        /// Its items are Disabled, v4 and v5, in that order. Index 0 means emulation is off in both
        /// LoadConfig and SaveConfig.
        /// </summary>
        private ComboBox _hrdEmuVer;
        private Label label15;

        /// <summary>
        /// Creates an *.XML file.
        /// </summary>
        public static Profile GenerateNewConfig() {
            // Both this folder and _file are relative to the current working directory, not to the
            // executable.
            if (!Directory.Exists("Settings"))
                Directory.CreateDirectory("Settings");
            // The new Profile is written to _file at once and the same instance is returned, so
            // the caller can pass it straight to LoadConfig.
            Profile pConfig = new Profile();
            pConfig.SaveXML(_file);
            return pConfig;
        }

        public ServerConfigDialog() {
            InitializeComponent();
            // The handler is detached here because no devices are listed yet, so it would fall
            // back to _config.PlaybackDevice while _config is still null.
            comboBoxType.SelectedIndexChanged -= comboBoxType_SelectedIndexChanged;
            // Index 1 makes WaveOut the mode until LoadConfig applies the profile's own setting.
            comboBoxType.SelectedIndex = 1;
            comboBoxType.SelectedIndexChanged += comboBoxType_SelectedIndexChanged;
            // The codec list starts on its first item, Speex.
            comboBoxCodec.SelectedIndex = 0;
            // Here the lists are filled with WaveOut devices, because index 1 was just set.
            // LoadConfig later rebuilds them for the stored mode.
            PopulateDevicesCombo();
            Icon = Properties.Resources.RCForbIcon;
            // Attached after InitializeComponent, so the designer's Value = 180 never reaches it.
            // Both controls start at 180 in any case.
            _totTrack.ValueChanged += new EventHandler(_totTrack_ValueChanged);
            _publishingControl.HideControls();
        }
        /// <summary>
        /// Tab indexes follow the order in which tabControl1 adds its pages: 0 Audio Settings, 1
        /// Server Settings, 2 Publishing.
        /// </summary>
        public int SetCurrentTab { set { tabControl1.SelectedIndex = value; } }
        /// <summary>
        /// Index 0 enumerates DirectSound devices, and any other index, including -1, enumerates
        /// WaveOut devices. The earlier selection is lost, so a caller that wants to keep it must
        /// read the names first, as comboBoxType_SelectedIndexChanged does.
        /// </summary>
        void PopulateDevicesCombo() {
            _voipOutputs.Items.Clear();
            _voipInputs.Items.Clear();
            RCFvoip.VoipAudioDevice audioDevices;
            if (comboBoxType.SelectedIndex == 0) {
                audioDevices = new RCFvoip.VoipAudioDevice(RCFvoip.VoipAudioDevice.WaveDeviceType.DirectSound);

            }
            else {
                audioDevices = new RCFvoip.VoipAudioDevice(RCFvoip.VoipAudioDevice.WaveDeviceType.WaveOut);

            }
            // The device enumerator is disposed once the names have been copied into the lists.
            using (audioDevices) {
                foreach (string device in audioDevices.GetPlaybackDeviceNames())
                    _voipOutputs.Items.Add(device);
                foreach (string device in audioDevices.GetCaptureDeviceNames())
                    _voipInputs.Items.Add(device);
            }
            // The first device is preselected so that SelectedItem is non-null on save whenever
            // any device exists.
            if (_voipInputs.Items.Count > 0)
                _voipInputs.SelectedIndex = 0;
            if (_voipOutputs.Items.Count > 0)
                _voipOutputs.SelectedIndex = 0;
        }
        /// <summary>
        /// This update only runs one way. Editing _totText does not move the slider.
        /// </summary>
        void _totTrack_ValueChanged(object sender, EventArgs e) {
            // Setting _totTrack.Value from code also lands here, which is how LoadConfig fills
            // _totText.
            _totText.Text = _totTrack.Value.ToString();
        }
        /// <summary>
        /// Stores the profile and rebuilds the lists, then hands over to the parameterless
        /// LoadConfig. That method sets the device mode from the profile and rebuilds the lists
        /// again before it selects the stored devices.
        /// </summary>
        public void LoadConfig(Profile config) {
            _config = config;
            PopulateDevicesCombo();
            LoadConfig();

        }
        /// <summary>
        /// Only read while loading. SaveConfig takes UseDirectSound from comboBoxType instead.
        /// </summary>
        bool IsUsingDirectSound() {
            return RCF.Numeric.ToBool(_config.UseDirectSound);
        }
        /// <summary>
        /// Matching gets looser in three passes: exact name, then either name as a prefix of the
        /// other, then either as a substring of the other. A stored "Speakers (Realtek" therefore
        /// finds "Speakers (Realtek High Definition Audio)". If nothing matches, the first item is
        /// used.
        /// </summary>
        int FindComboBoxIndexBySimilarString(ComboBox comboBox, string similarName) {
            // First pass: exact, case-sensitive equality.
            for (int i = 0; i < comboBox.Items.Count; i++)
                if (comboBox.Items[i].ToString() == similarName) return i;
            // Each item is checked in both prefix directions before the loop moves on, so the
            // earliest item that matches either way wins. An empty stored name is a prefix of
            // every item, so it returns index 0 here.
            for (int i = 0; i < comboBox.Items.Count; i++) {
                if (comboBox.Items[i].ToString().StartsWith(similarName))
                    return i;
                if (similarName.StartsWith(comboBox.Items[i].ToString()))
                    return i;
            }
            // A stored "Realtek" fails both earlier passes against "Speakers (Realtek High
            // Definition Audio)" but matches it here.
            for (int i = 0; i < comboBox.Items.Count; i++) {
                if (comboBox.Items[i].ToString().Contains(similarName))
                    return i;
                if (similarName.Contains(comboBox.Items[i].ToString()))
                    return i;
            }
            // Also returned for an empty list. Callers check Items.Count first because setting
            // SelectedIndex to 0 on an empty list throws.
            return 0;
        }
        void LoadConfig() {
            // The handler is detached so that changing the mode does not rebuild the lists from
            // whatever is currently selected. PopulateDevicesCombo then rebuilds them once for the
            // stored mode.
            comboBoxType.SelectedIndexChanged -= comboBoxType_SelectedIndexChanged;
            comboBoxType.SelectedIndex = IsUsingDirectSound() ? 0 : 1;
            comboBoxType.SelectedIndexChanged += comboBoxType_SelectedIndexChanged;
            PopulateDevicesCombo();
            _voipStart.Checked = RCF.Numeric.ToBool(_config.UseVOIP);
            // With a non-empty list, the first item preselected by PopulateDevicesCombo is
            // replaced by the best name match.
            if (_voipOutputs.Items.Count > 0)
                _voipOutputs.SelectedIndex = FindComboBoxIndexBySimilarString(_voipOutputs, _config.PlaybackDevice);
            if (_voipInputs.Items.Count > 0)
                _voipInputs.SelectedIndex = FindComboBoxIndexBySimilarString(_voipInputs, _config.CaptureDevice);
            // An empty profile field leaves the designer default in place, for example VOIP port
            // 4524.
            if (_config.VOIPPort != "")
                _voipPort.Text = _config.VOIPPort;
            int v;
            // Only a parseable integer is used, clamped to the slider range, so a stored "150"
            // becomes 100. Setting Value from code does not raise Scroll, so neither the
            // percentage label nor OnVolAdjust is updated by loading.
            if (_config.Volume.Length > 0 && int.TryParse(_config.Volume, out v))
                trackBarVolume.Value = Math.Max(Math.Min(v, trackBarVolume.Maximum), trackBarVolume.Minimum);
            int m;
            // Same rule over 0 to 200, so a stored "250" becomes 200, and OnMicAdjust is not
            // raised.
            if (_config.MicLevel.Length > 0 && int.TryParse(_config.MicLevel, out m))
                trackBarMic.Value = Math.Max(Math.Min(m, trackBarMic.Maximum), trackBarMic.Minimum);
            _waitToUnKey.Checked = RCF.Numeric.ToBool(_config.WaitToUnKey);
            // Audio System
            if (_config.AudioType != "") SetAudioType(_config.AudioType);
            if (_config.AudioDomain != "") _audioDomain.Text = _config.AudioDomain;
            if (_config.AudioPort != "") _audioPort.Text = _config.AudioPort;
            if (_config.AudioAlias != "") _audioAlias.Text = _config.AudioAlias;
            if (_config.AudioSkype != "") _audioSkype.Text = _config.AudioSkype;
            if (_config.AudioUrl != "") _audioUrl.Text = _config.AudioUrl;
            if (_config.AudioUrlTitle != "") _audioUrlTitle.Text = _config.AudioUrlTitle;
            if (_config.RadioServerPort != "") _serverPort.Text = _config.RadioServerPort;
            if (_config.IPv6Enabled != "") _serverIPv6.Checked = RCF.Numeric.ToBool(_config.IPv6Enabled);
            if (_config.FlashPolicyServer != "") _flashPolicy.Checked = RCF.Numeric.ToBool(_config.FlashPolicyServer);
            if (_config.SilverlightPolicyServer != "") _silverPolicy.Checked = RCF.Numeric.ToBool(_config.SilverlightPolicyServer);
            if (_config.UseUnicode != "") _useUnicode.Checked = RCF.Numeric.ToBool(_config.UseUnicode);

            // When emulation is off in the profile, the stored port is not shown and the box keeps
            // 7809.
            if (RCF.Numeric.ToBool(_config.HRD_IpServer)) {
                _hrdEmuPort.Text = _config.HRD_IpServerPort;
                // The version is matched by substring. If the text contains neither "v4" nor "v5",
                // the selection is left as it was.
                if (_config.HRD_IpServerVer.Contains("v4"))
                    _hrdEmuVer.SelectedIndex = 1;
                if (_config.HRD_IpServerVer.Contains("v5"))
                    _hrdEmuVer.SelectedIndex = 2;
            }
            else {
                _hrdEmuVer.SelectedIndex = 0;
            }
            // Proxy host and port are only loaded when the proxy is enabled. Otherwise the
            // designer defaults stay in the boxes.
            if (RCF.Numeric.ToBool(_config.UseProxy)) {
                _proxy.Checked = true;
                _proxyHost.Text = _config.ProxyHost;
                _proxyPort.Text = _config.ProxyPort;
            }
            else {
                _proxy.Checked = false;
            }
            if (_config.RequireLogin != "")
                _requireLogin.Checked = RCF.Numeric.ToBool(_config.RequireLogin);
            if (_config.GuestsCantRead != "")
                _guestsNotAllowed.Checked = RCF.Numeric.ToBool(_config.GuestsCantRead);
            if (_config.AskToTune != "")
                _askToTune.Checked = RCF.Numeric.ToBool(_config.AskToTune);
            if (_config.WaitToTune != "")
                _waitToTune.Checked = RCF.Numeric.ToBool(_config.WaitToTune);
            if (_config.DisablePttIfNoUsers != "")
                _disableTXonDisconnect.Checked = RCF.Numeric.ToBool(_config.DisablePttIfNoUsers);
            if (_config.ReservedSlots != "")
                _reservedSlots.Checked = RCF.Numeric.ToBool(_config.ReservedSlots);
            if (_config.TimeoutTimer != "")
                _totTrack.Value = Math.Max(Math.Min(RCF.Numeric.ToInt(_config.TimeoutTimer), _totTrack.Maximum), _totTrack.Minimum);
            _autoRestrict.Checked = RCF.Numeric.ToBool(_config.AutoRestrictRemoteToTxAndAdmins);
            // NumericUpDown.Value throws outside 0..12, so the stored hours are clamped. For
            // example, 36 h shows as 12.
            idleTimeout.Value = Math.Max(Math.Min(decimal.Parse(_config.IdleTimeout.TotalHours.ToString()), idleTimeout.Maximum), idleTimeout.Minimum);
            // The publishing control reads from the same Profile instance that SaveConfig later
            // writes to.
            _publishingControl.ReadConfig(_config);
        }
        /// <summary>
        /// Copies every control back into _config in place, writing booleans with bool.ToString()
        /// as "True" or "False". Controls that are hidden or disabled in the designer, such as the
        /// policy, Unicode, IPv6 and proxy ones, are written too, so their loaded or default values
        /// pass through unchanged.
        /// </summary>
        public bool SaveConfig() {
            _config.RadioServerPort = _serverPort.Text;
            _config.UseUnicode = _useUnicode.Checked.ToString();
            _config.IPv6Enabled = _serverIPv6.Checked.ToString();
            _config.FlashPolicyServer = _flashPolicy.Checked.ToString();
            _config.SilverlightPolicyServer = _silverPolicy.Checked.ToString();
            // Restrictions and Timeout:
            _config.RequireLogin = _requireLogin.Checked.ToString();
            _config.GuestsCantRead = _guestsNotAllowed.Checked.ToString();
            _config.ReservedSlots = _reservedSlots.Checked.ToString();
            _config.AskToTune = _askToTune.Checked.ToString();
            _config.WaitToTune = _waitToTune.Checked.ToString();
            _config.WaitToUnKey = _waitToUnKey.Checked.ToString();
            int seconds;
            // The typed text is saved, not the slider value, because typing does not move the
            // slider. It is clamped to 45..600, so "30" is saved as "45". Non-numeric text keeps
            // the previous TimeoutTimer.
            if (int.TryParse(_totText.Text, out seconds)) {
                // Text that parses is stored verbatim. int.TryParse accepts surrounding spaces, so
                // " 90" is kept with its spaces, and only out-of-range values are replaced.
                _config.TimeoutTimer = _totText.Text;
                if (seconds < 45) _config.TimeoutTimer = "45";
                if (seconds > 600) _config.TimeoutTimer = "600";
            }
            _config.DisablePttIfNoUsers = _disableTXonDisconnect.Checked.ToString();
            _config.AutoRestrictRemoteToTxAndAdmins = _autoRestrict.Checked.ToString();
            // Per the on-screen note, anything under one hour disables the timeout. So 0.5 is
            // saved as TimeSpan.Zero, 2.5 as 2.5 h, and the value is capped at 12 h.
            if (idleTimeout.Value < 1)
                _config.IdleTimeout = TimeSpan.Zero;
            else if (idleTimeout.Value > 12)
                _config.IdleTimeout = TimeSpan.FromHours(12);
            else
                _config.IdleTimeout = TimeSpan.FromHours(Convert.ToDouble(idleTimeout.Value));
            // HRD Server
            if (_hrdEmuVer.SelectedIndex > 0) {
                _config.HRD_IpServer = "True";
                _config.HRD_IpServerPort = _hrdEmuPort.Text;
                _config.HRD_IpServerVer = _hrdEmuVer.SelectedItem.ToString();
            }
            else {
                _config.HRD_IpServer = "False";
            }

            // This is saved as True whatever _voipStart shows.
            _config.UseVOIP = true.ToString();
            // Index 0 is DirectSound and 1 is WaveOut, the same mapping used by
            // PopulateDevicesCombo and LoadConfig.
            _config.UseDirectSound = (comboBoxType.SelectedIndex == 0) ? "True" : "False";
            // With no devices listed, the previously stored device names are kept.
            if (_voipOutputs.SelectedItem != null)
                _config.PlaybackDevice = _voipOutputs.SelectedItem.ToString();
            if (_voipInputs.SelectedItem != null)
                _config.CaptureDevice = _voipInputs.SelectedItem.ToString();
            // Levels are stored as plain integer strings, which LoadConfig parses back with
            // int.TryParse.
            _config.Volume = trackBarVolume.Value.ToString();
            _config.MicLevel = trackBarMic.Value.ToString();
            _config.VOIPPort = _voipPort.Text;
            // Save Audio Settings
            _config.AudioType = _audioType.Text;
            _config.AudioDomain = _audioDomain.Text;
            _config.AudioPort = _audioPort.Text;
            _config.AudioAlias = _audioAlias.Text;
            _config.AudioSkype = _audioSkype.Text;
            _config.AudioUrl = _audioUrl.Text;
            _config.AudioUrlTitle = _audioUrlTitle.Text;
            // Save Proxy Settings
            _config.UseProxy = _proxy.Checked.ToString();
            // Host and port are written even when the proxy is off, but LoadConfig restores them
            // only when UseProxy is true.
            _config.ProxyHost = _proxyHost.Text;
            _config.ProxyPort = _proxyPort.Text;

            // The result comes only from the publishing control. The fields above are set on
            // _config in either case.
            return _publishingControl.SaveConfig();
        }
        /// <summary>
        /// "unreal" is tested before "flash" because "Unreal Media Server (Flash Player)" also
        /// contains "flash". The indexes mirror the _audioType item list. Unrecognised text selects
        /// Disabled.
        /// </summary>
        void SetAudioType(string _type) {
            // "Disabled",
            // "Unreal Media Server (Classic)" 
            // "Unreal Media Server (Flash Player)",
            // "Flash Media Server",
            // "Windows Media Encoder",
            // "Icecast / Shoutcast"
            //   or
            //  "Skype"
            if (_type.ToLower().Contains("unreal")) {
                // Every test uses the lowercased text, so matching ignores case. Within the Unreal
                // branch, "flash" picks the Flash Player variant and any other Unreal text counts
                // as Classic.
                if (_type.ToLower().Contains("flash")) {
                    _audioType.SelectedIndex = 2;
                }

                else {
                    _audioType.SelectedIndex = 1;
                }

            }
            else if (_type.ToLower().Contains("flash")) {
                _audioType.SelectedIndex = 3;
            }
            else if (_type.ToLower().Contains("windows")) {
                _audioType.SelectedIndex = 4;
            }
            else if (_type.ToLower().Contains("icecast") || _type.ToLower().Contains("shoutcast")) {
                _audioType.SelectedIndex = 5;
            }
            else if (_type.ToLower().Contains("skype")) {
                // The saved item text "Skype Only" lands here. Each of the seven item texts maps
                // back to its own index, and "Disabled" falls through to index 0.
                _audioType.SelectedIndex = 6;
            }
            else {
                _audioType.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// This is "Save and Restart" and returns OK. On failure the dialog stays open and no
        /// result is set.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e) {
            if (SaveConfig()) {
                DialogResult = DialogResult.OK;
            }
            else {
                MessageBox.Show(this, "There was an error saving the configuration file!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// This is "Save and Close" and returns Ignore, which lets the caller tell it apart from
        /// Save and Restart.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e) {
            if (SaveConfig()) {
                DialogResult = DialogResult.Ignore;
            }
            else {
                MessageBox.Show(this, "There was an error saving the configuration file!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void buttonQuit_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Abort;
        }
        /// <summary>
        /// The designer also gives this button DialogResult.Cancel and makes it the form's
        /// CancelButton, so Escape ends the dialog the same way.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Restart returns Retry without saving anything.
        /// </summary>
        private void buttonRestart_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Retry;
        }
        /// <summary>
        /// The current names are captured before PopulateDevicesCombo clears both lists, so the
        /// same devices can be re-found under the new mode. If nothing is selected, the stored
        /// profile names are used.
        /// </summary>
        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e) {
            groupBoxDevice.Enabled = false;
            // Switching from WaveOut to DirectSound with "Speakers (X)" selected captures that
            // name. After the rebuild, the first DirectSound entry that equals, starts with or
            // contains it is selected.
            string pb = _voipOutputs.SelectedItem != null ? _voipOutputs.SelectedItem.ToString() : _config.PlaybackDevice;
            string rc = _voipInputs.SelectedItem != null ? _voipInputs.SelectedItem.ToString() : _config.CaptureDevice;
            PopulateDevicesCombo();
            if (_voipOutputs.Items.Count > 0)
                _voipOutputs.SelectedIndex = FindComboBoxIndexBySimilarString(_voipOutputs, pb);
            if (_voipInputs.Items.Count > 0)
                _voipInputs.SelectedIndex = FindComboBoxIndexBySimilarString(_voipInputs, rc);
            groupBoxDevice.Enabled = true;
        }
        private void trackBarMic_Scroll(object sender, EventArgs e) {
            // The value is shown as a percentage, so 120 gives "Mic Level (RX Audio Input) 120%".
            // The mic slider can go past 100.
            labelMic.Text = "Mic Level (RX Audio Input) " + trackBarMic.Value.ToString() + "%";
            // Handlers receive the level as a string in sender, not the TrackBar.
            if (OnMicAdjust != null) OnMicAdjust(trackBarMic.Value.ToString(), System.EventArgs.Empty);
        }
        private void trackBarVolume_Scroll(object sender, EventArgs e) {
            labelVolume.Text = "Volume (TX Audio Output) " + trackBarVolume.Value.ToString() + "%";
            // Same pattern as the mic slider, over 0 to 100.
            if (OnVolAdjust != null) OnVolAdjust(trackBarVolume.Value.ToString(), System.EventArgs.Empty);
        }
        /// <summary>
        /// Raised only when the user scrolls, with the level string as sender and EventArgs.Empty
        /// as the arguments.
        /// </summary>
        public event EventHandler OnMicAdjust;
        public event EventHandler OnVolAdjust;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tabs in the order Audio Settings, Server Settings, Publishing, plus a bottom
        /// button bar. The initial texts are the defaults LoadConfig keeps when a profile field is
        /// empty, such as radio server port 4525, VOIP port 4524, a TOT of 180 seconds and HRD port
        /// 7809. The policy group, the Unicode and IPv6 boxes, the proxy group, _voipStart and the
        /// codec panel are created hidden or disabled. Enter triggers Save and Restart, Escape
        /// triggers Close, and ControlBox is false.
        /// </summary>
        private void InitializeComponent() {
            tabPage3 = new TabPage();
            groupBox2 = new GroupBox();
            groupBox7 = new GroupBox();
            panel9 = new Panel();
            _hrdEmuPort = new TextBox();
            label9 = new Label();
            panel2 = new Panel();
            _hrdEmuVer = new ComboBox();
            label15 = new Label();
            groupBox3 = new GroupBox();
            _silverPolicy = new CheckBox();
            _flashPolicy = new CheckBox();
            panel3 = new Panel();
            _serverIPv6 = new CheckBox();
            _useUnicode = new CheckBox();
            panel1 = new Panel();
            _serverPort = new TextBox();
            label2 = new Label();
            groupBox1 = new GroupBox();
            idleTimeout = new NumericUpDown();
            label19 = new Label();
            _autoRestrict = new CheckBox();
            _totText = new TextBox();
            _totTrack = new TrackBar();
            label1 = new Label();
            _reservedSlots = new CheckBox();
            _disableTXonDisconnect = new CheckBox();
            _waitToTune = new CheckBox();
            _askToTune = new CheckBox();
            _guestsNotAllowed = new CheckBox();
            _requireLogin = new CheckBox();
            groupBox9 = new GroupBox();
            panel17 = new Panel();
            _proxyPort = new TextBox();
            label17 = new Label();
            panel16 = new Panel();
            _proxyHost = new TextBox();
            label16 = new Label();
            _proxy = new CheckBox();
            tabPage1 = new TabPage();
            groupBox4 = new GroupBox();
            groupBox8 = new GroupBox();
            panel14 = new Panel();
            _audioUrl = new TextBox();
            label14 = new Label();
            panel13 = new Panel();
            _audioUrlTitle = new TextBox();
            label13 = new Label();
            groupBox5 = new GroupBox();
            panel8 = new Panel();
            _audioSkype = new TextBox();
            label8 = new Label();
            groupBox6 = new GroupBox();
            panel7 = new Panel();
            _audioAlias = new TextBox();
            label7 = new Label();
            panel6 = new Panel();
            _audioPort = new TextBox();
            label6 = new Label();
            panel5 = new Panel();
            _audioDomain = new TextBox();
            label5 = new Label();
            panel4 = new Panel();
            _audioType = new ComboBox();
            label4 = new Label();
            groupBoxDevice = new GroupBox();
            panelVolume = new Panel();
            trackBarVolume = new TrackBar();
            labelVolume = new Label();
            panelMic = new Panel();
            trackBarMic = new TrackBar();
            labelMic = new Label();
            panel10 = new Panel();
            panel11 = new Panel();
            _voipOutputs = new ComboBox();
            label10 = new Label();
            panel15 = new Panel();
            _voipInputs = new ComboBox();
            label11 = new Label();
            panel19 = new Panel();
            panel21 = new Panel();
            comboBoxCodec = new ComboBox();
            label18 = new Label();
            panel18 = new Panel();
            comboBoxType = new ComboBox();
            label12 = new Label();
            panel20 = new Panel();
            _voipPort = new TextBox();
            label3 = new Label();
            _voipStart = new CheckBox();
            _waitToUnKey = new CheckBox();
            tabControl1 = new TabControl();
            tabPage2 = new TabPage();
            _publishingControl = new RCForb.Controls.PublishingControl();
            panel12 = new Panel();
            buttonRestart = new Button();
            buttonClose = new Button();
            buttonApply = new Button();
            buttonSave = new Button();
            tabPage3.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox7.SuspendLayout();
            panel9.SuspendLayout();
            panel2.SuspendLayout();
            groupBox3.SuspendLayout();
            panel3.SuspendLayout();
            panel1.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)idleTimeout).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_totTrack).BeginInit();
            groupBox9.SuspendLayout();
            panel17.SuspendLayout();
            panel16.SuspendLayout();
            tabPage1.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox8.SuspendLayout();
            panel14.SuspendLayout();
            panel13.SuspendLayout();
            groupBox5.SuspendLayout();
            panel8.SuspendLayout();
            groupBox6.SuspendLayout();
            panel7.SuspendLayout();
            panel6.SuspendLayout();
            panel5.SuspendLayout();
            panel4.SuspendLayout();
            groupBoxDevice.SuspendLayout();
            panelVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trackBarVolume).BeginInit();
            panelMic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trackBarMic).BeginInit();
            panel10.SuspendLayout();
            panel11.SuspendLayout();
            panel15.SuspendLayout();
            panel19.SuspendLayout();
            panel21.SuspendLayout();
            panel18.SuspendLayout();
            panel20.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage2.SuspendLayout();
            panel12.SuspendLayout();
            SuspendLayout();
            // tabPage3
            tabPage3.Controls.Add(groupBox2);
            tabPage3.Controls.Add(groupBox1);
            tabPage3.Controls.Add(groupBox9);
            tabPage3.Location = new Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Size = new Size(553, 423);
            tabPage3.TabIndex = 5;
            tabPage3.Text = "Server Settings";
            tabPage3.UseVisualStyleBackColor = true;
            // groupBox2
            groupBox2.Controls.Add(groupBox7);
            groupBox2.Controls.Add(groupBox3);
            groupBox2.Controls.Add(panel3);
            groupBox2.Controls.Add(panel1);
            groupBox2.Dock = DockStyle.Fill;
            groupBox2.Location = new Point(3, 3);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(5);
            groupBox2.Size = new Size(289, 327);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "Radio Server Settings";
            // groupBox7
            groupBox7.Controls.Add(panel9);
            groupBox7.Controls.Add(panel2);
            groupBox7.Dock = DockStyle.Bottom;
            groupBox7.Location = new Point(5, 238);
            groupBox7.Name = "groupBox7";
            groupBox7.Padding = new Padding(5, 8, 5, 5);
            groupBox7.Size = new Size(279, 84);
            groupBox7.TabIndex = 5;
            groupBox7.TabStop = false;
            groupBox7.Text = "HRD IP-Server Emulation";
            // panel9
            panel9.AutoSize = true;
            panel9.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel9.Controls.Add(_hrdEmuPort);
            panel9.Controls.Add(label9);
            panel9.Dock = DockStyle.Top;
            panel9.Location = new Point(5, 47);
            panel9.Name = "panel9";
            panel9.Padding = new Padding(0, 0, 0, 5);
            panel9.Size = new Size(269, 25);
            panel9.TabIndex = 2;
            // _hrdEmuPort
            _hrdEmuPort.Dock = DockStyle.Top;
            _hrdEmuPort.Location = new Point(146, 0);
            _hrdEmuPort.Name = "_hrdEmuPort";
            _hrdEmuPort.Size = new Size(123, 20);
            _hrdEmuPort.TabIndex = 10;
            _hrdEmuPort.Text = "7809";
            // label9
            label9.AutoSize = true;
            label9.Dock = DockStyle.Left;
            label9.Location = new Point(0, 0);
            label9.Name = "label9";
            label9.Padding = new Padding(0, 3, 0, 0);
            label9.Size = new Size(146, 16);
            label9.TabIndex = 9;
            label9.Text = "IP-Server Port (Default: 7809)";
            // panel2
            panel2.AutoSize = true;
            panel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel2.Controls.Add(_hrdEmuVer);
            panel2.Controls.Add(label15);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(5, 21);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(0, 0, 0, 5);
            panel2.Size = new Size(269, 26);
            panel2.TabIndex = 4;
            // _hrdEmuVer
            _hrdEmuVer.Dock = DockStyle.Top;
            _hrdEmuVer.DropDownStyle = ComboBoxStyle.DropDownList;
            _hrdEmuVer.FormattingEnabled = true;
            _hrdEmuVer.Items.AddRange(new object[] { "Disabled", "v4", "v5" });
            _hrdEmuVer.Location = new Point(110, 0);
            _hrdEmuVer.Name = "_hrdEmuVer";
            _hrdEmuVer.Size = new Size(159, 21);
            _hrdEmuVer.TabIndex = 11;
            // label15
            label15.AutoSize = true;
            label15.Dock = DockStyle.Left;
            label15.Location = new Point(0, 0);
            label15.Name = "label15";
            label15.Padding = new Padding(0, 3, 0, 0);
            label15.Size = new Size(110, 16);
            label15.TabIndex = 9;
            label15.Text = "Emulate HRD Version";
            // groupBox3
            groupBox3.Controls.Add(_silverPolicy);
            groupBox3.Controls.Add(_flashPolicy);
            groupBox3.Dock = DockStyle.Top;
            groupBox3.Location = new Point(5, 82);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new Padding(5);
            groupBox3.Size = new Size(279, 58);
            groupBox3.TabIndex = 3;
            groupBox3.TabStop = false;
            groupBox3.Text = "Policy Servers (Required for v0.7 Clients)";
            groupBox3.Visible = false;
            // _silverPolicy
            _silverPolicy.AutoSize = true;
            _silverPolicy.Dock = DockStyle.Top;
            _silverPolicy.Enabled = false;
            _silverPolicy.Location = new Point(5, 35);
            _silverPolicy.Name = "_silverPolicy";
            _silverPolicy.Size = new Size(269, 17);
            _silverPolicy.TabIndex = 1;
            _silverPolicy.Text = "Start Silverlight Policy Server (Port 943)";
            _silverPolicy.UseVisualStyleBackColor = true;
            // _flashPolicy
            _flashPolicy.AutoSize = true;
            _flashPolicy.Checked = true;
            _flashPolicy.CheckState = CheckState.Checked;
            _flashPolicy.Dock = DockStyle.Top;
            _flashPolicy.Enabled = false;
            _flashPolicy.Location = new Point(5, 18);
            _flashPolicy.Name = "_flashPolicy";
            _flashPolicy.Size = new Size(269, 17);
            _flashPolicy.TabIndex = 0;
            _flashPolicy.Text = "Start Flash Policy Server (Port 843)";
            _flashPolicy.UseVisualStyleBackColor = true;
            // panel3
            panel3.AutoSize = true;
            panel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel3.Controls.Add(_serverIPv6);
            panel3.Controls.Add(_useUnicode);
            panel3.Dock = DockStyle.Top;
            panel3.Location = new Point(5, 38);
            panel3.Name = "panel3";
            panel3.Size = new Size(279, 44);
            panel3.TabIndex = 2;
            // _serverIPv6
            _serverIPv6.AutoSize = true;
            _serverIPv6.Dock = DockStyle.Top;
            _serverIPv6.Enabled = false;
            _serverIPv6.Location = new Point(0, 27);
            _serverIPv6.Name = "_serverIPv6";
            _serverIPv6.Padding = new Padding(5, 0, 0, 0);
            _serverIPv6.Size = new Size(279, 17);
            _serverIPv6.TabIndex = 13;
            _serverIPv6.Text = "Bind to IPv6 Address Only";
            _serverIPv6.UseVisualStyleBackColor = true;
            _serverIPv6.Visible = false;
            // _useUnicode
            _useUnicode.AutoSize = true;
            _useUnicode.Dock = DockStyle.Top;
            _useUnicode.Enabled = false;
            _useUnicode.Location = new Point(0, 0);
            _useUnicode.Name = "_useUnicode";
            _useUnicode.Padding = new Padding(5);
            _useUnicode.Size = new Size(279, 27);
            _useUnicode.TabIndex = 0;
            _useUnicode.Text = "Use Unicode Protocol for Radio Server";
            _useUnicode.UseVisualStyleBackColor = true;
            _useUnicode.Visible = false;
            // panel1
            panel1.AutoSize = true;
            panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel1.Controls.Add(_serverPort);
            panel1.Controls.Add(label2);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(5, 18);
            panel1.Name = "panel1";
            panel1.Size = new Size(279, 20);
            panel1.TabIndex = 0;
            // _serverPort
            _serverPort.Dock = DockStyle.Top;
            _serverPort.Location = new Point(91, 0);
            _serverPort.Name = "_serverPort";
            _serverPort.Size = new Size(188, 20);
            _serverPort.TabIndex = 10;
            _serverPort.Text = "4525";
            // label2
            label2.AutoSize = true;
            label2.Dock = DockStyle.Left;
            label2.Location = new Point(0, 0);
            label2.Name = "label2";
            label2.Size = new Size(91, 13);
            label2.TabIndex = 9;
            label2.Text = "Radio Server Port";
            // groupBox1
            groupBox1.Controls.Add(idleTimeout);
            groupBox1.Controls.Add(label19);
            groupBox1.Controls.Add(_autoRestrict);
            groupBox1.Controls.Add(_totText);
            groupBox1.Controls.Add(_totTrack);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(_reservedSlots);
            groupBox1.Controls.Add(_disableTXonDisconnect);
            groupBox1.Controls.Add(_waitToTune);
            groupBox1.Controls.Add(_askToTune);
            groupBox1.Controls.Add(_guestsNotAllowed);
            groupBox1.Controls.Add(_requireLogin);
            groupBox1.Dock = DockStyle.Right;
            groupBox1.Location = new Point(292, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(258, 327);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Basic Security";
            // idleTimeout
            idleTimeout.DecimalPlaces = 1;
            idleTimeout.Location = new Point(149, 268);
            idleTimeout.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            idleTimeout.Name = "idleTimeout";
            idleTimeout.Size = new Size(50, 20);
            idleTimeout.TabIndex = 11;
            // label19
            label19.AutoSize = true;
            label19.Location = new Point(6, 260);
            label19.Name = "label19";
            label19.Size = new Size(136, 39);
            label19.TabIndex = 10;
            label19.Text = "Client Idle Timeout in Hours\r\nAny setting below 1 hour\r\nwill disabled the timeout.";
            // _autoRestrict
            _autoRestrict.AutoSize = true;
            _autoRestrict.Location = new Point(7, 229);
            _autoRestrict.Name = "_autoRestrict";
            _autoRestrict.Size = new Size(222, 17);
            _autoRestrict.TabIndex = 9;
            _autoRestrict.Text = "Auto Restrict Remote to (Club, Tx, Admin)";
            _autoRestrict.UseVisualStyleBackColor = true;
            // _totText
            _totText.Location = new Point(121, 160);
            _totText.Name = "_totText";
            _totText.Size = new Size(78, 20);
            _totText.TabIndex = 8;
            _totText.Text = "180";
            // _totTrack
            _totTrack.BackColor = SystemColors.ControlLightLight;
            _totTrack.Location = new Point(9, 182);
            _totTrack.Maximum = 600;
            _totTrack.Minimum = 45;
            _totTrack.Name = "_totTrack";
            _totTrack.Size = new Size(190, 45);
            _totTrack.TabIndex = 6;
            _totTrack.TickFrequency = 30;
            _totTrack.TickStyle = TickStyle.Both;
            _totTrack.Value = 180;
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(6, 163);
            label1.Name = "label1";
            label1.Size = new Size(109, 13);
            label1.TabIndex = 7;
            label1.Text = "TOT Timer (Seconds)";
            // _reservedSlots
            _reservedSlots.AutoSize = true;
            _reservedSlots.Location = new Point(6, 139);
            _reservedSlots.Name = "_reservedSlots";
            _reservedSlots.Size = new Size(176, 17);
            _reservedSlots.TabIndex = 5;
            _reservedSlots.Text = "Enable \"Reserved Slot\" System";
            _reservedSlots.UseVisualStyleBackColor = true;
            // _disableTXonDisconnect
            _disableTXonDisconnect.AutoSize = true;
            _disableTXonDisconnect.Checked = true;
            _disableTXonDisconnect.CheckState = CheckState.Checked;
            _disableTXonDisconnect.Location = new Point(7, 115);
            _disableTXonDisconnect.Name = "_disableTXonDisconnect";
            _disableTXonDisconnect.Size = new Size(192, 17);
            _disableTXonDisconnect.TabIndex = 4;
            _disableTXonDisconnect.Text = "Turn TX off when user disconnects";
            _disableTXonDisconnect.UseVisualStyleBackColor = true;
            // _waitToTune
            _waitToTune.AutoSize = true;
            _waitToTune.Location = new Point(7, 91);
            _waitToTune.Name = "_waitToTune";
            _waitToTune.Size = new Size(173, 17);
            _waitToTune.TabIndex = 3;
            _waitToTune.Text = "Enforce \"Wait To Tune\" Policy";
            _waitToTune.UseVisualStyleBackColor = true;
            // _askToTune
            _askToTune.AutoSize = true;
            _askToTune.Checked = true;
            _askToTune.CheckState = CheckState.Checked;
            _askToTune.Location = new Point(7, 67);
            _askToTune.Name = "_askToTune";
            _askToTune.Size = new Size(169, 17);
            _askToTune.TabIndex = 2;
            _askToTune.Text = "Enforce \"Ask To Tune\" Policy";
            _askToTune.UseVisualStyleBackColor = true;
            // _guestsNotAllowed
            _guestsNotAllowed.AutoSize = true;
            _guestsNotAllowed.Location = new Point(7, 43);
            _guestsNotAllowed.Name = "_guestsNotAllowed";
            _guestsNotAllowed.Size = new Size(119, 17);
            _guestsNotAllowed.TabIndex = 1;
            _guestsNotAllowed.Text = "Guests Not Allowed";
            _guestsNotAllowed.UseVisualStyleBackColor = true;
            // _requireLogin
            _requireLogin.AutoSize = true;
            _requireLogin.Checked = true;
            _requireLogin.CheckState = CheckState.Checked;
            _requireLogin.Location = new Point(6, 19);
            _requireLogin.Name = "_requireLogin";
            _requireLogin.Size = new Size(132, 17);
            _requireLogin.TabIndex = 0;
            _requireLogin.Text = "Require Login to Tune";
            _requireLogin.UseVisualStyleBackColor = true;
            // groupBox9
            groupBox9.Controls.Add(panel17);
            groupBox9.Controls.Add(panel16);
            groupBox9.Controls.Add(_proxy);
            groupBox9.Dock = DockStyle.Bottom;
            groupBox9.Enabled = false;
            groupBox9.Location = new Point(3, 330);
            groupBox9.Name = "groupBox9";
            groupBox9.Padding = new Padding(5, 3, 5, 3);
            groupBox9.Size = new Size(547, 90);
            groupBox9.TabIndex = 5;
            groupBox9.TabStop = false;
            groupBox9.Text = "Proxy Settings";
            groupBox9.Visible = false;
            // panel17
            panel17.AutoSize = true;
            panel17.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel17.Controls.Add(_proxyPort);
            panel17.Controls.Add(label17);
            panel17.Dock = DockStyle.Top;
            panel17.Location = new Point(5, 61);
            panel17.Name = "panel17";
            panel17.Size = new Size(537, 20);
            panel17.TabIndex = 3;
            // _proxyPort
            _proxyPort.Dock = DockStyle.Top;
            _proxyPort.Enabled = false;
            _proxyPort.Location = new Point(55, 0);
            _proxyPort.Name = "_proxyPort";
            _proxyPort.Size = new Size(482, 20);
            _proxyPort.TabIndex = 10;
            _proxyPort.Text = "9000";
            // label17
            label17.AutoSize = true;
            label17.Dock = DockStyle.Left;
            label17.Location = new Point(0, 0);
            label17.Name = "label17";
            label17.Size = new Size(55, 13);
            label17.TabIndex = 9;
            label17.Text = "Proxy Port";
            // panel16
            panel16.AutoSize = true;
            panel16.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel16.Controls.Add(_proxyHost);
            panel16.Controls.Add(label16);
            panel16.Dock = DockStyle.Top;
            panel16.Location = new Point(5, 36);
            panel16.Name = "panel16";
            panel16.Padding = new Padding(0, 0, 0, 5);
            panel16.Size = new Size(537, 25);
            panel16.TabIndex = 2;
            // _proxyHost
            _proxyHost.Dock = DockStyle.Top;
            _proxyHost.Enabled = false;
            _proxyHost.Location = new Point(58, 0);
            _proxyHost.Name = "_proxyHost";
            _proxyHost.Size = new Size(479, 20);
            _proxyHost.TabIndex = 10;
            _proxyHost.Text = "ipex.example";
            // label16
            label16.AutoSize = true;
            label16.Dock = DockStyle.Left;
            label16.Location = new Point(0, 0);
            label16.Name = "label16";
            label16.Size = new Size(58, 13);
            label16.TabIndex = 9;
            label16.Text = "Proxy Host";
            // _proxy
            _proxy.AutoSize = true;
            _proxy.Dock = DockStyle.Top;
            _proxy.Location = new Point(5, 16);
            _proxy.Name = "_proxy";
            _proxy.Padding = new Padding(0, 0, 0, 3);
            _proxy.Size = new Size(537, 20);
            _proxy.TabIndex = 1;
            _proxy.Text = "Use Proxy Server  ( If needed, you may host your remote through the 'experimental' proxy server. )";
            _proxy.UseVisualStyleBackColor = true;
            // tabPage1
            tabPage1.Controls.Add(groupBox4);
            tabPage1.Controls.Add(groupBoxDevice);
            tabPage1.Location = new Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(553, 423);
            tabPage1.TabIndex = 4;
            tabPage1.Text = "Audio Settings";
            tabPage1.UseVisualStyleBackColor = true;
            // groupBox4
            groupBox4.Controls.Add(groupBox8);
            groupBox4.Controls.Add(groupBox5);
            groupBox4.Controls.Add(groupBox6);
            groupBox4.Dock = DockStyle.Fill;
            groupBox4.Location = new Point(3, 207);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(547, 213);
            groupBox4.TabIndex = 0;
            groupBox4.TabStop = false;
            groupBox4.Text = "3rd Party Audio Solutions (Unreal Media Server, Skype, Icecast, etc.)";
            // groupBox8
            groupBox8.Controls.Add(panel14);
            groupBox8.Controls.Add(panel13);
            groupBox8.Dock = DockStyle.Top;
            groupBox8.Location = new Point(241, 61);
            groupBox8.Name = "groupBox8";
            groupBox8.Padding = new Padding(5);
            groupBox8.Size = new Size(303, 71);
            groupBox8.TabIndex = 3;
            groupBox8.TabStop = false;
            groupBox8.Text = "Custom Stream URL";
            // panel14
            panel14.AutoSize = true;
            panel14.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel14.Controls.Add(_audioUrl);
            panel14.Controls.Add(label14);
            panel14.Dock = DockStyle.Top;
            panel14.Location = new Point(5, 43);
            panel14.Name = "panel14";
            panel14.Size = new Size(293, 20);
            panel14.TabIndex = 7;
            // _audioUrl
            _audioUrl.Dock = DockStyle.Top;
            _audioUrl.Location = new Point(35, 0);
            _audioUrl.Name = "_audioUrl";
            _audioUrl.Size = new Size(258, 20);
            _audioUrl.TabIndex = 10;
            // label14
            label14.AutoSize = true;
            label14.Dock = DockStyle.Left;
            label14.Location = new Point(0, 0);
            label14.Name = "label14";
            label14.Padding = new Padding(0, 3, 0, 0);
            label14.Size = new Size(35, 16);
            label14.TabIndex = 9;
            label14.Text = "URL: ";
            // panel13
            panel13.AutoSize = true;
            panel13.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel13.Controls.Add(_audioUrlTitle);
            panel13.Controls.Add(label13);
            panel13.Dock = DockStyle.Top;
            panel13.Location = new Point(5, 18);
            panel13.Name = "panel13";
            panel13.Padding = new Padding(0, 0, 0, 5);
            panel13.Size = new Size(293, 25);
            panel13.TabIndex = 6;
            // _audioUrlTitle
            _audioUrlTitle.Dock = DockStyle.Top;
            _audioUrlTitle.Location = new Point(64, 0);
            _audioUrlTitle.Name = "_audioUrlTitle";
            _audioUrlTitle.Size = new Size(229, 20);
            _audioUrlTitle.TabIndex = 10;
            // label13
            label13.AutoSize = true;
            label13.Dock = DockStyle.Left;
            label13.Location = new Point(0, 0);
            label13.Name = "label13";
            label13.Padding = new Padding(0, 3, 0, 0);
            label13.Size = new Size(64, 16);
            label13.TabIndex = 9;
            label13.Text = "Title of URL";
            // groupBox5
            groupBox5.Controls.Add(panel8);
            groupBox5.Dock = DockStyle.Top;
            groupBox5.Location = new Point(241, 16);
            groupBox5.Name = "groupBox5";
            groupBox5.Padding = new Padding(5);
            groupBox5.Size = new Size(303, 45);
            groupBox5.TabIndex = 1;
            groupBox5.TabStop = false;
            groupBox5.Text = "Skype for Audio (RX/TX)";
            // panel8
            panel8.AutoSize = true;
            panel8.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel8.Controls.Add(_audioSkype);
            panel8.Controls.Add(label8);
            panel8.Dock = DockStyle.Top;
            panel8.Location = new Point(5, 18);
            panel8.Name = "panel8";
            panel8.Size = new Size(293, 20);
            panel8.TabIndex = 6;
            // _audioSkype
            _audioSkype.Dock = DockStyle.Top;
            _audioSkype.Location = new Point(68, 0);
            _audioSkype.Name = "_audioSkype";
            _audioSkype.Size = new Size(225, 20);
            _audioSkype.TabIndex = 10;
            // label8
            label8.AutoSize = true;
            label8.Dock = DockStyle.Left;
            label8.Location = new Point(0, 0);
            label8.Name = "label8";
            label8.Padding = new Padding(0, 3, 0, 0);
            label8.Size = new Size(68, 16);
            label8.TabIndex = 9;
            label8.Text = "Skype Name";
            // groupBox6
            groupBox6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBox6.Controls.Add(panel7);
            groupBox6.Controls.Add(panel6);
            groupBox6.Controls.Add(panel5);
            groupBox6.Controls.Add(panel4);
            groupBox6.Dock = DockStyle.Left;
            groupBox6.Location = new Point(3, 16);
            groupBox6.Name = "groupBox6";
            groupBox6.Padding = new Padding(5);
            groupBox6.Size = new Size(238, 194);
            groupBox6.TabIndex = 2;
            groupBox6.TabStop = false;
            groupBox6.Text = "Streaming Audio (RX Only)";
            // panel7
            panel7.AutoSize = true;
            panel7.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel7.Controls.Add(_audioAlias);
            panel7.Controls.Add(label7);
            panel7.Dock = DockStyle.Top;
            panel7.Location = new Point(5, 94);
            panel7.Name = "panel7";
            panel7.Size = new Size(228, 20);
            panel7.TabIndex = 5;
            // _audioAlias
            _audioAlias.Dock = DockStyle.Top;
            _audioAlias.Location = new Point(64, 0);
            _audioAlias.Name = "_audioAlias";
            _audioAlias.Size = new Size(164, 20);
            _audioAlias.TabIndex = 10;
            _audioAlias.Text = "radio";
            // label7
            label7.AutoSize = true;
            label7.Dock = DockStyle.Left;
            label7.Location = new Point(0, 0);
            label7.Name = "label7";
            label7.Padding = new Padding(0, 3, 0, 0);
            label7.Size = new Size(64, 16);
            label7.TabIndex = 9;
            label7.Text = "Alias/Mount";
            // panel6
            panel6.AutoSize = true;
            panel6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel6.Controls.Add(_audioPort);
            panel6.Controls.Add(label6);
            panel6.Dock = DockStyle.Top;
            panel6.Location = new Point(5, 69);
            panel6.Name = "panel6";
            panel6.Padding = new Padding(0, 0, 0, 5);
            panel6.Size = new Size(228, 25);
            panel6.TabIndex = 4;
            // _audioPort
            _audioPort.Dock = DockStyle.Top;
            _audioPort.Location = new Point(60, 0);
            _audioPort.Name = "_audioPort";
            _audioPort.Size = new Size(168, 20);
            _audioPort.TabIndex = 10;
            _audioPort.Text = "5119";
            // label6
            label6.AutoSize = true;
            label6.Dock = DockStyle.Left;
            label6.Location = new Point(0, 0);
            label6.Name = "label6";
            label6.Padding = new Padding(0, 3, 0, 0);
            label6.Size = new Size(60, 16);
            label6.TabIndex = 9;
            label6.Text = "Server Port";
            // panel5
            panel5.AutoSize = true;
            panel5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel5.Controls.Add(_audioDomain);
            panel5.Controls.Add(label5);
            panel5.Dock = DockStyle.Top;
            panel5.Location = new Point(5, 44);
            panel5.Name = "panel5";
            panel5.Padding = new Padding(0, 0, 0, 5);
            panel5.Size = new Size(228, 25);
            panel5.TabIndex = 3;
            // _audioDomain
            _audioDomain.Dock = DockStyle.Top;
            _audioDomain.Location = new Point(70, 0);
            _audioDomain.Name = "_audioDomain";
            _audioDomain.Size = new Size(158, 20);
            _audioDomain.TabIndex = 10;
            _audioDomain.Text = "ypi.example";
            // label5
            label5.AutoSize = true;
            label5.Dock = DockStyle.Left;
            label5.Location = new Point(0, 0);
            label5.Name = "label5";
            label5.Padding = new Padding(0, 3, 0, 0);
            label5.Size = new Size(70, 16);
            label5.TabIndex = 9;
            label5.Text = "Domain/Host";
            // panel4
            panel4.AutoSize = true;
            panel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel4.Controls.Add(_audioType);
            panel4.Controls.Add(label4);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(5, 18);
            panel4.Name = "panel4";
            panel4.Padding = new Padding(0, 0, 0, 5);
            panel4.Size = new Size(228, 26);
            panel4.TabIndex = 2;
            // _audioType
            _audioType.Dock = DockStyle.Top;
            _audioType.DropDownStyle = ComboBoxStyle.DropDownList;
            _audioType.FormattingEnabled = true;
            _audioType.Items.AddRange(new object[] {
                "Disabled",
                "Unreal Media Server (Classic)",
                "Unreal Media Server (Flash Player)",
                "Flash Media Server",
                "Windows Media Encoder",
                "Icecast / Shoutcast",
                "Skype Only" });
            _audioType.Location = new Point(31, 0);
            _audioType.Name = "_audioType";
            _audioType.Size = new Size(197, 21);
            _audioType.TabIndex = 10;
            // label4
            label4.AutoSize = true;
            label4.Dock = DockStyle.Left;
            label4.Location = new Point(0, 0);
            label4.Name = "label4";
            label4.Padding = new Padding(0, 3, 0, 0);
            label4.Size = new Size(31, 16);
            label4.TabIndex = 9;
            label4.Text = "Type";
            // groupBoxDevice
            groupBoxDevice.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxDevice.Controls.Add(panelVolume);
            groupBoxDevice.Controls.Add(panelMic);
            groupBoxDevice.Controls.Add(panel10);
            groupBoxDevice.Dock = DockStyle.Top;
            groupBoxDevice.Location = new Point(3, 3);
            groupBoxDevice.Name = "groupBoxDevice";
            groupBoxDevice.Size = new Size(547, 204);
            groupBoxDevice.TabIndex = 6;
            groupBoxDevice.TabStop = false;
            groupBoxDevice.Text = "VoIP Server";
            // panelVolume
            panelVolume.Controls.Add(trackBarVolume);
            panelVolume.Controls.Add(labelVolume);
            panelVolume.Dock = DockStyle.Top;
            panelVolume.Location = new Point(3, 160);
            panelVolume.MinimumSize = new Size(0, 32);
            panelVolume.Name = "panelVolume";
            panelVolume.Padding = new Padding(5, 0, 0, 0);
            panelVolume.Size = new Size(541, 32);
            panelVolume.TabIndex = 17;
            // trackBarVolume
            trackBarVolume.AutoSize = false;
            trackBarVolume.BackColor = SystemColors.ControlLightLight;
            trackBarVolume.Dock = DockStyle.Top;
            trackBarVolume.Location = new Point(148, 0);
            trackBarVolume.Maximum = 100;
            trackBarVolume.Name = "trackBarVolume";
            trackBarVolume.Size = new Size(393, 39);
            trackBarVolume.TabIndex = 8;
            trackBarVolume.TickFrequency = 10;
            trackBarVolume.Value = 50;
            trackBarVolume.Scroll += new EventHandler(trackBarVolume_Scroll);
            // labelVolume
            labelVolume.Dock = DockStyle.Left;
            labelVolume.Location = new Point(5, 0);
            labelVolume.Name = "labelVolume";
            labelVolume.Size = new Size(143, 32);
            labelVolume.TabIndex = 9;
            labelVolume.Text = "Volume (TX Audio Output)";
            labelVolume.TextAlign = ContentAlignment.MiddleLeft;
            // panelMic
            panelMic.Controls.Add(trackBarMic);
            panelMic.Controls.Add(labelMic);
            panelMic.Dock = DockStyle.Top;
            panelMic.Location = new Point(3, 128);
            panelMic.MinimumSize = new Size(0, 32);
            panelMic.Name = "panelMic";
            panelMic.Padding = new Padding(5, 0, 0, 0);
            panelMic.Size = new Size(541, 32);
            panelMic.TabIndex = 16;
            // trackBarMic
            trackBarMic.AutoSize = false;
            trackBarMic.BackColor = SystemColors.ControlLightLight;
            trackBarMic.Dock = DockStyle.Fill;
            trackBarMic.Location = new Point(148, 0);
            trackBarMic.Maximum = 200;
            trackBarMic.Name = "trackBarMic";
            trackBarMic.Size = new Size(393, 32);
            trackBarMic.TabIndex = 8;
            trackBarMic.TickFrequency = 20;
            trackBarMic.Value = 50;
            trackBarMic.Scroll += new EventHandler(trackBarMic_Scroll);
            // labelMic
            labelMic.Dock = DockStyle.Left;
            labelMic.Location = new Point(5, 0);
            labelMic.Name = "labelMic";
            labelMic.Size = new Size(143, 32);
            labelMic.TabIndex = 9;
            labelMic.Text = "Mic Level (RX Audio Input)";
            labelMic.TextAlign = ContentAlignment.MiddleLeft;
            // panel10
            panel10.AutoSize = true;
            panel10.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel10.Controls.Add(panel11);
            panel10.Controls.Add(panel15);
            panel10.Controls.Add(panel19);
            panel10.Controls.Add(panel20);
            panel10.Dock = DockStyle.Top;
            panel10.Location = new Point(3, 16);
            panel10.Name = "panel10";
            panel10.Padding = new Padding(0, 0, 0, 5);
            panel10.Size = new Size(541, 112);
            panel10.TabIndex = 6;
            // panel11
            panel11.AutoSize = true;
            panel11.Controls.Add(_voipOutputs);
            panel11.Controls.Add(label10);
            panel11.Dock = DockStyle.Top;
            panel11.Location = new Point(0, 66);
            panel11.Name = "panel11";
            panel11.Padding = new Padding(0, 0, 0, 5);
            panel11.Size = new Size(361, 41);
            panel11.TabIndex = 12;
            // _voipOutputs
            _voipOutputs.Dock = DockStyle.Top;
            _voipOutputs.DropDownStyle = ComboBoxStyle.DropDownList;
            _voipOutputs.FormattingEnabled = true;
            _voipOutputs.Location = new Point(0, 15);
            _voipOutputs.Name = "_voipOutputs";
            _voipOutputs.Size = new Size(361, 21);
            _voipOutputs.TabIndex = 4;
            // label10
            label10.AutoSize = true;
            label10.Dock = DockStyle.Top;
            label10.Location = new Point(0, 0);
            label10.Name = "label10";
            label10.Padding = new Padding(0, 2, 0, 0);
            label10.Size = new Size(148, 15);
            label10.TabIndex = 2;
            label10.Text = "Speakers (TX Audio to Radio)";
            // panel15
            panel15.AutoSize = true;
            panel15.Controls.Add(_voipInputs);
            panel15.Controls.Add(label11);
            panel15.Dock = DockStyle.Top;
            panel15.Location = new Point(0, 25);
            panel15.Name = "panel15";
            panel15.Padding = new Padding(0, 0, 0, 5);
            panel15.Size = new Size(361, 41);
            panel15.TabIndex = 11;
            // _voipInputs
            _voipInputs.Dock = DockStyle.Top;
            _voipInputs.DropDownStyle = ComboBoxStyle.DropDownList;
            _voipInputs.FormattingEnabled = true;
            _voipInputs.Location = new Point(0, 15);
            _voipInputs.Name = "_voipInputs";
            _voipInputs.Size = new Size(361, 21);
            _voipInputs.TabIndex = 4;
            // label11
            label11.AutoSize = true;
            label11.Dock = DockStyle.Top;
            label11.Location = new Point(0, 0);
            label11.Name = "label11";
            label11.Padding = new Padding(0, 2, 0, 0);
            label11.Size = new Size(171, 15);
            label11.TabIndex = 2;
            label11.Text = "Microphone (RX Audio from Radio)";
            // panel19
            panel19.Controls.Add(panel21);
            panel19.Controls.Add(panel18);
            panel19.Dock = DockStyle.Right;
            panel19.Location = new Point(361, 25);
            panel19.Name = "panel19";
            panel19.Size = new Size(180, 82);
            panel19.TabIndex = 9;
            // panel21
            panel21.AutoSize = true;
            panel21.Controls.Add(comboBoxCodec);
            panel21.Controls.Add(label18);
            panel21.Dock = DockStyle.Top;
            panel21.Enabled = false;
            panel21.Location = new Point(0, 41);
            panel21.Name = "panel21";
            panel21.Padding = new Padding(5, 0, 0, 5);
            panel21.Size = new Size(180, 41);
            panel21.TabIndex = 13;
            // comboBoxCodec
            comboBoxCodec.Dock = DockStyle.Top;
            comboBoxCodec.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCodec.FormattingEnabled = true;
            comboBoxCodec.Items.AddRange(new object[] { "Speex", "Opus" });
            comboBoxCodec.Location = new Point(5, 15);
            comboBoxCodec.Name = "comboBoxCodec";
            comboBoxCodec.Size = new Size(175, 21);
            comboBoxCodec.TabIndex = 4;
            // label18
            label18.AutoSize = true;
            label18.Dock = DockStyle.Top;
            label18.Location = new Point(5, 0);
            label18.Name = "label18";
            label18.Padding = new Padding(0, 2, 0, 0);
            label18.Size = new Size(133, 15);
            label18.TabIndex = 2;
            label18.Text = "VoIP Codec (Compression)";
            // panel18
            panel18.AutoSize = true;
            panel18.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel18.Controls.Add(comboBoxType);
            panel18.Controls.Add(label12);
            panel18.Dock = DockStyle.Top;
            panel18.Location = new Point(0, 0);
            panel18.MinimumSize = new Size(160, 0);
            panel18.Name = "panel18";
            panel18.Padding = new Padding(5, 0, 0, 5);
            panel18.Size = new Size(180, 41);
            panel18.TabIndex = 9;
            // comboBoxType
            comboBoxType.Dock = DockStyle.Top;
            comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxType.FormattingEnabled = true;
            comboBoxType.Items.AddRange(new object[] { "DirectSound (Low Latency)", "WaveOut (Default)" });
            comboBoxType.Location = new Point(5, 15);
            comboBoxType.Name = "comboBoxType";
            comboBoxType.Size = new Size(175, 21);
            comboBoxType.TabIndex = 3;
            comboBoxType.SelectedIndexChanged += new EventHandler(comboBoxType_SelectedIndexChanged);
            // label12
            label12.AutoSize = true;
            label12.Dock = DockStyle.Top;
            label12.Location = new Point(5, 0);
            label12.Name = "label12";
            label12.Padding = new Padding(0, 2, 0, 0);
            label12.Size = new Size(71, 15);
            label12.TabIndex = 2;
            label12.Text = "Device Mode";
            // panel20
            panel20.AutoSize = true;
            panel20.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel20.Controls.Add(_voipPort);
            panel20.Controls.Add(label3);
            panel20.Controls.Add(_voipStart);
            panel20.Controls.Add(_waitToUnKey);
            panel20.Dock = DockStyle.Top;
            panel20.Location = new Point(0, 0);
            panel20.Name = "panel20";
            panel20.Padding = new Padding(0, 0, 0, 5);
            panel20.Size = new Size(541, 25);
            panel20.TabIndex = 10;
            // _voipPort
            _voipPort.Dock = DockStyle.Top;
            _voipPort.Location = new Point(54, 0);
            _voipPort.Name = "_voipPort";
            _voipPort.Size = new Size(194, 20);
            _voipPort.TabIndex = 3;
            _voipPort.Text = "4524";
            // label3
            label3.AutoSize = true;
            label3.Dock = DockStyle.Left;
            label3.Location = new Point(0, 0);
            label3.Name = "label3";
            label3.Padding = new Padding(0, 2, 0, 0);
            label3.Size = new Size(54, 15);
            label3.TabIndex = 4;
            label3.Text = "VOIP Port";
            // _voipStart
            _voipStart.AutoSize = true;
            _voipStart.Checked = true;
            _voipStart.CheckState = CheckState.Checked;
            _voipStart.Dock = DockStyle.Right;
            _voipStart.Enabled = false;
            _voipStart.Location = new Point(248, 0);
            _voipStart.Name = "_voipStart";
            _voipStart.Padding = new Padding(5, 0, 0, 0);
            _voipStart.Size = new Size(113, 20);
            _voipStart.TabIndex = 14;
            _voipStart.Text = "Start VoIP Server";
            _voipStart.UseVisualStyleBackColor = true;
            _voipStart.Visible = false;
            // _waitToUnKey
            _waitToUnKey.AutoSize = true;
            _waitToUnKey.Checked = true;
            _waitToUnKey.CheckState = CheckState.Checked;
            _waitToUnKey.Dock = DockStyle.Right;
            _waitToUnKey.Location = new Point(361, 0);
            _waitToUnKey.Name = "_waitToUnKey";
            _waitToUnKey.Padding = new Padding(5, 0, 0, 0);
            _waitToUnKey.Size = new Size(180, 20);
            _waitToUnKey.TabIndex = 15;
            _waitToUnKey.Text = "Wait TX Audio Delay To Unkey";
            _waitToUnKey.UseVisualStyleBackColor = true;
            // tabControl1
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(5, 5);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(561, 449);
            tabControl1.TabIndex = 0;
            // tabPage2
            tabPage2.Controls.Add(_publishingControl);
            tabPage2.Location = new Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(553, 423);
            tabPage2.TabIndex = 9;
            tabPage2.Text = "Publishing";
            tabPage2.UseVisualStyleBackColor = true;
            // _publishingControl
            _publishingControl.Dock = DockStyle.Fill;
            _publishingControl.Location = new Point(3, 3);
            _publishingControl.Margin = new Padding(0);
            _publishingControl.MinimumSize = new Size(470, 200);
            _publishingControl.Name = "_publishingControl";
            _publishingControl.Size = new Size(547, 417);
            _publishingControl.TabIndex = 0;
            // panel12
            panel12.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel12.Controls.Add(buttonRestart);
            panel12.Controls.Add(buttonClose);
            panel12.Controls.Add(buttonApply);
            panel12.Controls.Add(buttonSave);
            panel12.Dock = DockStyle.Bottom;
            panel12.Location = new Point(5, 454);
            panel12.Name = "panel12";
            panel12.Padding = new Padding(0, 0, 3, 0);
            panel12.Size = new Size(561, 30);
            panel12.TabIndex = 1;
            // buttonRestart
            buttonRestart.AutoSize = true;
            buttonRestart.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonRestart.Dock = DockStyle.Left;
            buttonRestart.Location = new Point(43, 0);
            buttonRestart.Name = "buttonRestart";
            buttonRestart.Size = new Size(51, 30);
            buttonRestart.TabIndex = 4;
            buttonRestart.Text = "Restart";
            buttonRestart.UseVisualStyleBackColor = true;
            buttonRestart.Click += new EventHandler(buttonRestart_Click);
            // buttonClose
            buttonClose.AutoSize = true;
            buttonClose.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Dock = DockStyle.Left;
            buttonClose.Location = new Point(0, 0);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(43, 30);
            buttonClose.TabIndex = 3;
            buttonClose.Text = "Close";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += new EventHandler(buttonClose_Click);
            // buttonApply
            buttonApply.AutoSize = true;
            buttonApply.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonApply.Dock = DockStyle.Right;
            buttonApply.Location = new Point(366, 0);
            buttonApply.Name = "buttonApply";
            buttonApply.Size = new Size(92, 30);
            buttonApply.TabIndex = 2;
            buttonApply.Text = "Save and Close";
            buttonApply.UseVisualStyleBackColor = true;
            buttonApply.Click += new EventHandler(buttonApply_Click);
            // buttonSave
            buttonSave.AutoSize = true;
            buttonSave.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonSave.Dock = DockStyle.Right;
            buttonSave.Location = new Point(458, 0);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(100, 30);
            buttonSave.TabIndex = 0;
            buttonSave.Text = "Save and Restart";
            buttonSave.UseVisualStyleBackColor = true;
            buttonSave.Click += new EventHandler(buttonSave_Click);
            // ServerConfigDialog
            AcceptButton = buttonSave;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonClose;
            ClientSize = new Size(571, 489);
            ControlBox = false;
            Controls.Add(tabControl1);
            Controls.Add(panel12);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(550, 445);
            Name = "ServerConfigDialog";
            Padding = new Padding(5);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Global Server Configuration Wizard (Settings/server.xml)";
            tabPage3.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            panel9.ResumeLayout(false);
            panel9.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)idleTimeout).EndInit();
            ((System.ComponentModel.ISupportInitialize)_totTrack).EndInit();
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            panel17.ResumeLayout(false);
            panel17.PerformLayout();
            panel16.ResumeLayout(false);
            panel16.PerformLayout();
            tabPage1.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            panel14.ResumeLayout(false);
            panel14.PerformLayout();
            panel13.ResumeLayout(false);
            panel13.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            groupBoxDevice.ResumeLayout(false);
            groupBoxDevice.PerformLayout();
            panelVolume.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)trackBarVolume).EndInit();
            panelMic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)trackBarMic).EndInit();
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            panel11.ResumeLayout(false);
            panel11.PerformLayout();
            panel15.ResumeLayout(false);
            panel15.PerformLayout();
            panel19.ResumeLayout(false);
            panel19.PerformLayout();
            panel21.ResumeLayout(false);
            panel21.PerformLayout();
            panel18.ResumeLayout(false);
            panel18.PerformLayout();
            panel20.ResumeLayout(false);
            panel20.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            panel12.ResumeLayout(false);
            panel12.PerformLayout();
            ResumeLayout(false);
        }
    }
}
