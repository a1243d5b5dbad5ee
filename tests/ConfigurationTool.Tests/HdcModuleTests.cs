/*
 * Drives the Wi-Fi, sensor-parameter and LoRa base-station windows of the running application
 * against DeviceStandIn devices loaded from JSON files. Each test checks what the window shows and
 * which commands the device receives. Connected and Requests come from ModuleTests through the
 * static using. A test connects, opens its window, acts through AppHost.Ui, Press or real pointer
 * clicks sent with xdotool, then waits on device.State or on the controls. Controls are looked up
 * by Name across the whole window tree.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static ConfigurationTool.Tests.ModuleTests;

namespace ConfigurationTool.Tests
{
    /// <summary>The windows of the HDC family (issue 7): Wi-Fi, sensor parameters, LoRa base station.</summary>
    public class HdcModuleTests
    {
        /// <summary>
        /// Single throws unless exactly one control in the window has the name.
        /// </summary>
        private static T Find<T>(Form window, string name) where T : Control => (T)AppHost.All(window).Single(control => control.Name == name);

        /// <summary>
        /// Sends real pointer input through the xdotool program. WaitForExit returns false after 20
        /// s, which fails the assertion.
        /// </summary>
        private static void Xdotool(string arguments) =>
            Assert.True(Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }).WaitForExit(20000));

        private const string WifiMenu = "Настройка подключения к Wi-Fi точке доступа";

        [Fact]
        public void WifiDialogShowsTheDeviceAndConnectsToTheChosenPoint()
        {
            // The device's stored SSID is set to Guest before start, so the dialog shows Guest as
            // the current point.
            using (var device = new DeviceStandIn("device-254.json", config => config["wifi"]["ssid_settings"] = "Guest"))
            using (var app = Connected(device, WifiMenu))
            {
                Shows(app, "wifiStatus", "Готов");
                app.Click("Команды", WifiMenu);
                var wifi = app.Window<Wifi>();
                var list = Find<ListView>(wifi, "listAccessPoints");
                // These local functions read the controls on the UI thread each time they are
                // called, so WaitFor sees fresh values.
                string Rows() => app.Ui(() => string.Join(" ", list.Items.Cast<ListViewItem>().Select(item => item.Text)));
                string Status() => app.Ui(() => Find<Label>(wifi, "labelStatus").Text);
                bool CanDisconnect() => app.Ui(() => Find<Button>(wifi, "buttonDisconnect").Enabled);
                // The four scanned points in the device's order, with Guest last.
                Assert.True(AppHost.WaitFor(() => Rows() == "Office Lab Warehouse-2 Guest"), Rows());
                Assert.Equal(("Guest", "Готов", false), (app.Ui(() => wifi.SSID.Text), Status(), CanDisconnect()));

                app.Press(wifi, "Обновить список");
                // Refreshing the list must make the device scan exactly once.
                Assert.True(AppHost.WaitFor(() => (int?)device.State["wifi"]["scans"] == 1), device.Log);

                // Row 1 is Lab. "Настроить" copies that row's SSID and MAC into the fields.
                app.Ui(() => list.Items[1].Selected = true);
                app.Press(wifi, "Настроить");
                Assert.True(AppHost.WaitFor(() => app.Ui(() => wifi.SSID.Text == "Lab" && wifi.MAC.Text == "10:fe:ed:00:00:04")));
                app.Ui(() => wifi.Password.Text = "lab-secret");
                app.Press(wifi, "Подключить");
                // One 0xA8 request carries the SSID, password and MAC, and the device stores all
                // three.
                Assert.True(AppHost.WaitFor(() => Requests(device, "0xA8") == 1), device.Log);
                var state = device.State["wifi"];
                Assert.Equal(("Lab", "lab-secret", "10:fe:ed:00:00:04"), ((string)state["ssid_settings"], (string)state["pwd_settings"], (string)state["mac_settings"]));
                Assert.True(AppHost.WaitFor(() => CanDisconnect() && Status() == "Подключен к сети Wi-Fi: Lab"), Status());
                // Column 5 of the chosen row shows the connection state.
                Assert.Equal("Подключено", app.Ui(() => list.Items[1].SubItems[5].Text));

                app.Press(wifi, "Отключить");
                // After disconnect the device's wifi state must reach 6 and the disconnect button
                // must be disabled again.
                Assert.True(AppHost.WaitFor(() => !CanDisconnect() && (int)device.State["wifi"]["state"] == 6), device.Log);

                int manual = (int)device.State["wifi"]["manual"];
                var manualControl = Find<CheckBox>(wifi, "checkBoxManual");
                // A real click toggles the checkbox, and the device's manual flag must change. The
                // box then ends up checked exactly when the flag was 0 before.
                app.MouseClick(manualControl);
                Assert.True(AppHost.WaitFor(() => (int)device.State["wifi"]["manual"] != manual), device.Log);
                Assert.True(AppHost.WaitFor(() => app.Ui(() => manualControl.Checked) == (manual == 0)));
            }
        }

        private const string Parameters = "Параметры датчиков";

        [Fact]
        public void TheSensorsBoxMenuSavesItsTextToTheChosenFile()
        {
            using (var device = new DeviceStandIn("device-265.json"))
            using (var app = Connected(device, Parameters))
            {
                var box = (TextBox)app.Find("HDCDescription");
                Assert.True(AppHost.WaitFor(() => app.Ui(() => box.Text) != ""), "the box stayed empty");   // filled by the first reply 3
                device.Signal("STOP");   // no new reply changes the box (its times) while it is saved and compared
                var menu = app.Ui(() => box.ContextMenuStrip);
                // Button 3 is the right button, which opens the box's own context menu.
                app.MouseClick(box, 3);
                Assert.True(AppHost.WaitFor(() => app.Ui(() => menu.Visible)), "the box's own menu did not open");
                // BeginInvoke returns at once, so the save dialog the item opens does not block
                // this Ui call, and AnswerFileDialog can then fill it in.
                app.Ui(() => app.Form.BeginInvoke((Action)(() => menu.Items[0].PerformClick())));
                var file = Path.Combine(app.Dir, "sensors.txt");
                app.AnswerFileDialog(file);
                Assert.True(AppHost.WaitFor(() => File.Exists(file)));
                // logged once the file is written
                Assert.True(AppHost.WaitFor(() => File.ReadAllText(app.LogFile(), Encoding.GetEncoding(1251)).Contains("Debug: - >> Save file: " + file)));
                // The file holds the box text encoded in code page 1251, byte for byte.
                Assert.Equal(Encoding.GetEncoding(1251).GetBytes(app.Ui(() => box.Text)), File.ReadAllBytes(file));
                // Lets the device reply again.
                device.Signal("CONT");
            }
        }

        /// <summary>Opens the dialog from the menu; its twelve lists and their selected indices.</summary>
        private static (SensorParametres, ComboBox[], Func<int[]>) Open(AppHost app)
        {
            // Finding the window takes a wait, because the menu item opens it on the UI thread.
            app.Click("Команды", Parameters);
            SensorParametres window = null;   // this program's one: another test's may still be open
            Assert.True(AppHost.WaitFor(() => (window = app.Ui(() => Application.OpenForms.OfType<SensorParametres>().FirstOrDefault(form => form.Visible && form.Owner == app.Form))) != null));
            var lists = app.Ui(() => new[] { window.cbSensorPeriod, window.cbArchivePeriod, window.cbMaxTemperature, window.cbMinTemperature, window.cbMaxHumidity,
                window.cbMinHumidity, window.cbBOR, window.cbControlTemperatureLimits, window.cbControlHumidityLimits, window.cbIsLocked, window.cbBeep, window.cbWirelessArchive });
            // The third element reads the selected index of every list each time it is called.
            return (window, lists, () => app.Ui(() => lists.Select(list => list.SelectedIndex).ToArray()));
        }

        [Fact]
        public void SensorParametersShowWhatTheDeviceReportsAndApplyWritesThemBack()
        {
            using (var device = new DeviceStandIn("device-265.json"))
            using (var app = Connected(device, Parameters))
            {
                var (dialog, _, indices) = Open(app);
                // 30 s, 300 s, 8..2 °C, 85..15 %RH, BOR 0x09, limits controlled, not locked, beep, no wireless archive
                var shown = new[] { 4, 6, 72, 78, 15, 85, 1, 1, 1, 0, 1, 0 };
                Assert.True(AppHost.WaitFor(() => indices().SequenceEqual(shown)), string.Join(",", indices()));
                // Taken before Apply, so writing back the unchanged values must leave the device's
                // parameters identical.
                var reported = device.State["sensor_parameters"].ToString();
                app.Press(dialog, "Применить");
                // Apply sends one 0x90 request.
                Assert.True(AppHost.WaitFor(() => Requests(device, "0x90") == 1), device.Log);
                Assert.Equal(reported, device.State["sensor_parameters"].ToString());
            }
        }

        [Fact]
        public void SensorParameterListsMapToTheBytesSentAndTheReportedValuesBack()
        {
            // The keys follow the list order, except that the temperature-limit and humidity-limit
            // lists together give one ignored_limits_sensor value. That is why there are eleven
            // keys for twelve lists.
            string[] keys = { "period_read_sensor", "period_log_sensor", "temperature_max", "temperature_min", "humidity_max", "humidity_min",
                "level_bor", "ignored_limits_sensor", "locked_sensor", "beep", "wireless_archive" };
            using (var device = new DeviceStandIn("device-265.json"))
            using (var app = Connected(device, Parameters))
            {
                var (dialog, lists, indices) = Open(app);
                Assert.True(AppHost.WaitFor(() => indices()[0] == 4), string.Join(",", indices()));
                // 10 s, 10 s, 64..-24 °C, 88..12 %RH, BOR 0x0A, humidity limits only, locked, no beep, wireless archive: all but one list change
                int[] chosen = { 2, 2, 16, 104, 12, 88, 2, 0, 1, 1, 0, 1 };
                // In these values the temperature lists give 80 minus the index (16 gives 64, 104
                // gives -24). The humidity lists give 100 minus the index (12 gives 88). BOR gives
                // 8 plus the index (2 gives 10).
                app.Ui(() => { for (int index = 0; index < lists.Length; index++) lists[index].SelectedIndex = chosen[index]; });
                app.Press(dialog, "Применить");
                app.Ui(() => { foreach (var list in lists) list.SelectedIndex = -1; });   // so the report sets every list again
                Assert.True(AppHost.WaitFor(() => Requests(device, "0x90") > 0), device.Log);
                var stored = device.State["sensor_parameters"];
                Assert.Equal(new[] { 10, 10, 64, -24, 88, 12, 10, 1, 1, 0, 1 }, keys.Select(key => (int)stored[key]));
                // The lists were cleared, so matching the chosen indices again can only come from
                // the device's report.
                Assert.True(AppHost.WaitFor(() => indices().SequenceEqual(chosen)), string.Join(",", indices()));
            }
        }

        [Fact]
        public void BaseStationListsEveryItemSortsByAColumnAndSendsRowAndBroadcastCommands()
        {
            using (var device = new DeviceStandIn("device-262.json"))
            using (var app = Connected(device, "Термогигрометры Квант"))
            {
                // opened with the mouse, as a user does: the window comes up under the pointer
                var item = app.Menu("Команды", "Термогигрометры Квант");
                // Hovering opens the "Команды" menu, and the click lands where the pointer already
                // is.
                app.Hover("Команды");
                Xdotool("click 1");
                Assert.True(AppHost.WaitFor(() => app.Ui(() => item.Owner.Visible)));
                // A screen point 20 px into the item and halfway down it.
                var point = app.Ui(() => item.Owner.PointToScreen(new Point(item.Bounds.X + 20, item.Bounds.Y + item.Bounds.Height / 2)));
                Xdotool($"mousemove {point.X} {point.Y} click 1");
                var station = app.Window<BaseStation>();
                var list = Find<ListView>(station, "list_APs");
                // For each row, the first word of subitem column, so units after a space are
                // ignored.
                string Column(int column) => app.Ui(() => string.Join(" ", station.lv_list.Select(row => row.SubItems[column].Text.Split(' ')[0])));
                // 15 items, 4 to a reply 3
                Assert.True(AppHost.WaitFor(() => app.Ui(() => station.lv_list.Count) == 15), device.Log);
                // The third status strip item sums up connected units and sensors.
                Assert.Equal("Подключено: 8 блоков; 15 датчиков", app.Ui(() => AppHost.All(station).OfType<StatusStrip>().Single().Items[2].Text));

                // The sum of the first six column widths plus 20 puts the point inside column 6's
                // header.
                var rssi = app.Ui(() => list.PointToScreen(new Point(list.Columns.Cast<ColumnHeader>().Take(6).Sum(header => header.Width) + 20, 8)));
                Xdotool($"mousemove {rssi.X} {rssi.Y} click 1");
                // The first header click sorts the strongest signal first. The second click
                // reverses the order to weakest first.
                Assert.True(AppHost.WaitFor(() => Column(6).StartsWith("-60 -62 -64")), Column(6));
                Xdotool($"mousemove {rssi.X} {rssi.Y} click 1");
                Assert.True(AppHost.WaitFor(() => Column(6).StartsWith("-88 -86 -84")), Column(6));

                // The window has one top-level menu, and "Запрос версий" is taken from its
                // drop-down.
                app.Ui(() => AppHost.All(station).OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>().Single().DropDownItems
                    .OfType<ToolStripItem>().Single(item => item.Text == "Запрос версий").PerformClick());
                // After the version request, every item's pending command must be 0x92.
                Assert.True(AppHost.WaitFor(() => device.State["reply3"]["items"].All(item => (int?)item["cmd"] == 0x92)), device.Log);

                // the first row now is item 262100000077, the weakest
                int sent = Requests(device, "0xD0");
                var row = app.Ui(() => list.PointToScreen(new Point(20, list.GetItemRect(0).Y + 5)));
                Xdotool($"mousemove {row.X} {row.Y} click 3");
                // contextMenuStrip1 is a private field, so it is read through reflection.
                var menu = (ContextMenuStrip)typeof(BaseStation).GetField("contextMenuStrip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(station);
                Assert.True(AppHost.WaitFor(() => app.Ui(() => menu.Visible)));
                app.Ui(() => menu.Items.OfType<ToolStripItem>().Single(item => item.Text == "Очистить очередь команд").PerformClick());
                Assert.True(AppHost.WaitFor(() => Requests(device, "0xD0") > sent), device.Log);
                // Only the board on the clicked row has its queue cleared.
                Assert.Equal(new[] { 262100000077L }, device.State["reply3"]["items"].Where(item => (int)item["queue"] == 0).Select(item => (long)item["board_id"]));
                // Column 22 is empty for the first row and 0x92 for the other fourteen.
                Assert.True(AppHost.WaitFor(() => Column(22) == string.Join(" ", Enumerable.Repeat("0x92", 14).Prepend(""))), Column(22));
            }
        }
    }
}
