/*
 * Drives the connected main window through its smaller jobs and checks what each one leaves
 * behind. The jobs are the map window, copying the serial number, opening web pages and the log
 * folder, and exiting. Each test gets a DeviceStandIn and a window built by Connected, which waits
 * for the connection. Actions that hand work to the system go through programs on the PATH set by
 * the static constructor. Those programs append their command lines to opened.log in the window's
 * directory, and Opened reads that file back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class OtherJobTests
    {
        /// <summary>
        /// Runs once, before any test in the class, so every window started here finds the
        /// recording programs before the system ones. The ':' separator assumes a Unix-style PATH.
        /// </summary>
        static OtherJobTests()
        {
            // the URL handler and Explorer stand-ins record what they are given in opened.log
            Environment.SetEnvironmentVariable("PATH", Path.Combine(DeviceStandIn.Root, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// The callback lets the device write its settings into the window's directory before
        /// start-up, so the window connects by itself. The wait on the CONNECTED line in textBox1
        /// keeps tests from acting on a window that is not yet talking to the device. If the wait
        /// fails, the device log becomes the failure message.
        /// </summary>
        private static AppHost Connected(DeviceStandIn device)
        {
            var app = new AppHost(dir => device.WriteConfig(dir));
            Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Contains("Сервер: << - CONNECTED")), device.Log);
            return app;
        }

        /// <summary>
        /// Returns an empty string until the first recorded open, so WaitFor predicates can poll it
        /// without throwing.
        /// </summary>
        private static string Opened(AppHost app)
        {
            var file = Path.Combine(app.Dir, "opened.log");
            return File.Exists(file) ? File.ReadAllText(file) : string.Empty;
        }

        /// <summary>
        /// Typing DEBUGON is what makes the Debug menu available. The test therefore waits for that
        /// menu before clicking it.
        /// </summary>
        [Fact]
        public void GoogleMapShowsTheLastFixThatThePollPutOnTheMap()
        {
            using (var device = new DeviceStandIn())
            using (var app = Connected(device))
            {
                app.Type("DEBUGON");
                Assert.True(AppHost.WaitFor(() => app.Ui(() => app.Menu("Debug").Available)));
                app.Click("Debug", "Google map");
                var map = app.Window<Map>();
                // The map is expected to centre on the last polled fix, compared to six decimal
                // places. Reads go through app.Ui because the control belongs to the UI thread.
                Assert.Equal(55.751244, app.Ui(() => map.gMapControl1.Position.Lat), 6);
                Assert.Equal(37.618423, app.Ui(() => map.gMapControl1.Position.Lng), 6);
                var route = app.Ui(() => map.gMapControl1.Overlays[0].Routes[0].Points.ToList());
                Assert.True(route.Count >= 2);   // the poll's fix and the window's own marker
                // Every route point sharing the fix's latitude shows that both points come from
                // the same position.
                Assert.All(route, p => Assert.Equal(55.751244, p.Lat, 6));
            }
        }

        [Fact]
        public void CopyToClipboardPutsTheSerialNumberWithoutSpaces()
        {
            using (var device = new DeviceStandIn())
            using (var app = Connected(device))
            {
                var serial = app.Find("DeviceSN");
                // The click opens the label's context menu, and the test waits for it to be
                // visible before picking an item.
                app.MouseClick(serial, 3);
                Assert.True(AppHost.WaitFor(() => app.Ui(() => serial.ContextMenuStrip.Visible)));
                var copy = app.Ui(() => serial.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Копировать в буфер обмена"));
                app.Ui(() => copy.PerformClick());
                // The window shows the serial grouped as "235 0 000001 23". Joining those groups
                // without spaces gives "235000000123", the text expected on the clipboard.
                Assert.Equal("235000000123", app.Ui(() => Clipboard.GetText()));
            }
        }

        /// <summary>
        /// Each action's URL must appear in opened.log behind the xdg-open command. Contains is
        /// used because the log keeps growing across the three steps.
        /// </summary>
        [Fact]
        public void WebPagesOpenWithTheSystemsUrlHandler()
        {
            using (var device = new DeviceStandIn())
            using (var app = Connected(device))
            {
                app.Click("Справка", "Техническая поддержка");
                Assert.True(AppHost.WaitFor(() => Opened(app).Contains("xdg-open https://www.device-vendor.example")));
                // A plain click on the serial label opens the service page with the serial as a
                // query value. A click on the revision label opens the device list for the model.
                app.MouseClick(app.Find("DeviceSN"));
                Assert.True(AppHost.WaitFor(() => Opened(app).Contains("xdg-open https://service.pelvitix.online/?serial=235000000123")));
                app.MouseClick(app.Find("DeviceRevision"));
                Assert.True(AppHost.WaitFor(() => Opened(app).Contains("xdg-open https://cfg.pelvitix.online/devices?model=657m")), Opened(app));
            }
        }

        [Fact]
        public void OpenLogFilesShowsTheLogFolder()
        {
            using (var device = new DeviceStandIn())
            using (var app = Connected(device))
            {
                app.Click("Файл", "Открыть лог файлы");
                var folder = Path.GetDirectoryName(app.LogFile());
                // Trim removes the line end the recording program writes. Comparing with equality
                // also proves that nothing else was opened.
                Assert.True(AppHost.WaitFor(() => Opened(app).Trim() == "explorer.exe " + folder), Opened(app));
            }
        }

        /// <summary>
        /// The window is not in a using block because Exit disposes its form. app.Dispose is still
        /// called at the end for whatever AppHost owns besides the form.
        /// </summary>
        [Fact]
        public void ExitClosesThePortAndStopsTheExchange()
        {
            using (var device = new DeviceStandIn())
            {
                var app = Connected(device);
                var form = app.Form;
                app.Click("Файл", "Выход");
                Assert.True(AppHost.WaitFor(() => form.IsDisposed));
                // Reads how many poll requests the device has counted so far. Any later change
                // would mean the exchange outlived the window.
                var polls = (int)device.State["requests"]["0x00"];
                // A predicate that is always false turns WaitFor into a fixed pause of 2500 ms.
                // That is long enough for several polls if the exchange were still running.
                AppHost.WaitFor(() => false, 2500);
                Assert.Equal(polls, (int)device.State["requests"]["0x00"]);
                app.Dispose();
            }
        }
    }
}
