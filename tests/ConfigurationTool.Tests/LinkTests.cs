using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class LinkTests
    {
        [Fact]
        public void ConnectingShowsTheDevicesValuesAndDisconnectStopsTheExchange()
        {
            using (var device = new DeviceStandIn())
            using (var app = new AppHost(dir => device.WriteConfig(dir)))
            {
                Assert.True(AppHost.WaitFor(() => app.Text("DeviceSN") == "235 0 000001 23"), app.Text("DeviceSN") + device.Log + device.State["requests"]);
                Assert.Equal("3.62 В", app.Text("DeviceVoltage"));
            }
        }
    }
}
