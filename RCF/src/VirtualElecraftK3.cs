/*
 * Lets a program that speaks a two-letter, semicolon-terminated transceiver command set control an
 * IRadio through either a serial ComPort or a virtual COM port control. Received text is cut into
 * commands and passed to ProcessCommand. ProcessCommand answers queries through WriteToPort from
 * the radio's current state and turns most set commands into entries on a small queue. A
 * background worker started by Connect drains that queue, one entry every 50 ms, into the radio's
 * setters. Once the client enables an AI level, radio events push unsolicited reports through
 * WriteToPort. Connect must run before traffic flows, and Disconnect stops the worker and detaches
 * handlers.
 */
using System;
using RalsaRex;
using AxVSPortLib;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO.Ports;

namespace RCF
{
    /// <summary>
    /// Exactly one of _port and _vport is set, depending on the constructor used, and every port
    /// operation checks both for null, so the same command handling serves either transport. State
    /// such as AIMode, K2Mode, the last frequencies and the command queue belongs to each instance,
    /// while the RTS guard fields are static.
    /// </summary>
    public class VirtualElecraftK3
    {
        /// <summary>
        /// Both events carry the message text as the sender argument with EventArgs.Empty, so
        /// subscribers read the text by casting sender to string. Info receives the SET, CW, DATA,
        /// RX_IGNORE_BY_KY and UNKOWN log lines. Error is raised only when the virtual port can be
        /// neither created nor reattached.
        /// </summary>
        public event EventHandler Info;
        public event EventHandler Error;
        /// <summary>
        /// Raises nothing when no handler is subscribed, so callers may leave logging unattached.
        /// </summary>
        private void OnInfo(string data)
        {
            if (Info != null)
                Info(data, EventArgs.Empty);
        }
        private void OnError(string data)
        {
            if (Error != null)
                Error(data, EventArgs.Empty);
        }
        /// <summary>
        /// The two transports: _port for a serial port and _vport for the virtual port control. The
        /// constructors assign only one of them, and the other stays null.
        /// </summary>
        ComPort _port = null;
        VirtualComPort _vport = null;
        /// <summary>
        /// _radio can be null. The branches that test it either skip their work or send a default
        /// reply in that case.
        /// </summary>
        IRadio _radio = null;
        /// <summary>
        /// Fixed version text appended to every RV reply.
        /// </summary>
        private const string _driverVer = "05.00";

        // for thread safe calls
        object comReadWriteLock = new object();

        /// <summary>
        /// Creation
        /// </summary>
        /// <param name="port"></param>
        public VirtualElecraftK3(ComPort port, IRadio radio)
        {
            // Only stores references. Nothing is opened or subscribed until Connect.
            _port = port;
            _radio = radio;
        }

        /// <summary>
        /// Virtual-port variant. _port stays null, so the serial paths in Connect, Disconnect and
        /// WriteToPort are skipped.
        /// </summary>
        public VirtualElecraftK3(VirtualComPort port, IRadio radio)
        {
            _vport = port;
            _radio = radio;
        }

