/*
 * Checks the service-check form end to end: each test builds an Installation in a using block,
 * registers services (some with a database), calls Open, and reads the form's rows back by service
 * name and check message. Every test adds all its services before calling Open. The assertions
 * cover the Yes/No status of each check, the device ID value, and the text shown when a service
 * node or one of its children is selected.
 */
using System.IO;
using Xunit;
using static MobileAdminComponentTest.MobileAdminComponentTestConstants;

namespace MobileAdminComponentTest.Tests
{
    public class WindowsServiceCheckTests
    {
        [Fact]
        public void RunningServiceWithItsDatabasePassesEveryCheck()
        {
            using (var installation = new Installation())
            {
                // With a running service and a last argument of 7, every check reads Yes; the
                // other tests vary one of these inputs at a time.
                installation.AddServiceWithDatabase("emsChartsSync", "Running", Installation.SelfHostUrl, 7);

                var form = installation.Open();

                Assert.Equal("Yes", form.Status("emsChartsSync", SERVICE_DISPLAY_WSERVICE_MESSAGE));
                Assert.Equal("Yes", form.Status("emsChartsSync", SERVICE_DISPLAY_DBFILE_MESSAGE));
                Assert.Equal("Yes", form.Status("emsChartsSync", SERVICE_DISPLAY_DBPATH_MESSAGE));
                Assert.Equal("Yes", form.Status("emsChartsSync", SERVICE_DISPLAY_SERVICEID_MESSAGE));
                // Find returns null when no row carries the device ID message, so the next line
                // would then throw rather than report a failed assertion.
                WindowsServicesClass device = form.Rows().Find(row => row.ServiceDetailsToDisplay == SERVICE_DISPLAY_DEVICEID_MESSAGE);
                Assert.Equal("DEVICE-emsChartsSync", device.ServiceDetailsValue);
            }
        }

        [Fact]
        public void StoppedServiceWithoutConfigReadsNoAndShowsTheErrorUnderItsNode()
        {
            using (var installation = new Installation())
            {
                installation.AddService("emsChartsSync", "Stopped");

                var form = installation.Open();

                Assert.Equal("No", form.Status("emsChartsSync", SERVICE_DISPLAY_WSERVICE_MESSAGE));
                Assert.Equal("No", form.Status("emsChartsSync", SERVICE_CONFIG_EXIST_MESSAGE));
                // The missing-config error appears when the service node itself is selected.
                Assert.Contains("emsChartsSync config file not found.", form.Select("emsChartsSync"));
                // Selecting with index 1 must not show that error, so it is not repeated below the
                // node.
                Assert.DoesNotContain("config file not found", form.Select("emsChartsSync", 1));
            }
        }

        [Fact]
        public void DatabaseRowsFollowTheServiceStateAndTheServicesTable()
        {
            using (var installation = new Installation())
            {
                // Same setup as the passing case but with 3 instead of 7: the database path still
                // reads Yes while the service ID check reads No.
                installation.AddServiceWithDatabase("emsChartsOtherId", "Running", Installation.SelfHostUrl, 3);
                // Without the last argument, the database path reads No even though the service is
                // running.
                installation.AddServiceWithDatabase("emsChartsEmptyTable", "Running", Installation.SelfHostUrl);
                // A stopped service still finds its file and matching ID, but its database path
                // reads No.
                installation.AddServiceWithDatabase("emsChartsStopped", "Stopped", Installation.SelfHostUrl, 7);

                var form = installation.Open();

                Assert.Equal("Yes", form.Status("emsChartsOtherId", SERVICE_DISPLAY_DBPATH_MESSAGE));
                Assert.Equal("No", form.Status("emsChartsOtherId", SERVICE_DISPLAY_SERVICEID_MESSAGE));
                Assert.Equal("No", form.Status("emsChartsEmptyTable", SERVICE_DISPLAY_DBPATH_MESSAGE));
                Assert.Equal("Yes", form.Status("emsChartsStopped", SERVICE_DISPLAY_DBFILE_MESSAGE));
                Assert.Equal("No", form.Status("emsChartsStopped", SERVICE_DISPLAY_DBPATH_MESSAGE));
                Assert.Equal("Yes", form.Status("emsChartsStopped", SERVICE_DISPLAY_SERVICEID_MESSAGE));
            }
        }

        [Fact]
        public void MissingDatabaseFileReadsNoWithoutStoppingTheScan()
        {
            using (var installation = new Installation())
            {
                installation.AddServiceWithDatabase("emsChartsGood", "Running", Installation.SelfHostUrl, 7);
                // The returned path is deleted, so the service stays registered while its database
                // file is gone.
                File.Delete(installation.AddServiceWithDatabase("emsChartsMissing", "Running", Installation.SelfHostUrl, 7));

                var form = installation.Open();

                Assert.Equal("No", form.Status("emsChartsMissing", SERVICE_DISPLAY_DBFILE_MESSAGE));
                Assert.Equal("No", form.Status("emsChartsMissing", SERVICE_DISPLAY_DBPATH_MESSAGE));
                // The device ID is not read from the database of the service scanned before.
                Assert.Equal("", form.Rows().Find(row => row.ServiceName == "emsChartsMissing" && row.ServiceTaskName == DEVICE_ID).ServiceDetailsValue);
                // Unlike the config error, this message shows under child index 1.
                Assert.Contains("Database file is not found", form.Select("emsChartsMissing", 1));
                // A service added before the missing one still reads Yes, so the scan carries on
                // past the failure.
                Assert.Equal("Yes", form.Status("emsChartsGood", SERVICE_DISPLAY_DBPATH_MESSAGE));
            }
        }
    }
}
