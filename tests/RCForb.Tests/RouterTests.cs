using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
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
        public List<Mapping> Mappings = new List<Mapping>();
        public bool Fails;

        public IPEndPoint DeviceEndpoint { get { return new IPEndPoint(IPAddress.Loopback, 1900); } }
        public DateTime LastSeen { get { return DateTime.Now; } }
        public NatProtocol NatProtocol { get { return NatProtocol.Upnp; } }

        private Task<T> Answer<T>(T value)
        {
            if (Fails)
                throw new InvalidOperationException("the router refused");
            return Task.FromResult(value);
        }

        public Task<Mapping> CreatePortMapAsync(Mapping mapping) { Answer(0); Mappings.Add(mapping); return Answer(mapping); }
        public Task<Mapping> DeletePortMapAsync(Mapping mapping) { Answer(0); Mappings.Remove(mapping); return Answer(mapping); }
        public Task<Mapping[]> GetAllMappingsAsync() { return Answer(Mappings.ToArray()); }
        public Task<IPAddress> GetExternalIPAsync() { return Answer(IPAddress.Loopback); }
        public Task<Mapping> GetSpecificMappingAsync(Protocol protocol, int port) { return Answer(Mappings.FirstOrDefault(m => m.Protocol == protocol && m.PublicPort == port)); }
    }

    public class RouterTests : TestFolder, IDisposable
    {
        public RouterTests()
        {
            uPnPForwarding.Routers.Clear();
        }

        void IDisposable.Dispose()
        {
            uPnPForwarding.Routers.Clear();
            Dispose();
        }

        [Fact]
        public void TheServersPortsAreForwardedOnTheRouterAndRemoved()
        {
            Directory.CreateDirectory("Settings");
            new Profile { RadioServerPort = "4525", AudioType = "Disabled", UseVOIP = "True", VOIPPort = "4524" }.SaveXML(Path.Combine("Settings", "server.xml"));
            using (MainApp app = new MainApp())
            {
                string noRouter = null, forwarded = null, removed = null;
                Ui.Answer(DialogResult.OK, text => noRouter = text);
                Ui.Menu(app.Run(), "Router", "Forward Ports").PerformClick();
                Assert.StartsWith("No router was found.", noRouter);

                FakeRouter router = new FakeRouter();
                uPnPForwarding.Routers.Add(router);
                Ui.Answer(DialogResult.OK, text => forwarded = text);
                Ui.Menu(app.Run(), "Router", "Forward Ports").PerformClick();
                Assert.Equal("Port 4525: forwarded" + Environment.NewLine + "Port 4524: forwarded" + Environment.NewLine, forwarded);
                Assert.Equal(new[] { "4524 Tcp RCForb", "4524 Udp RCForb", "4525 Tcp RCForb", "4525 Udp RCForb" },
                    router.Mappings.Select(m => m.PublicPort + " " + m.Protocol + " " + m.Description).OrderBy(m => m));
                Assert.True(uPnPForwarding.IsPortForwardedOnAnyRouter("RCForb", uPnPForwarding.PortType.BOTH, 4525, 4525));

                Ui.Answer(DialogResult.OK, text => removed = text);
                Ui.Menu(app.Run(), "Router", "Remove Port Forwards").PerformClick();
                Assert.Equal("Port 4525: removed" + Environment.NewLine + "Port 4524: removed" + Environment.NewLine, removed);
                Assert.Empty(router.Mappings);
                Assert.False(uPnPForwarding.IsPortForwardedOnAnyRouter("RCForb", uPnPForwarding.PortType.BOTH, 4525, 4525));
            }
        }

        [Fact]
        public void ARouterThatFailsReadsAsHavingNoForward()
        {
            FakeRouter router = new FakeRouter();
            uPnPForwarding.ForwardPort(router, "RCForb", uPnPForwarding.PortType.TCP, 4525, 4525);
            router.Fails = true;
            Assert.False(uPnPForwarding.IsPortForwarded(router, "RCForb", uPnPForwarding.PortType.TCP, 4525, 4525));
            Assert.False(uPnPForwarding.RemovePort(router, "RCForb", uPnPForwarding.PortType.TCP, 4525, 4525));
        }

        [Fact]
        public void ForwardingStopsAtTheFirstRouterThatTakesIt()
        {
            FakeRouter refusing = new FakeRouter { Fails = true }, first = new FakeRouter(), second = new FakeRouter();
            uPnPForwarding.Routers.AddRange(new[] { refusing, first, second });
            Assert.True(uPnPForwarding.ForwardPortOnAllRouters("RCForb", uPnPForwarding.PortType.UDP, 4524, 4524));
            Assert.Equal(new[] { "Udp" }, first.Mappings.Select(m => m.Protocol.ToString()));
            Assert.Empty(second.Mappings);
            Assert.False(uPnPForwarding.RemovePortOnAllRouters("RCForb", uPnPForwarding.PortType.TCP, 4524, 4524));
            Assert.Single(first.Mappings);
        }
    }
}
