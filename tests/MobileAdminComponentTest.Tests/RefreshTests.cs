/*
 * Tests the refresh button. A service listed after the window opened shows up only after a
 * refresh, the grid is cleared, and errors are rebuilt on each scan rather than added to the old
 * ones.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace MobileAdminComponentTest.Tests
{
    public class RefreshTests
    {
        [Fact]
        public void RefreshRescansAndRebinds()
        {
            using (var installation = new Installation())
            {
                installation.AddService("emsChartsSync", "Running");
                var form = installation.Open();
                installation.AddServiceWithDatabase("emsChartsMobile", "Running", Installation.SelfHostUrl, 7);

                form.Control<Button>("btnRefresh").PerformClick();

                Assert.Equal(new[] { "emsChartsSync", "emsChartsMobile" }, form.Tree().Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Image 3 on the new service's first sub node matches what the scan tests expect
                // for the same setup.
                Assert.Equal(3, form.Tree().Nodes[1].Nodes[0].ImageIndex);
                Assert.Contains(form.Rows(), row => row.ServiceName == "emsChartsMobile");
                Assert.Empty(form.Control<DataGridView>("gvServiceDetails").Columns);
            }
        }

        [Fact]
        public void RefreshListsEachCurrentErrorOnceAndDropsMendedOnes()
        {
            using (var installation = new Installation())
            {
                installation.AddService("emsChartsSync", "Running");
                installation.AddService("emsChartsMobile", "Running");
                var form = installation.Open();
                form.Control<Button>("btnRefresh").PerformClick();
                // An empty appSettings file now exists for emsChartsMobile, so its config error
                // should be gone. emsChartsSync's error, met on three scans, must still be listed
                // only once.
                installation.WriteConfig(installation.Folder + "/emsChartsMobile.exe.config");

                form.Control<Button>("btnRefresh").PerformClick();

                Assert.Single(Regex.Matches(form.Select("emsChartsSync"), "config file not found"));
                Assert.DoesNotContain("config file not found", form.Select("emsChartsMobile"));
            }
        }
    }
}