        /// <summary>
        /// Lets an instance that was never disconnected still close its port, detach its handlers
        /// and stop its worker when it is collected.
        /// </summary>
        ~VirtualElecraftK3()
        {
            this.Disconnect();
        }
        #region attach IRadio events
        /// <summary>
        /// Keeps repeated Connect calls from adding the seven radio subscriptions twice, and lets
        /// Disconnect remove them only once.
        /// </summary>
        private bool eventsAttached = false;
        /// <summary>
        /// Auto-information level chosen by the client's AI command. While it is Off, every radio
        /// event handler except the button-list one writes nothing.
        /// </summary>
        private AIModes AIMode = AIModes.Off;
        /// <summary>
        /// Chosen by K2 commands. K22 and K23 widen the GT, NB, PC and KY replies, and K22 also
        /// switches FW to its 6-digit form while K3 is at K30.
        /// </summary>
        private K2Modes K2Mode = K2Modes.K20;
        /// <summary>
        /// Chosen by K3 commands. K31 moves the S-meter reply to a 0..21 scale and keeps FW at 4
        /// digits.
        /// </summary>
        private K3Modes K3Mode = K3Modes.K30;
        /// <summary>
        /// Last numeric VFO A frequency read from the radio. FA queries, FA auto reports and IF
        /// replies fall back to it when GetFrequency is not numeric, so they always carry digits to
        /// pad.
        /// </summary>
        private string lastFreqA = "50000";
        /// <summary>
        /// The VFO B counterpart, used by FB queries and FB auto reports.
        /// </summary>
        private string lastFreqB = "50000";
        /// <summary>
        /// Raw text of the radio's button list. It is only searched for "TXd" with Contains, and
        /// that choice selects the transmit button used by RTS, TX and RX.
        /// </summary>
        private string allowedButtons = "";
        /// <summary>
        /// Accepts only the first button list received and ignores later ones, so the TX/TXd choice
        /// is fixed from then on.
        /// </summary>
        public void SetAllowedButtons(string data)
        {
            // An empty string means nothing has been accepted yet. An empty incoming list leaves
            // it empty, so the next non-empty list can still be taken.
            if (allowedButtons.Length <= 0)
                allowedButtons = data;
        }
        /// <summary>
        /// Opens whichever port was given and subscribes to radio events only once
        /// (eventsAttached). It then starts the queue worker. Each call starts a new worker thread,
        /// even if the previous one is still running.
        /// </summary>
        public void Connect()
        {
            // Set before the worker is created so its loop condition already holds when it starts.
            // Disconnect does nothing unless this is true, so the flag also marks the instance as
            // connected.
            _isRunning = true;

            // The serial port is opened only if it is closed. Its DataReceived handler then feeds
            // commands to ProcessCommand under comReadWriteLock.
            if (_port != null)
            {
                if (!_port.IsOpen)
                    _port.Open();
                _port.DataReceived += new SerialDataReceivedEventHandler(_port_DataReceived); // Add event handler.
            }
            if (_vport != null)
            {
                // VSPort calls are marshalled onto the control's UI thread with Invoke. If the
                // port cannot be created, reattaching is tried, and only when both fail is an
                // Error raised.
                _vport.Invoke(new Action(() =>
                {
                    if (!_vport.CreatePort())
                        if (!_vport.ReAttach())
                            OnError("Unable to Create or Re-Attach to Virtual Com Port (" + _vport.PortName + ")");
                    // OnOpenClose is subscribed only when the port reports open right after
                    // creation or reattach. The RTS and receive handlers are added later, from
                    // that event, each time the client opens the port.
                    if (_vport.IsOpen)
                    {
                        this._vport.ComPort.OnOpenClose += new _IVSPortAxEvents_OnOpenCloseEventHandler(VirtualComPort_OnOpenClose);
                    }
                }));
            }
            if (!eventsAttached)
            {
                // The seven subscriptions cover frequency A and B, the S-meter, the button list,
                // single buttons, dropdowns and sliders. Every handler except Buttons writes
                // output only while AIMode is not Off, and Buttons only records the allowed list.
                if (_radio != null)
                {
                    _radio.Frequency += new ItemDataEventHandler(_radio_Frequency);
                    _radio.FrequencyB += new ItemDataEventHandler(_radio_FrequencyB);
                    _radio.Smeter += new ItemDataEventHandler(_radio_Smeter);
                    _radio.Buttons += new ItemDataEventHandler(_radio_Buttons);
                    _radio.Button += new ItemDataEventHandler(_radio_Button);
                    _radio.Dropdown += new ItemDataEventHandler(_radio_Dropdown);
                    _radio.Slider += new ItemDataEventHandler(_radio_Slider);
                }
                // The flag is set even when _radio is null, so a later Connect makes no further
                // subscription attempt.
                eventsAttached = true;
            }
            // Marked as a background thread so it does not keep the process from exiting. Its loop
            // reads _isRunning, which Disconnect clears.
            Thread th = new Thread(new ThreadStart(ProcessSetCommandsThread));
            th.Name = "VirtualElecraftK3_ProcessSetCommandsThread";
            th.IsBackground = true;
            th.Start();
        }
        /// <summary>
        /// Routes the radio's button list into SetAllowedButtons, where only the first non-empty
        /// list is kept. The first list received therefore decides between TX and TXd.
        /// </summary>
        private void _radio_Buttons(object sender, ItemDataEventArgs e)
        {
            SetAllowedButtons(e.Data);
        }
        /// <summary>
        /// Both fields start when the type is first used. RTS is therefore ignored until an RTS
        /// event arrives more than 2 s after that moment or after the latest open or close.
        /// </summary>
        static bool ignoreRTS = true;
        static DateTime vportOpenedAt = DateTime.Now;
        /// <summary>
        /// Attaches RTS and receive handlers while the port is open and detaches them on close.
        /// Each removal is wrapped in its own try so that a failure on one does not stop the other.
        /// </summary>
        private void VirtualComPort_OnOpenClose(object sender, _IVSPortAxEvents_OnOpenCloseEvent e)
        {
            // Reset on both opening and closing, which restarts the 2 s window in which RTS
            // changes are ignored.
            vportOpenedAt = DateTime.Now;
            if (e.opened == true)
            {
                // The receive and RTS handlers exist only while the client holds the port open, so
                // no commands are read from a closed port.
                this._vport.ComPort.OnRTS += new _IVSPortAxEvents_OnRTSEventHandler(VirtualComPort_OnRTS);
                this._vport.ComPort.OnRxChar += new _IVSPortAxEvents_OnRxCharEventHandler(ComPort_OnRxChar);
            }
            else
            {
                // Re-arms the RTS guard, so after the next open the radio is not keyed until the 2
                // s window has passed again.
                ignoreRTS = true;
                try
                {
                    this._vport.ComPort.OnRTS -= new _IVSPortAxEvents_OnRTSEventHandler(VirtualComPort_OnRTS);
                }
                catch (Exception) { }
                try
                {
                    this._vport.ComPort.OnRxChar -= new _IVSPortAxEvents_OnRxCharEventHandler(ComPort_OnRxChar);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// A change on the virtual port's RTS line drives transmit. RTS is ignored for 2 s after
        /// the port opens or closes so that line toggling during open does not key the radio.
        /// ignoreRTS and vportOpenedAt are static, so all instances share them.
        /// </summary>
        private void VirtualComPort_OnRTS(object sender, _IVSPortAxEvents_OnRTSEvent e)
        {
            // The guard clears itself lazily on the first RTS event that arrives more than 2 s
            // after vportOpenedAt, and that same event is acted on. Example: with the port opened
            // at t = 0, RTS at t = 1.5 s is dropped and RTS at t = 2.1 s keys the radio.
            if (ignoreRTS)
                if ((DateTime.Now - vportOpenedAt).TotalSeconds > 2)
                    ignoreRTS = false;
            if (!ignoreRTS)
            {
                string buttonName = "TX";
                // Uses "TXd" when the remote radio lists that button, and "TX" otherwise. RX and
                // TX commands choose the button the same way.
                if (allowedButtons.Contains("TXd"))
                    buttonName = "TXd";
                else
                    buttonName = "TX";
                // Goes through the queue like other sets, so the radio changes on the worker's
                // next cycle rather than inside this event. The value is "1" when RTS is asserted
                // and "0" when it is released.
                SetButton(buttonName, e.rts ? "1" : "0");
                OnInfo("SET: " + buttonName + " " + e.rts.ToString());
            }
        }

        /// <summary>
        /// Runs only while running, so a second call, including the one from the finalizer, does
        /// nothing. Clearing _isRunning makes the queue worker exit after its current 50 ms sleep.
        /// </summary>
        public void Disconnect()
        {
            if (_isRunning)
            {
                _isRunning = false;

                // Detaching uses new delegate instances. C# removal matches on target and method,
                // so these remove the handlers that Connect added. Clearing eventsAttached lets a
                // later Connect subscribe again.
                if (eventsAttached)
                {
                    eventsAttached = false;
                    if (_radio != null)
                    {
                        _radio.Frequency -= new ItemDataEventHandler(_radio_Frequency);
                        _radio.FrequencyB -= new ItemDataEventHandler(_radio_FrequencyB);
                        _radio.Smeter -= new ItemDataEventHandler(_radio_Smeter);
                        _radio.Buttons -= new ItemDataEventHandler(_radio_Buttons);
                        _radio.Button -= new ItemDataEventHandler(_radio_Button);
                        _radio.Dropdown -= new ItemDataEventHandler(_radio_Dropdown);
                        _radio.Slider -= new ItemDataEventHandler(_radio_Slider);
                    }
                    if (_port != null)
                        _port.DataReceived -= new SerialDataReceivedEventHandler(_port_DataReceived);
                    // Virtual-port handlers, including OnOpenClose, are only detached here while
                    // the port still reports open.
                    if (_vport != null)
                        if (_vport.IsOpen)
                        {
                            this._vport.ComPort.OnOpenClose -= new _IVSPortAxEvents_OnOpenCloseEventHandler(VirtualComPort_OnOpenClose);
                            try
                            {
                                this._vport.ComPort.OnRTS -= new _IVSPortAxEvents_OnRTSEventHandler(VirtualComPort_OnRTS);
                            }
                            catch (Exception) { }
                            try
                            {
                                this._vport.ComPort.OnRxChar -= new _IVSPortAxEvents_OnRxCharEventHandler(ComPort_OnRxChar);
                            }
                            catch (Exception) { }
                        }
                }
                // Ports are closed after the handlers are removed. The serial port closes
                // directly, while the virtual port close is marshalled onto the control's thread
                // with Invoke, as its creation was.
                if (_port != null)
                    if (_port.IsOpen) _port.Close();
                if (_vport != null)
                    if (_vport.IsOpen)
                    {
                        _vport.Invoke(new Action(() =>
                        {
                            _vport.Close();
                        }));
                    }
            }
        }
        /// <summary>
        /// Only CW Speed changes produce output, and only at AI2 or AI3, as a KS report built from
        /// the slider. Other sliders are ignored.
        /// </summary>
        private void _radio_Slider(object sender, ItemDataEventArgs e)
        {
            if (AIMode != AIModes.Off)
            {
                switch (e.Item)
                {
                    case "CW Speed":
                        if (AIMode == AIModes.AI2 || AIMode == AIModes.AI3)
                            WriteToPort(GenerateKS_RSP());
                        break;
                }
            }
        }

        /// <summary>
        /// Mode changes are reported as a full IF line at AI1 and AI3 but as an MD line at AI2. Sub
        /// Mode and Antenna report only at AI2 and AI3, and other dropdowns send nothing.
        /// </summary>
        private void _radio_Dropdown(object sender, ItemDataEventArgs e)
        {
            if (AIMode != AIModes.Off)
            {
                switch (e.Item)
                {
                    case "Mode":
                        if (AIMode == AIModes.AI1 || AIMode == AIModes.AI3)
                            WriteToPort(GenerateIF_RSP());
                        else if (AIMode == AIModes.AI2)
                            WriteToPort(GenerateMD_RSP(false));
                        break;
                    case "Sub Mode":
                        if (AIMode == AIModes.AI2 || AIMode == AIModes.AI3)
                            WriteToPort(GenerateMD_RSP(true));
                        break;
                    case "Antenna":
                        if (AIMode == AIModes.AI2 || AIMode == AIModes.AI3)
                            WriteToPort(GenerateAN_RSP());
                        break;
                }
            }
        }

        /// <summary>
        /// Only Split is reported, at any AI level except Off. The reply is an FR0 and FT pair in
        /// one write, with the FT digit following the split state as Numeric.ToBool reads it.
        /// </summary>
        private void _radio_Button(object sender, ItemDataEventArgs e)
        {
            if (AIMode != AIModes.Off)
            {
                switch (e.Item)
                {
                    case "Split":
                        if (Numeric.ToBool(e.Data))
                            WriteToPort("FR0;FT1;");
                        else
                            WriteToPort("FR0;FT0;");
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The S-meter report is a fixed value and does not use the meter reading.
        /// </summary>
        private void _radio_Smeter(object sender, ItemDataEventArgs e)
        {
            if (AIMode != AIModes.Off)
            {
                WriteToPort("SM0006;");
            }
        }

        /// <summary>
        /// Unsolicited FB reports are sent only at AI2 and AI3.
        /// </summary>
        private void _radio_FrequencyB(object sender, ItemDataEventArgs e)
        {
            if (AIMode != AIModes.Off)
            {
                if (AIMode == AIModes.AI2 || AIMode == AIModes.AI3)
                {
                    // A non-numeric reading keeps the previous lastFreqB, so the report always
                    // carries digits. Example: "7074000" is padded to 11 digits and sent as
                    // FB00007074000;.
                    if (Numeric.IsNumeric(_radio.GetFrequencyB()))
                        lastFreqB = _radio.GetFrequencyB();
                    string strFreq = lastFreqB;
                    strFreq = strFreq.PadLeft(11, '0');
                    WriteToPort("FB" + strFreq + ";");
                }
            }
        }
        /// <summary>
        /// AI2 sends a bare FA update, while AI1 and AI3 send a full IF report instead.
        /// </summary>
        private void _radio_Frequency(object sender, ItemDataEventArgs e)
        {
            if (AIMode != AIModes.Off)
            {
                // At AI2 only the FA line is sent. Example: 14074000 goes out as FA00014074000;.
                // At AI1 and AI3 the IF builder refreshes lastFreqA itself.
                if (AIMode == AIModes.AI2)
                {
                    if (Numeric.IsNumeric(_radio.GetFrequency()))
                        lastFreqA = _radio.GetFrequency();
                    string strFreq = lastFreqA;
                    strFreq = strFreq.PadLeft(11, '0');
                    WriteToPort("FA" + strFreq + ";");
                }
                if (AIMode == AIModes.AI1 || AIMode == AIModes.AI3)
                    WriteToPort(GenerateIF_RSP());
            }
        }

        private void _port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // comReadWriteLock serialises overlapping DataReceived events, and each command is
            // handled while the lock is held, so replies to serial commands are also written
            // inside it. Any exception ends this batch and is discarded.
            lock (comReadWriteLock)
            {
                try
                {
                    // was getting InvalidOperationException here, this should fix it
                    while (_port != null && _port.IsOpen && _port.BytesToRead > 0)
                        ProcessCommand(_port.ReadTo(";").Trim(this.badChars));
                }
                catch (Exception) { }
            }
        }
        #endregion
        #region Elecraft Protocol

        /// <summary>
        /// Shared by the buffer append in ComPort_OnRxChar and by WriteToPort, so reading from and
        /// writing to the virtual port control do not overlap.
        /// </summary>
        object vPortLock = new object();
        /// <summary>
        /// Holds virtual-port text across receive events until a ";" completes a command. It can
        /// contain several commands or a partial one.
        /// </summary>
        string _strBuffer = "";

        private void ComPort_OnRxChar(object sender, _IVSPortAxEvents_OnRxCharEvent e)
        {
            lock (vPortLock)
            {
                _strBuffer += _vport.ComPort.ReadStr();
            }
            // Splits every complete ";"-terminated command out of the buffer and keeps the
            // unterminated tail for the next OnRxChar event. Split always returns at least two
            // parts here because the buffer contains ";", so the break exists only as a guard.
            // Reading and splitting happen outside vPortLock.
            if (_strBuffer.Contains(";"))
            {
                while (_strBuffer.Contains(";"))
                {
                    // Example: a buffer of "FA;IF;MD" yields FA and then IF, and leaves "MD"
                    // buffered for the next receive event.
                    string[] parts = _strBuffer.Split(';');
                    string command = parts[0];
                    if (parts.Length > 1)
                        _strBuffer = _strBuffer.Substring(command.Length + 1);
                    ProcessCommand(command.Trim(badChars));
                    
                    if (parts.Length <= 1)
                        break;
                }
            }
        }

        /// <summary>
        /// Trimmed from both ends of every command before dispatch. A CR, LF or NUL around a
        /// command therefore does not shift its first two letters or the length checks that
        /// separate sets from queries.
        /// </summary>
        private char[] badChars = new char[] { '\0', '\r', '\n', '\r', '\0' };
        /// <summary>
        /// Handles one command without its ";". The first two characters, upper-cased, select the
        /// handler. Most two-letter commands answer a query when nothing follows the letters and
        /// only log a set when something does. Longer or "$" forms use a length of 3 as the
        /// threshold.
        /// </summary>
        private void ProcessCommand(string read)
        {
            // Anything two characters or longer is dispatched by its first two letters. A single
            // character goes to the step branch at the end, and an empty string does nothing.
            if (read.Length > 1)
            {
                // r, the upper-cased copy, drives matching and the SET log lines. read keeps the
                // original case and is used for the UPB/DNB prefixes, the Z/Y step digits and KY
                // message text.
                string r = read.ToUpper();
                switch (r.Substring(0, 2))
                {
                    // The threshold is 3 because "AG$" without a value is a 3-character
                    // sub-receiver query. "AG$" gets AG$000; and a bare "AG" gets AG000;.
                    case "AG":
                        if (r.Length > 3)
                            OnInfo("SET: " + r);
                        else
                        {
                            if (r.Contains("AG$"))
                                WriteToPort("AG$000;");
                            else
                                WriteToPort("AG000;");
                        }
                        break;
                    // AI4 is treated as AI2. An AI command with no recognised digit is a query and
                    // reports the current level.
                    case "AI":
                        // Matching uses Contains, and the checks run from AI0 to AI4 with the
                        // first hit winning. Setting a level writes no reply.
                        if (r.Contains("AI0"))
                            AIMode = AIModes.Off;
                        else if (r.Contains("AI1"))
                            AIMode = AIModes.AI1;
                        else if (r.Contains("AI2"))
                            AIMode = AIModes.AI2;
                        else if (r.Contains("AI3"))
                            AIMode = AIModes.AI3;
                        else if (r.Contains("AI4"))
                            AIMode = AIModes.AI2;
                        else
                        {
                            if (AIMode == AIModes.AI3)
                                WriteToPort("AI3;");
                            else if (AIMode == AIModes.AI2)
                                WriteToPort("AI2;");
                            else if (AIMode == AIModes.AI1)
                                WriteToPort("AI1;");
                            else
                                WriteToPort("AI0;");
                        }
                        break;
                    case "AN":
                        // A set applies only when the radio exposes an Antenna dropdown. Only AN1
                        // and AN2 are mapped, to One and Two, and other digits are logged without
                        // effect.
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                            if (_radio != null)
                                if (_radio.RadioState.dropdown.ContainsKey("Antenna"))
                                {
                                    if (r.StartsWith("AN1"))
                                        SetDropdown("Antenna", "One");
                                    else if (r.StartsWith("AN2"))
                                        SetDropdown("Antenna", "Two");
                                }
                        }
                        else
                            WriteToPort(GenerateAN_RSP());
                        break;
                    // AP is one of several commands, with CP, DV, ES, LK, LN, PS, RT, SB, VX and
                    // XT, whose sets are only logged and whose queries get a fixed reply that
                    // never reads the radio.
                    case "AP":
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort("AP0;");
                        break;
                    // Reports transmit when either the TX or the TXd button is on, the same test
                    // used by TQ and the IF tx flag. Without a radio no reply is written.
                    case "BG":
                        if (_radio != null)
                        {
                            if (Numeric.ToBool(_radio.GetButton("TX")))
                                WriteToPort("BG00T;");
                            else if (Numeric.ToBool(_radio.GetButton("TXd")))
                                WriteToPort("BG00T;");
                            else
                                WriteToPort("BG00R;");
                        }
                        break;
                    case "BN":
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort(GenerateBN_RSP());
                        break;
                    case "BW":
                        // With a threshold of 3, a 3-character form such as "BW$" is also answered
                        // as a query, with the same fixed reply as "BW".
                        if (r.Length > 3)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort("BW0280;");
                        break;
                    case "CP":
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort("CP000;");
                        break;
                    case "CW":
                        if (r.Length > 3)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort("CW60;");
                        break;
                    // DB and DS are acknowledged with a bare terminator and no value.
                    case "DB":
                        WriteToPort(";");
                        break;
                    case "DS":
                        WriteToPort(";");
                        break;
                    case "DN":
                        if (read.StartsWith("DNB"))
                        {
                            // DNB steps VFO B down. The step index is clamped to 0..9, so "DNB12"
                            // uses index 9 (step 200), and with no digit index 0 (step 1) is used.
                            int dbindex = 0;
                            if (read.Length > 3)
                                dbindex = Math.Min(Math.Max(Numeric.ToInt(read.Substring(3)), 0), UpDnStepSizes.Length - 1);
                            tmpStep = UpDnStepSizes[dbindex];
                            // The base is the radio's current VFO B state, not lastSetFreqB, and
                            // Math.Round drops any fraction from the parsed value.
                            tmpFreq = Math.Round(Numeric.ToDouble(_radio.RadioState.frequencyB) - (tmpStep));
                            // The step is applied only when the result is below the last VFO B
                            // frequency sent, or when nothing has been sent yet, because
                            // lastSetFreqB is 0.
                            if (tmpFreq < lastSetFreqB || lastSetFreqB == 0)
                                SetFrequencyB(tmpFreq + "");
                        }
                        else
                        {
                            int index = 0;
                            if (read.Length > 2)
                                index = Math.Min(Math.Max(Numeric.ToInt(read.Substring(2)), 0), UpDnStepSizes.Length - 1);
                            tmpStep = UpDnStepSizes[index];
                            tmpFreq = Math.Round(Numeric.ToDouble(_radio.RadioState.frequency) - (tmpStep));
                            if (tmpFreq < lastSetFreq || lastSetFreq == 0)
                                SetFrequency(tmpFreq + "");
                        }
                        break;
                    case "DT":
                        // Only the exact texts DT0 to DT3 map to a Data Mode item, and only when
                        // the radio has that dropdown. Any other set text is just logged.
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                            if (_radio != null)
                                if (_radio.RadioState.dropdown.ContainsKey("Data Mode"))
                                {
                                    switch (r)
                                    {
                                        case "DT0":
                                            SetDropdown("Data Mode", "DATA");
                                            break;
                                        case "DT1":
                                            SetDropdown("Data Mode", "AFSK");
                                            break;
                                        case "DT2":
                                            SetDropdown("Data Mode", "FSK");
                                            break;
                                        case "DT3":
                                            SetDropdown("Data Mode", "PSK");
                                            break;
                                    }
                                }
                        }
                        else
                            WriteToPort(GenerateDT_RSP());
                        break;
                    case "DV":
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort("DV0;");
                        break;
                    case "ES":
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort("ES0;");
                        break;
                    case "FA":
                        // The threshold is 3, so a 3-character form such as "FA1" still counts as
                        // a query, and a set needs at least one more digit.
                        if (r.Length > 3)
                        {
                            OnInfo("SET: " + r);
                            // The frequency digits have leading zeros stripped. Example:
                            // "FA00014074000" becomes "14074000". A frequency made only of zeros
                            // becomes empty and is then passed to Numeric.IsNumeric.
                            string freq = r.Replace("FA", "").TrimStart('0');
                            if (Numeric.IsNumeric(freq))
                            {
                                // The new value is throttled and queued by SetFrequency, so it
                                // reaches the radio on the worker thread.
                                if (_radio != null)
                                    SetFrequency(freq);
                            }
                        }
                        else
                        {
                            // Answers with the radio's frequency when it is numeric, and otherwise
                            // with the last good value, which starts at "50000". The value is
                            // padded to the 11 digits the reply expects.
                            if (Numeric.IsNumeric(_radio.GetFrequency()))
                                lastFreqA = _radio.GetFrequency();
                            WriteToPort("FA" + lastFreqA.PadLeft(11, '0') + ";");
                        }
                        break;
                    case "FB":
                        if (r.Length > 3)
                        {
                            OnInfo("SET: " + r);
                            // Same parsing as FA, but routed to SetFrequencyB, which keeps its own
                            // last value and shares the one-second window with VFO A.
                            string freq = r.Replace("FB", "").TrimStart('0');
                            if (Numeric.IsNumeric(freq))
                            {
                                if (_radio != null)
                                    SetFrequencyB(freq);
                            }
                        }
                        else
                        {
                            if (Numeric.IsNumeric(_radio.GetFrequencyB()))
                                lastFreqB = _radio.GetFrequencyB();
                            // A non-numeric VFO B reading falls back to lastFreqB, which starts at
                            // "50000".
                            WriteToPort("FB" + lastFreqB.PadLeft(11, '0') + ";");
                        }
                        break;
                    case "FR":
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                            // Any FR set, whatever its digit, turns split off when it is on.
                            if ((_radio != null) && (_radio.RadioState.button.ContainsKey("Split")))
                                if (Numeric.ToBool(_radio.GetButton("Split")))
                                    SetButton("Split", "0");
                        }
                        else
                            WriteToPort("FR0;");
                        break;
                    case "FT":
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                            if ((_radio != null) && (_radio.RadioState.button.ContainsKey("Split")))
                            {
                                // FT1 turns split on only when it is off, and FT0 turns it off
                                // only when it is on, so a repeated FT does not queue a toggle.
                                // Other digits change nothing.
                                if (r.StartsWith("FT1") &&!Numeric.ToBool(_radio.GetButton("Split")))
                                    SetButton("Split", "1");
                                else
                                    if (r.StartsWith("FT0") && Numeric.ToBool(_radio.GetButton("Split")))
                                    SetButton("Split", "0");
                            }
                            
                        }
                        else
                        {
                            // Without a radio no FT reply is written.
                            if (_radio != null)
                            {
                                // When the radio has no Split button, split is inferred from the
                                // VFO and transmit-VFO buttons: a selected VFO whose matching Tx
                                // button is not "1" counts as split.
                                bool isSplitOn = false;
                                if (_radio.RadioState.HasButton("Split"))
                                    isSplitOn = Numeric.ToBool(_radio.GetButton("Split"));
                                else
                                {
                                    if(_radio.RadioState.HasButton("VFO A")&&_radio.RadioState.HasButton("Tx-m"))
                                    {
                                        if(_radio.GetButton("VFO A")=="1" && _radio.GetButton("Tx-m") !="1")
                                            isSplitOn = true;
                                    }
                                    if (_radio.RadioState.HasButton("VFO B") && _radio.RadioState.HasButton("Tx-s"))
                                    {
                                        if (_radio.GetButton("VFO B") == "1" && _radio.GetButton("Tx-s") != "1")
                                            isSplitOn = true;
                                    }
                                }
                                if (isSplitOn)
                                    WriteToPort("FT1;");
                                else
                                    WriteToPort("FT0;");
                            }
                        }
                        break;
                    case "FW":
                        // A threshold of 3 lets "FW$" be answered as a sub-receiver query. Longer
                        // text is only logged.
                        if (r.Length > 3)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                        {
                            if (r.StartsWith("FW$"))
                                WriteToPort(GenerateFW_RSP(true));
                            else
                                WriteToPort(GenerateFW_RSP(false));
                        }
                        break;
                    case "GT":
                        if (r.Length > 3)
                            OnInfo("SET: " + r);
                        else
                        {
                            // K22 and K23 use the longer GT reply, and the other K2 levels use the
                            // shorter one. NB and PC follow the same rule below.
                            if (K2Mode == K2Modes.K22 || K2Mode == K2Modes.K23)
                                WriteToPort("GT0021;");
                            else
                                WriteToPort("GT002;");
                        }
                        break;
                    case "IC":
                        WriteToPort(";");
                        break;
                    case "ID":
                        WriteToPort("ID017;");
                        break;
                    case "IF":
                        // Always answered with the full status line. Any text after IF is ignored.
                        WriteToPort(GenerateIF_RSP());
                        break;
                    case "IS":
                        // The fixed IS reply has a space after the letters, and a 3-character form
                        // is still treated as a query.
                        if (r.Length > 3)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort("IS 1500;");
                        break;
                    case "K2":
                        // Only an exact K20 to K23 changes the level, and anything else, including
                        // a bare K2, leaves it unchanged. Both cases echo the current level from
                        // its enum name. Example: "K22" replies K22;.
                        switch (r)
                        {
                            case "K20":
                                K2Mode = K2Modes.K20;
                                break;
                            case "K21":
                                K2Mode = K2Modes.K21;
                                break;
                            case "K22":
                                K2Mode = K2Modes.K22;
                                break;
                            case "K23":
                                K2Mode = K2Modes.K23;
                                break;
                        }
                        WriteToPort(K2Mode.ToString() + ";");
                        break;
                    case "K3":
                        // Same scheme for K3 with two levels: "K31" sets the level and replies
                        // K31;, and a bare "K3" reports the current level.
                        switch (r)
                        {
                            case "K30":
                                K3Mode = K3Modes.K30;
                                break;
                            case "K31":
                                K3Mode = K3Modes.K31;
                                break;
                        }
                        WriteToPort(K3Mode.ToString() + ";");
                        break;
                    case "KS":
                        if (r.Length > 3)
                        {
                            OnInfo("SET: " + r);
                            // The slider gets the digits after KS with leading zeros removed, so
                            // "KS025" sets 25. Nothing is set unless the radio has a CW Speed
                            // slider.
                            if ((_radio != null) && (_radio.RadioState.slider.ContainsKey("CW Speed")))
                            {
                                SetSlider("CW Speed", r.Replace("KS", "").TrimStart('0'));
                            }
                        }
                        else
                            WriteToPort(GenerateKS_RSP());
                        break;
                    case "KY":
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                            if (_radio != null)
                            {
                                // "KY@" or "KY0" (three characters) presses Stop. Longer KY text
                                // is sent as a CW or DATA message according to the current mode.
                                if (r.Length == 3 && (r[2] == '@' || r[2]=='0'))
                                {
                                    // Stop is pressed directly on the radio, bypassing the
                                    // set-command queue and its coalescing.
                                    if (_radio.RadioState.HasButton("Stop"))
                                        _radio.SetButton("Stop", "1");
                                }
                                else
                                {
                                    // Mode is matched with Contains, so any Mode item whose name
                                    // includes "CW", such as CW-R, sends a CW message. Text is
                                    // sent only when the radio has the matching message slot.
                                    if (_radio.GetDropdown("Mode").Contains("CW"))
                                    {
                                        if (_radio.RadioState.message.ContainsKey("CW"))
                                        {
                                            // Keying text causes one following RX command to be
                                            // ignored, so transmit is not ended by that RX
                                            // command. A TX command clears the flag.
                                            kyKeyingIgnoreTxOffOnce = true;
                                            // Substring(3) drops "KY" and the one character after
                                            // it. Example: "KY CQ TEST" sends "CQ TEST" in its
                                            // original case.
                                            OnInfo("CW: " + read.Substring(3));
                                            SetMessage("CW", read.Substring(3));
                                        }
                                    }
                                    else if (_radio.GetDropdown("Mode").Contains("DATA"))
                                    {
                                        if (_radio.RadioState.message.ContainsKey("DATA"))
                                        {
                                            kyKeyingIgnoreTxOffOnce = true;
                                            OnInfo("DATA: " + read.Substring(3));
                                            SetMessage("DATA", read.Substring(3));
                                        }
                                    }
                                }
                            }
                        }
                        else
                            switch (K2Mode)
                            {
                                case K2Modes.K22:
                                case K2Modes.K23:
                                    WriteToPort("KY2;");
                                    break;
                                default:
                                    WriteToPort("KY0;");
                                    break;
                            }
                        break;
                    case "LK":
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort("LK0;");
                        break;
                    case "LN":
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort("LN0;");
                        break;
                    case "MD":
                        // The sub-receiver form "MD$" has one extra prefix character, so the
                        // set/query threshold moves from 2 to 3.
                        int start = 2;
                        if (r.StartsWith("MD$"))
                            start = 3;
                        if (r.Length > start)
                        {
                            OnInfo("SET: " + r);
                            if (r.StartsWith("MD$"))
                            {
                                if (GetModeStringFromMD(r).Length > 0)
                                {
                                    if (_radio != null && _radio.RadioState.dropdown.ContainsKey("Sub Mode"))
                                        SetDropdown("Sub Mode", GetModeStringFromMD(r));
                                    else if (_radio != null && _radio.RadioState.dropdown.ContainsKey("Mode(s)"))
                                        _radio.SetDropdown("Mode(s)", GetModeStringFromMD(r));
                                }
                            }
                            else if (r.StartsWith("MD"))
                            {
                                if (GetModeStringFromMD(r).Length > 0)
                                {
                                    // The main-receiver mode is applied only through a dropdown
                                    // named Mode.
                                    if (_radio != null && _radio.RadioState.dropdown.ContainsKey("Mode"))
                                        SetDropdown("Mode", GetModeStringFromMD(r));
                                }
                            }
                        }
                        else
                        {
                            if (r.StartsWith("MD$"))
                                WriteToPort(GenerateMD_RSP(true));
                            else if (r.StartsWith("MD"))
                                WriteToPort(GenerateMD_RSP(false));
                        }
                        break;
                    case "MG":
                        if (r.Length > 3)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort("MG000;");
                        break;
                    case "ML":
                        if (r.Length > 3)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort("ML000;");
                        break;
                    case "NB":
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                        {
                            if (K2Mode == K2Modes.K22 || K2Mode == K2Modes.K23)
                                WriteToPort("NB00;");
                            else
                                WriteToPort("NB0;");
                        }
                        break;
                    case "NL":
                        if (r.Length > 3)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                        {
                            // NL, RA, RG and SQ each answer a "$" query with the same fixed digits
                            // as the plain query, prefixed by "$".
                            if (r.Contains("NL$"))
                                WriteToPort("NL$0000;");
                            else
                                WriteToPort("NL0000;");
                        }
                        break;
                    case "OM":
                        WriteToPort("OM AP----------;");
                        break;
                    case "PA":
                        if (r.Length > 3)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort("PA0;");
                        break;
                    case "PC":
                        if (r.Length > 3)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                        {
                            if (K2Mode == K2Modes.K22 || K2Mode == K2Modes.K23)
                                WriteToPort("PC0000;");
                            else
                                WriteToPort("PC000;");
                        }
                        break;
                    case "PS":
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort("PS1;");
                        break;
                    case "RA":
                        if (r.Length > 3)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                        {
                            if (r.Contains("RA$"))
                                WriteToPort("RA$00;");
                            else
                                WriteToPort("RA00;");
                        }
                        break;
                    case "RC":
                        // RC presses CLR only when the radio has that button. It is queued as "1",
                        // not toggled.
                        if (_radio.RadioState.button.ContainsKey("CLR"))
                            SetButton("CLR", "1");
                        break;
                    case "RG":
                        if (r.Length > 3)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                        {
                            if (r.Contains("RG$"))
                                WriteToPort("RG$000;");
                            else
                                WriteToPort("RG000;");
                        }
                        break;
                    case "RT":
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort("RT0;");
                        break;
                    case "RO":
                        WriteToPort("RO+0000;");
                        break;
                    case "RV":
                        // The reply echoes the upper-cased request followed by the fixed driver
                        // version, for example "RV" → "RV05.00;".
                        WriteToPort(r + _driverVer + ";");
                        break;
                    case "RX":
                        // Without a radio nothing happens, and the KY ignore flag stays set for
                        // the next RX.
                        if (_radio != null)
                        {
                            if (kyKeyingIgnoreTxOffOnce)
                            {
                                kyKeyingIgnoreTxOffOnce = false;
                                OnInfo("RX_IGNORE_BY_KY: " + r);
                            }
                            else
                            {
                                OnInfo("SET: " + r);
                                if (allowedButtons.Contains("TXd"))
                                    SetButton("TXd", "0");
                                else
                                    SetButton("TX", "0");
                            }
                        }
                        break;
                    case "SB":
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort("SB0;");
                        break;
                    case "SD":
                        WriteToPort("SD0000;");
                        break;
                    case "SM":
                        // Apart from a "$" prefix, any text after SM is ignored, and the reply is
                        // built from the meter string.
                        if (r.StartsWith("SM$"))
                            WriteToPort(GenerateSM_RSP(true));
                        else
                            WriteToPort(GenerateSM_RSP(false));
                        break;
                    case "SQ":
                        if (r.Length > 3)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                        {
                            if (r.StartsWith("SQ$"))
                                WriteToPort("SQ$000;");
                            else
                                WriteToPort("SQ000;");
                        }
                        break;
                    case "SW":
                        // The whole upper-cased command is matched, for example "SWT11", so extra
                        // characters make it unrecognised and it is only logged.
                        ProcessSwitchEmulationCommand(r);
                        break;
                    case "TQ":
                        // Same TX-or-TXd test as BG, answered as 1 or 0. No reply is written
                        // without a radio.
                        if (_radio != null)
                        {
                            if (Numeric.ToBool(_radio.GetButton("TX")))
                                WriteToPort("TQ1;");
                            else if (Numeric.ToBool(_radio.GetButton("TXd")))
                                WriteToPort("TQ1;");
                            else
                                WriteToPort("TQ0;");
                        }
                        break;
                    case "TX":
                        if (_radio != null)
                        {
                            // Clearing the flag here means an RX after an explicit TX is honoured
                            // even if KY text came before the TX.
                            kyKeyingIgnoreTxOffOnce = false;
                            OnInfo("SET: " + r);
                            if (allowedButtons.Contains("TXd"))
                                SetButton("TXd", "1");
                            else
                                SetButton("TX", "1");
                        }
                        break;
                    case "UP":
                        if (read.StartsWith("UPB"))
                        {
                            // UPB mirrors DNB on VFO B, with the same clamped index into the step
                            // table.
                            int index = 0;
                            if (read.Length > 3)
                                index = Math.Min(Math.Max(Numeric.ToInt(read.Substring(3)), 0), UpDnStepSizes.Length - 1);
                            tmpStep = UpDnStepSizes[index];
                            tmpFreq = Math.Round(Numeric.ToDouble(_radio.RadioState.frequencyB) + (tmpStep));
                            // The mirror of DN: the move is taken only when the result is above
                            // lastSetFreqB or nothing has been sent yet.
                            if (tmpFreq > lastSetFreqB || lastSetFreqB == 0)
                                SetFrequencyB(tmpFreq + "");
                        }
                        else
                        {
                            int index = 0;
                            // Example: "UP2" gives step 20, so 7074000 becomes 7074020. That value
                            // is sent when it is above lastSetFreq or when nothing has been sent
                            // yet.
                            if (read.Length > 2)
                                index = Math.Min(Math.Max(Numeric.ToInt(read.Substring(2)), 0), UpDnStepSizes.Length - 1);
                            tmpStep = UpDnStepSizes[index];
                            tmpFreq = Math.Round(Numeric.ToDouble(_radio.RadioState.frequency) + (tmpStep));
                            if (tmpFreq > lastSetFreq || lastSetFreq == 0)
                                SetFrequency(tmpFreq + "");
                        }
                        break;
                    case "VX":
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort("VX0;");
                        break;
                    case "XF":
                        // Only the exact "XF" is a query. Any longer text, including "XF$", is
                        // logged as a set.
                        if (r == "XF")
                            WriteToPort("XF1;");
                        else
                            OnInfo("SET: " + r);
                        break;
                    case "XT":
                        if (r.Length > 2)
                        {
                            OnInfo("SET: " + r);
                        }
                        else
                            WriteToPort("XT0;");
                        break;

                    case "Z2":
                    case "Z3":
                    case "U0":
                    case "Z1":
                    case "Z4":
                    case "Z5":
                    case "Z6":
                    case "Z7":
                    case "Z8":
                    case "Z9":
                        // The second character is the step count, and each unit moves the
                        // frequency by 10. Example: "Z4" adds 40. U0 is forced to a count of 3, so
                        // it adds 30.
                        tmpStep = Numeric.ToInt(read[1] + "");
                        if ((read[0] + "").ToUpper() == "U")
                            tmpStep = 3;
                        // Unlike UP and DN, the result is not rounded and not compared with
                        // lastSetFreq, so SetFrequency's one-second throttle is the only filter.
                        tmpFreq = Numeric.ToDouble(_radio.RadioState.frequency) + (10 * tmpStep);
                        SetFrequency(tmpFreq + "");
                        break;
                    case "Y2":
                    case "Y3":
                    case "D0":
                    case "Y1":
                    case "Y4":
                    case "Y5":
                    case "Y6":
                    case "Y7":
                    case "Y8":
                    case "Y9":
                        // Mirror image of the Z/U group: a count of n subtracts 10 × n, and D0 is
                        // forced to a count of 3, so it subtracts 30.
                        tmpStep = Numeric.ToInt(read[1] + "");
                        if ((read[0] + "").ToUpper() == "D")
                            tmpStep = 3;
                        tmpFreq = Numeric.ToDouble(_radio.RadioState.frequency) - (10 * tmpStep);
                        SetFrequency(tmpFreq + "");
                        break;
                    default:
                        // Unmatched commands are logged and get no reply.
                        OnInfo("UNKOWN: " + r);
                        break;
                }
            }
            else if (read.Length > 0)
            {
                // Single-letter commands U/Z step up by 10 and D/Y step down by 10. Unlike the
                // two-character forms, these bypass the lastSetFreq check.
                switch (read.ToUpper()[0])
                {
                    // Example: with VFO A at 7074000, "U" or "Z" sends 7074010, and "D" or "Y"
                    // sends 7073990.
                    case 'U':
                    case 'Z':
                        tmpStep = 1;
                        tmpFreq = Numeric.ToDouble(_radio.RadioState.frequency) + (10 * tmpStep);
                        SetFrequency(tmpFreq + "");
                        break;
                    case 'D':
                    case 'Y':
                        tmpStep = 1;
                        tmpFreq = Numeric.ToDouble(_radio.RadioState.frequency) - (10 * tmpStep);
                        SetFrequency(tmpFreq + "");
                        break;
                }
            }
        }

