/*
 * Runs the program against a DeviceStandIn loaded from a JSON config and checks each attached
 * module's «Команды» items end to end. Connected starts the program and waits until the device's
 * type and menu appear. D0 and Apply click an item or fill a dialog, then poll the device's State
 * counters until a new request arrives, so each step waits for the round trip before the next
 * begins. The device's State holds the request counts, the last 0xD0 request and answer, and the
 * module values the commands change. The tests compare these with the labels the program shows.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ConfigurationTool.Tests
{
    /// <summary>The attached modules' commands (issue 7), run from the menus against the stand-in of the type.</summary>
    public class ModuleTests
    {
        /// <summary>
        /// Missing State entries count as zero, so a command never sent reads as 0.
        /// </summary>
        internal static int Requests(DeviceStandIn device, string cmd) => (int?)device.State["requests"]?[cmd] ?? 0;

        /// <summary>The program on the stand-in's port, once it shows the device and the type's item of «Команды».</summary>
        internal static AppHost Connected(DeviceStandIn device, string menu)
        {
            var app = new AppHost(dir => device.WriteConfig(dir));
            // The type is the serial's digits above the last nine: 205123456789 gives "205".
            var type = ((long)device.State["serial"] / 1000000000).ToString();
            // Both conditions must hold in the same poll, and device.Log is the failure message.
            Assert.True(AppHost.WaitFor(() => app.Text("DeviceSN").StartsWith(type) && app.Ui(() => app.Menu("Команды", menu).Available)), device.Log);
            return app;
        }

        /// <summary>
        /// Clicks the item of «Команды» (confirming with Yes), waits for its 0xD0 and for the program to log
        /// the answer on the console; gives what the stand-in got and answered.
        /// </summary>
        internal static (string request, string answer) D0(AppHost app, DeviceStandIn device, bool confirm, params string[] item)
        {
            // The count taken before the click lets the wait below detect a new 0xD0 even after
            // earlier commands.
            int sent = Requests(device, "0xD0");
            var path = new[] { "Команды" }.Concat(item).ToArray();
            // With confirm, the click is queued with ClickLater so the Yes box it raises can be
            // answered next; without confirm, Click runs directly.
            if (confirm) app.ClickLater(path); else app.Click(path);
            if (confirm) app.AnswerMessageBox(DialogResult.Yes);
            Assert.True(AppHost.WaitFor(() => Requests(device, "0xD0") > sent), device.Log);
            var (request, answer) = ((string)device.State["last_d0"]["request"], (string)device.State["last_d0"]["answer"]);
            // The program logs the answer upper-cased after " << - " in textBox1, so this also
            // waits until the response has been handled.
            Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Contains(" << - " + answer.ToUpper())), answer);
            return (request, answer);
        }

        internal static string[] Texts(AppHost app, params string[] labels) => labels.Select(app.Text).ToArray();

        internal static void Shows(AppHost app, string label, string text) =>
            Assert.True(AppHost.WaitFor(() => app.Text(label) == text), $"{label}: «{app.Text(label)}», expected «{text}»");

        private const string Elmerex = "Elmerex", Standard = "Elmerex STANDARD NB-IoT", Water = "Счётчик воды", Seal = "Навигационная пломба";

        [Fact]
        public void ElmerexCommandsDriveTheValveAndTheBoxShowsStateAndWsrSensors()
        {
            using (var device = new DeviceStandIn("device-214.json"))
            using (var app = Connected(device, Elmerex))
            {
                // The values shown right after connecting come from the state in the device's JSON
                // file.
                Shows(app, "ElmerexValve", "Открыт");
                Assert.Equal(new[] { "3 шт.", "Да", "Нет" }, Texts(app, "ElmerexWSRTotal", "ElmerexCaseStatus", "ElmerexLowBattery"));
                Assert.Contains("Датчик: 4. Версия: 2. Адрес: 0x1A2B4C. Состояние: Протечка Сеанс связи: 2 часа назад. RSSI: -77 dBm.",
                    app.Text("ElmerexStandardWSRDescription"));

                // Each pair is the frame the device received and the frame it answered, compared
                // as lower-case hex.
                Assert.Equal(("ffc02c", "ffc02c02"), D0(app, device, false, Elmerex, "Закрыть кран"));
                Shows(app, "ElmerexValve", "Закрыт");
                Assert.Equal(("ffc05d", "ffc05d01"), D0(app, device, false, Elmerex, "Запретить открывание крана"));
                Shows(app, "ElmerexRestricted", "Да");
                Assert.Equal(("ffc020", "ffc02002"), D0(app, device, false, Elmerex, "Открыть кран")); // refused while forbidden
                Assert.Equal(("ffc05e", "ffc05e00"), D0(app, device, false, Elmerex, "Разрешить открывание крана"));
                Shows(app, "ElmerexRestricted", "Нет");
                // Once opening is allowed again, the same item opens the valve.
                D0(app, device, false, Elmerex, "Открыть кран");
                Shows(app, "ElmerexValve", "Открыт");

                Assert.Equal(("ffc01100", "ffc01101"), D0(app, device, false, Elmerex, "Состояние привода"));
                Assert.Equal("ffc01200824100000000000000", D0(app, device, false, Elmerex, "Инфо о выходе на связь WSR").answer);
                Assert.Equal("ffc013c0b3a600000000000000", D0(app, device, false, Elmerex, "Инфо о RSSI WSR").answer);
            }
        }

        [Fact]
        public void ElmerexStandardCommandsReachTheControllerAndTheBoxFollowsIt()
        {
            using (var device = new DeviceStandIn("device-222.json"))
            using (var app = Connected(device, Standard))
            {
                Shows(app, "ElmerexStandardValve", "Открыт");
                Assert.Equal(new[] { "Да", "Нет", "Нет", "3 шт." }, Texts(app, "ElmerexStandardZone1", "ElmerexStandardZone2", "ElmerexStandardLowBattery", "ElmerexStandardWSR"));

                // This local helper sends a valve item, checks its request frame, then waits for
                // the label it leads to.
                void Valve(string item, string request, string shown)
                {
                    Assert.Equal(request, D0(app, device, false, Standard, item).request);
                    Shows(app, "ElmerexStandardValve", shown);
                }
                Valve("Закрыть кран", "ff222200", "Закрыт");
                Valve("Открыть кран", "ff212100", "Открыт");
                Valve("Закрыть кран", "ff222200", "Закрыт");
                Valve("Сброс до заводских настроек", "ffa1a100", "Открыт");   // the file's state again
                Assert.Equal("ff10100104000801", D0(app, device, false, Standard, "Запрос общих данных").answer);
                Assert.StartsWith("ff111181c0a300", D0(app, device, false, Standard, "Запрос данных состояния радиодатчиков").answer);
                Assert.StartsWith("ff1414c2b5a800", D0(app, device, false, Standard, "Запрос уровня сигнала датчиков").answer);
            }
        }

        [Fact]
        public void WaterCounterCommandsAskFirstChangeTheCounterAndTheBoxShowsWhatItReports()
        {
            using (var device = new DeviceStandIn("device-207.json"))
            using (var app = Connected(device, Water))
            {
                Shows(app, "WaterCounterStatus", "Магнит , Открыт корпус ");
                Assert.Equal(new[] { "123,4567 м³", "1", "0,002", "-0,0001" }, Texts(app, "WaterCounterConsumption", "WaterCounterk1", "WaterCounterk2", "WaterCounterk3"));

                // Answering No must send nothing. WaitFor with a condition that is never true acts
                // as a fixed 1500 pause, giving any wrongly sent command time to arrive before the
                // count is checked.
                app.ClickLater("Команды", Water, "Сброс показаний");
                app.AnswerMessageBox(DialogResult.No);
                AppHost.WaitFor(() => false, 1500);
                Assert.Equal(0, Requests(device, "0xD0"));

                // Here the request frame is compared whole, ending in 24 zero digits.
                Assert.Equal("ff0305" + "0d00" + "07" + new string('0', 24), D0(app, device, true, Water, "Сброс тревог").request);
                Shows(app, "WaterCounterStatus", "Готово");
                Assert.Equal(new[] { "Нет", "Нет" }, Texts(app, "WaterCounterAlarmCase", "WaterCounterAlarmMagnit"));
                D0(app, device, true, Water, "Сброс показаний");
                Shows(app, "WaterCounterConsumption", "0,0000 м³");
                Assert.Equal("ff03100000", D0(app, device, true, Water, "Полная очистка памяти").request);
                Shows(app, "WaterCounterVelocity", "0,0000 м³/ч");
                D0(app, device, true, Water, "Сброс коэффициентов");
                Shows(app, "WaterCounterk2", "0");
                Assert.Equal("0", app.Text("WaterCounterk3"));
                // Metrological mode switches the consumption label from m³ to a pulse count.
                D0(app, device, true, Water, "Перевод в метрологический режим");
                Shows(app, "WaterCounterStatus", "Импульсный режим");
                Assert.Equal("0 имп.", app.Text("WaterCounterConsumption"));
                Assert.Equal("ff0312010001", D0(app, device, true, Water, "Технологический режим", "Включить").request);
                Shows(app, "WaterCounterStatus", "Технологический режим, Импульсный режим");
                D0(app, device, true, Water, "Технологический режим", "Отключить");
                Shows(app, "WaterCounterStatus", "Импульсный режим");

                // The written serial is checked in the device's water_counter state.
                D0(app, device, true, Water, "Запись серийного номера");
                Assert.Equal(207900000920L, (long)device.State["water_counter"]["serial"]);
                D0(app, device, true, Water, "Синхронизация времени");
                // The synchronised time must be within -1 to 5 seconds of now, which leaves room
                // for the round trip.
                Assert.InRange(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - (long)device.State["water_counter"]["time"], -1, 5);
            }
        }

        /// <summary>Opens the dialog from its menu item, lets `fill` change it and applies it, answering Yes.</summary>
        private static T Apply<T>(AppHost app, DeviceStandIn device, string menu, string item, Action<T> fill) where T : Form
        {
            // A dialog may write with 0xD0 or 0x81, so the sum of both counts detects the write
            // either way.
            int sent = Requests(device, "0xD0") + Requests(device, "0x81");
            app.Click("Команды", menu, item);
            var dialog = app.Window<T>();
            // fill runs on the UI thread because it reads and sets the dialog's controls.
            app.Ui(() => fill(dialog));
            app.Press(dialog, "Применить");
            app.AnswerMessageBox(DialogResult.Yes);
            Assert.True(AppHost.WaitFor(() => Requests(device, "0xD0") + Requests(device, "0x81") > sent), device.Log);
            // The dialog is returned so that a caller can read it again after reopening it.
            return dialog;
        }

        [Fact]
        public void WaterCounterDialogsShowTheCountersValuesAndWriteTheEditedOnes()
        {
            using (var device = new DeviceStandIn("device-207.json"))
            using (var app = Connected(device, Water))
            {
                Shows(app, "WaterCounterk2", "0,002");
                Apply<FormWaterCounterCoefficients>(app, device, Water, "Запись коэффициентов", window =>
                {
                    // The dialog first shows the device's current coefficients, with ',' as the
                    // decimal separator.
                    Assert.Equal(("1", "0,002", "-0,0001"), (window.k1.Text, window.k2.Text, window.k3.Text));
                    (window.k1.Text, window.k2.Text, window.k3.Text) = ("1,5", "0,01", "-0,002");
                });
                // The device stores the parsed numbers, so the entered "1,5" arrives as 1.5.
                Assert.Equal(new[] { 1.5, 0.01, -0.002 }, device.State["water_counter"]["coefficient"].ToObject<double[]>());
                Shows(app, "WaterCounterk1", "1,5");

                Apply<FormWaterCounterConsumption>(app, device, Water, "Запись объёма счётчика", window =>
                {
                    Assert.Equal("123,4567", window.volume.Text);
                    window.volume.Text = "250,5";
                });
                Assert.Equal(250.5, (double)device.State["water_counter"]["consumption"]);
                Shows(app, "WaterCounterConsumption", "250,5000 м³");

                Apply<FormWaterCounterParameters>(app, device, Water, "Запись параметров счётчика", window =>
                {
                    // The tuple holds the leakage notice, time and minimum velocity, then the
                    // pipe-break notice, time and maximum velocity, then the magnet index.
                    Assert.Equal((1, 30m, 20m, 1, 10m, 2000m, 1), (window.notifyLeakage.SelectedIndex, window.leakageTime.Value, window.velocityMin.Value,
                        window.notifyPipeBreak.SelectedIndex, window.pipeBreakTime.Value, window.velocityMax.Value, window.isMagnet.SelectedIndex));
                    (window.leakageTime.Value, window.velocityMin.Value, window.notifyPipeBreak.SelectedIndex) = (45, 18, 0);
                    (window.pipeBreakTime.Value, window.velocityMax.Value, window.isMagnet.SelectedIndex) = (5, 2500, 0);
                });
                // Traced: 45 min is 2d, 18 is 1200 and 2500 is c409 as two little-endian bytes;
                // notifyPipeBreak 0 is 00 and 5 min is 05.
                Assert.Equal("ff0306090001" + "2d" + "1200" + "00" + "05" + "c409" + "1d", (string)device.State["last_d0"]["request"]);
                // The velocities are shown divided by 1000, so 18 shows as 0,018 and 2500 as
                // 2,500. Notify index 1 reads Вкл. and index 0 reads Откл.
                Shows(app, "WaterCounterLeakage", "Вкл. 45 мин. 0,018 м³/ч");
                Shows(app, "WaterCounterPipeBreak", "Откл. 5 мин. 2,500 м³/ч");
            }
        }

        [Fact]
        public void NavigationSealCommandsChangeTheSealAndTheBoxShowsIt()
        {
            // The config gets a counters object so that calibration's reset of total_minutes can
            // be observed.
            using (var device = new DeviceStandIn("device-251.json", config => config["counters"] = new JObject { ["total_minutes"] = 60 }))
            using (var app = Connected(device, Seal))
            {
                Shows(app, "NavigationSealMode", "Активирована");
                Assert.Equal(new[] { "Установлено", "250000000401", "Закрыт", "-78 dBm", "OK / 4g", "Установлен / Средняя [512 / 300]" }, Texts(app,
                    "NavigationSealConnect", "NavigationSealBaseSerialNumber", "NavigationSealLock", "NavigationSealRSSI", "NavigationSealAcc", "NavigationSealRope"));

                // Every seal request starts with ff03. The item path is the seal's menu followed
                // by the given items.
                void Step(string frame, string label, string text, params string[] item)
                {
                    Assert.Equal("ff03" + frame, D0(app, device, false, new[] { Seal }.Concat(item).ToArray()).request);
                    Shows(app, label, text);
                }
                Step("2002000000", "NavigationSealMode", "Деактивирована", "Деактивировать");
                Step("2002000100", "NavigationSealMode", "Активирована", "Активировать");
                Step("2102000000", "NavigationSealConnect", "Нет", "Сопряжение с базовым блоком", "Отключить");
                Assert.Equal("Нет", app.Text("NavigationSealBaseSerialNumber"));
                Step("2102000100", "NavigationSealBaseSerialNumber", "250000000401", "Сопряжение с базовым блоком", "Установить");
                Step("2202000100", "NavigationSealLock", "Открыт", "Открыть замок");
                Step("2202000200", "NavigationSealLock", "Закрыт", "Закрыть замок");
                // The code is formatted as two hex digits, so 16g with code 3 gives the request
                // ff032302000300. Doing 4g last restores the "OK / 4g" shown at connect.
                foreach (var (range, code) in new[] { ("2g", 0), ("8g", 2), ("16g", 3), ("4g", 1) })
                    Step($"230200{code:x2}00", "NavigationSealAcc", "OK / " + range, "Чувстительность датчика удара", range);
                // Doing Средняя last restores the rope sensitivity shown at connect.
                foreach (var (level, code) in new[] { ("Высокая", 2), ("Низкая", 0), ("Средняя", 1) })
                    Step($"240200{code:x2}00", "NavigationSealRope", $"Установлен / {level} [512 / 300]", "Чувствительность троса", level);

                app.ClickLater("Команды", Seal, "Калибровка");
                // The confirmation raised by the click must be the «Внимание» box.
                Assert.Equal("Внимание", app.AnswerMessageBox(DialogResult.Yes));
                Assert.True(AppHost.WaitFor(() => Requests(device, "0xA4") == 1), device.Log);
                // Calibration sends one 0xA4 and resets total_minutes from 60 to 0.
                Assert.Equal(0, (int)device.State["counters"]["total_minutes"]);
            }
        }

        private const string Rbgu = "Счётчик РБГУ", RbguDate = "Запись даты выпуска счётчика";

        [Fact]
        public void RbguDateIsWrittenAndReadBackFromReplyZero()
        {
            // factory_date packs the year in the low byte and the month above it: 23 + (5 << 8) =
            // 1303, which shows as 2023, Май.
            using (var device = new DeviceStandIn(change: config => { config["serial"] = 205000000001L; config["device"]["factory_date"] = 23 + (5 << 8); }))
            using (var app = Connected(device, Rbgu))
            {
                var rbgu = Apply<FormRbgu>(app, device, Rbgu, RbguDate, window =>
                {
                    Assert.Equal(("2023", "Май"), (window.year.Text, window.month.Text));
                    (window.year.SelectedIndex, window.month.SelectedIndex) = (25, 10);
                });
                // Indexes 25 and 10 store year 25 and month 11, so the stored value is 25 + (11 <<
                // 8) = 2841.
                Assert.Equal(25 + (11 << 8), (int)device.State["device"]["factory_date"]);
                Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Contains("Счётчик РБГУ: << - Год выпуска: 25. Месяц выпуска:11")), app.Text("textBox1"));
                // Reopening the item refreshes the same dialog instance from the device's reply,
                // now showing 2025 and Ноябрь.
                app.Click("Команды", Rbgu, RbguDate);
                Assert.Equal(("2025", "Ноябрь"), app.Ui(() => (rbgu.year.Text, rbgu.month.Text)));
            }
        }

        /// <summary>The «Термогигрометры Квант» / «ЭНП» box's text, once the model's attached-devices log holds the same.</summary>
        private static string Attached(AppHost app, string model)
        {
            // file and text are filled inside the WaitFor lambda and keep their values after it
            // returns.
            string logs = Path.Combine(app.Dir, "logs"), file = null, text = null;
            // The search covers every subfolder because the logs tree has year and month levels.
            // The wait lasts until one file matches and its 1251 text equals the box.
            Assert.True(AppHost.WaitFor(() => Directory.Exists(logs) && (file = Directory.GetFiles(logs, $"attached_devices_{model} — *", SearchOption.AllDirectories).SingleOrDefault()) != null
                && (text = File.ReadAllText(file, Encoding.GetEncoding(1251))) == app.Text("HDCDescription")), app.Text("HDCDescription"));
            return text;
        }

        [Fact]
        public void TheBoxesShowTheSealsOfABaseUnitTheLoRaWanKeysAndTheSensorsOfAGatewayBelowFirmware13()
        {
            // Seal 412 has time_span 5 and seal 411 has none, so only 412 is listed as offline.
            var seals = new JArray(new JObject { ["id"] = 251000000412L, ["time_span"] = 5 }, new JObject { ["id"] = 251000000411L });
            using (var device = new DeviceStandIn("device-251.json", config => { config["serial"] = 250000000401L; config["reply3"] = new JObject { ["items"] = seals }; }))
            using (var app = new AppHost(dir => device.WriteConfig(dir)))
            {
                // Lines are split on '\n' and trimmed of '\r' to accept either line ending.
                var lines = Attached(app, "669M").Split('\n').Select(line => line.TrimEnd('\r')).ToArray();
                Assert.Equal("Подключено ЭНП: 2", lines[0]);
                // Seal 411 is listed before 412 though it is given second, and each line is
                // compared only up to "REV:".
                Assert.Equal(new[] { "251000000411 | REV:", "251000000412 | OFFLINE:5 min | REV:" }, lines.Skip(1).Select(line => line.Substring(0, line.IndexOf("REV:") + 4)));
            }
            var keys = new JObject { ["deveui"] = "70014C0655010C9A", ["appeui"] = "708DF09B58EA09A2", ["appkey"] = "2B96DC16D895EAC5D16AA9E46EF442DD", ["devadr"] = "26011BDA", ["message"] = "hello" };
            // A 210 serial with key fields in reply3 makes the LoRaWAN box visible with those
            // keys.
            using (var device = new DeviceStandIn(change: config => { config["serial"] = 210000000777L; config["reply3"] = keys; }))
            using (var app = new AppHost(dir => device.WriteConfig(dir)))
            {
                Shows(app, "DeviceDevAdr", "26011BDA");
                Assert.Equal(new[] { "70014C0655010C9A", "708DF09B58EA09A2", "2B96DC16D895EAC5D16AA9E46EF442DD" }, Texts(app, "DeviceDevEui", "DeviceAppEui", "DeviceAppKey"));
                Assert.StartsWith("hello", app.Text("DeviceMessage"));
                Assert.True(app.Ui(() => app.Find("gb_LoraWan_Info").Visible));
            }
            // sw_version 12.4.2 is below 13. The sensor serial 0x1A2B3C is listed as twelve hex
            // digits, 0000001A2B3C.
            using (var device = new DeviceStandIn(change: config => { config["sw_version"] = "12.4.2"; config["reply3"]["sensors"] = new JArray(new JObject { ["serial"] = 0x1A2B3C }); }))
            using (var app = new AppHost(dir => device.WriteConfig(dir)))
            {
                var text = Attached(app, "657M");
                Assert.StartsWith("Подключено датчиков: 1", text);
                Assert.Contains("0000001A2B3C |", text);
            }
        }

        [Fact]
        public void ASingleSensor644M3IsAskedForItsReplyThreeAndReadsIt()
        {
            using (var device = new DeviceStandIn(change: config => { config["serial"] = 256000000001L; config["reply3"]["sensors"] = new JArray(new JObject { ["temperature"] = -3.5 }); }))
            using (var app = new AppHost(dir => device.WriteConfig(dir)))
            {
                // A single sensor on a 256 serial makes the program send 0x03 without any menu
                // click.
                Assert.True(AppHost.WaitFor(() => Requests(device, "0x03") > 0), device.Log);
                // hdc is a private field of Form1, so it is read by reflection.
                var hdc = typeof(Form1).GetField("hdc", BindingFlags.NonPublic | BindingFlags.Instance);
                // -3.5 is exact as a float, so comparing it with -3.5f by equality holds.
                Assert.True(AppHost.WaitFor(() => app.Ui(() => ((User.HDC)hdc.GetValue(app.Form)).sensor[0].temperature) == -3.5f));
            }
        }
    }
}
