/*
 * Drives the running application through AppHost. It encrypts an Intel HEX image into a .fw file,
 * opens that file as firmware and programs it into DeviceStandIn's bootloader. The helpers build
 * HEX text, encrypt it from the Debug menu, open the result, connect at start-up and confirm
 * programming. Each test then waits on the console text in textBox1 and checks what
 * device.State["bootloader"] recorded. The tests always connect first, then encrypt and open, then
 * program.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ConfigurationTool.Tests
{
    public class FirmwareTests
    {
        /// <summary>An Intel HEX image: an 04 record, then 16-byte 00 records from `start`.</summary>
        internal static string Hex(int start, byte[] image)
        {
            // Type 04 record: its two data bytes are the upper 16 bits of start. For 0x08014000
            // the record carries 0801.
            var lines = new List<string> { $":02000004{start >> 16:X4}00" };
            for (int i = 0; i < image.Length; i += 16)
            {
                var chunk = image.Skip(i).Take(16).ToArray();
                // Each type 00 record holds up to 16 bytes at the low 16 bits of start + i, and
                // its final byte is written as 00. With start 0x08014000 the records sit at 4000,
                // 4010 and so on. A 1000-byte image takes 63 records, the last one 8 bytes long.
                lines.Add($":{chunk.Length:X2}{(start + i) & 0xFFFF:X4}00{string.Concat(chunk.Select(b => b.ToString("X2")))}00");
            }
            // End-of-file record, type 01.
            lines.Add(":00000001FF");
            return string.Join("\r\n", lines) + "\r\n";
        }

        /// <summary>
        /// A pattern that differs from byte to byte, so a lost, moved or changed byte shows up when
        /// compared. For i = 40, 283 truncates to 27.
        /// </summary>
        private static byte[] Image(int size) => Enumerable.Range(0, size).Select(i => (byte)(i * 7 + 3)).ToArray();

        /// <summary>Encrypts a .hex into a .fw with «Debug → Encrypt» (debug mode on first).</summary>
        private static string Encrypt(AppHost app, string hex)
        {
            var hexFile = Path.Combine(app.Dir, "image.hex");
            File.WriteAllText(hexFile, hex);
            // The Debug menu stays hidden until DEBUGON is typed, so the code types it only when
            // the menu is unavailable.
            if (!app.Ui(() => app.Menu("Debug").Available))
                app.Type("DEBUGON");
            Assert.True(AppHost.WaitFor(() => app.Ui(() => app.Menu("Debug").Available)));
            // The menu item opens a file dialog, and AnswerFileDialog fills it with the hex path.
            app.ClickLater("Debug", "Encrypt");
            app.AnswerFileDialog(hexFile);
            var fw = Path.Combine(app.Dir, "image.fw");
            // Waits until the file exists and has content, not just until it exists.
            Assert.True(AppHost.WaitFor(() => File.Exists(fw) && new FileInfo(fw).Length > 0));
            return fw;
        }

        private static void Open(AppHost app, string fw)
        {
            app.ClickLater("Файл", "Открыть файл прошивки");
            app.AnswerFileDialog(fw);
            Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Contains("Файл: " + fw)));
        }

        private static AppHost Connected(DeviceStandIn device)
        {
            // The device's settings are written into the app's folder before it starts, so it
            // connects at launch.
            var app = new AppHost(dir => device.WriteConfig(dir));
            Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Contains("Сервер: << - CONNECTED")), device.Log);
            return app;
        }

        private static void Program(AppHost app)
        {
            app.ClickLater("Устройство", "Программирование");
            // Answers Yes to the confirmation box shown before programming.
            app.AnswerMessageBox(DialogResult.Yes);
        }

        private static byte[] Held(DeviceStandIn device)
        {
            // The bootloader keeps the received image as a hex string, two characters per byte.
            var hex = (string)device.State["bootloader"]["image"];
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        [Fact]
        public void EncryptTurnsAHexIntoAnEncryptedFwBesideIt()
        {
            using (var app = new AppHost())
            {
                var hex = Hex(0x4000, Image(64));
                var fw = Encrypt(app, hex);
                var bytes = File.ReadAllBytes(fw);
                // The output is a whole number of 8-byte blocks.
                Assert.Equal(0, bytes.Length % 8);
                // The first 16 bytes differ from the HEX text, so the .fw is not a plain copy.
                Assert.NotEqual(Encoding.ASCII.GetBytes(hex).Take(16), bytes.Take(16));
            }
        }

        [Fact]
        public void OpenFirmwareFileKeepsItForTheConnectedModel()
        {
            using (var device = new DeviceStandIn())
            using (var app = Connected(device))
            {
                var fw = Encrypt(app, Hex(0x4000, Image(64)));
                Open(app, fw);
                // model_657m.ini is the model file for this default device. The path is stored as
                // a quoted Firmware value in code page 1251.
                Assert.Contains("Firmware: \"" + fw + "\"", File.ReadAllText(Path.Combine(app.Dir, "model_657m.ini"), Encoding.GetEncoding(1251)));
                // config.ini must name the model file, or the next start would not find the
                // firmware path.
                Assert.Contains("model_657m.ini", File.ReadAllText(Path.Combine(app.Dir, "config.ini")));
            }
        }

        [Fact]
        public void ProgrammingSendsTheImageThroughTheBootloaderAndChecksItsCrc()
        {
            using (var device = new DeviceStandIn())
            using (var app = Connected(device))
            {
                var image = Image(1000);
                Open(app, Encrypt(app, Hex(0x08014000, image)));
                Program(app);
                var progress = app.Window<FormProgressBar>();
                // Progress must move above zero before the run ends.
                Assert.True(AppHost.WaitFor(() => app.Ui(() => progress.progressBar1.Value) > 0));
                Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Contains("Программирование устройства: << - Успешно")), app.Text("textBox1"));
                Assert.Equal(image, Held(device));
                // The 04 record gives 0x0801. Without the 0x08 byte this is 0x01 << 16 plus
                // 0x4000, which is 0x14000.
                Assert.Equal(0x14000, (int)device.State["bootloader"]["start"]);   // the 04 record's high byte is dropped
            }
        }

        [Fact]
        public void ADamagedUploadEndsInErrorAndARefusedChunkIsSentAgain()
        {
            // The bootloader is set to damage one byte, at index 300, and to refuse chunk 2 once.
            using (var device = new DeviceStandIn(change: d => d["bootloader"] = new JObject { ["damage_byte"] = 300, ["refuse_chunk"] = 2 }))
            using (var app = Connected(device))
            {
                var image = Image(1000);
                Open(app, Encrypt(app, Hex(0x4000, image)));
                Program(app);
                Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Contains("Программирование устройства: << - Ошибка")), app.Text("textBox1"));
                // One refusal, yet the held image has its full length, so the refused chunk was
                // sent again. The single changed byte makes the CRC check fail, and the run ends
                // with the error text.
                Assert.Equal(1, (int)device.State["bootloader"]["refused"]);
                var held = Held(device);
                Assert.Equal(image.Length, held.Length);
                Assert.Equal(1, held.Where((b, i) => b != image[i]).Count());
            }
        }

        [Fact]
        public void CancelStopsTheUploadAndAnImageBelow0x4000IsNotSent()
        {
            using (var device = new DeviceStandIn())
            using (var app = Connected(device))
            {
                // 40000 bytes take many chunks, which leaves time to press cancel while the upload
                // is still going.
                Open(app, Encrypt(app, Hex(0x4000, Image(40000))));
                Program(app);
                var progress = app.Window<FormProgressBar>();
                Assert.True(AppHost.WaitFor(() => (int)device.State["bootloader"]["chunks"] > 2));
                app.Press(progress, "Отмена");
                Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Contains("Программирование устройства: << - Отмена")));
                var chunks = (int)device.State["bootloader"]["chunks"];
                // A condition that never holds, used as a one-second pause. The chunk count must
                // not change during it.
                AppHost.WaitFor(() => false, 1000);
                Assert.Equal(chunks, (int)device.State["bootloader"]["chunks"]);

                // The old .fw is deleted so that Encrypt waits for the new file instead of finding
                // the old one at once.
                File.Delete(Path.Combine(app.Dir, "image.fw"));
                // This image starts at 0x3F00, below 0x4000, so programming ends with a second
                // cancel line and no new chunks.
                Open(app, Encrypt(app, Hex(0x3F00, Image(512))));
                Program(app);
                Assert.True(AppHost.WaitFor(() => app.Text("textBox1").Split('\n').Count(l => l.Contains("Программирование устройства: << - Отмена")) == 2));
                Assert.Equal(chunks, (int)device.State["bootloader"]["chunks"]);
            }
        }
    }
}
