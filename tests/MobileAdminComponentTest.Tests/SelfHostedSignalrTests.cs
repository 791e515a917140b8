using Xunit;
using static MobileAdminComponentTest.MobileAdminComponentTestConstants;

namespace MobileAdminComponentTest.Tests
{
    public class SelfHostedSignalrTests
    {
        [Fact]
        public void UrlAndPortRowsCompareTheServiceWithTheMobileAppConfig()
        {
            using (var installation = new Installation())
            {
                // The app config gives the same URL as the service, so both rows read Yes.
                installation.AddServiceWithDatabase("emsChartsSame", "Running", Installation.SelfHostUrl, 7);
                // Only the port differs (9090 against 8089), so both rows read No.
                installation.AddServiceWithDatabase("emsChartsOtherPort", "Running", "http://localhost:9090/", 7);
                // The host and port are the same but the path differs, so the URL row reads No and
                // the port row reads Yes.
                installation.AddServiceWithDatabase("emsChartsOtherPath", "Running", "http://localhost:8089/hub", 7);

                var form = installation.Open();

                Assert.Equal("Yes", form.Status("emsChartsSame", SERVICE_DISPLAY_SHURL_MESSAGE));
                Assert.Equal("Yes", form.Status("emsChartsSame", SERVICE_DISPLAY_PORT_MESSAGE));
                Assert.Equal("No", form.Status("emsChartsOtherPort", SERVICE_DISPLAY_SHURL_MESSAGE));
                Assert.Equal("No", form.Status("emsChartsOtherPort", SERVICE_DISPLAY_PORT_MESSAGE));
                WindowsServicesClass port = form.Rows().Find(row => row.ServiceName == "emsChartsOtherPort" && row.ServiceTaskName == PORT);
                Assert.Equal(new[] { "8089", "9090" }, new[] { port.ServiceDetailsValue, port.OtherValue });
                Assert.Equal("No", form.Status("emsChartsOtherPath", SERVICE_DISPLAY_SHURL_MESSAGE));
                Assert.Equal("Yes", form.Status("emsChartsOtherPath", SERVICE_DISPLAY_PORT_MESSAGE));
            }
        }
    }
}