        private void WriteToPort(string data)
        {
            // Replies to serial commands are written while _port_DataReceived holds
            // comReadWriteLock. Unsolicited reports from radio events take no lock on the serial
            // path.
            if (_port != null)
                if (_port.IsOpen)
                    _port.Write(data);
            // Serializes virtual-port writes with the reads in ComPort_OnRxChar. The 10 ms pause
            // before each write is applied on every response.
            lock (vPortLock)
            {
                if (_vport != null)
                    if (_vport.IsOpen)
                    {
                        Thread.Sleep(10);
                        _vport.ComPort.WriteStr(data);
                    }
            }
        }
        /// <summary>
        /// Step sizes indexed by the digit after UP/DN (or UPB/DNB). Indexes 0 and 1 both give 1,
        /// and the values are not in ascending order.
        /// </summary>
        readonly int[] UpDnStepSizes = new int[] { 1, 1, 20, 50, 1000, 2000, 3000, 5000, 100, 200 };
        /// <summary>
        /// Set when KY text is keyed, consumed by the next RX and cleared by any TX.
        /// </summary>
        public volatile bool kyKeyingIgnoreTxOffOnce = false;
        /// <summary>
        /// Scratch values shared by the step commands. SetFrequency overwrites tmpFreq again with
        /// the value it parses.
        /// </summary>
        int tmpStep = 1;
        double tmpFreq = 0;
        /// <summary>
        /// Last VFO A value handed to the queue. It is zero until the first one, which lets the
        /// first UP or DN step through unconditionally, and SetFrequency compares against it for
        /// its throttle.
        /// </summary>
        double lastSetFreq = 0;
        double tmpFreqB = 0;
        /// <summary>
        /// VFO B counterparts used by UPB, DNB and SetFrequencyB.
        /// </summary>
        double lastSetFreqB = 0;

