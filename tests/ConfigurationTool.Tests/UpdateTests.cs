/*
 * Covers the update and firmware-advice features end to end. A real UpdateServer process is
 * started on a free loopback port to serve a temporary folder built by Folder. The program's
 * config file is pointed at that server through Settings, and AppHost windows are started against
 * it. Tests wait on the server's request log, the program's log file, textBox1 and the update
 * folder that exists while a check runs. Settings must be in force before the window starts, which
 * is why the server or Settings is always constructed first in each using chain.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class UpdateTests
    {
        private const string Token = "test-token";
        private const string Model = "Конфигуратор «Квант»";

        /// <summary>
        /// Points the program's settings (this AppDomain's config file) at a server and token until
        /// disposed. Mono's RefreshSection does nothing, so its cached configuration is dropped too.
        /// </summary>
        internal sealed class Settings : IDisposable
        {
            /// <summary>
            /// The field is named File, so System.IO.File must be spelled out inside this class.
            /// </summary>
            private static readonly string File = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            /// <summary>
            /// Each instance keeps the text it found, so nested Settings restore correctly when
            /// disposed in reverse order, as using blocks do.
            /// </summary>
            private readonly string old = System.IO.File.ReadAllText(File);

            public Settings(string host, string token) : this(("updHostName", host), ("appToken", token)) { }

            public Settings(params (string key, string value)[] values)
            {
                // Single throws if a key is missing or appears twice, so a mistyped key fails the
                // test instead of being silently ignored.
                var config = XDocument.Parse(old);
                foreach (var (key, value) in values)
                    config.Descendants("add").Single(a => (string)a.Attribute("key") == key).SetAttributeValue("value", value);
                Write(config.ToString());
            }

            /// <summary>
            /// After the file is rewritten, the cached configuration field is cleared by
            /// reflection. Both lookups are null-conditional, so a runtime without those private
            /// fields just keeps its RefreshSection behaviour.
            /// </summary>
            private static void Write(string text)
            {
                System.IO.File.WriteAllText(File, text);
                ConfigurationManager.RefreshSection("appSettings");
                var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
                system?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(system, null);
            }

            public void Dispose() => Write(old);
        }

        /// <summary>stubs/UpdateServer on a free port, serving `folder`; the program is pointed at it with `appToken`.</summary>
        private sealed class UpdateServerStandIn : IDisposable
        {
            /// <summary>
            /// The port is taken when the object is created, so Url is known before the process
            /// starts and can be passed to it.
            /// </summary>
            public readonly string Url = $"http://127.0.0.1:{FreePort()}/";
            private readonly StringBuilder output = new StringBuilder();
            private readonly Process process;
            private readonly Settings settings;

            public UpdateServerStandIn(string folder, string appToken = Token)
            {
                // The server always accepts Token, while the program is given appToken. Passing
                // any other appToken therefore makes every authenticated request fail.
                process = Process.Start(new ProcessStartInfo("mono", $"\"{Built("stubs/UpdateServer", "UpdateServer.exe")}\" --root \"{folder}\" --token {Token} --port {new Uri(Url).Port}")
                    { UseShellExecute = false, RedirectStandardOutput = true });
                // Output lines arrive on a pool thread, so appends and the Log getter share the
                // same lock.
                process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                process.BeginOutputReadLine();
                try
                {
                    // Settings are written only once the server accepts TCP connections. A window
                    // started later therefore never meets an unbound port.
                    Assert.True(AppHost.WaitFor(Accepts), "the update server does not accept connections: " + Log);
                    settings = new Settings(Url, appToken);
                }
                catch
                {
                    // If the server never comes up, the process is stopped before rethrowing so it
                    // does not outlive the test.
                    Stop();
                    throw;
                }
            }

            private bool Accepts()
            {
                try { using (new TcpClient("127.0.0.1", new Uri(Url).Port)) return true; }
                catch (SocketException) { return false; }
            }

            /// <summary>What the server logged: one line per request.</summary>
            public string Log { get { lock (output) return output.ToString(); } }

            public void Dispose()
            {
                // The config file is restored before the server stops, so the next test starts
                // from the original settings.
                settings.Dispose();
                Stop();
            }

            private void Stop()
            {
                // Kill is only attempted while the process runs, and WaitForExit then gives it up
                // to 10 seconds to go away.
                if (!process.HasExited)
                    process.Kill();
                process.WaitForExit(10000);
            }
        }

        /// <summary>
        /// Binding to port 0 makes the system choose an unused port. The listener is stopped at
        /// once so the server process can bind that port.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>A project's build output, in the configuration the tests were built in.</summary>
        private static string Built(string project, string file) =>
            Path.Combine(DeviceStandIn.Root, project, "bin", new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name, "net48", file);

        private static void Write(string path, JToken json) => File.WriteAllText(path, json.ToString());

        /// <summary>
        /// A server folder laid out as the manifest tool expects it: app.json with `version` and
        /// the installer stand-in under each of `installers` (by default a full setup of that
        /// version), firmware.json with one entry for the 657M (type 235, hw 4.3.0) named 657m.fw,
        /// doc.json and driver.json with empty lists.
        /// </summary>
        private static string Folder(string version, params string[] installers)
        {
            // By default the folder offers one full setup of the given version.
            if (installers.Length == 0)
                installers = new[] { $"ConfigurationTool.{version}.win-x64.fullsetup.exe" };
            // A new GUID per call keeps parallel or repeated tests from sharing a folder.
            var folder = Path.Combine(Path.GetTempPath(), "update-server-" + Guid.NewGuid().ToString("N"));
            foreach (var sub in new[] { "app", "firmwaries", "doc", "drivers" })
                Directory.CreateDirectory(Path.Combine(folder, sub));
            foreach (var name in installers)
                File.Copy(Built("stubs/Installer", "Installer.exe"), Path.Combine(folder, "app", name));
            // Matching is by substring. A name such as "x.win-x64.fullsetup.exe" contains
            // ".fullsetup" but not ".setup", because an "l" precedes "setup", so it lands in only
            // one list.
            JArray Files(string part) => new JArray(installers.Where(n => n.Contains(part)).Select(n => new JObject { ["name"] = n }));
            Write(Path.Combine(folder, "app.json"), new JArray(new JObject
                { ["name"] = Model, ["version"] = version, ["fullsetup"] = Files(".fullsetup"), ["setup"] = Files(".setup"), ["links"] = new JArray() }));
            Write(Path.Combine(folder, "firmware.json"), new JArray(new JObject
                { ["type"] = 235, ["model"] = "657M", ["softwareVersion"] = "13.3.0", ["hardwareVersion"] = "4.3.0", ["name"] = "657m.fw" }));
            Write(Path.Combine(folder, "doc.json"), new JArray());
            Write(Path.Combine(folder, "driver.json"), new JArray());
            return folder;
        }

        /// <summary>The program's log file (it also holds the Debug and Exception lines), or "" before the first line.</summary>
        private static string Logged(AppHost app)
        {
            // The log is read as Windows-1251. An IOException while the file is missing or locked,
            // or an InvalidOperationException from LogFile, yields "" so callers can poll.
            try { return File.ReadAllText(app.LogFile(), Encoding.GetEncoding(1251)); }
            catch (Exception e) when (e is IOException || e is InvalidOperationException) { return ""; }
        }

        /// <summary>The check started with the window has ended: its end removes the update folder.</summary>
        private static void WaitForTheCheck(AppHost app)
        {
            // On timeout the program's log becomes the failure message, showing how far the check
            // got.
            if (!AppHost.WaitFor(() => !Directory.Exists(Path.Combine(app.Dir, "update"))))
                Assert.Fail("the check did not end: " + Logged(app));
        }

        /// <summary>The program advises new firmware: the warning picture shows and the version is red.</summary>
        private static bool FirmwareAdvised(AppHost app) =>
            app.Ui(() => app.Find("pbFirmwareAttention").Visible && app.Find("DeviceRevision").ForeColor == System.Drawing.Color.Red);

        /// <summary>This window's update toast when it is shown (Mono leaves the toasts of closed windows open).</summary>
        private static MessageTip Toast(AppHost app) => app.Ui(() => app.Form.OwnedForms.OfType<MessageTip>().FirstOrDefault(f => f.Visible));

        /// <summary>Chooses the folder in Mono's «Browse For Folder» dialog (its tree knows the dialog) and presses OK.</summary>
        private static void AnswerFolderDialog(AppHost app, string path)
        {
            Form dialog = null;
            // The dialog is recognised by containing a TreeView. This is the first visible form
            // with one, so only one such dialog may be open.
            Assert.True(AppHost.WaitFor(() => (dialog = app.Ui(() => Application.OpenForms.Cast<Form>()
                .FirstOrDefault(f => f.Visible && f.Controls.OfType<TreeView>().Any()))) != null), "the folder dialog did not open");
            app.Ui(() =>
            {
                var tree = dialog.Controls.OfType<TreeView>().Single();
                // The tree's private parentDialog field leads back to the FolderBrowserDialog.
                // Setting SelectedPath on it and pressing OK answers the dialog as if the user had
                // browsed there.
                var owner = (FolderBrowserDialog)tree.GetType().GetField("parentDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tree);
                owner.SelectedPath = path;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
        }

        /// <summary>
        /// Selects the stand-in's port in «Настройки → Порт», as a user does once the window is up
        /// (the list is made when the pointer enters «Настройки»: it is moved away first).
        /// </summary>
        private static void Connect(AppHost app, DeviceStandIn device)
        {
            var ports = app.Menu("Настройки", "Порт");
            // Each attempt moves the pointer to the corner and then hovers over the menu, so the
            // port list is rebuilt. The loop repeats until the device's port appears.
            Assert.True(AppHost.WaitFor(() =>
            {
                Process.Start(new ProcessStartInfo("xdotool", "mousemove 0 0") { UseShellExecute = false }).WaitForExit();
                app.Hover("Настройки");
                return app.Ui(() => ports.DropDownItems.Cast<ToolStripItem>().Any(i => i.Text == device.Port));
            }), "the port menu lacks " + device.Port);
            var port = app.Menu("Настройки", "Порт", device.Port);
            app.Ui(() => port.PerformClick());
            // The grouped serial number in DeviceSN shows the window has connected and read the
            // device.
            Assert.True(AppHost.WaitFor(() => app.Text("DeviceSN") == "235 0 000001 23"), device.Log);
        }

        [Fact]
        public void UpdateJsonFilesRewritesTheFourManifestsFromTheFolderFilesWithMd5()
        {
            // The folder holds only a.win-x64.fullsetup.exe. The manifest below also lists
            // gone.win-x64.setup.exe and gone.fw, which have no files.
            var folder = Folder("1.0.1.0", "a.win-x64.fullsetup.exe");
            Write(Path.Combine(folder, "app.json"), new JArray(new JObject { ["name"] = Model, ["version"] = "1.0.1.0",
                ["fullsetup"] = new JArray(new JObject { ["name"] = "a.win-x64.fullsetup.exe", ["lastModified"] = "old", ["contentLength"] = 1 }),
                ["setup"] = new JArray(new JObject { ["name"] = "gone.win-x64.setup.exe", ["lastModified"] = "old", ["contentLength"] = 1 }) }));
            // Both entries start with id 7. The rewrite is expected to renumber them by position,
            // giving 0 and 1.
            Write(Path.Combine(folder, "firmware.json"), new JArray(new JObject { ["id"] = 7, ["type"] = 235, ["name"] = "657m.fw", ["md5"] = "old" },
                new JObject { ["id"] = 7, ["type"] = 216, ["name"] = "gone.fw", ["md5"] = "old" }));
            Write(Path.Combine(folder, "doc.json"), new JArray(new JObject { ["name"] = "Руководство", ["files"] = new JArray(new JObject { ["name"] = "manual.pdf" }) }));
            Write(Path.Combine(folder, "driver.json"), new JArray(new JObject { ["name"] = "USB", ["files"] = new JArray(new JObject { ["name"] = "usb.inf" }) }));
            var firmware = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(Path.Combine(folder, "firmwaries", "657m.fw"), firmware);
            File.WriteAllBytes(Path.Combine(folder, "doc", "manual.pdf"), new byte[20]);
            File.WriteAllBytes(Path.Combine(folder, "drivers", "usb.inf"), new byte[30]);
            // Every file gets the same write time, so the expected lastModified text is known.
            foreach (var file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                File.SetLastWriteTime(file, new DateTime(2024, 5, 1, 13, 45, 6));

            using (var app = new AppHost())
            {
                // Typing UPDJSON starts the rewrite, which asks for the folder through the folder
                // dialog.
                app.Type("UPDJSON");
                AnswerFolderDialog(app, folder);
                // The new contentLength of 30 in driver.json is taken as the sign the rewrite has
                // finished before the other manifests are read.
                Assert.True(AppHost.WaitFor(() => File.ReadAllText(Path.Combine(folder, "driver.json")).Contains("\"contentLength\": 30")));
            }
            var apps = JArray.Parse(File.ReadAllText(Path.Combine(folder, "app.json")));
            Assert.Equal(("2024-05-01 13:45:06", new FileInfo(Built("stubs/Installer", "Installer.exe")).Length),
                ((string)apps[0]["fullsetup"][0]["lastModified"], (long)apps[0]["fullsetup"][0]["contentLength"]));
            // An entry whose file is absent keeps its old values instead of being dropped or
            // zeroed.
            Assert.Equal(("old", 1L), ((string)apps[0]["setup"][0]["lastModified"], (long)apps[0]["setup"][0]["contentLength"]));
            Assert.Equal((byte)'[', File.ReadAllBytes(Path.Combine(folder, "app.json"))[0]);   // no byte order mark
            Assert.Contains(Model, File.ReadAllText(Path.Combine(folder, "app.json")));         // not escaped
            var firmwares = JArray.Parse(File.ReadAllText(Path.Combine(folder, "firmware.json")));
            var md5 = BitConverter.ToString(MD5.Create().ComputeHash(firmware)).Replace("-", "");
            Assert.Equal((0, md5, 300L, "2024-05-01 13:45:06"), ((int)firmwares[0]["id"], (string)firmwares[0]["md5"], (long)firmwares[0]["contentLength"], (string)firmwares[0]["lastModified"]));
            // gone.fw gets its new id but keeps md5 "old" because there is no file to hash.
            Assert.Equal((1, "old"), ((int)firmwares[1]["id"], (string)firmwares[1]["md5"]));
            Assert.Equal(20, (long)JArray.Parse(File.ReadAllText(Path.Combine(folder, "doc.json")))[0]["files"][0]["contentLength"]);
        }

        [Fact]
        public void ANewerVersionAsksToUpdateAndNoDownloadsNothing()
        {
            using (var server = new UpdateServerStandIn(Folder("1.0.1.0")))
            using (var app = new AppHost())
            {
                WaitForTheCheck(app);
                // ClickLater is used because the question box is modal and would block a plain
                // click. AnswerMessageBox then answers No and returns the box's title.
                app.ClickLater("Справка", "Проверка обновлений");
                Assert.Equal("Внимание", app.AnswerMessageBox(DialogResult.No));
                Assert.Contains("Info: Проверка обновлений Доступна версия ПО 1.0.1.0", app.Text("textBox1"));
                WaitForTheCheck(app);
                Assert.Null(Toast(app));
                Assert.DoesNotContain("Скачивание обновлений", app.Text("textBox1"));
                // No request under /pub/app/ means no installer was fetched after No.
                Assert.DoesNotContain("/pub/app/", server.Log);
            }
        }

        [Fact]
        public void AtStartAnyOtherVersionEvenAnOlderOneShowsTheToast()
        {
            using (new UpdateServerStandIn(Folder("0.9.0.0")))
            using (var app = new AppHost())
            {
                MessageTip tip = null;
                Assert.True(AppHost.WaitFor(() => (tip = Toast(app)) != null));
                // the manifest was downloaded just now: no age
                Assert.Equal(("Конфигуратор «Квант» — Обновление ПО", "Версия 0.9.0.0 теперь доступна", "", "Обновить"),
                    app.Ui(() => (tip.lHeader.Text, tip.lText.Text, tip.lElapsed.Text, tip.link.Text)));
                Assert.Contains("Info: Проверка обновлений Доступна версия ПО 0.9.0.0", app.Text("textBox1"));
                // The toast is hidden by hand because it can stay open after its window closes.
                app.Ui(() => tip.Hide());
            }
        }

        [Fact]
        public void TheSameVersionLeavesEverythingAsItIs()
        {
            using (var server = new UpdateServerStandIn(Folder("1.0.0.0")))
            using (var app = new AppHost())
            {
                WaitForTheCheck(app);
                app.Click("Справка", "Проверка обновлений");
                // Click is enough here because no question box is expected. The check after it
                // must end without a toast or a message box.
                Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Contains("Info: Проверка обновлений Установлена актуальная версия ПО: 1.0.0.0")));
                WaitForTheCheck(app);
                Assert.Null(Toast(app));
                Assert.False(app.Ui(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")));
                // Two firmware list requests are expected, one for the start-up check and one for
                // the menu check.
                Assert.True(AppHost.WaitFor(() => server.Log.Split('\n').Count(l => l.Contains("GET /api/devices 200")) == 2), server.Log);
                Assert.DoesNotContain("/pub/", server.Log);
            }
        }

        [Fact]
        public void AWrongTokenIsRefusedGivesNoAccessAndTheMenuCheckLogsTheError()
        {
            // The server accepts only Token, so the program's "wrong-token" is refused both for
            // file lists and for login.
            using (var server = new UpdateServerStandIn(Folder("1.0.1.0"), appToken: "wrong-token"))
            using (var app = new AppHost())
            {
                WaitForTheCheck(app);
                Assert.True(AppHost.WaitFor(() => server.Log.Contains("GET /api/files?type=app&src=configuration-tool 401")), server.Log);
                Assert.True(AppHost.WaitFor(() => server.Log.Contains("POST /api/auth 401") && Logged(app).Contains("Debug: Authorization No access")), Logged(app));
                Assert.False(app.Ui(() => app.Form.applicationAccess));
                app.Click("Справка", "Проверка обновлений");
                // The menu check surfaces the failed request as the aggregate exception's message
                // and offers no version.
                Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Contains("Info: Проверка обновлений One or more errors occurred.")), app.Text("textBox1"));
                WaitForTheCheck(app);
                Assert.Null(Toast(app));
                Assert.DoesNotContain("Доступна версия", app.Text("textBox1"));
            }
        }

        [Fact]
        public void AtStartTheLoginIsPostedWithTheTokenAndAccessIsFull()
        {
            using (var server = new UpdateServerStandIn(Folder("1.0.0.0")))
            using (var app = new AppHost())
            {
                // At start the program logs in with the configured token. A 200 from the server
                // must leave applicationAccess true.
                Assert.True(AppHost.WaitFor(() => server.Log.Contains("POST /api/auth 200")), server.Log);
                Assert.True(AppHost.WaitFor(() => Logged(app).Contains("Debug: Authorization Full access")));
                Assert.True(app.Ui(() => app.Form.applicationAccess));
            }
        }

        [Fact]
        public void NewFirmwareForTheConnectedModelIsDownloadedKeptForTheModelAndProgrammed()
        {
            var folder = Folder("1.0.0.0");
            // Each byte is i * 5 + 1 cut to 8 bits. For example, i = 51 gives 256, which wraps to
            // 0.
            var image = Enumerable.Range(0, 256).Select(i => (byte)(i * 5 + 1)).ToArray();
            File.WriteAllText(Path.Combine(folder, "firmwaries", "657m.hex"), FirmwareTests.Hex(0x4000, image));
            using (var device = new DeviceStandIn())
            using (var server = new UpdateServerStandIn(folder))
            using (var app = new AppHost())
            {
                // CRYPT turns the chosen .hex into 657m.fw next to it. UPDJSON then lists that
                // file in firmware.json with id 0, so the server offers it.
                app.Type("CRYPT");
                app.AnswerFileDialog(Path.Combine(folder, "firmwaries", "657m.hex"));
                Assert.True(AppHost.WaitFor(() => File.Exists(Path.Combine(folder, "firmwaries", "657m.fw"))), "no .fw");
                app.Type("UPDJSON");
                AnswerFolderDialog(app, folder);
                Assert.True(AppHost.WaitFor(() => File.ReadAllText(Path.Combine(folder, "firmware.json")).Contains("\"id\": 0")), "firmware.json not rewritten");
                // The start-up check ran against the old manifest. The menu check is made to load
                // the rewritten list before the device connects.
                WaitForTheCheck(app);
                app.Click("Справка", "Проверка обновлений");
                Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Contains("Установлена актуальная версия ПО")), app.Text("textBox1"));

                Connect(app, device);
                Assert.True(AppHost.WaitFor(() => FirmwareAdvised(app)), server.Log);
                app.ClickLater("Устройство", "Программирование");
                // Yes confirms programming. The firmware is then fetched from /pub/firmwaries
                // under the token, kept in the window's firmware folder and recorded in
                // model_657m.ini.
                Assert.Equal("Внимание", app.AnswerMessageBox(DialogResult.Yes));
                Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Contains("Программирование устройства: << - Успешно")), app.Text("textBox1"));
                Assert.Contains("Info: Скачивание файла прошивки Завершено.", app.Text("textBox1"));
                Assert.True(AppHost.WaitFor(() => server.Log.Contains($"GET /pub/firmwaries/{Token}/657m.fw 200")), server.Log);
                Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "firmwaries", "657m.fw")), File.ReadAllBytes(Path.Combine(app.Dir, "firmware", "657m.fw")));
                Assert.Contains("Firmware: \"firmware\\657m.fw\"", File.ReadAllText(Path.Combine(app.Dir, "model_657m.ini"), Encoding.GetEncoding(1251)));
                // The device's bootloader is expected to hold the image as lowercase hex, two
                // characters per byte, equal to the data encoded in the .hex.
                Assert.Equal(string.Concat(image.Select(b => b.ToString("x2"))), (string)device.State["bootloader"]["image"]);
            }
        }

        [Fact]
        public void ADeviceAttachedAtStartGetsTheFirmwareAdviceOnceTheListIsLoadedAndAFailedDownloadProgramsNothing()
        {
            var folder = Folder("1.0.0.0");
            File.WriteAllBytes(Path.Combine(folder, "firmwaries", "657m.fw"), new byte[16]);
            // The device writes its settings before the window starts, so it is attached when the
            // check begins. Advice must follow once the firmware list arrives.
            using (var device = new DeviceStandIn())
            using (var server = new UpdateServerStandIn(folder))
            using (var app = new AppHost(dir => device.WriteConfig(dir)))
            {
                WaitForTheCheck(app);
                Assert.True(AppHost.WaitFor(() => FirmwareAdvised(app)), server.Log + Logged(app));

                File.Delete(Path.Combine(folder, "firmwaries", "657m.fw"));   // gone from the server: the download fails
                app.ClickLater("Устройство", "Программирование");
                // After the file is deleted the server answers 404. The program must report the
                // download error and never send a programming frame.
                app.AnswerMessageBox(DialogResult.Yes);
                Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Contains("Info: Скачивание файла прошивки Ошибка")), app.Text("textBox1"));
                Assert.True(AppHost.WaitFor(() => server.Log.Contains($"GET /pub/firmwaries/{Token}/657m.fw 404")), server.Log);
                Assert.DoesNotContain("Программирование устройства: - >>", Logged(app));
            }
        }

        [Fact]
        public void AFirmwareNameOutsideTheFirmwareFolderIsRefusedAndNothingIsFetchedOrWritten()
        {
            // a server whose manifest names ../escaped.fw (the stand-in serves plain names only)
            var requests = new List<string>();
            var listener = new HttpListener();
            var url = $"http://127.0.0.1:{FreePort()}/";
            listener.Prefixes.Add(url);
            listener.Start();
            // The loop serves one request at a time. It ends when GetContext throws after
            // listener.Close, and being a background thread it cannot keep the test process alive.
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    var path = context.Request.Url.AbsolutePath;
                    lock (requests) requests.Add(path);
                    // Only the file list and the firmware list are served, the latter naming
                    // ../escaped.fw. Every other path, login included, gets an empty 404.
                    var body = path == "/api/files" ? new JArray(new JObject { ["type"] = "app", ["description"] = Model, ["version"] = "1.0.0.0", ["name"] = "x.win-x64.fullsetup.exe", ["contentLength"] = "1" })
                        : path == "/api/devices" ? new JArray(new JObject { ["id"] = 0, ["type"] = 235, ["softwareVersion"] = "13.3.0", ["hardwareVersion"] = "4.3.0", ["name"] = "../escaped.fw", ["md5"] = "00", ["contentLength"] = "16" })
                        : null;
                    var bytes = Encoding.UTF8.GetBytes(body?.ToString() ?? "");
                    try
                    {
                        context.Response.StatusCode = body == null ? 404 : 200;
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                    catch (Exception) { }   // the program went away: nothing to tell it
                }
            }) { IsBackground = true }.Start();
            using (var device = new DeviceStandIn())
            using (new Settings(url, Token))
            using (var app = new AppHost())
            {
                WaitForTheCheck(app);
                Connect(app, device);
                app.ClickLater("Устройство", "Программирование");
                app.AnswerMessageBox(DialogResult.Yes);
                Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Contains("Info: Скачивание файла прошивки Отмена")), app.Text("textBox1"));
                // The name is refused before any download. No file may appear above or inside the
                // window's firmware folder, and no /pub/ request may be made.
                Assert.Contains("Exception: << - Программирование устройства: Недопустимое имя файла прошивки: ../escaped.fw", Logged(app));
                Assert.False(File.Exists(Path.Combine(app.Dir, "escaped.fw")));
                Assert.Empty(Directory.GetFiles(Path.Combine(app.Dir, "firmware")));
                lock (requests) Assert.DoesNotContain(requests, r => r.StartsWith("/pub/"));
            }
            // Closing the listener makes GetContext throw and ends the handler thread.
            listener.Close();
        }

        /// <summary>
        /// Runs tests/UpdateDriver (Form1 in a process of its own) against a server offering
        /// `version` with a full and an upgrade installer; returns what the installer stand-in recorded.
        /// </summary>
        private static string DownloadAndInstall(string mode, string version)
        {
            // The server offers both a full setup and an upgrade setup of the version, so the
            // recorded name shows which one the program chose.
            var installers = new[] { $"ConfigurationTool.{version}.win-x64.fullsetup.exe", $"ConfigurationTool.{version}.win-x64.setup.exe" };
            var dir = Path.Combine(Path.GetTempPath(), "cfgtool-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (var server = new UpdateServerStandIn(Folder(version, installers)))
            {
                // The driver runs the main window in its own process because the program kills
                // that process after starting the installer. mode selects whether the menu or the
                // toast starts the update.
                var start = new ProcessStartInfo("mono", $"\"{Built("tests/UpdateDriver", "UpdateDriver.exe")}\" {mode} {server.Url} {Token}")
                    { UseShellExecute = false, WorkingDirectory = dir };
                // The installer writes installer.log into this directory. The same directory is
                // the working directory, which keeps runs apart.
                start.EnvironmentVariables["INSTALLER_LOG_DIR"] = dir;
                var driver = Process.Start(start);
                Assert.True(driver.WaitForExit(90000), "the program did not end");
                Assert.Equal(128 + 9, driver.ExitCode);   // SIGKILL: the program kills its own process
                var record = Path.Combine(dir, "installer.log");
                // The record is read only once it ends with a line break, so a half-written line
                // is not returned.
                Assert.True(AppHost.WaitFor(() => File.Exists(record) && File.ReadAllText(record).EndsWith("\n")), "the installer did not run: " + server.Log);
                return File.ReadAllText(record);
            }
        }

        [Fact]
        public void YesDownloadsTheFullSetupOfANewerMinorVersionStartsItSilentlyAndEndsTheProgram() =>
            Assert.Equal("ConfigurationTool.1.0.1.0.win-x64.fullsetup.exe /SILENT" + Environment.NewLine, DownloadAndInstall("menu", "1.0.1.0"));

        [Fact]
        public void TheToastsLinkTakesTheUpgradeSetupWhenOnlyTheFourthPartDiffers() =>
            Assert.Equal("ConfigurationTool.1.0.0.1.win-x64.setup.exe /SILENT" + Environment.NewLine, DownloadAndInstall("toast", "1.0.0.1"));
    }
}
