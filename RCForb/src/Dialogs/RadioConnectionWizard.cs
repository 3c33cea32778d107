/*
 * Loads up to four XML settings files (radio, amp, rotator, switch) into a tabbed Windows Forms
 * dialog, lets the user edit them, and writes them back. The constructor builds the controls,
 * fills the device driver combos from Radio.Supported() rows, lists the serial ports, and then
 * LoadRadioConfig applies the stored values. The remote-type buttons and the CAT connection-method
 * buttons decide which tab pages exist, which panels are enabled and which brands the driver combo
 * holds. Their CheckedChanged handlers re-read the Type in radio.xml and reset the port combos, so
 * the order of assignments during loading matters. Driver names and ids are translated through
 * supported rows of the form "Brand Model,Id[,CIV]" by several small parsers. Save builds XML
 * strings, parses them with XmlDoc.FromXML and writes each device file or deletes it. The dialog
 * result is OK only after a successful Save and Abort after any other close.
 */
using System;
using System.Windows.Forms;
using RCF;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Security;

namespace RCForb.Dialogs
{
    /// <summary>
    /// Settings dialog that reads radio.xml, amp.xml, rotator.xml and switch.xml from the relative
    /// Settings folder and writes them back on Save. The remote type chosen decides which tabs are
    /// shown and which driver is forced.
    /// </summary>
    public class RadioConnectionWizard : Form
    {
        /// <summary>
        /// When set, each EnableTabs call selects the last tab, and the load step does not pick a
        /// tab.
        /// </summary>
        public bool ShowOtherDevicesTabOnStart = false;
        /// <summary>
        /// Set only by Save, so that FormClosing keeps the OK result.
        /// </summary>
        bool _ExitOnSave = false;

        #region VS Stuff

