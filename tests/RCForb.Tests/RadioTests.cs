/*
 * Checks the radio side of the program in four parts. The connection wizard keeps its saved
 * choices and filters the models it lists. A switch driver that is no longer listed leaves nothing
 * selected, and frequency text is converted between units. The last part has an Elecraft K3
 * emulation that answers over a local TCP connection. K3Link creates a Radio, puts a
 * VirtualElecraftK3 on a virtual port numbered after a free TCP port and connects a client to that
 * port. The tests then send K3 command strings and compare the Radio's state with the answers read
 * back up to each ';'.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RalsaRex;
using RCF;
using RCForb.Dialogs;
using Xunit;

namespace RCForb.Tests
{
    public class RadioTests : TestFolder
    {
        /// <summary>
        /// This is a shortcut for finding a named ComboBox on the wizard.
        /// </summary>
        private static ComboBox Combo(Form form, string name)
        {
            return Ui.Find<ComboBox>(form, name);
        }

        [Fact]
        public void ChoicesSavedInTheWizardAreLoadedAgain()
        {
            // These values are filled inside the second form handler and checked only after the
            // program is disposed.
            string brand = null, model = null, civ = null, rate = null;
            bool fullRemote = false, ampEnabled = false;
            using (MainApp app = new MainApp())
            {
                // The first pass sets remote mode, the brand, the serial rate and the amp, then
                // saves. The model and CI-V are left to the wizard.
                Ui.WhenShown<RadioConnectionWizard>(wizard =>
                {
                    Ui.Find<RadioButton>(wizard, "radioButtonFullRemote").Checked = true;
                    Combo(wizard, "_brandComboBox").SelectedItem = "Icom";
                    Combo(wizard, "_serialRate").SelectedItem = "9600";
                    Ui.Find<CheckBox>(wizard, "_ampEnabled").Checked = true;
                    Ui.Click(Ui.Find<Button>(wizard, "_saveButton"));
                });
                Ui.Menu(app.Run(), "Radio", "Radio Connection").PerformClick();
                Ui.Check();

                // This second handler is for the same wizard, yet it opens from the Other Devices
                // menu item, so that item also shows the wizard with the saved choices.
                Ui.WhenShown<RadioConnectionWizard>(wizard =>
                {
                    fullRemote = Ui.Find<RadioButton>(wizard, "radioButtonFullRemote").Checked;
                    brand = Combo(wizard, "_brandComboBox").Text;
                    model = Combo(wizard, "_modelComboBox").Text;
                    civ = Combo(wizard, "_serialCIV").Text;
                    rate = Combo(wizard, "_serialRate").Text;
                    ampEnabled = Ui.Find<CheckBox>(wizard, "_ampEnabled").Checked;
                    wizard.Close();
                });
                // The asserts below include model and CI-V values that were never set by hand.
                // They are what the wizard chose after Icom was picked, and the saving kept them.
                Ui.Menu(app.Run(), "Radio", "Other Devices").PerformClick();
            }
            // Ui.Check runs after the program is disposed, before any of the captured values are
            // asserted.
            Ui.Check();
            Assert.True(fullRemote);
            Assert.Equal("Icom", brand);
            Assert.Equal("IC-7300", model);
            Assert.Equal("94", civ);
            Assert.Equal("9600", rate);
            Assert.True(ampEnabled);
            // Besides the wizard's fields, the saved files are read directly to check the Type
            // values written to radio.xml and amp.xml.
            Assert.Equal("20", new XmlDoc(Path.Combine("Settings", "radio.xml")).GetValue("Type"));
            Assert.Equal("600", new XmlDoc(Path.Combine("Settings", "amp.xml")).GetValue("Type"));
        }

        [Fact]
        public void AnUnstableModelIsListedOnlyWhenAskedFor()
        {
            // The wizard is only constructed, never shown, which is enough for its combo boxes to
            // fill.
            using (RadioConnectionWizard wizard = new RadioConnectionWizard())
            {
                Ui.Find<RadioButton>(wizard, "radioButtonFullRemote").Checked = true;
                ComboBox brands = Combo(wizard, "_brandComboBox");
                ComboBox models = Combo(wizard, "_modelComboBox");
                brands.SelectedItem = "Elecraft";
                // Without the unstable box ticked, Elecraft lists only the K3.
                Assert.Equal(new[] { "K3" }, models.Items.Cast<string>());

                Ui.Find<CheckBox>(wizard, "_unstableDrivers").Checked = true;
                // The brand is chosen again after the box is ticked, and the list then holds
                // K2-unstable as well; it is sorted because order is not checked.
                brands.SelectedItem = "Elecraft";
                Assert.Equal(new[] { "K2-unstable", "K3" }, models.Items.Cast<string>().OrderBy(m => m));
            }
        }

        [Fact]
        public void ASwitchDriverNoLongerListedLeavesNoneSelected()
        {
            Directory.CreateDirectory("Settings");
            // The switch file names a driver Type that the wizard does not list.
            File.WriteAllText(Path.Combine("Settings", "switch.xml"), "<Switch><SwitchEnabled>True</SwitchEnabled><Type>98765</Type></Switch>");
            using (RadioConnectionWizard wizard = new RadioConnectionWizard())
            {
                Assert.Null(Combo(wizard, "_switchDriver").SelectedItem);
                // With no driver selected, auto-tracking stays disabled.
                Assert.False(Ui.Find<CheckBox>(wizard, "_switchAutoTrack").Enabled);
            }
        }

        [Fact]
        public void ConvertFreqChangesUnitsAndLeavesOtherTextAlone()
        {
            // 442.775 MHz × 1,000,000 gives 442775000 Hz; 14074000 Hz ÷ 1000 gives 14074 kHz;
            // 7074.5 kHz ÷ 1000 gives 7.0745 MHz. Text that is not a number is returned as given.
            Assert.Equal("442775000", Radio.ConvertFreq(Radio.FreqFormat.Megahertz, Radio.FreqFormat.Hertz, "442.775"));
            Assert.Equal("14074", Radio.ConvertFreq(Radio.FreqFormat.Hertz, Radio.FreqFormat.Kilohertz, "14074000"));
            Assert.Equal("7.0745", Radio.ConvertFreq(Radio.FreqFormat.Kilohertz, Radio.FreqFormat.Megahertz, "7074.5"));
            Assert.Equal("Enter freq", Radio.ConvertFreq(Radio.FreqFormat.Megahertz, Radio.FreqFormat.Hertz, "Enter freq"));
        }

        /// <summary>
        /// A K3 emulation served on a virtual port for a Dummy Load radio, and a program that has
        /// the port open.
        /// </summary>
        private class K3Link : IDisposable
        {
            /// <summary>
            /// The Radio is built from "none.xml", and the tests read and set its frequency and
            /// mode directly.
            /// </summary>
            public Radio Radio = new Radio("none.xml");
            public VirtualElecraftK3 K3;
            private TcpClient _client;

            public K3Link()
            {
                // The environment variable is set before the VirtualComPort is created, and the
                // port named "COM" plus the number is then reached by the TCP client on that same
                // number.
                int port = Ui.FreePort();
                Environment.SetEnvironmentVariable("VSPORT_TCP_PORT", port.ToString());
                K3 = new VirtualElecraftK3(new VirtualComPort("COM" + port), Radio);
                K3.Connect();
                _client = new TcpClient("127.0.0.1", port);
                // With a 3000 ms receive timeout, a missing answer makes ReadByte throw, so the
                // test fails instead of hanging.
                _client.ReceiveTimeout = 3000;
            }

            public void Send(string text)
            {
                // The commands are plain ASCII, one byte per character, as the K3 protocol text
                // uses.
                byte[] bytes = Encoding.ASCII.GetBytes(text);
                _client.GetStream().Write(bytes, 0, bytes.Length);
            }

            /// <summary>
            /// The next answer, up to its ';'.
            /// </summary>
            public string Read()
            {
                // Bytes are read one at a time until the text ends in ';'. A reply of
                // "FA00014074000;MD3;" is returned by two calls: "FA00014074000;" then "MD3;".
                StringBuilder answer = new StringBuilder();
                while (!answer.ToString().EndsWith(";"))
                    answer.Append((char)_client.GetStream().ReadByte());
                return answer.ToString();
            }

            public void Dispose()
            {
                // The client is closed before the emulation disconnects.
                _client.Close();
                K3.Disconnect();
            }
        }

        [Fact]
        public void AFrequencySetOverThePortReachesTheRadioAndAQueryIsAnswered()
        {
            using (K3Link link = new K3Link())
            {
                // The 11-digit FA value 00014074000 is 14074000 Hz. The set is handled
                // asynchronously, so the test waits for the Radio to show it.
                link.Send("FA00014074000;");
                Ui.WaitFor(() => link.Radio.GetFrequency() == "14074000");
                Assert.Equal("14074000", link.Radio.GetFrequency());

                link.Radio.SetDropdown("Mode", "CW");
                link.Send("FA;MD;");
                // The two queries sent together come back as two answers in order. The mode CW set
                // on the Radio is reported as MD3.
                Assert.Equal("FA00014074000;", link.Read());
                Assert.Equal("MD3;", link.Read());

                // UP after a set moves up, DNB moves VFO B, and MD6 selects DATA on a radio
                // without FSK.
                link.Send("UP4;");
                // UP4 after the set moves VFO A from 14074000 to 14075000, a step of 1000 Hz.
                Ui.WaitFor(() => link.Radio.GetFrequency() == "14075000");
                Assert.Equal("14075000", link.Radio.GetFrequency());
                link.Send("FB00021000000;");
                Ui.WaitFor(() => link.Radio.GetFrequencyB() == "21000000");
                link.Send("DNB4;");
                // DNB4 moves VFO B down by the same 1000 Hz: 21000000 becomes 20999000.
                Ui.WaitFor(() => link.Radio.GetFrequencyB() == "20999000");
                Assert.Equal("20999000", link.Radio.GetFrequencyB());
                link.Send("MD6;");
                // MD6 leads to DATA on this radio, as the earlier comment says.
                Ui.WaitFor(() => link.Radio.GetDropdown("Mode") == "DATA");
                Assert.Equal("DATA", link.Radio.GetDropdown("Mode"));
            }
        }

        [Fact]
        public void RadioChangesAreReportedOnlyInAnAutoInfoMode()
        {
            using (K3Link link = new K3Link())
            {
                // Each mode is set and then queried, so the AI answer confirms the mode before the
                // Radio changes.
                link.Send("AI2;AI;");
                Assert.Equal("AI2;", link.Read());
                link.Radio.SetFrequency("7040000");
                // In AI2, a frequency change on the Radio is reported unasked as an FA answer.
                Assert.Equal("FA00007040000;", link.Read());

                link.Send("AI1;AI;");
                Assert.Equal("AI1;", link.Read());
                link.Radio.SetFrequency("7041000");
                // In AI1, the same kind of change is reported as an IF answer that starts with the
                // new frequency.
                Assert.StartsWith("IF00007041000", link.Read());

                link.Send("AI0;AI;");
                Assert.Equal("AI0;", link.Read());
                link.Radio.SetFrequency("7050000");
                link.Send("FB;");
                // In AI0 the change is not reported, so the next answer read is the one to the FB
                // query.
                Assert.StartsWith("FB", link.Read());
            }
        }

        [Fact]
        public void ABurstOfSetsForOneControlReachesTheRadioAsItsLatestValue()
        {
            using (K3Link link = new K3Link())
            {
                int changes = 0;
                link.Radio.Frequency += (s, e) => changes++;
                // Three FA sets arrive in one write.
                link.Send("FA00014000000;FA00014100000;FA00014150000;");
                Ui.WaitFor(() => link.Radio.GetFrequency() == "14150000");
                // The short sleep gives any later change events time to be counted before the
                // assert.
                Thread.Sleep(200);
                Assert.Equal("14150000", link.Radio.GetFrequency());
                // Fewer than three Frequency events means at least one intermediate value never
                // reached the Radio as a change.
                Assert.True(changes < 3);
            }
        }
    }
}
