using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using SignalRHubStandIn;
using Xunit;
using static MobileAdminComponentTest.MobileAdminComponentTestConstants;

namespace MobileAdminComponentTest.Tests
{
    public class HubSignalrTests
    {
        private static string FreeLoopbackUrl()
        {
            // Port 0 lets the system pick an unused port. The probe is stopped at once so that the
            // hub, or nothing, can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        private static frmDiagnosticTool ScanHubAt(Installation installation, string hubUrl)
        {
            installation.AddService("emsChartsSync", "Running", SIGNALR_HUB_PATH, hubUrl);
            return installation.Open();
        }

        [Fact]
        public void HubCheckReadsYesWhenTheHubAnswers()
        {
            string url = FreeLoopbackUrl();
            using (var hub = new NotificationsHubStandIn(url))
            using (var installation = new Installation())
            {
                hub.Start();

                var form = ScanHubAt(installation, url);

                Assert.Equal("Yes", form.Status("emsChartsSync", SERVICE_DISPLAY_SIGNALR_MESSAGE));
                // Image 5 marks the passed hub check; the failing test below expects 4 on the same
                // node.
                Assert.Equal(5, form.Tree().Nodes[0].Nodes["2"].ImageIndex);

                // The first check's connection ends half a minute after it connected, while the
                // refresh's check is under way; that end is not this check's result.
                System.Threading.Thread.Sleep(23000);
                form.Control<Button>("btnRefresh").PerformClick();
                Assert.Equal("Yes", form.Status("emsChartsSync", SERVICE_DISPLAY_SIGNALR_MESSAGE));
            }
        }

        [Fact]
        public void HubCheckReadsNoWithTheErrorWhenNothingListens()
        {
            using (var installation = new Installation())
            {
                var form = ScanHubAt(installation, FreeLoopbackUrl());

                Assert.Equal("No", form.Status("emsChartsSync", SERVICE_DISPLAY_SIGNALR_MESSAGE));
                Assert.Equal(4, form.Tree().Nodes[0].Nodes["2"].ImageIndex);
                Assert.Contains("Function Name:CreateConnectionForHUB", form.Select("emsChartsSync", 2));
            }
        }
    }
}