        FlowLayoutPanel flowLayoutPanel1;
        Button _saveButton;
        Button previewButton;
        Panel panel1;
        TabControl tabControl1;
        TabPage tabPageRadio;
        TabPage tabPagePTT;
        TabPage tabPageStaticRadio;
        TabPage tabPageRemoteType;
        RichTextBox richTextBox2;
        Panel panel10;
        /// <summary>
        /// Shares radioButtonFullRemote_CheckedChanged with the full-remote button, so a single
        /// change of remote type can run that handler twice, once for the button that unchecks and
        /// once for the one that checks.
        /// </summary>
        RadioButton radioButtonRemoteLink;
        RadioButton radioButtonFullRemote;
        Panel panelRadioCat;
        GroupBox groupBoxHRD_SWL;
        TableLayoutPanel tableLayoutPanel5;
        Label label11;
        TextBox _TCPport;
        Label label10;
        TextBox _TCPdomain;
        GroupBox _driverGroup;
        TableLayoutPanel tableLayoutPanel3;
        /// <summary>
        /// The radio's CAT port. It is a DropDownList, so only names produced by RefreshComPortList
        /// can be selected, and each refresh resets it to index 0.
        /// </summary>
        ComboBox _serialPort;
        /// <summary>
        /// An editable combo. Typed text that is not in the list leaves SelectedItem null, and
        /// GenerateRadioConfigXML then saves the Text instead. KeyPress lets through only digits
        /// and control keys.
        /// </summary>
        ComboBox _serialRate;
        Label label4;
        Label label5;
        /// <summary>
        /// The CI-V address. RefreshModelList and the model-combo handlers set its text, and it can
        /// be set to null when the model row has no third comma field.
        /// </summary>
        ComboBox _serialCIV;
        Label label2;
        CheckBox _serialDTR;
        GroupBox groupBox4;
        RadioButton radioButtonCATviaSWLog;
        RadioButton radioButtonCATviaHRD;
        RadioButton radioButtonCATviaSerial;
        TableLayoutPanel tableLayoutPanel4;
        /// <summary>
        /// A sorted DropDownList whose items are swapped between the full radio brand list and one
        /// forced entry (HamRadioDeluxe, ShortwaveLog or SerialPTT). Each selection change rebuilds
        /// the model list through OnBrandChanged.
        /// </summary>
        ComboBox _brandComboBox;
        /// <summary>
        /// A sorted DropDownList of the models for the selected brand. Its selected text is what
        /// GenerateRadioConfigXML turns back into the numeric driver id.
        /// </summary>
        ComboBox _modelComboBox;
        Label label8;
        Label label9;
        CheckBox _unstableDrivers;
        Panel panelPTT;
        RichTextBox richTextBox1;
        GroupBox _staticGroup;
        Panel panel8;
        CheckBox useDTRforPTT;
        CheckBox useRTSforPTT;
        Label label16;
        Panel panel9;
        ComboBox comboBoxPTTcomPort;
        Label label17;
        GroupBox groupBox1;
        Panel panel11;
        RadioButton radioButtonPTTviaSerial;
        RadioButton radioButtonPTTviaCAT;
        Label label18;
        Panel panelRemoteLink;
        RichTextBox richTextBox4;
        Panel panel6;
        TextBox _tone;
        Label label15;
        Panel panel4;
        TextBox _mode;
        Label label14;
        Panel panel3;
        TextBox _freqTX;
        Label label13;
        Panel panel5;
        TextBox _freqRX;
        Label label12;
        Panel panel7;
        /// <summary>
        /// The static model for link mode. Slot 0 is the placeholder, or a custom model loaded from
        /// radio.xml, and the text is saved as typed.
        /// </summary>
        ComboBox _type;
        Label label1;
        Label label7;
        /// <summary>
        /// Index 0, 1 or 2 means Hertz, kHz or MHz through GetFreqPref. It controls how the static
        /// RX/TX text boxes are read and filled.
        /// </summary>
        ComboBox _freqPref;
        TabPage tabPageOther;
        GroupBox groupBox3;
        Panel panel2;
        ComboBox _rotatorPort;
        Label label6;
        Panel panel12;
        ComboBox _rotatorBaud;
        Label label3;
        Panel panel15;
        ComboBox _rotatorDriver;
        Label label19;
        Panel panel13;
        CheckBox _rotatorEnabled;
        GroupBox groupBox2;
        Panel panel17;
        ComboBox _switchPort;
        Label label20;
        Panel panel18;
        ComboBox _switchBaud;
        Label label21;
        Panel panel19;
        ComboBox _switchDriver;
        Label label22;
        Panel panel20;
        CheckBox _switchEnabled;
        Panel panel14;
        /// <summary>
        /// Free text. GenerateSwitchXML trims it and renames repeated entries before saving.
        /// </summary>
        TextBox _switchNames;
        Label label23;
        Label label24;
        RadioButton radioButtonPTTviaVOX;
        RadioButton radioButtonVirtualRemote;
        Panel panel16;
        /// <summary>
        /// A signed offset in degrees, entered as text. KeyPress filters the characters, but the
        /// value is stored as text without any parsing.
        /// </summary>
        TextBox _rotatorOffset;
        Label label25;
        Label label26;
        Label label27;
        Label label28;
        Panel panel22;
        GroupBox groupBox5;
        Panel panel23;
        RadioButton radioButtonCWEnabled;
        Label label29;
        Panel panel21;
        GroupBox groupBox6;
        Panel panel24;
        CheckBox useDTRforCW;
        CheckBox useRTSforCW;
        Label label30;
        Panel panel25;
        ComboBox comboBoxCWcomPort;
        Label label31;
        Panel panel26;
        GroupBox groupBox7;
        RadioButton radioButtonCWDisabled;
        Button buttonClose;
        CheckBox _serialRTS;
        Panel panel28;
        CheckBox checkBoxCWCyclePin;
        CheckBox CWpinReversed;
        Panel panel27;
        CheckBox checkBoxPTTCyclePin;
        CheckBox PTTpinReversed;
        GroupBox groupBox8;
        Panel panel30;
        ComboBox _ampPort;
        Label label34;
        Panel panel31;
        ComboBox _ampBaud;
        Label label35;
        Panel panel32;
        ComboBox _ampDriver;
        Label label36;
        Panel panel33;
        CheckBox _ampEnabled;
        CheckBox _ampAutoTrack;
        CheckBox _powerOnReversed;
        CheckBox _useRtsForPowerOn;
        Panel panel29;
        Label label33;
        /// <summary>
        /// Seconds between bearing commands. Its range is 0 to 60 and the designer default is 10.
        /// The value is saved as its decimal text.
        /// </summary>
        NumericUpDown _setBearingDelay;
        Label label32;
        CheckBox _switchAutoTrack;
        CheckBox _ampAutoPwr;
        /// <summary>
        /// Stays null unless assigned. Dispose frees it only when it is non-null.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard dispose pattern. When disposing is true the component container is released,
        /// and the base Form then disposes the child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates and lays out every control, sets the designer defaults (for example TCP port
        /// 7809, serial rate 38400, rotator baud 4800) and wires the event handlers. Layout is
        /// suspended on each container while children are added and resumed at the end. All five
        /// tab pages are added here, and EnableTabs later removes the ones the chosen remote type
        /// does not use.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager( typeof( RadioConnectionWizard ) );
            flowLayoutPanel1 = new FlowLayoutPanel();
            _saveButton = new Button();
            previewButton = new Button();
            buttonClose = new Button();
            panel1 = new Panel();
            tabControl1 = new TabControl();
            tabPageRemoteType = new TabPage();
            richTextBox2 = new RichTextBox();
            panel10 = new Panel();
            radioButtonVirtualRemote = new RadioButton();
            radioButtonRemoteLink = new RadioButton();
            radioButtonFullRemote = new RadioButton();
            tabPageRadio = new TabPage();
            panelRadioCat = new Panel();
            groupBoxHRD_SWL = new GroupBox();
            tableLayoutPanel5 = new TableLayoutPanel();
            label11 = new Label();
            _TCPport = new TextBox();
            label10 = new Label();
            _TCPdomain = new TextBox();
            panel26 = new Panel();
            _powerOnReversed = new CheckBox();
            _useRtsForPowerOn = new CheckBox();
            groupBox7 = new GroupBox();
            tableLayoutPanel4 = new TableLayoutPanel();
            _brandComboBox = new ComboBox();
            _modelComboBox = new ComboBox();
            label8 = new Label();
            label9 = new Label();
            _unstableDrivers = new CheckBox();
            _driverGroup = new GroupBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            _serialRTS = new CheckBox();
            _serialPort = new ComboBox();
            _serialRate = new ComboBox();
            label4 = new Label();
            label5 = new Label();
            _serialCIV = new ComboBox();
            label2 = new Label();
            _serialDTR = new CheckBox();
            groupBox4 = new GroupBox();
            radioButtonCATviaSWLog = new RadioButton();
            radioButtonCATviaHRD = new RadioButton();
            radioButtonCATviaSerial = new RadioButton();
            tabPageStaticRadio = new TabPage();
            panelRemoteLink = new Panel();
            richTextBox4 = new RichTextBox();
            panel6 = new Panel();
            _tone = new TextBox();
            label15 = new Label();
            panel4 = new Panel();
            _mode = new TextBox();
            label14 = new Label();
            panel3 = new Panel();
            _freqTX = new TextBox();
            label13 = new Label();
            panel5 = new Panel();
            _freqRX = new TextBox();
            label12 = new Label();
            panel7 = new Panel();
            _type = new ComboBox();
            label1 = new Label();
            label7 = new Label();
            _freqPref = new ComboBox();
            tabPagePTT = new TabPage();
            panelPTT = new Panel();
            richTextBox1 = new RichTextBox();
            panel22 = new Panel();
            groupBox5 = new GroupBox();
            panel23 = new Panel();
            radioButtonCWDisabled = new RadioButton();
            radioButtonCWEnabled = new RadioButton();
            label29 = new Label();
            groupBox6 = new GroupBox();
            panel24 = new Panel();
            useDTRforCW = new CheckBox();
            useRTSforCW = new CheckBox();
            label30 = new Label();
            panel28 = new Panel();
            checkBoxCWCyclePin = new CheckBox();
            CWpinReversed = new CheckBox();
            panel25 = new Panel();
            comboBoxCWcomPort = new ComboBox();
            label31 = new Label();
            panel21 = new Panel();
            groupBox1 = new GroupBox();
            panel11 = new Panel();
            radioButtonPTTviaVOX = new RadioButton();
            radioButtonPTTviaSerial = new RadioButton();
            radioButtonPTTviaCAT = new RadioButton();
            label18 = new Label();
            _staticGroup = new GroupBox();
            panel8 = new Panel();
            useDTRforPTT = new CheckBox();
            useRTSforPTT = new CheckBox();
            label16 = new Label();
            panel27 = new Panel();
            checkBoxPTTCyclePin = new CheckBox();
            PTTpinReversed = new CheckBox();
            panel9 = new Panel();
            comboBoxPTTcomPort = new ComboBox();
            label17 = new Label();
            tabPageOther = new TabPage();
            groupBox3 = new GroupBox();
            panel29 = new Panel();
            label33 = new Label();
            _setBearingDelay = new NumericUpDown();
            label32 = new Label();
            panel16 = new Panel();
            _rotatorOffset = new TextBox();
            label25 = new Label();
            label26 = new Label();
            panel2 = new Panel();
            _rotatorPort = new ComboBox();
            label6 = new Label();
            panel12 = new Panel();
            _rotatorBaud = new ComboBox();
            label3 = new Label();
            panel15 = new Panel();
            _rotatorDriver = new ComboBox();
            label19 = new Label();
            panel13 = new Panel();
            _rotatorEnabled = new CheckBox();
            groupBox2 = new GroupBox();
            _switchAutoTrack = new CheckBox();
            panel14 = new Panel();
            _switchNames = new TextBox();
            label23 = new Label();
            label24 = new Label();
            label27 = new Label();
            label28 = new Label();
            panel17 = new Panel();
            _switchPort = new ComboBox();
            label20 = new Label();
            panel18 = new Panel();
            _switchBaud = new ComboBox();
            label21 = new Label();
            panel19 = new Panel();
            _switchDriver = new ComboBox();
            label22 = new Label();
            panel20 = new Panel();
            _switchEnabled = new CheckBox();
            groupBox8 = new GroupBox();
            _ampAutoTrack = new CheckBox();
            panel30 = new Panel();
            _ampPort = new ComboBox();
            label34 = new Label();
            panel31 = new Panel();
            _ampBaud = new ComboBox();
            label35 = new Label();
            panel32 = new Panel();
            _ampDriver = new ComboBox();
            label36 = new Label();
            panel33 = new Panel();
            _ampEnabled = new CheckBox();
            _ampAutoPwr = new CheckBox();
            flowLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPageRemoteType.SuspendLayout();
            panel10.SuspendLayout();
            tabPageRadio.SuspendLayout();
            panelRadioCat.SuspendLayout();
            groupBoxHRD_SWL.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            panel26.SuspendLayout();
            groupBox7.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            _driverGroup.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            groupBox4.SuspendLayout();
            tabPageStaticRadio.SuspendLayout();
            panelRemoteLink.SuspendLayout();
            panel6.SuspendLayout();
            panel4.SuspendLayout();
            panel3.SuspendLayout();
            panel5.SuspendLayout();
            panel7.SuspendLayout();
            tabPagePTT.SuspendLayout();
            panelPTT.SuspendLayout();
            panel22.SuspendLayout();
            groupBox5.SuspendLayout();
            panel23.SuspendLayout();
            groupBox6.SuspendLayout();
            panel24.SuspendLayout();
            panel28.SuspendLayout();
            panel25.SuspendLayout();
            panel21.SuspendLayout();
            groupBox1.SuspendLayout();
            panel11.SuspendLayout();
            _staticGroup.SuspendLayout();
            panel8.SuspendLayout();
            panel27.SuspendLayout();
            panel9.SuspendLayout();
            tabPageOther.SuspendLayout();
            groupBox3.SuspendLayout();
            panel29.SuspendLayout();
            ( ( ISupportInitialize )_setBearingDelay ).BeginInit();
            panel16.SuspendLayout();
            panel2.SuspendLayout();
            panel12.SuspendLayout();
            panel15.SuspendLayout();
            panel13.SuspendLayout();
            groupBox2.SuspendLayout();
            panel14.SuspendLayout();
            panel17.SuspendLayout();
            panel18.SuspendLayout();
            panel19.SuspendLayout();
            panel20.SuspendLayout();
            groupBox8.SuspendLayout();
            panel30.SuspendLayout();
            panel31.SuspendLayout();
            panel32.SuspendLayout();
            panel33.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add( _saveButton );
            flowLayoutPanel1.Controls.Add( previewButton );
            flowLayoutPanel1.Controls.Add( buttonClose );
            flowLayoutPanel1.Dock = DockStyle.Bottom;
            flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanel1.Location = new Point( 0, 327 );
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size( 627, 29 );
            flowLayoutPanel1.TabIndex = 0;
            // 
            // _saveButton
            // 
            _saveButton.AutoSize = true;
            _saveButton.Location = new Point( 508, 3 );
            _saveButton.Name = "_saveButton";
            _saveButton.Size = new Size( 116, 23 );
            _saveButton.TabIndex = 0;
            _saveButton.Text = "Save and Restart";
            _saveButton.UseVisualStyleBackColor = true;
            _saveButton.Click += SaveButton_Click;
            // 
            // previewButton
            // 
            previewButton.AutoSize = true;
            previewButton.Location = new Point( 414, 3 );
            previewButton.Name = "previewButton";
            previewButton.Size = new Size( 88, 23 );
            previewButton.TabIndex = 1;
            previewButton.Text = "Preview Config";
            previewButton.UseVisualStyleBackColor = true;
            previewButton.Click += previewButton_Click;
            // 
            // buttonClose
            // 
            buttonClose.AutoSize = true;
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Location = new Point( 358, 3 );
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size( 50, 23 );
            buttonClose.TabIndex = 2;
            buttonClose.Text = "Cancel";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += CloseButton_Click;
            // 
            // panel1
            // 
            panel1.Controls.Add( tabControl1 );
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point( 0, 0 );
            panel1.Name = "panel1";
            panel1.Padding = new Padding( 5, 5, 5, 0 );
            panel1.Size = new Size( 627, 327 );
            panel1.TabIndex = 1;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add( tabPageRemoteType );
            tabControl1.Controls.Add( tabPageRadio );
            tabControl1.Controls.Add( tabPageStaticRadio );
            tabControl1.Controls.Add( tabPagePTT );
            tabControl1.Controls.Add( tabPageOther );
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point( 5, 5 );
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size( 617, 322 );
            tabControl1.TabIndex = 8;
            // 
            // tabPageRemoteType
            // 
            tabPageRemoteType.Controls.Add( richTextBox2 );
            tabPageRemoteType.Controls.Add( panel10 );
            tabPageRemoteType.Location = new Point( 4, 22 );
            tabPageRemoteType.Name = "tabPageRemoteType";
            tabPageRemoteType.Padding = new Padding( 3 );
            tabPageRemoteType.Size = new Size( 609, 296 );
            tabPageRemoteType.TabIndex = 4;
            tabPageRemoteType.Text = "Remote Type ";
            tabPageRemoteType.UseVisualStyleBackColor = true;
            // 
            // richTextBox2
            // 
            richTextBox2.Dock = DockStyle.Fill;
            richTextBox2.Location = new Point( 3, 100 );
            richTextBox2.Name = "richTextBox2";
            richTextBox2.ReadOnly = true;
            richTextBox2.ScrollBars = RichTextBoxScrollBars.Vertical;
            richTextBox2.Size = new Size( 603, 193 );
            richTextBox2.TabIndex = 10;
            richTextBox2.Text = resources.GetString( "richTextBox2.Text" );
            // 
            // panel10
            // 
            panel10.AutoSize = true;
            panel10.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel10.Controls.Add( radioButtonVirtualRemote );
            panel10.Controls.Add( radioButtonRemoteLink );
            panel10.Controls.Add( radioButtonFullRemote );
            panel10.Dock = DockStyle.Top;
            panel10.Location = new Point( 3, 3 );
            panel10.Name = "panel10";
            panel10.Padding = new Padding( 8, 4, 0, 6 );
            panel10.Size = new Size( 603, 97 );
            panel10.TabIndex = 11;
            // 
            // radioButtonVirtualRemote
            // 
            radioButtonVirtualRemote.AutoSize = true;
            radioButtonVirtualRemote.Dock = DockStyle.Top;
            radioButtonVirtualRemote.Font = new Font( "Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0 );
            radioButtonVirtualRemote.Location = new Point( 8, 62 );
            radioButtonVirtualRemote.Name = "radioButtonVirtualRemote";
            radioButtonVirtualRemote.Size = new Size( 595, 29 );
            radioButtonVirtualRemote.TabIndex = 2;
            radioButtonVirtualRemote.Text = "Virtual Remote (Testing Purposes)";
            radioButtonVirtualRemote.UseVisualStyleBackColor = true;
            radioButtonVirtualRemote.CheckedChanged += radioButtonVirtualRemote_CheckedChanged;
            // 
            // radioButtonRemoteLink
            // 
            radioButtonRemoteLink.AutoSize = true;
            radioButtonRemoteLink.Dock = DockStyle.Top;
            radioButtonRemoteLink.Font = new Font( "Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0 );
            radioButtonRemoteLink.Location = new Point( 8, 33 );
            radioButtonRemoteLink.Name = "radioButtonRemoteLink";
            radioButtonRemoteLink.Size = new Size( 595, 29 );
            radioButtonRemoteLink.TabIndex = 1;
            radioButtonRemoteLink.Text = "Simplex / Repeater Link (PTT Only)";
            radioButtonRemoteLink.UseVisualStyleBackColor = true;
            radioButtonRemoteLink.CheckedChanged += radioButtonFullRemote_CheckedChanged;
            // 
            // radioButtonFullRemote
            // 
            radioButtonFullRemote.AutoSize = true;
            radioButtonFullRemote.Dock = DockStyle.Top;
            radioButtonFullRemote.Font = new Font( "Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0 );
            radioButtonFullRemote.Location = new Point( 8, 4 );
            radioButtonFullRemote.Name = "radioButtonFullRemote";
            radioButtonFullRemote.Size = new Size( 595, 29 );
            radioButtonFullRemote.TabIndex = 0;
            radioButtonFullRemote.Text = "Full Remote Radio (CAT Controlable)";
            radioButtonFullRemote.UseVisualStyleBackColor = true;
            radioButtonFullRemote.CheckedChanged += radioButtonFullRemote_CheckedChanged;
            // 
            // tabPageRadio
            // 
            tabPageRadio.Controls.Add( panelRadioCat );
            tabPageRadio.Location = new Point( 4, 22 );
            tabPageRadio.Name = "tabPageRadio";
            tabPageRadio.Padding = new Padding( 6, 6, 5, 5 );
            tabPageRadio.Size = new Size( 609, 296 );
            tabPageRadio.TabIndex = 0;
            tabPageRadio.Text = "Radio Connection ";
            tabPageRadio.UseVisualStyleBackColor = true;
            // 
            // panelRadioCat
            // 
            panelRadioCat.Controls.Add( groupBoxHRD_SWL );
            panelRadioCat.Controls.Add( panel26 );
            panelRadioCat.Controls.Add( groupBox4 );
            panelRadioCat.Dock = DockStyle.Fill;
            panelRadioCat.Location = new Point( 6, 6 );
            panelRadioCat.Name = "panelRadioCat";
            panelRadioCat.Size = new Size( 598, 285 );
            panelRadioCat.TabIndex = 0;
            // 
            // groupBoxHRD_SWL
            // 
            groupBoxHRD_SWL.AutoSize = true;
            groupBoxHRD_SWL.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBoxHRD_SWL.Controls.Add( tableLayoutPanel5 );
            groupBoxHRD_SWL.Dock = DockStyle.Top;
            groupBoxHRD_SWL.Location = new Point( 0, 187 );
            groupBoxHRD_SWL.Name = "groupBoxHRD_SWL";
            groupBoxHRD_SWL.Padding = new Padding( 10, 3, 3, 3 );
            groupBoxHRD_SWL.Size = new Size( 598, 71 );
            groupBoxHRD_SWL.TabIndex = 18;
            groupBoxHRD_SWL.TabStop = false;
            groupBoxHRD_SWL.Text = "Connection via Ham Radio Deluxe / Shortwave Log";
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.AutoSize = true;
            tableLayoutPanel5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
            tableLayoutPanel5.ColumnStyles.Add( new ColumnStyle() );
            tableLayoutPanel5.Controls.Add( label11, 1, 1 );
            tableLayoutPanel5.Controls.Add( _TCPport, 0, 1 );
            tableLayoutPanel5.Controls.Add( label10, 1, 0 );
            tableLayoutPanel5.Controls.Add( _TCPdomain, 0, 0 );
            tableLayoutPanel5.Dock = DockStyle.Top;
            tableLayoutPanel5.Location = new Point( 10, 16 );
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 2;
            tableLayoutPanel5.RowStyles.Add( new RowStyle() );
            tableLayoutPanel5.RowStyles.Add( new RowStyle() );
            tableLayoutPanel5.RowStyles.Add( new RowStyle( SizeType.Absolute, 20F ) );
            tableLayoutPanel5.Size = new Size( 585, 52 );
            tableLayoutPanel5.TabIndex = 13;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Dock = DockStyle.Fill;
            label11.Location = new Point( 512, 26 );
            label11.Name = "label11";
            label11.Size = new Size( 70, 26 );
            label11.TabIndex = 12;
            label11.Text = "Port";
            label11.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _TCPport
            // 
            _TCPport.Dock = DockStyle.Fill;
            _TCPport.Location = new Point( 3, 29 );
            _TCPport.Name = "_TCPport";
            _TCPport.Size = new Size( 503, 20 );
            _TCPport.TabIndex = 11;
            _TCPport.Text = "7809";
            _TCPport.KeyPress += _TCPport_KeyPress;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Dock = DockStyle.Fill;
            label10.Location = new Point( 512, 0 );
            label10.Name = "label10";
            label10.Size = new Size( 70, 26 );
            label10.TabIndex = 9;
            label10.Text = "Domain/Host";
            label10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _TCPdomain
            // 
            _TCPdomain.Dock = DockStyle.Fill;
            _TCPdomain.Location = new Point( 3, 3 );
            _TCPdomain.Name = "_TCPdomain";
            _TCPdomain.Size = new Size( 503, 20 );
            _TCPdomain.TabIndex = 10;
            _TCPdomain.Text = "localhost";
            // 
            // panel26
            // 
            panel26.Controls.Add( _powerOnReversed );
            panel26.Controls.Add( _useRtsForPowerOn );
            panel26.Controls.Add( groupBox7 );
            panel26.Controls.Add( _driverGroup );
            panel26.Dock = DockStyle.Top;
            panel26.Location = new Point( 0, 41 );
            panel26.Name = "panel26";
            panel26.Size = new Size( 598, 146 );
            panel26.TabIndex = 20;
            // 
            // _powerOnReversed
            // 
            _powerOnReversed.AutoSize = true;
            _powerOnReversed.Dock = DockStyle.Left;
            _powerOnReversed.Location = new Point( 379, 96 );
            _powerOnReversed.Name = "_powerOnReversed";
            _powerOnReversed.Size = new Size( 66, 50 );
            _powerOnReversed.TabIndex = 21;
            _powerOnReversed.Text = "Reverse";
            _powerOnReversed.UseVisualStyleBackColor = true;
            // 
            // _useRtsForPowerOn
            // 
            _useRtsForPowerOn.AutoSize = true;
            _useRtsForPowerOn.Dock = DockStyle.Left;
            _useRtsForPowerOn.Location = new Point( 266, 96 );
            _useRtsForPowerOn.Name = "_useRtsForPowerOn";
            _useRtsForPowerOn.Size = new Size( 113, 50 );
            _useRtsForPowerOn.TabIndex = 20;
            _useRtsForPowerOn.Text = "RTS for Power On";
            _useRtsForPowerOn.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            groupBox7.AutoSize = true;
            groupBox7.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBox7.Controls.Add( tableLayoutPanel4 );
            groupBox7.Dock = DockStyle.Top;
            groupBox7.Location = new Point( 266, 0 );
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size( 332, 96 );
            groupBox7.TabIndex = 19;
            groupBox7.TabStop = false;
            groupBox7.Text = "Radio Driver Selection";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.AutoSize = true;
            tableLayoutPanel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
            tableLayoutPanel4.ColumnStyles.Add( new ColumnStyle() );
            tableLayoutPanel4.Controls.Add( _brandComboBox, 0, 0 );
            tableLayoutPanel4.Controls.Add( _modelComboBox, 0, 1 );
            tableLayoutPanel4.Controls.Add( label8, 1, 1 );
            tableLayoutPanel4.Controls.Add( label9, 1, 0 );
            tableLayoutPanel4.Controls.Add( _unstableDrivers, 0, 2 );
            tableLayoutPanel4.Dock = DockStyle.Top;
            tableLayoutPanel4.Location = new Point( 3, 16 );
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 3;
            tableLayoutPanel4.RowStyles.Add( new RowStyle() );
            tableLayoutPanel4.RowStyles.Add( new RowStyle() );
            tableLayoutPanel4.RowStyles.Add( new RowStyle() );
            tableLayoutPanel4.Size = new Size( 326, 77 );
            tableLayoutPanel4.TabIndex = 13;
            // 
            // _brandComboBox
            // 
            _brandComboBox.Dock = DockStyle.Fill;
            _brandComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _brandComboBox.FormattingEnabled = true;
            _brandComboBox.Location = new Point( 3, 3 );
            _brandComboBox.Name = "_brandComboBox";
            _brandComboBox.Size = new Size( 278, 21 );
            _brandComboBox.Sorted = true;
            _brandComboBox.TabIndex = 0;
            _brandComboBox.SelectedIndexChanged += OnBrandChanged;
            // 
            // _modelComboBox
            // 
            _modelComboBox.Dock = DockStyle.Fill;
            _modelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _modelComboBox.FormattingEnabled = true;
            _modelComboBox.Location = new Point( 3, 30 );
            _modelComboBox.Name = "_modelComboBox";
            _modelComboBox.Size = new Size( 278, 21 );
            _modelComboBox.Sorted = true;
            _modelComboBox.TabIndex = 1;
            _modelComboBox.DropDownClosed += _modelComboBox_DropDownClosed;
            _modelComboBox.KeyUp += _modelComboBox_KeyUp;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Dock = DockStyle.Fill;
            label8.Location = new Point( 287, 27 );
            label8.Name = "label8";
            label8.Size = new Size( 36, 27 );
            label8.TabIndex = 6;
            label8.Text = "Model";
            label8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Dock = DockStyle.Fill;
            label9.Location = new Point( 287, 0 );
            label9.Name = "label9";
            label9.Size = new Size( 36, 27 );
            label9.TabIndex = 7;
            label9.Text = "Brand";
            label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _unstableDrivers
            // 
            _unstableDrivers.AutoSize = true;
            _unstableDrivers.Location = new Point( 3, 57 );
            _unstableDrivers.Name = "_unstableDrivers";
            _unstableDrivers.Size = new Size( 134, 17 );
            _unstableDrivers.TabIndex = 8;
            _unstableDrivers.Text = "Show Unstable Drivers";
            _unstableDrivers.UseVisualStyleBackColor = true;
            _unstableDrivers.CheckedChanged += OnUnstableChanged;
            // 
            // _driverGroup
            // 
            _driverGroup.Controls.Add( tableLayoutPanel3 );
            _driverGroup.Dock = DockStyle.Left;
            _driverGroup.Location = new Point( 0, 0 );
            _driverGroup.Name = "_driverGroup";
            _driverGroup.Size = new Size( 266, 146 );
            _driverGroup.TabIndex = 16;
            _driverGroup.TabStop = false;
            _driverGroup.Text = "Serial (COM) Port Configuration";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
            tableLayoutPanel3.ColumnStyles.Add( new ColumnStyle() );
            tableLayoutPanel3.Controls.Add( _serialRTS, 0, 5 );
            tableLayoutPanel3.Controls.Add( _serialPort, 0, 0 );
            tableLayoutPanel3.Controls.Add( _serialRate, 0, 1 );
            tableLayoutPanel3.Controls.Add( label4, 1, 1 );
            tableLayoutPanel3.Controls.Add( label5, 1, 0 );
            tableLayoutPanel3.Controls.Add( _serialCIV, 0, 2 );
            tableLayoutPanel3.Controls.Add( label2, 1, 2 );
            tableLayoutPanel3.Controls.Add( _serialDTR, 0, 4 );
            tableLayoutPanel3.Dock = DockStyle.Top;
            tableLayoutPanel3.Location = new Point( 3, 16 );
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 6;
            tableLayoutPanel3.RowStyles.Add( new RowStyle() );
            tableLayoutPanel3.RowStyles.Add( new RowStyle() );
            tableLayoutPanel3.RowStyles.Add( new RowStyle() );
            tableLayoutPanel3.RowStyles.Add( new RowStyle() );
            tableLayoutPanel3.RowStyles.Add( new RowStyle() );
            tableLayoutPanel3.RowStyles.Add( new RowStyle() );
            tableLayoutPanel3.RowStyles.Add( new RowStyle( SizeType.Absolute, 20F ) );
            tableLayoutPanel3.Size = new Size( 260, 127 );
            tableLayoutPanel3.TabIndex = 11;
            // 
            // _serialRTS
            // 
            _serialRTS.AutoSize = true;
            _serialRTS.Dock = DockStyle.Fill;
            _serialRTS.Location = new Point( 3, 107 );
            _serialRTS.Name = "_serialRTS";
            _serialRTS.Size = new Size( 160, 17 );
            _serialRTS.TabIndex = 14;
            _serialRTS.Text = "RTS";
            _serialRTS.UseVisualStyleBackColor = true;
            _serialRTS.CheckedChanged += _serialRTS_CheckedChanged;
            // 
            // _serialPort
            // 
            _serialPort.Dock = DockStyle.Fill;
            _serialPort.DropDownStyle = ComboBoxStyle.DropDownList;
            _serialPort.FormattingEnabled = true;
            _serialPort.Location = new Point( 3, 3 );
            _serialPort.Name = "_serialPort";
            _serialPort.Size = new Size( 160, 21 );
            _serialPort.TabIndex = 0;
            // 
            // _serialRate
            // 
            _serialRate.Dock = DockStyle.Fill;
            _serialRate.FormattingEnabled = true;
            _serialRate.Items.AddRange( new object[] { "1200", "2400", "4800", "9600", "14400", "19200", "38400", "57600", "115200", "230400" } );
            _serialRate.Location = new Point( 3, 30 );
            _serialRate.Name = "_serialRate";
            _serialRate.Size = new Size( 160, 21 );
            _serialRate.TabIndex = 1;
            _serialRate.Text = "38400";
            _serialRate.KeyPress += _serialRate_KeyPress;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Dock = DockStyle.Fill;
            label4.Location = new Point( 169, 27 );
            label4.Name = "label4";
            label4.Size = new Size( 88, 27 );
            label4.TabIndex = 6;
            label4.Text = "Serial Rate";
            label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Dock = DockStyle.Fill;
            label5.Location = new Point( 169, 0 );
            label5.Name = "label5";
            label5.Size = new Size( 88, 27 );
            label5.TabIndex = 7;
            label5.Text = "Serial (COM) Port";
            label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _serialCIV
            // 
            _serialCIV.Dock = DockStyle.Fill;
            _serialCIV.FormattingEnabled = true;
            _serialCIV.Location = new Point( 3, 57 );
            _serialCIV.Name = "_serialCIV";
            _serialCIV.Size = new Size( 160, 21 );
            _serialCIV.TabIndex = 11;
            _serialCIV.Text = "5E";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = DockStyle.Fill;
            label2.Enabled = false;
            label2.Location = new Point( 169, 54 );
            label2.Name = "label2";
            label2.Size = new Size( 88, 27 );
            label2.TabIndex = 12;
            label2.Text = "CI-V Address\r\n(Icom Only)";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _serialDTR
            // 
            _serialDTR.AutoSize = true;
            _serialDTR.Dock = DockStyle.Fill;
            _serialDTR.Location = new Point( 3, 84 );
            _serialDTR.Name = "_serialDTR";
            _serialDTR.Size = new Size( 160, 17 );
            _serialDTR.TabIndex = 10;
            _serialDTR.Text = "DTR";
            _serialDTR.UseVisualStyleBackColor = true;
            _serialDTR.CheckedChanged += _serialDTR_CheckedChanged;
            // 
            // groupBox4
            // 
            groupBox4.AutoSize = true;
            groupBox4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBox4.Controls.Add( radioButtonCATviaSWLog );
            groupBox4.Controls.Add( radioButtonCATviaHRD );
            groupBox4.Controls.Add( radioButtonCATviaSerial );
            groupBox4.Dock = DockStyle.Top;
            groupBox4.Location = new Point( 0, 0 );
            groupBox4.Name = "groupBox4";
            groupBox4.Padding = new Padding( 12, 3, 3, 8 );
            groupBox4.Size = new Size( 598, 41 );
            groupBox4.TabIndex = 17;
            groupBox4.TabStop = false;
            groupBox4.Text = "Radio Connection Method";
            // 
            // radioButtonCATviaSWLog
            // 
            radioButtonCATviaSWLog.AutoSize = true;
            radioButtonCATviaSWLog.Dock = DockStyle.Top;
            radioButtonCATviaSWLog.Location = new Point( 266, 16 );
            radioButtonCATviaSWLog.Name = "radioButtonCATviaSWLog";
            radioButtonCATviaSWLog.Size = new Size( 329, 17 );
            radioButtonCATviaSWLog.TabIndex = 12;
            radioButtonCATviaSWLog.Text = "via Shortwave Log";
            radioButtonCATviaSWLog.UseVisualStyleBackColor = true;
            radioButtonCATviaSWLog.CheckedChanged += radioButtonCATviaSWLog_CheckedChanged;
            // 
            // radioButtonCATviaHRD
            // 
            radioButtonCATviaHRD.AutoSize = true;
            radioButtonCATviaHRD.Dock = DockStyle.Left;
            radioButtonCATviaHRD.Location = new Point( 135, 16 );
            radioButtonCATviaHRD.Name = "radioButtonCATviaHRD";
            radioButtonCATviaHRD.Size = new Size( 131, 17 );
            radioButtonCATviaHRD.TabIndex = 0;
            radioButtonCATviaHRD.Text = "via Ham Radio Deluxe";
            radioButtonCATviaHRD.UseVisualStyleBackColor = true;
            radioButtonCATviaHRD.CheckedChanged += radioButtonCATviaHRD_CheckedChanged;
            // 
            // radioButtonCATviaSerial
            // 
            radioButtonCATviaSerial.AutoSize = true;
            radioButtonCATviaSerial.Dock = DockStyle.Left;
            radioButtonCATviaSerial.Location = new Point( 12, 16 );
            radioButtonCATviaSerial.Name = "radioButtonCATviaSerial";
            radioButtonCATviaSerial.Size = new Size( 123, 17 );
            radioButtonCATviaSerial.TabIndex = 11;
            radioButtonCATviaSerial.Text = "via Serial (COM) Port";
            radioButtonCATviaSerial.UseVisualStyleBackColor = true;
            radioButtonCATviaSerial.CheckedChanged += radioButtonCATviaSerial_CheckedChanged;
            // 
            // tabPageStaticRadio
            // 
            tabPageStaticRadio.Controls.Add( panelRemoteLink );
            tabPageStaticRadio.Location = new Point( 4, 22 );
            tabPageStaticRadio.Name = "tabPageStaticRadio";
            tabPageStaticRadio.Padding = new Padding( 5, 7, 5, 5 );
            tabPageStaticRadio.Size = new Size( 609, 296 );
            tabPageStaticRadio.TabIndex = 3;
            tabPageStaticRadio.Text = "Radio Node Details ";
            tabPageStaticRadio.UseVisualStyleBackColor = true;
            // 
            // panelRemoteLink
            // 
            panelRemoteLink.Controls.Add( richTextBox4 );
            panelRemoteLink.Controls.Add( panel6 );
            panelRemoteLink.Controls.Add( panel4 );
            panelRemoteLink.Controls.Add( panel3 );
            panelRemoteLink.Controls.Add( panel5 );
            panelRemoteLink.Controls.Add( panel7 );
            panelRemoteLink.Dock = DockStyle.Fill;
            panelRemoteLink.Location = new Point( 5, 7 );
            panelRemoteLink.Name = "panelRemoteLink";
            panelRemoteLink.Size = new Size( 599, 284 );
            panelRemoteLink.TabIndex = 0;
            // 
            // richTextBox4
            // 
            richTextBox4.Dock = DockStyle.Fill;
            richTextBox4.Location = new Point( 0, 126 );
            richTextBox4.Name = "richTextBox4";
            richTextBox4.ReadOnly = true;
            richTextBox4.ScrollBars = RichTextBoxScrollBars.Vertical;
            richTextBox4.Size = new Size( 599, 158 );
            richTextBox4.TabIndex = 22;
            richTextBox4.Text = resources.GetString( "richTextBox4.Text" );
            // 
            // panel6
            // 
            panel6.AutoSize = true;
            panel6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel6.Controls.Add( _tone );
            panel6.Controls.Add( label15 );
            panel6.Dock = DockStyle.Top;
            panel6.Location = new Point( 0, 101 );
            panel6.Name = "panel6";
            panel6.Padding = new Padding( 0, 0, 0, 5 );
            panel6.Size = new Size( 599, 25 );
            panel6.TabIndex = 21;
            // 
            // _tone
            // 
            _tone.Dock = DockStyle.Top;
            _tone.Location = new Point( 105, 0 );
            _tone.Name = "_tone";
            _tone.Size = new Size( 494, 20 );
            _tone.TabIndex = 0;
            _tone.Text = "110.9 Hz";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Dock = DockStyle.Left;
            label15.Location = new Point( 0, 0 );
            label15.Name = "label15";
            label15.Padding = new Padding( 0, 3, 0, 0 );
            label15.Size = new Size( 105, 16 );
            label15.TabIndex = 1;
            label15.Text = "Static PL Tone/DCS";
            // 
            // panel4
            // 
            panel4.AutoSize = true;
            panel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel4.Controls.Add( _mode );
            panel4.Controls.Add( label14 );
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point( 0, 76 );
            panel4.Name = "panel4";
            panel4.Padding = new Padding( 0, 0, 0, 5 );
            panel4.Size = new Size( 599, 25 );
            panel4.TabIndex = 20;
            // 
            // _mode
            // 
            _mode.Dock = DockStyle.Top;
            _mode.Location = new Point( 64, 0 );
            _mode.Name = "_mode";
            _mode.Size = new Size( 535, 20 );
            _mode.TabIndex = 0;
            _mode.Text = "FM";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Dock = DockStyle.Left;
            label14.Location = new Point( 0, 0 );
            label14.Name = "label14";
            label14.Padding = new Padding( 0, 3, 0, 0 );
            label14.Size = new Size( 64, 16 );
            label14.TabIndex = 1;
            label14.Text = "Static Mode";
            // 
            // panel3
            // 
            panel3.AutoSize = true;
            panel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel3.Controls.Add( _freqTX );
            panel3.Controls.Add( label13 );
            panel3.Dock = DockStyle.Top;
            panel3.Location = new Point( 0, 51 );
            panel3.Name = "panel3";
            panel3.Padding = new Padding( 0, 0, 0, 5 );
            panel3.Size = new Size( 599, 25 );
            panel3.TabIndex = 19;
            // 
            // _freqTX
            // 
            _freqTX.Dock = DockStyle.Top;
            _freqTX.Location = new Point( 75, 0 );
            _freqTX.Name = "_freqTX";
            _freqTX.Size = new Size( 524, 20 );
            _freqTX.TabIndex = 0;
            _freqTX.Text = "447.775";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Dock = DockStyle.Left;
            label13.Location = new Point( 0, 0 );
            label13.Name = "label13";
            label13.Padding = new Padding( 0, 3, 0, 0 );
            label13.Size = new Size( 75, 16 );
            label13.TabIndex = 1;
            label13.Text = "Static TX Freq";
            // 
            // panel5
            // 
            panel5.AutoSize = true;
            panel5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel5.Controls.Add( _freqRX );
            panel5.Controls.Add( label12 );
            panel5.Dock = DockStyle.Top;
            panel5.Location = new Point( 0, 26 );
            panel5.Name = "panel5";
            panel5.Padding = new Padding( 0, 0, 0, 5 );
            panel5.Size = new Size( 599, 25 );
            panel5.TabIndex = 18;
            // 
            // _freqRX
            // 
            _freqRX.Dock = DockStyle.Top;
            _freqRX.Location = new Point( 76, 0 );
            _freqRX.Name = "_freqRX";
            _freqRX.Size = new Size( 523, 20 );
            _freqRX.TabIndex = 0;
            _freqRX.Text = "442.775";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Dock = DockStyle.Left;
            label12.Location = new Point( 0, 0 );
            label12.Name = "label12";
            label12.Padding = new Padding( 0, 3, 0, 0 );
            label12.Size = new Size( 76, 16 );
            label12.TabIndex = 1;
            label12.Text = "Static RX Freq";
            // 
            // panel7
            // 
            panel7.AutoSize = true;
            panel7.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel7.Controls.Add( _type );
            panel7.Controls.Add( label1 );
            panel7.Controls.Add( label7 );
            panel7.Controls.Add( _freqPref );
            panel7.Dock = DockStyle.Top;
            panel7.Location = new Point( 0, 0 );
            panel7.Name = "panel7";
            panel7.Padding = new Padding( 0, 0, 0, 5 );
            panel7.Size = new Size( 599, 26 );
            panel7.TabIndex = 17;
            // 
            // _type
            // 
            _type.Dock = DockStyle.Top;
            _type.FormattingEnabled = true;
            _type.Items.AddRange( new object[] { "Enter model...", "DR-112", "IC-2720" } );
            _type.Location = new Point( 67, 0 );
            _type.Name = "_type";
            _type.Size = new Size( 425, 21 );
            _type.TabIndex = 4;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = DockStyle.Left;
            label1.Location = new Point( 0, 0 );
            label1.Name = "label1";
            label1.Padding = new Padding( 0, 3, 0, 0 );
            label1.Size = new Size( 67, 16 );
            label1.TabIndex = 3;
            label1.Text = "Radio Model";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Dock = DockStyle.Right;
            label7.Location = new Point( 492, 0 );
            label7.Name = "label7";
            label7.Padding = new Padding( 0, 3, 0, 0 );
            label7.Size = new Size( 50, 16 );
            label7.TabIndex = 6;
            label7.Text = "Freq Pref";
            // 
            // _freqPref
            // 
            _freqPref.Dock = DockStyle.Right;
            _freqPref.DropDownStyle = ComboBoxStyle.DropDownList;
            _freqPref.FormattingEnabled = true;
            _freqPref.Items.AddRange( new object[] { "Hertz", "kHz", "MHz" } );
            _freqPref.Location = new Point( 542, 0 );
            _freqPref.Name = "_freqPref";
            _freqPref.Size = new Size( 57, 21 );
            _freqPref.TabIndex = 5;
            // 
            // tabPagePTT
            // 
            tabPagePTT.Controls.Add( panelPTT );
            tabPagePTT.Location = new Point( 4, 22 );
            tabPagePTT.Name = "tabPagePTT";
            tabPagePTT.Padding = new Padding( 3 );
            tabPagePTT.Size = new Size( 609, 296 );
            tabPagePTT.TabIndex = 1;
            tabPagePTT.Text = "PTT & CW Keying ";
            tabPagePTT.UseVisualStyleBackColor = true;
            // 
            // panelPTT
            // 
            panelPTT.Controls.Add( richTextBox1 );
            panelPTT.Controls.Add( panel22 );
            panelPTT.Controls.Add( panel21 );
            panelPTT.Dock = DockStyle.Fill;
            panelPTT.Location = new Point( 3, 3 );
            panelPTT.Name = "panelPTT";
            panelPTT.Size = new Size( 603, 290 );
            panelPTT.TabIndex = 0;
            // 
            // richTextBox1
            // 
            richTextBox1.Dock = DockStyle.Fill;
            richTextBox1.Location = new Point( 0, 165 );
            richTextBox1.Name = "richTextBox1";
            richTextBox1.ReadOnly = true;
            richTextBox1.ScrollBars = RichTextBoxScrollBars.Vertical;
            richTextBox1.Size = new Size( 603, 125 );
            richTextBox1.TabIndex = 12;
            richTextBox1.Text = resources.GetString( "richTextBox1.Text" );
            // 
            // panel22
            // 
            panel22.AutoSize = true;
            panel22.Controls.Add( groupBox5 );
            panel22.Controls.Add( groupBox6 );
            panel22.Dock = DockStyle.Top;
            panel22.Location = new Point( 0, 85 );
            panel22.Name = "panel22";
            panel22.Size = new Size( 603, 80 );
            panel22.TabIndex = 15;
            // 
            // groupBox5
            // 
            groupBox5.AutoSize = true;
            groupBox5.Controls.Add( panel23 );
            groupBox5.Dock = DockStyle.Top;
            groupBox5.Location = new Point( 0, 0 );
            groupBox5.MinimumSize = new Size( 0, 80 );
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size( 208, 80 );
            groupBox5.TabIndex = 15;
            groupBox5.TabStop = false;
            groupBox5.Text = "External CW Keying";
            // 
            // panel23
            // 
            panel23.AutoSize = true;
            panel23.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel23.Controls.Add( radioButtonCWDisabled );
            panel23.Controls.Add( radioButtonCWEnabled );
            panel23.Controls.Add( label29 );
            panel23.Dock = DockStyle.Top;
            panel23.Location = new Point( 3, 16 );
            panel23.Margin = new Padding( 0 );
            panel23.Name = "panel23";
            panel23.Padding = new Padding( 0, 5, 0, 10 );
            panel23.Size = new Size( 202, 49 );
            panel23.TabIndex = 12;
            // 
            // radioButtonCWDisabled
            // 
            radioButtonCWDisabled.AutoSize = true;
            radioButtonCWDisabled.Checked = true;
            radioButtonCWDisabled.Dock = DockStyle.Top;
            radioButtonCWDisabled.Location = new Point( 63, 22 );
            radioButtonCWDisabled.Name = "radioButtonCWDisabled";
            radioButtonCWDisabled.Size = new Size( 139, 17 );
            radioButtonCWDisabled.TabIndex = 14;
            radioButtonCWDisabled.TabStop = true;
            radioButtonCWDisabled.Text = "Disabled";
            radioButtonCWDisabled.UseVisualStyleBackColor = true;
            // 
            // radioButtonCWEnabled
            // 
            radioButtonCWEnabled.AutoSize = true;
            radioButtonCWEnabled.Dock = DockStyle.Top;
            radioButtonCWEnabled.Location = new Point( 63, 5 );
            radioButtonCWEnabled.Name = "radioButtonCWEnabled";
            radioButtonCWEnabled.Size = new Size( 139, 17 );
            radioButtonCWEnabled.TabIndex = 13;
            radioButtonCWEnabled.Text = "Enabled";
            radioButtonCWEnabled.UseVisualStyleBackColor = true;
            radioButtonCWEnabled.CheckedChanged += radioButtonCWEnabled_CheckedChanged;
            // 
            // label29
            // 
            label29.Dock = DockStyle.Left;
            label29.Location = new Point( 0, 5 );
            label29.Margin = new Padding( 0 );
            label29.Name = "label29";
            label29.Padding = new Padding( 0, 3, 0, 0 );
            label29.Size = new Size( 63, 34 );
            label29.TabIndex = 3;
            label29.Text = "CW (KEY) ";
            label29.TextAlign = ContentAlignment.TopRight;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add( panel24 );
            groupBox6.Controls.Add( panel25 );
            groupBox6.Dock = DockStyle.Right;
            groupBox6.Location = new Point( 208, 0 );
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size( 395, 80 );
            groupBox6.TabIndex = 14;
            groupBox6.TabStop = false;
            groupBox6.Text = "External CW (COM) Port Configuration";
            // 
            // panel24
            // 
            panel24.AutoSize = true;
            panel24.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel24.Controls.Add( useDTRforCW );
            panel24.Controls.Add( useRTSforCW );
            panel24.Controls.Add( label30 );
            panel24.Controls.Add( panel28 );
            panel24.Dock = DockStyle.Top;
            panel24.Location = new Point( 131, 16 );
            panel24.Margin = new Padding( 0 );
            panel24.Name = "panel24";
            panel24.Padding = new Padding( 0, 5, 0, 10 );
            panel24.Size = new Size( 261, 49 );
            panel24.TabIndex = 12;
            // 
            // useDTRforCW
            // 
            useDTRforCW.AutoSize = true;
            useDTRforCW.Checked = true;
            useDTRforCW.CheckState = CheckState.Checked;
            useDTRforCW.Dock = DockStyle.Bottom;
            useDTRforCW.Location = new Point( 54, 5 );
            useDTRforCW.Name = "useDTRforCW";
            useDTRforCW.Size = new Size( 78, 17 );
            useDTRforCW.TabIndex = 12;
            useDTRforCW.Text = "Use DTR";
            useDTRforCW.UseVisualStyleBackColor = true;
            // 
            // useRTSforCW
            // 
            useRTSforCW.AutoSize = true;
            useRTSforCW.Dock = DockStyle.Bottom;
            useRTSforCW.Location = new Point( 54, 22 );
            useRTSforCW.Name = "useRTSforCW";
            useRTSforCW.Size = new Size( 78, 17 );
            useRTSforCW.TabIndex = 11;
            useRTSforCW.Text = "Use RTS";
            useRTSforCW.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            label30.Dock = DockStyle.Left;
            label30.Location = new Point( 0, 5 );
            label30.Margin = new Padding( 0 );
            label30.Name = "label30";
            label30.Size = new Size( 54, 34 );
            label30.TabIndex = 3;
            label30.Text = "On CW: ";
            label30.TextAlign = ContentAlignment.TopRight;
            // 
            // panel28
            // 
            panel28.Controls.Add( checkBoxCWCyclePin );
            panel28.Controls.Add( CWpinReversed );
            panel28.Dock = DockStyle.Right;
            panel28.Location = new Point( 132, 5 );
            panel28.Name = "panel28";
            panel28.Size = new Size( 129, 34 );
            panel28.TabIndex = 9;
            // 
            // checkBoxCWCyclePin
            // 
            checkBoxCWCyclePin.AutoSize = true;
            checkBoxCWCyclePin.Dock = DockStyle.Top;
            checkBoxCWCyclePin.Location = new Point( 0, 17 );
            checkBoxCWCyclePin.Name = "checkBoxCWCyclePin";
            checkBoxCWCyclePin.Padding = new Padding( 5, 0, 0, 0 );
            checkBoxCWCyclePin.Size = new Size( 129, 17 );
            checkBoxCWCyclePin.TabIndex = 17;
            checkBoxCWCyclePin.Text = "Cycle Pin On Start";
            checkBoxCWCyclePin.UseVisualStyleBackColor = true;
            // 
            // CWpinReversed
            // 
            CWpinReversed.AutoSize = true;
            CWpinReversed.Dock = DockStyle.Top;
            CWpinReversed.Location = new Point( 0, 0 );
            CWpinReversed.Name = "CWpinReversed";
            CWpinReversed.Padding = new Padding( 5, 0, 0, 0 );
            CWpinReversed.Size = new Size( 129, 17 );
            CWpinReversed.TabIndex = 15;
            CWpinReversed.Text = "Reverse Polarity";
            CWpinReversed.UseVisualStyleBackColor = true;
            // 
            // panel25
            // 
            panel25.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel25.Controls.Add( comboBoxCWcomPort );
            panel25.Controls.Add( label31 );
            panel25.Dock = DockStyle.Left;
            panel25.Location = new Point( 3, 16 );
            panel25.Name = "panel25";
            panel25.Size = new Size( 128, 61 );
            panel25.TabIndex = 13;
            // 
            // comboBoxCWcomPort
            // 
            comboBoxCWcomPort.Dock = DockStyle.Top;
            comboBoxCWcomPort.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCWcomPort.FormattingEnabled = true;
            comboBoxCWcomPort.Location = new Point( 59, 0 );
            comboBoxCWcomPort.Name = "comboBoxCWcomPort";
            comboBoxCWcomPort.Size = new Size( 69, 21 );
            comboBoxCWcomPort.TabIndex = 1;
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Dock = DockStyle.Left;
            label31.Location = new Point( 0, 0 );
            label31.Name = "label31";
            label31.Padding = new Padding( 0, 3, 0, 0 );
            label31.Size = new Size( 59, 16 );
            label31.TabIndex = 8;
            label31.Text = "(COM) Port";
            label31.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel21
            // 
            panel21.AutoSize = true;
            panel21.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel21.Controls.Add( groupBox1 );
            panel21.Controls.Add( _staticGroup );
            panel21.Dock = DockStyle.Top;
            panel21.Location = new Point( 0, 0 );
            panel21.Name = "panel21";
            panel21.Size = new Size( 603, 85 );
            panel21.TabIndex = 14;
            // 
            // groupBox1
            // 
            groupBox1.AutoSize = true;
            groupBox1.Controls.Add( panel11 );
            groupBox1.Dock = DockStyle.Top;
            groupBox1.Location = new Point( 0, 0 );
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size( 208, 85 );
            groupBox1.TabIndex = 13;
            groupBox1.TabStop = false;
            groupBox1.Text = "PTT Configuration";
            // 
            // panel11
            // 
            panel11.AutoSize = true;
            panel11.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel11.Controls.Add( radioButtonPTTviaVOX );
            panel11.Controls.Add( radioButtonPTTviaSerial );
            panel11.Controls.Add( radioButtonPTTviaCAT );
            panel11.Controls.Add( label18 );
            panel11.Dock = DockStyle.Top;
            panel11.Location = new Point( 3, 16 );
            panel11.Margin = new Padding( 0 );
            panel11.Name = "panel11";
            panel11.Padding = new Padding( 0, 5, 0, 10 );
            panel11.Size = new Size( 202, 66 );
            panel11.TabIndex = 12;
            // 
            // radioButtonPTTviaVOX
            // 
            radioButtonPTTviaVOX.AutoSize = true;
            radioButtonPTTviaVOX.Dock = DockStyle.Top;
            radioButtonPTTviaVOX.Location = new Point( 51, 39 );
            radioButtonPTTviaVOX.Name = "radioButtonPTTviaVOX";
            radioButtonPTTviaVOX.Size = new Size( 151, 17 );
            radioButtonPTTviaVOX.TabIndex = 14;
            radioButtonPTTviaVOX.Text = "via VOX";
            radioButtonPTTviaVOX.UseVisualStyleBackColor = true;
            radioButtonPTTviaVOX.CheckedChanged += radioButtonPTTviaVOX_CheckedChanged;
            // 
            // radioButtonPTTviaSerial
            // 
            radioButtonPTTviaSerial.AutoSize = true;
            radioButtonPTTviaSerial.Dock = DockStyle.Top;
            radioButtonPTTviaSerial.Location = new Point( 51, 22 );
            radioButtonPTTviaSerial.Name = "radioButtonPTTviaSerial";
            radioButtonPTTviaSerial.Size = new Size( 151, 17 );
            radioButtonPTTviaSerial.TabIndex = 13;
            radioButtonPTTviaSerial.Text = "via COM";
            radioButtonPTTviaSerial.UseVisualStyleBackColor = true;
            radioButtonPTTviaSerial.CheckedChanged += radioButtonPTTviaSerial_CheckedChanged;
            // 
            // radioButtonPTTviaCAT
            // 
            radioButtonPTTviaCAT.AutoSize = true;
            radioButtonPTTviaCAT.Checked = true;
            radioButtonPTTviaCAT.Dock = DockStyle.Top;
            radioButtonPTTviaCAT.Location = new Point( 51, 5 );
            radioButtonPTTviaCAT.Name = "radioButtonPTTviaCAT";
            radioButtonPTTviaCAT.Size = new Size( 151, 17 );
            radioButtonPTTviaCAT.TabIndex = 12;
            radioButtonPTTviaCAT.TabStop = true;
            radioButtonPTTviaCAT.Text = "via CAT";
            radioButtonPTTviaCAT.UseVisualStyleBackColor = true;
            radioButtonPTTviaCAT.CheckedChanged += radioButtonPTTviaCAT_CheckedChanged;
            // 
            // label18
            // 
            label18.Dock = DockStyle.Left;
            label18.Location = new Point( 0, 5 );
            label18.Margin = new Padding( 0 );
            label18.Name = "label18";
            label18.Padding = new Padding( 0, 3, 0, 0 );
            label18.Size = new Size( 51, 51 );
            label18.TabIndex = 3;
            label18.Text = "PTT (TX) ";
            label18.TextAlign = ContentAlignment.TopRight;
            // 
            // _staticGroup
            // 
            _staticGroup.Controls.Add( panel8 );
            _staticGroup.Controls.Add( panel9 );
            _staticGroup.Dock = DockStyle.Right;
            _staticGroup.Location = new Point( 208, 0 );
            _staticGroup.Name = "_staticGroup";
            _staticGroup.Size = new Size( 395, 85 );
            _staticGroup.TabIndex = 11;
            _staticGroup.TabStop = false;
            _staticGroup.Text = "External PTT (COM) Port Configuration";
            // 
            // panel8
            // 
            panel8.AutoSize = true;
            panel8.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel8.Controls.Add( useDTRforPTT );
            panel8.Controls.Add( useRTSforPTT );
            panel8.Controls.Add( label16 );
            panel8.Controls.Add( panel27 );
            panel8.Dock = DockStyle.Top;
            panel8.Location = new Point( 131, 16 );
            panel8.Margin = new Padding( 0 );
            panel8.Name = "panel8";
            panel8.Padding = new Padding( 0, 5, 0, 10 );
            panel8.Size = new Size( 261, 49 );
            panel8.TabIndex = 12;
            // 
            // useDTRforPTT
            // 
            useDTRforPTT.AutoSize = true;
            useDTRforPTT.Dock = DockStyle.Bottom;
            useDTRforPTT.Location = new Point( 54, 5 );
            useDTRforPTT.Name = "useDTRforPTT";
            useDTRforPTT.Size = new Size( 78, 17 );
            useDTRforPTT.TabIndex = 12;
            useDTRforPTT.Text = "Use DTR";
            useDTRforPTT.UseVisualStyleBackColor = true;
            // 
            // useRTSforPTT
            // 
            useRTSforPTT.AutoSize = true;
            useRTSforPTT.Checked = true;
            useRTSforPTT.CheckState = CheckState.Checked;
            useRTSforPTT.Dock = DockStyle.Bottom;
            useRTSforPTT.Location = new Point( 54, 22 );
            useRTSforPTT.Name = "useRTSforPTT";
            useRTSforPTT.Size = new Size( 78, 17 );
            useRTSforPTT.TabIndex = 11;
            useRTSforPTT.Text = "Use RTS";
            useRTSforPTT.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            label16.Dock = DockStyle.Left;
            label16.Location = new Point( 0, 5 );
            label16.Margin = new Padding( 0 );
            label16.Name = "label16";
            label16.Size = new Size( 54, 34 );
            label16.TabIndex = 3;
            label16.Text = "On TX: ";
            label16.TextAlign = ContentAlignment.TopRight;
            // 
            // panel27
            // 
            panel27.Controls.Add( checkBoxPTTCyclePin );
            panel27.Controls.Add( PTTpinReversed );
            panel27.Dock = DockStyle.Right;
            panel27.Location = new Point( 132, 5 );
            panel27.Name = "panel27";
            panel27.Size = new Size( 129, 34 );
            panel27.TabIndex = 15;
            // 
            // checkBoxPTTCyclePin
            // 
            checkBoxPTTCyclePin.AutoSize = true;
            checkBoxPTTCyclePin.Dock = DockStyle.Top;
            checkBoxPTTCyclePin.Location = new Point( 0, 17 );
            checkBoxPTTCyclePin.Name = "checkBoxPTTCyclePin";
            checkBoxPTTCyclePin.Padding = new Padding( 5, 0, 0, 0 );
            checkBoxPTTCyclePin.Size = new Size( 129, 17 );
            checkBoxPTTCyclePin.TabIndex = 16;
            checkBoxPTTCyclePin.Text = "Cycle Pin On Start";
            checkBoxPTTCyclePin.UseVisualStyleBackColor = true;
            // 
            // PTTpinReversed
            // 
            PTTpinReversed.AutoSize = true;
            PTTpinReversed.Dock = DockStyle.Top;
            PTTpinReversed.Location = new Point( 0, 0 );
            PTTpinReversed.Name = "PTTpinReversed";
            PTTpinReversed.Padding = new Padding( 5, 0, 0, 0 );
            PTTpinReversed.Size = new Size( 129, 17 );
            PTTpinReversed.TabIndex = 15;
            PTTpinReversed.Text = "Reverse Polarity";
            PTTpinReversed.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            panel9.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel9.Controls.Add( comboBoxPTTcomPort );
            panel9.Controls.Add( label17 );
            panel9.Dock = DockStyle.Left;
            panel9.Location = new Point( 3, 16 );
            panel9.Name = "panel9";
            panel9.Size = new Size( 128, 66 );
            panel9.TabIndex = 13;
            // 
            // comboBoxPTTcomPort
            // 
            comboBoxPTTcomPort.Dock = DockStyle.Top;
            comboBoxPTTcomPort.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxPTTcomPort.FormattingEnabled = true;
            comboBoxPTTcomPort.Location = new Point( 59, 0 );
            comboBoxPTTcomPort.Name = "comboBoxPTTcomPort";
            comboBoxPTTcomPort.Size = new Size( 69, 21 );
            comboBoxPTTcomPort.TabIndex = 1;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Dock = DockStyle.Left;
            label17.Location = new Point( 0, 0 );
            label17.Name = "label17";
            label17.Padding = new Padding( 0, 3, 0, 0 );
            label17.Size = new Size( 59, 16 );
            label17.TabIndex = 8;
            label17.Text = "(COM) Port";
            label17.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tabPageOther
            // 
            tabPageOther.Controls.Add( groupBox3 );
            tabPageOther.Controls.Add( groupBox2 );
            tabPageOther.Controls.Add( groupBox8 );
            tabPageOther.Location = new Point( 4, 22 );
            tabPageOther.Name = "tabPageOther";
            tabPageOther.Padding = new Padding( 3 );
            tabPageOther.Size = new Size( 609, 296 );
            tabPageOther.TabIndex = 5;
            tabPageOther.Text = "Other Devices ";
            tabPageOther.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add( panel29 );
            groupBox3.Controls.Add( panel16 );
            groupBox3.Controls.Add( panel2 );
            groupBox3.Controls.Add( panel12 );
            groupBox3.Controls.Add( panel15 );
            groupBox3.Controls.Add( panel13 );
            groupBox3.Dock = DockStyle.Left;
            groupBox3.Location = new Point( 403, 3 );
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size( 200, 290 );
            groupBox3.TabIndex = 25;
            groupBox3.TabStop = false;
            groupBox3.Text = "Rotator Support";
            // 
            // panel29
            // 
            panel29.AutoSize = true;
            panel29.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel29.Controls.Add( label33 );
            panel29.Controls.Add( _setBearingDelay );
            panel29.Controls.Add( label32 );
            panel29.Dock = DockStyle.Top;
            panel29.Location = new Point( 3, 197 );
            panel29.Name = "panel29";
            panel29.Padding = new Padding( 5 );
            panel29.Size = new Size( 194, 61 );
            panel29.TabIndex = 31;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Dock = DockStyle.Top;
            label33.Location = new Point( 5, 25 );
            label33.Name = "label33";
            label33.Padding = new Padding( 0, 5, 0, 0 );
            label33.Size = new Size( 147, 31 );
            label33.TabIndex = 24;
            label33.Text = "Delay before allowing another\r\n set bearing command.";
            label33.TextAlign = ContentAlignment.BottomCenter;
            // 
            // _setBearingDelay
            // 
            _setBearingDelay.Dock = DockStyle.Top;
            _setBearingDelay.Location = new Point( 5, 5 );
            _setBearingDelay.Maximum = 60;
            _setBearingDelay.Name = "_setBearingDelay";
            _setBearingDelay.Size = new Size( 36, 20 );
            _setBearingDelay.TabIndex = 25;
            _setBearingDelay.Value = 10;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Dock = DockStyle.Right;
            label32.Location = new Point( 41, 5 );
            label32.Name = "label32";
            label32.Padding = new Padding( 5, 3, 0, 0 );
            label32.Size = new Size( 148, 16 );
            label32.TabIndex = 22;
            label32.Text = "Set Bearing Delay (Seconds)";
            // 
            // panel16
            // 
            panel16.AutoSize = true;
            panel16.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel16.Controls.Add( _rotatorOffset );
            panel16.Controls.Add( label25 );
            panel16.Controls.Add( label26 );
            panel16.Dock = DockStyle.Top;
            panel16.Location = new Point( 3, 136 );
            panel16.Name = "panel16";
            panel16.Padding = new Padding( 5 );
            panel16.Size = new Size( 194, 61 );
            panel16.TabIndex = 30;
            // 
            // _rotatorOffset
            // 
            _rotatorOffset.Dock = DockStyle.Top;
            _rotatorOffset.Location = new Point( 5, 5 );
            _rotatorOffset.Name = "_rotatorOffset";
            _rotatorOffset.Size = new Size( 144, 20 );
            _rotatorOffset.TabIndex = 23;
            _rotatorOffset.KeyPress += _rotatorOffset_KeyPress;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Dock = DockStyle.Right;
            label25.Location = new Point( 149, 5 );
            label25.Name = "label25";
            label25.Padding = new Padding( 5, 3, 0, 0 );
            label25.Size = new Size( 40, 16 );
            label25.TabIndex = 22;
            label25.Text = "Offset";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Dock = DockStyle.Bottom;
            label26.Location = new Point( 5, 25 );
            label26.Name = "label26";
            label26.Padding = new Padding( 0, 5, 0, 0 );
            label26.Size = new Size( 179, 31 );
            label26.TabIndex = 24;
            label26.Text = "Offset must be in range (-179 to 180)\r\n(Leave blank for default)";
            label26.TextAlign = ContentAlignment.BottomCenter;
            // 
            // panel2
            // 
            panel2.AutoSize = true;
            panel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel2.Controls.Add( _rotatorPort );
            panel2.Controls.Add( label6 );
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point( 3, 105 );
            panel2.Name = "panel2";
            panel2.Padding = new Padding( 5 );
            panel2.Size = new Size( 194, 31 );
            panel2.TabIndex = 26;
            // 
            // _rotatorPort
            // 
            _rotatorPort.Dock = DockStyle.Top;
            _rotatorPort.DropDownStyle = ComboBoxStyle.DropDownList;
            _rotatorPort.FormattingEnabled = true;
            _rotatorPort.Location = new Point( 5, 5 );
            _rotatorPort.Name = "_rotatorPort";
            _rotatorPort.Size = new Size( 96, 21 );
            _rotatorPort.TabIndex = 9;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Dock = DockStyle.Right;
            label6.Location = new Point( 101, 5 );
            label6.Name = "label6";
            label6.Padding = new Padding( 0, 3, 0, 0 );
            label6.Size = new Size( 88, 16 );
            label6.TabIndex = 8;
            label6.Text = "Serial (COM) Port";
            label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel12
            // 
            panel12.AutoSize = true;
            panel12.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel12.Controls.Add( _rotatorBaud );
            panel12.Controls.Add( label3 );
            panel12.Dock = DockStyle.Top;
            panel12.Location = new Point( 3, 74 );
            panel12.Name = "panel12";
            panel12.Padding = new Padding( 5 );
            panel12.Size = new Size( 194, 31 );
            panel12.TabIndex = 25;
            // 
            // _rotatorBaud
            // 
            _rotatorBaud.Dock = DockStyle.Top;
            _rotatorBaud.FormattingEnabled = true;
            _rotatorBaud.Items.AddRange( new object[] { "1200", "2400", "4800", "9600", "14400", "19200", "38400", "57600", "115200", "230400" } );
            _rotatorBaud.Location = new Point( 5, 5 );
            _rotatorBaud.Name = "_rotatorBaud";
            _rotatorBaud.Size = new Size( 125, 21 );
            _rotatorBaud.TabIndex = 2;
            _rotatorBaud.Text = "4800";
            _rotatorBaud.KeyPress += _rotatorBaud_KeyPress;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Dock = DockStyle.Right;
            label3.Location = new Point( 130, 5 );
            label3.Name = "label3";
            label3.Padding = new Padding( 0, 3, 0, 0 );
            label3.Size = new Size( 59, 16 );
            label3.TabIndex = 7;
            label3.Text = "Serial Rate";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel15
            // 
            panel15.AutoSize = true;
            panel15.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel15.Controls.Add( _rotatorDriver );
            panel15.Controls.Add( label19 );
            panel15.Dock = DockStyle.Top;
            panel15.Location = new Point( 3, 43 );
            panel15.Name = "panel15";
            panel15.Padding = new Padding( 5 );
            panel15.Size = new Size( 194, 31 );
            panel15.TabIndex = 28;
            // 
            // _rotatorDriver
            // 
            _rotatorDriver.Dock = DockStyle.Top;
            _rotatorDriver.DropDownStyle = ComboBoxStyle.DropDownList;
            _rotatorDriver.FormattingEnabled = true;
            _rotatorDriver.Items.AddRange( new object[] { "DCU1", "RC2800", "YAESU" } );
            _rotatorDriver.Location = new Point( 5, 5 );
            _rotatorDriver.Name = "_rotatorDriver";
            _rotatorDriver.Size = new Size( 111, 21 );
            _rotatorDriver.Sorted = true;
            _rotatorDriver.TabIndex = 21;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Dock = DockStyle.Right;
            label19.Location = new Point( 116, 5 );
            label19.Name = "label19";
            label19.Padding = new Padding( 5, 3, 0, 0 );
            label19.Size = new Size( 73, 16 );
            label19.TabIndex = 22;
            label19.Text = "Select Driver";
            // 
            // panel13
            // 
            panel13.AutoSize = true;
            panel13.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel13.Controls.Add( _rotatorEnabled );
            panel13.Dock = DockStyle.Top;
            panel13.Location = new Point( 3, 16 );
            panel13.Name = "panel13";
            panel13.Padding = new Padding( 5 );
            panel13.Size = new Size( 194, 27 );
            panel13.TabIndex = 27;
            // 
            // _rotatorEnabled
            // 
            _rotatorEnabled.AutoSize = true;
            _rotatorEnabled.Dock = DockStyle.Top;
            _rotatorEnabled.Location = new Point( 5, 5 );
            _rotatorEnabled.Name = "_rotatorEnabled";
            _rotatorEnabled.Size = new Size( 184, 17 );
            _rotatorEnabled.TabIndex = 18;
            _rotatorEnabled.Text = "Rotator Enabled";
            _rotatorEnabled.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add( _switchAutoTrack );
            groupBox2.Controls.Add( panel14 );
            groupBox2.Controls.Add( panel17 );
            groupBox2.Controls.Add( panel18 );
            groupBox2.Controls.Add( panel19 );
            groupBox2.Controls.Add( panel20 );
            groupBox2.Dock = DockStyle.Left;
            groupBox2.Location = new Point( 203, 3 );
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size( 200, 290 );
            groupBox2.TabIndex = 24;
            groupBox2.TabStop = false;
            groupBox2.Text = "Switch Support (Relay Boards)";
            // 
            // _switchAutoTrack
            // 
            _switchAutoTrack.AutoSize = true;
            _switchAutoTrack.Location = new Point( 3, 216 );
            _switchAutoTrack.Name = "_switchAutoTrack";
            _switchAutoTrack.Size = new Size( 163, 17 );
            _switchAutoTrack.TabIndex = 30;
            _switchAutoTrack.Text = "Auto Track Radio Frequency";
            _switchAutoTrack.UseVisualStyleBackColor = true;
            // 
            // panel14
            // 
            panel14.AutoSize = true;
            panel14.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel14.Controls.Add( _switchNames );
            panel14.Controls.Add( label23 );
            panel14.Controls.Add( label24 );
            panel14.Controls.Add( label27 );
            panel14.Controls.Add( label28 );
            panel14.Dock = DockStyle.Top;
            panel14.Location = new Point( 3, 136 );
            panel14.Name = "panel14";
            panel14.Padding = new Padding( 5 );
            panel14.Size = new Size( 194, 74 );
            panel14.TabIndex = 29;
            // 
            // _switchNames
            // 
            _switchNames.Dock = DockStyle.Top;
            _switchNames.Location = new Point( 5, 5 );
            _switchNames.Name = "_switchNames";
            _switchNames.Size = new Size( 101, 20 );
            _switchNames.TabIndex = 23;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Dock = DockStyle.Right;
            label23.Location = new Point( 106, 5 );
            label23.Name = "label23";
            label23.Padding = new Padding( 5, 3, 0, 0 );
            label23.Size = new Size( 83, 16 );
            label23.TabIndex = 22;
            label23.Text = "Custom Names";
            // 
            // label24
            // 
            label24.Dock = DockStyle.Bottom;
            label24.Location = new Point( 5, 25 );
            label24.Name = "label24";
            label24.Padding = new Padding( 0, 5, 0, 0 );
            label24.Size = new Size( 184, 18 );
            label24.TabIndex = 24;
            label24.Text = " * Comma Separated List * ";
            label24.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            label27.Dock = DockStyle.Bottom;
            label27.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0 );
            label27.Location = new Point( 5, 43 );
            label27.Name = "label27";
            label27.Size = new Size( 184, 13 );
            label27.TabIndex = 25;
            label27.Text = "Ex: ANT1,ANT2,ANT3,AMP\r\n";
            label27.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            label28.Dock = DockStyle.Bottom;
            label28.Location = new Point( 5, 56 );
            label28.Name = "label28";
            label28.Size = new Size( 184, 13 );
            label28.TabIndex = 26;
            label28.Text = "(Leave blank to use default names)";
            label28.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel17
            // 
            panel17.AutoSize = true;
            panel17.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel17.Controls.Add( _switchPort );
            panel17.Controls.Add( label20 );
            panel17.Dock = DockStyle.Top;
            panel17.Location = new Point( 3, 105 );
            panel17.Name = "panel17";
            panel17.Padding = new Padding( 5 );
            panel17.Size = new Size( 194, 31 );
            panel17.TabIndex = 26;
            // 
            // _switchPort
            // 
            _switchPort.Dock = DockStyle.Top;
            _switchPort.DropDownStyle = ComboBoxStyle.DropDownList;
            _switchPort.FormattingEnabled = true;
            _switchPort.Location = new Point( 5, 5 );
            _switchPort.Name = "_switchPort";
            _switchPort.Size = new Size( 96, 21 );
            _switchPort.TabIndex = 9;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Dock = DockStyle.Right;
            label20.Location = new Point( 101, 5 );
            label20.Name = "label20";
            label20.Padding = new Padding( 0, 3, 0, 0 );
            label20.Size = new Size( 88, 16 );
            label20.TabIndex = 8;
            label20.Text = "Serial (COM) Port";
            label20.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel18
            // 
            panel18.AutoSize = true;
            panel18.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel18.Controls.Add( _switchBaud );
            panel18.Controls.Add( label21 );
            panel18.Dock = DockStyle.Top;
            panel18.Location = new Point( 3, 74 );
            panel18.Name = "panel18";
            panel18.Padding = new Padding( 5 );
            panel18.Size = new Size( 194, 31 );
            panel18.TabIndex = 25;
            // 
            // _switchBaud
            // 
            _switchBaud.Dock = DockStyle.Top;
            _switchBaud.FormattingEnabled = true;
            _switchBaud.Items.AddRange( new object[] { "1200", "2400", "4800", "9600", "14400", "19200", "38400", "57600", "115200", "230400" } );
            _switchBaud.Location = new Point( 5, 5 );
            _switchBaud.Name = "_switchBaud";
            _switchBaud.Size = new Size( 125, 21 );
            _switchBaud.TabIndex = 2;
            _switchBaud.Text = "9600";
            _switchBaud.KeyPress += _switchBaud_KeyPress;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Dock = DockStyle.Right;
            label21.Location = new Point( 130, 5 );
            label21.Name = "label21";
            label21.Padding = new Padding( 0, 3, 0, 0 );
            label21.Size = new Size( 59, 16 );
            label21.TabIndex = 7;
            label21.Text = "Serial Rate";
            label21.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel19
            // 
            panel19.AutoSize = true;
            panel19.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel19.Controls.Add( _switchDriver );
            panel19.Controls.Add( label22 );
            panel19.Dock = DockStyle.Top;
            panel19.Location = new Point( 3, 43 );
            panel19.Name = "panel19";
            panel19.Padding = new Padding( 5 );
            panel19.Size = new Size( 194, 31 );
            panel19.TabIndex = 28;
            // 
            // _switchDriver
            // 
            _switchDriver.Dock = DockStyle.Top;
            _switchDriver.DropDownStyle = ComboBoxStyle.DropDownList;
            _switchDriver.FormattingEnabled = true;
            _switchDriver.Items.AddRange( new object[] { "ADR2200", "KMTRONIC" } );
            _switchDriver.Location = new Point( 5, 5 );
            _switchDriver.Name = "_switchDriver";
            _switchDriver.Size = new Size( 111, 21 );
            _switchDriver.Sorted = true;
            _switchDriver.TabIndex = 21;
            _switchDriver.SelectedIndexChanged += _switchDriver_SelectedIndexChanged;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Dock = DockStyle.Right;
            label22.Location = new Point( 116, 5 );
            label22.Name = "label22";
            label22.Padding = new Padding( 5, 3, 0, 0 );
            label22.Size = new Size( 73, 16 );
            label22.TabIndex = 22;
            label22.Text = "Select Driver";
            // 
            // panel20
            // 
            panel20.AutoSize = true;
            panel20.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel20.Controls.Add( _switchEnabled );
            panel20.Dock = DockStyle.Top;
            panel20.Location = new Point( 3, 16 );
            panel20.Name = "panel20";
            panel20.Padding = new Padding( 5 );
            panel20.Size = new Size( 194, 27 );
            panel20.TabIndex = 27;
            // 
            // _switchEnabled
            // 
            _switchEnabled.AutoSize = true;
            _switchEnabled.Dock = DockStyle.Top;
            _switchEnabled.Location = new Point( 5, 5 );
            _switchEnabled.Name = "_switchEnabled";
            _switchEnabled.Size = new Size( 184, 17 );
            _switchEnabled.TabIndex = 18;
            _switchEnabled.Text = "Switch Enabled";
            _switchEnabled.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add( _ampAutoPwr );
            groupBox8.Controls.Add( _ampAutoTrack );
            groupBox8.Controls.Add( panel30 );
            groupBox8.Controls.Add( panel31 );
            groupBox8.Controls.Add( panel32 );
            groupBox8.Controls.Add( panel33 );
            groupBox8.Dock = DockStyle.Left;
            groupBox8.Location = new Point( 3, 3 );
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new Size( 200, 290 );
            groupBox8.TabIndex = 26;
            groupBox8.TabStop = false;
            groupBox8.Text = "Amp Support";
            // 
            // _ampAutoTrack
            // 
            _ampAutoTrack.AutoSize = true;
            _ampAutoTrack.Dock = DockStyle.Top;
            _ampAutoTrack.Location = new Point( 3, 136 );
            _ampAutoTrack.Name = "_ampAutoTrack";
            _ampAutoTrack.Padding = new Padding( 5, 5, 0, 0 );
            _ampAutoTrack.Size = new Size( 194, 22 );
            _ampAutoTrack.TabIndex = 29;
            _ampAutoTrack.Text = "Auto-Track Radio Frequency";
            _ampAutoTrack.UseVisualStyleBackColor = true;
            // 
            // panel30
            // 
            panel30.AutoSize = true;
            panel30.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel30.Controls.Add( _ampPort );
            panel30.Controls.Add( label34 );
            panel30.Dock = DockStyle.Top;
            panel30.Location = new Point( 3, 105 );
            panel30.Name = "panel30";
            panel30.Padding = new Padding( 5 );
            panel30.Size = new Size( 194, 31 );
            panel30.TabIndex = 26;
            // 
            // _ampPort
            // 
            _ampPort.Dock = DockStyle.Top;
            _ampPort.DropDownStyle = ComboBoxStyle.DropDownList;
            _ampPort.FormattingEnabled = true;
            _ampPort.Location = new Point( 5, 5 );
            _ampPort.Name = "_ampPort";
            _ampPort.Size = new Size( 96, 21 );
            _ampPort.TabIndex = 9;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Dock = DockStyle.Right;
            label34.Location = new Point( 101, 5 );
            label34.Name = "label34";
            label34.Padding = new Padding( 0, 3, 0, 0 );
            label34.Size = new Size( 88, 16 );
            label34.TabIndex = 8;
            label34.Text = "Serial (COM) Port";
            label34.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel31
            // 
            panel31.AutoSize = true;
            panel31.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel31.Controls.Add( _ampBaud );
            panel31.Controls.Add( label35 );
            panel31.Dock = DockStyle.Top;
            panel31.Location = new Point( 3, 74 );
            panel31.Name = "panel31";
            panel31.Padding = new Padding( 5 );
            panel31.Size = new Size( 194, 31 );
            panel31.TabIndex = 25;
            // 
            // _ampBaud
            // 
            _ampBaud.Dock = DockStyle.Top;
            _ampBaud.FormattingEnabled = true;
            _ampBaud.Items.AddRange( new object[] { "1200", "2400", "4800", "9600", "14400", "19200", "38400", "57600", "115200", "230400" } );
            _ampBaud.Location = new Point( 5, 5 );
            _ampBaud.Name = "_ampBaud";
            _ampBaud.Size = new Size( 125, 21 );
            _ampBaud.TabIndex = 2;
            _ampBaud.Text = "38400";
            _ampBaud.KeyPress += _ampBaud_KeyPress;
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Dock = DockStyle.Right;
            label35.Location = new Point( 130, 5 );
            label35.Name = "label35";
            label35.Padding = new Padding( 0, 3, 0, 0 );
            label35.Size = new Size( 59, 16 );
            label35.TabIndex = 7;
            label35.Text = "Serial Rate";
            label35.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel32
            // 
            panel32.AutoSize = true;
            panel32.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel32.Controls.Add( _ampDriver );
            panel32.Controls.Add( label36 );
            panel32.Dock = DockStyle.Top;
            panel32.Location = new Point( 3, 43 );
            panel32.Name = "panel32";
            panel32.Padding = new Padding( 5 );
            panel32.Size = new Size( 194, 31 );
            panel32.TabIndex = 28;
            // 
            // _ampDriver
            // 
            _ampDriver.Dock = DockStyle.Top;
            _ampDriver.DropDownStyle = ComboBoxStyle.DropDownList;
            _ampDriver.FormattingEnabled = true;
            _ampDriver.Items.AddRange( new object[] { "Alpha87", "KPA500" } );
            _ampDriver.Location = new Point( 5, 5 );
            _ampDriver.Name = "_ampDriver";
            _ampDriver.Size = new Size( 111, 21 );
            _ampDriver.Sorted = true;
            _ampDriver.TabIndex = 21;
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Dock = DockStyle.Right;
            label36.Location = new Point( 116, 5 );
            label36.Name = "label36";
            label36.Padding = new Padding( 5, 3, 0, 0 );
            label36.Size = new Size( 73, 16 );
            label36.TabIndex = 22;
            label36.Text = "Select Driver";
            // 
            // panel33
            // 
            panel33.AutoSize = true;
            panel33.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel33.Controls.Add( _ampEnabled );
            panel33.Dock = DockStyle.Top;
            panel33.Location = new Point( 3, 16 );
            panel33.Name = "panel33";
            panel33.Padding = new Padding( 5 );
            panel33.Size = new Size( 194, 27 );
            panel33.TabIndex = 27;
            // 
            // _ampEnabled
            // 
            _ampEnabled.AutoSize = true;
            _ampEnabled.Dock = DockStyle.Top;
            _ampEnabled.Location = new Point( 5, 5 );
            _ampEnabled.Name = "_ampEnabled";
            _ampEnabled.Size = new Size( 184, 17 );
            _ampEnabled.TabIndex = 18;
            _ampEnabled.Text = "Amplifier Enabled";
            _ampEnabled.UseVisualStyleBackColor = true;
            // 
            // _ampAutoPwr
            // 
            _ampAutoPwr.AutoSize = true;
            _ampAutoPwr.Dock = DockStyle.Top;
            _ampAutoPwr.Location = new Point( 3, 158 );
            _ampAutoPwr.Name = "_ampAutoPwr";
            _ampAutoPwr.Padding = new Padding( 5, 5, 0, 0 );
            _ampAutoPwr.Size = new Size( 194, 22 );
            _ampAutoPwr.TabIndex = 30;
            _ampAutoPwr.Text = "Auto-Track Radio Power";
            _ampAutoPwr.UseVisualStyleBackColor = true;
            // 
            // RadioConnectionWizard
            // 
            this.AcceptButton = _saveButton;
            this.AutoScaleDimensions = new SizeF( 6F, 13F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = buttonClose;
            this.ClientSize = new Size( 627, 356 );
            this.ControlBox = false;
            this.Controls.Add( panel1 );
            this.Controls.Add( flowLayoutPanel1 );
            this.MinimumSize = new Size( 643, 372 );
            this.Name = "RadioConnectionWizard";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Radio Configuration Wizard (Settings/radio.xml)";
            flowLayoutPanel1.ResumeLayout( false );
            flowLayoutPanel1.PerformLayout();
            panel1.ResumeLayout( false );
            tabControl1.ResumeLayout( false );
            tabPageRemoteType.ResumeLayout( false );
            tabPageRemoteType.PerformLayout();
            panel10.ResumeLayout( false );
            panel10.PerformLayout();
            tabPageRadio.ResumeLayout( false );
            panelRadioCat.ResumeLayout( false );
            panelRadioCat.PerformLayout();
            groupBoxHRD_SWL.ResumeLayout( false );
            groupBoxHRD_SWL.PerformLayout();
            tableLayoutPanel5.ResumeLayout( false );
            tableLayoutPanel5.PerformLayout();
            panel26.ResumeLayout( false );
            panel26.PerformLayout();
            groupBox7.ResumeLayout( false );
            groupBox7.PerformLayout();
            tableLayoutPanel4.ResumeLayout( false );
            tableLayoutPanel4.PerformLayout();
            _driverGroup.ResumeLayout( false );
            _driverGroup.PerformLayout();
            tableLayoutPanel3.ResumeLayout( false );
            tableLayoutPanel3.PerformLayout();
            groupBox4.ResumeLayout( false );
            groupBox4.PerformLayout();
            tabPageStaticRadio.ResumeLayout( false );
            panelRemoteLink.ResumeLayout( false );
            panelRemoteLink.PerformLayout();
            panel6.ResumeLayout( false );
            panel6.PerformLayout();
            panel4.ResumeLayout( false );
            panel4.PerformLayout();
            panel3.ResumeLayout( false );
            panel3.PerformLayout();
            panel5.ResumeLayout( false );
            panel5.PerformLayout();
            panel7.ResumeLayout( false );
            panel7.PerformLayout();
            tabPagePTT.ResumeLayout( false );
            panelPTT.ResumeLayout( false );
            panelPTT.PerformLayout();
            panel22.ResumeLayout( false );
            panel22.PerformLayout();
            groupBox5.ResumeLayout( false );
            groupBox5.PerformLayout();
            panel23.ResumeLayout( false );
            panel23.PerformLayout();
            groupBox6.ResumeLayout( false );
            groupBox6.PerformLayout();
            panel24.ResumeLayout( false );
            panel24.PerformLayout();
            panel28.ResumeLayout( false );
            panel28.PerformLayout();
            panel25.ResumeLayout( false );
            panel25.PerformLayout();
            panel21.ResumeLayout( false );
            panel21.PerformLayout();
            groupBox1.ResumeLayout( false );
            groupBox1.PerformLayout();
            panel11.ResumeLayout( false );
            panel11.PerformLayout();
            _staticGroup.ResumeLayout( false );
            _staticGroup.PerformLayout();
            panel8.ResumeLayout( false );
            panel8.PerformLayout();
            panel27.ResumeLayout( false );
            panel27.PerformLayout();
            panel9.ResumeLayout( false );
            panel9.PerformLayout();
            tabPageOther.ResumeLayout( false );
            groupBox3.ResumeLayout( false );
            groupBox3.PerformLayout();
            panel29.ResumeLayout( false );
            panel29.PerformLayout();
            ( ( ISupportInitialize )_setBearingDelay ).EndInit();
            panel16.ResumeLayout( false );
            panel16.PerformLayout();
            panel2.ResumeLayout( false );
            panel2.PerformLayout();
            panel12.ResumeLayout( false );
            panel12.PerformLayout();
            panel15.ResumeLayout( false );
            panel15.PerformLayout();
            panel13.ResumeLayout( false );
            panel13.PerformLayout();
            groupBox2.ResumeLayout( false );
            groupBox2.PerformLayout();
            panel14.ResumeLayout( false );
            panel14.PerformLayout();
            panel17.ResumeLayout( false );
            panel17.PerformLayout();
            panel18.ResumeLayout( false );
            panel18.PerformLayout();
            panel19.ResumeLayout( false );
            panel19.PerformLayout();
            panel20.ResumeLayout( false );
            panel20.PerformLayout();
            groupBox8.ResumeLayout( false );
            groupBox8.PerformLayout();
            panel30.ResumeLayout( false );
            panel30.PerformLayout();
            panel31.ResumeLayout( false );
            panel31.PerformLayout();
            panel32.ResumeLayout( false );
            panel32.PerformLayout();
            panel33.ResumeLayout( false );
            panel33.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
        #endregion

        public RadioConnectionWizard()
        {
            // Must run first, because every line below uses the controls it creates.
            InitializeComponent();
            this.Icon = Properties.Resources.RCForbIcon;
            // FormClosing is wired here rather than in the designer. It turns every close that
            // does not come from Save into an Abort result.
            this.FormClosing += RadioConnectionWizard_FormClosing;

            // This clears the designer's CI-V sample so that the address comes from the selected
            // model or the stored file.
            _serialCIV.Text = "";
            // This must run before LoadRadioConfig. The stored Hertz frequencies are converted
            // into this MHz preference when they are loaded.
            _freqPref.SelectedIndex = 2;
            // Shows the "Enter model..." placeholder. LoadRadioConfig replaces it when radio.xml
            // names a static model.
            _type.SelectedIndex = 0;

            // EnableTabs also runs once the form is shown. This covers the case where no radio.xml
            // exists and no remote-type button was checked, which leaves only the Remote Type
            // page.
            Shown += RadioConnectionWizard_Shown;

            _rotatorDriver.Items.Clear();
            // The device driver lists are rebuilt from the supported-driver rows, replacing the
            // designer's items.
            foreach ( string _brand in GetBrandList( "Rotator" ) )
                _rotatorDriver.Items.Add( _brand );

            // The switch list is rebuilt the same way. Its KAT500 and PANT8 entries, if present,
            // are the names _switchDriver_SelectedIndexChanged tests for.
            _switchDriver.Items.Clear();
            foreach ( string _brand in GetBrandList( "Switch" ) )
                _switchDriver.Items.Add( _brand );

            // GetBrandList always returns at least one element, an empty string when no row
            // matches, so the later SelectedIndex = 0 on these combos is valid.
            _ampDriver.Items.Clear();
            foreach ( string _brand in GetBrandList( "Amp" ) )
                _ampDriver.Items.Add( _brand );

            // The port lists must exist before loading, because LoadRadioConfig looks up stored
            // port names in them with Items.Contains.
            RefreshComPortList();
            // Passing false lets the stored UseUnstableDriver flag set the checkbox.
            LoadRadioConfig( false );

        }

        /// <summary>
        /// A caller can set ShowOtherDevicesTabOnStart after construction, for example with an
        /// object initializer. The load ran while the field still held false, so this call is where
        /// that setting first selects the last tab.
        /// </summary>
        void RadioConnectionWizard_Shown( object sender, EventArgs e )
        {
            EnableTabs();
        }

        #region XML Shit

        /// <summary>
        /// Applies radio.xml and then each device file in turn. A missing radio.xml selects the
        /// driver for id -1, and a missing device file selects the first driver in that device's
        /// combo. When _ignoreUnstableOption is true, the unstable checkbox keeps its current
        /// state.
        /// </summary>
        private void LoadRadioConfig( bool _ignoreUnstableOption )
        {
            // All three panels start disabled. The remote-type handlers re-enable only the panels
            // that belong to the chosen type.
            panelRadioCat.Enabled = false;
            panelPTT.Enabled = false;
            panelRemoteLink.Enabled = false;

            // The relative paths resolve against the process's current directory, the same folder
            // that SaveRadioConfig creates and writes.
            if ( File.Exists( "Settings/radio.xml" ) )
            {
                RCF.XmlDoc _doc = new RCF.XmlDoc( "Settings\\radio.xml" );

                // Changing this checkbox raises OnUnstableChanged, which rebuilds the brand and
                // model lists and reselects the stored driver from radio.xml before the rest of
                // the load continues.
                if ( !_ignoreUnstableOption )
                    _unstableDrivers.Checked = _doc.GetBool( "UseUnstableDriver" );

                // The Type id picks which brand list is prepared. SetRadioDriverComboBox then
                // needs that brand to be present in the combo.
                int _driverType = RCF.Numeric.ToInt( _doc.GetValue( "Type" ) );

                // Stored Type ids 0 and 1 belong to Ham Radio Deluxe, 2 to Shortwave Log, and 500
                // to the SerialPTT link driver. Any other id is treated as a serial CAT driver and
                // gets the full brand list.
                if ( _driverType >= 0 && _driverType <= 1 )
                {
                    // Clearing raises SelectedIndexChanged with no item, which OnBrandChanged
                    // ignores. Selecting index 0 afterwards fills the model list for the single
                    // forced brand.
                    _brandComboBox.Items.Clear();
                    _brandComboBox.Items.Add( "HamRadioDeluxe" );
                    _brandComboBox.SelectedIndex = 0;

                }
                else if ( _driverType == 2 )
                {
                    _brandComboBox.Items.Clear();
                    _brandComboBox.Items.Add( "ShortwaveLog" );
                    _brandComboBox.SelectedIndex = 0;
                }
                else if ( _driverType == 500 )
                {
                    _brandComboBox.Items.Clear();
                    _brandComboBox.Items.Add( "SerialPTT" );
                    _brandComboBox.SelectedIndex = 0;
                }
                else
                {
                    // Builds the full brand list, filtered by the unstable checkbox that was just
                    // restored, and selects the alphabetically first brand.
                    RefreshBrandList();
                }
                // Selects the brand, checks the matching connection-method button and picks the
                // model. When checking that button raises its handler, the handler can call back
                // into SetRadioDriverComboBox. The nested call stops because the button is already
                // checked and raises no second event.
                SetRadioDriverComboBox( GetStringForRadioDriverId( _driverType.ToString() ) );


                // Setting these radio buttons raises their CheckedChanged handlers. Those handlers
                // rebuild the brand list, reselect the driver and call RefreshComPortList, which
                // resets every port combo to its first entry. That is why the stored ports, pins
                // and TCP values are applied only after this block.
                if ( _driverType == 500 ) //simplex / repeater link
                {
                    radioButtonFullRemote.Checked = false;
                    // Checking the link button unchecks the full-remote button, and the shared
                    // handler takes its link branch. That branch forces SerialPTT id 500 and
                    // refills the port combos.
                    radioButtonRemoteLink.Checked = true;
                    // The index counts the pages left after the CheckedChanged handlers have run
                    // EnableTabs, not the designer order of five pages.
                    if ( !ShowOtherDevicesTabOnStart )
                        tabControl1.SelectedIndex = 2;

                }
                else
                {
                    radioButtonFullRemote.Checked = true;
                    radioButtonRemoteLink.Checked = false;
                    // For full remote, EnableTabs leaves Remote Type, Radio Connection, PTT & CW
                    // and Other Devices, so index 1 opens Radio Connection.
                    if ( !ShowOtherDevicesTabOnStart )
                        tabControl1.SelectedIndex = 1;
                }

                // When the stored radio port is missing, for example COM3 on a machine that now
                // lists only COM1, all three combos keep the first listed port.
                if ( _serialPort.Items.Contains( _doc.GetValue( "SerialPort" ) ) )
                {
                    _serialPort.SelectedItem = _doc.GetValue( "SerialPort" );
                    // The stored value "CAT" means "share the radio's CAT port". It is mapped back
                    // to the selected radio port here. The PTT and CW ports are restored only when
                    // the radio port still exists.
                    comboBoxPTTcomPort.SelectedItem = ( _doc.GetValue( "SerialPTTPort" ) != "CAT" ) ? _doc.GetValue( "SerialPTTPort" ) : _serialPort.SelectedItem.ToString();
                    // The same "CAT" mapping applies to the CW port. A saved "CAT" therefore loads
                    // as whatever radio port was just selected.
                    comboBoxCWcomPort.SelectedItem = ( _doc.GetValue( "SerialCWPort" ) != "CAT" ) ? _doc.GetValue( "SerialCWPort" ) : _serialPort.SelectedItem.ToString();

                }

                // The stored rate is matched against the preset strings exactly, so "38400"
                // matches but " 38400" would be appended as a new entry.
                if ( _serialRate.Items.Contains( _doc.GetValue( "SerialRate" ) ) )
                    _serialRate.SelectedItem = _doc.GetValue( "SerialRate" );
                else
                {
                    // A rate not in the list is added so that a custom stored baud survives the
                    // load.
                    _serialRate.Items.Add( _doc.GetValue( "SerialRate" ) );
                    _serialRate.SelectedItem = _doc.GetValue( "SerialRate" );
                }

                // Uses the same add-if-missing rule as the rate. The stored address overrides the
                // one RefreshModelList put into the text while the driver was selected.
                if ( _serialCIV.Items.Contains( _doc.GetValue( "SerialCIV" ) ) )
                {
                    _serialCIV.SelectedItem = _doc.GetValue( "SerialCIV" );
                }
                else
                {
                    _serialCIV.Items.Add( _doc.GetValue( "SerialCIV" ) );
                    _serialCIV.SelectedItem = _doc.GetValue( "SerialCIV" );
                }
                // Setting DTR and RTS raises the mirror handlers, which copy the values onto the
                // PTT pin boxes. The SerialPTTPin lines below overwrite that copy, so they must
                // stay after these two.
                _serialDTR.Checked = _doc.GetBool( "SerialDTR" );
                _serialRTS.Checked = _doc.GetBool( "SerialRTS" );

                // SerialPTTviaVOX takes precedence over SerialPTT, so exactly one of the three PTT
                // buttons ends up checked.
                radioButtonPTTviaSerial.Checked = ( _doc.GetBool( "SerialPTT" ) ) && ( _doc.GetBool( "SerialPTTviaVOX" ) == false );
                // For example, SerialPTT=True with SerialPTTviaVOX=False gives serial checked, CAT
                // unchecked and VOX unchecked. SerialPTT=False with VOX=False leaves only CAT
                // checked.
                radioButtonPTTviaCAT.Checked = ( _doc.GetBool( "SerialPTT" ) == false ) && ( _doc.GetBool( "SerialPTTviaVOX" ) == false );
                radioButtonPTTviaVOX.Checked = _doc.GetBool( "SerialPTTviaVOX" );
                PTTpinReversed.Checked = _doc.GetBool( "SerialPTTPinReversed" );
                checkBoxPTTCyclePin.Checked = _doc.GetBool( "SerialPTTPinCycle" );

                // Checking Enabled raises radioButtonCWEnabled_CheckedChanged, which enables the
                // CW port group. The direct assignment to groupBox6 near the end covers the case
                // where no event fires.
                radioButtonCWEnabled.Checked = _doc.GetBool( "SerialCW" );
                radioButtonCWDisabled.Checked = _doc.GetBool( "SerialCW" ) == false;
                CWpinReversed.Checked = _doc.GetBool( "SerialCWPinReversed" );
                checkBoxCWCyclePin.Checked = _doc.GetBool( "SerialCWPinCycle" );

                // "None" leaves both pin boxes unchecked. On save RTS wins when both are checked,
                // so a stored value never names both.
                useDTRforPTT.Checked = ( _doc.GetValue( "SerialPTTPin" ) == "DTR" );
                useRTSforPTT.Checked = ( _doc.GetValue( "SerialPTTPin" ) == "RTS" );

                useDTRforCW.Checked = ( _doc.GetValue( "SerialCWPin" ) == "DTR" );
                useRTSforCW.Checked = ( _doc.GetValue( "SerialCWPin" ) == "RTS" );

                // Power-on keying uses the CAT port's RTS line. Only the flag and its polarity are
                // stored, and no separate port is saved.
                _useRtsForPowerOn.Checked = _doc.GetBool( "UseRtsForPowerOn" );
                // The checkbox is the inverse of the stored pin state. "Reverse" checked is saved
                // as RtsPowerOnPinState=False.
                _powerOnReversed.Checked = !_doc.GetBool( "RtsPowerOnPinState" );

                // SetRadioDriverComboBox above may check the HRD or Shortwave Log button, whose
                // handlers overwrite the port with 7809 or 4502. The stored port is applied
                // afterwards so that it wins. Values equal to "NULL" are skipped, so the designer
                // defaults stay.
                if ( _doc.GetValue( "TCPDomain" ) != "NULL" )
                    _TCPdomain.Text = _doc.GetValue( "TCPDomain" );
                if ( _doc.GetValue( "TCPPort" ) != "NULL" )
                    _TCPport.Text = _doc.GetValue( "TCPPort" );
                if ( _doc.GetValue( "StaticRadioModel" ) != "NULL" )
                {
                    if ( !_type.Items.Contains( _doc.GetValue( "StaticRadioModel" ) ) )
                    {
                        // Slot 0 holds the "Enter model..." placeholder, or an earlier custom
                        // model. A stored model that is not in the list replaces that slot.
                        _type.Items.RemoveAt( 0 );
                        _type.Items.Insert( 0, _doc.GetValue( "StaticRadioModel" ) );
                    }
                    _type.Text = _doc.GetValue( "StaticRadioModel" );
                }
                // GetFreqPref reads the index set in the constructor (2, MHz) unless the user
                // changed it before this ran, so the stored Hertz are shown in that unit.
                if ( _doc.GetValue( "StaticFreqRX" ) != "NULL" )
                    _freqRX.Text = Radio.ConvertFreq( Radio.FreqFormat.Hertz, GetFreqPref(), _doc.GetValue( "StaticFreqRX" ) ); //Convert Hertz into user's preference
                if ( _doc.GetValue( "StaticFreqTX" ) != "NULL" )
                    _freqTX.Text = Radio.ConvertFreq( Radio.FreqFormat.Hertz, GetFreqPref(), _doc.GetValue( "StaticFreqTX" ) ); //Convert Hertz into user's preference
                if ( _doc.GetValue( "StaticMode" ) != "NULL" )
                    _mode.Text = _doc.GetValue( "StaticMode" );
                if ( _doc.GetValue( "StaticTone" ) != "NULL" )
                    _tone.Text = _doc.GetValue( "StaticTone" );

            }
            else
            {
                SetRadioDriverComboBox( GetStringForRadioDriverId( "-1" ) );
            }

            // The amp, rotator and switch files are optional. SaveRadioConfig writes each one only
            // while its Enabled box is checked and deletes it otherwise.
            if ( File.Exists( "Settings/amp.xml" ) )
            {
                RCF.XmlDoc _doc = new RCF.XmlDoc( "Settings\\amp.xml" );

                // Stored booleans are read with GetBool. The generators write them as "True" or
                // "False".
                _ampEnabled.Checked = _doc.GetBool( "AmpEnabled" );

                try
                {
                    // The stored id is turned back into its supported-list row and the model token
                    // is cut out of it. For example, "Amp KPA500,NN" is split on ',' to give "Amp
                    // KPA500", then on ' ' to give "KPA500". An unknown id gives "Dummy
                    // Load,-1\n", whose token "Load" is not in the list, so the selection stays
                    // unchanged. A row without a space throws, and the catch leaves the selection
                    // as it is.
                    if ( _ampDriver.Items.Contains( GetStringForRadioDriverId( _doc.GetValue( "Type" ) ).Split( new char[] { ',' } )[0].Split( new char[] { ' ' } )[1] ) )
                        _ampDriver.SelectedItem = GetStringForRadioDriverId( _doc.GetValue( "Type" ) ).Split( new char[] { ',' } )[0].Split( new char[] { ' ' } )[1];
                }
                catch ( Exception ) { }

                // A port that is no longer present, for example an unplugged adapter, is inserted
                // at the top. This keeps the saved port instead of silently switching to another
                // one.
                if ( _ampPort.Items.Contains( _doc.GetValue( "SerialPort" ) ) == false )
                    _ampPort.Items.Insert( 0, _doc.GetValue( "SerialPort" ) );

                // After the insert above the port is always in the list, so this selection cannot
                // miss.
                _ampPort.SelectedItem = _doc.GetValue( "SerialPort" );

                if ( _ampBaud.Items.Contains( _doc.GetValue( "SerialRate" ) ) == false )
                    _ampBaud.Items.Insert( 0, _doc.GetValue( "SerialRate" ) );

                // Uses the same insert-then-select rule as the port, so a custom stored baud sits
                // at index 0 above the presets.
                _ampBaud.SelectedItem = _doc.GetValue( "SerialRate" );

                // The two auto-track flags are restored as stored. No driver check applies to the
                // amp, unlike the switch.
                _ampAutoTrack.Checked = _doc.GetBool( "AutoTrack" );
                _ampAutoPwr.Checked = _doc.GetBool( "AutoPwr" );
            }
            else
            {
                // With no amp.xml, the alphabetically first amp driver is preselected, because the
                // combo is sorted.
                _ampDriver.SelectedIndex = 0;
            }

            if ( File.Exists( "Settings/rotator.xml" ) )
            {
                RCF.XmlDoc _doc = new RCF.XmlDoc( "Settings\\rotator.xml" );

                // The rotator block repeats the amp pattern: enabled flag, the driver found from
                // the Type id, and the port and baud inserted at the top when they are missing.
                _rotatorEnabled.Checked = _doc.GetBool( "RotatorEnabled" );

                try
                {
                    if ( _rotatorDriver.Items.Contains( GetStringForRadioDriverId( _doc.GetValue( "Type" ) ).Split( new char[] { ',' } )[0].Split( new char[] { ' ' } )[1] ) )
                        _rotatorDriver.SelectedItem = GetStringForRadioDriverId( _doc.GetValue( "Type" ) ).Split( new char[] { ',' } )[0].Split( new char[] { ' ' } )[1];
                }
                catch ( Exception ) { }
                if ( _rotatorPort.Items.Contains( _doc.GetValue( "SerialPort" ) ) == false )
                    _rotatorPort.Items.Insert( 0, _doc.GetValue( "SerialPort" ) );
                _rotatorPort.SelectedItem = _doc.GetValue( "SerialPort" );
                if ( _rotatorBaud.Items.Contains( _doc.GetValue( "SerialRate" ) ) == false )
                    _rotatorBaud.Items.Insert( 0, _doc.GetValue( "SerialRate" ) );
                _rotatorBaud.SelectedItem = _doc.GetValue( "SerialRate" );
                // A file without SetBearingDelay keeps the designer default of 10 seconds.
                if ( _doc.HasItem( "SetBearingDelay" ) )
                    _setBearingDelay.Value = _doc.GetInt( "SetBearingDelay" );
                // The offset text is copied back unchanged. An empty Offset element loads as a
                // blank box, which the label describes as the default.
                _rotatorOffset.Text = _doc.GetValue( "Offset" );
            }
            else
            {
                _rotatorDriver.SelectedIndex = 0;
            }

            if ( File.Exists( "Settings/switch.xml" ) )
            {
                RCF.XmlDoc _doc = new RCF.XmlDoc( "Settings\\switch.xml" );

                // The switch block follows the same pattern as the amp and rotator blocks, and
                // adds the auto-track eligibility check below.
                _switchEnabled.Checked = _doc.GetBool( "SwitchEnabled" );
                try
                {
                    if ( _switchDriver.Items.Contains( GetStringForRadioDriverId( _doc.GetValue( "Type" ) ).Split( new char[] { ',' } )[0].Split( new char[] { ' ' } )[1] ) )
                        _switchDriver.SelectedItem = GetStringForRadioDriverId( _doc.GetValue( "Type" ) ).Split( new char[] { ',' } )[0].Split( new char[] { ' ' } )[1];
                }
                catch ( Exception ) { }

                // Auto-track is offered only for the KAT500 and PANT8 switch drivers. The stored
                // AutoTrack value is ignored for any other driver, and when the stored driver is no
                // longer listed, which leaves none selected.
                _switchAutoTrack.Enabled = ( _switchDriver.SelectedItem != null && ( ( _switchDriver.SelectedItem.ToString() == "KAT500" ) || ( _switchDriver.SelectedItem.ToString() == "PANT8" ) ) );

                if ( _switchPort.Items.Contains( _doc.GetValue( "SerialPort" ) ) == false )
                    _switchPort.Items.Insert( 0, _doc.GetValue( "SerialPort" ) );
                _switchPort.SelectedItem = _doc.GetValue( "SerialPort" );
                if ( _switchBaud.Items.Contains( _doc.GetValue( "SerialRate" ) ) == false )
                    _switchBaud.Items.Insert( 0, _doc.GetValue( "SerialRate" ) );
                _switchBaud.SelectedItem = _doc.GetValue( "SerialRate" );
                // The names are shown as saved, after the duplicate renaming that
                // GenerateSwitchXML applied.
                _switchNames.Text = _doc.GetValue( "Names" );
                if ( _switchAutoTrack.Enabled )
                    _switchAutoTrack.Checked = _doc.GetBool( "AutoTrack" );
                else
                    _switchAutoTrack.Checked = false;
            }
            else
            {
                _switchDriver.SelectedIndex = 0;
            }

            //Refresh the enabled state of the dependent groups:
            groupBox6.Enabled = radioButtonCWEnabled.Checked;
            // These are set directly because the PTT and CW CheckedChanged handlers do not fire
            // when a loaded value equals the current one.
            _staticGroup.Enabled = radioButtonPTTviaSerial.Checked;
        }

        /// <summary>
        /// Clears all six port combos and refills them with the same ordered list. Every combo ends
        /// at index 0, so any selection made before the call is lost. Callers that need a stored
        /// port must reapply it afterwards.
        /// </summary>
        private void RefreshComPortList()
        {
            //Refresh List of Available Serial Ports
            _serialPort.Items.Clear();
            comboBoxPTTcomPort.Items.Clear();
            comboBoxCWcomPort.Items.Clear();
            _ampPort.Items.Clear();
            _rotatorPort.Items.Clear();
            _switchPort.Items.Clear();

            // When there are no ports, each combo gets the single entry "None" so that
            // SelectedIndex = 0 stays valid. The radio and PTT port combos are also disabled.
            if ( OrderedPortNames().Length > 0 )
            {
                foreach ( string _port in OrderedPortNames() )
                {
                    _serialPort.Items.Add( _port );
                    comboBoxPTTcomPort.Items.Add( _port );
                    comboBoxCWcomPort.Items.Add( _port );

                    _rotatorPort.Items.Add( _port );
                    _switchPort.Items.Add( _port );
                    _ampPort.Items.Add( _port );
                }
                // These selections also select a real port for CW and the devices, so an unchanged
                // dialog saves the first listed port rather than an empty value.
                _serialPort.SelectedIndex = 0;
                comboBoxPTTcomPort.SelectedIndex = 0;
                comboBoxCWcomPort.SelectedIndex = 0;

                _rotatorPort.SelectedIndex = 0;
                _switchPort.SelectedIndex = 0;
                _ampPort.SelectedIndex = 0;

                // Only the radio and PTT combos are toggled. The CW and device combos stay enabled
                // even when they hold just "None".
                _serialPort.Enabled = true;
                comboBoxPTTcomPort.Enabled = true;
            }
            else
            {
                _serialPort.Items.Add( "None" );
                comboBoxPTTcomPort.Items.Add( "None" );
                comboBoxCWcomPort.Items.Add( "None" );

                _rotatorPort.Items.Add( "None" );
                _switchPort.Items.Add( "None" );
                _ampPort.Items.Add( "None" );

                _serialPort.SelectedIndex = 0;
                comboBoxPTTcomPort.SelectedIndex = 0;
                comboBoxCWcomPort.SelectedIndex = 0;

                _rotatorPort.SelectedIndex = 0;
                _switchPort.SelectedIndex = 0;
                _ampPort.SelectedIndex = 0;

                _serialPort.Enabled = false;
                comboBoxPTTcomPort.Enabled = false;
            }
        }

        /// <summary>
        /// For example, GetPortNames returning COM10, COM3, COM1 yields COM1, COM3, COM10, with the
        /// keys 10, 3 and 1 sorted ascending.
        /// </summary>
        private string[] OrderedPortNames()
        {
            int _num;
            // Ports are ordered by the number after the first three characters, so "COM10" sorts
            // after "COM2" rather than between "COM1" and "COM2". Names that are too short or
            // non-numeric get key 0 and sort first. OrderBy is stable, so ties keep the order
            // GetPortNames returned.
            return SerialPort.GetPortNames().OrderBy( a => ( a.Length > 3 && int.TryParse( a.Substring( 3 ), out _num ) ) ? _num : 0 ).ToArray();
        }

        /// <summary>
        /// Despite its name, it returns the model tokens of the rows whose brand equals deviceType.
        /// For example, a row "Rotator YAESU,&lt;id&gt;" contributes "YAESU" when deviceType is
        /// "Rotator". The tokens come back in Radio.Supported() order, and the sorted combos
        /// reorder them.
        /// </summary>
        private string[] GetBrandList( string deviceType = "Rotator" )
        {
            string[] _all = Radio.Supported();
            string _return = "";

            foreach ( string _row in _all )
            {
                // Rows from Radio.Supported() are parsed as "Brand Model,Id[,CIV]" with an
                // optional trailing newline.
                string _brand = _row.Split( new char[] { ' ' } )[0];
                string _model = "Dummy";
                string _id = "-1";
                // A row with no space has no model token and is skipped.
                if ( _row.Split( new char[] { ' ' } ).Length > 1 )
                {
                    if ( _brand == deviceType )
                    {
                        _model = _row.Split( new char[] { ' ' } )[1].Split( new char[] { ',' } )[0];
                        if ( _row.Split( new char[] { ' ' } )[1].Split( new char[] { ',' } ).Length > 1 )
                        {
                            _id = _row.Split( new char[] { ' ' } )[1].Split( new char[] { ',' } )[1].Trim( '\n' );
                        }
                        // The models are collected into one comma-joined string and split at the
                        // end. This works because a model token can never contain a comma, since
                        // it was cut at the first comma.
                        _return += ( _model + "," );
                    }
                }
            }

            // If no row matches, the result is one empty string, because splitting "" yields a
            // single element. That empty string is then added as a driver item.
            return _return.TrimEnd( new char[] { ',' } ).Split( new char[] { ',' } );
        }

        /// <summary>
        /// Rebuilds the radio brand combo from every supported row whose brand is not a device
        /// category or a link driver, adding each brand once. Clearing the combo raises
        /// SelectedIndexChanged with no item, which OnBrandChanged skips.
        /// </summary>
        private void RefreshBrandList()
        {
            _brandComboBox.Items.Clear();
            string[] _all = Radio.Supported();

            foreach ( string _row in _all )
            {
                string _brand = _row.Split( new char[] { ' ' } )[0];
                string _model = "Dummy";
                string _id = "-1";
                if ( _row.Split( new char[] { ' ' } ).Length > 1 )
                {
                    // Brand filtering tests the whole row for "unstable", whereas RefreshModelList
                    // tests only the model token.
                    if ( ( _unstableDrivers.Checked == false ) && IsUnstableRadioDriver( _row ) )
                        continue;

                    // Device categories and the special link drivers are kept out of the radio
                    // brand list. They are offered only through their own combos or radio buttons.
                    if ( ( _brand != "Amp" ) && ( _brand != "HamRadioDeluxe" ) && ( _brand != "ShortwaveLog" ) && ( _brand != "SerialPTT" ) && ( _brand != "Rotator" ) && ( _brand != "Switch" ) && ( _brand != "Tuner" ) )
                    {
                        _model = _row.Split( new char[] { ' ' } )[1].Split( new char[] { ',' } )[0];
                        if ( _row.Split( new char[] { ' ' } )[1].Split( new char[] { ',' } ).Length > 1 )
                        {
                            _id = _row.Split( new char[] { ' ' } )[1].Split( new char[] { ',' } )[1].Trim( '\n' );
                        }
                        // Many rows share a brand, so each brand is added once. The combo is
                        // sorted, so index 0 is then the alphabetically first brand.
                        if ( !_brandComboBox.Items.Contains( _brand ) )
                            _brandComboBox.Items.Add( _brand );
                    }
                }
            }
            // This requires at least one brand to survive the filter. With an empty list,
            // SelectedIndex = 0 throws.
            _brandComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the model combo with the rows whose brand equals the argument, skipping unstable
        /// models unless the checkbox is set, and adds any Icom CI-V addresses to the CI-V choices.
        /// Selecting index 0 at the end needs at least one model to remain.
        /// </summary>
        private void RefreshModelList( string brand )
        {
            _modelComboBox.Items.Clear();
            string[] _all = Radio.Supported();
            foreach ( string _row in _all )
            {
                string _brand = _row.Split( new char[] { ' ' } )[0];
                string _model = "Dummy";
                string _civ = "";

                if ( _row.Split( new char[] { ' ' } ).Length > 1 )
                {
                    _model = _row.Split( new char[] { ' ' } )[1].Split( new char[] { ',' } )[0];
                    if ( _brand == brand )
                    {
                        // Only the model token is tested here, so a row is hidden when its model
                        // text contains "unstable", even if its brand passed RefreshBrandList.
                        if ( ( _unstableDrivers.Checked == false ) && IsUnstableRadioDriver( _model ) )
                            continue;

                        // Icom rows carry a CI-V address as a third comma field. Each distinct
                        // address is collected as a choice.
                        if ( _brand.Contains( "Icom" ) )
                        {
                            try
                            {
                                if ( _row.Split( new char[] { ' ' } )[1].Split( new char[] { ',' } ).Length > 2 )
                                {
                                    _civ = _row.Split( new char[] { ' ' } )[1].Split( new char[] { ',' } )[2];
                                    // The CI-V list is only appended to, so addresses collected
                                    // for earlier Icom brands stay selectable.
                                    if ( _serialCIV.Items.Contains( _civ ) == false )
                                        _serialCIV.Items.Add( _civ );
                                }
                            }
                            catch ( Exception ) { }
                        }

                        if ( !_modelComboBox.Items.Contains( _model ) )
                            _modelComboBox.Items.Add( _model );
                    }
                }
            }
            // This requires the brand to have at least one model. The first model is selected, and
            // the CI-V text follows it.
            _modelComboBox.SelectedIndex = 0;
            // This becomes null when the model has no CI-V field, which clears any address typed
            // earlier.
            _serialCIV.Text = GetRadioDriverCIVFromString( _modelComboBox.SelectedItem.ToString() );
        }

        /// <summary>
        /// This is an ordinal, case-sensitive substring test, so "Unstable" with a capital U does
        /// not count.
        /// </summary>
        private bool IsUnstableRadioDriver( string _model )
        {
            if ( _model.Contains( "unstable" ) )
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the id of the first row whose model token equals the argument. When two brands
        /// share a model name, the earlier row decides. Unknown names, including "Dummy", fall
        /// through to -1.
        /// </summary>
        private int GetRadioDriverIdFromString( string model )
        {
            string[] _all = Radio.Supported();

            foreach ( string _row in _all )
            {
                string _model = "Dummy";
                string _id = "-1";

                if ( _row.Split( new char[] { ' ' } ).Length > 1 )
                {
                    _model = _row.Split( new char[] { ' ' } )[1].Split( new char[] { ',' } )[0];
                    // The id is the second comma field of the whole row, not of the model token. A
                    // model with no id returns -1.
                    if ( _row.Split( new char[] { ',' } ).Length > 1 )
                    {
                        // For a row "Brand Model,<id>,<civ>", index 1 of the comma split is the
                        // id. Trimming '\n' removes the trailing newline that rows may carry.
                        _id = _row.Split( new char[] { ',' } )[1].Trim( '\n' );
                    }
                    if ( model == _model )
                        return RCF.Numeric.ToInt( _id );
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the third comma field of the first row with a matching model that has one. A
        /// matching row without a CI-V field is passed over, and the search continues.
        /// </summary>
        private string GetRadioDriverCIVFromString( string model )
        {
            string[] _all = Radio.Supported();

            foreach ( string _row in _all )
            {
                string _model = "Dummy";
                string _civ = null;

                if ( _row.Split( new char[] { ' ' } ).Length > 1 )
                {
                    _model = _row.Split( new char[] { ' ' } )[1].Split( new char[] { ',' } )[0];
                    if ( _row.Split( new char[] { ',' } ).Length > 2 )
                    {
                        _civ = _row.Split( new char[] { ',' } )[2].Trim( '\n' );
                    }
                    if ( ( model == _model ) && ( _civ != null ) )
                        return _civ;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the whole matching row, including any trailing newline, so callers can cut out
        /// the brand, the model and the CI-V address from one string.
        /// </summary>
        private string GetStringForRadioDriverId( string id )
        {
            string[] _all = Radio.Supported();

            foreach ( string _row in _all )
            {
                string _id = "-1";

                if ( _row.Split( new char[] { ',' } ).Length > 1 )
                {
                    // Ids are compared as strings after trimming '\n', so callers must pass the
                    // same text form, for example int.ToString().
                    _id = _row.Split( new char[] { ',' } )[1].Trim( '\n' );
                    if ( _id == id )
                        return _row;
                }
            }
            // The fallback row has brand "Dummy" and id -1. Callers that split it get "Load" as
            // the model token.
            return "Dummy Load,-1\n";
        }

        /// <summary>
        /// Takes a full supported row and makes the UI match it. The brand picks the
        /// connection-method button, the model list is rebuilt, and the model token picks the
        /// selection. Checking a method button can run that button's handler, which itself rebuilds
        /// the brand list.
        /// </summary>
        private void SetRadioDriverComboBox( string _row )
        {
            string _brand = _row.Split( new char[] { ' ' } )[0];
            // The brand must already be in the combo for this to select it. Callers fill the combo
            // before calling.
            _brandComboBox.SelectedItem = _brand;

            // Contains is used rather than equality, so any brand text that includes these names
            // picks the network method.
            if ( _brand.Contains( "HamRadioDeluxe" ) )
            {
                radioButtonCATviaHRD.Checked = true;
            }
            else if ( _brand.Contains( "ShortwaveLog" ) )
            {
                radioButtonCATviaSWLog.Checked = true;
            }
            else
            {
                radioButtonCATviaSerial.Checked = true;
            }

            // RefreshModelList resets the selection to the first model. The search below then
            // moves it to the requested model, or leaves index 0 if the model is absent.
            RefreshModelList( _brand );

            string _model = "";
            if ( _row.Split( new char[] { ' ' } ).Length > 1 )
            {
                _model = _row.Split( new char[] { ' ' } )[1].Split( new char[] { ',' } )[0];
                int _count = 0;
                int _correct = 0;
                // The scan has no break, so a later equal item would win. Duplicates cannot occur
                // because RefreshModelList adds each model once. For example, items [A, B, C] with
                // model "B" give index 1, and an absent model leaves 0.
                foreach ( object _m in _modelComboBox.Items )
                {
                    if ( _m.ToString() == _model )
                    {
                        _correct = _count;
                    }
                    _count++;
                }
                _modelComboBox.SelectedIndex = _correct;
            }
        }

        /// <summary>
        /// Builds radio.xml as one flat string, escaping every value with SecurityElement.Escape.
        /// The element names must match the keys LoadRadioConfig reads. The timestamp in the header
        /// comment uses the current culture's date format.
        /// </summary>
        public string GenerateRadioConfigXML()
        {
            string _xmlData = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>";
            _xmlData += "<!-- Generated by RCForb | " + SecurityElement.Escape( DateTime.Now.ToString() ) + " -->";
            _xmlData += "<Radio>";
            _xmlData += "<!-- Radio Driver To Use -->";
            // The selected model is saved as its numeric driver id. A model missing from the
            // supported list saves -1.
            _xmlData += "<Type>" + SecurityElement.Escape( GetRadioDriverIdFromString( _modelComboBox.SelectedItem != null ? _modelComboBox.SelectedItem.ToString() : "Dummy" ).ToString() ) + "</Type>";
            // bool.ToString writes "True" or "False", the form GetBool reads back on load.
            _xmlData += "<UseUnstableDriver>" + SecurityElement.Escape( _unstableDrivers.Checked.ToString() ) + "</UseUnstableDriver>";
            _xmlData += "<!-- Serial based Radio Driver Options -->";
            if ( radioButtonRemoteLink.Checked == true )
            {
                // In link mode the radio's SerialPort is the PTT port, because no CAT port is
                // used.
                _xmlData += "<SerialPort>" + SecurityElement.Escape( comboBoxPTTcomPort.SelectedItem != null ? comboBoxPTTcomPort.SelectedItem.ToString() : "COM1" ) + "</SerialPort>";
            }
            else
            {
                // "COM1" is written only when nothing is selected. Because RefreshComPortList
                // always selects index 0, in practice the fallback is reached only after a manual
                // clear.
                _xmlData += _serialPort.SelectedItem != null ? "<SerialPort>" + SecurityElement.Escape( _serialPort.SelectedItem.ToString() ) + "</SerialPort>" : "<SerialPort>COM1</SerialPort>";
            }
            // A custom rate typed into the editable combo is not an item, so SelectedItem is null
            // and the typed Text is saved.
            _xmlData += _serialRate.SelectedItem != null ? "<SerialRate>" + SecurityElement.Escape( _serialRate.SelectedItem.ToString() ) + "</SerialRate>" : "<SerialRate>" + SecurityElement.Escape( _serialRate.Text ) + "</SerialRate>";
            // The same rule applies to the CI-V address: a selected item wins, otherwise the typed
            // text is saved, which may be empty.
            _xmlData += _serialCIV.SelectedItem != null ? "<SerialCIV>" + SecurityElement.Escape( _serialCIV.SelectedItem.ToString() ) + "</SerialCIV>" : "<SerialCIV>" + SecurityElement.Escape( _serialCIV.Text ) + "</SerialCIV>";
            _xmlData += "<SerialDTR>" + SecurityElement.Escape( ( _serialDTR.Checked ).ToString() ) + "</SerialDTR>";
            _xmlData += "<SerialRTS>" + SecurityElement.Escape( ( _serialRTS.Checked ).ToString() ) + "</SerialRTS>";
            _xmlData += "<!-- PWR Configuration -->";
            // Power-on settings are saved whatever remote type is selected.
            _xmlData += "<UseRtsForPowerOn>" + SecurityElement.Escape( ( _useRtsForPowerOn.Checked ).ToString() ) + "</UseRtsForPowerOn>";
            _xmlData += "<RtsPowerOnPinState>" + SecurityElement.Escape( ( _powerOnReversed.Checked == false ).ToString() ) + "</RtsPowerOnPinState>";
            _xmlData += "<!-- PTT Configuration -->";
            // Link mode always writes SerialPTT=False, whatever the PTT buttons show.
            if ( radioButtonRemoteLink.Checked == true )
                _xmlData += "<SerialPTT>" + SecurityElement.Escape( ( false ).ToString() ) + "</SerialPTT>"; //if simplex, we shouldnt be using CAT control
            else
                _xmlData += "<SerialPTT>" + SecurityElement.Escape( ( radioButtonPTTviaSerial.Checked ).ToString() ) + "</SerialPTT>";

            // When no PTT port is selected, "CAT" is written. The loader maps that back to the
            // radio's CAT port.
            _xmlData += "<SerialPTTPort>" + SecurityElement.Escape( comboBoxPTTcomPort.SelectedItem != null ? comboBoxPTTcomPort.SelectedItem.ToString() : "CAT" ) + "</SerialPTTPort>";
            // RTS has priority over DTR. When neither is checked, "None" is written.
            _xmlData += "<SerialPTTPin>" + SecurityElement.Escape( useRTSforPTT.Checked ? "RTS" : ( useDTRforPTT.Checked ? "DTR" : "None" ) ) + "</SerialPTTPin>";
            // The pin polarity and start-up cycling flags are saved even when PTT is not keyed
            // over COM. They take effect only through the port settings above.
            _xmlData += "<SerialPTTPinReversed>" + SecurityElement.Escape( PTTpinReversed.Checked.ToString() ) + "</SerialPTTPinReversed>";
            _xmlData += "<SerialPTTPinCycle>" + SecurityElement.Escape( checkBoxPTTCyclePin.Checked.ToString() ) + "</SerialPTTPinCycle>";
            _xmlData += "<SerialPTTviaVOX>" + SecurityElement.Escape( ( radioButtonPTTviaVOX.Checked ).ToString() ) + "</SerialPTTviaVOX>";
            _xmlData += "<!-- External CW Keyer -->";
            // The CW port and pin are written even when CW keying is disabled, so re-enabling it
            // later restores them.
            _xmlData += "<SerialCW>" + SecurityElement.Escape( ( radioButtonCWEnabled.Checked ).ToString() ) + "</SerialCW>";
            _xmlData += "<SerialCWPort>" + SecurityElement.Escape( comboBoxCWcomPort.SelectedItem != null ? comboBoxCWcomPort.SelectedItem.ToString() : "CAT" ) + "</SerialCWPort>";
            _xmlData += "<SerialCWPin>" + SecurityElement.Escape( useRTSforCW.Checked ? "RTS" : ( useDTRforCW.Checked ? "DTR" : "None" ) ) + "</SerialCWPin>";
            _xmlData += "<SerialCWPinReversed>" + SecurityElement.Escape( CWpinReversed.Checked.ToString() ) + "</SerialCWPinReversed>";
            _xmlData += "<SerialCWPinCycle>" + SecurityElement.Escape( checkBoxCWCyclePin.Checked.ToString() ) + "</SerialCWPinCycle>";
            _xmlData += "<!-- Network Based Radio Driver Options -->";
            // The TCP host and port are written for every connection method. Only the network
            // drivers make use of them.
            _xmlData += "<TCPDomain>" + SecurityElement.Escape( _TCPdomain.Text ) + "</TCPDomain>";
            _xmlData += "<TCPPort>" + SecurityElement.Escape( _TCPport.Text ) + "</TCPPort>";
            _xmlData += "<!-- Simplex / Repeater Link Info -->";
            // If the placeholder is still showing, its text is saved as the model. On reload it
            // matches the existing slot 0 and stays there.
            _xmlData += "<StaticRadioModel>" + SecurityElement.Escape( _type.Text ) + "</StaticRadioModel>";
            // The text is converted from the chosen unit back to Hertz. For example, 442.775 in
            // MHz becomes 442,775,000 Hz.
            _xmlData += "<StaticFreqRX>" + SecurityElement.Escape( Radio.ConvertFreq( GetFreqPref(), Radio.FreqFormat.Hertz, _freqRX.Text ) ) + "</StaticFreqRX>"; //Always save to XML as Hertz
            // The same conversion applies to TX. Text that ConvertFreq cannot interpret is handled
            // inside that helper, not here.
            _xmlData += "<StaticFreqTX>" + SecurityElement.Escape( Radio.ConvertFreq( GetFreqPref(), Radio.FreqFormat.Hertz, _freqTX.Text ) ) + "</StaticFreqTX>"; //Always save to XML as Hertz
            _xmlData += "<StaticMode>" + SecurityElement.Escape( _mode.Text ) + "</StaticMode>";
            _xmlData += "<StaticTone>" + SecurityElement.Escape( _tone.Text ) + "</StaticTone>";
            _xmlData += "</Radio>";
            return _xmlData;
        }

        /// <summary>
        /// Uses the same &lt;Radio&gt; root element as radio.xml, with amp-specific keys that
        /// LoadRadioConfig reads from amp.xml.
        /// </summary>
        public string GenerateAmpXML()
        {
            string _xmlData = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>";
            _xmlData += "<!-- Generated by RCForb | " + SecurityElement.Escape( DateTime.Now.ToString() ) + " -->";
            _xmlData += "<Radio>";
            _xmlData += "<AmpEnabled>" + SecurityElement.Escape( _ampEnabled.Checked.ToString() ) + "</AmpEnabled>";
            _xmlData += "<AutoTrack>" + SecurityElement.Escape( _ampAutoTrack.Checked.ToString() ) + "</AutoTrack>";
            _xmlData += "<AutoPwr>" + SecurityElement.Escape( _ampAutoPwr.Checked.ToString() ) + "</AutoPwr>";
            // When no amp driver is selected, the Type element is left out altogether rather than
            // written as -1.
            if ( _ampDriver.SelectedItem != null )
                _xmlData += "<Type>" + SecurityElement.Escape( GetRadioDriverIdFromString( _ampDriver.SelectedItem != null ? _ampDriver.SelectedItem.ToString() : "Dummy" ).ToString() ) + "</Type>";
            // A port inserted at load time, for example one that is currently unplugged, is saved
            // again as selected.
            _xmlData += "<SerialPort>" + SecurityElement.Escape( _ampPort.SelectedItem != null ? _ampPort.SelectedItem.ToString() : "COM1" ) + "</SerialPort>";
            _xmlData += "<SerialRate>" + SecurityElement.Escape( _ampBaud.SelectedItem != null ? _ampBaud.SelectedItem.ToString() : _ampBaud.Text ) + "</SerialRate>";
            _xmlData += "</Radio>";
            return _xmlData;
        }

        /// <summary>
        /// The rotator document has the same layout. The driver is saved by id, and the port and
        /// baud are saved as text.
        /// </summary>
        public string GenerateRotatorXML()
        {
            string _xmlData = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>";
            _xmlData += "<!-- Generated by RCForb | " + DateTime.Now.ToString() + " -->";
            _xmlData += "<Radio>";
            _xmlData += "<RotatorEnabled>" + SecurityElement.Escape( _rotatorEnabled.Checked.ToString() ) + "</RotatorEnabled>";
            // The model token is turned back into its id. A token shared with another row resolves
            // to the first such row.
            _xmlData += "<Type>" + SecurityElement.Escape( GetRadioDriverIdFromString( _rotatorDriver.SelectedItem != null ? _rotatorDriver.SelectedItem.ToString() : "Dummy" ).ToString() ) + "</Type>";
            _xmlData += "<SerialPort>" + SecurityElement.Escape( _rotatorPort.SelectedItem != null ? _rotatorPort.SelectedItem.ToString() : "COM1" ) + "</SerialPort>";
            _xmlData += "<SerialRate>" + SecurityElement.Escape( _rotatorBaud.SelectedItem != null ? _rotatorBaud.SelectedItem.ToString() : _rotatorBaud.Text ) + "</SerialRate>";
            // A doubled minus collapses once. "--45" becomes "-45", but "---45" becomes "--45",
            // because Replace works left to right without overlap. The range shown on the label is
            // not checked here. Empty text writes an empty Offset, which loads back as blank.
            if ( _rotatorOffset.Text.Trim().Replace( "--", "-" ).Length > 0 )
                _xmlData += "<Offset>" + SecurityElement.Escape( _rotatorOffset.Text.Trim().Replace( "--", "-" ) ) + "</Offset>";
            else
                _xmlData += "<Offset />";
            // The value is a decimal with no fraction digits, for example 10 becomes "10".
            if ( _setBearingDelay.Value.ToString().Length > 0 )
                _xmlData += "<SetBearingDelay>" + SecurityElement.Escape( _setBearingDelay.Value.ToString() ) + "</SetBearingDelay>";
            else
                _xmlData += "<SetBearingDelay />";
            _xmlData += "</Radio>";
            return _xmlData;
        }

        /// <summary>
        /// The switch document includes the custom names and the auto-track flag. The flag is false
        /// whenever the checkbox was disabled during load.
        /// </summary>
        public string GenerateSwitchXML()
        {
            string _xmlData = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>";
            _xmlData += "<!-- Generated by RCForb | " + SecurityElement.Escape( DateTime.Now.ToString() ) + " -->";
            _xmlData += "<Radio>";
            _xmlData += "<SwitchEnabled>" + SecurityElement.Escape( _switchEnabled.Checked.ToString() ) + "</SwitchEnabled>";
            _xmlData += "<Type>" + SecurityElement.Escape( GetRadioDriverIdFromString( _switchDriver.SelectedItem != null ? _switchDriver.SelectedItem.ToString() : "Dummy" ).ToString() ) + "</Type>";
            // The fallback Text applies only when no port is selected.
            _xmlData += "<SerialPort>" + SecurityElement.Escape( _switchPort.SelectedItem != null ? _switchPort.SelectedItem.ToString() : _switchPort.Text ) + "</SerialPort>";
            _xmlData += "<SerialRate>" + SecurityElement.Escape( _switchBaud.SelectedItem != null ? _switchBaud.SelectedItem.ToString() : _switchBaud.Text ) + "</SerialRate>";
            // foreach evaluates the split once, so the loop visits the original entries while each
            // rename updates _names. Later duplicate counts then see the earlier renames.
            string _names = _switchNames.Text.Trim();
            // Repeated names are renamed numerically by the helper so that each switch output
            // keeps a distinct label.
            foreach ( string _entity in CommaSeparatedValues.Split( _names ) )
            {
                if ( CommaSeparatedValues.CountDuplicateItemInList( _names, _entity ) > 1 )
                    _names = CommaSeparatedValues.RenameDuplicateItemInListNumerically( _names, _entity );
            }
            // The test uses the untrimmed text. Whitespace-only input therefore writes an empty
            // <Names></Names> element rather than <Names />.
            if ( _switchNames.Text.Length > 0 )
                _xmlData += "<Names>" + SecurityElement.Escape( _names ) + "</Names>";
            else
                _xmlData += "<Names />";
            _xmlData += "<AutoTrack>" + SecurityElement.Escape( _switchAutoTrack.Checked.ToString() ) + "</AutoTrack>";
            _xmlData += "</Radio>";
            return _xmlData;
        }

        /// <summary>
        /// Maps the preference combo to a Radio.FreqFormat. Both loading and saving call it, so
        /// changing the unit between load and save converts correctly in each direction.
        /// </summary>
        private Radio.FreqFormat GetFreqPref()
        {
            Radio.FreqFormat _f = Radio.FreqFormat.Hertz;
            // Index 0, and -1 when nothing is selected, both mean Hertz.
            switch ( _freqPref.SelectedIndex )
            {
                case 1: //Kilohertz
                    _f = Radio.FreqFormat.Kilohertz;
                    break;
                case 2: //Megahertz
                    _f = Radio.FreqFormat.Megahertz;
                    break;
            }
            return _f;
        }

        /// <summary>
        /// radio.xml is rewritten on every save. The device files exist only while their Enabled
        /// boxes are checked, so unchecking one deletes its stored settings, and the next load
        /// selects the first driver for that device.
        /// </summary>
        public void SaveRadioConfig()
        {
            //Make Folder if it doesn't exist
            if ( !Directory.Exists( "Settings" ) )
            {
                // The folder is relative to the current directory, the same base the loader
                // checks.
                Directory.CreateDirectory( "Settings" );
            }

            // Save Radio Configuration
            string _xmlData = GenerateRadioConfigXML();
            // When FromXML returns null, nothing is written and any existing radio.xml is kept.
            XmlDoc _doc = XmlDoc.FromXML( _xmlData );
            if ( _doc != null )
            {
                // XmlDoc.Save writes the parsed document rather than the raw string.
                _doc.Save( "Settings\\radio.xml" );
            }

            // Save Amp Configuration
            if ( _ampEnabled.Checked == true )
            {
                // The generated string is tested for null before it is parsed. The rotator and
                // switch paths below skip that test and rely only on the null check of FromXML.
                string _radioConfigSave = GenerateAmpXML();
                if ( _radioConfigSave == null )
                {
                    // A null document is treated as a hard failure, and the exception propagates
                    // out of the Save click.
                    throw ( new Exception( "GenerateAmpXML returned null string" ) );
                }
                XmlDoc _doc2 = XmlDoc.FromXML( _radioConfigSave );
                if ( _doc2 != null )
                {
                    _doc2.Save( "Settings\\amp.xml" );
                }
            }
            else
            {
                // The forward-slash path refers to the same file the backslash path writes on
                // Windows.
                if ( File.Exists( "Settings/amp.xml" ) )
                    File.Delete( "Settings/amp.xml" );
            }

            // Save Rotator Configuration
            if ( _rotatorEnabled.Checked == true )
            {
                string _radioConfigSave = GenerateRotatorXML();
                XmlDoc _doc2 = XmlDoc.FromXML( _radioConfigSave );
                if ( _doc2 != null )
                {
                    _doc2.Save( "Settings\\rotator.xml" );
                }
            }
            else
            {
                if ( File.Exists( "Settings/rotator.xml" ) )
                    File.Delete( "Settings/rotator.xml" );
            }

            // Save Switch Configuration
            if ( _switchEnabled.Checked == true )
            {
                string _radioConfigSave = GenerateSwitchXML();
                XmlDoc _doc2 = XmlDoc.FromXML( _radioConfigSave );
                if ( _doc2 != null )
                {
                    _doc2.Save( "Settings\\switch.xml" );
                }
            }
            else
            {
                if ( File.Exists( "Settings/switch.xml" ) )
                    File.Delete( "Settings/switch.xml" );
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// A null brand occurs while the brand combo is being cleared and refilled. The model list
        /// is left alone then.
        /// </summary>
        private void OnBrandChanged( object sender, EventArgs e )
        {
            // Every item in the brand combo is added as a string, so the cast holds for any
            // non-null selection.
            string _brand = ( string )_brandComboBox.SelectedItem;
            if ( _brand != null )
                RefreshModelList( _brand );
        }

        private void CloseButton_Click( object sender, EventArgs e )
        {
            // Cancel reports Abort rather than Cancel, the same as any close other than Save.
            DialogResult = DialogResult.Abort;
        }

        private void SaveButton_Click( object sender, EventArgs e )
        {
            // If saving throws, the flag and the result below are never set. The exception leaves
            // the click handler and the form stays open.
            SaveRadioConfig();
            // The flag must be set before DialogResult. Setting DialogResult closes the form and
            // raises FormClosing, which would otherwise replace OK with Abort.
            _ExitOnSave = true;
            DialogResult = DialogResult.OK;
        }

        protected void RadioConnectionWizard_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Every close that doesn't come from Save ends as Abort, including the Cancel button
            // and Escape, which is mapped through CancelButton.
            if ( _ExitOnSave == false ) //Only abort if we didnt click save button (auto close)
                DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// Toggling the filter can hide or show brands. The lists are rebuilt before the stored
        /// driver is reselected, so SetRadioDriverComboBox finds its brand when the filter allows
        /// it.
        /// </summary>
        private void OnUnstableChanged( object sender, EventArgs e )
        {
            // The brand and model lists are rebuilt with the new filter. The stored driver is then
            // reselected from radio.xml, falling back to the first model when it is now hidden.
            RefreshBrandList();
            RefreshModelList( ( string )_brandComboBox.SelectedItem );
            // Reading radio.xml here means a driver picked in this session but not saved is
            // replaced by the stored one.
            SetRadioDriverComboBox( GetStringForRadioDriverId( new RCF.XmlDoc( "Settings\\radio.xml" ).GetValue( "Type" ) ) );
        }

        /// <summary>
        /// CheckedChanged fires on uncheck as well as check, and this handler does not test
        /// Checked. Switching away from virtual mode therefore also runs these steps before the
        /// other type's handler sets its own state.
        /// </summary>
        private void radioButtonVirtualRemote_CheckedChanged( object sender, EventArgs e )
        {
            EnableTabs();
            useDTRforPTT.Checked = false;
            useRTSforPTT.Checked = false;
            // The PTT buttons are cleared before VOX is checked, so that only VOX ends up
            // selected.
            radioButtonPTTviaCAT.Checked = false;
            radioButtonPTTviaCAT.Enabled = false;
            radioButtonPTTviaSerial.Checked = false;
            radioButtonPTTviaSerial.Enabled = false;
            // Virtual mode always keys by VOX. Both pin boxes are cleared so that no COM line is
            // driven.
            radioButtonPTTviaVOX.Checked = true;
            radioButtonPTTviaSerial.Enabled = true;


            // All three panels are disabled, so in virtual mode only the Other Devices page stays
            // editable.
            panelRadioCat.Enabled = false;
            panelPTT.Enabled = false;
            panelRemoteLink.Enabled = false;
            comboBoxPTTcomPort.Enabled = false;

            // SerialPTT is the only brand offered. Id -1 resolves to the "Dummy" row, whose brand
            // is not in the combo.
            _brandComboBox.Items.Clear();
            _brandComboBox.Items.Add( "SerialPTT" );
            SetRadioDriverComboBox( GetStringForRadioDriverId( "-1" ) );
            // Resets every port combo to its first entry, including the device ports shown on
            // Other Devices.
            RefreshComPortList();
        }

        /// <summary>
        /// This handler is wired to both the full-remote and the link buttons. It runs on uncheck
        /// as well as check, so it branches on radioButtonFullRemote.Checked.
        /// </summary>
        private void radioButtonFullRemote_CheckedChanged( object sender, EventArgs e )
        {
            // The tabs are updated first, so the page set already matches the new type while the
            // driver state below changes.
            EnableTabs();
            //pick up where you left off
            int _type = -1;
            if ( File.Exists( "Settings/radio.xml" ) )
            {
                RCF.XmlDoc _doc = new RCF.XmlDoc( "Settings\\radio.xml" );
                // The stored Type is read only to decide which brand list to rebuild and which
                // driver to restore.
                _type = RCF.Numeric.ToInt( _doc.GetValue( "Type" ) );
            }

            if ( _type >= 0 && _type <= 1 )
            {
                _brandComboBox.Items.Clear();
                _brandComboBox.Items.Add( "HamRadioDeluxe" );
            }
            else if ( _type == 2 )
            {
                _brandComboBox.Items.Clear();
                _brandComboBox.Items.Add( "ShortwaveLog" );
            }
            else if ( _type == 500 )
            {
                // The SerialPTT link id is not a full-remote driver, so it is reset to -1 and the
                // default driver is used.
                _type = -1;
                RefreshBrandList();
            }
            else
            {
                RefreshBrandList();
            }
            // This requires at least one brand in the list, otherwise SelectedIndex = 0 throws.
            _brandComboBox.SelectedIndex = 0;

            // The full-remote branch restores CAT PTT, clears both pin boxes and hides the node
            // details. The link branch below forces COM PTT with both pins checked.
            if ( radioButtonFullRemote.Checked == true )
            {
                radioButtonPTTviaCAT.Checked = true;
                radioButtonPTTviaCAT.Enabled = true;
                radioButtonPTTviaSerial.Checked = false;
                panelRadioCat.Enabled = true;
                panelPTT.Enabled = true;
                useDTRforPTT.Checked = false;
                useRTSforPTT.Checked = false;
                panelRemoteLink.Enabled = false;
                RefreshComPortList();
                // This runs after RefreshComPortList, so the driver is restored but the port is
                // back to the first entry.
                SetRadioDriverComboBox( GetStringForRadioDriverId( _type.ToString() ) );
            }
            else
            {
                // Both pin boxes are checked. GenerateRadioConfigXML then saves SerialPTTPin as
                // RTS, because it tests RTS before DTR.
                useDTRforPTT.Checked = true;
                useRTSforPTT.Checked = true;
                radioButtonPTTviaCAT.Checked = false;
                radioButtonPTTviaCAT.Enabled = false;
                radioButtonPTTviaSerial.Checked = true;
                panelRadioCat.Enabled = false;
                panelPTT.Enabled = true;
                panelRemoteLink.Enabled = true;
                // This is re-enabled here because RefreshComPortList disables it when no ports
                // exist and virtual mode also disables it.
                comboBoxPTTcomPort.Enabled = true;


                //Force SerialPTT driver:
                _brandComboBox.Items.Clear();
                _brandComboBox.Items.Add( "SerialPTT" );
                // Link mode always forces the SerialPTT driver, id 500, whatever was stored.
                SetRadioDriverComboBox( GetStringForRadioDriverId( "500" ) );

                RefreshComPortList();
            }
        }

        /// <summary>
        /// Adds and removes pages to match the checked remote type. Full remote gives Remote Type,
        /// Radio Connection, PTT &amp; CW, Other Devices. Link gives Remote Type, Radio Node
        /// Details, PTT &amp; CW, Other Devices. Virtual gives Remote Type, Radio Node Details,
        /// Other Devices. With no type checked, only Remote Type is left.
        /// </summary>
        private void EnableTabs()
        {
            // The Insert indices assume the Remote Type page stays at index 0 and is never
            // removed.
            if ( radioButtonRemoteLink.Checked == true ) //Simplex
            {
                // Pages are removed before the inserts so that each Insert index stays within
                // range. For example, from the full-remote set the node page goes in at 1 and PTT
                // is already present.
                if ( tabControl1.TabPages.Contains( tabPageRadio ) )
                    tabControl1.TabPages.Remove( tabPageRadio );
                if ( !tabControl1.TabPages.Contains( tabPageStaticRadio ) )
                    tabControl1.TabPages.Insert( 1, tabPageStaticRadio );
                if ( !tabControl1.TabPages.Contains( tabPagePTT ) )
                    tabControl1.TabPages.Insert( 2, tabPagePTT );
                if ( !tabControl1.TabPages.Contains( tabPageOther ) )
                    tabControl1.TabPages.Insert( 3, tabPageOther );
            }
            else if ( radioButtonFullRemote.Checked == true ) //Full Remote
            {
                if ( !tabControl1.TabPages.Contains( tabPageRadio ) )
                    tabControl1.TabPages.Insert( 1, tabPageRadio );
                if ( !tabControl1.TabPages.Contains( tabPagePTT ) )
                    tabControl1.TabPages.Insert( 2, tabPagePTT );
                if ( !tabControl1.TabPages.Contains( tabPageOther ) )
                    tabControl1.TabPages.Insert( 3, tabPageOther );
                if ( tabControl1.TabPages.Contains( tabPageStaticRadio ) )
                    tabControl1.TabPages.Remove( tabPageStaticRadio );
            }
            else if ( radioButtonVirtualRemote.Checked == true ) //Testing
            {
                if ( !tabControl1.TabPages.Contains( tabPageStaticRadio ) )
                    tabControl1.TabPages.Insert( 1, tabPageStaticRadio );
                if ( !tabControl1.TabPages.Contains( tabPageOther ) )
                    tabControl1.TabPages.Insert( 2, tabPageOther );
                if ( tabControl1.TabPages.Contains( tabPageRadio ) )
                    tabControl1.TabPages.Remove( tabPageRadio );
                if ( tabControl1.TabPages.Contains( tabPagePTT ) )
                    tabControl1.TabPages.Remove( tabPagePTT );
            }
            else //Remote Type Not Selected
            {
                if ( tabControl1.TabPages.Contains( tabPageStaticRadio ) )
                    tabControl1.TabPages.Remove( tabPageStaticRadio );
                if ( tabControl1.TabPages.Contains( tabPageRadio ) )
                    tabControl1.TabPages.Remove( tabPageRadio );
                if ( tabControl1.TabPages.Contains( tabPagePTT ) )
                    tabControl1.TabPages.Remove( tabPagePTT );
                if ( tabControl1.TabPages.Contains( tabPageOther ) )
                    tabControl1.TabPages.Remove( tabPageOther );
            }

            if ( ShowOtherDevicesTabOnStart == true )
            {
                // Whenever any remote type is selected, the Other Devices page is the last page.
                // With none selected, only Remote Type is left.
                tabControl1.SelectedIndex = tabControl1.TabCount - 1;
            }
        }

        private void _serialDTR_CheckedChanged( object sender, EventArgs e )
        {
            // The CAT DTR choice is mirrored onto the PTT DTR box.
            useDTRforPTT.Checked = _serialDTR.Checked;
        }

        private void _serialRTS_CheckedChanged( object sender, EventArgs e )
        {
            // The RTS choice is mirrored the same way. During load these mirrors run before the
            // stored PTT pin is applied.
            useRTSforPTT.Checked = _serialRTS.Checked;
        }

        /// <summary>
        /// Acts only on check. Unchecking, which happens when another method is chosen, falls
        /// through without changes.
        /// </summary>
        private void radioButtonCATviaHRD_CheckedChanged( object sender, EventArgs e )
        {
            if ( radioButtonCATviaHRD.Checked == true ) //Using HRD for CAT Control
            {
                //Force PTT via CAT Control
                radioButtonPTTviaCAT.Checked = true;
                radioButtonPTTviaCAT.Enabled = true;
                radioButtonPTTviaSerial.Checked = false;
                radioButtonPTTviaSerial.Enabled = true;

                //last driver
                int _type = 1;
                if ( File.Exists( "Settings/radio.xml" ) )
                {
                    RCF.XmlDoc _doc = new RCF.XmlDoc( "Settings\\radio.xml" );
                    _type = RCF.Numeric.ToInt( _doc.GetValue( "Type" ) );
                }

                //Force HRD driver:

                _brandComboBox.Items.Clear();
                _brandComboBox.Items.Add( "HamRadioDeluxe" );
                // Selecting the single HamRadioDeluxe brand raises OnBrandChanged, which lists its
                // models and selects the first.
                _brandComboBox.SelectedIndex = 0;

                // The network settings are enabled and the serial port group is disabled, because
                // the HRD driver is reached over TCP.
                groupBoxHRD_SWL.Enabled = true;
                _driverGroup.Enabled = false;

                // The default port is written each time this method is chosen, replacing any
                // custom port typed before.
                _TCPport.Text = "7809";

                // The stored driver is reselected only when it is an HRD id (0 or 1). Otherwise
                // the HRD brand's first model stays selected.
                if ( _type >= 0 && _type <= 1 )
                {
                    SetRadioDriverComboBox( GetStringForRadioDriverId( _type.ToString() ) );
                }
            }
        }

        /// <summary>
        /// Works like the HRD handler with the ShortwaveLog brand and id 2 as the default. It also
        /// disables PTT over COM.
        /// </summary>
        private void radioButtonCATviaSWLog_CheckedChanged( object sender, EventArgs e )
        {
            if ( radioButtonCATviaSWLog.Checked == true ) //Using SWL for CAT Control, Disable PTT via COM
            {
                //Force PTT via CAT Control
                radioButtonPTTviaCAT.Checked = true;
                radioButtonPTTviaCAT.Enabled = true;
                radioButtonPTTviaSerial.Checked = false;
                // Keying over COM is not offered with Shortwave Log; PTT goes through CAT.
                radioButtonPTTviaSerial.Enabled = false;

                //last driver
                int _type = 2;
                if ( File.Exists( "Settings/radio.xml" ) )
                {
                    RCF.XmlDoc _doc = new RCF.XmlDoc( "Settings\\radio.xml" );
                    _type = RCF.Numeric.ToInt( _doc.GetValue( "Type" ) );
                }

                _brandComboBox.Items.Clear();
                _brandComboBox.Items.Add( "ShortwaveLog" );
                _brandComboBox.SelectedIndex = 0;

                groupBoxHRD_SWL.Enabled = true;
                _driverGroup.Enabled = false;

                // The default port for this method overwrites the text. LoadRadioConfig reapplies
                // any stored TCPPort after this runs.
                _TCPport.Text = "4502";

                if ( _type == 2 )
                {
                    SetRadioDriverComboBox( GetStringForRadioDriverId( _type.ToString() ) );
                }
            }
        }

        /// <summary>
        /// Acts only on check. It switches to the serial CAT settings and restores the stored
        /// driver only when that driver is a serial CAT id.
        /// </summary>
        private void radioButtonCATviaSerial_CheckedChanged( object sender, EventArgs e )
        {
            if ( radioButtonCATviaSerial.Checked == true ) //Using COM PORT for CAT Control
            {
                //Force PTT via CAT Control
                radioButtonPTTviaCAT.Checked = true;
                radioButtonPTTviaCAT.Enabled = true;
                radioButtonPTTviaSerial.Checked = false;
                radioButtonPTTviaSerial.Enabled = true;

                //last driver
                int _type = -1;
                if ( File.Exists( "Settings/radio.xml" ) )
                {
                    RCF.XmlDoc _doc = new RCF.XmlDoc( "Settings\\radio.xml" );
                    _type = RCF.Numeric.ToInt( _doc.GetValue( "Type" ) );
                }

                groupBoxHRD_SWL.Enabled = false;
                _driverGroup.Enabled = true;

                // Selects the alphabetically first brand and its first model. A stored HRD,
                // ShortwaveLog or SerialPTT id leaves that choice in place.
                RefreshBrandList();

                // Ids 0, 1, 2 and 500 belong to the other connection methods. Only serial CAT ids,
                // or -1 when nothing is stored, are reselected here.
                if ( _type > 2 && _type != 500 )
                {
                    SetRadioDriverComboBox( GetStringForRadioDriverId( _type.ToString() ) );
                }
                else if ( _type == -1 )
                {
                    SetRadioDriverComboBox( GetStringForRadioDriverId( _type.ToString() ) );
                }

                // This resets the radio, PTT and CW port combos to their first entries.
                RefreshComPortList();
            }
        }

        /// <summary>
        /// Each of the three PTT buttons raises its own event on uncheck as well as check, so the
        /// COM PTT group always follows whether PTT via COM is selected.
        /// </summary>
        private void radioButtonPTTviaVOX_CheckedChanged( object sender, EventArgs e )
        {
            _staticGroup.Enabled = radioButtonPTTviaSerial.Checked;
        }

        private void radioButtonPTTviaCAT_CheckedChanged( object sender, EventArgs e )
        {
            _staticGroup.Enabled = radioButtonPTTviaSerial.Checked;
        }

        private void radioButtonPTTviaSerial_CheckedChanged( object sender, EventArgs e )
        {
            _staticGroup.Enabled = radioButtonPTTviaSerial.Checked;
        }

        /// <summary>
        /// Only the radio document is previewed. The amp, rotator and switch XML are not included.
        /// </summary>
        private void previewButton_Click( object sender, EventArgs e )
        {
            WebBrowserDialog.ShowString( this, "Radio Configuration Preview", GenerateRadioConfigXML() );
        }

        /// <summary>
        /// The CW port group is editable only while external CW keying is enabled.
        /// </summary>
        private void radioButtonCWEnabled_CheckedChanged( object sender, EventArgs e )
        {
            groupBox6.Enabled = radioButtonCWEnabled.Checked;
        }

        /// <summary>
        /// Fires when a mouse selection closes the list, and also when the list closes with no
        /// change, in which case the same address is applied again.
        /// </summary>
        private void _modelComboBox_DropDownClosed( object sender, EventArgs e )
        {
            if ( _modelComboBox.SelectedItem != null )
            {
                string _model = _modelComboBox.SelectedItem.ToString();
                string _civ = GetRadioDriverCIVFromString( _model );
                if ( _civ != null )
                {
                    _serialCIV.Text = _civ;
                    // A CI-V address from the chosen model is added if missing, so that
                    // SelectedItem can select it.
                    if ( !_serialCIV.Items.Contains( _civ ) )
                        _serialCIV.Items.Add( _civ );
                    _serialCIV.SelectedItem = _civ;
                }
            }
        }

        private void _modelComboBox_KeyUp( object sender, KeyEventArgs e )
        {
            // Only the text changes here. The keyboard path does not add the address to the list.
            if ( _modelComboBox.SelectedItem != null )
            {
                string _model = _modelComboBox.SelectedItem.ToString();
                string _civ = GetRadioDriverCIVFromString( _model );
                if ( _civ != null )
                    _serialCIV.Text = _civ;
            }
        }
        #endregion

        /// <summary>
        /// The names must match the model tokens from GetBrandList exactly. The designer's switch
        /// items are replaced in the constructor, so the supported list decides which names appear.
        /// </summary>
        private void _switchDriver_SelectedIndexChanged( object sender, EventArgs e )
        {
            _switchAutoTrack.Enabled = ( ( _switchDriver.SelectedItem.ToString() == "KAT500" ) || ( _switchDriver.SelectedItem.ToString() == "PANT8" ) );
        }

        /// <summary>
        /// The minus sign is accepted anywhere in the text. GenerateRotatorXML collapses one
        /// doubled minus, but it does not rearrange the sign.
        /// </summary>
        private void _rotatorOffset_KeyPress( object sender, KeyPressEventArgs e )
        {
            // Digits, control keys and '-' in any position are let through. The offset text is not
            // range-checked before it is saved.
            e.Handled = !( char.IsDigit( e.KeyChar ) || char.IsControl( e.KeyChar ) || ( e.KeyChar == '-' ) );
        }

        private void _rotatorBaud_KeyPress( object sender, KeyPressEventArgs e )
        {
            // IsControl admits Backspace and Ctrl-key chords. The preset rates in the list are
            // unaffected by this filter.
            e.Handled = !( char.IsDigit( e.KeyChar ) || char.IsControl( e.KeyChar ) ); //Only Allow numbers and backspace for baud
        }

        private void _switchBaud_KeyPress( object sender, KeyPressEventArgs e )
        {
            // The switch baud uses the same digit filter as the other rate combos.
            e.Handled = !( char.IsDigit( e.KeyChar ) || char.IsControl( e.KeyChar ) ); //Only Allow numbers and backspace for baud
        }

        private void _ampBaud_KeyPress( object sender, KeyPressEventArgs e )
        {
            // The amp baud uses the same filter. A typed rate that is not in the list is saved
            // through the Text fallback in GenerateAmpXML.
            e.Handled = !( char.IsDigit( e.KeyChar ) || char.IsControl( e.KeyChar ) ); //Only Allow numbers and backspace for baud
        }

        private void _serialRate_KeyPress( object sender, KeyPressEventArgs e )
        {
            // The radio's serial rate uses the same filter. LoadRadioConfig appends a custom rate
            // to the list when one is stored.
            e.Handled = !( char.IsDigit( e.KeyChar ) || char.IsControl( e.KeyChar ) ); //Only Allow numbers and backspace for baud
        }

        private void _TCPport_KeyPress( object sender, KeyPressEventArgs e )
        {
            // Only digits are accepted, but the range is not checked. For example, "99999" is
            // saved to TCPPort as typed.
            e.Handled = !( char.IsDigit( e.KeyChar ) || char.IsControl( e.KeyChar ) ); //Only Allow numbers and backspace for port
        }
    }
}