        /// <summary>
        /// Each recognised switch code toggles a button only when the radio has that button.
        /// Unrecognised codes are only logged.
        /// </summary>
        private void ProcessSwitchEmulationCommand(string data)
        {
            switch (data)
            {
                case "SWT11":
                    if (_radio.RadioState.button.ContainsKey("A / B"))
                        SetButton("A / B", Numeric.FromBool(!Numeric.ToBool(_radio.GetButton("A / B"))));
                    break;
                case "SWT21":
                    if (_radio.RadioState.button.ContainsKey("M1"))
                        SetButton("M1", Numeric.FromBool(!Numeric.ToBool(_radio.GetButton("M1"))));
                    break;
                case "SWT31":
                    if (_radio.RadioState.button.ContainsKey("M2"))
                        SetButton("M2", Numeric.FromBool(!Numeric.ToBool(_radio.GetButton("M2"))));
                    break;
                case "SWT35":
                    if (_radio.RadioState.button.ContainsKey("M3"))
                        SetButton("M3", Numeric.FromBool(!Numeric.ToBool(_radio.GetButton("M3"))));
                    break;
                case "SWT39":
                    if (_radio.RadioState.button.ContainsKey("M4"))
                        SetButton("M4", Numeric.FromBool(!Numeric.ToBool(_radio.GetButton("M4"))));
                    break;
                case "SWT37":
                    if (_radio.RadioState.button.ContainsKey("REC"))
                        SetButton("REC", Numeric.FromBool(!Numeric.ToBool(_radio.GetButton("REC"))));
                    break;
                case "SWH13":
                    if (_radio.RadioState.button.ContainsKey("Split"))
                        SetButton("Split", Numeric.FromBool(!Numeric.ToBool(_radio.GetButton("Split"))));
                    break;
                default:
                    OnInfo("SET: " + data);
                    break;
            }
        }
        #endregion
        #region generate some rsp strings

