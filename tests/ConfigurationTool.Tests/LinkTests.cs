/*
 * Runs the whole application against DeviceStandIn over a serial port. The tests cover the values
 * shown after connecting, that disconnecting stops the polling, that the chosen port and speed
 * survive a restart, and that the exchange reaches the console and the log file. They also cover
 * typed input for the serial number, debug mode and CLEAR, which replies each device type is
 * polled for, and dropping a device that goes silent. Most tests let AppHost write the device's
 * settings before start, so the app connects at launch.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class LinkTests
    {
        /// <summary>
        /// How many requests the device recorded for a command code. It is 0 when there is no
        /// requests object or no entry for that code.
        /// </summary>
        private static int Requests(DeviceStandIn device, string cmd) => (int?)device.State["requests"]?[cmd] ?? 0;

        [Fact]
        public void ConnectShowsTheDevicesValuesAndDisconnectStopsTheExchange()
        {
            using (var device = new DeviceStandIn())
            using (var app = new AppHost(dir => device.WriteConfig(dir)))
            {
                Assert.True(AppHost.WaitFor(() => app.Text("DeviceSN") == "235 0 000001 23"), device.Log);
                Assert.Equal("3.62 В", app.Text("DeviceVoltage"));
                Assert.True(AppHost.WaitFor(() => app.Text("ModemIMEI") == "866123045678901"));
                Assert.Equal("89701015550000012345", app.Text("SIMICCID"));
                // This device type shows the HDC group and hides the water-counter group.
                Assert.True(app.Ui(() => app.Find("gb_HDC_Info").Visible));
                Assert.False(app.Ui(() => app.Find("gb_WaterCounter_Info").Visible));

                app.Click("Устройство", "Отключить");
                Assert.True(AppHost.WaitFor(() => app.Text("DeviceSN") != "235 0 000001 23"));
                var sent = Requests(device, "0x00");
                // Over this 2.5 s pause after disconnecting, no 0x00 request may arrive.
                AppHost.WaitFor(() => false, 2500);
                Assert.Equal(sent, Requests(device, "0x00"));

                app.Click("Устройство", "Подключить");
                Assert.True(AppHost.WaitFor(() => Requests(device, "0x00") > sent));
            }
        }

        [Fact]
        public void ChoosingPortAndSpeedConnectsAndTheChoiceSurvivesARestart()
        {
            using (var device = new DeviceStandIn())
            {
                string dir;
                // No config is written here, so the app starts without a port and the user's
                // choice is what connects it.
                using (var app = new AppHost())
                {
                    dir = app.Dir;
                    // hovering over «Настройки» builds the port list
                    Assert.True(AppHost.WaitFor(() =>
                    {
                        app.Hover("Настройки");
                        return app.Ui(() => app.Menu("Настройки", "Порт").DropDownItems.OfType<ToolStripMenuItem>().Any(i => i.Text == device.Port));
                    }));
                    var port = app.Menu("Настройки", "Порт", device.Port);
                    app.Ui(() => port.PerformClick());
                    Assert.True(app.Ui(() => port.Checked));
                    Assert.True(AppHost.WaitFor(() => app.Text("DeviceSN") == "235 0 000001 23"), device.Log);
                    app.Click("Настройки", "Скорость", "57600");
                    // The new speed is written to config.ini at once, and the device must be read
                    // again at that speed.
                    Assert.Contains("BaudRate: 57600", File.ReadAllText(Path.Combine(dir, "config.ini")));
                    Assert.True(AppHost.WaitFor(() => app.Text("DeviceSN") == "235 0 000001 23"));
                }
                // The second app gets only the copied config.ini, so connecting proves that port
                // and speed were kept.
                using (var app = new AppHost(d => File.Copy(Path.Combine(dir, "config.ini"), Path.Combine(d, "config.ini"))))
                    Assert.True(AppHost.WaitFor(() => app.Text("DeviceSN") == "235 0 000001 23"));
            }
        }

        [Fact]
        public void TheExchangeReachesTheConsoleAndTheLogFile()
        {
            using (var device = new DeviceStandIn())
            using (var app = new AppHost(dir => device.WriteConfig(dir)))
            {
                Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Contains("Сервер: << - CONNECTED")));
                Assert.Contains("IMEI: << - 866123045678901", app.Text("textBox1"));
                // The log file is written in code page 1251 and holds debug lines that the console
                // does not show.
                var log = File.ReadAllText(app.LogFile(), Encoding.GetEncoding(1251));
                Assert.Contains("IMEI: << - 866123045678901", log);
                Assert.Contains("Debug: << - Device sw version: 13.2.1", log);
            }
        }

        [Fact]
        public void TypingTwelveDigitsWritesTheSerialNumberAndDebugOnShowsTheDebugMenu()
        {
            using (var device = new DeviceStandIn())
            using (var app = new AppHost(dir => device.WriteConfig(dir)))
            {
                Assert.True(AppHost.WaitFor(() => app.Text("DeviceSN") == "235 0 000001 23"));
                app.Type("123");   // short input: nothing is written
                app.Type("235000000777");
                // Twelve digits are written with one 0x80 request. The display groups 235000000777
                // as 3-1-6-2, giving "235 0 000007 77".
                Assert.True(AppHost.WaitFor(() => app.Text("DeviceSN") == "235 0 000007 77"), device.Log);
                Assert.Equal(1, Requests(device, "0x80"));
                Assert.Equal(235000000777L, (long)device.State["serial"]);

                app.Type("DEBUGON");
                Assert.True(AppHost.WaitFor(() => app.Ui(() => app.Menu("Debug").Available)));
                // CLEAR empties the console, so the earlier IMEI line goes away.
                app.Type("CLEAR");
                Assert.True(AppHost.WaitFor(() => !app.Text("textBox1").Contains("IMEI")));
            }
        }

        [Fact]
        public void ThePollGoesThroughTheRepliesTheDeviceTypeHas()
        {
            using (var gsm = new DeviceStandIn(change: d => d["serial"] = 205000000001L))
            using (var app = new AppHost(dir => gsm.WriteConfig(dir)))
            {
                // A device with serial 205 is polled with 0x02 but never with 0x03.
                Assert.True(AppHost.WaitFor(() => Requests(gsm, "0x02") > 3));
                Assert.Equal(0, Requests(gsm, "0x03"));
            }
            using (var wifi = new DeviceStandIn(change: d => d["serial"] = 254000000001L))
            using (var app = new AppHost(dir => wifi.WriteConfig(dir)))
                Assert.True(AppHost.WaitFor(() => Requests(wifi, "0x03") > 1 && Requests(wifi, "0x05") > 1));
        }

        [Fact]
        public void ASilentDeviceIsDroppedAfterTwentySeconds()
        {
            using (var device = new DeviceStandIn())
            using (var app = new AppHost(dir => device.WriteConfig(dir)))
            {
                Assert.True(AppHost.WaitFor(() => app.Text("DeviceSN") == "235 0 000001 23"));
                // Stops the device's replies. The drop must not come within 15 s but must come
                // within the next 10 s, so it falls between 15 and 25 s.
                device.Signal("STOP");
                Assert.False(AppHost.WaitFor(() => app.Text("textBox1").Contains("Отключение"), 15000));
                Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Contains("Отключение"), 10000));
                // Lets the device reply again before both are disposed.
                device.Signal("CONT");
            }
        }
    }
}
