/*
 * Tests the server configuration and publishing. WebService is a local HttpListener installed as
 * the default web proxy, so the program's web requests reach it whatever host they name. It
 * records each request's address and body and answers with the text kept for the first key the
 * request contains. The remaining tests save and reload the server configuration dialog's fields.
 * They also cover the publishing control's listing, domain check, port check and transmit flag,
 * and the update check's three outcomes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RCForb.Controls;
using RCForb.Dialogs;
using RemoteHams;
using Xunit;

namespace RCForb.Tests
{
    /// <summary>
    /// A directory and download service of the test's own on 127.0.0.1, reached through the web
    /// proxy setting as the program reaches the real one.
    /// </summary>
    public class WebService : IDisposable
    {
        /// <summary>
        /// The listener takes every request sent through the proxy for as long as the service
        /// lives.
        /// </summary>
        private HttpListener _listener = new HttpListener();
        /// <summary>
        /// The current default proxy is kept so Dispose can put it back.
        /// </summary>
        private IWebProxy _previousProxy = WebRequest.DefaultWebProxy;
        public List<string> Requests = new List<string>();
        /// <summary>
        /// Keys are matched as substrings of the recorded request text, not as exact addresses.
        /// </summary>
        public Dictionary<string, string> Answers = new Dictionary<string, string>();

        public WebService()
        {
            int port = Ui.FreePort();
            // The "*" host lets the listener accept requests whatever host they were addressed to.
            _listener.Prefixes.Add("http://*:" + port + "/");
            _listener.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            // The thread is a background thread, so it cannot keep the process alive after the
            // tests end.
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Answers each request with the answer kept for the first word its address contains.
        /// </summary>
        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose closes the listener, and that ends this loop.
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                // The address and body are joined with a space, so a key such as "port=4525" can
                // match a form field in the body.
                string request = context.Request.RawUrl + " " + new StreamReader(context.Request.InputStream).ReadToEnd();
                lock (Requests)
                    Requests.Add(request);
                // If several keys match, the first in the dictionary's enumeration wins. If none
                // match, the answer is empty.
                string answer = Answers.Where(a => request.Contains(a.Key)).Select(a => a.Value).FirstOrDefault() ?? "";
                byte[] body = Encoding.UTF8.GetBytes(answer);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            // The proxy is restored before the listener closes.
            WebRequest.DefaultWebProxy = _previousProxy;
            _listener.Close();
        }
    }

    public class ServerTests : TestFolder
    {
        [Fact]
        public void TheSavedConfigurationIsReadBackTheSame()
        {
            using (MainApp app = new MainApp())
            {
                Ui.WhenShown<ServerConfigDialog>(dialog =>
                {
                    Ui.Find<TextBox>(dialog, "_serverPort").Text = "4600";
                    Ui.Find<CheckBox>(dialog, "_guestsNotAllowed").Checked = true;
                    // The idle timeout control's value of 2 is read back as TimeSpan.FromHours(2).
                    Ui.Find<NumericUpDown>(dialog, "idleTimeout").Value = 2;
                    Ui.Find<TextBox>(dialog, "_name").Text = "Hill Top";
                    Ui.Find<TextBox>(dialog, "_description").Text = "Yagi & dipole";
                    Ui.Click(Ui.Find<Button>(dialog, "buttonApply"));
                });
                Ui.Menu(app.Run(), "File", "Server Configuration").PerformClick();
            }
            // The profile is loaded from server.xml only after the program is disposed.
            Ui.Check();
            Profile profile = Profile.LoadXML(Path.Combine("Settings", "server.xml"));
            Assert.Equal("4600", profile.RadioServerPort);
            Assert.Equal("True", profile.GuestsCantRead);
            Assert.Equal(TimeSpan.FromHours(2), profile.IdleTimeout);
            Assert.Equal("Hill Top", profile.Name);
            Assert.Equal("Yagi &amp; dipole", profile.Description);
        }

        [Fact]
        public void PublishingSendsTheListingAndKeepsTheServicesKey()
        {
            using (WebService service = new WebService())
            using (PublishingControl publishing = new PublishingControl())
            {
                // Any request whose text contains "publish" is answered with KEY-1, and that key
                // is what API.GetApiKey returns afterwards.
                service.Answers["publish"] = "KEY-1";
                Directory.CreateDirectory("Settings");
                publishing.ReadConfig(new Profile { Name = "Hill Top", RadioServerPort = "4525" });
                string message = null;
                Ui.Answer(DialogResult.OK, text => message = text);
                Ui.Click(Ui.Find<Button>(publishing, "buttonUpdate"));

                Assert.Contains("Saved and Synchronized", message);
                Assert.Equal("KEY-1", API.GetApiKey());
                // Single also checks that exactly one request was sent. The name arrives
                // form-encoded, with its space written as '+'.
                Assert.Contains("name=Hill+Top", service.Requests.Single());
                Assert.Contains("http://directory.example/publish", service.Requests.Single());
            }
        }

        [Fact]
        public void ADomainThatDoesNotResolveIsOfferedForClearingBeforeSaving()
        {
            using (PublishingControl publishing = new PublishingControl())
            {
                Directory.CreateDirectory("Settings");
                // A domain with an empty label between its dots does not resolve.
                publishing.ReadConfig(new Profile { Name = "Hill Top", Domain = "hill..top.example" });
                string message = null;
                Ui.Answer(DialogResult.No, text => message = text);
                // Answering No to the offer to clear the domain makes SaveConfig return false.
                Assert.False(publishing.SaveConfig());
                Assert.StartsWith("Invalid domain specified", message);
            }
        }

        [Fact]
        public void ThePortCheckListsEachPortWithTheServicesAnswer()
        {
            using (WebService service = new WebService())
            using (PublishingControl publishing = new PublishingControl())
            {
                service.Answers["port=4525"] = "open";
                service.Answers["port=4524"] = "closed";
                // The remote port is 4525, and the VOIP port 4524 is listed as the stream port.
                Profile profile = new Profile { RadioServerPort = "4525", AudioType = "Disabled", UseVOIP = "True", VOIPPort = "4524" };
                string[] listed = null;
                // It starts as true so that the false assert proves the handler really read the
                // button.
                bool okOffered = true;
                Ui.WhenShown<OnlineCheckerDialog>(dialog =>
                {
                    listed = Ui.Find<ListBox>(dialog, "Ports").Items.Cast<string>().ToArray();
                    okOffered = Ui.Find<Button>(dialog, "_accept").Visible;
                    dialog.Close();
                });
                publishing.OnlinePortCheck(null, profile);
                Ui.Check();
                Assert.Equal(new[] { "Remote port 4525: open", "Stream port 4524: closed" }, listed);
                Assert.False(okOffered);
            }
        }

        [Fact]
        public void TheUpdateCheckTellsOutdatedLatestAndPreRelease()
        {
            using (WebService service = new WebService())
            using (Form main = new Form())
            {
                // Each line of the versions file is a name, a version and a download address,
                // separated by commas.
                service.Answers["versions.txt"] = "Clientv08,9.9.9,http://download.example/c.exe\nServerv08,1.2.0,http://download.example/s.exe\n";
                Assert.True(AutoUpdate.IsUpdateAvailable(main, AutoUpdate.ApplicationType.RCForbServerv08, "1.1.0.0", false));
                Assert.Equal("http://download.example/s.exe", AutoUpdate.availableUrl);

                string latest = null, preRelease = null;
                Ui.Answer(DialogResult.OK, text => latest = text);
                Assert.False(AutoUpdate.IsUpdateAvailable(main, AutoUpdate.ApplicationType.RCForbServerv08, "1.2.0.0", true, true));
                Ui.Answer(DialogResult.OK, text => preRelease = text);
                Assert.False(AutoUpdate.IsUpdateAvailable(main, AutoUpdate.ApplicationType.RCForbServerv08, "1.3.0.0", true, true));
                Assert.StartsWith("Running latest stable version.", latest);
                Assert.StartsWith("Running pre-release version.", preRelease);
            }
        }

        [Fact]
        public void TheTimeoutIsSavedWithin45To600Seconds()
        {
            Directory.CreateDirectory("Settings");
            Profile profile = new Profile();
            using (ServerConfigDialog dialog = new ServerConfigDialog())
            {
                dialog.LoadConfig(profile);
                TextBox timeout = Ui.Find<TextBox>(dialog, "_totText");
                // 30 is raised to the lower limit of 45, and 900 is lowered to 600.
                timeout.Text = "30";
                dialog.SaveConfig();
                Assert.Equal("45", profile.TimeoutTimer);
                timeout.Text = "900";
                dialog.SaveConfig();
                Assert.Equal("600", profile.TimeoutTimer);
                timeout.Text = "many";
                dialog.SaveConfig();
                // Text that is not a number leaves the timeout at 600, the value saved before it.
                Assert.Equal("600", profile.TimeoutTimer);
            }
        }

        [Fact]
        public void TheAudioTypeIsMatchedByName()
        {
            // Each audio type text maps to the index asserted. The full "Unreal Media Server
            // (Flash Player)" gives 2, while "unreal" alone gives 1 and "flash" alone gives 3.
            foreach (var typeAndIndex in new Dictionary<string, int> { { "Unreal Media Server (Flash Player)", 2 }, { "unreal", 1 }, { "flash", 3 }, { "SHOUTCAST", 5 }, { "Skype", 6 }, { "Streaming", 0 } })
            {
                using (ServerConfigDialog dialog = new ServerConfigDialog())
                {
                    dialog.LoadConfig(new Profile { AudioType = typeAndIndex.Key });
                    Assert.Equal(typeAndIndex.Value, Ui.Find<ComboBox>(dialog, "_audioType").SelectedIndex);
                }
            }
        }

        [Fact]
        public void OnlyAReceiverIsSavedWithTransmitOff()
        {
            Directory.CreateDirectory("Settings");
            // The receivers PCR-1000 and Kenwood rx-320 are saved with CanTX "0" even with the box
            // ticked, while the IC-7300 keeps "1".
            foreach (var radioAndTx in new Dictionary<string, string> { { "PCR-1000", "0" }, { "Kenwood rx-320", "0" }, { "IC-7300", "1" } })
            {
                Profile profile = new Profile { RadioName = radioAndTx.Key };
                using (PublishingControl publishing = new PublishingControl())
                {
                    publishing.ReadConfig(profile);
                    Ui.Find<CheckBox>(publishing, "checkBoxCanTX").Checked = true;
                    Assert.True(publishing.SaveConfig());
                }
                Assert.Equal(radioAndTx.Value, profile.CanTX);
            }
        }
    }
}
