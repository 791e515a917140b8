/*
 * Tests opening and the first scan. The footer shows the assembly's file version, and the tree
 * lists only the services the scan keeps, each with the same three sub nodes. A device with none
 * of those services shows a notice instead.
 */
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MobileAdminComponentTest.Tests
{
    public class StartAndScanTests
    {
        [Fact]
        public void StartOpensTheWindowWithTheFileVersionInTheFooter()
        {
            using (var installation = new Installation())
            {
                var form = installation.Open();

                Assert.True(form.Visible);
                string fileVersion = FileVersionInfo.GetVersionInfo(typeof(frmDiagnosticTool).Assembly.Location).FileVersion;
                Assert.Equal("Version: " + fileVersion, form.Control<Label>("lblVersion").Text);
            }
        }

        [Fact]
        public void ScanListsEachFilteredServiceWithItsSubNodesAndImages()
        {
            using (var installation = new Installation())
            {
                installation.AddServiceWithDatabase("emsChartsSync", "Running", Installation.SelfHostUrl, 7);
                installation.AddService("PrintSpooler", "Running");
                installation.AddService("EMSCHARTSMobile", "Stopped");

                var form = installation.Open();

                TreeNode[] nodes = form.Tree().Nodes.Cast<TreeNode>().ToArray();
                // PrintSpooler is left out, EMSCHARTSMobile is kept despite its case, and the
                // order is that of the services file.
                Assert.Equal(new[] { "emsChartsSync", "EMSCHARTSMobile" }, nodes.Select(n => n.Text));
                Assert.All(nodes, n => Assert.Equal(new[] { "Windows Service", "Hub Signalr", "Self-Hosted Signalr" }, n.Nodes.Cast<TreeNode>().Select(s => s.Text)));
                // The first service passes all but the hub check, which has no SignalRHubPath to read.
                Assert.Equal(new[] { 1, 3, 4, 7 }, new[] { nodes[0] }.Concat(nodes[0].Nodes.Cast<TreeNode>()).Select(n => n.ImageIndex));
                // In these checks a failure takes an even image and a pass the next odd one. The
                // stopped service without config gets 0 and fails every sub check with 2, 4 and 6,
                // against the first service's 1, 3 and 7.
                Assert.Equal(new[] { 0, 2, 4, 6 }, new[] { nodes[1] }.Concat(nodes[1].Nodes.Cast<TreeNode>()).Select(n => n.ImageIndex));
                Assert.False(form.Control<Label>("lblNoServiceFound").Visible);
            }
        }

        [Fact]
        public void ScanWithNoMatchingServiceShowsTheNotInstalledNotice()
        {
            using (var installation = new Installation())
            {
                installation.AddService("PrintSpooler", "Running");

                var form = installation.Open();

                Label notice = form.Control<Label>("lblNoServiceFound");
                Assert.True(notice.Visible);
                Assert.Equal("emsCharts Windows Service is not installed on this device.", notice.Text);
                Assert.Empty(form.Tree().Nodes);
            }
        }
    }
}
