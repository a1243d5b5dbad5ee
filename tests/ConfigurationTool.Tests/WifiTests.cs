using System.Linq;
using System.Windows.Forms;
using ConfigurationTool.User;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class WifiTests
    {
        [Theory]
        [InlineData(" AA-BB-CC-DD-EE-0F ", "aa:bb:cc:dd:ee:0f")]
        [InlineData("   ", "")]
        [InlineData("GG:BB:CC:DD:EE:FF", "")]
        public void GetValidMacAddressNormalisesTwelveHexDigitsElseGivesEmpty(string mac, string expected)
        {
            AppHost.OnUiThread(() =>
            {
                using (var dialog = new Wifi())
                    Assert.Equal(expected, dialog.GetValidMacAddress(mac));
            });
        }

        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        // reload, connect, disconnect, configure, manual
        [Theory]
        [InlineData(-1, "00000")] // no state from the device
        [InlineData(3, "00100")]  // connecting: only disconnect
        [InlineData(4, "11101")]  // connected; the list is empty, so no configure
        [InlineData(6, "11001")]
        [InlineData(8, "00000")]  // unknown code
        public void ButtonsFollowTheDeviceState(int state, string expected)
        {
            AppHost.OnUiThread(() =>
            {
                using var dialog = new Wifi();
                dialog.SSID.Text = "home";
                dialog.SetButtonsState(state < 0 ? null : new WiFi_AP { state = (byte)state });
                Assert.Equal(expected, string.Concat(new[] { "buttonReload", "buttonConnect", "buttonDisconnect", "buttonConfigure", "checkBoxManual" }
                    .Select(name => Find<Control>(dialog, name).Enabled ? "1" : "0")));
            });
        }

        [Fact]
        public void ConfigureNeedsASelectedAccessPointWhichSurvivesARefresh()
        {
            var wifi = new WiFi_AP { state = 4 };
            wifi.accessPoints[0] = new WiFi_AP.AccessPoint { ssid = "home", mac = "aa:bb:cc:dd:ee:ff", rssi = -60 };
            wifi.accessPoints[1] = new WiFi_AP.AccessPoint { ssid = "office", mac = "11:22:33:44:55:66", rssi = -50 };
            AppHost.OnUiThread(() =>
            {
                using var dialog = new Wifi();
                dialog.SetButtonsState(wifi);
                var list = Find<ListView>(dialog, "listAccessPoints");
                _ = list.Handle; // Mono's ListView keeps a selection only once it has a window
                Assert.Equal(new[] { "office", "home" }, list.Items.Cast<ListViewItem>().Select(i => i.Text)); // strongest first
                Assert.False(Find<Button>(dialog, "buttonConfigure").Enabled);
                list.Items[1].Selected = true;
                dialog.SetButtonsState(wifi);
                Assert.Equal("home", list.SelectedItems[0].Text);
                Assert.True(Find<Button>(dialog, "buttonConfigure").Enabled);
            });
        }
    }
}
