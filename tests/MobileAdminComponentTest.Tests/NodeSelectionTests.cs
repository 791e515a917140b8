/*
 * Tests what selecting a tree node shows: the service name label, the grid rows of the selected
 * sub task, column 4 only for some sub tasks, and the error text of the selected service. It also
 * tests the error icon that opens and closes the error panel.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MobileAdminComponentTest.Tests
{
    public class NodeSelectionTests
    {
        [Fact]
        public void SelectingANodeShowsItsRowsAndErrors()
        {
            using (var installation = new Installation())
            {
                // The database is deleted right after it is created, so the first sub task fails
                // on a missing file while the service's config file is still present.
                System.IO.File.Delete(installation.AddServiceWithDatabase("emsChartsSync", "Running", Installation.SelfHostUrl, 7));
                installation.AddService("emsChartsNoConfig", "Running");
                var form = installation.Open();
                DataGridView grid = form.Control<DataGridView>("gvServiceDetails");

                string errors = form.Select("emsChartsSync", 1);
                Assert.Equal("emsChartsSync", form.Control<Label>("lblServiceName").Text);
                Assert.Equal(form.Rows().FindAll(row => row.ServiceName == "emsChartsSync" && row.ServiceSubTaskID == 1).Count, grid.Rows.Count);
                Assert.False(grid.Columns[4].Visible);
                Assert.Contains("Database file is not found", errors);
                // Errors of the other service, which has no config, must not appear under this
                // one.
                Assert.DoesNotContain("config file not found", errors);

                errors = form.Select("emsChartsSync", 3);
                Assert.Equal(2, grid.Rows.Count);
                Assert.True(grid.Columns[4].Visible);
                Assert.Equal("", errors);

                errors = form.Select("emsChartsNoConfig");
                Assert.Equal("emsChartsNoConfig", form.Control<Label>("lblServiceName").Text);
                Assert.Empty(grid.Columns);
                Assert.Contains("emsChartsNoConfig config file not found.", errors);
            }
        }

        [Fact]
        public void ErrorIconOpensAndClosesTheErrorDetails()
        {
            using (var installation = new Installation())
            {
                installation.AddService("emsChartsNoConfig", "Running");
                var form = installation.Open();
                form.Select("emsChartsNoConfig");
                PictureBox icon = form.Control<PictureBox>("btnShowErrorMessage");
                Label details = form.Control<Label>("lblErrorMessage");
                // PictureBox has no PerformClick, so its protected OnClick is invoked through
                // reflection to raise Click.
                MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.True(icon.Visible);

                click.Invoke(icon, new object[] { EventArgs.Empty });
                Assert.True(details.Visible);
                // While open, the panel is 130 pixels high; the second click hides the details and
                // sets the height back to 0.
                Assert.Equal(130, form.Control<Panel>("errormessage_display").Height);

                click.Invoke(icon, new object[] { EventArgs.Empty });
                Assert.False(details.Visible);
                Assert.Equal(0, form.Control<Panel>("errormessage_display").Height);
            }
        }
    }
}