        /// <summary>
        /// Maps an MD digit to a dropdown item name. For the sub receiver, the dropdown is chosen
        /// from whichever of "Mode(s)", "ModeB" and "Sub Mode" exists, with the last one found
        /// winning. Unknown digits give "", which callers skip.
        /// </summary>
        private string GetModeStringFromMD(string MD)
        {
            bool sub = MD.Contains("$");
            string dropdownName = "Mode";
            if (sub)
            {
                if (_radio.RadioState.HasDropdown("Mode(s)"))
                    dropdownName = "Mode(s)";
                if (_radio.RadioState.HasDropdown("ModeB"))
                    dropdownName = "ModeB";
                if (_radio.RadioState.HasDropdown("Sub Mode"))
                    dropdownName = "Sub Mode";
            }
            // Leading M, D and $ characters are stripped in that order, so both "MD$3" and "MD3"
            // give "3". Letter digits such as A arrive already upper-cased.
            string digit = MD.TrimStart('M').TrimStart('D').TrimStart('$');
            switch (digit)
            {
                case "1":
                    return "LSB";
                case "2":
                    return "USB";
                case "3":
                    // Digit 3 returns the first CW name the dropdown offers among CW Narrow, CW-U
                    // and CWU, and falls back to plain CW.
                    if (_radio.RadioState.HasDropdownItem(dropdownName, "CW Narrow"))
                        return "CW Narrow";
                    if (_radio.RadioState.HasDropdownItem(dropdownName, "CW-U"))
                        return "CW-U";
                    if (_radio.RadioState.HasDropdownItem(dropdownName, "CWU"))
                        return "CWU";
                    return "CW";
                case "4":
                    return "FM";
                case "5":
                    return "AM";
                case "6":
                    // Digit 6 prefers FSK, then DATA, and falls back to USB when the dropdown has
                    // neither.
                    if (_radio.RadioState.HasDropdownItem(dropdownName, "FSK"))
                        return "FSK";
                    if (!_radio.RadioState.HasDropdownItem(dropdownName, "DATA"))
                        return "USB";
                    return "DATA";
                case "7":
                    // Digit 7 returns CW-R when it is present. Otherwise it returns the first of
                    // CWL, CW-L and CW Reverse, and CW-R again when none of them exists.
                    if (!_radio.RadioState.HasDropdownItem(dropdownName, "CW-R"))
                    {
                        if (_radio.RadioState.HasDropdownItem(dropdownName, "CWL"))
                            return "CWL";
                        if (_radio.RadioState.HasDropdownItem(dropdownName, "CW-L"))
                            return "CW-L";
                        if (_radio.RadioState.HasDropdownItem(dropdownName, "CW Reverse"))
                            return "CW Reverse";
                    }
                    return "CW-R";
                case "8":
                    return "PKT-L";
                case "9":
                    // Digit 9 prefers FSK-R, then DATA-R, and falls back to USB.
                    if (_radio.RadioState.HasDropdownItem(dropdownName, "FSK-R"))
                        return "FSK-R";
                    if (!_radio.RadioState.HasDropdownItem(dropdownName, "DATA-R"))
                        return "USB";
                    return "DATA-R";
                case "A":
                    return "PKT-FM";
                case "B":
                    return "FM-N";
                case "C":
                    return "PKT-U";
                case "E":
                    return "C4FM";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Linear rescale with integer division, which truncates. OldMax must differ from OldMin.
        /// Example: 7 on 0..10 mapped to 0..15 gives 105/10 = 10.
        /// </summary>
        private int GetNewValueFromNewRange(int OldValue, int OldMax, int OldMin, int NewMax, int NewMin)
        {
            // Note the argument order: each range takes its maximum before its minimum.
            int OldRange = (OldMax - OldMin);
            int NewRange = (NewMax - NewMin);
            int NewValue = (((OldValue - OldMin) * NewRange) / OldRange) + NewMin;
            return NewValue;
        }

        private string GenerateAN_RSP()
        {
            // Falls back to AN1 when there is no radio or when the Antenna item is neither One nor
            // Two.
            if (_radio != null)
            {
                if (_radio.GetDropdown("Antenna") == "One")
                    return "AN1;";
                else if (_radio.GetDropdown("Antenna") == "Two")
                    return "AN2;";
            }
            return "AN1;";
        }

        private string GenerateBN_RSP()
        {
            // Maps the band text from GetBand to a two-digit band number. An unlisted band reports
            // BN05, the same as "20".
            switch (_radio.GetBand())
            {
                case "80":
                    return "BN01;";
                case "60":
                    return "BN02;";
                case "40":
                    return "BN03;";
                case "30":
                    return "BN04;";
                case "20":
                    return "BN05;";
                case "17":
                    return "BN06;";
                case "15":
                    return "BN07;";
                case "12":
                    return "BN08;";
                case "10":
                    return "BN09;";
                case "160":
                    return "BN00;";
                case "6":
                    return "BN10;";
                default:
                    return "BN05;";
            }
        }

        private string GenerateDT_RSP()
        {
            string data = "DT";
            // An unknown or missing Data Mode reports 3, the same as PSK.
            switch (_radio.GetDropdown("Data Mode"))
            {
                case "DATA":
                    data+="0;";
                    break;
                case "AFSK":
                    data+="1;";
                    break;
                case "FSK":
                    data+="2;";
                    break;
                case "PSK":
                    data+="3;";
                    break;
                default:
                    data+="3;";
                    break;
            }
            return data;
        }

        private string GenerateMD_RSP(bool sub)
        {
            string data = "MD";
            if (sub)
                data += "$";
            // The sub-receiver dropdown is chosen as in GetModeStringFromMD, so a set and a later
            // query use the same control.
            string dropdownName = "Mode";
            if (sub)
            {
                if (_radio.RadioState.HasDropdown("Mode(s)"))
                    dropdownName = "Mode(s)";
                if (_radio.RadioState.HasDropdown("ModeB"))
                    dropdownName = "ModeB";
                if (_radio.RadioState.HasDropdown("Sub Mode"))
                    dropdownName = "Sub Mode";
            }
            string mode = _radio.GetDropdown(dropdownName);
            // Several item names share a digit, and any name not listed reports 2, like USB.
            // Example: "CW-U" gives MD3;, and "SAM" on the sub receiver gives MD$5;.
            switch (mode)
            {
                case "LSB":
                    data += "1;";
                    break;
                case "USB":
                    data += "2;";
                    break;
                case "CW":
                case "CWU":
                case "CW-U":
                case "CW Narrow":
                    data += "3;";
                    break;
                case "FM":
                case "WFM":
                case "FM Narrow":
                    data += "4;";
                    break;
                case "AM":
                case "SAM":
                    data += "5;";
                    break;
                case "DATA":
                    data += "6;";
                    break;
                case "CWL":
                case "CW-L":
                case "CW-R":
                case "CW Reverse":
                    data += "7;";
                    break;
                case "DATA-R":
                    data += "9;";
                    break;
                case "PKT":
                    data += "4;";
                    break;
                default:
                    data += "2;";
                    break;
            }
            return data;
        }

        /// <summary>
        /// Builds the IF status reply from the padded frequency, the TX flag, the mode digit, the
        /// split flag and the data sub-mode. The spaces and fixed zero fields keep each value at a
        /// fixed position.
        /// </summary>
        private string GenerateIF_RSP()
        {
            string last = "0";
            string tx = "0";
            string split = "0";
            string mode = "2";
            string datasubmode = "0";

            if (_radio != null)
            {
                if (Numeric.IsNumeric(_radio.GetFrequency()))
                    lastFreqA = _radio.GetFrequency();
                // Example: 7074000 becomes 00007074000. Without a radio the frequency field stays
                // a single "0".
                last = lastFreqA.PadLeft(11, '0');
            }
            if (_radio != null)
            {
                if (Numeric.ToBool(_radio.GetButton("TX")))
                    tx = "1";
                else
                    if (Numeric.ToBool(_radio.GetButton("TXd")))
                    tx = "1";
            }
            if (_radio != null)
            {
                bool isSplitOn = false;
                if (_radio.RadioState.HasButton("Split"))
                    isSplitOn = Numeric.ToBool(_radio.GetButton("Split"));
                else
                {
                    if (_radio.RadioState.HasButton("VFO A") && _radio.RadioState.HasButton("Tx-m"))
                    {
                        if (_radio.GetButton("VFO A") == "1" && _radio.GetButton("Tx-m") != "1")
                            isSplitOn = true;
                    }
                    if (_radio.RadioState.HasButton("VFO B") && _radio.RadioState.HasButton("Tx-s"))
                    {
                        if (_radio.GetButton("VFO B") == "1" && _radio.GetButton("Tx-s") != "1")
                            isSplitOn = true;
                    }
                }
                if (isSplitOn)
                    split = "1";
            }
            // The data sub-mode is filled in only for DATA and DATA-R modes and is "0" otherwise.
            if (_radio != null)
                if (_radio.GetDropdown("Mode") == "DATA" || _radio.GetDropdown("Mode") == "DATA-R")
                {
                    switch (_radio.GetDropdown("Data Mode"))
                    {
                        case "DATA":
                            datasubmode = "0";
                            break;
                        case "AFSK":
                            datasubmode = "1";
                            break;
                        case "FSK":
                            datasubmode = "2";
                            break;
                        case "PSK":
                            datasubmode = "3";
                            break;
                    }
                }
            // Unlike GenerateMD_RSP, this reads only the main Mode dropdown, and WFM, FM Narrow,
            // SAM and PKT fall to the default 2. Example output for 7074000, receive, USB and no
            // split: IF00007074000     +000000 0002000001 ;.
            mode = "2"; //USB
            if (_radio != null)
                switch (_radio.GetDropdown("Mode"))
                {
                    case "LSB":
                        mode = "1";
                        break;
                    case "USB":
                        mode = "2";
                        break;
                    case "CW":
                    case "CWU":
                    case "CW-U":
                    case "CW Narrow":
                        mode = "3";
                        break;
                    case "FM":
                        mode = "4";
                        break;
                    case "AM":
                        mode = "5";
                        break;
                    case "DATA":
                        mode = "6";
                        break;
                    case "CWL":
                    case "CW-L":
                    case "CW Reverse":
                    case "CW-R":
                        mode = "7";
                        break;
                    case "DATA-R":
                        mode = "9";
                        break;
                    default:
                        mode = "2";
                        break;
                }
            /*
            01234567890123456789012345678
            IF07047850000000+000000 0021100 ; w/ newline
            IF00051980000000+000000 00110000;
             */
            return "IF" + last + "     +000000 00" + tx + mode + "00" + split + "0" + datasubmode + "1 ;";
        }

        private string GenerateFW_RSP(bool sub)
        {
            // A 6-digit FW reply is used only in K22 mode with K3 in K30. Every other combination
            // gives the 4-digit form.
            if (K2Mode == K2Modes.K22 && K3Mode != K3Modes.K31)
            {
                if (sub)
                    return "FW$028010;";
                else
                    return "FW028010;";
            }
            else
                switch (K3Mode)
                {
                    case K3Modes.K31:
                        if (sub)
                            return "FW$0280;";
                        return "FW0280;";
                    case K3Modes.K30:
                        if (sub)
                            return "FW$0280;";
                        return "FW0280;";
                }
            if (sub)
                return "FW$0280;";
            return "FW0280;";
        }

        private string GenerateKS_RSP()
        {
            if ((_radio != null) && (_radio.RadioState.slider.ContainsKey("CW Speed")))
            {
                long speed = Numeric.ToInt(_radio.GetSlider("CW Speed"));
                // CW speed is clamped to 8..50 and zero-padded to three digits. Example: 5 →
                // "KS008;".
                if (speed < 8) speed = 8;
                else if (speed > 50) speed = 50;
                return "KS" + speed.ToString().PadLeft(3, '0') + ";";
            }
            // Without a radio or a CW Speed slider, a fixed KS018 is reported.
            return "KS018;";
        }

        private string GenerateSM_RSP(bool sub)
        {
            string meter = "0";
            if (_radio != null)
            {
                // For the sub receiver, the main meter is still read first and then replaced by
                // GetSmeterB.
                meter = _radio.GetSmeter();
                if (sub)
                    meter = _radio.GetSmeterB();
            }
            // Expects a meter string whose comma-separated fields 1 and 2 are the current and
            // maximum values. Example: current 30, max 60 gives 7 on the 0..15 scale. With K31 it
            // uses 0..21, which gives 10.
            int current = Numeric.ToInt(CommaSeparatedValues.ElementAt(meter, 1));
            int max = Numeric.ToInt(CommaSeparatedValues.ElementAt(meter, 2));
            // Raises max until it exceeds current, so the range is never zero and the result stays
            // within the scale.
            while (max <= current)
                max++; //just add one so no divide by zero :(
            int value = GetNewValueFromNewRange(current, max, 0, 15, 0);
            if (K3Mode == K3Modes.K31)
                value = GetNewValueFromNewRange(current, max, 0, 21, 0);
            if (sub)
                return "SM$" + value.ToString().PadLeft(4, '0') + ";";
            return "SM" + value.ToString().PadLeft(4, '0') + ";";
        }
        #endregion
        #region set commands
        /// <summary>
        /// Sends a VFO A change only when the value differs from the last one sent, or when more
        /// than one second has passed since any frequency change. Repeating the same frequency
        /// within a second is therefore ignored.
        /// </summary>
        private void SetFrequency(string freq)
        {
            tmpFreq = Numeric.ToDouble(freq);
            if (lastSetFreq != tmpFreq || (DateTime.Now - lastfreqchange).TotalSeconds > 1)
            {
                lastfreqchange = DateTime.Now;
                lastSetFreq = tmpFreq;
                // Type and item are both "freq", so all pending VFO A changes coalesce into a
                // single queue entry holding the latest value.
                SetCommand("freq", "freq", freq);
            }
        }

        /// <summary>
        /// Starts at MinValue so the first change from either VFO always passes the time test.
        /// </summary>
        DateTime lastfreqchange = DateTime.MinValue;
        /// <summary>
        /// Same throttle as SetFrequency, but for VFO B with its own last value. It shares the
        /// lastfreqchange timestamp, so a change on either VFO restarts the one-second window for
        /// both.
        /// </summary>
        private void SetFrequencyB(string freq)
        {
            tmpFreqB = Numeric.ToDouble(freq);
            if (lastSetFreqB != tmpFreqB || (DateTime.Now - lastfreqchange).TotalSeconds > 1)
            {
                lastfreqchange = DateTime.Now;
                lastSetFreqB = tmpFreqB;
                // Keyed as "freqb", separately from VFO A, so both VFOs can be pending at once.
                SetCommand("freqb", "freqb", freq);
            }
        }

        /// <summary>
        /// These helpers only tag the item with a type. The type must match a case in
        /// ProcessSetCommandsThread, or the entry is removed from the queue without effect.
        /// </summary>
        private void SetButton(string item, string data)
        {
            SetCommand("button", item, data);
        }
        private void SetDropdown(string item, string data)
        {
            SetCommand("dropdown", item, data);
        }
        private void SetSlider(string item, string data)
        {
            SetCommand("slider", item, data);
        }
        private void SetMessage(string item, string data)
        {
            SetCommand("message", item, data);
        }

        object lockcmdsToSent = new object();
        /// <summary>
        /// Drained by the worker and filled from the port and radio event threads. Every access
        /// shown locks the list object itself.
        /// </summary>
        private List<SetCommandStruct> _cmdsToSend = new List<SetCommandStruct>();
        /// <summary>
        /// Queues a change for the remote radio. A newer value for the same type and item replaces
        /// the pending one in place, so a burst of tuning steps sends only the latest value. When
        /// 12 distinct commands are already waiting, any new one is dropped without notice.
        /// </summary>
        private void SetCommand(string type, string item, string data)
        {
            // IsCommandPending and UpdatePendingCommand take no lock of their own and rely on this
            // one being held.
            lock (_cmdsToSend)
            {
                SetCommandStruct sc = new SetCommandStruct(type, item, data);
                if (IsCommandPending(sc))
                {
                    UpdatePendingCommand(sc);
                }
                else if (_cmdsToSend.Count < 12)
                {
                    _cmdsToSend.Add(sc);
                }
            }
        }
        /// <summary>
        /// Matches on Type and Item only. Data is ignored, so a new value for the same control
        /// counts as pending.
        /// </summary>
        private bool IsCommandPending(SetCommandStruct cmd)
        {
            foreach (SetCommandStruct sc in _cmdsToSend)
                if (sc.Type == cmd.Type && sc.Item == cmd.Item)
                    return true;
            return false;
        }
        /// <summary>
        /// Overwrites the last matching entry while keeping its position in the queue. The new item
        /// is inserted at foundNdx, which shifts the old one to foundNdx + 1, and that entry is
        /// then removed. Example: [freq=7000, button TX] plus freq=7010 gives [freq=7010, button
        /// TX].
        /// </summary>
        private void UpdatePendingCommand(SetCommandStruct cmd)
        {
            int ndx = 0;
            int foundNdx = -1;
            foreach (SetCommandStruct sc in _cmdsToSend)
            {
                if (sc.Type == cmd.Type && sc.Item == cmd.Item)
                    foundNdx = ndx;
                ndx++;
            }
            // When called from SetCommand a match always exists, since IsCommandPending has just
            // found one under the same lock.
            if (foundNdx >= 0)
            {
                _cmdsToSend.Insert(foundNdx, cmd);
                _cmdsToSend.RemoveAt(foundNdx + 1);
            }
        }
        #endregion
        #region local classes/structs
        /// <summary>
        /// One queued change. Issued is recorded when the command is created, and the queue worker
        /// does not read it.
        /// </summary>
        private class SetCommandStruct
        {
            public DateTime Issued;
            public string Type;
            public string Item;
            public string Data;
            public SetCommandStruct(string type, string item, string data)
            {
                Issued = DateTime.Now;
                Type = type;
                Item = item;
                Data = data;
            }
        }
        #endregion

        /// <summary>
        /// Set by Connect and cleared by Disconnect. Each worker loop checks it once per cycle.
        /// </summary>
        bool _isRunning = false;

        /// <summary>
        /// Client level 4 is folded into AI2 when it is parsed, so there is no member for it.
        /// </summary>
        private enum AIModes
        {
            Off = 0,
            AI1 = 1,
            AI2 = 2,
            AI3 = 3,
        }
        /// <summary>
        /// Member names are written back verbatim as the K2 reply, so renaming one changes the
        /// protocol output.
        /// </summary>
        private enum K2Modes
        {
            K20 = 0,
            K21 = 1,
            K22 = 2,
            K23 = 3,
        }
        /// <summary>
        /// K3Mode is initialised explicitly to K30 even though K31 is the zero value. Member names
        /// are echoed as the K3 reply.
        /// </summary>
        private enum K3Modes
        {
            K31 = 0,
            K30 = 1,
        }

        /// <summary>
        /// Worker loop that drains the set-command queue, sending at most one command to the remote
        /// radio every 50 ms for as long as _isRunning stays true. It holds the queue lock while
        /// calling into the radio, so SetCommand on the serial thread waits until that call
        /// returns.
        /// </summary>
        private void ProcessSetCommandsThread()
        {
            while (_isRunning)
            {
                // figure out the queue of commands to do
                lock (_cmdsToSend)
                    if (_cmdsToSend.Count > 0)
                    {
                        // Only the head entry runs each cycle, so five queued changes need at
                        // least 250 ms to reach the radio. Item is not used for freq and freqb.
                        switch (_cmdsToSend[0].Type)
                        {
                            case "freq": _radio.SetFrequency(_cmdsToSend[0].Data); break;
                            case "freqb": _radio.SetFrequencyB(_cmdsToSend[0].Data); break;
                            case "button": _radio.SetButton(_cmdsToSend[0].Item, _cmdsToSend[0].Data); break;
                            case "dropdown": _radio.SetDropdown(_cmdsToSend[0].Item, _cmdsToSend[0].Data); break;
                            case "slider": _radio.SetSlider(_cmdsToSend[0].Item, _cmdsToSend[0].Data); break;
                            case "message": _radio.SetMessage(_cmdsToSend[0].Item, _cmdsToSend[0].Data); break;
                        }
                        // The head is removed only after its call returns. An UpdatePendingCommand
                        // made during the call has to wait for the lock, so it can never replace
                        // an entry that is being executed.
                        _cmdsToSend.RemoveAt(0);
                    }
                Thread.Sleep(50);
            }
        }
    }
}
