/*
 * Drives the application through AppHost against a DeviceStandIn and checks what each menu
 * command, dialog or typed word makes the device record. Every test first waits in Connected until
 * the log shows both the server connection and the device's serial number. It then acts on the UI
 * and polls device.State until the request count under the expected command code rises. Requests
 * reads that count, and the device's State is read again after each wait because values change
 * while the app runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class CommandTests
    {
        /// <summary>
        /// A command the device never received has no entry under "requests", so the
        /// null-propagating read falls back to 0 rather than throwing.
        /// </summary>
        private static int Requests(DeviceStandIn device, string cmd) => (int?)device.State["requests"]?[cmd] ?? 0;

        private static AppHost Connected(DeviceStandIn device)
        {
            // The device writes its connection settings into the app's folder before start-up, so
            // the app finds the device on its first run.
            var app = new AppHost(dir => device.WriteConfig(dir));
            // the new device's values fill the settings dialog before its serial number is logged
            Assert.True(AppHost.WaitFor(() => { var text = app.Text("textBox1"); return text.Contains("Сервер: << - CONNECTED") && text.Contains("Устройство: << - Серийный номер"); }), device.Log);
            return app;
        }

        [Fact]
        public void SettingsApplySendsTheDialogsValuesAndTheDeviceReportsThemBack()
        {
            using (var device = new DeviceStandIn())
            using (var app = Connected(device))
            {
                app.Click("Настройки", "Параметры");
                var settings = app.Window<Settings>();
                app.Ui(() =>
                {
                    settings.DevicePeriod_m.SelectedIndex = 9;            // 2 часа
                    settings.DeviceTimeZone.SelectedIndex = 7;            // UTC+5
                    settings.DeviceAPN.Text = "\"iot.example\",\"u\",\"p\"";
                    settings.DeviceHostName.Text = "\"host.example\",7000";
                    settings.maxRegTime.Value = 200;
                    settings.MotionSensorCalibrationY.Value = -12;
                });
                app.Press(settings, "Применить");
                // Waiting for exactly one "0xA0" request also proves that a single press of
                // Применить sends the settings once.
                Assert.True(AppHost.WaitFor(() => Requests(device, "0xA0") == 1));
                var written = device.State["settings"];
                // Index 9 of DevicePeriod_m arrives as 120, so the list's entries map to minutes,
                // and 120 is shown back below as "120 мин".
                Assert.Equal(120, (int)written["period"]);
                Assert.Equal(5, (int)written["time_zone"]);
                Assert.Equal("\"iot.example\",\"u\",\"p\"", (string)written["apn"]);
                Assert.Equal("\"host.example\",7000", (string)written["hostname"]);
                Assert.Equal(200, (int)written["max_reg_time"]);
                Assert.Equal(-12, (int)written["motion_sensor_calibration"][1]);
                // The test never touches pri_dns, so this checks that fields left alone still go
                // out with their current value, 8.8.8.8.
                Assert.Equal("8.8.8.8", (string)written["pri_dns"]);
                // Applying settings must leave the serial number unchanged.
                Assert.Equal(235000000123L, (long)device.State["serial"]);
                // the device reports them back: the Monitor tab, the dialog and the model file show them
                Assert.True(AppHost.WaitFor(() => app.Text("DevicePeriod") == "120 мин" && app.Text("NetAPN") == "\"iot.example\",\"u\",\"p\""));
                app.Click("Настройки", "Параметры");
                // Reopening the dialog must select index 9 again, which shows that the reported
                // 120 was mapped back onto the list.
                Assert.Equal(9, app.Ui(() => app.Window<Settings>().DevicePeriod_m.SelectedIndex));
                Assert.Contains("iot.example", System.IO.File.ReadAllText(System.IO.Path.Combine(app.Dir, "model_657m.ini"), System.Text.Encoding.GetEncoding(1251)));
            }
        }

        [Fact]
        public void TheServerIconsDialogAppliesThroughTheSamePath()
        {
            using (var device = new DeviceStandIn())
            using (var app = Connected(device))
            {
                app.MouseClick(app.Find("pbHostName"));
                var server = app.Window<FormServer>();
                // The server dialog must open already filled with the host the app holds, so only
                // the port has to be changed.
                Assert.Equal("monitor.example.org", app.Ui(() => server.HostName.Text));
                app.Ui(() => server.Port.Text = "6000");
                app.Press(server, "Применить");
                // The host and port arrive quoted and comma-separated, the same form typed into
                // DeviceHostName in the settings test.
                Assert.True(AppHost.WaitFor(() => (string)device.State["settings"]["hostname"] == "\"monitor.example.org\",6000"));
            }
        }

        [Fact]
        public void TimeSyncSendsTheCurrentUtcTime()
        {
            using (var device = new DeviceStandIn())
            using (var app = Connected(device))
            {
                app.Click("Команды", "Синхронизация времени");
                Assert.True(AppHost.WaitFor(() => Requests(device, "0xA1") == 1));
                // The window allows the clock to lag up to 5 seconds behind now for the round
                // trip, and up to 1 second ahead for rounding.
                Assert.InRange((long)device.State["clock_utc"], DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 5, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 1);
            }
        }

        [Fact]
        public void ADeviceClockBehindIsSyncedByThePoll()
        {
            // The device starts 300 seconds behind, so no menu click is needed: the app's own poll
            // must send 0xA1 and bring the offset under 5.
            using (var device = new DeviceStandIn(change: d => d["clock"] = new JObject { ["offset"] = -300 }))
            using (var app = Connected(device))
                Assert.True(AppHost.WaitFor(() => Requests(device, "0xA1") >= 1 && Math.Abs((double)device.State["clock_offset"]) < 5));
        }

        [Fact]
        public void ExtraSessionFromTheMenuAndTheTypedWordCall()
        {
            using (var device = new DeviceStandIn())
            using (var app = Connected(device))
            {
                app.Click("Команды", "Внеочередной сеанс связи");
                Assert.True(AppHost.WaitFor(() => Requests(device, "0xA2") == 1));
                // The typed word must reach the same command as the menu item, so the count rises
                // from 1 to 2.
                app.Type("CALL");
                Assert.True(AppHost.WaitFor(() => Requests(device, "0xA2") == 2));
            }
        }

        [Fact]
        public void ResetBatteryCounterAsksFirstAndNoSendsNothing()
        {
            using (var device = new DeviceStandIn())
            using (var app = Connected(device))
            {
                app.ClickLater("Команды", "Обнулить счётчик заряда батареи");
                // ClickLater leaves the confirmation box open, and it is answered here; No must
                // send nothing.
                app.AnswerMessageBox(DialogResult.No);
                // A condition that never holds turns WaitFor into a fixed pause, which gives a
                // wrongly sent command time to arrive before the count is checked.
                AppHost.WaitFor(() => false, 1500);
                Assert.Equal(0, Requests(device, "0xA4"));

                app.ClickLater("Команды", "Обнулить счётчик заряда батареи");
                app.AnswerMessageBox(DialogResult.Yes);
                Assert.True(AppHost.WaitFor(() => Requests(device, "0xA4") == 1));
                // Both counters are zeroed by the one 0xA4 request.
                Assert.Equal(0, (int)device.State["counters"]["total_minutes"]);
                Assert.Equal(0, (int)device.State["counters"]["psm_counter"]);
            }
        }

        [Fact]
        public void FactoryResetFromTheTypedWordResetAndRebootFromTheMenu()
        {
            using (var device = new DeviceStandIn())
            using (var app = Connected(device))
            {
                app.Type("RESET");
                // The typed RESET also asks for confirmation, so it must be answered before 0xAF
                // can arrive.
                app.AnswerMessageBox(DialogResult.Yes);
                Assert.True(AppHost.WaitFor(() => Requests(device, "0xAF") == 1));
                app.ClickLater("Устройство", "Перезагрузка");
                app.AnswerMessageBox(DialogResult.Yes);
                Assert.True(AppHost.WaitFor(() => Requests(device, "0xC0") == 1));
            }
        }

        [Fact]
        public void ModemSpeedIsSentAndTheAnswerLoggedInHexAndOffAndRebootHaveTheirCodes()
        {
            using (var device = new DeviceStandIn())
            using (var app = Connected(device))
            {
                app.Click("Команды", "Модем", "Скорость", "9600");
                Assert.True(AppHost.WaitFor(() => Requests(device, "0xA6") == 1));
                Assert.Equal(9600, (int)device.State["modem"]["baudrate"]);
                // The expected log text is the command's ASCII bytes as upper-case two-digit hex,
                // so "AT" becomes "4154".
                var hex = string.Concat(System.Text.Encoding.ASCII.GetBytes("AT+IPR=9600").Select(b => b.ToString("X2")));
                Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Contains(hex)), app.Text("textBox1"));

                app.ClickLater("Команды", "Модем", "Отключить");
                app.AnswerMessageBox(DialogResult.Yes);
                Assert.True(AppHost.WaitFor(() => Requests(device, "0xA3") == 1));
                app.ClickLater("Команды", "Модем", "Перезагрузить");
                app.AnswerMessageBox(DialogResult.Yes);
                Assert.True(AppHost.WaitFor(() => Requests(device, "0xA5") == 1));
            }
        }

        [Fact]
        public void AWrongLoginIsRefusedAndDisablesTheCommandsUntilTheRightOne()
        {
            using (var device = new DeviceStandIn())
            using (var app = Connected(device))
            {
                app.Click("Устройство", "Авторизация");
                var login = app.Window<Autorizationcs>();
                // The login field must start empty, so nothing is filled in from a previous run.
                Assert.Equal("", app.Ui(() => login.Login.Text));
                app.Ui(() => { login.Login.Text = "admin"; login.Password.Text = "wrong"; });
                app.Press(login, "Войти");
                // A refused login must set isDenied and disable the Команды menu, and the device
                // must mark the refusal itself.
                Assert.True(AppHost.WaitFor(() => app.Ui(() => login.isDenied && !app.Menu("Команды").Enabled)), device.Log);
                Assert.True((bool)device.State["access_denied"]);

                // The same dialog is reused, and only the password changes, so the login "admin"
                // typed before is kept.
                app.Ui(() => login.Password.Text = "12345");
                app.Press(login, "Войти");
                Assert.True(AppHost.WaitFor(() => app.Ui(() => !login.isDenied && app.Menu("Команды").Enabled)));
                // Only a successful login is saved, in quoted form, to config.ini.
                Assert.Contains("Login: \"admin\"", System.IO.File.ReadAllText(System.IO.Path.Combine(app.Dir, "config.ini")));
            }
        }
    }
}
