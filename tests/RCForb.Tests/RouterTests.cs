/*
 * Tests the router port forwarding against FakeRouter, an in-memory router with the async
 * INatDevice interface. Its answers come after a Task.Yield and fail on request through Fails. The
 * tests put fake routers into uPnPForwarding's static Routers list, which is cleared before and
 * after each test. They then check the messages shown by the Forward Ports and Remove Port
 * Forwards menus, the mappings left on each router, what happens when a router fails, and that
 * forwarding goes to only one router.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Mono.Nat;
using Xunit;

namespace RCForb.Tests
{
    /// <summary>
    /// A router of the test's own, since these machines have none and discovery is not started.
    /// </summary>
    public class FakeRouter : INatDevice
    {
        /// <summary>
        /// Mappings holds the forwards created on this router; each call adds, removes or reads
        /// them.
        /// </summary>
        public List<Mapping> Mappings = new List<Mapping>();
        /// <summary>
        /// When Fails is set, every call that follows ends in an exception instead of an answer.
        /// </summary>
        public bool Fails;

        /// <summary>
        /// These fixed values fill the interface and are never checked.
        /// </summary>
        public IPEndPoint DeviceEndpoint { get { return new IPEndPoint(IPAddress.Loopback, 1900); } }
        public DateTime LastSeen { get { return DateTime.Now; } }
        public NatProtocol NatProtocol { get { return NatProtocol.Upnp; } }

        /// <summary>
        /// Answers as a NAT-PMP device does: after an await that resumes on the caller's
        /// synchronization context.
        /// </summary>
        private async Task<T> Answer<T>(Func<T> value)
        {
            await Task.Yield();
            // Fails is checked after the yield, so the failure comes back as a faulted task rather
            // than being thrown from the call itself.
            if (Fails)
                throw new InvalidOperationException("the router refused");
            return value();
        }

        /// <summary>
        /// The mapping passed in is stored and returned as is, so removing it later finds the same
        /// instance.
        /// </summary>
        public Task<Mapping> CreatePortMapAsync(Mapping mapping) { return Answer(() => { Mappings.Add(mapping); return mapping; }); }
        public Task<Mapping> DeletePortMapAsync(Mapping mapping) { return Answer(() => { Mappings.Remove(mapping); return mapping; }); }
        public Task<Mapping[]> GetAllMappingsAsync() { return Answer(() => Mappings.ToArray()); }
        public Task<IPAddress> GetExternalIPAsync() { return Answer(() => IPAddress.Loopback); }
        /// <summary>
        /// This returns null when no mapping matches both the protocol and the public port.
        /// </summary>
        public Task<Mapping> GetSpecificMappingAsync(Protocol protocol, int port) { return Answer(() => Mappings.FirstOrDefault(m => m.Protocol == protocol && m.PublicPort == port)); }
    }

    /// <summary>
    /// The explicit Dispose below clears the shared router list and then disposes the test folder.
    /// </summary>
    public class RouterTests : TestFolder, IDisposable
    {
        public RouterTests()
        {
            // Routers is static, so it is cleared here in case an earlier test left routers
            // behind.
            uPnPForwarding.Routers.Clear();
        }

        void IDisposable.Dispose()
        {
            uPnPForwarding.Routers.Clear();
            // The explicit interface member cannot be called by this name, so this call goes to
            // the inherited Dispose.
            Dispose();
        }

        /// <summary>
        /// The router answers on the UI thread's context, so a forward that waits for it there
        /// never ends: the steps run on a UI thread of their own, and a hang fails the test.
        /// </summary>
        [Fact]
        public void TheServersPortsAreForwardedOnTheRouterAndRemoved()
        {
            // The exception is captured on the steps thread and thrown again here, where the test
            // runner sees it.
            Exception failure = null;
            Thread steps = new Thread(() => { try { ForwardAndRemove(); } catch (Exception e) { failure = e; } });
            steps.IsBackground = true;
            // The steps run on an STA thread because they drive WinForms menus and message boxes.
            steps.SetApartmentState(ApartmentState.STA);
            steps.Start();
            // A 30-second Join is the limit for the forward and remove steps.
            Assert.True(steps.Join(TimeSpan.FromSeconds(30)), "Forward Ports or Remove Port Forwards hung");
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        private void ForwardAndRemove()
        {
            Directory.CreateDirectory("Settings");
            // A server.xml with a remote port of 4525 and VOIP on 4524 makes the program forward
            // both ports.
            new Profile { RadioServerPort = "4525", AudioType = "Disabled", UseVOIP = "True", VOIPPort = "4524" }.SaveXML(Path.Combine("Settings", "server.xml"));
            using (MainApp app = new MainApp())
            {
                string noRouter = null, forwarded = null, removed = null;
                Ui.Answer(DialogResult.OK, text => noRouter = text);
                Ui.Menu(app.Run(), "Router", "Forward Ports").PerformClick();
                // With the list still empty, the first Forward Ports reports that no router was
                // found.
                Assert.StartsWith("No router was found.", noRouter);

                FakeRouter router = new FakeRouter();
                uPnPForwarding.Routers.Add(router);
                Ui.Answer(DialogResult.OK, text => forwarded = text);
                Ui.Menu(app.Run(), "Router", "Forward Ports").PerformClick();
                // The message lists the remote port first, then the VOIP port.
                Assert.Equal("Port 4525: forwarded" + Environment.NewLine + "Port 4524: forwarded" + Environment.NewLine, forwarded);
                // Each port is mapped for both Tcp and Udp with the description RCForb, which
                // makes four mappings; they are sorted because their order is not checked.
                Assert.Equal(new[] { "4524 Tcp RCForb", "4524 Udp RCForb", "4525 Tcp RCForb", "4525 Udp RCForb" },
                    router.Mappings.Select(m => m.PublicPort + " " + m.Protocol + " " + m.Description).OrderBy(m => m));
                // The check runs through Task.Run so that it waits on a pool thread instead of
                // this thread's UI context.
                Assert.True(Task.Run(() => uPnPForwarding.IsPortForwardedOnAnyRouter("RCForb", uPnPForwarding.PortType.BOTH, 4525, 4525)).Result);

                Ui.Answer(DialogResult.OK, text => removed = text);
                Ui.Menu(app.Run(), "Router", "Remove Port Forwards").PerformClick();
                Assert.Equal("Port 4525: removed" + Environment.NewLine + "Port 4524: removed" + Environment.NewLine, removed);
                Assert.Empty(router.Mappings);
                Assert.False(Task.Run(() => uPnPForwarding.IsPortForwardedOnAnyRouter("RCForb", uPnPForwarding.PortType.BOTH, 4525, 4525)).Result);
            }
        }

        [Fact]
        public void ARouterThatFailsReadsAsHavingNoForward()
        {
            FakeRouter router = new FakeRouter();
            // The forward goes through while the router still answers, so a mapping exists when
            // Fails is set.
            uPnPForwarding.ForwardPort(router, "RCForb", uPnPForwarding.PortType.TCP, 4525, 4525);
            router.Fails = true;
            Assert.False(uPnPForwarding.IsPortForwarded(router, "RCForb", uPnPForwarding.PortType.TCP, 4525, 4525));
            // Both the check and the removal come back false once the router throws, even though
            // the mapping is still in the list.
            Assert.False(uPnPForwarding.RemovePort(router, "RCForb", uPnPForwarding.PortType.TCP, 4525, 4525));
        }

        [Fact]
        public void ForwardingStopsAtTheFirstRouterThatTakesIt()
        {
            FakeRouter refusing = new FakeRouter { Fails = true }, first = new FakeRouter(), second = new FakeRouter();
            uPnPForwarding.Routers.AddRange(new[] { refusing, first, second });
            // The failing router is skipped, the first working router takes the forward, and the
            // second is never asked.
            Assert.True(uPnPForwarding.ForwardPortOnAllRouters("RCForb", uPnPForwarding.PortType.UDP, 4524, 4524));
            Assert.Equal(new[] { "Udp" }, first.Mappings.Select(m => m.Protocol.ToString()));
            Assert.Empty(second.Mappings);
            // Removing TCP where only a UDP mapping exists returns false, and the UDP mapping
            // stays.
            Assert.False(uPnPForwarding.RemovePortOnAllRouters("RCForb", uPnPForwarding.PortType.TCP, 4524, 4524));
            Assert.Single(first.Mappings);
        }
    }
}
